/*
 * Bit flags grouped by byte: the low byte holds OBox types, the second byte TX types and the third
 * RX types, and each All value masks its bytes.
 */
using System;

namespace Nice.BluePC.Activation
{
    [Flags]
    public enum OBoxActivationTypeEnum : uint
    {
        None = 0,
        OBoxTest = 1,
        OBoxDistributor = 2,
        AllOBox = 255,
        TXTest = 256,
        TXRND = 512,
        TXCode1 = 1024,
        TXResetKeys = 2048,
        AllTX = 65280,
        RXTest = 65536,
        RXResetKeys = 524288,
        AllRX = 16711680,
        All = 16777215
    }
}
