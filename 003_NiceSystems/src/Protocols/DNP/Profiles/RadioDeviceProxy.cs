using System;
using Nice.Systems.ControlUnits;

namespace Nice.Systems.Protocols.DNP.Profiles
{
    /// <summary>
    /// Radio profile (0x0A) of an Opera receiver reached over DNP, for the Opera controller.
    /// The code does not show the Radio profile commands behind these members, so each one
    /// throws without sending anything.
    /// </summary>
    public class RadioDeviceProxy : BaseProfileProxy, IOneXIControlUnitManager, IMemoryManager
    {
        public RadioDeviceProxy(DNPDeviceManager deviceManager)
            : base(deviceManager, ProfileTypeEnum.Radio)
        {
        }

        private static NotSupportedException NotKnown(string member)
        {
            return new NotSupportedException("Radio profile command for " + member + " is not known");
        }

        #region IOneXIControlUnitManager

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

        #endregion

        #region IMemoryManager

        public byte[] FindCode(byte[] buf)
        {
            throw NotKnown("FindCode");
        }

        public bool FormatMemory()
        {
            throw NotKnown("FormatMemory");
        }

        public byte[] InsertCode(byte[] buf)
        {
            throw NotKnown("InsertCode");
        }

        public byte[] ReadMemoryBlock(ushort address, byte length)
        {
            throw NotKnown("ReadMemoryBlock");
        }

        public byte[] SetMemoryCode(int address, byte[] buf)
        {
            throw NotKnown("SetMemoryCode");
        }

        public bool WriteMemoryBlock(ushort address, byte[] buffer)
        {
            throw NotKnown("WriteMemoryBlock");
        }

        #endregion
    }
}
