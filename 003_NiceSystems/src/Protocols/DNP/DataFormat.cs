using System;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// Wraps a single data-format code. Values from PROFILE_RANGE_MIN (0xE0) up are format codes
    /// that the subclasses define.
    /// </summary>
    public class DataFormat
    {
        public DataFormat(byte value)
        {
            this._value = value;
        }

        //************************************************************************
        // PARAMETERS

        public static DataFormat Empty = new DataFormat(0x00);

        /// <summary>
        /// Codes 0xE0 and above are defined per subclass, so the same byte has a different meaning
        /// in each.
        /// </summary>
        public const byte PROFILE_RANGE_MIN = 0xE0;
        /// <summary>
        /// Codes from 0xF0 up belong to the table range.
        /// </summary>
        public const byte PROFILE_TABLE_RANGE_MIN = 0xF0;

        public const byte None = 0x00;    // ""
        public const byte OnOff = 0x01;    // 1 byte
        public const byte Bits = 0x02;    // 1 byte
        public const byte Hex = 0x03;    // 1 Byte
        public const byte UInt = 0x04;    // 1, 2 o 3 Byte
        public const byte Int = 0x05;    // 1, 2 o 3 Byte
        public const byte Char = 0x06;    // 1 byte
        public const byte String = 0x07;    // variable nr. bytes
        public const byte StringList = 0x08;    // parametro tabella (stringhe separate da '|')
        public const byte Pct = 0x0A;    // XXX%
        public const byte PctValue = 0x0B;    // 10/100 = 0,1. 65534/100 = 655,34
        public const byte Minutes = 0x10;    // 10 Minuti = 10
        public const byte Seconds = 0x11;    // 1 Secondo = 1
        public const byte MilliSec = 0x12;    // 1 Millisecondo = 1
        public const byte Pulse = 0x13;    // 1
        public const byte Meters = 0x14;    // 1 All'apertura Completa = 100
        public const byte Centimeters = 0x15;    // 1 Penultima cella encoder in relazione al sensore nella massima rotazione medica = 1
        public const byte Degrees = 0x17;    // 0.1째   5째 = 50
        public const byte Newton = 0x18;    // 0,1 Newton
        public const byte Ampere = 0x19;    // 1A=1
        public const byte MilliAmp = 0x1A;    // 0,001A = 1 (f.s 1A)
        public const byte Volt = 0x1B;    // 0,001V = 1 (f.s 248V)
        public const byte MilliVolt = 0x1C;    // 0,0025V=1
        public const byte Watt = 0x1D;    // 1W=1
        public const byte MilliWatt = 0x1E;    // 0.001W = 1

        private byte _value;
        public byte Value
        {
            get { return this._value; }
            set { _value = value; }
        }
    }
}
