namespace Nice.BluePC.IO
{
	/// <summary>
	/// Commands of the optical reader (BluePCDevice.OPTICAL).
	/// </summary>
	public class BluePCOpticalCommand
	{
		public const byte READ = BluePCParams.CMD_OPTICAL_READ_CODE;
	}
}
