namespace CalbeTro
{
    /// <summary>
    /// Display units. Logs hold pressure in bar, temperature in °C, mixture as lambda and speed in
    /// km/h; the other unit of each pair is converted from those.
    /// </summary>
    public static class Units
    {
        public enum AppUnitsEnum
        {
            Press_BAR,
            Press_PSI,
            Temp_Celsius,
            Temp_Fahrenheit,
            Oxy_Lambda,
            Oxy_AFR,
            Speed_KMH,
            Speed_MPH,
        }

        public const double PSI_PER_BAR = 14.5037738;
        public const double AFR_PER_LAMBDA = 14.7;      // gasoline stoichiometric ratio
        public const double KM_PER_MILE = 1.609344;

        /// <summary>
        /// Converts a value from the log's unit to the given one. An offset (a difference between
        /// two values) only scales: 10 °C more is 18 °F more, not 50 °F.
        /// </summary>
        public static double Convert(AppUnitsEnum unit, double value, bool isOffset)
        {
            switch (unit)
            {
                case AppUnitsEnum.Press_PSI: return value * PSI_PER_BAR;
                case AppUnitsEnum.Temp_Fahrenheit: return isOffset ? value * 1.8 : value * 1.8 + 32;
                case AppUnitsEnum.Oxy_AFR: return value * AFR_PER_LAMBDA;
                case AppUnitsEnum.Speed_MPH: return value / KM_PER_MILE;
                default: return value;
            }
        }

        public static string Symbol(AppUnitsEnum unit)
        {
            switch (unit)
            {
                case AppUnitsEnum.Press_BAR: return "bar";
                case AppUnitsEnum.Press_PSI: return "psi";
                case AppUnitsEnum.Temp_Celsius: return "°C";
                case AppUnitsEnum.Temp_Fahrenheit: return "°F";
                case AppUnitsEnum.Oxy_Lambda: return "λ";
                case AppUnitsEnum.Oxy_AFR: return "AFR";
                case AppUnitsEnum.Speed_KMH: return "km/h";
                default: return "mph";
            }
        }
    }
}
