namespace Nice.BluePC.IO
{
	/// <summary>
	/// Commands of the memory device (BluePCDevice.XTBOX).
	/// </summary>
	public class BluePCXTBoxCommand
	{
		public const byte READ		= BluePCParams.CMD_MEMORY_READ_BLOCK;
		public const byte WRITE		= BluePCParams.CMD_MEMORY_WRITE_BLOCK;
		public const byte FORMAT	= BluePCParams.CMD_MEMORY_FORMAT;
		public const byte MEM		= BluePCParams.CMD_MEMORY_GET_TYPE;
	}
}
