using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.ZenmeLor
{
    /// <summary>
    /// Section 1 of the self-test report. Its record layout appears nowhere in the project, so
    /// only the header shared with Teste_3 is known: Validator, TestType and Count, high byte first.
    /// </summary>
    [Serializable]
    public class Teste_1
    {
        public static uint TESTE_1_SIZE = 6;

        public short Validator { get; set; }
        public short TestType { get; set; }
        public short Count { get; set; }

        public void SetData(ByteArray buffer)
        {
            int index = 0;
            this.Validator = buffer.ToShort(ref index, true);
            this.TestType = buffer.ToShort(ref index, true);
            this.Count = buffer.ToShort(ref index, true);
        }
        public ByteArray GetBuffer()
        {
            ByteArray buff = new ByteArray();
            buff.Add(Validator);
            buff.Add(TestType);
            buff.Add(Count);
            return buff;
        }
        public bool IsApproved()
        {
            // 0x5555 marks a written report, as in Teste_3.
            return Validator == 0x5555;
        }
        public string GetLogString()
        {
            if (Validator != 0x5555)
                return "Teste_1 invalid validator";
            return "";
        }
    }
}
