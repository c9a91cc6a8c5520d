using System;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// Boot message types. The code does not show their numbers.
    /// </summary>
    public enum BootMsgTypeEnum : byte
    {
        Start,
        Data,
        FindDevice,
        ChkSum,
        AnsOK
    }

    /// <summary>
    /// Boot packet: a DNP packet whose type byte is the boot message type. It travels on the bus
    /// under the boot header (see DNPBootManager).
    /// </summary>
    public class BDPPacket : DNPPacket
    {
        public BootMsgTypeEnum MsgType
        {
            get { return (BootMsgTypeEnum)Type; }
        }

        public BDPPacket(DNPAddress destAddress, DNPAddress srcAddress, BootMsgTypeEnum msgType, byte[] data)
            : base(destAddress, srcAddress, (byte)msgType, data)
        {
        }

        public BDPPacket(byte[] data)
            : base(data)
        {
        }
    }
}
