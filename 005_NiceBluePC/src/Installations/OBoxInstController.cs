using System;
using System.Data;
using System.IO;
using System.Xml;
using Nice.Common.Log;
using Nice.Systems.Configurations.Installations;
using Nice.Systems.Configurations.IO;

namespace Nice.BluePC.Installations
{
	/// <summary>
	/// Reads, writes and deletes installations, one XML file each under the data folder's inst
	/// folder, named after the installation's key (DeviceId and Id), and sets the installation the
	/// program works on.
	/// </summary>
	public class OBoxInstController
	{
		private const string CLASS_NAME = "Nice.BluePC.Installations.OBoxInstController";
		private const string ROOT_ELEMENT = "Installation";

		private BaseForm parentBaseForm;
		private ApplicationData applicationData;
		private OBoxInstallation installation;

		public OBoxInstController(BaseForm parentBaseForm, ApplicationData applicationData)
		{
			this.parentBaseForm = parentBaseForm;
			this.applicationData = applicationData;
		}

		/// <summary>
		/// The installation a detail screen works on.
		/// </summary>
		public OBoxInstallation Installation
		{
			get { return installation; }
			set { installation = value; }
		}

		private string GetInstallationFile(string deviceId, int id)
		{
			string folder = Path.Combine(applicationData.DataAccessManager.RepositoryRootPath, "inst");
			return Path.Combine(folder, String.Format("{0}_{1}.xml", deviceId, id));
		}

		/// <summary>
		/// The stored installation of the key; a customer with none stored yet gets a new one, which
		/// takes its key when first saved.
		/// </summary>
		public OBoxInstallation ReadOBoxInstallation(string deviceId, int id)
		{
			OBoxInstallation inst = new OBoxInstallation();
			string fileName = GetInstallationFile(deviceId, id);
			if (!File.Exists(fileName))
				return inst;

			XmlDocument document = new XmlDocument();
			document.Load(fileName);
			inst.ReadXml(new BaseXMLSerializer(), document.DocumentElement);
			return inst;
		}

		public void WriteInstallation(OBoxInstallation currentInstallation)
		{
			string fileName = GetInstallationFile(currentInstallation.DeviceId, currentInstallation.Id);
			Directory.CreateDirectory(Path.GetDirectoryName(fileName));

			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement(ROOT_ELEMENT);
			document.AppendChild(root);
			currentInstallation.WriteXml(new BaseXMLSerializer(), root);
			document.Save(fileName);
		}

		/// <summary>
		/// Writes the installation; false, with the error logged, when it cannot be written.
		/// </summary>
		public bool Save(OBoxInstallation inst)
		{
			try
			{
				WriteInstallation(inst);
				return true;
			}
			catch (Exception ex)
			{
				CommonLogger.Error(ex, CLASS_NAME, "Save", "Errore nel salvataggio dell'installazione [{0}_{1}]", inst.DeviceId, inst.Id);
				return false;
			}
		}

		/// <summary>
		/// Removes the stored installation; the current one is cleared when it is this one.
		/// </summary>
		public void Delete(OBoxInstallation inst)
		{
			string fileName = GetInstallationFile(inst.DeviceId, inst.Id);
			if (File.Exists(fileName))
				File.Delete(fileName);
			if (inst.Equals(applicationData.CurrentInstallation))
				SetCurrentInstallation(null);
		}

		/// <summary>
		/// The installation the program works on, kept in the profile; null for none.
		/// </summary>
		public void SetCurrentInstallation(OBoxInstallation inst)
		{
			applicationData.CurrentInstallation = inst;
		}

		public DataTable GetAllCustomersList()
		{
			return applicationData.DataAccessManager.GetCustomersList("", "\uFFFF", null, null);
		}

		public Customer GetCustomerFromDataRow(DataRow dr)
		{
			Customer customer = new Customer();
			customer.DeviceId = (string)dr["DeviceId"];
			customer.Id = (int)dr["Id"];
			customer.Name = Text(dr, "Name");
			customer.Address = Text(dr, "Address");
			customer.City = Text(dr, "City");
			customer.Country = Text(dr, "Country");
			customer.State = Text(dr, "State");
			customer.ZipCode = Text(dr, "Postcode");
			customer.Phone = Text(dr, "Phone");
			customer.Fax = Text(dr, "Fax");
			customer.Email = Text(dr, "EMail");
			return customer;
		}

		private static string Text(DataRow dr, string column)
		{
			return dr[column] == DBNull.Value ? "" : (string)dr[column];
		}
	}
}
