// Stand-in for the O-Box programming device: see Program.cs.
namespace OBox
{
	/// <summary>
	/// A device whose commands are served by several parts (the radio serves frame reads,
	/// transmitter and receiver commands): the first part that knows the command answers it.
	/// </summary>
	public class CompositeDevice : IDevice
	{
		private IDevice[] parts;

		public CompositeDevice(params IDevice[] parts)
		{
			this.parts = parts;
		}

		public byte[] Execute(byte command, byte[] parameters)
		{
			foreach (IDevice part in parts)
			{
				byte[] reply = part.Execute(command, parameters);
				if (reply == null || reply.Length != 1 || reply[0] != Reply.ERROR_CMD_UNKNOWN)
					return reply;
			}
			return Reply.Unknown();
		}
	}
}
