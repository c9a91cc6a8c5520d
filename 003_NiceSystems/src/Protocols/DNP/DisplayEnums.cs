using System;

namespace Nice.Systems.Protocols.DNP
{
    // Values of the display profile (P01) formats. Only their numbers reach the resource tags,
    // e.g. "P01_STS_2"; the code does not show any member.

    public enum DisplayStatusEnum : byte
    {
    }

    public enum DisplayLanguageEnum : byte
    {
    }
}
