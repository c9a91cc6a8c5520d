namespace Nice.Systems.ControlUnits
{
	/// <summary>
	/// Commands of the SMX memory reader of the programming box.
	/// </summary>
	public static class SMXManager
	{
		public const byte ReadMemoryCommand = 0x00;
		public const byte WriteMemoryCommand = 0x01;
		public const byte ReadFirmwareVersionCommand = 0x02;
	}
}
