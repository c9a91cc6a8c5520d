/*
 * Checks the byte layout of RequestPacket and how ByteArrayResponsePacket splits a reply.
 */
using Nice.Common.IO;
using Xunit;

namespace Nice.Tests.Common
{
	public class PacketTests
	{
		[Fact]
		public void RequestPacketPutsDeviceCommandAndBigEndianParams()
		{
			RequestPacket request = new RequestPacket();
			request.Device = 7;
			request.Command = 2;
			int at16 = request.AppendInt16Param(0x1234);
			int at32 = request.AppendInt32Param(0x0A0B0C0D);

			// Device byte, then command byte, then the parameters high byte first. Each Append
			// returns its offset: 2 for the 16-bit value and 4 for the 32-bit one.
			Assert.Equal(new byte[] { 7, 2, 0x12, 0x34, 0x0A, 0x0B, 0x0C, 0x0D }, request.GetBytes());
			Assert.Equal(2, at16);
			Assert.Equal(4, at32);
			Assert.Equal(0x1234, request.getInt16Param(at16));
		}

		/// <summary>
		/// The first byte of the reply is the result and the rest is the body, so a one-byte reply
		/// leaves an empty body.
		/// </summary>
		[Theory]
		[InlineData(new byte[] { 0 }, 0, new byte[0])]
		[InlineData(new byte[] { 0x64, 1, 2, 3 }, 0x64, new byte[] { 1, 2, 3 })]
		public void ByteArrayResponseSplitsResultAndBody(byte[] reply, byte result, byte[] body)
		{
			ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);
			((IPacket)response).SetBytes(reply);

			Assert.Equal(result, response.Result);
			Assert.Equal(body, response.Buffer);
		}
	}
}
