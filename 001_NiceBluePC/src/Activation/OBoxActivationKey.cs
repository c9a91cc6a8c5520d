/*
 * Keeps an activation key's permission flags in one enum field. Each bool property tests or
 * toggles one bit of that field. XML serialization writes only the combined value, as a uint under
 * the element Type, so the flags round-trip as a single number.
 */
using System;
using System.Xml.Serialization;
using Nice.Common.Activation;

namespace Nice.BluePC.Activation
{
	public class OBoxActivationKey : ActivationKey
	{
		/// <summary>
		/// Every flag property below reads and writes this one field, so assigning Type replaces
		/// all flags at once.
		/// </summary>
		private OBoxActivationTypeEnum type;

		[XmlIgnore]
		public OBoxActivationTypeEnum Type
		{
			get { return type; }
			set { type = value; }
		}

		/// <summary>
		/// Only this numeric form goes to XML, because all the bool views are marked XmlIgnore. On
		/// load the uint is cast back without checking it against the defined enum members.
		/// </summary>
		[XmlElement("Type")]
		public uint XMLType
		{
			get { return (uint)type; }
			set { type = (OBoxActivationTypeEnum)value; }
		}

		[XmlIgnore]
		public bool OBoxTest
		{
			get { return ((type & OBoxActivationTypeEnum.OBoxTest) != 0); }
			set
			{
				// Setting true ORs the mask in, and setting false clears it with AND-NOT, so the
				// other flags are left as they were. The getter tests for any overlap, so a mask
				// with several bits reads true if any one of them is set.
				if (value)
					type |= OBoxActivationTypeEnum.OBoxTest;
				else
					type &= ~OBoxActivationTypeEnum.OBoxTest;
			}
		}

		[XmlIgnore]
		public bool OBoxDistributor
		{
			get { return ((type & OBoxActivationTypeEnum.OBoxDistributor) != 0); }
			set
			{
				if (value)
					type |= OBoxActivationTypeEnum.OBoxDistributor;
				else
					type &= ~OBoxActivationTypeEnum.OBoxDistributor;
			}
		}

		[XmlIgnore]
		public bool TXTest
		{
			get { return ((type & OBoxActivationTypeEnum.TXTest) != 0); }
			set
			{
				if (value)
					type |= OBoxActivationTypeEnum.TXTest;
				else
					type &= ~OBoxActivationTypeEnum.TXTest;
			}
		}
		
		[XmlIgnore]
		public bool TXRND
		{
			get { return ((type & OBoxActivationTypeEnum.TXRND) != 0); }
			set
			{
				if (value)
					type |= OBoxActivationTypeEnum.TXRND;
				else
					type &= ~OBoxActivationTypeEnum.TXRND;
			}
		}

		[XmlIgnore]
		public bool TXCode1
		{
			get { return ((type & OBoxActivationTypeEnum.TXCode1) != 0); }
			set
			{
				if (value)
					type |= OBoxActivationTypeEnum.TXCode1;
				else
					type &= ~OBoxActivationTypeEnum.TXCode1;
			}
		}

		[XmlIgnore]
		public bool TXResetKeys
		{
			get { return ((type & OBoxActivationTypeEnum.TXResetKeys) != 0); }
			set
			{
				if (value)
					type |= OBoxActivationTypeEnum.TXResetKeys;
				else
					type &= ~OBoxActivationTypeEnum.TXResetKeys;
			}
		}

		[XmlIgnore]
		public bool RXTest
		{
			get { return ((type & OBoxActivationTypeEnum.RXTest) != 0); }
			set
			{
				if (value)
					type |= OBoxActivationTypeEnum.RXTest;
				else
					type &= ~OBoxActivationTypeEnum.RXTest;
			}
		}

		[XmlIgnore]
		public bool RXResetKeys
		{
			get { return ((type & OBoxActivationTypeEnum.RXResetKeys) != 0); }
			set
			{
				if (value)
					type |= OBoxActivationTypeEnum.RXResetKeys;
				else
					type &= ~OBoxActivationTypeEnum.RXResetKeys;
			}
		}
	}
}
