namespace Nice.BluePC.IO
{
	/// <summary>
	/// Device numbers of the connection box, sent as the first byte of every request.
	/// </summary>
	public class BluePCDevice
	{
		public enum BluePCIndex : byte
		{
			PC = BluePCParams.DEVICE_BBOX
		}

		public const byte REMOTE	= BluePCParams.DEVICE_REMOTE;
		public const byte OPTICAL	= BluePCParams.DEVICE_OPTICAL;
		public const byte XTBOX		= BluePCParams.DEVICE_MEMORY;
		public const byte LISTEN	= BluePCParams.DEVICE_SNIFFER;
	}
}
