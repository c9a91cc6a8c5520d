/*
 * Builds control units by reflection and picks concrete memory classes by coding type. A control
 * unit comes either from a type name resolved in the executing assembly, or from a data row. For a
 * row, the "TypeInfo" column gives that name and the row's contents then initialise the new
 * instance. The memory helpers map related coding types onto one class. Most return null for types
 * they do not handle, while getOneXIMemory always returns an instance.
 */
#region Using directives


#endregion

namespace Nice.Systems.ControlUnits
{
    public class ControlUnitsFactory
    {
        //*********************************************************************
        public static ControlUnit getControlUnit(string typeInfo)
        {
            // Genera l'oggetto dal nome della classe
            string className = typeInfo + ", " + System.Reflection.Assembly.GetExecutingAssembly().GetName();
            // The name is qualified with the executing assembly's full name, so only types in that
            // assembly resolve; an unknown name gives null here and CreateInstance then throws.
            System.Type cuType = System.Type.GetType(className);
            // The type needs a public parameterless constructor, and a type that is not a
            // ControlUnit fails this cast.
            ControlUnit cu = (ControlUnit)System.Activator.CreateInstance(cuType);
            return cu;
        }

        public static ControlUnit getControlUnit(System.Data.DataRow dataRow)
        {
            // Genera l'oggetto dal nome della classe
            string typeInfo = (string)dataRow["TypeInfo"];
            // A TypeInfo cell holding DBNull fails the string cast above before any instance is
            // created.
            ControlUnit cu = getControlUnit(typeInfo);

            // Inizializza la centrale con dataRow
            cu.FillFromDataRow(dataRow);
            return cu;
        }

        /// <summary>
        /// BIO gets BIOMemory and the three FLOR variants share FlorMemory; every other coding type
        /// falls through to null.
        /// </summary>
        public static BMMemory getBMMemory(CodingTypeEnum codingType, int banksNumber, int bankSize)
        {
            switch (codingType)
            {
                case CodingTypeEnum.BIO:
                    return new BIOMemory(banksNumber, bankSize);
                case CodingTypeEnum.FLOR:
                case CodingTypeEnum.FLOR_INFO:
                case CodingTypeEnum.FLOR_CERT:
                    return new FlorMemory(banksNumber, bankSize);
            }
            return null;
        }

        /// <summary>
        /// MOM gives a transponder memory and MOT a MOT memory, each in its Bluebus variant when
        /// isBluebus is set; other types return null.
        /// </summary>
        public static MoonMemory getMoonMemory(CodingTypeEnum codingType, int banksNumber, int bankSize, bool isBluebus)
        {
            switch (codingType)
            {
                case CodingTypeEnum.MOM:
                    if (isBluebus)
                        return new BBTransponderMemory(banksNumber, bankSize);
                    else
                        return new TransponderMemory(banksNumber, bankSize);
                case CodingTypeEnum.MOT:
                    if (isBluebus)
                        return new BBMOTMemory(banksNumber, bankSize);
                    else
                        return new MOTMemory(banksNumber, bankSize);
            }
            return null;
        }

        /// <summary>
        /// The three FLOR variants collapse to FLOR_CERT, and any type not listed also ends up as
        /// FLOR_CERT, so the result is never null.
        /// </summary>
        public static OneXIMemory getOneXIMemory(CodingTypeEnum codingType)
        {
            OneXIMemory smoon = new OneXIMemory();
            switch (codingType)
            {
                case CodingTypeEnum.FLO:
                    smoon.CodingType = CodingTypeEnum.FLO;
                    break;
                case CodingTypeEnum.FLOR:
                case CodingTypeEnum.FLOR_INFO:
                case CodingTypeEnum.FLOR_CERT:
                    smoon.CodingType = CodingTypeEnum.FLOR_CERT;
                    break;
                case CodingTypeEnum.HCS:
                    smoon.CodingType = CodingTypeEnum.HCS;
                    break;
                default:
                    smoon.CodingType = CodingTypeEnum.FLOR_CERT;
                    break;
            }
            return smoon;
        }

        /// <summary>
        /// Here the FLOR variants collapse to plain FLOR instead, and only FLOR types and HCS yield
        /// a memory; anything else returns null.
        /// </summary>
        public static SMXIMemory getSMXIMemory(CodingTypeEnum codingType)
        {
            SMXIMemory smoon = new SMXIMemory();
            switch (codingType)
            {
                case CodingTypeEnum.FLOR:
                case CodingTypeEnum.FLOR_INFO:
                case CodingTypeEnum.FLOR_CERT:
                    smoon.CodingType = CodingTypeEnum.FLOR;
                    break;
                case CodingTypeEnum.HCS:
                    smoon.CodingType = CodingTypeEnum.HCS;
                    break;
                default:
                    smoon = null;
                    break;
            }
            return smoon;
        }
    }
}
