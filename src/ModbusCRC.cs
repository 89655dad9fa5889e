using System;

namespace tellaRio
{
    /// <summary>
    /// Modbus RTU CRC-16 (polynomial 0xA001 reflected, start 0xFFFF). crch is the byte sent
    /// first, so 01 03 00 04 00 01 gives crch C5 and crcl CB.
    /// </summary>
    public class ModbusCRC
    {
        public static void CRC16Calc(byte[] data, int length, out byte crch, out byte crcl)
        {
            UInt16 crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    if ((crc & 0x0001) != 0) { crc = (UInt16)((crc >> 1) ^ 0xA001); }
                    else { crc = (UInt16)(crc >> 1); }
                }
            }
            crch = (byte)(crc & 0x00FF);
            crcl = (byte)(crc >> 8);
        }

        /// <summary>
        /// The two CRC bytes as they stand in the frame, read big-endian like ByteToInt.bytesToUint16.
        /// </summary>
        public static UInt16 CRC16Calc(byte[] data, int length)
        {
            byte crch, crcl;
            CRC16Calc(data, length, out crch, out crcl);
            return (UInt16)(crch << 8 | crcl);
        }
    }
}
