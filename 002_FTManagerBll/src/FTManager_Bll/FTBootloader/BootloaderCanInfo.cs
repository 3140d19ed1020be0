/*
 * Holds a device description decoded from a raw reply buffer. GetCanInfo wraps the bytes in a
 * ByteArray and hands them to Update. Update reads every field in sequence from offset 0 with one
 * advancing index, so the property assignments must stay in wire order.
 */
using System;
using System.Linq;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTBootloader
{
    [Serializable()]
    public class BootloaderCanInfo
    {
        public static readonly int SERIAL_SIZE = 17;

        public BootloaderInfo.CiType CI { get; set; }
        public UInt16 VersionBoot { get; set; }
        public UInt16 PageCount { get; set; }
        public UInt16 LineCount { get; set; }
        public UInt16 LineSize { get; set; }
        public Int64 Password { get; set; }
        public UInt16 Idioma { get; set; }
        public UInt16 VersionMain { get; set; }
        public UInt16 VersionHardware { get; set; }
        public UInt16 ProductID { get; set; }
        public UInt16 ProductVar { get; set; }
        public string Serial { get; set; }
        public UInt16 VersionCI { get; set; }

        public BootloaderCanInfo()
        {
            ProductID =  0;
            CI = BootloaderInfo.CiType.UNKNOW;
            Serial = "";
        }

        public void Update(ByteArray buffer)
        {
            // 46 bytes is exactly the layout read below: five 2-byte fields (10), the password
            // (8), one language byte (1), four 2-byte fields (8), 17 serial bytes and a 2-byte
            // VersionCI.
            if (buffer.Count < 46)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            int index = 0;

            CI = Extensions.TryParseEnum<BootloaderInfo.CiType>(buffer.ToUShort(ref index), CI);
            VersionBoot = buffer.ToUShort(ref index);
            PageCount = buffer.ToUShort(ref index);
            LineCount = buffer.ToUShort(ref index);
            LineSize = buffer.ToUShort(ref index);

            // The eight password bytes are reversed before BitConverter, so on a little-endian
            // host the buffer carries the most significant byte first.
            byte[] passArr = buffer.SubArray(index, 8).ToArray();
            Array.Reverse(passArr);
            Password = BitConverter.ToInt64(passArr, 0);
            index+=8;

            Idioma = buffer[index++];
            VersionMain = buffer.ToUShort(ref index);
            VersionHardware = buffer.ToUShort(ref index);
            ProductID = buffer.ToUShort(ref index);
            ProductVar = buffer.ToUShort(ref index);

            // Serial is rebuilt from 17 raw bytes with a dot added after the 6th and the 13th
            // character. Each dot raises the length itself, so the bytes ABCDEFGHIJKLMNOPQ become
            // ABCDEF.GHIJKLM.NOPQ.
            Serial = "";
            for (int i = 0; i < SERIAL_SIZE; i++)
            {
                if (buffer.Count > index)
                {
                    Serial += Convert.ToChar(buffer[index++]);
                    if (Serial.Length == 6) Serial += ".";
                    else if (Serial.Length == 14) Serial += ".";
                }
            }

            VersionCI = buffer.ToUShort(ref index);
        }

        public static BootloaderCanInfo GetCanInfo(byte[] buffer)
        {
            BootloaderCanInfo retVal = new BootloaderCanInfo();
            retVal.Update(new ByteArray(buffer));
            return retVal;
        }
    }
}
