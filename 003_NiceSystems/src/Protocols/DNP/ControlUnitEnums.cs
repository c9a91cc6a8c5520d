using System;

namespace Nice.Systems.Protocols.DNP
{
    // Values of the control unit profile (P04) formats. Only their numbers reach the resource
    // tags, e.g. "P04_STS_3"; the code does not show any member.

    public enum ControlUnitStatusEnum : byte
    {
    }

    public enum CommandsEnum : byte
    {
    }

    public enum CommandModesEnum : byte
    {
    }

    public enum OutputFunctionsEnum : byte
    {
    }

    public enum FuncModesEnum : byte
    {
    }

    public enum ControlUnitEventSourcesEnum : byte
    {
    }

    public enum ControlUnitClearTypeEnum : byte
    {
    }

    public enum ControlUnitAnomaliesEnum : byte
    {
    }
}
