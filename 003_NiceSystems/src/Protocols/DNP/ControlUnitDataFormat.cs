/*
 * Format codes for control-unit parameters, layered on DataFormat: Bluebus and diagnostics sit in
 * the 0xE0 profile range, status, command and function tables start at 0xF1 in the 0xF0 table
 * range, and 0xFF marks anomalies.
 */
#region Using directives


#endregion

namespace Nice.Systems.Protocols.DNP
{
    public class ControlUnitDataFormat : DataFormat
    {
        //*********************************************************************************
        // PARAMETERS

        public const byte BlueBus = 0xE0;
        public const byte Diagnostic1 = 0xE1;
        public const byte Diagnostic2 = 0xE2;
        public const byte Diagnostic3 = 0xE3;

        public const byte Status = 0xF1;
        public const byte Command = 0xF2;
        public const byte CommandMode = 0xF3;
        public const byte OutFunctions = 0xF4;
        public const byte FunctionModes = 0xF5;
        public const byte EventSources = 0xF6;
        public const byte Clear = 0xF7;

        public const byte Anomalies = 0xFF;

        public ControlUnitDataFormat(byte value) : base(value)
        {
        }
    }
}
