using System;
using Nice.Systems.Protocols.DNP;

namespace Nice.Systems.ControlUnits
{
	public partial class OneXIMemory
	{
		/// <summary>
		/// Formats the receiver memory with the given format type, then the local image.
		/// </summary>
		public bool Format(bool writeHeader, FormatTypeEnum formatType)
		{
			try
			{
				IOneXIControlUnitManager manager = (IOneXIControlUnitManager)MemoryManager;
				if (!manager.FormatMemory(formatType))
					return false;
				LocalFormat();
				IsDirty = false;
				return true;
			}
			catch (Exception ex)
			{
				ErrorDetail = ex.Message;
				return false;
			}
		}
	}
}
