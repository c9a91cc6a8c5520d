using System;
using Nice.Systems.Protocols.DNP;
using Xunit;

namespace Nice.Tests.DNP
{
	public class DNPPacketTests
	{
		// The sample frame of the DMP test form: General 0x0B (firmware version) from 1:4 to 1:2.
		private static readonly byte[] TEST_BUFFER = { 0x0D, 0x01, 0x02, 0x01, 0x04, 0x08, 0x06, 0x08, 0x00, 0x0B, 0x99, 0x00, 0x00, 0x92, 0x0D };

		[Fact]
		public void SampleFrameParsesToItsFieldsAndIsRebuiltByteForByte()
		{
			DNPPacket dnp = new DNPPacket(PHYPacket.ParsePhysicalPacket(TEST_BUFFER));
			DMPPacket dmp = new DMPPacket(dnp.Data);

			Assert.Equal(new DNPAddress(1, 2), dnp.DestAddress);
			Assert.Equal(new DNPAddress(1, 4), dnp.SrcAddress);
			Assert.Equal(DNPPacket.TYPE_DMP, dnp.Type);
			Assert.Equal(ProfileTypeEnum.General, dmp.Profile);
			Assert.Equal(0x0B, dmp.Command);
			Assert.Equal(DMPFlagsEnum.Mask, dmp.Flags);
			Assert.Equal(0, dmp.Sequence);
			Assert.Empty(dmp.Data);
			Assert.Equal(0x92, dmp.Checksum);

			DMPPacket built = new DMPPacket(ProfileTypeEnum.General, 0x0B, DMPFlagsEnum.Mask, 0, new byte[] { });
			DNPPacket frame = new DNPPacket(new DNPAddress(1, 2), new DNPAddress(1, 4), DNPPacket.TYPE_DMP, built.GetBytes());
			// Building from the parsed fields yields the same 15 bytes, so parsing and building
			// agree.
			Assert.Equal(TEST_BUFFER, PHYPacket.CreatePhysicalPacket(frame.GetBytes()));
		}

		[Theory]
		[InlineData(14, typeof(DNPException))]   // closing length differs from the first
		[InlineData(3, typeof(DNPException))]    // DNP header byte, header checksum fails
		[InlineData(10, typeof(Exception))]      // DMP byte, DMP checksum fails
		public void CorruptedFrameIsRejectedByTheLayerThatOwnsTheByte(int index, Type expected)
		{
			byte[] frame = (byte[])TEST_BUFFER.Clone();
			// Flips the lowest bit of one byte; which layer throws depends on where that byte
			// sits.
			frame[index] ^= 0x01;

			Exception ex = Record.Exception(() => new DMPPacket(new DNPPacket(PHYPacket.ParsePhysicalPacket(frame)).Data));

			Assert.IsType(expected, ex);
			if (ex is DNPException)
				Assert.Equal(DNPException.ErrorEnum.ChecksumError, ((DNPException)ex).ErrorCode);
		}
	}
}
