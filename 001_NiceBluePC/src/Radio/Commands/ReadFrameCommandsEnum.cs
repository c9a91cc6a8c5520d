namespace Nice.BluePC.Radio.Commands
{
	/// <summary>
	/// Read modes of the radio device sent in place of a coding type.
	/// </summary>
	public enum ReadFrameCommandsEnum : byte
	{
		ScanBeacon = 0xFE
	}
}
