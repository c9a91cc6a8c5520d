using System;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// Formats common to every profile (below 0xE0), with the codes of DataFormat. Each name
    /// matches the unit text DMPStringUtils gives it, e.g. Time is minutes and Time10ms is pulses.
    /// </summary>
    public enum DataFormats : byte
    {
        OnOff = DataFormat.OnOff,
        BitSet = DataFormat.Bits,
        CharSet = DataFormat.Char,
        Percentage = DataFormat.Pct,
        PercentageValue = DataFormat.PctValue,
        Time = DataFormat.Minutes,
        TimeSec = DataFormat.Seconds,
        Time100ms = DataFormat.MilliSec,
        Time10ms = DataFormat.Pulse,
        Distance = DataFormat.Meters,
        Distance10cm = DataFormat.Centimeters,
        Angle = DataFormat.Degrees,
        Force = DataFormat.Newton,
        Current = DataFormat.Ampere,
        Current0_1mA = DataFormat.MilliAmp,
        Voltage = DataFormat.MilliVolt,
        Power = DataFormat.Watt,
        Power0_1W = DataFormat.MilliWatt
    }

    /// <summary>
    /// Display profile (P01) formats, as in DisplayDataFormat.
    /// </summary>
    public enum P01_DataFormatsEnum : byte
    {
        Language = DisplayDataFormat.Language,
        Status = DisplayDataFormat.Status
    }

    /// <summary>
    /// Control unit profile (P04) formats, as in ControlUnitDataFormat.
    /// </summary>
    public enum P04_DataFormatsEnum : byte
    {
        Status = ControlUnitDataFormat.Status,
        Command = ControlUnitDataFormat.Command,
        CommandMode = ControlUnitDataFormat.CommandMode,
        OutputFunction = ControlUnitDataFormat.OutFunctions,
        OutpFuncMode = ControlUnitDataFormat.FunctionModes,
        EventSource = ControlUnitDataFormat.EventSources,
        ClearType = ControlUnitDataFormat.Clear,
        Anomaly = ControlUnitDataFormat.Anomalies
    }

    /// <summary>
    /// Radio profile (P10) formats, as in RadioDataFormat.
    /// </summary>
    public enum P10_DataFormatsEnum : byte
    {
        RadioOutputFunction = RadioDataFormat.OutputFunction,
        RadioCommand = RadioDataFormat.Command
    }
}
