/*
 * Combines the three test blocks into one report laid out back to back: Teste_1, then Teste_2,
 * then Teste_3. TESTES_SIZE is the sum of the three block sizes, and SetData slices the buffer in
 * that same order. GetBuffer concatenates the blocks in the same order. Approval and the log are
 * built from each block's own IsApproved and GetLogString.
 */
using FTManager_Bll.Util;
using System;
using System.ComponentModel;

namespace FTManager_Bll.ZenmeLor
{
    [Serializable]
    public class TestesReportClass
    {
        /// <summary>
        /// ExpandableObjectConverter lets a property grid expand each nested block into its own
        /// fields.
        /// </summary>
        [Category("Teste_1")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Teste_1 Teste_1 { get; set; }
        [Category("Teste_2")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Teste_2 Teste_2 { get; set; }
        [Category("Teste_3")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Teste_3 Teste_3 { get; set; }

        public static uint TESTES_INDEX = 350;
        public static uint TESTES_SIZE = Teste_1.TESTE_1_SIZE + Teste_2.TESTE_2_SIZE + Teste_3.TESTE_3_SIZE;
        public TestesReportClass()
        {
            this.Teste_1 = new Teste_1();
            this.Teste_2 = new Teste_2();
            this.Teste_3 = new Teste_3();
        }
        /// <summary>
        /// The buffer must hold at least TESTES_SIZE bytes. Each slice advances index, so block
        /// boundaries depend on the three size constants.
        /// </summary>
        public void SetData(ByteArray buffer)
        {
            int index = 0;
            this.Teste_1.SetData(buffer.SubArrayFromRefIdx(ref index, Teste_1.TESTE_1_SIZE));
            this.Teste_2.SetData(buffer.SubArrayFromRefIdx(ref index, Teste_2.TESTE_2_SIZE));
            this.Teste_3.SetData(buffer.SubArrayFromRefIdx(ref index, Teste_3.TESTE_3_SIZE));
        }
        public ByteArray GetBuffer()
        {
            ByteArray buff = new ByteArray();
            buff.Add(this.Teste_1.GetBuffer());
            buff.Add(this.Teste_2.GetBuffer());
            buff.Add(this.Teste_3.GetBuffer());
            return buff;
        }
        /// <summary>
        /// The result is true only when both Teste_1 and Teste_2 report approval. If Teste_1 fails,
        /// Teste_2 is not evaluated.
        /// </summary>
        public bool IsApproved()
        {
            return ((Teste_1.IsApproved()) && (Teste_2.IsApproved()));
        }

        /// <summary>
        /// Each block that is not approved adds a "TESTE n:" header followed by its own log. A
        /// report where every block is approved produces an empty string.
        /// </summary>
        public string GetLogString()
        {
            System.Text.StringBuilder stb = new System.Text.StringBuilder();

            if (Teste_1.IsApproved() == false)
            {
                stb.AppendLine("TESTE 1:");
                stb.AppendLine(Teste_1.GetLogString());
            }

            if (Teste_2.IsApproved() == false)
            {
                stb.AppendLine("TESTE 2:");
                stb.AppendLine(Teste_2.GetLogString());
            }

            if (Teste_3.IsApproved() == false)
            {
                stb.AppendLine("TESTE 3:");
                stb.AppendLine(Teste_3.GetLogString());
            }

            return stb.ToString();
        }
    }
}
