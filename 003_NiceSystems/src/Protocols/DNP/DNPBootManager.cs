/*
 * Runs a device's boot protocol over a shared DNP connector. Open records the target, switches the
 * connector's HeaderByte to 0xF0 and remembers the old one; Close puts it back, so calls in
 * between exchange boot frames. Every operation builds a BDPPacket and goes through SendCommand.
 * SendCommand writes the packet, reads frames until one comes from a source other than this
 * manager, and throws unless that reply is AnsOK. Start and CheckSum lengthen the connector
 * timeout by delayTimeout for their exchange and restore it in a finally block.
 */
#region Using directives

using System;
using Nice.Common.IO;
using Nice.Common.Log;
using Nice.Common.Utils;

#endregion

namespace Nice.Systems.Protocols.DNP
{
    public class DNPBootManager
    {
        public delegate void LogDelegate(string txt, bool error);

        #region Private properties

        private BaseDNPBusConnectorManager connector;
        private DNPAddress srcAddress;		// Indirizzo trasmissione del pacchetto
        private DNPAddress destAddress;    	// Indirizzo della ricezione del pacchetto
        private byte oldHeader;
        /// <summary>
        /// The 7000 default is always replaced by the constructor's value, which is added on top of
        /// the connector timeout.
        /// </summary>
        private int delayTimeout = 7000;

        /// <summary>
        /// Public so callers can redirect logging; it starts as LogEvent.
        /// </summary>
        public LogDelegate Log;
        private bool opened;

        #endregion

        public bool Opened
        {
            get { return opened; }
        }

        //**********************************************************
        public DNPBootManager(BaseDNPBusConnectorManager connector, DNPAddress srcAddress, int delayTimeout)
        {
            this.connector = connector;
            this.srcAddress = srcAddress;
            this.delayTimeout = delayTimeout;
            this.Log = LogEvent;
        }

        //**********************************************************
        private void LogEvent(string s, bool error)
        {
            // The error flag is not used: every message is written at debug level tagged
            // SendCommand.
            OldLogger.Debug(GetType().FullName, "SendCommand", s);
        }

		//**********************************************************        	    	       	   
        public void Open(DNPAddress destAddress) {
            // disabilita connector normale, passa in modalità boot: notifica header al device
            this.destAddress = destAddress;
            // Saved so Close can restore it; a Close without a prior Open writes 0, the field's
            // default.
            oldHeader = connector.HeaderByte;
            connector.HeaderByte = 0xF0;
            this.opened = true;
        }
		
		//**********************************************************
		public void Close() {
            // abilita connector normale, osdp o bus
            connector.HeaderByte = oldHeader;
            this.opened = false;
		}

		//**********************************************************
        /// <summary>
        /// Send a command to the device, call the appropriate 
        /// events, and return the raw response.
        /// </summary>
		/// <param name="bdp">BDP packet with the command to send</param>
		/// <returns>BDPacket with the response</returns>
        protected virtual BDPPacket SendCommand(BDPPacket bdp)
        {
            // Old input is dropped first so a stale frame is not taken as the reply.
            connector.DiscardInBuffer();
            Log("SEND >> " + StringUtils.getArrayAsString(bdp.GetBytes()), false);
            connector.Write(bdp.GetBytes());

            BDPPacket resp = null;
            byte[] buf;
            // Frames whose source is this manager's own srcAddress are echoes of the request and
            // are skipped; a null read, meaning no header was found, aborts with an exception.
            do
            {
                buf = connector.Read();
                Log("RECEIVE << " + StringUtils.getArrayAsString(buf), false);
                if( buf == null )
                    throw new Exception("Error receiving response");
                resp = new BDPPacket(buf);
                if( resp == null )
                    throw new Exception("Error receiving response");
            } while( resp.SrcAddress.Equals(srcAddress));
			
            // Any reply that is not AnsOK is raised as an error, so callers only ever receive
            // acknowledged responses.
            if( resp.MsgType != BootMsgTypeEnum.AnsOK )
                throw new Exception ("Error Sending boot command:");
			
            return resp;
        }
		
		//**********************************************************
		public bool Start() {
			BDPPacket bdp = new BDPPacket(destAddress, srcAddress, BootMsgTypeEnum.Start, new byte[0]);
            
            int t = connector.Timeout;
            try
            {
                // Example: a 1000 ms timeout becomes 8000 ms with a 7000 delay, and the finally
                // block restores 1000 even when the send throws.
                connector.Timeout += delayTimeout;
                SendCommand(bdp);
            }
            finally
            {
                connector.Timeout = t;
            }
			
			// Always true; failures arrive as exceptions from SendCommand.
			return true;
        }
		
		//**********************************************************
		public bool Data(byte[] data) {
			BDPPacket bdp = new BDPPacket(destAddress, srcAddress, BootMsgTypeEnum.Data, data);
			SendCommand(bdp);
            return true;
        }
		
		//**********************************************************                
		public T4Device FindDevice() {
			// Addressed to 0xFF,0xFF rather than destAddress; the replying device's source address
			// is taken as its address.
			BDPPacket bdp = new BDPPacket(new DNPAddress(0xff, 0xff), srcAddress, BootMsgTypeEnum.FindDevice, new byte[0]);            
            BDPPacket ret = SendCommand(bdp);
            if (ret != null)
            {
            	T4Device dev = new T4Device();
            	dev.Address = ret.SrcAddress;
            	dev.FWVersion = FirmwareVersion;
            	dev.HWVersion = StringUtils.GetZeroString(ret.Data);
            	
            	return dev;
            }
            else
            	return null;
        }
		
		//**********************************************************
		public string FirmwareVersion {
			// Always empty; no firmware query is sent.
			get {                            	
            	return "";            	
            }
        }
		
		//**********************************************************        
		public string HardwareVersion {
			get {                
                // The same FindDevice query as above, but aimed at destAddress; any failure,
                // including a reply that is not AnsOK, becomes an empty string.
                BDPPacket bdp = new BDPPacket(destAddress, srcAddress, BootMsgTypeEnum.FindDevice, new byte[0]);
                try
                {
                    BDPPacket ret = SendCommand(bdp);
                    if (ret != null)
                        return StringUtils.GetZeroString(ret.Data);
                    else
                        return "";
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }
		
		//**********************************************************    	        
		public uint CheckSum {
			get {                
                BDPPacket bdp = new BDPPacket(destAddress, srcAddress, BootMsgTypeEnum.ChkSum, new byte[0]);
                int t = connector.Timeout;
                try
                {
	                connector.Timeout += delayTimeout;
	                
	                BDPPacket ret = SendCommand(bdp);
	                if (ret != null)
	                {
	                    uint sum = 0;
	                    byte[] tmp = ret.Data;
	                    // The first four data bytes form a big-endian value: 12 34 56 78 gives
	                    // 0x12345678. Fewer than four bytes throws, and that error is logged and
	                    // rethrown.
	                    sum = (uint)((tmp[0]) * 0x01000000) + (uint)((tmp[1]) * 0x00010000) + (uint)((tmp[2]) * 0x00000100) + (uint)((tmp[3]));
	                    return sum;
	                }
	                else
	                    throw new Exception("Error getting checksum");
                } 
                catch (Exception ex)
                {
                	Log("get CHECKSUM: " + ex.Message, true);
                	// The bare throw keeps the original stack, while the finally block still
                	// restores the timeout.
                	throw;
                }
                finally
                {
                	connector.Timeout = t;
                }
            }
        }
    }
}
