/*
 * Holds the descriptive and contact data of one installation and copies it to and from the
 * attributes of a single XML element through IXMLSerializableObject. Two instances are equal when
 * they share Id and DeviceId. The Customer is written only as its two identifying attributes, and
 * ReadXml rebuilds it from those alone.
 */
using System;

using Nice.Systems.Configurations.IO;

using System.Xml;

namespace Nice.Systems.Configurations.Installations
{
	/// <summary>
	/// Summary description for BaseInstallation.
	/// </summary>
	public class BaseInstallation :  IXMLSerializableObject
	{
		private Customer customer;

		private string description;
		private string address;
		private string city;
		private string country;
		private string state;
		private string zipCode;

		private string phone;
		private string fax;
		private string email;

		private string referencePerson;
		private string referenceFunction;
		private string notes;
		private string comments;
		private DateTime date;

		private string version;
		
		/// <summary>
		/// Defaults to an empty string, and Id to -1, until they are assigned or read from XML.
		/// </summary>
		private string deviceId="";
		public string DeviceId 
		{ 
			get { return deviceId; } 
			set { deviceId=value; } 
		}
		private int id=-1;
		public int Id
		{
			get { return id; }
			set { id=value; }
		}		

		public Customer Customer
		{
			get { return customer; }
			set { customer=value; }		
		}

		public string Description 
		{
			get { return description; }
			set { description=value; }
		}
		public string Address
		{
			get { return address; }
			set { address=value; }
		}
		public string City
		{
			get { return city; }
			set { city=value; }
		}
		public string Country
		{
			get { return country; }
			set { country=value; }
		}
		public string State
		{
			get { return state; }
			set { state=value; }
		}
		public string ZipCode
		{
			get { return zipCode; }
			set { zipCode=value; }
		}

		public string Phone
		{
			get { return phone; }
			set { phone=value; }
		}
		public string Fax
		{
			get { return fax; }
			set { fax=value; }
		}
		
		public string Email
		{
			get { return email; }
			set { email=value; }
		}

		public string ReferencePerson
		{
			get { return referencePerson; }
			set { referencePerson=value; }
		}
		public string ReferenceFunction
		{
			get { return referenceFunction; }
			set { referenceFunction=value; }
		}
		public string Notes
		{
			get { return notes; }
			set { notes=value; }
		}
		public string Comments
		{
			get { return comments; }
			set { comments=value; }
		}
		public DateTime Date
		{
			get { return date; }
			set { date=value; }
		}
		/// <summary>
		/// Has no setter; only ReadXml assigns it, so it stays null until then.
		/// </summary>
		public string Version
		{
			get { return version; }
		}

		/// <summary>
		/// Date starts at the moment of construction, and ReadXml replaces it with the stored date.
		/// </summary>
		public BaseInstallation()
		{
			date=DateTime.Now;
		}

		public override bool Equals(object obj)
		{
			BaseInstallation remote = obj as BaseInstallation;

			if (remote == null)
				return false;

			// Identity is the pair Id and DeviceId, and GetHashCode is overridden to match.
			return (Id == remote.Id && DeviceId == remote.DeviceId);
		}

		/// <summary>
		/// Combines the same two values that Equals compares and treats a null DeviceId as 0, so
		/// equal installations get equal hash codes.
		/// </summary>
		public override int GetHashCode()
		{
			return Id.GetHashCode() ^ (DeviceId == null ? 0 : DeviceId.GetHashCode());
		}
		

		#region IXMLSerializableObject Members

		/// <summary>
		/// Stores every value as an attribute of node. Customer must be set, because its DeviceId
		/// and Id are written too. The date keeps only year, month and day, as eight digits in
		/// yyyyMMdd form.
		/// </summary>
		public virtual void WriteXml ( BaseXMLSerializer serializer, XmlElement node)
		{
			//Identificativo
			node.SetAttribute("DeviceId", DeviceId);
			node.SetAttribute("Id", Id.ToString());

			//Dati identificativi
			node.SetAttribute("CustomerDeviceId", Customer.DeviceId);
			node.SetAttribute("CustomerId", Customer.Id.ToString());			
			node.SetAttribute("Description", Description);
			node.SetAttribute("Address", Address);
			node.SetAttribute("City", City);
			node.SetAttribute("Country", Country);
			node.SetAttribute("State", State);
			node.SetAttribute("ZipCode", ZipCode);

			//Dati contatto
			node.SetAttribute("Phone", Phone);
			node.SetAttribute("Fax", Fax);
			node.SetAttribute("Email", Email);

			//Dati note
			node.SetAttribute("ReferencePerson", referencePerson);
			node.SetAttribute("ReferenceFunction", referenceFunction);
			node.SetAttribute("Notes", Notes);
			node.SetAttribute("Comments", Comments);			
			node.SetAttribute("Date", date.ToString("yyyyMMdd"));
			node.SetAttribute("Version", this.Version);
		}

		/// <summary>
		/// Reverses WriteXml. GetAttribute returns an empty string for a missing attribute, so a
		/// missing Id, CustomerId or Date makes parsing throw, while missing text attributes simply
		/// become empty.
		/// </summary>
		public virtual void ReadXml ( BaseXMLSerializer serializer, XmlElement node)
		{
			//Identificativo
			DeviceId=node.GetAttribute("DeviceId");
			Id=int.Parse(node.GetAttribute("Id"));

			//Dati identificativi
			this.Customer=new Customer();
			Customer.DeviceId=node.GetAttribute("CustomerDeviceId");
			Customer.Id=int.Parse(node.GetAttribute("CustomerId"));
			Description=node.GetAttribute("Description");
			Address=node.GetAttribute("Address");
			City=node.GetAttribute("City");
			Country=node.GetAttribute("Country");	
			State=node.GetAttribute("State");
			ZipCode=node.GetAttribute("ZipCode");

			//Dati contatto
			Phone=node.GetAttribute("Phone");
			Fax=node.GetAttribute("Fax");
			Email=node.GetAttribute("Email");

			//Dati note
			ReferencePerson=node.GetAttribute("ReferencePerson");
			ReferenceFunction=node.GetAttribute("ReferenceFunction");
			Notes=node.GetAttribute("Notes");
			Comments=node.GetAttribute("Comments");	
			string d=node.GetAttribute("Date").ToString();
			// Takes the year, month and day from characters 0–3, 4–5 and 6–7 of the eight-digit
			// string; the time of day becomes midnight.
			DateTime parsedDate=new DateTime(int.Parse(d.Substring(0,4)), int.Parse(d.Substring(4,2)), int.Parse(d.Substring(6,2)));
			Date=parsedDate;
			
			version=node.GetAttribute("Version");
		}

		#endregion
	}
}
