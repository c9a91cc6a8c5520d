// Stand-in for the O-Box programming device: see Program.cs.
namespace OBox
{
	/// <summary>
	/// Device 2 (radio), frame reads: command 0 with a coding type answers the frame the remote on
	/// the slot transmits in that coding, or ERROR_TIMEOUT when nothing is received in it. The
	/// parameters 7 and 10 of command 0 ask the receiver type and belong to the receiver part.
	/// </summary>
	public class RadioFrameDevice : IDevice
	{
		public const byte CMD_READ_FRAME = 0x00;
		public const byte RX_TYPE_433 = 7;
		public const byte RX_TYPE_868 = 10;

		private SimulatedRemote remote;

		/// <param name="remote">the remote on the slot, null for none</param>
		public RadioFrameDevice(SimulatedRemote remote)
		{
			this.remote = remote;
		}

		public byte[] Execute(byte command, byte[] parameters)
		{
			if (command != CMD_READ_FRAME || parameters.Length != 1
				|| parameters[0] == RX_TYPE_433 || parameters[0] == RX_TYPE_868)
				return Reply.Unknown();

			byte[] frame = remote != null ? remote.RadioFrame(parameters[0]) : null;
			if (frame == null)
				return Reply.Error(Reply.ERROR_TIMEOUT);
			return Reply.Ok(frame);
		}
	}
}
