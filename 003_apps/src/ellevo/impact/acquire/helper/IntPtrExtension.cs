/*
 * Adds pointer arithmetic to IntPtr for 32-bit and 64-bit processes by switching on IntPtr.Size
 * and computing on Int32 or Int64. align rounds a pointer up to the next multiple of a power of
 * two, built from the private helpers; add offsets a pointer and subtract gives the distance
 * between two. Any other pointer size throws InvalidProgramException.
 */
using System;

namespace ellevo.impact.acquire.helper
{
    public static class IntPtrExtension
    {
        /// <summary>
        /// Builds a value with the low bitCount bits set by recursion, e.g. bitMask(3) = 4 | 2 | 1
        /// = 7; bitMask(32) sets all bits, i.e. -1, and a bitCount of 1 or less returns 1.
        /// </summary>
        private static int bitMask(int bitCount)
        {
            if (bitCount <= 1)
            {
                return 1;
            }
            int remainingBits = bitCount - 1;
            return (1 << remainingBits) | bitMask(remainingBits);
        }

        private static bool isPowerOfTwo(int val)
        {
            // A power of two has exactly one set bit, so val & (val - 1) clears it and leaves
            // zero, e.g. 8 & 7 = 0 but 12 & 11 = 8; zero and negatives are excluded first.
            return (val > 0) && ((val & (val - 1)) == 0);
        }

        private static bool isPowerOfTwo(long val)
        {
            return (val > 0L) && ((val & (val - 1L)) == 0L);
        }

        private static int align(int val, int alignment)
        {
            if (alignment <= 0 || !isPowerOfTwo(alignment))
            {
                throw new ArgumentOutOfRangeException("alignment must not be smaller than 0 and must be a power of 2");
            }
            // bitMask(32) is -1, so the mask equals -alignment, whose low log2(alignment) bits are
            // clear; adding alignment - 1 and masking rounds up, e.g. align(13, 8) = 20 & ~7 = 16
            // and align(16, 8) = 23 & ~7 = 16.
            return (val + alignment - 1) & (bitMask(32) - (alignment - 1));
        }

        private static long align(long val, long alignment)
        {
            if (alignment <= 0L || !isPowerOfTwo(alignment))
            {
                throw new ArgumentOutOfRangeException("alignment must not be smaller than 0 and must be a power of 2");
            }
            // bitMask(64) returns an int with all bits set, -1, which widens to long -1, so the
            // mask is -alignment as in the 32-bit version.
            return (val + alignment - 1L) & (bitMask(64) - (alignment - 1L));
        }

        public static IntPtr align(this IntPtr pointer, int alignmentInBits)
        {
            // Zero returns the pointer unchanged; any other value must be a positive power of two
            // or the private align throws ArgumentOutOfRangeException.
            if (alignmentInBits == 0)
            {
                return pointer;
            }
            if (IntPtr.Size == 4)
            {
                return new IntPtr(align(pointer.ToInt32(), alignmentInBits));
            }
            if (IntPtr.Size == 8)
            {
                return new IntPtr(align(pointer.ToInt64(), alignmentInBits));
            }
            throw new InvalidProgramException("alignment is available for 32 bit and 64 bit only");
        }

        public static IntPtr add(this IntPtr pointer, long offset)
        {
            if (IntPtr.Size == 4)
            {
                // On 32-bit the offset is cut to int before adding.
                return new IntPtr(pointer.ToInt32() + (int)offset);
            }
            if (IntPtr.Size == 8)
            {
                return new IntPtr(pointer.ToInt64() + offset);
            }
            throw new InvalidProgramException("alignment is available for 32 bit and 64 bit only");
        }

        public static long subtract(this IntPtr firstPointer, IntPtr secondPointer)
        {
            if (IntPtr.Size == 4)
            {
                return firstPointer.ToInt32() - secondPointer.ToInt32();
            }
            if (IntPtr.Size == 8)
            {
                return firstPointer.ToInt64() - secondPointer.ToInt64();
            }
            throw new InvalidProgramException("alignment is available for 32 bit and 64 bit only");
        }
    }
}
