namespace Nice.BluePC.IO
{
	/// <summary>
	/// Shared sizes of the device managers.
	/// </summary>
	public class BluePCDeviceManager
	{
		/// <summary>
		/// Initial size of a reply packet; the reply read replaces the buffer.
		/// </summary>
		public const int BUFFER_LENGTH = 2;
	}
}
