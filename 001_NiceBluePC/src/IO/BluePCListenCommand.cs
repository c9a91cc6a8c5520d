namespace Nice.BluePC.IO
{
	/// <summary>
	/// Commands of the radio sniffer (BluePCDevice.LISTEN).
	/// </summary>
	public class BluePCListenCommand
	{
		public const byte ON	= BluePCParams.CMD_SNIFFER_ON;
		public const byte OFF	= BluePCParams.CMD_SNIFFER_OFF;
	}
}
