/*
 * Sorts measures into unit kinds in a table built once, then looks up the display unit on every
 * call: the log's own unit when AppConfig.DataloggerUnitsECU is set, otherwise the unit chosen for
 * that kind. GetUnitToDatalogger and GetValueToDatalogger both go through DisplayUnit, so a symbol
 * and a converted value match when the settings don't change between the two calls. Values already
 * converted keep their old unit after a settings change. Measures with no kind keep their value;
 * their symbol comes from FIXED_UNITS, or is empty.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System.Collections.Generic;
using System.Linq;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;

namespace CalbeTro.Utils
{
    /// <summary>
    /// What the chart shows for a measure: its title, its unit and its values in the units chosen
    /// in AppConfig. Pressure, temperature, lambda and speed channels follow the units menu unless
    /// AppConfig.DataloggerUnitsECU keeps the log's own units; every other channel is shown as
    /// logged.
    /// </summary>
    public static class MeasureTypeUtils
    {
        enum UnitKind { None, Pressure, Temperature, Lambda, Speed }

        /// <summary>
        /// Filled only by the static constructor and only read afterwards.
        /// </summary>
        static readonly Dictionary<MeasureTypeEnum, UnitKind> KINDS = new Dictionary<MeasureTypeEnum, UnitKind>();

        // Units of a few common channels that have no unit choice.
        static readonly Dictionary<MeasureTypeEnum, string> FIXED_UNITS = new Dictionary<MeasureTypeEnum, string>
        {
            { MeasureTypeEnum.RPMIndex, "rpm" }, { MeasureTypeEnum.RPM2Index, "rpm" }, { MeasureTypeEnum.DisplayRPMIndex, "rpm" },
            { MeasureTypeEnum.DriveShaftRPMIndex, "rpm" }, { MeasureTypeEnum.InputShaftRPMIndex, "rpm" },
            { MeasureTypeEnum.TPSIndex, "%" }, { MeasureTypeEnum.PedalPosIndex, "%" },
            { MeasureTypeEnum.InjBankADutyIndex, "%" }, { MeasureTypeEnum.InjBankBDutyIndex, "%" },
            { MeasureTypeEnum.VBatIndex, "V" }, { MeasureTypeEnum.IgnAdvanceIndex, "°" },
        };

        /// <summary>
        /// Runs once, before the first use of the class.
        /// </summary>
        static MeasureTypeUtils()
        {
            // A measure listed under more than one kind keeps the last kind it was given, because
            // Add overwrites entries.
            Add(UnitKind.Pressure, MeasureTypeEnum.MAPIndex, MeasureTypeEnum.OilPressureIndex, MeasureTypeEnum.FuelPressureIndex,
                MeasureTypeEnum.WaterPressureIndex, MeasureTypeEnum.WastedGatePressureIndex, MeasureTypeEnum.NitroPressureIndex,
                MeasureTypeEnum.NitroPressure_2_Index, MeasureTypeEnum.ClutchPressureIndex, MeasureTypeEnum.BrakePressureIndex,
                MeasureTypeEnum.BoostCtrler_PressureIndex, MeasureTypeEnum.BoostCtrler_Target_PressureIndex, MeasureTypeEnum.BackPressure_Index,
                MeasureTypeEnum.TransmissionPressure_Index, MeasureTypeEnum.TorqueConvertPressure_Index, MeasureTypeEnum.CompAir_Press_Index,
                MeasureTypeEnum.EGate_MapTarget_Index);
            Add(UnitKind.Temperature, MeasureTypeEnum.AirTempIndex, MeasureTypeEnum.EngineTempIndex, MeasureTypeEnum.Fuel_Temperature_Index,
                MeasureTypeEnum.OilTemperature_Index, MeasureTypeEnum.IntercoolerTemperature_Index, MeasureTypeEnum.TransmissionTemperature_Index,
                MeasureTypeEnum.WaterTemperature_Index, MeasureTypeEnum.TrackTemperature_Index, MeasureTypeEnum.TireTemperature_FL_Index,
                MeasureTypeEnum.TireTemperature_FR_Index, MeasureTypeEnum.TireTemperature_RL_Index, MeasureTypeEnum.TireTemperature_RR_Index,
                MeasureTypeEnum.Left_Bank_EGTIndex, MeasureTypeEnum.Right_Bank_EGTIndex, MeasureTypeEnum.Exhaust_EGTIndex);
            Add(UnitKind.Lambda, MeasureTypeEnum.Lambda1Index, MeasureTypeEnum.Lambda2Index, MeasureTypeEnum.LambdaTargetIndex,
                MeasureTypeEnum.Left_Bank_O2Index, MeasureTypeEnum.Right_Bank_O2Index, MeasureTypeEnum.Exhaust_O2Index);
            Add(UnitKind.Speed, MeasureTypeEnum.WheelSpeed1Index, MeasureTypeEnum.WheelSpeed2Index, MeasureTypeEnum.WheelSpeed_FLIndex,
                MeasureTypeEnum.WheelSpeed_FRIndex, MeasureTypeEnum.WheelSpeed_RLIndex, MeasureTypeEnum.WheelSpeed_RRIndex,
                MeasureTypeEnum.WheelSpeed_FrontIndex, MeasureTypeEnum.WheelSpeed_RearIndex, MeasureTypeEnum.SpeedAccelCalcIndex);

            // The per-cylinder sensors, Cylinder_1_EGTIndex .. Cylinder_16_O2Index.
            for (int c = 1; c <= 16; c++)
            {
                // Enum.Parse throws if any of these names is missing, and a static constructor
                // that throws makes every later use of the class fail; for c = 3 the names are
                // Cylinder_3_EGTIndex and Cylinder_3_O2Index.
                Add(UnitKind.Temperature, (MeasureTypeEnum)System.Enum.Parse(typeof(MeasureTypeEnum), $"Cylinder_{c}_EGTIndex"));
                Add(UnitKind.Lambda, (MeasureTypeEnum)System.Enum.Parse(typeof(MeasureTypeEnum), $"Cylinder_{c}_O2Index"));
            }
        }

        static void Add(UnitKind kind, params MeasureTypeEnum[] measures)
        {
            // The indexer replaces an existing entry instead of throwing on a duplicate.
            foreach (var m in measures) KINDS[m] = kind;
        }

        // The unit a channel is shown in, or null when it is shown as logged.
        static Units.AppUnitsEnum? DisplayUnit(MeasureTypeEnum measure)
        {
            // Null makes callers fall back to a fixed symbol and leave the value unchanged.
            if (!KINDS.TryGetValue(measure, out UnitKind kind)) return null;
            // The log's units are bar, °C, lambda and km/h, and Units.Convert passes all four
            // through unchanged; only the symbol is affected.
            if (AppConfig.DataloggerUnitsECU) return LogUnit(kind);

            switch (kind)
            {
                case UnitKind.Pressure: return AppConfig.DefaultPress;
                case UnitKind.Temperature: return AppConfig.DefaultTemp;
                case UnitKind.Lambda: return AppConfig.DefaultSonda;
                // Only the Speed kind reaches this branch.
                default: return AppConfig.DefaultSpeed;
            }
        }

        static Units.AppUnitsEnum LogUnit(UnitKind kind)
        {
            switch (kind)
            {
                case UnitKind.Pressure: return Units.AppUnitsEnum.Press_BAR;
                case UnitKind.Temperature: return Units.AppUnitsEnum.Temp_Celsius;
                case UnitKind.Lambda: return Units.AppUnitsEnum.Oxy_Lambda;
                default: return Units.AppUnitsEnum.Speed_KMH;
            }
        }

        /// <summary>The measure's name from the app's strings (MeasureTypeEnum_name), or that key when it has no text.</summary>
        public static string GetMeasureTitle(MeasureTypeEnum measure, Adjust adjust)
        {
            return measure.Translate();
        }

        public static string GetUnitToDatalogger(MeasureTypeEnum measure, Adjust adjust)
        {
            Units.AppUnitsEnum? unit = DisplayUnit(measure);
            // With DefaultPress = Press_PSI, MAPIndex gives "psi"; RPMIndex has no kind and gives
            // "rpm"; a measure in neither table gives "".
            if (unit.HasValue) return Units.Symbol(unit.Value);
            return FIXED_UNITS.TryGetValue(measure, out string symbol) ? symbol : "";
        }

        /// <summary>A logged value (or, with isOffset, a difference of values) in the channel's display unit.</summary>
        public static double GetValueToDatalogger(MeasureTypeEnum measure, double value, Adjust adjust, bool isOffset)
        {
            Units.AppUnitsEnum? unit = DisplayUnit(measure);
            // With Temp_Fahrenheit, an EngineTempIndex value of 80 becomes 80 × 1.8 + 32 = 176,
            // while an offset of 10 becomes 18; with Oxy_AFR, a lambda of 1.0 becomes 14.7.
            return unit.HasValue ? Units.Convert(unit.Value, value, isOffset) : value;
        }

        public static int NumberDecimalDigits(MeasureTypeEnum measure, Adjust adjust)
        {
            return MeasureValueUtils.GetNumberDecimalDigits(measure, adjust);
        }
    }
}
