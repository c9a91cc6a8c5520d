using System;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Systems.Protocols.DNP;
using Nice.Systems.Protocols.DNP.Profiles;

namespace Nice.BluePC.Library
{
    /// <summary>
    /// An Opera receiver reached directly on the DNP bus: its receiver and memory operations go
    /// as Radio profile (0x0A) commands to the device open on the DMP client.
    /// The code shows two Radio commands (the DMP test form's list): 0x26 EnableRadio and 0x25
    /// GetCode, whose two data bytes are the record index, high byte first, and whose reply data
    /// is the record. It does not show the others: they take the numbers and parameters of the
    /// same receiver commands on the O-Box radio (BluePCOperaRadioDeviceManager), which the O-Box
    /// stand-in answers. Their data start with a set flag (1 writes, 0 reads) and their reply
    /// data hold the values without a status; a receiver that refuses answers with a DMP error.
    /// Certificates travel plain, high byte first, and the coding type as its CodingTypeEnum
    /// number, 255 when none is set.
    /// </summary>
    public class RadioDeviceProxy : BaseProfileProxy, IOneXIControlUnitManager, IMemoryManager
    {
        public const byte CMD_TYPE = 0x00;
        public const byte CMD_PIN = 0x03;
        public const byte CMD_CONFIGURATION = 0x04;
        public const byte CMD_CODING_TYPE = 0x05;
        public const byte CMD_KEYS = 0x06;
        public const byte CMD_CERTIFICATE = 0x07;
        public const byte CMD_OUTPUTS = 0x09;
        public const byte CMD_MEMORY = 0x0A;
        public const byte CMD_FORMAT = 0x0F;
        public const byte CMD_GET_CODE = 0x25;

        /// <summary>
        /// The record address that finds (read) or inserts (write) the record sent.
        /// </summary>
        private const int ADDRESS_ANY = 65535;

        public RadioDeviceProxy(DNPDeviceManager device)
            : base(device, ProfileTypeEnum.Radio)
        {
        }

        private byte[] Send(byte command, bool set, params byte[] parameters)
        {
            byte[] data = new byte[parameters.Length + 1];
            data[0] = (byte)(set ? 1 : 0);
            parameters.CopyTo(data, 1);
            return SendCommand(command, data).Data;
        }

        /// <summary>
        /// Reads the record at index address / length (word address and block length in words,
        /// as Memory.Load gives them).
        /// </summary>
        public byte[] ReadMemoryBlock(ushort address, byte length)
        {
            int index = address / length;
            return SendCommand(CMD_GET_CODE, new byte[] { (byte)(index >> 8), (byte)index }).Data;
        }

        public RadioTypeEnum Type
        {
            get { return (RadioTypeEnum)Send(CMD_TYPE, false)[0]; }
        }

        public CodingTypeEnum CodingType
        {
            get { return (CodingTypeEnum)Send(CMD_CODING_TYPE, false)[0]; }
            set { Send(CMD_CODING_TYPE, true, (byte)value); }
        }

        /// <summary>
        /// Selector 16 reads the channel bits, selector 17 both timers, high byte first.
        /// </summary>
        public void GetOutputStatus(out byte channels, out int timer1, out int timer2)
        {
            channels = Send(CMD_OUTPUTS, false, 0, 0, 0, 0, 16)[0];
            byte[] timers = Send(CMD_OUTPUTS, false, 0, 0, 0, 0, 17);
            timer1 = timers[0] * 256 + timers[1];
            timer2 = timers[2] * 256 + timers[3];
        }

        /// <summary>
        /// The button goes in the high nibble and the command in the low nibble; selector 3 sends it.
        /// </summary>
        public void SendOutputCommand(int button, int command)
        {
            Send(CMD_OUTPUTS, false, (byte)((button << 4) + command), 0, 0, 0, 3);
        }

        /// <summary>
        /// Key pair 1 holds the altera and distributor keys, pair 2 the installer and installation
        /// keys, each key low byte first.
        /// </summary>
        private byte[] GetKeyPair(byte index)
        {
            return Send(CMD_KEYS, false, 0, 0, 0, 0, index);
        }

        private ushort GetKey(byte index, int at)
        {
            byte[] keys = GetKeyPair(index);
            return (ushort)(keys[at + 1] * 256 + keys[at]);
        }

