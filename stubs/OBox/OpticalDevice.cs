// Stand-in for the O-Box programming device: see Program.cs.
namespace OBox
{
	/// <summary>
	/// Device 3, the optical reader: command 0 with a coding type answers the frame an optical
	/// remote on the slot shows, or ERROR_TIMEOUT when there is none.
	/// </summary>
	public class OpticalDevice : IDevice
	{
		public const byte CMD_READ = 0x00;

		private SimulatedRemote remote;

		/// <param name="remote">the remote on the slot, null for none</param>
		public OpticalDevice(SimulatedRemote remote)
		{
			this.remote = remote;
		}

		public byte[] Execute(byte command, byte[] parameters)
		{
			if (command != CMD_READ || parameters.Length != 1)
				return Reply.Unknown();

			byte[] frame = remote != null ? remote.OpticalFrame(parameters[0]) : null;
			if (frame == null)
				return Reply.Error(Reply.ERROR_TIMEOUT);
			return Reply.Ok(frame);
		}
	}
}
