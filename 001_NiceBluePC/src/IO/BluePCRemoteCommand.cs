namespace Nice.BluePC.IO
{
	/// <summary>
	/// Commands of the remote programming device (BluePCDevice.REMOTE).
	/// </summary>
	public class BluePCRemoteCommand
	{
		public const byte SEND = BluePCParams.CMD_REMOTE_WRITE;
	}
}