        /// <summary>
        /// Writes one key of a pair, keeping the other as the receiver has it.
        /// </summary>
        private void SetKey(byte index, int at, ushort value)
        {
            byte[] keys = GetKeyPair(index);
            keys[at] = (byte)value;
            keys[at + 1] = (byte)(value >> 8);
            Send(CMD_KEYS, true, keys[0], keys[1], keys[2], keys[3], index);
        }

        public void GetKeys(ref ushort distributorKey, ref ushort installerKey, ref ushort installationKey, ref ushort alteraKey)
        {
            byte[] keys = GetKeyPair(1);
            alteraKey = (ushort)(keys[1] * 256 + keys[0]);
            distributorKey = (ushort)(keys[3] * 256 + keys[2]);
            keys = GetKeyPair(2);
            installerKey = (ushort)(keys[1] * 256 + keys[0]);
            installationKey = (ushort)(keys[3] * 256 + keys[2]);
        }

        public bool SetDistributorKey(ushort newKey)
        {
            DistributorKey = newKey;
            return true;
        }

        public bool SetInstallerKey(ushort newKey)
        {
            InstallerKey = newKey;
            return true;
        }

        public bool SetInstallationKey(ushort newKey)
        {
            InstallationKey = newKey;
            return true;
        }

        public bool SetAlteraKey(ushort newKey)
        {
            AlteraKey = newKey;
            return true;
        }

        public ushort DistributorKey
        {
            get { return GetKey(1, 2); }
            set { SetKey(1, 2, value); }
        }

        public ushort InstallerKey
        {
            get { return GetKey(2, 0); }
            set { SetKey(2, 0, value); }
        }

        public ushort InstallationKey
        {
            get { return GetKey(2, 2); }
            set { SetKey(2, 2, value); }
        }

        public ushort AlteraKey
        {
            get { return GetKey(1, 0); }
            set { SetKey(1, 0, value); }
        }

        public byte[] Configuration
        {
            get { return Send(CMD_CONFIGURATION, false); }
            set { Send(CMD_CONFIGURATION, true, value); }
        }

        /// <summary>
        /// Index 0 is the receiver's own certificate, 1..3 those stored on it; above 3 gives -1.
        /// </summary>
        public int GetCertificate(int index)
        {
            if (index > 3)
                return -1;
            byte[] c = Send(CMD_CERTIFICATE, false, (byte)index);
            return c[0] * 16777216 + c[1] * 65536 + c[2] * 256 + c[3];
        }

        /// <summary>
        /// The MAC address is a General profile query.
        /// </summary>
        public uint MACAddress
        {
            get { return new StandardProfileProxy(deviceManager).MACAddress; }
        }

        /// <summary>
        /// Four bytes, high byte first; 0 when no PIN is set.
        /// </summary>
        public uint PIN
        {
            get
            {
                byte[] p = Send(CMD_PIN, false);
                return (uint)(p[0] * 16777216 + p[1] * 65536 + p[2] * 256 + p[3]);
            }
            set { Send(CMD_PIN, true, (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value); }
        }

        public bool FormatMemory(FormatTypeEnum formatType)
        {
            Send(CMD_FORMAT, true, (byte)formatType);
            return true;
        }

        public bool FormatMemory()
        {
            return FormatMemory(FormatTypeEnum.None);
        }

        /// <summary>
        /// The word address is doubled to a byte address and divided by the record size.
        /// </summary>
        public bool WriteMemoryBlock(ushort address, byte[] buffer)
        {
            return SetMemoryCode(address * 2 / buffer.Length, buffer) != null;
        }

        /// <summary>
        /// Reads or writes the record at address, or finds or inserts it at ADDRESS_ANY; the reply
        /// is the slot address, high byte first, then the record. A refusal gives null.
        /// </summary>
        private byte[] MemoryRecord(int address, bool set, byte[] buf)
        {
            byte[] parameters = new byte[buf.Length + 2];
            parameters[0] = (byte)(address >> 8);
            parameters[1] = (byte)address;
            buf.CopyTo(parameters, 2);
            try
            {
                return Send(CMD_MEMORY, set, parameters);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public byte[] InsertCode(byte[] buf)
        {
            return MemoryRecord(ADDRESS_ANY, true, buf);
        }

        public byte[] FindCode(byte[] buf)
        {
            return MemoryRecord(ADDRESS_ANY, false, buf);
        }

        public byte[] SetMemoryCode(int address, byte[] buf)
        {
            return MemoryRecord(address, true, buf);
        }
    }
}
