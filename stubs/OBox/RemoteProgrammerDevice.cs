// Stand-in for the O-Box programming device: see Program.cs.
namespace OBox
{
	/// <summary>
	/// Device 1, the programming slot: command 0 carries a 5-byte programming command for the
	/// remote on the slot and answers the box's measures [a, b, scale]. With no remote on the
	/// slot the measures say so (a at full scale, b zero).
	/// </summary>
	public class RemoteProgrammerDevice : IDevice
	{
		public const byte CMD_SEND = 0x00;
		public const int COMMAND_SIZE = 5;

		private SimulatedRemote remote;

		/// <param name="remote">the remote on the slot, null for none</param>
		public RemoteProgrammerDevice(SimulatedRemote remote)
		{
			this.remote = remote;
		}

		public byte[] Execute(byte command, byte[] parameters)
		{
			if (command != CMD_SEND)
				return Reply.Unknown();
			if (parameters.Length != COMMAND_SIZE)
				return Reply.Error(Reply.ERROR_BAD_PARAMETER);

			byte[] measures = remote != null
				? remote.Program(parameters)
				: new byte[] { SimulatedRemote.MEASURE_NONE, SimulatedRemote.MEASURE_REFUSED };
			return Reply.Ok(measures[0], measures[1], SimulatedRemote.SCALE);
		}
	}
}
