using System;
using System.Xml;
using Nice.Systems.Remotes;
using Nice.Systems.Configurations.IO;

namespace Nice.Systems.ControlUnits
{
	/// <summary>
	/// Eight-byte record of a OneXI receiver. Bytes 0-3: code big-endian (28 bits for FLOR, the
	/// top bit 27 marking a non-original code), with the button mask in the high nibble of byte
	/// 0. Bytes 4-5: Rnd big-endian. Byte 6: function in the low nibble, priority in the high
	/// nibble. Byte 7: timetable bands in the low nibble, T4 group in the high nibble. Four
	/// 0xFF code bytes mark an empty slot.
	/// </summary>
	public class OneXIMemoryRecord : RollingCodeMemoryRecord
	{
		public enum FunctionEnum
		{
			OFF = 0
		}

		private bool[] buttons = new bool[4];
		private bool[] timetable = new bool[4];
		private byte function;
		private byte priority;
		private byte t4Group;

		public OneXIMemoryRecord(Memory memory)
			: base(memory)
		{
		}

		public bool[] Buttons
		{
			get { return buttons; }
			set { buttons = value; }
		}

		public byte Function
		{
			get { return function; }
			set { function = value; }
		}

		public byte Priority
		{
			get { return priority; }
			set { priority = value; }
		}

		/// <summary>
		/// Four time bands in which the code is accepted.
		/// </summary>
		public bool[] Timetable
		{
			get { return timetable; }
			set { timetable = value; }
		}

		public byte T4Group
		{
			get { return t4Group; }
			set { t4Group = value; }
		}

		private static byte ToMask(bool[] bits)
		{
			byte mask = 0;
			for (int i = 0; i < 4 && i < bits.Length; i++)
				if (bits[i]) mask |= (byte)(1 << i);
			return mask;
		}

		private static bool[] FromMask(int mask)
		{
			bool[] bits = new bool[4];
			for (int i = 0; i < 4; i++)
				bits[i] = (mask & (1 << i)) != 0;
			return bits;
		}

		/// <summary>
		/// The same remote on a button set that is the same or shares a button: one remote can
		/// hold several records, one per button (as an Excel import adds them), and a record with
		/// no button equals only another with no button.
		/// </summary>
		public override bool Equals(MemoryRecord rec)
		{
			OneXIMemoryRecord r = rec as OneXIMemoryRecord;
			if (!base.Equals(rec) || r == null)
				return base.Equals(rec);
			int mine = ToMask(buttons);
			int other = ToMask(r.buttons);
			return mine == other || (mine & other) != 0;
		}

		public override void Decode(byte[] data, int start)
		{
			if (data[start] == 0xff && data[start + 1] == 0xff && data[start + 2] == 0xff && data[start + 3] == 0xff)
			{
				this.Remote = null;
				return;
			}
			this.Remote = RemotesFactory.getRemote(memory.CodingType);
			uint code = (uint)(data[start] & 0x0f) * 256 * 256 * 256 + (uint)data[start + 1] * 256 * 256
				+ (uint)data[start + 2] * 256 + data[start + 3];
			this.buttons = FromMask(data[start] >> 4);
			this.function = (byte)(data[start + 6] & 0x0f);
			this.priority = (byte)(data[start + 6] >> 4);
			this.timetable = FromMask(data[start + 7] & 0x0f);
			this.t4Group = (byte)(data[start + 7] >> 4);
			if (Remote != null)
			{
				Remote.Code = code;
				if (Remote is RollingCodeRemote)
					((RollingCodeRemote)Remote).Rnd = data[start + 4] * 256 + data[start + 5];
			}
		}

		public override void Encode(byte[] data, int start)
		{
			uint code = 0;
			int rnd = 0;
			if (Remote != null)
			{
				code = Remote.Code;
				if (Remote is RollingCodeRemote)
					rnd = ((RollingCodeRemote)Remote).Rnd;
			}
			data[start] = (byte)(((code >> 24) & 0x0f) | (uint)(ToMask(buttons) << 4));
			data[start + 1] = (byte)(code >> 16);
			data[start + 2] = (byte)(code >> 8);
			data[start + 3] = (byte)code;
			data[start + 4] = (byte)(rnd >> 8);
			data[start + 5] = (byte)rnd;
			data[start + 6] = (byte)((function & 0x0f) | ((priority & 0x0f) << 4));
			data[start + 7] = (byte)(ToMask(timetable) | ((t4Group & 0x0f) << 4));
		}

		public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.WriteXml(serializer, node);
			XmlElement rec = (XmlElement)node.LastChild;
			rec.SetAttribute("Buttons", ToMask(buttons).ToString());
			rec.SetAttribute("Function", function.ToString());
			rec.SetAttribute("Priority", priority.ToString());
			rec.SetAttribute("Timetable", ToMask(timetable).ToString());
			rec.SetAttribute("T4Group", t4Group.ToString());
		}

		public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.ReadXml(serializer, node);
			this.buttons = FromMask(int.Parse(node.GetAttribute("Buttons")));
			this.function = byte.Parse(node.GetAttribute("Function"));
			this.priority = byte.Parse(node.GetAttribute("Priority"));
			this.timetable = FromMask(int.Parse(node.GetAttribute("Timetable")));
			this.t4Group = byte.Parse(node.GetAttribute("T4Group"));
		}
	}
}
