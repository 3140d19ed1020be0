/*
 * Supplies per-sensor-type starting values for an input sensor. These are a table of number pairs
 * chosen by sensor type, a default configuration record looked up in the class's
 * Sensor_DefaultConfig collection, and a divisor and conversion factor worked out from the
 * instance's SensorDivider and MeasureType. GetDefaultTable and GetDefaultConfig are static and
 * need only a sensor type, so they can run without an InSensor instance. The one exception is the
 * traction-control table, which also needs an Adjust whose Config supplies its keys.
 * GetDivisorEnum and GetFatorConversion read instance state and repeat the same divisor lookup, so
 * any change to how the divisor is obtained has to be made in both.
 */
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.IOSensors.IN
{
    public partial class InSensor
    {
        /// <summary>
        /// A new list is built on every call, so a caller may edit the returned table without
        /// affecting anyone else's copy. Every fixed table lists its first values in ascending
        /// order. Second values may rise or fall: the two Temp tables and the EGate RevB table fall
        /// as keys rise. Only the traction-control case reads ajuste, so every other sensor type
        /// works with any ajuste, including null.
        /// </summary>
        public static List<KeyValuePair<double, double>> GetDefaultTable(SensorTypeEnum sensorType, Adjust ajuste)
        {
            // This list is what unhandled sensor types get back, so the result is never null but
            // can hold zero pairs.
            var result = new List<KeyValuePair<double, double>>();

            switch (sensorType)
            {
                // Every GM table starts at (0, -1). This one ends at key 5.01, the only fixed key
                // above 5 in the method, and its four second values climb from -1 to 0.05.
                case SensorTypeEnum.P_GM1bar_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0, -1), new KeyValuePair<double, double>(0.01, -0.9), new KeyValuePair<double, double>(0.508, -0.8), new KeyValuePair<double, double>(5.01, 0.05) };
                    break;
                // Five pairs ending at (5, 0.089). Between (0.298, -0.8) and (4.795, 0.05), the
                // second value rises 0.85 over a key span of 4.497.
                case SensorTypeEnum.P_GM1b05_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0, -1), new KeyValuePair<double, double>(0.034, -0.85), new KeyValuePair<double, double>(0.298, -0.8), new KeyValuePair<double, double>(4.795, 0.05), new KeyValuePair<double, double>(5, 0.089) };
                    break;
                // Same keys as the previous table except the second point at 0.049. Here the
                // second value reaches 1 at key 4.795 and 1.082 at key 5.
                case SensorTypeEnum.P_GM2bar_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0, -1), new KeyValuePair<double, double>(0.049, -0.9), new KeyValuePair<double, double>(0.298, -0.8), new KeyValuePair<double, double>(4.795, 1), new KeyValuePair<double, double>(5, 1.082) };
                    break;
                // Only four pairs, with nothing listed between (0, -1) and (0.269, -0.8). The
                // value 2 is reached at key 4.927.
                case SensorTypeEnum.P_GM3bar_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0, -1), new KeyValuePair<double, double>(0.269, -0.8), new KeyValuePair<double, double>(4.927, 2), new KeyValuePair<double, double>(5, 2.044) };

                    break;
                // This table leaves -1 sooner than the other GM tables: -0.6 at key 0.2 and -0.4
                // at 0.283, then 2 at 4.805.
                case SensorTypeEnum.P_GM3b05_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0, -1), new KeyValuePair<double, double>(0.2, -0.6), new KeyValuePair<double, double>(0.283, -0.4), new KeyValuePair<double, double>(4.805, 2), new KeyValuePair<double, double>(5, 2.103) };

                    break;

                // PS10A and PS10B share the end point (5, 10) and differ only in the starting key.
                // A line from key 0 has slope 10/5 = 2, while one from key 1 has slope 10/4 = 2.5.
                case SensorTypeEnum.PS10A:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0, 0), new KeyValuePair<double, double>(5, 10) };
                    break;
                case SensorTypeEnum.PS10B:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(1, 0), new KeyValuePair<double, double>(5, 10) };

                    break;
                // Same starting key as PS10B but twice the end value. From (1, 0) to (5, 20) the
                // slope is 20/4 = 5.
                case SensorTypeEnum.PS20:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(1, 0), new KeyValuePair<double, double>(5, 20) };

                    break;
                // This and the next two tables share keys 0.5 and 4.5, a span of 4, so each slope
                // is the end value divided by 4. That gives 2.068/4 = 0.517 here, 10.342/4 ≈ 2.586
                // and 20.684/4 = 5.171.
                case SensorTypeEnum.P_PS30Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.5, 0), new KeyValuePair<double, double>(4.5, 2.068) };

                    break;
                case SensorTypeEnum.PS150_PSI:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.5, 0), new KeyValuePair<double, double>(4.5, 10.342) };

                    break;
                case SensorTypeEnum.PS300_PSI:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.5, 0), new KeyValuePair<double, double>(4.5, 20.684) };

                    break;
                // Unlike its neighbours, this table ends at key 4.301 rather than 4.5. The slope
                // is therefore 32.767/3.801 ≈ 8.621.
                case SensorTypeEnum.P_PS500_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.5, 0), new KeyValuePair<double, double>(4.301, 32.767) };

                    break;

                // The key span 1..5 gives 1450/4 = 362.5 per unit. The next two tables use
                // 0.5..4.5 instead, giving 1500/4 = 375 and 3000/4 = 750.
                case SensorTypeEnum.PSI_1450:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(1, 0), new KeyValuePair<double, double>(5, 1450) };
                    break;
                case SensorTypeEnum.PSI_1500:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.5, 0), new KeyValuePair<double, double>(4.5, 1500) };

                    break;
                case SensorTypeEnum.PSI_3000_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.5, 0), new KeyValuePair<double, double>(4.5, 3000) };

                    break;
                // Nineteen pairs. The first two both have value 0, so keys 0 and 0.05 give the
                // same result. After key 0.765, the last pair jumps to key 5 while the value only
                // moves from 7.8 to 8.
                case SensorTypeEnum.VDO:
                    result = new List<KeyValuePair<double, double>>() {
                        new KeyValuePair<double, double>(0, 0),
                        new KeyValuePair<double, double>(0.05, 0),
                        new KeyValuePair<double, double>(0.144, 0.5),
                        new KeyValuePair<double, double>(0.204, 1.0),
                        new KeyValuePair<double, double>(0.273, 1.5),
                        new KeyValuePair<double, double>(0.326, 2.0),
                        new KeyValuePair<double, double>(0.380, 2.5),
                        new KeyValuePair<double, double>(0.439, 3.0),
                        new KeyValuePair<double, double>(0.487, 3.5),
                        new KeyValuePair<double, double>(0.530, 4.0),
                        new KeyValuePair<double, double>(0.570, 4.5),
                        new KeyValuePair<double, double>(0.618, 5.0),
                        new KeyValuePair<double, double>(0.651, 5.5),
                        new KeyValuePair<double, double>(0.683, 6.0),
                        new KeyValuePair<double, double>(0.708, 6.5),
                        new KeyValuePair<double, double>(0.731, 7.0),
                        new KeyValuePair<double, double>(0.760, 7.5),
                        new KeyValuePair<double, double>(0.765, 7.8),
                        new KeyValuePair<double, double>(5,8)};
                    break;
                // The key range is symmetric around 2.5, where a line between the two points gives
                // 0. The slope is 2/4 = 0.5.
                case SensorTypeEnum.PanVacuumSensor_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.5, -1), new KeyValuePair<double, double>(4.5, 1) };

                    break;
                // The three shock tables all run from (0, 0) to key 5. Their end values, 101.6,
                // 152.4 and 203.2, rise by 50.8 from one table to the next, giving slopes of
                // 20.32, 30.48 and 40.64.
                case SensorTypeEnum.ShockSensor_4pol_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0, 0), new KeyValuePair<double, double>(5, 101.6) };

                    break;
                case SensorTypeEnum.ShockSensor_6pol_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0, 0), new KeyValuePair<double, double>(5, 152.4) };

                    break;
                case SensorTypeEnum.ShockSensor_8pol_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0, 0), new KeyValuePair<double, double>(5, 203.2) };

                    break;
                // Eleven pairs with second values falling as keys rise: 180 at key 0, 0 at 4.557,
                // and -20 at 4.788. Any code that expects a rising second value does not fit this
                // table.
                case SensorTypeEnum.TempFiat:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0,180),
                                                                              new KeyValuePair<double, double>(0.354,130),
                                                                              new KeyValuePair<double, double>(0.778,100),
                                                                              new KeyValuePair<double, double>(1.068,90),
                                                                              new KeyValuePair<double, double>(1.382,80),
                                                                              new KeyValuePair<double, double>(1.781,70),
                                                                              new KeyValuePair<double, double>(2.314,60),
                                                                              new KeyValuePair<double, double>(3.268,40),
                                                                              new KeyValuePair<double, double>(3.879,20),
                                                                              new KeyValuePair<double, double>(4.557,0),
                                                                              new KeyValuePair<double, double>(4.788,-20)};
                    break;
                // Shares TempFiat's second values point for point (180, 130, … -20) and its key
                // 3.879 for value 20. Every other key differs, for example 0.747 here against
                // 0.778 for the value 100.
                case SensorTypeEnum.TempGM:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0,180),
                                                                              new KeyValuePair<double, double>(0.356,130),
                                                                              new KeyValuePair<double, double>(0.747,100),
                                                                              new KeyValuePair<double, double>(0.960,90),
                                                                              new KeyValuePair<double, double>(1.238,80),
                                                                              new KeyValuePair<double, double>(1.581,70),
                                                                              new KeyValuePair<double, double>(1.988,60),
                                                                              new KeyValuePair<double, double>(2.955,40),
                                                                              new KeyValuePair<double, double>(3.879,20),
                                                                              new KeyValuePair<double, double>(4.512,0),
                                                                              new KeyValuePair<double, double>(4.806,-20)};
                    break;
                // Twenty-one pairs with values from -50 to 150 in steps of 10. The lowest key is
                // 2.544, so nothing below it is listed. The first key gap is 0.120 and the last is
                // 0.037, so each step of 10 covers less key range near the top.
                case SensorTypeEnum.T_SS300_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(2.544,-50),
                                                                          new KeyValuePair<double, double>(2.664,-40),
                                                                          new KeyValuePair<double, double>(2.778,-30),
                                                                          new KeyValuePair<double, double>(2.890,-20),
                                                                          new KeyValuePair<double, double>(2.997,-10),
                                                                          new KeyValuePair<double, double>(3.099,0),
                                                                          new KeyValuePair<double, double>(3.196,10),
                                                                          new KeyValuePair<double, double>(3.289,20),
                                                                          new KeyValuePair<double, double>(3.377,30),
                                                                          new KeyValuePair<double, double>(3.460,40),
                                                                          new KeyValuePair<double, double>(3.537,50),
                                                                          new KeyValuePair<double, double>(3.611,60),
                                                                          new KeyValuePair<double, double>(3.680,70),
                                                                          new KeyValuePair<double, double>(3.745,80),
                                                                          new KeyValuePair<double, double>(3.806,90),
                                                                          new KeyValuePair<double, double>(3.864,100),
                                                                          new KeyValuePair<double, double>(3.918,110),
                                                                          new KeyValuePair<double, double>(3.968,120),
                                                                          new KeyValuePair<double, double>(4.016,130),
                                                                          new KeyValuePair<double, double>(4.049,140),
                                                                          new KeyValuePair<double, double>(4.086,150)};
                    break;
                // A straight run from (0, 0) to (5, 1000), a slope of 200 per unit of key.
                case SensorTypeEnum.ETM1:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.0, 0), new KeyValuePair<double, double>(5, 1000) };
                    break;
                // Shifter_5Vdc, SondaNarrow and StrainGauge all use (0, 0) to (5, 5). On the line
                // between these points, the second value equals the key, for example 2.5 gives
                // 2.5.
                case SensorTypeEnum.Shifter_5Vdc:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.0, 0), new KeyValuePair<double, double>(5, 5) };
                    break;
                // Keys come from ajuste.Config.TractionCtrl_Analog_Levels at indexes 0 to 5. This
                // means ajuste and its Config must be non-null and the levels must hold at least
                // six entries. The second values are fixed at 1 to 6 in index order. Keys are
                // taken as stored, so this table is ascending only if the stored levels are.
                case SensorTypeEnum.TractionCtrl_AnalogSw_Index:
                    result = new List<KeyValuePair<double, double>>() {
                        new KeyValuePair<double, double>(ajuste.Config.TractionCtrl_Analog_Levels[0], 1),

                        new KeyValuePair<double, double>(ajuste.Config.TractionCtrl_Analog_Levels[1], 2),

                        new KeyValuePair<double, double>(ajuste.Config.TractionCtrl_Analog_Levels[2], 3),

                        new KeyValuePair<double, double>(ajuste.Config.TractionCtrl_Analog_Levels[3], 4),

                        new KeyValuePair<double, double>(ajuste.Config.TractionCtrl_Analog_Levels[4], 5),

                        new KeyValuePair<double, double>(ajuste.Config.TractionCtrl_Analog_Levels[5], 6) };
                    break;
                case SensorTypeEnum.SondaNarrow:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0, 0), new KeyValuePair<double, double>(5, 5) };
                    break;
                case SensorTypeEnum.StrainGauge:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0, 0), new KeyValuePair<double, double>(5, 5) };
                    break;
                // Thirty-one pairs passing through (2.000, 1.00). Above that point, the second
                // values grow steeply: from 7.5 at key 2.848 to 32.00 at 3.000, a rise of 24.5
                // over 0.152 of key.
                case SensorTypeEnum.AlcoholO2:
                    result = new List<KeyValuePair<double, double>>(){new KeyValuePair<double, double>(0.059,0.28),
                                                                      new KeyValuePair<double, double>(0.529,0.44),
                                                                      new KeyValuePair<double, double>(0.772,0.52),
                                                                      new KeyValuePair<double, double>(1.008,0.58),
                                                                      new KeyValuePair<double, double>(1.150,0.63),
                                                                      new KeyValuePair<double, double>(1.291,0.68),
                                                                      new KeyValuePair<double, double>(1.433,0.72),
                                                                      new KeyValuePair<double, double>(1.551,0.76),
                                                                      new KeyValuePair<double, double>(1.659,0.80),
                                                                      new KeyValuePair<double, double>(1.764,0.85),
                                                                      new KeyValuePair<double, double>(1.882,0.91),
                                                                      new KeyValuePair<double, double>(2.000,1.00),
                                                                      new KeyValuePair<double, double>(2.093,1.11),
                                                                      new KeyValuePair<double, double>(2.188,1.25),
                                                                      new KeyValuePair<double, double>(2.283,1.43),
                                                                      new KeyValuePair<double, double>(2.377,1.66),
                                                                      new KeyValuePair<double, double>(2.424,1.80),
                                                                      new KeyValuePair<double, double>(2.472,1.97),
                                                                      new KeyValuePair<double, double>(2.519,2.18),
                                                                      new KeyValuePair<double, double>(2.565,2.43),
                                                                      new KeyValuePair<double, double>(2.613,2.75),
                                                                      new KeyValuePair<double, double>(2.661,3.15),
                                                                      new KeyValuePair<double, double>(2.706,3.67),
                                                                      new KeyValuePair<double, double>(2.731,4.03),
                                                                      new KeyValuePair<double, double>(2.755,4.45),
                                                                      new KeyValuePair<double, double>(2.778,4.95),
                                                                      new KeyValuePair<double, double>(2.803,5.6),
                                                                      new KeyValuePair<double, double>(2.848,7.5),
                                                                      new KeyValuePair<double, double>(2.896,11.42),
                                                                      new KeyValuePair<double, double>(2.967,23.35),
                                                                      new KeyValuePair<double, double>(3.000,32.00)
                    };
                    break;

                // Uses the same 31 second values as AlcoholO2, with different keys squeezed into
                // 0.641..2.700 instead of 0.059..3.000. Both tables meet at (2.000, 1.00), so the
                // two agree only at that point.
                case SensorTypeEnum.AlcoholO2_Bosch:
                    result = new List<KeyValuePair<double, double>>(){new KeyValuePair<double, double>(0.641,0.28),
                                                                      new KeyValuePair<double, double>(0.970,0.44),
                                                                      new KeyValuePair<double, double>(1.140,0.52),
                                                                      new KeyValuePair<double, double>(1.306,0.58),
                                                                      new KeyValuePair<double, double>(1.405,0.63),
                                                                      new KeyValuePair<double, double>(1.503,0.68),
                                                                      new KeyValuePair<double, double>(1.603,0.72),
                                                                      new KeyValuePair<double, double>(1.686,0.76),
                                                                      new KeyValuePair<double, double>(1.761,0.80),
                                                                      new KeyValuePair<double, double>(1.835,0.85),
                                                                      new KeyValuePair<double, double>(1.917,0.91),
                                                                      new KeyValuePair<double, double>(2.000,1.00),
                                                                      new KeyValuePair<double, double>(2.065,1.11),
                                                                      new KeyValuePair<double, double>(2.132,1.25),
                                                                      new KeyValuePair<double, double>(2.198,1.43),
                                                                      new KeyValuePair<double, double>(2.264,1.66),
                                                                      new KeyValuePair<double, double>(2.297,1.80),
                                                                      new KeyValuePair<double, double>(2.330,1.97),
                                                                      new KeyValuePair<double, double>(2.363,2.18),
                                                                      new KeyValuePair<double, double>(2.395,2.43),
                                                                      new KeyValuePair<double, double>(2.429,2.75),
                                                                      new KeyValuePair<double, double>(2.462,3.15),
                                                                      new KeyValuePair<double, double>(2.494,3.67),
                                                                      new KeyValuePair<double, double>(2.512,4.03),
                                                                      new KeyValuePair<double, double>(2.528,4.45),
                                                                      new KeyValuePair<double, double>(2.544,4.95),
                                                                      new KeyValuePair<double, double>(2.562,5.6),
                                                                      new KeyValuePair<double, double>(2.594,7.5),
                                                                      new KeyValuePair<double, double>(2.627,11.42),
                                                                      new KeyValuePair<double, double>(2.677,23.35),
                                                                      new KeyValuePair<double, double>(2.700,32.00)
                        };
                    break;

                // All five SondaWide tables use keys 0.2 and 4.8, a span of 4.6. Here the slope is
                // (1.20 - 0.35)/4.6 ≈ 0.185. The 999 variant reaches (9.99 - 0.65)/4.6 ≈ 2.030.
                case SensorTypeEnum.SondaWide_035_120:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.200, 0.35), new KeyValuePair<double, double>(4.800, 1.20) };
                    break;
                case SensorTypeEnum.SondaWide_110:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.200, 0.59), new KeyValuePair<double, double>(4.800, 1.10) };
                    break;
                case SensorTypeEnum.SondaWide_130:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.200, 0.65), new KeyValuePair<double, double>(4.800, 1.30) };
                    break;
                case SensorTypeEnum.SondaWide_400:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.200, 0.65), new KeyValuePair<double, double>(4.800, 4.00) };
                    break;
                case SensorTypeEnum.SondaWide_999:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.200, 0.65), new KeyValuePair<double, double>(4.800, 9.99) };
                    break;
                // MapOut and MAPBoost share the values -1 and 6 but end at keys 4.8 and 4.7
                // respectively. Their slopes are 7/4.6 ≈ 1.522 and 7/4.5 ≈ 1.556, so the two
                // tables are not interchangeable.
                case SensorTypeEnum.MapOut:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.200, -1.00), new KeyValuePair<double, double>(4.800, 6.00) };
                    break;
                // Starts at key 1.000 rather than near 0. The line from (1, 0) to (4.8, 15) has
                // slope 15/3.8 ≈ 3.947.
                case SensorTypeEnum.RideHeight:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(1.000, 0.00), new KeyValuePair<double, double>(4.800, 15.00) };
                    break;
                // Symmetric around key 2.5, which gives 0 on the line between the points. The
                // slope is 200/4 = 50.
                case SensorTypeEnum.YawRate100:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.5, -100), new KeyValuePair<double, double>(4.5, 100) };
                    break;
                case SensorTypeEnum.MAPBoost:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.2, -1), new KeyValuePair<double, double>(4.7, 6) };
                    break;
                // Rises from 0 at key 0.5 to 150 at key 2, a slope of 100. The RevB table below
                // runs the other way, from 150 at 0.538 to 0 at 2.63, a slope of about -71.7.
                case SensorTypeEnum.EGateTempSensor_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.5, 0), new KeyValuePair<double, double>(2, 150) };
                    break;
                case SensorTypeEnum.EGateTempSensorRevB_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0.538, 150), new KeyValuePair<double, double>(2.63, 0) };
                    break;
                // Every sensor type in this group gets the same single pair (0, 0). One point
                // fixes no slope, so these types get no usable scaling from this table.
                case SensorTypeEnum.Button_ActiveLo_Index:
                case SensorTypeEnum.Button_ActiveHi_Index:
                case SensorTypeEnum.Button_ActiveLo_PU_Index:
                case SensorTypeEnum.Button_ActiveHi_PU_Index:
                case SensorTypeEnum.FrequencyRisingEdge:
                case SensorTypeEnum.FrequencyFallingEdge:
                case SensorTypeEnum.FrequencyRisingEdgePU:
                case SensorTypeEnum.FrequencyFallingEdgePU:
                case SensorTypeEnum.MSDCutOut:
                case SensorTypeEnum.GearSensor:
                case SensorTypeEnum.PWM_ActiveHi:
                case SensorTypeEnum.PWM_ActiveLo:
                case SensorTypeEnum.PWM_ActiveHiPU:
                case SensorTypeEnum.PWM_ActiveLoPU:
                case SensorTypeEnum.FlexFuel_Index:
                case SensorTypeEnum.CamPos_ActiveHi_Index:
                case SensorTypeEnum.CamPos_ActiveLo_Index:
                case SensorTypeEnum.CamPos_MultiHi_Index:
                case SensorTypeEnum.ExtIgn_Hi_Index:
                case SensorTypeEnum.ExtIgn_Lo_Index:
                case SensorTypeEnum.GearSensorPullUp:
                case SensorTypeEnum.CamPos_ActiveHiNPu_Index:
                case SensorTypeEnum.CamPos_ActiveLoNPu_Index:
                case SensorTypeEnum.CamPos_MultiHiNPu_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0, 0) };
                    break;
                // Runs from (0, 0) to (5, 50), a slope of 10 per unit of key.
                case SensorTypeEnum.FuelLevelSensor_Index:
                    result = new List<KeyValuePair<double, double>>() { new KeyValuePair<double, double>(0, 0), new KeyValuePair<double, double>(5, 50) };
                    break;
                // Unlisted sensor types leave result as the empty list created at the top.
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Takes the first entry in Sensor_DefaultConfig whose SensorType matches. If there is
        /// none, it falls back to the first entry for SensorTypeEnum.Nenhum, so that collection is
        /// expected to hold a Nenhum entry. If neither lookup matches, defaultConfig is still null
        /// when GetDigitalFilterByMeasure is reached.
        /// </summary>
        public static SensorDefaultConfig GetDefaultConfig(SensorTypeEnum sensorType, MeasureTypeEnum measure)
        {
            // When several entries share a sensor type, only the first in collection order is
            // used.
            SensorDefaultConfig defaultConfig = Sensor_DefaultConfig.Where(x => x.SensorType == sensorType)?.FirstOrDefault();

            if (defaultConfig == null)
            {
                defaultConfig = Sensor_DefaultConfig.Where(x => x.SensorType == SensorTypeEnum.Nenhum)?.FirstOrDefault();
            }

            // measure affects the result only through this call. Whatever
            // GetDigitalFilterByMeasure returns is discarded, and the looked-up entry itself is
            // returned.
            defaultConfig.GetDigitalFilterByMeasure(measure);

            return defaultConfig;
        }

        /// <summary>
        /// Starts from DivisorEnum.DECIMAIS_ZERO and passes it to SensorDivider.TryParseEnum,
        /// returning whatever that call gives back. GetFatorConversion repeats these two steps
        /// rather than calling this method, so the two must be kept in step.
        /// </summary>
        public DivisorEnum GetDivisorEnum()
        {
            DivisorEnum div = DivisorEnum.DECIMAIS_ZERO;
            div = SensorDivider.TryParseEnum<DivisorEnum>(div);
            return div;
        }

        /// <summary>
        /// Obtains the divisor the same way GetDivisorEnum does. It then hands the divisor and the
        /// instance's MeasureType to the two-argument GetFatorConversion, whose result is returned
        /// unchanged.
        /// </summary>
        public int GetFatorConversion()
        {
            DivisorEnum div = DivisorEnum.DECIMAIS_ZERO;
            div = SensorDivider.TryParseEnum<DivisorEnum>(div);
            return GetFatorConversion(MeasureType, div);

        }

    }
}
