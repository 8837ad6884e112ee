/*
 * Converts numbers between host byte order and fixed big- or little-endian order for network data.
 * Each method checks BitConverter.IsLittleEndian and either swaps the bytes or returns the value
 * unchanged. A swap is its own inverse, so the same call serves for both writing and reading.
 */
using System;

namespace Net
{
    public class Converter
    {
        public Converter()
        {
           
        }

        /// <summary>
        /// On little-endian hosts the bytes are reversed, so the value's memory layout becomes
        /// big-endian; on big-endian hosts nothing changes.
        /// </summary>
        public static int GetBigEndian(int value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }
            else
            {
                return value;
            }
        }

        public static ushort GetBigEndian(ushort value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }
            else
            {
                return value;
            }
        }

        public static uint GetBigEndian(uint value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }
            else
            {
                return value;
            }
        }

        public static long GetBigEndian(long value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }
            else
            {
                return value;
            }
        }

        public static double GetBigEndian(double value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }
            else
            {
                return value;
            }
        }

        public static float GetBigEndian(float value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Returns the value unchanged on little-endian hosts and swaps its bytes only on
        /// big-endian ones.
        /// </summary>
        public static int GetLittleEndian(int value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return value;
            }
            else
            {
                return swapByteOrder(value);
            }
        }

        public static uint GetLittleEndian(uint value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return value;
            }
            else
            {
                return swapByteOrder(value);
            }
        }

        public static ushort GetLittleEndian(ushort value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return value;
            }
            else
            {
                return swapByteOrder(value);
            }
        }

        public static double GetLittleEndian(double value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return value;
            }
            else
            {
                return swapByteOrder(value);
            }
        }

        private static int swapByteOrder(int value)
        {
            // Each mask keeps one byte after shifting, which also drops the sign bits that the
            // arithmetic right shift copies in. For example, 0x12345678 gives 0x78563412.
            int newValue = (int)(((0xFF & (value >> 24)) | (0xFF00 & (value >> 8)) | (0xFF0000 & (value << 8)) | (0xFF000000 & (value << 24))));
            return newValue;
        }

        private static long swapByteOrder(long value)
        {
            // Casting to unsigned makes the right shifts logical, so no sign bits spread into the
            // masked bytes.
            UInt64 x = (UInt64)value;
            UInt64 newValue = (0x00000000000000FF) & (x >> 56)
               | (0x000000000000FF00) & (x >> 40)
               | (0x0000000000FF0000) & (x >> 24)
               | (0x00000000FF000000) & (x >> 8)
               | (0x000000FF00000000) & (x << 8)
               | (0x0000FF0000000000) & (x << 24)
               | (0x00FF000000000000) & (x << 40)
               | (0xFF00000000000000) & (x << 56);
            return (long)newValue;
        }

        private static ushort swapByteOrder(ushort value)
        {
            // 0x1234 becomes 0x3412.
            return (ushort)(((0xFF & (value >> 8)) | (0xFF00 & (value << 8))));
        }

        private static uint swapByteOrder(uint value)
        {
            // Same mask-and-shift swap as the int version; unsigned shifts need no sign handling.
            uint newValue = (0xFF & (value >> 24)) | (0xFF00 & (value >> 8)) | (0xFF0000 & (value << 8)) | (0xFF000000 & (value << 24));
            return newValue;
        }

        /// <summary>
        /// Floating-point values are swapped through their raw bytes, which are reversed in place
        /// and read back, so no arithmetic shifts are needed.
        /// </summary>
        private static double swapByteOrder(double value)
        {
            Byte[] buffer = BitConverter.GetBytes(value);
            Array.Reverse(buffer, 0, buffer.Length);
            return BitConverter.ToDouble(buffer, 0);
        }

        private static float swapByteOrder(float value)
        {
            Byte[] buffer = BitConverter.GetBytes(value);
            Array.Reverse(buffer, 0, buffer.Length);
            return BitConverter.ToSingle(buffer, 0);
        }
    }

}
