/*
 * Carries DNP bus traffic through the client. Each command is wrapped in a physical packet and
 * sent to the DNP device with a timeout byte. Write does a full write-and-read and caches the
 * reply, so the next Read or BytesToRead sees that reply. Read with nothing cached asks the device
 * for new data. Open and Close do nothing.
 */
using System;
using Nice.Common;
using Nice.Common.IO;
using Nice.Systems.Protocols.DNP;

namespace Nice.BluePC.IO
{
	public class BluePCDNPConnectorManager : BaseDNPBusConnectorManager
	{
		private BluePCClient client;
		private byte timeout;
		byte[] lastResult;

		public override int Timeout
		{
			set
			{
				// The value is stored divided by 55 and capped at 255. For example, the
				// constructor's 1000 becomes 18, and Timeout then reads back as 990. Any value of
				// 14025 or more stores 255.
				int val = value/55;
				if (val>255) val = 255;
				this.timeout = (byte)val;
			}
			get
			{
				return timeout*55;
			}
		}

		public BluePCDNPConnectorManager(int openDelay, BluePCClient client) : base (openDelay)
		{
			this.client = client;
			this.Timeout = 1000;
		}

		public override bool Write(byte[] command)
		{
			// Any exception from the exchange is swallowed and reported as false, with nothing
			// cached.
			this.lastResult = null;

			try
			{
				this.lastResult = WriteAndRead(command);
			}
			catch(Exception)
			{
				this.lastResult = null;
			}

			return (this.lastResult != null);
		}

		public override byte[] WriteAndRead(byte[] command)
		{
			RequestPacket request = new RequestPacket();
			ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

			request.Device = BluePCParams.DEVICE_DNP;
			request.Command = BluePCParams.CMD_DNP_WRITE_READ;

			// The timeout byte goes first, and then the framed command. The reply buffer is
			// unframed by PHYPacket before it is returned.
			request.AppendByteParam(timeout);
			byte[] packet = PHYPacket.CreatePhysicalPacket(command);
			request.AppendArrayParam(packet);

			response = this.client.WriteDataAndWait(request);
			this.client.CheckResponsePacket(response);


			return PHYPacket.ParsePhysicalPacket(response.Buffer);
		}

		public override byte[] Read()
		{
			if (this.lastResult == null)
			{
				RequestPacket request = new RequestPacket();
				ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

				request.Device = BluePCParams.DEVICE_DNP;
				request.Command = BluePCParams.CMD_DNP_READ;

				request.AppendByteParam(timeout);

				response = this.client.WriteDataAndWait(request);
				this.client.CheckResponsePacket(response);


				return PHYPacket.ParsePhysicalPacket(response.Buffer);
			}

			// A reply cached by Write is handed out once and then cleared, so the next Read goes
			// back to the device.
			byte[] ret = this.lastResult;
			this.lastResult = null;
			return ret;
		}

		public override int BytesToRead
		{
			get 
			{
				// Counts only the cached reply from Write. Nothing is asked of the device here.
				if (this.lastResult != null)
					return this.lastResult.Length;
				else
					return 0;
			}
		}

		public override void Open()
		{
			// nothing to do
		}

		public override void Close()
		{
			// nothing to do
		}
	}
}
