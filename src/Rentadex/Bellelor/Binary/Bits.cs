/*
 * Flags for the eight bit positions of a byte, combinable into masks for the byte GetBits.
 */
using System;

namespace Rentadex.Bellelor.Binary
{
    [Flags]
    public enum Bits : int
    {
        FirstNumberedBit = 1,
        SecondNumberedBit = 2,
        ThirdNumberedBit = 4,
        FourthNumberedBit = 8,
        FifthNumberedBit = 16,
        SixthNumberedBit = 32,
        SeventhNumberedBit = 64,
        EighthNumberedBit = 128
    }
}
