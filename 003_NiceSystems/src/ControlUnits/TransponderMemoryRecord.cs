using System;

namespace Nice.Systems.ControlUnits
{
	/// <summary>
	/// Record of a transponder card: the MOON record layout, with a TransponderRemote.
	/// </summary>
	public class TransponderMemoryRecord : MoonMemoryRecord
	{
		public TransponderMemoryRecord(Memory memory)
			: base(memory)
		{
		}
	}
}
