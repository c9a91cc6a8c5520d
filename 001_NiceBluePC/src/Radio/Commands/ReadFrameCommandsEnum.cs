namespace Nice.BluePC.Radio.Commands
{
	/// <summary>
	/// Read modes of the radio device sent in place of a coding type, so their values lie
	/// outside the coding type values.
	/// </summary>
	public enum ReadFrameCommandsEnum : byte
	{
		ScanBeacon = 0xFD
	}
}
