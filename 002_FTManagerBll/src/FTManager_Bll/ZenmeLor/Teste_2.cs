using System;

namespace FTManager_Bll.ZenmeLor
{
    /// <summary>Section 2 of the self-test report: its header only (see TesteHeader).</summary>
    [Serializable]
    public class Teste_2 : TesteHeader
    {
        public static uint TESTE_2_SIZE = 6;
    }
}
