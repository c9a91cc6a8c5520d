namespace Nice.Systems.ControlUnits
{
	/// <summary>
	/// Access to the memory of a receiver. Addresses are in 16-bit words; replies of the record
	/// operations carry the slot address in their first two bytes, high byte first.
	/// </summary>
	public interface IMemoryManager
	{
		byte[] ReadMemoryBlock(ushort address, byte length);
		bool WriteMemoryBlock(ushort address, byte[] buffer);
		bool FormatMemory();
		byte[] InsertCode(byte[] buf);
		byte[] FindCode(byte[] buf);
		byte[] SetMemoryCode(int address, byte[] buf);
	}
}
