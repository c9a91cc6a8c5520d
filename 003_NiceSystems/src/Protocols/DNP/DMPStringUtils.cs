/*
 * Turns profile numbers, function numbers, event types and data values into display text by
 * building resource keys and looking them up in DMPResources. Keys start with "P" and the profile
 * number padded to two digits, so profile 4 gives "P04" and profile 10 gives "P10", while shared
 * formats use "P00" keys. GetString, GetEventString, the radio text methods and
 * GetDeviceTypeNameString catch exceptions and fall back to an empty string or the raw number. The
 * output, value and measure-unit methods have no try block. A missing key makes
 * ResourceManager.GetString return null, and several methods pass that null on unchanged.
 */
using System;
using System.Text;

namespace Nice.Systems.Protocols.DNP
{
    public static class DMPStringUtils
    {
        /// <summary>
        /// Builds a key such as "P04_FNZ_12" for profile 4, function 12. A missing or empty
        /// resource returns the key itself, so the caller always gets visible text, and any
        /// exception yields the bare function number, e.g. "12".
        /// </summary>
        public static string GetString(ProfileTypeEnum profile, int function)
        {
            string tag = "";
            try
            {
                tag = "P" + ((byte)profile).ToString().PadLeft(2, '0') + "_FNZ_" + function;
                string s = DMPResources.ResourceManager.GetString(tag);

                if(s == null || s.Length == 0)
                {
                    s = tag;
                }

                return s;
            }
            catch
            {
                return "" + function;
            }
        }

        /// <summary>
        /// Returns the "_Name" resource for the profile, e.g. "P01_Name". Unlike the function
        /// overload, it returns null when the key is missing and falls back to an empty string only
        /// when the lookup throws.
        /// </summary>
        public static string GetString(ProfileTypeEnum profile)
        {
            string tag = "";
            try
            {
                tag = "P" + ((byte)profile).ToString().PadLeft(2, '0') + "_Name";
                string s = DMPResources.ResourceManager.GetString(tag);

                return s;
            }
            catch
            {
                return "";
            }
        }

