/*
 * Converts floats to and from four array bytes, stored reversed from host order, or the low 32
 * bits of an integer, kept in host order.
 */
using System;
namespace Bravorio.Legacy.Common.RciLayer.Program
{
    public static class ConversionHelper
    {
        // 1. Get 32-bit single precision float
        public static float LittleEndianByteArrayToFloat(byte[] data, int offset)
        {
            // Needs four bytes from offset; on a little-endian host data[offset] becomes the
            // float's most significant byte.
            return BitConverter.ToSingle(new[] { data[offset + 3], data[offset + 2], data[offset + 1], data[offset] }, 0);
        }

        // 2. Get 32-bit single precision float
        public static float LittleEndianLongcardToFloat(ulong data)
        {
            // Only the low 32 bits are read, lowest byte first, so this undoes
            // FloatToLittleEndianLongcard.
            return BitConverter.ToSingle(new[] { (byte)data, (byte)(data >> 8), (byte)(data >> 16), (byte)(data >> 24) }, 0);
        }

        // 3. Store 32-bit single precision float
        public static void FloatToLittleEndianByteArray(float value, byte[] data, int offset)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            // For 1.0f on a little-endian host the slot ends up 3F 80 00 00.
            data[offset] = bytes[3];
            data[offset + 1] = bytes[2];
            data[offset + 2] = bytes[1];
            data[offset + 3] = bytes[0];
        }

        // 4. Store 32-bit single precision float
        public static uint FloatToLittleEndianLongcard(float value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            ulong ret = 0;
            ret += bytes[3];
            ret <<= 8;
            ret += bytes[2];
            ret <<= 8;
            ret += bytes[1];
            ret <<= 8;
            ret += bytes[0];
            return (uint)ret;
        }
    }
}
