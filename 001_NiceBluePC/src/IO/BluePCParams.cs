/*
 * Collects the byte codes of the box protocol. A request names its target with a DEVICE_ value and
 * its operation with a CMD_ value, and a command byte only has meaning within its device, so the
 * same numbers recur from group to group. The managers copy these values into RequestPacket.Device
 * and Command. The class holds only constants, so an instance carries nothing else.
 */
using System.IO.Ports;

namespace Nice.BluePC.IO
{
	public class BluePCParams
	{
		public BluePCParams()
		{
		}
		
		/// <summary>
		/// Device selectors run in order from 0x00 to 0x09. The managers shown use DEVICE_DNP and
		/// DEVICE_TRANSPONDER.
		/// </summary>
		public const byte DEVICE_BBOX		= 0x00;
		public const byte DEVICE_REMOTE		= 0x01;
		public const byte DEVICE_RADIO	 	= 0x02;
		public const byte DEVICE_OPTICAL 	= 0x03;
		public const byte DEVICE_SMX	 	= 0x04;
		public const byte DEVICE_TRANSPONDER= 0x05;
		public const byte DEVICE_TTBUS 		= 0x06;
		public const byte DEVICE_MEMORY 	= 0x07;
		public const byte DEVICE_DNP 		= 0x08;
		public const byte DEVICE_SNIFFER	= 0x09;

		//BBOX
		public const byte CMD_BBOX_UPDATE_FW				= 0x00;
		/// <summary>
		/// Several box commands come as setter and getter pairs on the same subject, such as
		/// SET_OPERA_KEY 0x06 with GET_OPERA_KEY 0x08, and SET_BT_PIN 0x07 with GET_BT_PIN 0x09.
		/// </summary>
		public const byte CMD_BBOX_CHECK_BATTERY 			= 0x01;
		public const byte CMD_BBOX_USB_CHARGE_DISABLED		= 0x02;
		public const byte CMD_BBOX_USB_CHARGE_STATUS 		= 0x03;
		public const byte CMD_BBOX_GET_BOOT_FW_VERSION		= 0x04;
		public const byte CMD_BBOX_GET_FW_VERSION	 		= 0x05;
		public const byte CMD_BBOX_SET_OPERA_KEY			= 0x06;
		public const byte CMD_BBOX_SET_BT_PIN		 		= 0x07;
		public const byte CMD_BBOX_GET_OPERA_KEY			= 0x08;
		public const byte CMD_BBOX_GET_BT_PIN		 		= 0x09;		
		/// <summary>
		/// The codes jump from 0x09 to 0x10 and run to 0x13. The description and MAC commands below
		/// fill 0x0C to 0x0F in a different order, so the list is not sorted by value.
		/// </summary>
		public const byte CMD_BBOX_GET_HW_VERSION			= 0x10;
		public const byte CMD_BBOX_SET_BT_NAME		 		= 0x11;
		public const byte CMD_BBOX_GET_BT_NAME		 		= 0x12;		
		public const byte CMD_BBOX_GET_RADIOTYPE			= 0x13;		
		public const byte CMD_BBOX_SET_OBOX_DESCRIPTION		= 0x0C;		
		public const byte CMD_BBOX_GET_OBOX_DESCRIPTION		= 0x0D;		
		public const byte CMD_BBOX_GET_OBOX_MAC				= 0x0F;		
		public const byte CMD_BBOX_SET_OBOX_MAC				= 0x0E;	

		//REMOTE
		public const byte CMD_REMOTE_WRITE		  = 0x00;

		//SMX
		public const byte CMD_SMX_READ_BLOCK 	  = 0x00;
		/// <summary>
		/// SMX and memory both use 0x00 for a block read and 0x01 for a block write. Only the
		/// Device byte tells the two apart.
		/// </summary>
		public const byte CMD_SMX_WRITE_BLOCK 	  = 0x01;
		public const byte CMD_SMX_GET_FIRMWARE	  = 0x02;

		//MEMORY
		public const byte CMD_MEMORY_READ_BLOCK	  = 0x00;
		public const byte CMD_MEMORY_WRITE_BLOCK  = 0x01;
		public const byte CMD_MEMORY_FORMAT		  = 0x02;
		public const byte CMD_MEMORY_GET_TYPE	  = 0x03;

		//OPTICAL
		public const byte CMD_OPTICAL_READ_CODE	  = 0x00;

