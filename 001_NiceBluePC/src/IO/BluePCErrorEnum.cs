using Nice.Common.IO;

namespace Nice.BluePC.IO
{
	/// <summary>
	/// Error codes carried by BluePCException: the box result codes, plus InvalidConnector when
	/// no connector answers.
	/// </summary>
	public enum BluePCErrorEnum : byte
	{
		OKErrorCode			= ResponsePacket.RESULT_OK,
		CommunicaionError	= ResponsePacket.RESULT_ERROR_COMMUNICATION,
		HardwareError		= ResponsePacket.RESULT_ERROR_HARDWARE,
		InvalidConnector	= 3
	}
}
