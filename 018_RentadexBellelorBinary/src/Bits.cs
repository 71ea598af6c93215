using System;

namespace Rentadex.Bellelor.Binary
{
    /// <summary>
    /// Each member is one bit of a byte, so members can be combined.
    /// </summary>
    [Flags]
    public enum Bits : int
    {
        First = 1,
        Second = 2,
        Third = 4,
        Fourth = 8,
        Fifth = 16,
        Sixth = 32,
        Seventh = 64,
        Eigth = 128
    }
}
