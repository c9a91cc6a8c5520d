namespace Nice.Systems.ControlUnits
{
	/// <summary>
	/// Commands of the radio receiver of the programming box.
	/// </summary>
	public static class RadioDeviceManager
	{
		public const byte ReadFrameCommand = 0x00;
	}
}
