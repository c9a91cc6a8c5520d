/*
 * Extends the base passport with a box serial number, four 16-bit box keys and a user name. Each
 * key slot is also exposed as its own property for editing, while XML stores only the array.
 */
using System.Xml.Serialization;
using Nice.Common.Activation;
using Nice.Common.Utils;

namespace Nice.BluePC.Activation
{
	public class OBoxPassport : BasePassport
	{
		private int oBoxSerialNumber;
		private ushort[] oBoxKeys;

		private string userId;

		public OBoxPassport()
		{
			oBoxSerialNumber = 0;
			// Defaults to four slots, with the last slot all ones. Key0 to Key3 index straight
			// into this array, so after a shorter OBoxKeys array is assigned, the higher key
			// properties throw IndexOutOfRangeException.
			oBoxKeys = new ushort[] { 0, 0, 0, 0xFFFF };

			userId = "";
		}
		
		public int OBoxSerialNumber
		{
			get { return oBoxSerialNumber; }
			set { oBoxSerialNumber = value; }
		}

		public ushort[] OBoxKeys
		{
			get { return oBoxKeys; }
			set { oBoxKeys = value; }
		}

		[XmlIgnore]
		public ushort Key0
		{
			get { return oBoxKeys[0]; }
			set { oBoxKeys[0] = value; }
		}

		[XmlIgnore]
		public ushort Key1
		{
			get { return oBoxKeys[1]; }
			set { oBoxKeys[1] = value; }
		}

		[XmlIgnore]
		public ushort Key2
		{
			get { return oBoxKeys[2]; }
			set { oBoxKeys[2] = value; }
		}

		[XmlIgnore]
		public ushort Key3
		{
			get { return oBoxKeys[3]; }
			set { oBoxKeys[3] = value; }
		}

		public string UserId
		{
			get { return userId; }
			set { userId = value; }
		}
	}
}
