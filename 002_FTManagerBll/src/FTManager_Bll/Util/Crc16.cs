/*
 * Computes a 16-bit CRC with a 256-entry table built once in the constructor from the chosen
 * polynomial. ComputeChecksum starts at 0, folds in one byte per step, and applies no final XOR.
 */
using System;
using System.Text;

namespace FTManager_Bll.Util
{
    /// <summary>
    /// Class for performing typical CRC 16 checksum 
    /// calculations used within our framework
    /// </summary>
    public class Crc16
    {
        public enum Crc16Mode : ushort
        { Standard = 0xA001, CcittKermit = 0x8408 }

        /// <summary>
        /// Filled only by the constructor; entry i is the CRC of the single byte i.
        /// </summary>
        readonly ushort[] table = new ushort[256];

        public ushort ComputeChecksum(params byte[] bytes)
        {
            ushort crc = 0;
            for (int i = 0; i < bytes.Length; ++i)
            {
                // The low byte of the running CRC mixed with the input picks the entry; for
                // Standard, {0x01} gives index 1 and a result of table[1] = 0xC0C1.
                byte index = (byte)(crc ^ bytes[i]);
                crc = (ushort)((crc >> 8) ^ table[index]);
            }
            return crc;
        }

        public byte[] ComputeChecksumBytes(params byte[] bytes)
        {
            // BitConverter uses the platform's byte order, so on little-endian machines the low
            // byte comes first.
            return BitConverter.GetBytes(ComputeChecksum(bytes));
        }

        public Crc16(Crc16Mode mode)
        {
            ushort poly = (ushort)mode;
            ushort temp, a;
            for (ushort i = 0; i < table.Length; ++i)
            {
                temp = 0;
                a = i;
                // Shifts right once per bit of i, least significant first, applying the polynomial
                // whenever the dropped bit is 1.
                for (byte j = 0; j < 8; ++j)
                {
                    if (((temp ^ a) & 0x0001) != 0)
                    {
                        temp = (ushort)((temp >> 1) ^ poly);
                    }
                    else
                    {
                        temp >>= 1;
                    }
                    a >>= 1;
                }
                table[i] = temp;
            }
        }
    }
}
