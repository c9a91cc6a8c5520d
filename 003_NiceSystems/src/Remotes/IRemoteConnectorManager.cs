namespace Nice.Systems.Remotes
{
	/// <summary>
	/// Sends a transmitter command to the remote on the programming box and returns its reply.
	/// </summary>
	public interface IRemoteConnectorManager
	{
		byte[] SendCommand(byte[] command);
	}
}
