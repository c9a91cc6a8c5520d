/*
 * Base for one slot of a memory image. A record wraps a Remote that holds the code, the
 * description and the equality test, and adds a slot Address, free-text notes and a dirty flag.
 * Subclasses define the byte layout through Decode and Encode. The XML methods store only the
 * code, description and notes, and ReadXml needs a Remote to be set already.
 */
using System;
using System.Xml;
using Nice.Systems.Remotes;
using Nice.Systems.Configurations.IO;
using System.Xml.Serialization;

namespace Nice.Systems.ControlUnits
{
	//----------------------------------------------------------------
	// MemoryRecord
	//---------------------------
	public abstract class MemoryRecord : IXMLSerializableObject
	{
		//----------------------------------------------------------------
		// Address
		//------------------------
		private int address;
		/// <summary>
		/// Stays -1 until a memory places the record. SetMemoryRecord fills it only while it is
		/// still -1.
		/// </summary>
		public int Address
		{
			get { return address; }
			set { address = value; }
		}


		//----------------------------------------------------------------
		// Remote
		//------------------------
		private Remote remote;
		[XmlIgnore]
		public Remote Remote
		{
			get { return remote; }
			set { remote = value; }
		}


		//----------------------------------------------------------------
		// Code
		//------------------------
		public uint Code
		{
			// Code, VirtualCode and Description read through to the remote, so they need a remote
			// to be set.
			get { return remote.Code; }
		}


		//----------------------------------------------------------------
		// VirtualCode
		//------------------------
		public uint VirtualCode
		{
			get { return remote.VirtualCode; }
		}


		//----------------------------------------------------------------
		// Original
		//------------------------
		public bool Original
		{
			get 
			{ 
				// A remote with code 0 is never reported as original, whatever IsOriginal returns.
				return remote.IsOriginal() && remote.Code != 0;
			}
		}


		//----------------------------------------------------------------
		// Description
		//------------------------
		public string Description
		{
			get { return remote.Description; }
			set { remote.Description = value; }
		}

		//----------------------------------------------------------------
		// Notes
		//------------------------
		protected string notes;
		/// <summary>
		/// Notes are kept on the record itself, while Description lives on the remote.
		/// </summary>
		public string Notes
		{
			get { return notes; }
			set { notes = value; }
		}

		//----------------------------------------------------------------
		// IsDirty
		//------------------------
		private bool isDirty;
		/// <summary>
		/// Set by SetMemoryRecord and cleared by SaveDirty once the record is written. It is
		/// separate from the memory's own IsDirty.
		/// </summary>
		public bool IsDirty
		{
			get { return isDirty; }
			set { isDirty = value; }
		}


		//----------------------------------------------------------------
		// IsEmpty
		//------------------------
		public bool IsEmpty()
		{
			// A record is empty when it has no remote or its code is 0. The memory's add and
			// remove logic treats both cases the same way.
			return (remote == null || remote.Code == 0);
		}

		protected Memory memory;
		public MemoryRecord() : this(null)
		{
		}

		//----------------------------------------------------------------
		// MemoryRecord: costruttore
		//------------------------
		public MemoryRecord(Memory memory)
		{
			this.memory = memory;
			this.address = -1;
			this.remote = null;
			this.notes = "";
			isDirty = false;
		}


		//----------------------------------------------------------------
		// Equals
		//------------------------
		public override bool Equals(object obj)
		{
			try
			{
				// An argument that is not a MemoryRecord fails the cast, and the catch reports it
				// as unequal.
				return Equals((MemoryRecord)obj);
			}
			catch
			{
				return false;
			}
		}

		//----------------------------------------------------------------
		// Equals
		//------------------------
		public virtual bool Equals(MemoryRecord rec)
		{
			// Equality is decided by the remotes, so records with different addresses or notes are
			// equal when their remotes are. A record without a remote equals nothing.
			if(rec == null) return false;
			if(remote == null) return false;
			return remote.Equals(rec.remote);
		}


		#region read-write



		//----------------------------------------------------------------
		// Decode
		//------------------------
		public abstract void Decode(byte[] data, int start);


		//----------------------------------------------------------------
		// Encode
		//------------------------
		public abstract void Encode(byte[] data, int start);


		//----------------------------------------------------------------
		// WriteXml
		//------------------------
		public virtual void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			XmlElement mrElement = serializer.AppendChildElement(node, "MemoryRecord", null);
			// The code is written in decimal. Address and dirty state are not saved.
			mrElement.SetAttribute("Code", Remote.Code.ToString());
			mrElement.SetAttribute("Description", Remote.Description);
			mrElement.SetAttribute("Notes", Notes);
		}

		//----------------------------------------------------------------
		// ReadXml
		//------------------------
		public virtual void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			// uint.Parse throws on a non-numeric Code attribute. Remote must already be set, for
			// example by the memory's CreateEmptyMemoryRecord.
			Remote.Code = uint.Parse(node.GetAttribute("Code"));
			Remote.Description = node.GetAttribute("Description");
			Notes = node.GetAttribute("Notes"); 
		}
		#endregion read-write
	}
}