		//TRANSPONDER
		public const byte CMD_TRANSPONDER_READ_CODE = 0x00;
		public const byte CMD_TRANSPONDER_WRITE_CODE = 0x01;

		//RADIO
		public const byte CMD_RADIO_READ_CODE	  = 0x00;
		/// <summary>
		/// Radio command codes restart at 0x00, like every other device group.
		/// </summary>
		public const byte CMD_RADIO_SET_REMOTE_KEY= 0x01;
		
				//TX
				public const byte TX_TYPE_ONE_433 = 4; 
				/// <summary>
				/// The transmitter type numbers are written in decimal, unlike the hex command
				/// codes around them. They differ from the receiver type numbers 7 and 10 further
				/// down.
				/// </summary>
				public const byte TX_TYPE_ONE_868 = 9;
		
				/// <summary>
				/// Transmitter codes are listed out of numeric order, so look up a value by its
				/// name rather than its position.
				/// </summary>
				public const byte CMD_RADIO_TX_CHANGE_CODE1			= 0x06;
				public const byte CMD_RADIO_TX_CHANGE_CODE2			= 0x07;
				public const byte CMD_RADIO_TX_CHANGE_RND			= 0x04;
				public const byte CMD_RADIO_TX_SET_REPETITIONS		= 0x03;
				public const byte CMD_RADIO_TX_SET_FRAME_NUMBER 	= 0x02;
				public const byte CMD_RADIO_TX_SET_RESET_FLAGS		= 0x1e;
				public const byte CMD_RADIO_TX_SET_REMOTE_PRIORITY	= 0x1d;
				public const byte CMD_RADIO_TX_RESET_KEYS			= 0x11;
				public const byte CMD_RADIO_TX_SET_KEYS_FROM_NULL	= 0x33;
				public const byte CMD_RADIO_TX_GET_MODEL			= 0x1C;
				public const byte CMD_RADIO_TX_GET_FIRMWARE			= 0x1D;
				public const byte CMD_RADIO_TX_ADD_CERT				= 0x1A;
				public const byte CMD_RADIO_TX_REMOVE_CERT			= 0x18;
				public const byte CMD_RADIO_TX_READ_CONFIG			= 0x22;
		
		
				//RX
				public const byte RX_TYPE_ONEXI_433  =   7;  
				public const byte RX_TYPE_ONEXI_868  =  10; 
				
				/// <summary>
				/// Receiver codes overlap the transmitter codes. For example, 0x04 is both
				/// RX_CONFIG and TX_CHANGE_RND, so a code alone does not identify the operation.
				/// </summary>
				public const byte CMD_RADIO_RX_TYPE					= 0x00;
				public const byte CMD_RADIO_RX_FIRMWARE 			= 0x01;
				public const byte CMD_RADIO_RX_MEM_CODE				= 0x0A;
				public const byte CMD_RADIO_RX_MAC_ADDRESS			= 0x0E;
				
				public const byte CMD_RADIO_RX_FORMAT				= 0x0F;
				
				public const byte CMD_RADIO_RX_PIN					= 0x03;
				public const byte CMD_RADIO_RX_CONFIG				= 0x04;
				public const byte CMD_RADIO_RX_CODING_TYPE			= 0x05;
				public const byte CMD_RADIO_RX_KEYS					= 0x06;
				public const byte CMD_RADIO_RX_CERT					= 0x07;
				public const byte CMD_RADIO_RX_DESCR				= 0x08;
				public const byte CMD_RADIO_RX_AUX					= 0x09;
				public const byte CMD_RADIO_RX_CURRENT_COMM_PIN		= 0x11;

		//DNP
		public const byte CMD_DNP_READ		  = 0x00;
		/// <summary>
		/// BluePCDNPConnectorManager sends WRITE_READ 0x02 from Write and WriteAndRead, and sends
		/// READ 0x00 from Read when nothing is cached. The plain WRITE 0x01 is not used there.
		/// </summary>
		public const byte CMD_DNP_WRITE		  = 0x01;
		public const byte CMD_DNP_WRITE_READ  = 0x02;
		
		//SNIFFER
		public const byte CMD_SNIFFER_ON		  = 0x01;
		public const byte CMD_SNIFFER_OFF		  = 0x00;		
		
		/// <summary>
		/// These are plain values with the RADIOTYPE_ prefix, not command codes.
		/// </summary>
		public const byte RADIOTYPE_433 = 0x00;
		public const byte RADIOTYPE_433_868 = 0x01;
	}
}
