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
    /// is the record. The commands for the other operations are not shown, so those throw
    /// without sending anything.
    /// </summary>
    public class RadioDeviceProxy : BaseProfileProxy, IOneXIControlUnitManager, IMemoryManager
    {
        public const byte CMD_GET_CODE = 0x25;

        public RadioDeviceProxy(DNPDeviceManager device)
            : base(device, ProfileTypeEnum.Radio)
        {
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
            get { throw NotKnown("Type"); }
        }

        public CodingTypeEnum CodingType
        {
            get { throw NotKnown("CodingType"); }
            set { throw NotKnown("CodingType"); }
        }

        public void GetOutputStatus(out byte channels, out int timer1, out int timer2)
        {
            throw NotKnown("GetOutputStatus");
        }

        public void SendOutputCommand(int button, int command)
        {
            throw NotKnown("SendOutputCommand");
        }

        public void GetKeys(ref ushort distributorKey, ref ushort installerKey, ref ushort installationKey, ref ushort alteraKey)
        {
            throw NotKnown("GetKeys");
        }

        public bool SetDistributorKey(ushort newKey)
        {
            throw NotKnown("SetDistributorKey");
        }

        public bool SetInstallerKey(ushort newKey)
        {
            throw NotKnown("SetInstallerKey");
        }

        public bool SetInstallationKey(ushort newKey)
        {
            throw NotKnown("SetInstallationKey");
        }

        public bool SetAlteraKey(ushort newKey)
        {
            throw NotKnown("SetAlteraKey");
        }

        public ushort DistributorKey
        {
            get { throw NotKnown("DistributorKey"); }
            set { throw NotKnown("DistributorKey"); }
        }

        public ushort InstallerKey
        {
            get { throw NotKnown("InstallerKey"); }
            set { throw NotKnown("InstallerKey"); }
        }

        public ushort InstallationKey
        {
            get { throw NotKnown("InstallationKey"); }
            set { throw NotKnown("InstallationKey"); }
        }

        public ushort AlteraKey
        {
            get { throw NotKnown("AlteraKey"); }
            set { throw NotKnown("AlteraKey"); }
        }

        public byte[] Configuration
        {
            get { throw NotKnown("Configuration"); }
            set { throw NotKnown("Configuration"); }
        }

        public int GetCertificate(int index)
        {
            throw NotKnown("GetCertificate");
        }

        public uint MACAddress
        {
            get { throw NotKnown("MACAddress"); }
        }

        public uint PIN
        {
            get { throw NotKnown("PIN"); }
            set { throw NotKnown("PIN"); }
        }

        public bool FormatMemory(FormatTypeEnum formatType)
        {
            throw NotKnown("FormatMemory");
        }

        public bool WriteMemoryBlock(ushort address, byte[] buffer)
        {
            throw NotKnown("WriteMemoryBlock");
        }

        public bool FormatMemory()
        {
            throw NotKnown("FormatMemory");
        }

        public byte[] InsertCode(byte[] buf)
        {
            throw NotKnown("InsertCode");
        }

        public byte[] FindCode(byte[] buf)
        {
            throw NotKnown("FindCode");
        }

        public byte[] SetMemoryCode(int address, byte[] buf)
        {
            throw NotKnown("SetMemoryCode");
        }

        private static NotSupportedException NotKnown(string operation)
        {
            return new NotSupportedException("Radio profile command for " + operation + " is not known");
        }
    }
}
