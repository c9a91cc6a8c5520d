namespace Nice.BluePC.IO
{
	/// <summary>
	/// Device numbers of the radio and the SMX receiver on the connection box.
	/// </summary>
	public enum DeviceCodeEnum : byte
	{
		RadioDeviceManager	= BluePCParams.DEVICE_RADIO,
		SMXManager			= BluePCParams.DEVICE_SMX
	}
}
