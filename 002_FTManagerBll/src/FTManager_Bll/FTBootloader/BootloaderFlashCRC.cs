/*
 * Describes a flash range by start index, end index and CRC32, and turns it into a byte record.
 * GetBuffer appends those three values followed by two zero values; GetDefaultBuffer gives a blank
 * record of 20 zero bytes.
 */
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.FTBootloader
{
    [Serializable()]
    public class BootloaderFlashCRC
    {
        public uint IniIndex { get; set; }
        public uint EndIndex { get; set; }
        public int CRC32 { get; set; }

        public BootloaderFlashCRC()
        {
            
        }

        public BootloaderFlashCRC(uint ini, uint end, int crc)
        {
            IniIndex = ini;
            EndIndex = end;
            CRC32 = crc;
        }

        public ByteArray GetBuffer()
        {
            ByteArray buf = new ByteArray();

            buf.Add(IniIndex);
            buf.Add(EndIndex);
            buf.Add(CRC32);
            buf.Add(0);
            buf.Add(0);

            return buf;
        }

        public static ByteArray GetDefaultBuffer()
        {
            ByteArray buf = new ByteArray();

            for (int i = 0; i < 20; i++)
            {
                buf.Add((byte)0);
            }

            return buf;
        }


    }
}