        public static string GetEventString(ProfileTypeEnum profile, DeviceEventTypeEnum deviceEventType)
        {
            try
            {
                // The event type is appended by numeric value, not by name, so profile 1 with
                // event value 3 gives "P01_EVT_3"; a missing key yields null.
                string tag = "P" + ((byte)profile).ToString().PadLeft(2, '0') + "_EVT_" + (byte)deviceEventType;
                string s = DMPResources.ResourceManager.GetString(tag);

                return s;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Reads "P10_EVT_Channel" as a format string and puts p into its {0} slot. A missing
        /// resource makes String.Format receive null and throw, and that or a malformed format
        /// returns an empty string.
        /// </summary>
        public static string GetRadioExitEnabledString(byte p)
        {
            try
            {
                string tag = "P10_EVT_Channel";
                tag = DMPResources.ResourceManager.GetString(tag);
                return String.Format(tag, "" + p);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Works like GetRadioExitEnabledString, but with the "P10_EVT_Function" format string.
        /// </summary>
        public static string GetRadioFunctionEnabledString(byte p)
        {
            try
            {
                string tag = "P10_EVT_Function";
                tag = DMPResources.ResourceManager.GetString(tag);
                return String.Format(tag, "" + p);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the "P10_EVT_Start" text as is, which is null when the key is missing; only a
        /// throwing lookup gives an empty string.
        /// </summary>
        public static string GetRadioStartString()
        {
            try
            {
                string tag = "P10_EVT_Start";
                tag = DMPResources.ResourceManager.GetString(tag);

                return tag;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Decodes a two-byte radio output event: the low four bits of byte 0 flag channels 1 to 4,
        /// and byte 1 holds a pulse number in its high nibble and a function in its low nibble. For
        /// {0x05, 0x23} the result is the channel text for "1,3", a comma, "pulsante = 2, " and the
        /// P10_OFNC_ text for function 3. evtData needs at least two bytes, and index or format
        /// errors reach the caller.
        /// </summary>
        internal static string GetRadioOutputEnabledString(byte[] evtData)
        {
            string s = "";

            byte b = evtData[0];
            // CH1
            if((b & 0x01) != 0x00)
            {
                s += "1,";
            }

            // CH2
            if((b & 0x02) != 0)
            {
                s += "2,";
            }

            // CH3
            if((b & 0x04) != 0)
            {
                s += "3,";
            }

            // CH4
            if((b & 0x08) != 0)
            {
                s += "4,";
            }

            // This runs only when at least one channel bit is set: the trailing comma is cut
            // ("1,3," becomes "1,3"), the list goes into the P10_EVT_Channel format, and a comma
            // is appended before the pulse text. With no channel bits, the result starts directly
            // with the pulse text.
            if(s.Length > 0)
            {
                s = s.Substring(0, s.Length - 1);
                s = String.Format(DMPResources.ResourceManager.GetString("P10_EVT_Channel"), s) + ",";
            }

            // The high nibble is the pulse number (0x23 gives 2) and the low nibble is the
            // function value (0x23 gives 3). An undefined function value appears in the key as its
            // number.
            int pulseNo = (evtData[1] & 0xF0) >> 4;
            RadioOutputFunctionsEnum fun = (RadioOutputFunctionsEnum)(evtData[1] & 0x0F);
            s = s + "pulsante = " + pulseNo + ", " + DMPResources.ResourceManager.GetString("P10_OFNC_" + fun);

            return s;
        }

        /// <summary>
        /// Chooses display text for a raw value v from its data format. Formats below 0xE0 are
        /// shared by all profiles. From 0xE0 up, the meaning depends on the profile: only the
        /// control unit, display and radio profiles have their own cases, and every other profile
        /// or format falls back to v in decimal.
        /// </summary>
        public static string GetValueString(ProfileTypeEnum profile, DataFormat format, int v)
        {
            // In this branch the measure formats return only their unit label, without v. OnOff
            // looks up "P00_OnOff_" plus v (e.g. "P00_OnOff_1"), CharSet and BitSet give an empty
            // string, and any other shared format gives v as text.
            if(format.Value < 0xE0)
            {
                switch(format.Value)
                {
                    case(byte)DataFormats.OnOff:
                        return DMPResources.ResourceManager.GetString("P00_OnOff_" + v);

                    case(byte)DataFormats.CharSet:
                        return "";

                    case(byte)DataFormats.BitSet:
                        return "";

                    case(byte)DataFormats.Percentage:
                        return DMPResources.ResourceManager.GetString("P00_Pct");

                    case(byte)DataFormats.Time:
                        return DMPResources.ResourceManager.GetString("P00_Minutes");

                    case(byte)DataFormats.TimeSec:
                        return DMPResources.ResourceManager.GetString("P00_Seconds");

                    case(byte)DataFormats.Time100ms:
                        return DMPResources.ResourceManager.GetString("P00_MilliSec");

                    case(byte)DataFormats.Time10ms:
                        return DMPResources.ResourceManager.GetString("P00_Pulse");

                    case(byte)DataFormats.Distance:
                        return DMPResources.ResourceManager.GetString("P00_Meters");

                    case(byte)DataFormats.Distance10cm:
                        return DMPResources.ResourceManager.GetString("P00_Centimeters");

                    case(byte)DataFormats.Angle:
                        return DMPResources.ResourceManager.GetString("P00_Degrees");

                    case(byte)DataFormats.Force:
                        return DMPResources.ResourceManager.GetString("P00_Newton");

                    case(byte)DataFormats.Current:
                        return DMPResources.ResourceManager.GetString("P00_Ampere");

                    case(byte)DataFormats.Current0_1mA:
                        return DMPResources.ResourceManager.GetString("P00_MilliAmp");

                    case(byte)DataFormats.Voltage:
                        return DMPResources.ResourceManager.GetString("P00_MilliVolt");

                    case(byte)DataFormats.Power:
                        return DMPResources.ResourceManager.GetString("P00_Watt");

                    case(byte)DataFormats.Power0_1W:
                        return DMPResources.ResourceManager.GetString("P00_MilliWatt");

                    default:
                        return "" + v;
                }
            }

            switch(profile)
            {
                // Each control unit case casts v to a byte and then to the matching enum, so only
                // the low 8 bits count (v = 0x105 is read as 5). The enum member name forms the
                // key, e.g. "P04_STS_" plus the status name, and a failed lookup returns that key.
                case ProfileTypeEnum.ControlUnit:

                    String tag = "";
                    String s = "";
                    switch(format.Value)
                    {
                        // Status and Command fall back to the key only when the lookup is null;
                        // the later cases also fall back on an empty string.
                        case(byte)P04_DataFormatsEnum.Status:
                            tag = "P04_STS_" + (ControlUnitStatusEnum)(byte)v;
                            s = DMPResources.ResourceManager.GetString(tag);
                            if(s == null)
                            {
                                return tag;
                            }
                            else
                            {
                                return s;
                            }

                        case(byte)P04_DataFormatsEnum.Command:
                            tag = "P04_CMD_" + (CommandsEnum)(byte)v;
                            s = DMPResources.ResourceManager.GetString(tag);
                            if(s == null)
                            {
                                return tag;
                            }
                            else
                            {
                                return s;
                            }

                        case(byte)P04_DataFormatsEnum.CommandMode:
                            tag = "P04_CMODE_" + (CommandModesEnum)(byte)v;
                            s = DMPResources.ResourceManager.GetString(tag);
                            if(s == null || s == String.Empty)
                            {
                                return tag;
                            }
                            else
                            {
                                return s;
                            }

                        case(byte)P04_DataFormatsEnum.OutputFunction:
                            tag = "P04_OFNC_" + (OutputFunctionsEnum)(byte)v;
                            s = DMPResources.ResourceManager.GetString(tag);

                            if(s == null || s == String.Empty)
                            {
                                return tag;
                            }
                            else
                            {
                                return s;
                            }

                        case(byte)P04_DataFormatsEnum.OutpFuncMode:
                            tag = "P04_FMODE_" + (FuncModesEnum)(byte)v;
                            s = DMPResources.ResourceManager.GetString(tag);
                            if(s == null || s == String.Empty)
                            {
                                return tag;
                            }
                            else
                            {
                                return s;
                            }

                        // A zero event source, tested on the low byte of v, gives an empty string
                        // with no lookup.
                        case(byte)P04_DataFormatsEnum.EventSource:

                            if((byte)v == 0)
                            {
                                return String.Empty;
                            }

                            tag = "P04_EVTSRC_" + (ControlUnitEventSourcesEnum)(byte)v;
                            s = DMPResources.ResourceManager.GetString(tag);
                            if(s == null || s == String.Empty)
                            {
                                return tag;
                            }
                            else
                            {
                                return s;
                            }

                        case(byte)P04_DataFormatsEnum.ClearType:
                            tag = "P04_CLR_TYPE_" + (ControlUnitClearTypeEnum)(byte)v;
                            s = DMPResources.ResourceManager.GetString(tag);
                            if(s == null || s == String.Empty)
                            {
                                return tag;
                            }
                            else
                            {
                                return s;
                            }
                            
                        case (byte)P04_DataFormatsEnum.Anomaly:
                            tag = "P04_ANOM_" + (ControlUnitAnomaliesEnum)(byte)v;
                            s = DMPResources.ResourceManager.GetString(tag);
                            if (s == null || s == String.Empty)
                            {
                                return tag;
                            }
                            else
                            {
                                return s;
                            }
                            
                        default:
                            return "" + v;
                    }

                // The display cases return the lookup result directly, so a missing key gives null
                // rather than the key.
                case ProfileTypeEnum.Display:

                    switch(format.Value)
                    {
                        case(byte)P01_DataFormatsEnum.Status:
                            return DMPResources.ResourceManager.GetString("P01_STS_" + (DisplayStatusEnum)(byte)v);

                        case(byte)P01_DataFormatsEnum.Language:
                            return DMPResources.ResourceManager.GetString("P01_LANG_" + (DisplayLanguageEnum)(byte)v);

                        default:
                            return "" + v;
                    }

                // The radio cases cast the whole int v to the enum without truncating it to a
                // byte, and a missing key also gives null.
                case ProfileTypeEnum.Radio:

                    switch(format.Value)
                    {
                        case(int)P10_DataFormatsEnum.RadioOutputFunction:
                            return DMPResources.ResourceManager.GetString("P10_OFNC_" + ((RadioOutputFunctionsEnum)v));

                        case(int)P10_DataFormatsEnum.RadioCommand:
                            return DMPResources.ResourceManager.GetString("P10_RADIO_CMD_" + ((RadioCommands)v));

                        default:
                            return "" + v;
                    }

                default:
                    return "" + v;
            }
        }

        /// <summary>
        /// Returns only the unit label for shared measure formats below 0xE0, and also covers
        /// PercentageValue, which GetValueString does not. OnOff, CharSet, BitSet, unknown formats
        /// and every format from 0xE0 up give an empty string.
        /// </summary>
        public static string GetMeasureUnitString(ProfileTypeEnum profile, DataFormat format)
        {
            if(format.Value < 0xE0)
            {
                switch(format.Value)
                {
                    case(int)DataFormats.Percentage:
                        return DMPResources.ResourceManager.GetString("P00_Pct");

                    case(int)DataFormats.PercentageValue:
                        return DMPResources.ResourceManager.GetString("P00_PctValue");

                    case(int)DataFormats.Time:
                        return DMPResources.ResourceManager.GetString("P00_Minutes");

                    case(int)DataFormats.TimeSec:
                        return DMPResources.ResourceManager.GetString("P00_Seconds");

                    case(int)DataFormats.Time100ms:
                        return DMPResources.ResourceManager.GetString("P00_MilliSec");

                    case(int)DataFormats.Time10ms:
                        return DMPResources.ResourceManager.GetString("P00_Pulse");

                    case(int)DataFormats.Distance:
                        return DMPResources.ResourceManager.GetString("P00_Meters");

                    case(int)DataFormats.Distance10cm:
                        return DMPResources.ResourceManager.GetString("P00_Centimeters");

                    case(int)DataFormats.Angle:
                        return DMPResources.ResourceManager.GetString("P00_Degrees");

                    case(int)DataFormats.Force:
                        return DMPResources.ResourceManager.GetString("P00_Newton");

                    case(int)DataFormats.Current:
                        return DMPResources.ResourceManager.GetString("P00_Ampere");

                    case(int)DataFormats.Current0_1mA:
                        return DMPResources.ResourceManager.GetString("P00_MilliAmp");

                    case(int)DataFormats.Voltage:
                        return DMPResources.ResourceManager.GetString("P00_MilliVolt");

                    case(int)DataFormats.Power:
                        return DMPResources.ResourceManager.GetString("P00_Watt");

                    case(int)DataFormats.Power0_1W:
                        return DMPResources.ResourceManager.GetString("P00_MilliWatt");

                    default:
                        return "";
                }
            }
                return "";
        
        }

        /// <summary>
        /// Builds a key such as "P04_TYPE_7" from the profile and the device type number. It
        /// returns null when the key is missing and an empty string only if the lookup throws.
        /// </summary>
        public static string GetDeviceTypeNameString(ProfileTypeEnum profile, byte deviceType)
        {
            string tag = "";

            try
            {
                tag = "P" + ((byte)profile).ToString().PadLeft(2, '0') + "_TYPE_" + deviceType;
                string s = DMPResources.ResourceManager.GetString(tag);

                return s;
            }
            catch
            {
                return "";
            }
        }
    }
}
