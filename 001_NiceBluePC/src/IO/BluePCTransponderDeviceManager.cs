/*
 * Reads and writes transponder codes by sending requests to the transponder device through the
 * client. ReadCode prints the raw response buffer to the console and returns it, or returns null
 * on any failure. WriteCode encodes the remote's code into a 10-byte buffer, and errors from the
 * client reach the caller.
 */
using System;
using Nice.Common;
using Nice.Common.IO;
using Nice.Common.Exceptions;
using Nice.Systems.Remotes;

namespace Nice.BluePC.IO
{
	public class BluePCTransponderDeviceManager
	{
		private BluePCClient client;

		public BluePCTransponderDeviceManager(BluePCClient client)
		{
			this.client = client;
		}

		public byte[] ReadCode()
		{
			try
			{
				RequestPacket request = new RequestPacket();
				ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

				request.Device = BluePCParams.DEVICE_TRANSPONDER;
				request.Command = BluePCParams.CMD_TRANSPONDER_READ_CODE;

				response = this.client.WriteDataAndWait(request);
				this.client.CheckResponsePacket(response);

				Console.WriteLine(Nice.Common.Utils.StringUtils.getArrayAsString(response.Buffer));
				
				return response.Buffer;
			}
			catch
			{
				// Every exception here, including a failed response check, becomes null, so
				// callers cannot tell which step failed.
				return null;
			}
		}

		public void WriteCode(TransponderRemote r)
		{
			// The buffer starts at 10 bytes before Encode fills it. It is passed by ref, so if
			// Encode replaces the array, the replacement is what gets sent.
			byte[] cwBuffer = new byte[10];
			r.Encode(r.Code, ref cwBuffer);

			RequestPacket request = new RequestPacket();
			ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);
			
			request.Device = BluePCParams.DEVICE_TRANSPONDER;
			request.Command = BluePCParams.CMD_TRANSPONDER_WRITE_CODE;
			request.AppendArrayParam(cwBuffer);

			response = this.client.WriteDataAndWait(request);
			this.client.CheckResponsePacket(response);
		}
		
	}
}
