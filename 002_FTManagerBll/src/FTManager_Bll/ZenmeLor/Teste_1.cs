using System;

namespace FTManager_Bll.ZenmeLor
{
    /// <summary>Section 1 of the self-test report: its header only (see TesteHeader).</summary>
    [Serializable]
    public class Teste_1 : TesteHeader
    {
        public static uint TESTE_1_SIZE = 6;
    }
}
