using System;

namespace Nice.Systems.ControlUnits
{
    /// <summary>
    /// Uses MoonMemoryRecord's layout and behaviour unchanged.
    /// </summary>
    public class FlorMemoryRecord : MoonMemoryRecord
    {
        public FlorMemoryRecord(Memory memory)
            : base(memory)
        {
        }

    }//FlorMemoryRecord
}//namespace
