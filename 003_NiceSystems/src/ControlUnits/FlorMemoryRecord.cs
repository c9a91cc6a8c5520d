/*
 * Reads and writes one BM FLOR memory slot, turning its bytes into a rolling-code remote from
 * RemotesFactory and back again.
 */
using System;
using Nice.Systems.Remotes;

namespace Nice.Systems.ControlUnits
{
    /// <summary>
    /// BM FLOR record in an 8-byte slot: code big-endian in bytes 0-3, Rnd big-endian in bytes
    /// 4-5, bytes 6-7 unused. Four 0xFF code bytes mark an empty slot.
    /// </summary>
    public class FlorMemoryRecord : RollingCodeMemoryRecord
    {
        public FlorMemoryRecord(Memory memory)
            : base(memory)
        {
        }

        public override void Decode(byte[] data, int start)
        {
            // An empty slot clears the remote and leaves all other record state untouched.
            if (data[start] == 0xff && data[start + 1] == 0xff && data[start + 2] == 0xff && data[start + 3] == 0xff)
            {
                this.Remote = null;
                return;
            }
            // The remote type follows the memory's coding type; if the factory returns null,
            // nothing is decoded.
            this.Remote = RemotesFactory.getRemote(memory.CodingType);
            if (this.Remote != null)
            {
                // For example, bytes 01 02 03 04 give code 0x01020304.
                Remote.Code = (uint)data[start] * 256 * 256 * 256 + (uint)data[start + 1] * 256 * 256 + (uint)data[start + 2] * 256 + data[start + 3];
                ((RollingCodeRemote)Remote).Rnd = data[start + 4] * 256 + data[start + 5];
            }
        }

        public override void Encode(byte[] data, int start)
        {
            uint code = 0;
            int rnd = 0;
            // With no remote, the slot is written as zeros rather than the 0xFF empty marker, and
            // bytes 6-7 are left as they were.
            if (Remote != null)
            {
                code = Remote.Code;
                rnd = ((RollingCodeRemote)Remote).Rnd;
            }
            data[start] = (byte)(code >> 24);
            data[start + 1] = (byte)(code >> 16);
            data[start + 2] = (byte)(code >> 8);
            data[start + 3] = (byte)code;
            data[start + 4] = (byte)(rnd >> 8);
            data[start + 5] = (byte)rnd;
        }

    }//FlorMemoryRecord
}//namespace
