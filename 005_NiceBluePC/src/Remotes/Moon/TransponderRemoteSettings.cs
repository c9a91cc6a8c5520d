namespace Nice.BluePC.Remotes.Moon
{
	using Nice.Systems.Remotes;

	/// <summary>
	/// Transponder remote settings.
	/// </summary>
	public class TransponderRemoteSettings : RemoteSettings
	{
		/// <summary>
		/// Gets or sets transponder remote.
		/// </summary>
		public Nice.Systems.Remotes.TransponderRemote TransponderRemote
		{
			get
			{
				// The cast throws InvalidCastException if Remote holds a non-null object that is
				// not a TransponderRemote; null passes through.
				return (Nice.Systems.Remotes.TransponderRemote)this.Remote;
			}
			set
			{
				this.Remote = value;
			}
		}

		public TransponderRemoteSettings()
		{
			// NewRnd starts at zero for every new instance.
			this.NewRnd = 0;
		}
	}
}
