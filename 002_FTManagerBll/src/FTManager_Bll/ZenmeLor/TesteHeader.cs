using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.ZenmeLor
{
    /// <summary>
    /// The header that the self-test report sections share with Teste_3: Validator, TestType and
    /// Count, high byte first. The record layouts of sections 1 and 2 appear nowhere in the
    /// project, so they hold this header only.
    /// </summary>
    [Serializable]
    public abstract class TesteHeader
    {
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
                return GetType().Name + " invalid validator";
            return "";
        }
    }
}
