/*
 * Decodes big-endian integers from a byte array: the byte at offset is the most significant one,
 * and the rest follow in order.
 */
using System;

namespace tellaRio
{
    /// <summary>
    /// 字节转int
    /// </summary>
    public class ByteToInt
    {
        public static Int16 bytesToInt16(byte[] src, int offset)
        {
            // Reads src[offset] and src[offset+1], so two bytes must remain. For example,
            // 0xFF,0xFE combine to 0xFFFE, which the cast turns into -2.
            Int16 value=(Int16)(((src[offset] & 0xFF)<<8)
                |(src[offset+1] & 0xFF));
                return value;
        }

        public static UInt16 bytesToUint16(byte[] src, int offset)
        {
            UInt16 value = (UInt16)(((src[offset] & 0xFF) << 8)
                | (src[offset+1] & 0xFF));
            return value;
        }

        public static UInt32 bytesToUint32(byte[] src, int offset)
        {
            // Shifts four bytes into place. For example, 0x12,0x34,0x56,0x78 gives 0x12345678. A
            // first byte of 0x80 or above still yields a large unsigned value.
            UInt32 value = (UInt32)(((src[offset] & 0xFF) << 24)
                    | ((src[offset + 1] & 0xFF) << 16)
                    | ((src[offset + 2] & 0xFF) << 8)
                    | (src[offset + 3] & 0xFF));
            return value;
        }

    }
}
