/*
 * Exercises firmware, backup and test-report handling in the business layer through round trips
 * and hand-built byte blocks. Each file test writes to a unique temp path and deletes it in a
 * finally block. BootloaderFTFW is checked when saved encrypted, when loaded from a plain legacy
 * BinaryFormatter file, and when fed bytes it cannot read. Binary layouts such as the flash CRC
 * buffer, the CAN info reply and the test sections are built byte by byte, so each assertion pins
 * one field's position and byte order.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTBackup;
using FTManager_Bll.FTBootloader;
using FTManager_Bll.Util;
using FTManager_Bll.ZenmeLor;
using Xunit;

namespace FTManager.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// A new Guid per call keeps parallel tests from sharing a file; callers must delete the
        /// file themselves.
        /// </summary>
        static string TempFile() => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tmp");

        /// <summary>
        /// Builds one memory map with known contents, shared by the firmware round-trip and
        /// equality tests.
        /// </summary>
        static BootloaderMemoryFile MakeMemoryFile()
        {
            var mem = new BootloaderMemoryFile("/fw/01390720567439483_0-6-0-0001_LX_3W_xx.fts");
            mem.CiType = BootloaderInfo.CiType.ARM_S32;
            mem.MemoryAddress = new uint[] { 0x1000, 0x2000 };
            // 64 bytes of i*7 truncated to a byte, so i = 40 gives 280 & 0xFF = 24.
            mem.MemoryValue = Enumerable.Range(0, 64).Select(i => (byte)(i * 7)).ToArray();
            // The first 32 bytes go to the CRC16 region and the last 32 to the CRC32 region.
            mem.Crc16_MemoryValue = mem.MemoryValue.Take(32).ToArray();
            mem.Crc32_MemoryValue = mem.MemoryValue.Skip(32).ToArray();
            mem.Crc32_Inv_MemoryValue = new byte[] { 9, 8, 7 };
            // The stored Crc16 is computed from its region, so the check on the loaded copy later
            // in the round-trip test holds.
            mem.Crc16 = new Crc16(Crc16.Crc16Mode.Standard).ComputeChecksum(mem.Crc16_MemoryValue);
            // A negative value makes the round trip carry an int with the sign bit set.
            mem.Crc32 = -123456;
            mem.Version = 187;
            return mem;
        }

        [Fact]
        public void Ftfw_SaveLoad_RoundTrip_Encrypted()
        {
            // ModelID is not set here; the load expects 640 for ProductID 600.
            var fw = new BootloaderFTFW { FtfwVersion = BootloaderFTFW.FTFW_VERSION, Nome = "FT600 v187", Version = 187, FwCAN = true, ProductID = 600 };
            fw.MemoryMapList.Add(MakeMemoryFile());
            string path = TempFile();
            try
            {
                // On failure the returned exception's text becomes the assertion message.
                Assert.True(BootloaderFTFW.SaveToBinaryFile(fw, path, out Exception? err), err?.ToString());
                // the file is encrypted: the type names are not readable in it
                Assert.DoesNotContain("BootloaderMemoryFile", Encoding.ASCII.GetString(File.ReadAllBytes(path)));

                var back = BootloaderFTFW.LoadFromBinaryFile(path, out err);
                Assert.Null(err);
                Assert.Equal(("FT600 v187", 187, true, (ushort)600, (ushort)640), (back.Nome, back.Version, back.FwCAN, back.ProductID, back.ModelID));
                // == on memory files compares their contents, so this checks the loaded map equals
                // the saved one.
                Assert.True(back.MemoryMapList.Single() == fw.MemoryMapList[0]);
                Assert.Equal(new Crc16(Crc16.Crc16Mode.Standard).ComputeChecksum(back.MemoryMapList[0].Crc16_MemoryValue), back.MemoryMapList[0].Crc16);

                // The stream overload must give the same map as the file overload.
                var fromStream = BootloaderFTFW.LoadFromBinaryStream(new FileStream(path, FileMode.Open), out err);
                Assert.Null(err);
                Assert.Equal(fw.MemoryMapList[0], fromStream.MemoryMapList[0]);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void Ftfw_Load_GarbageFile_ReturnsNullWithError()
        {
            string path = TempFile();
            // 100 bytes counting 0 to 99 are neither the encrypted format nor a BinaryFormatter
            // stream.
            File.WriteAllBytes(path, Enumerable.Range(0, 100).Select(i => (byte)i).ToArray());
            try
            {
                Assert.Null(BootloaderFTFW.LoadFromBinaryFile(path, out Exception? err));
                Assert.NotNull(err);
            }
            finally { File.Delete(path); }
        }

        /// <summary>
        /// A serializable type from the test assembly, outside the firmware model, used to check
        /// that loading rejects it.
        /// </summary>
        [Serializable]
        public class Foreign { public int X = 1; }

        [Fact]
        public void Ftfw_Load_PlainLegacyFile_FallsBack_ForeignTypeRejected()
        {
            string path = TempFile();
            try
            {
                var fw = new BootloaderFTFW { Nome = "legacy" };
#pragma warning disable SYSLIB0011
                using (var fs = File.Create(path)) new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(fs, fw);
                // An unencrypted BinaryFormatter file is still expected to load, through a
                // fallback path.
                Assert.Equal("legacy", BootloaderFTFW.LoadFromBinaryFile(path, out Exception? err).Nome);

                using (var fs = File.Create(path)) new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(fs, new Foreign());
#pragma warning restore SYSLIB0011
                // With a foreign type in the stream, this overload returns null and reports a
                // SerializationException.
                Assert.Null(BootloaderFTFW.LoadFromBinaryFile(path, false, out err));
                Assert.IsType<System.Runtime.Serialization.SerializationException>(err);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void MemoryFile_NameFromFileName_AndEqualityChecksBytes()
        {
            var a = MakeMemoryFile();
            // The name is the file name with its directory and .fts extension removed.
            Assert.Equal("01390720567439483_0-6-0-0001_LX_3W_xx", a.Name);
            var b = (BootloaderMemoryFile)a.Clone();
            Assert.True(a == b);
            // Copying the array first makes the bit flip touch only b, whatever Clone does with
            // the array.
            b.MemoryValue = (byte[])a.MemoryValue.Clone();
            // Byte 5 holds 35; xor 1 makes it 34, a one-bit difference that must break equality.
            b.MemoryValue[5] ^= 1;
            Assert.True(a != b);
            Assert.False(a.Equals(b));
        }

        [Fact]
        public void FlashCrc_Buffer_IsBigEndianIniEndCrcThenPadding()
        {
            // Start 0x00010000, end 0x0001FFFF and CRC 0xDEADBEEF are each written as four
            // big-endian bytes, then eight zero bytes, 20 bytes in all.
            var buf = new BootloaderFlashCRC(0x00010000, 0x0001FFFF, unchecked((int)0xDEADBEEF)).GetBuffer();
            Assert.Equal(new byte[] { 0, 1, 0, 0, 0, 1, 0xFF, 0xFF, 0xDE, 0xAD, 0xBE, 0xEF, 0, 0, 0, 0, 0, 0, 0, 0 }, buf.ToArray());
            // The default buffer must have the same 20-byte length.
            Assert.Equal(buf.Count, BootloaderFlashCRC.GetDefaultBuffer().Count);
        }

        [Fact]
        public void Pic32_PageStartIndex_IsTheStartOfThePageAboveThe16BitRange()
        {
            // For PIC32 the address 0x9D010000 maps to page 16, and that page starts at index
            // 0x10000, the low part of the address.
            ushort page = BootloaderUtils.GetPage(BootloaderInfo.DeviceType.ECU, BootloaderInfo.CiType.PIC32, 0x9D010000);
            Assert.Equal(16, page);
            Assert.Equal(0x10000, BootloaderUtils.GetPageStartIndex(BootloaderInfo.CiType.PIC32, page));
        }

        [Fact]
        public void ArmPageStartIndex_IsTheStartOfThePageGetPageGives()
        {
            // For both ARM variants, the page GetPage returns for 0x8000 must start exactly at
            // 0x8000.
            foreach (var type in new[] { BootloaderInfo.CiType.ARM, BootloaderInfo.CiType.ARM_S32 })
                Assert.Equal(0x8000, BootloaderUtils.GetPageStartIndex(type, BootloaderUtils.GetPage(BootloaderInfo.DeviceType.ECU, type, 0x8000)));
        }

        [Fact]
        public void CanInfo_ParsesReply()
        {
            var b = new ByteArray();
            // Five leading ushorts: CI type, then four header values.
            b.Add((ushort)BootloaderInfo.CiType.ARM_S32); b.Add((ushort)0xBE); b.Add((ushort)64); b.Add((ushort)32); b.Add((ushort)1024);
            // Eight password bytes, read in order so 01..08 becomes 0x0102030405060708.
            b.Add(new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 });
            b.Add((byte)1); b.Add((ushort)187); b.Add((ushort)3); b.Add((ushort)600); b.Add((ushort)200);
            // Seventeen serial characters; the parser splits them 6.7.4 with dots.
            b.Add("ABCDEFGHIJKLMNOPQ");
            b.Add((ushort)7);
            var info = BootloaderCanInfo.GetCanInfo(b.ToArray());
            Assert.Equal(BootloaderInfo.CiType.ARM_S32, info.CI);
            Assert.Equal(0x0102030405060708L, info.Password);
            Assert.Equal((ushort)600, info.ProductID);
            Assert.Equal("ABCDEF.GHIJKLM.NOPQ", info.Serial);
            Assert.Equal((ushort)7, info.VersionCI);
            // A 45-byte all-zero reply must throw InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => BootloaderCanInfo.GetCanInfo(new byte[45]));
        }

        [Fact]
        public void Backup_SaveLoad_RoundTrip()
        {
            // BackupVersion is not set here; saving is expected to stamp BACKUP_VERSION.
            var bk = new BackupFile { AppVersion = 3, EcuVersion = 187, Versao_COMPAT = 2, FT_CLASS = Adjust.EcuClassEnum.FT6_CLASS };
            bk.EcuBackup.Add(new byte[] { 1, 2, 3, 250 });
            bk.LogBackup.Add("log");
            string path = TempFile();
            try
            {
                Assert.True(BackupFile.SaveToBinaryFile(bk, path, out Exception? err), err?.ToString());
                var back = BackupFile.LoadFromBinaryFile(path, out err);
                Assert.Null(err);
                Assert.True(back == bk);
                Assert.Equal(BackupFile.BACKUP_VERSION, back.BackupVersion);
                // Changing one backup byte must make the loaded copy unequal, so equality checks
                // the byte contents.
                back.EcuBackup[0] = 9;
                Assert.False(back.Equals(bk));

                // Three 0xFF bytes are not a readable backup, so the load returns null with an
                // error.
                File.WriteAllBytes(path, new byte[] { 0xFF, 0xFF, 0xFF });
                Assert.Null(BackupFile.LoadFromBinaryFile(path, out err));
                Assert.NotNull(err);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void ZipHelper_RoundTrip()
        {
            // 550 bytes of one repeated word, repetitive enough that the compressed form must be
            // shorter.
            byte[] data = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("datalogger ", 50)));
            byte[] zipped = ZipHelper.Zip(data);
            Assert.True(zipped.Length < data.Length);
            Assert.Equal(data, ZipHelper.Unzip(zipped));
            // The stream overloads must round trip the same bytes as the array overloads.
            Assert.Equal(data, ZipHelper.Unzip(new MemoryStream(ZipHelper.Zip(new MemoryStream(data)))));

            string path = TempFile();
            File.WriteAllBytes(path, zipped);
            try
            {
                // Returns a stream over a temporary file holding the unzipped data; disposing it
                // removes that file.
                using var fs = ZipHelper.UnzipToFileStream(path);
                var ms = new MemoryStream();
                fs.CopyTo(ms);
                Assert.Equal(data, ms.ToArray());
                // Disposed here so the deletion can be checked before scope ends; the later using
                // dispose is a no-op for FileStream.
                fs.Dispose();
                Assert.False(File.Exists(fs.Name));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void Aes_DecryptsWhatItEncrypts()
        {
            byte[] plain = Encoding.ASCII.GetBytes("firmware block");
            byte[] key16 = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();
            byte[] key32 = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();
            // The overloads without a key use the class's built-in key.
            Assert.Equal("texto", AES128.Decrypt(AES128.Encrypt("texto")));
            Assert.Equal(plain, AES128.Decrypt(AES128.Encrypt(plain)));
            // AES128 takes a 16-byte key and AES256 a 32-byte key.
            Assert.Equal(plain, AES128.Decrypt(AES128.Encrypt(plain, key16), key16));
            Assert.Equal("texto", AES256.Decrypt(AES256.Encrypt("texto")));
            byte[] cipher = AES256.Encrypt(plain, key32);
            Assert.NotEqual(plain, cipher);
            Assert.Equal(plain, AES256.Decrypt(cipher, key32));
            // a wrong key gives bad padding, reported as null
            Assert.Null(AES256.Decrypt(cipher, key32.Reverse().ToArray()));
        }

        [Fact]
        public void Crc16_CheckValues()
        {
            // "123456789" is the standard CRC check input; 0xBB3D is the published CRC-16/ARC
            // check value and 0x2189 the KERMIT one.
            byte[] check = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal(0xBB3D, new Crc16(Crc16.Crc16Mode.Standard).ComputeChecksum(check));
            Assert.Equal(0x2189, new Crc16(Crc16.Crc16Mode.CcittKermit).ComputeChecksum(check));
            // The byte form puts the low byte first: 0xBB3D becomes 3D BB.
            Assert.Equal(new byte[] { 0x3D, 0xBB }, new Crc16(Crc16.Crc16Mode.Standard).ComputeChecksumBytes(check));
        }

        /// <summary>
        /// Builds a section-3 block: validator, section number 3, record count, then one ushort per
        /// test name, 0x0101 for a pass and 0x0100 for the record at failingRecord; -1 means every
        /// record passes.
        /// </summary>
        static ByteArray Teste3Block(short validator, int failingRecord)
        {
            var b = new ByteArray();
            b.Add(validator); b.Add((short)3); b.Add((short)Teste_3.TEST_NAMES.Length);
            for (int i = 0; i < Teste_3.TEST_NAMES.Length; i++)
                b.Add((ushort)(i == failingRecord ? 0x0100 : 0x0101));
            return b;
        }

        [Fact]
        public void Teste3_SetData_GetBuffer_RoundTrip_AndApproval()
        {
            var block = Teste3Block(0x5555, -1);
            // Six header bytes plus two per record must equal TESTE_3_SIZE.
            Assert.Equal((int)Teste_3.TESTE_3_SIZE, block.Count);
            var t = new Teste_3();
            t.SetData(block);
            Assert.Equal(block.ToArray(), t.GetBuffer().ToArray());
            Assert.True(t.IsApproved());

            // Failing record 7 must make the log name only that test.
            t.SetData(Teste3Block(0x5555, 7));
            Assert.False(t.IsApproved());
            Assert.Equal("ShortInj", t.GetLogString().Trim());

            // All records pass, but a validator other than 0x5555 alone makes the section not
            // approved.
            t.SetData(Teste3Block(0x1234, -1));
            Assert.False(t.IsApproved());
        }

        [Fact]
        public void TestesReport_RoundTrip_ApprovalIgnoresSection3()
        {
            var block = new ByteArray();
            // Sections 1 and 2 are header-only: validator, section number and a zero count.
            block.Add((short)0x5555); block.Add((short)1); block.Add((short)0);
            block.Add((short)0x5555); block.Add((short)2); block.Add((short)0);
            // Section 3 has record 0 failing, yet the report must still be approved, so its
            // approval ignores section 3.
            block.Add(Teste3Block(0x5555, 0));
            Assert.Equal((int)TestesReportClass.TESTES_SIZE, block.Count);

            var report = new TestesReportClass();
            report.SetData(block);
            Assert.Equal(block.ToArray(), report.GetBuffer().ToArray());
            Assert.True(report.IsApproved());
            Assert.Contains("Eeprom", report.GetLogString());

            // Zeroing the first byte spoils section 1's 0x5555 validator in either byte order.
            block[0] = 0;
            report.SetData(block);
            Assert.False(report.IsApproved());
            Assert.StartsWith("TESTE 1:", report.GetLogString());
        }

        [Fact]
        public void Resources_StringReadThroughDesigner()
        {
            // Resources is internal, so it is reached by reflection; passing true makes GetType
            // throw if it is missing.
            Type res = typeof(BootloaderFTFW).Assembly.GetType("FTManager_Bll.Properties.Resources", true)!;
            object? value = res.GetProperty("ev_state_ready", BindingFlags.Static | BindingFlags.NonPublic)!.GetValue(null);
            Assert.Equal("Pronto para dirigir", value);
            Assert.Equal("Vazão de combustivel", res.GetProperty("MAP_Fuel_flow", BindingFlags.Static | BindingFlags.NonPublic)!.GetValue(null));
        }
    }
}
