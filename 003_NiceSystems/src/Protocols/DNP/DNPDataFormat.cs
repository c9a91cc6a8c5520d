/*
 * Format codes for radio and display parameters as DataFormat subclasses. Radio codes all lie in
 * the 0xE0 profile range, while display codes use 0xE0 for the GSM command and the 0xF0 table
 * range for type, language and status.
 */
#region Using directives

using System;

#endregion

namespace Nice.Systems.Protocols.DNP
{
    public class RadioDataFormat : DataFormat
    {
        //*********************************************************************************
        // PARAMETERS

        public const byte Certificate = 0xE0;       // Certificate
        public const byte MemoryCodes = 0xE1;       // Memory codes
        public const byte OutputFunction = 0xE2;       // Output Ch.1 function
        public const byte Command = 0xE3;       // Command

        public RadioDataFormat(byte value) : base(value)
        {
        }
    }

    public class DisplayDataFormat : DataFormat
    {
        //*********************************************************************************
        // PARAMETERS

        public const byte GSMCommand = 0xE0;
        public const byte Type = 0xF0;
        public const byte Language = 0xF1;
        public const byte Status = 0xF2;

        public DisplayDataFormat(byte value) : base(value)
        {
        }
    }
}
