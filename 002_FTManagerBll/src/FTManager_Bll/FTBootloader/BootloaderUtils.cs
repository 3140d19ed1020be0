/*
 * Converts flash addresses to page numbers, and page numbers back to start addresses, for each CI
 * processor type. It uses fixed PPC memory maps, fixed page sizes for the ARM variants and
 * GetLineSize for the PIC parts. For PIC32 a page is eight 512-byte lines; for PIC18 a page is one
 * 64-byte line. Processor types a switch does not handle yield 0.
 */
using System;

namespace FTManager_Bll.FTBootloader
{
    public class BootloaderUtils
    {
        /// <summary>
        /// Ascending start addresses of the PPC pages. GetPage returns the index just before the
        /// first entry above the address, and GetPageStartIndex indexes this array directly.
        /// </summary>
        public static readonly UInt32[] MEMORY_MAP_PPC = { 0x00010000, 0x00020000, 0x00040000, 0x00080000, 0x00100000, 0x00200000, 0x00300000, 0x00400000 };
        /// <summary>
        /// Entries equal the lower bounds GetPage uses for PPC5746B pages 1 to 7, and the last
        /// entry is one past page 7's upper bound of 0x127FFFF.
        /// </summary>
        public static readonly UInt32[] MEMORY_MAP_PPC5746B = { 0x00404000, 0x00F90000, 0x00FA0000, 0x00F80000, 0x00F84000, 0x01000000, 0x01140000, 0x01280000 };
        public static readonly UInt16 ARM_MEMORY_PAGE_SIZE = 0x800;
        public static readonly UInt16 ARM_S32_MEMORY_PAGE_SIZE = 0x1000;
        public static readonly UInt16 LPC5514_MEMORY_PAGE_SIZE = 0x200;

        public static UInt16 GetPage(BootloaderInfo.DeviceType devType, BootloaderInfo.CiType procType, UInt32 endereco)
        {
            int len;
            UInt16 retVal = 0;
            switch (procType)
            {
                case BootloaderInfo.CiType.PPC5644A:
                case BootloaderInfo.CiType.PPC5645S:
                    // For 0x00050000, the first larger entry is 0x00080000 at i = 3, giving page
                    // 2, whose start is 0x00040000. Addresses at or above 0x00400000 match no
                    // entry and keep 0.
                    for (int i = 0; i < MEMORY_MAP_PPC.Length; i++)
                    {
                        if (endereco < MEMORY_MAP_PPC[i])
                        {
                            retVal = (UInt16)(i - 1);
                            break;
                        }
                    }
                    break;
                case BootloaderInfo.CiType.PPC5746B:
                    // Each page here is a group of fixed address ranges, with several ranges for
                    // pages 0 and 1. An address outside all of them keeps 0.
                    if ((endereco >= 0xF8C000 && endereco <= 0xF8FFFF) ||
                        (endereco >= 0x610000 && endereco <= 0x61FFFF) ||
                        (endereco >= 0xFC0000 && endereco <= 0xFC7FFF) ||
                        (endereco >= 0xFC8000 && endereco <= 0xFCFFFF) ||
                        (endereco >= 0xFE0000 && endereco <= 0xFEFFFF))
                    { retVal = 0; }
                    else if ((endereco >= 0x404000 && endereco <= 0x407FFF) ||
                        (endereco >= 0x620000 && endereco <= 0x62FFFF) ||
                        (endereco >= 0xFD0000 && endereco <= 0xFD7FFF) ||
                        (endereco >= 0xFD8000 && endereco <= 0xFDFFFF) ||
                        (endereco >= 0xFF0000 && endereco <= 0xFFFFFF))
                    { retVal = 1; }
                    else if (endereco >= 0xF90000 && endereco <= 0xF9FFFF)
                    { retVal = 2; }
                    else if (endereco >= 0xFA0000 && endereco <= 0xFAFFFF)
                    { retVal = 3; }
                    else if (endereco >= 0xF80000 && endereco <= 0xF83FFF)
                    { retVal = 4; }
                    else if (endereco >= 0xF84000 && endereco <= 0xF87FFF)
                    { retVal = 5; }
                    else if (endereco >= 0x1000000 && endereco <= 0x113FFFF)
                    { retVal = 6; }
                    else if (endereco >= 0x1140000 && endereco <= 0x127FFFF)
                    { retVal = 7; }



                    break;
                case BootloaderInfo.CiType.PIC32:
                    len = 8 * GetLineSize(procType);
                    // For addresses in the 0xBD000000 and 0x9D000000 windows, the shift pair
                    // clears the top byte. So 0xBD012345 becomes 0x00012345 and, with 4096-byte
                    // pages, page 18.
                    if (endereco >= 0xBD000000 && endereco < 0xBD080000 || endereco >= 0x9D000000 && endereco < 0x9D080000) endereco = (endereco << 8) >> 8;
                    retVal = (UInt16)Math.Floor(endereco / (double)len);
                    break;
                case BootloaderInfo.CiType.ARM:
                    len = ARM_MEMORY_PAGE_SIZE;
                    // Address 0x4000 divided by 0x800 gives page 8; Math.Floor on a non-negative
                    // quotient matches integer division.
                    retVal = (UInt16)Math.Floor(endereco / (double)len);
                    break;
                case BootloaderInfo.CiType.PIC18:
                    // PIC18 over USB maps to page 1 whatever the address.
                    if (devType == BootloaderInfo.DeviceType.USB)
                    {
                        retVal = 1;
                    }
                    else
                    {
                        len = GetLineSize(procType);
                        retVal = (UInt16)Math.Floor(endereco / (double)len);
                    }
                    break;
                case BootloaderInfo.CiType.ARM_S32:
                    len = ARM_S32_MEMORY_PAGE_SIZE;
                    retVal = (UInt16)Math.Floor(endereco / (double)len);
                    break;
                case BootloaderInfo.CiType.ARM_LPC5514:
                    len = LPC5514_MEMORY_PAGE_SIZE;
                    retVal = (UInt16)Math.Floor(endereco / (double)len);
                    break;
            }

            return retVal;
        }

