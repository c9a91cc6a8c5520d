/*
 * Implements IMemoryManager and reads firmware over the shared client for the SMX manager device.
 * Each device call addresses the request to SMXManager, adds a command and parameters, sends it
 * with WriteDataAndWait and passes the reply to CheckResponsePacket before using it. Reads return
 * the reply buffer, and writes report success without looking at it.
 */
using System;
using Nice.Systems;
using Nice.Common.IO;
using Nice.Systems.ControlUnits;

namespace Nice.BluePC.IO
{
    public class BluePCSMXManager : IMemoryManager
    {
        private BluePCClient client;

        public BluePCSMXManager(BluePCClient client)
        {
            this.client = client;
        }

        #region IMemoryManager Membri di

        /// <summary>
        /// The address goes as a 16-bit parameter and the count as one byte, so one read asks for
        /// at most 255.
        /// </summary>
        public byte[] ReadMemoryBlock(ushort address, byte length)
        {
            RequestPacket request = new RequestPacket();
            ByteArrayResponsePacket response = new ByteArrayResponsePacket(2); // 2 bytes overhead

            request.Device = (byte)DeviceCodeEnum.SMXManager;
            request.Command = (byte)Nice.Systems.ControlUnits.SMXManager.ReadMemoryCommand;
            request.AppendInt16Param(address);
            request.AppendByteParam(length);

            response = client.WriteDataAndWait(request) as ByteArrayResponsePacket;
            client.CheckResponsePacket(response);
            return response.Buffer;
        }

        public bool WriteMemoryBlock(ushort address, byte[] buffer)
        {
            RequestPacket request = new RequestPacket();
            ByteArrayResponsePacket response = new ByteArrayResponsePacket(2); // 2 bytes overhead

            request.Device = (byte)DeviceCodeEnum.SMXManager;
            request.Command = (byte)Nice.Systems.ControlUnits.SMXManager.WriteMemoryCommand;
            request.AppendInt16Param(address);
            // The count sent is half the buffer length, so an 8-byte buffer sends 4 and an odd
            // length rounds down, while the whole buffer still follows.
            request.AppendByteParam((byte)(buffer.Length / 2));
            request.AppendArrayParam(buffer);

            response = client.WriteDataAndWait(request) as ByteArrayResponsePacket;
            client.CheckResponsePacket(response);
            // Success is reported once the reply has been checked, and its contents are not
            // examined.
            return true;
        }

        public bool FormatMemory()
        {
            // Nothing is sent to the device.
            return true;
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

        #endregion

        public string GetFirmware()
        {
            RequestPacket request = new RequestPacket();
            ByteArrayResponsePacket response = new ByteArrayResponsePacket(2); // 2 bytes overhead

            request.Device = (byte)DeviceCodeEnum.SMXManager;
            request.Command = (byte)Nice.Systems.ControlUnits.SMXManager.ReadFirmwareVersionCommand;

            response = client.WriteDataAndWait(request) as ByteArrayResponsePacket;
            client.CheckResponsePacket(response);

            // ORs the reply bytes together, so an empty or all-zero reply leaves check at zero and
            // raises HardwareError.
            byte check = 0;
            for (int i = 0; i < response.Buffer.Length; i++)
                check |= response.Buffer[i];

            if (check == 0)
                throw new BluePCException((byte)(int)BluePCErrorEnum.HardwareError);

            byte[] buffer = (byte[])response.Buffer;
            // Bytes 0, 1 and 3 become characters and byte 2 becomes decimal digits, so
            // 'V','1',5,'A' gives "V15A". The reply needs at least four bytes.
            return "" + ((char)buffer[0]) + ((char)buffer[1]) + buffer[2] + (char)buffer[3];

        }
    }
}
