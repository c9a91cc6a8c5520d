using System;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// DMP profile, the first byte of a DMP packet. Resource tags are built from the number, e.g.
    /// "P04_" for ControlUnit. Wireless is the same profile number as Radio: the test form lists
    /// its Wireless requests as "(0x0a-...)". The code does not show the number of Security.
    /// </summary>
    public enum ProfileTypeEnum : byte
    {
        General = 0x00,
        Display = 0x01,
        ControlUnit = 0x04,
        Radio = 0x0A,
        Wireless = 0x0A,
        Security
    }
}
