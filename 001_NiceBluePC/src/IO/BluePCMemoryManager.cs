/*
 * Reads, writes, formats and queries the memory of the XTBOX device through the BluePC client.
 * Each call builds a RequestPacket addressed to XTBOX, sends it with WriteDataAndWait, passes the
 * reply to CheckResponsePacket and then reads the reply's buffer.
 */
using System;
using Nice.Systems.ControlUnits;
using Nice.Common.IO;
using Nice.Systems;

namespace Nice.BluePC.IO
{
    public class BluePCMemoryManager : IMemoryManager
    {
        private BluePCClient client;

        public BluePCMemoryManager(BluePCClient client)
        {
            this.client = client;
        }

        public byte[] ReadMemoryBlock(ushort address, byte length)
        {
            RequestPacket pc = new RequestPacket();
            ByteArrayResponsePacket respPC = new ByteArrayResponsePacket(2);
            
            pc.Device = (byte)BluePCDevice.XTBOX;
            pc.Command = (byte)BluePCXTBoxCommand.READ;
            // Parameters follow the command: a 16-bit start address, then the length byte, so at
            // most 255 can be requested per call.
            pc.AppendInt16Param(address);
            pc.AppendByteParam(length);

            respPC = this.client.WriteDataAndWait(pc);
            this.client.CheckResponsePacket(respPC);

            return respPC.Buffer;
        }

        public bool WriteMemoryBlock(ushort address, byte[] buffer)
        {
            RequestPacket pc = new RequestPacket();
            ByteArrayResponsePacket respPC = new ByteArrayResponsePacket(2);

            pc.Device = (byte)BluePCDevice.XTBOX;
            pc.Command = (byte)BluePCXTBoxCommand.WRITE;
            pc.AppendInt16Param(address);
            // The count byte is half the buffer length, so an 8-byte buffer sends 4 before the
            // data; an odd length rounds down.
            pc.AppendByteParam((byte)(buffer.Length / 2));
            pc.AppendArrayParam(buffer);

            respPC = this.client.WriteDataAndWait(pc);
            this.client.CheckResponsePacket(respPC);

            // Returns true once the reply has passed CheckResponsePacket.
            return true;
        }

        public bool FormatMemory()
        {
            RequestPacket pc = new RequestPacket();
            ByteArrayResponsePacket respPC = new ByteArrayResponsePacket(2);

            pc.Device = (byte)BluePCDevice.XTBOX;
            pc.Command = (byte)BluePCXTBoxCommand.FORMAT;
            // Format carries a single 16-bit zero parameter.
            pc.AppendInt16Param(0);

            respPC = this.client.WriteDataAndWait(pc);
            this.client.CheckResponsePacket(respPC);
            
            return true;
        }

        public BMMemoryType GetMemoryType()
        {
            RequestPacket pc = new RequestPacket();
            // This reply is sized with the device manager's buffer length, and its first byte is
            // read as the memory type.
            ByteArrayResponsePacket respPC = new ByteArrayResponsePacket(BluePCDeviceManager.BUFFER_LENGTH);

           pc.Device = (byte)BluePCDevice.XTBOX;
           pc.Command = (byte)BluePCXTBoxCommand.MEM;

            respPC = this.client.WriteDataAndWait(pc);
            this.client.CheckResponsePacket(respPC);

            return (BMMemoryType)respPC.Buffer[0];
        }

        public byte[] InsertCode(byte[] buf)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public byte[] FindCode(byte[] buf)
        {
            throw new Exception("The method or operation is not implemented.");
        }

       byte[] IMemoryManager.SetMemoryCode(int address, byte[] buf)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
