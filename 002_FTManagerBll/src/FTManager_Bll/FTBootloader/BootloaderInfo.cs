/*
 * Decodes a bootloader's identification reply into typed properties and maps product codes to
 * display names. Update skips the first byte and reads fields in order with one advancing index.
 * Optional blocks are added only when both VersionBoot and the buffer length allow them, so
 * shorter replies leave the later fields at their defaults. The name and validity lookups work on
 * the stored ProductVar and ProductID.
 */
using FTManager_Bll.Util;
using System;
using System.Linq;

namespace FTManager_Bll.FTBootloader
{
    [Serializable()]
    public class BootloaderInfo
    {
        public static readonly int SERIAL_SIZE = 17;

        public enum FT_CLASS { Unknown = 1, FT500_CLASS, FT600_CLASS, FT550_CLASS, FT450_CLASS }
        public enum CiType { UNKNOW, PPC5644A, PIC32, PPC5645S, PIC18, ARM, PPC5746B, ARM_S32, ARM_LPC5514 }
        public enum DeviceType { PC, ECU, DASH, USB, CAN }
        public enum CryptographyType { NONE, AES128 }

        public CiType CI { get; set; }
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
        public FT_CLASS FTClass { get; set; }

        public BootloaderInfo()
        {
            ProductID = 500;
            CI = CiType.UNKNOW;
            Serial = "";
            FTClass = BootloaderInfo.FT_CLASS.FT500_CLASS;
        }

        public void Update(ByteArray buffer)
        {
            // 11 bytes covers the skipped first byte plus five 2-byte fields. 19 adds the 8-byte
            // password, 45 adds the language byte, four ids and the 17-byte serial, 47 adds
            // VersionCI, and 48 adds the FTClass byte.
            if (buffer.Count < 11)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            int index = 1;

            CI = Extensions.TryParseEnum<CiType>(buffer.ToUShort(ref index), CI);
            VersionBoot = buffer.ToUShort(ref index);
            PageCount = buffer.ToUShort(ref index);
            LineCount = buffer.ToUShort(ref index);
            LineSize = buffer.ToUShort(ref index);

            if (buffer.Count >= 19)
            {
                byte[] passArr = buffer.SubArray(index, 8).ToArray();
                Array.Reverse(passArr);
                Password = BitConverter.ToInt64(passArr, 0);
                index += 8;
            }

            // Both 0x0100 and 0xFFFF become 100, which is below 0xA0, so such replies never read
            // the extended fields below.
            if (VersionBoot == 0x0100) VersionBoot = 100;
            if (VersionBoot == 0xFFFF) VersionBoot = 100;
            // Each threshold unlocks one block: 0xA0 the language, versions, ids and serial; 0xA1
            // VersionCI, where a raw 0xFFFF is stored as 0; 0xBE the FTClass byte. A reply with
            // VersionBoot 0xA1 but only 46 bytes gets the serial but no VersionCI.
            if (VersionBoot >= 0xA0)
            {
                if (buffer.Count >= 45)
                {
                    if (buffer.Count > index) Idioma = buffer[index++];
                    if (buffer.Count > index + 1) VersionMain = buffer.ToUShort(ref index);
                    if (buffer.Count > index + 1) VersionHardware = buffer.ToUShort(ref index);
                    if (buffer.Count > index + 1) ProductID = buffer.ToUShort(ref index);
                    if (buffer.Count > index + 1) ProductVar = buffer.ToUShort(ref index);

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
                }
            }

            if (VersionBoot >= 0xA1)
            {
                if (buffer.Count >= 47)
                {
                    if (buffer.Count > index + 1) VersionCI = buffer.ToUShort(ref index);
                    if (VersionCI == 0xFFFF) VersionCI = 0;
                }
            }

            if (VersionBoot >= 0xBE)
            {
                if (buffer.Count >= 48)
                {
                    FTClass = ((int)buffer[index++]).TryParseEnum<FT_CLASS>(FTClass);
                }
            }

            // This runs after all parsing. Any ProductID outside IsValidProductID's list resets
            // both ProductID and FTClass to the FT500 values, overriding an FTClass read above.
            if (!IsValidProductID())
            {
                ProductID = 500;
                FTClass = BootloaderInfo.FT_CLASS.FT500_CLASS;
            }
        }

        /// <summary>
        /// Combines the name with the code: 201 gives Marcas Fiat (201), and an unlisted 999 gives
        /// an empty name followed by (999). A value of 0 gives three dashes.
        /// </summary>
        public string GetVariation()
        {
            if (ProductVar > 0)
                return GetVariationName() + " (" + ProductVar + ")";
            else
                return "---";
        }

        public string GetVariationName()
        {
            switch (ProductVar)
            {
                case 100: return "NHRA";
                case 200: return "Marcas";
                case 201: return "Marcas Fiat";
                case 202: return "Marcas Ford";
                case 203: return "Marcas GM";
                case 204: return "Marcas VW";
                case 300: return "DT-C";
                case 400: return "SPORTSMAN BOX";
                case 401: return "SPORTSMAN NO BOX";
            }
            return "";
        }

        /// <summary>
        /// Returns an empty string for any code outside the seven listed, which are the same codes
        /// IsValidProductID accepts.
        /// </summary>
        public string GetProductIDName()
        {
            switch (ProductID)
            {
                case 450: return "FT450 SFI";
                case 500: return "FT500 SFI";
                case 501: return "FT500 LITE SFI";
                case 550: return "FT550 SFI";
                case 551: return "FT550 LITE SFI";
                case 600: return "FT600 SFI";
                case 601: return "FT600 LITE SFI";
            }
            return "";
        }

        public bool IsValidProductID()
        {
            switch (ProductID)
            {
                case 450: return true;
                case 500: return true;
                case 501: return true;
                case 550: return true;
                case 551: return true;
                case 600: return true;
                case 601: return true;
            }
            return false;
        }
    }
}
