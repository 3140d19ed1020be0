/*
 * Holds one fixed-size result block: three header shorts followed by one flag record per entry in
 * TEST_NAMES. SetData and GetBuffer walk the fields in the same order, so a block that is read and
 * then rebuilt keeps its layout. Approval and the log both depend on the Validator value and on
 * each record's Last_Test.
 */
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.ZenmeLor
{
    [Serializable]
    public class Teste_3
    {
        /// <summary>
        /// The order of these names sets the order of the flag records in the buffer.
        /// </summary>
        public static string[] TEST_NAMES = { "Eeprom", "Vbat", "Vsense", "Vpgnd", "V2v5", "V5v", "SecurityChip", "ShortInj", "Acel", "Gyro", "Map" };
        public static uint TESTE_3_SIZE = 28;

        public short Validator { get; set; }
        public short TestType { get; set; }
        public short Count { get; set; }
        public TesteFlagsType[] Testes { get; set; }

        public Teste_3()
        {
            // Builds one record per name, so Testes.Length always equals TEST_NAMES.Length (11).
            Testes = new TesteFlagsType[TEST_NAMES.Length];
            for(int i = 0; i < Testes.Length; i++)
            {
                Testes[i] = new TesteFlagsType(TEST_NAMES[i]);
            }
        }
        public void SetData(ByteArray buffer)
        {
            int index = 0;
            this.Validator = buffer.ToShort(ref index, true);
            this.TestType = buffer.ToShort(ref index, true);
            this.Count = buffer.ToShort(ref index, true);

            // Each record takes the next TESTE_FLAGSTYPE_SIZE bytes; index keeps moving forward
            // through the buffer across the loop.
            for (int i = 0; i < this.Testes.Length; i++)
            {
                this.Testes[i].SetData(buffer.SubArrayFromRefIdx(ref index, TesteFlagsType.TESTE_FLAGSTYPE_SIZE));
            }
        }
        public ByteArray GetBuffer()
        {
            ByteArray buff = new ByteArray();
            buff.Add(Validator);
            buff.Add(TestType);
            buff.Add(Count);

            for (int i = 0; i < this.Testes.Length; i++)
            {
                buff.Add(Testes[i].GetBuffer());
            }

            return buff;
        }
        /// <summary>
        /// Approved only when Validator is 0x5555 and every record's Last_Test is true. A single
        /// false record fails the whole block.
        /// </summary>
        public bool IsApproved()
        {
            if (Validator != 0x5555) return false;
            for (int i = 0; i < this.Testes.Length; i++)
            {
                if (Testes[i].Last_Test == false)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// If the validator is wrong, only that line is returned. Otherwise the names of the failed
        /// tests are listed one per line. The result is empty when all tests pass.
        /// </summary>
        public string GetLogString()
        {
            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            if (Validator != 0x5555)
            {
                stb.AppendLine("Teste_3 invalid validator");
                return stb.ToString();
            }

            for (int i = 0; i < this.Testes.Length; i++)
            {
                if (Testes[i].Last_Test == false)
                    stb.AppendLine(Testes[i].Name);
            }
            return stb.ToString();
        }
    }
}
