using System;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// Receiver type, the type byte a receiver reports. Unknown is 0, the value callers start
    /// from before the type is known; the code does not show the numbers of the others.
    /// </summary>
    public enum RadioTypeEnum : byte
    {
        Unknown = 0,
        Europe,
        Australia,
        RC433,
        RC868,
        BPC_RADIO_T2,
        OX4,
        OX4T,
        Opera_XU02,
        Opera_XU04,
        Opera_XH04,
        Orion,
        Radiocode
    }

    /// <summary>
    /// Output function of a radio (P10) event or format. Only the number reaches the resource
    /// tags ("P10_OFNC_3"); the code does not show any member.
    /// </summary>
    public enum RadioOutputFunctionsEnum : byte
    {
    }

    /// <summary>
    /// Radio (P10) command format value. Only the number reaches the resource tags
    /// ("P10_RADIO_CMD_1"); the code does not show any member.
    /// </summary>
    public enum RadioCommands : byte
    {
    }

    /// <summary>
    /// Kind of memory format sent to a receiver; None is the plain format.
    /// </summary>
    public enum FormatTypeEnum : byte
    {
        None = 0,
        FormatMemory
    }
}