        public static int GetPageStartIndex(BootloaderInfo.CiType procType, UInt16 page)
        {
            int retVal = 0;
            switch (procType)
            {
                case BootloaderInfo.CiType.PPC5644A:
                case BootloaderInfo.CiType.PPC5645S:
                    // page must be below 8 or the array index throws; page 2 gives 0x00040000.
                    retVal = (int)MEMORY_MAP_PPC[page];
                    break;
                case BootloaderInfo.CiType.PIC32:
                    int len = 8 * GetLineSize(procType);
                    // Start is page × 8 lines of 512 bytes, e.g. page 16 × 4096 = 65536.
                    retVal = page * len;
                    break;
                case BootloaderInfo.CiType.PIC18:
                    retVal = (page * GetLineSize(procType));
                    break;
                case BootloaderInfo.CiType.ARM:
                    retVal = (page * ARM_MEMORY_PAGE_SIZE);
                    break;
                case BootloaderInfo.CiType.ARM_S32:
                    retVal = (page * ARM_S32_MEMORY_PAGE_SIZE);
                    break;
                case BootloaderInfo.CiType.ARM_LPC5514:
                    retVal = (page * LPC5514_MEMORY_PAGE_SIZE);
                    break;
            }

            return retVal;
        }

        public static int GetLineSize(BootloaderInfo.CiType procType)
        {
            switch (procType)
            {
                case BootloaderInfo.CiType.PPC5644A:
                case BootloaderInfo.CiType.PPC5645S:
                    return 1024;
                case BootloaderInfo.CiType.PIC32:
                    return 512;
                case BootloaderInfo.CiType.PIC18:
                case BootloaderInfo.CiType.ARM:
                    return 64;
                case BootloaderInfo.CiType.ARM_LPC5514:
                    return 32;
                case BootloaderInfo.CiType.ARM_S32:
                    return 1024;
            }

            // Returns zero for other types, including PPC5746B and UNKNOW; GetPage divides by this
            // value only for PIC32 and PIC18.
            return 0;
        }
    }
}
