namespace Nice.Systems.ControlUnits
{
    /// <summary>
    /// BMMemory defaults to BM1000. SMART has no description and shows as "?".
    /// </summary>
    public enum BMMemoryType {
        SMART,
        BM60,
        BM250,
        BM1000,
        // Names by chip (BM reader) and by bank size (MOON reader): 128, 512 and 2048 byte banks
        Eeprom = BM60,
        Flash = BM250,
        Sram = BM1000,
        Type128 = BM60,
        Type512 = BM250,
        Type2048 = BM1000
    }
}
