using System;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// Flags byte of a DMP packet. Mask is the flags value of a plain request (0x99 in the test
    /// form's sample frame).
    /// </summary>
    [Flags]
    public enum DMPFlagsEnum : byte
    {
        Flag0 = 0x01,
        Flag3 = 0x08,
        Flag4 = 0x10,
        Flag5 = 0x20,
        Flag7 = 0x80,
        Mask = Flag7 | Flag4 | Flag3 | Flag0
    }

    /// <summary>
    /// Error code that a reply carries in place of the length byte. Success is 0; the code does
    /// not show the number of any other error.
    /// </summary>
    public enum DMPErrorCodesEnum : byte
    {
        Success = 0x00,
        Generic
    }

    /// <summary>
    /// Event type of a device event. Only its number reaches the resource tags ("P04_EVT_3").
    /// </summary>
    public enum DeviceEventTypeEnum : byte
    {
    }
}
