namespace Nice.Windows.Forms
{
	/// <summary>
	/// Function a certificate gives the buttons of an Opera remote. Switch uses the buttons as
	/// plain switches (function 0); any other value is a numbered function, Level being the first.
	/// </summary>
	public enum OneRemoteStandardFunction : byte
	{
		Switch		= 0,
		Level		= 1
	}
}
