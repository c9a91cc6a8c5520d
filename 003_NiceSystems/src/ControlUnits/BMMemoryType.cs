using Nice.Systems.Devices.XM433;

namespace Nice.Systems.ControlUnits
{
    /// <summary>
    /// BMMemory defaults to BM1000. SMART has no description and shows as "?".
    /// </summary>
    public enum BMMemoryType {
        SMART,
        BM60,
        BM250,
        BM1000
    }
}
