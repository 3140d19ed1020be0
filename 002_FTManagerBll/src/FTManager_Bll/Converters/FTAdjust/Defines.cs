namespace FTManager_Bll.Converters.FTAdjust
{
    /// <summary>
    /// Values of AuxOutFlags2.Inj_BankA/B_FuelFlow_DecQtty (0 = no decimal, 1 = one, 2 = two),
    /// as the converters compare them.
    /// </summary>
    public static class Defines
    {
        public static class BankFlags
        {
            public enum BankFuelFlow_DecQtty
            {
                Dez = 1,
                Cem = 2,
            }
        }
    }

    /// <summary>
    /// The same decimal-quantity values as plain ints, for comparing with the int flag directly.
    /// </summary>
    public static class AuxOutFlags2_Inj_BankFuelFlowDecQttyEnum
    {
        public const int _1 = 1;
        public const int _2 = 2;
    }
}
