/*
 * Extracts a bit field and shifts it down to bit zero, either from a byte using a Bits flag mask
 * or from a uint using an inclusive start-to-end bit range.
 */
using System;
using System.Linq;
using Rentadex.Bellelor.Math;

namespace Rentadex.Bellelor.Binary
{
    public static class BitExtractor
    {
        /// <summary>
        /// Only the defined Bits values present in the mask are scanned; a mask with none of them
        /// yields 0, so the byte is masked but not shifted.
        /// </summary>
        private static int GetLowestBitOrdinal(Bits bits)
        {
            var activeBitValues = Enum.GetValues(typeof(Bits))
                .Cast<Bits>()
                .Where(bit => (bit & bits) != 0);

            if (!activeBitValues.Any())
            {
                return 0;
            }

            // Log base 2 of the smallest set flag gives its bit position, e.g. FourthNumberedBit (8) gives 3,
            // so the masked bits shift down to start at zero.
            return (int)System.Math.Log((int)activeBitValues.Min(), 2);
        }

        private static uint GetBitValue(byte bitOrdinal)
        {
            return (uint)(System.Math.Pow(2, bitOrdinal));
        }

        public static byte GetBits(this byte @byte, Bits bits)
        {
            // For 0xB4 with ThirdNumberedBit | FourthNumberedBit, the mask leaves 4 and the shift
            // by 2 gives 1.
            return (byte)((@byte & (byte)bits) >> GetLowestBitOrdinal(bits));
        }

        public static uint GetBits(this uint @uint, Signed32BitIntegerRange bits)
        {
            if (bits.Start <= bits.End)
            {
                if (bits.Start >= 0)
                {
                    if (bits.End < 32)
                    {
                        // Start 4 and End 7 give mask 0xFF & ~0xF = 0xF0, then shift by 4; with
                        // End 31, 2^31 << 1 becomes 0, and subtracting 1 wraps it to all ones.
                        return (@uint & ((GetBitValue((byte)bits.End) << 1) - 1) & ~(GetBitValue((byte)bits.Start) - 1))
                            >> bits.Start;
                    }

                    throw new ArgumentOutOfRangeException(nameof(bits),
                        $"{nameof(bits)}.End is greater than or equal to {32} (the number of {nameof(bits)} in a UInt32).");
                }

                throw new ArgumentOutOfRangeException(nameof(bits), "bits.Start is less than to 0.");
            }

            throw new ArgumentException("bitsStart is greater than bits.End.", nameof(bits));
        }
    }
}
