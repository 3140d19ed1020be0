/*
 * Packs the engine configuration held in Ajuste.Config into one ByteArray, in a fixed field order
 * marked by the position comments beside each write. Most real-valued settings become integers by
 * dividing by a resolution step of 0.1, 0.01 or 0.001 and converting with Convert.ToInt16, which
 * rounds to the nearest integer; counts and RPM values are converted without scaling. Flag groups
 * and tables come from the same class's *_GetBuffer helpers and are written at their places in the
 * sequence. Arrays are written element by element in index order. Two injector-flow totals are
 * multiplied rather than divided, by a factor chosen from decimal-count flags read just before
 * they are written.
 */
using System;

using FTManager_Bll.Util;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_132 : IConverter
    {

        /// <summary>
        /// Builds the configuration block by writing every setting in the order of the position
        /// comments, then returns it; Ajuste.Config is only read here, never assigned. The firing
        /// order, gear tables, shift alerts and nitro stage delays are written with loops bounded
        /// by each array's Length, not by the span in their comment. An array longer or shorter
        /// than that span moves every later field. The first value that does not fit its target
        /// type makes a Convert call throw, so either a complete buffer is returned or none at all.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Starts empty, and the position numbers in the comments advance with each write.
            // Inserting, removing or reordering any Add call below shifts every field after it, so
            // the receiver would read values at the wrong positions.
            ByteArray buffer = new ByteArray();

            // Every write is inside this one try block. A failure in any *_GetBuffer helper or in
            // any Convert call stops the build at that point. For example, Convert.ToInt16 throws
            // OverflowException when MaxPress is 33.0, because 33.0 / 0.001 is about 33000, above
            // the Int16 limit of 32767. Rounding is to nearest with halves to even, so an exact
            // quotient of 12.5 is written as 12, and a quotient that lands at 124.9999… from
            // floating-point division still becomes 125.
            try
            {
                // 02 - 03
                buffer.Add(EngineFlags_GetBuffer());

                // 04 - 07
                buffer.Add(InjAngleTable_GetBuffer());

                // 8
                buffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));

                // 9
                buffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));

                // 10 - 13
                buffer.Add(IgnAngleTable_GetBuffer());

                // 14
                buffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));

                // 15
                buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));

                // 16, 17
                buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));

                // 18
                buffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));

                // 19
                buffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));

                // 20
                buffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));

                // 21
                buffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));

                // 22 - 29
                buffer.Add(WheelGapTable_GetBuffer());

                // 30 - 31
                buffer.Add(EditionModeFlags_GetBuffer());

                // 32 33
                buffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));

                // 34
                buffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));

                // 35
                buffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM));

                // 36
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));

                // 37
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));

                // 38
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));

                // 39
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));

                // 40
                buffer.Add(LaunchControlFlags_GetBuffer());

                // 41 / 42
                buffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
                // The Bank B output count comes directly after the Bank A count under the shared
                // "41 / 42" comment, so it holds position 42. Swapping these two lines would
                // exchange the two banks' values on the receiving side.
                buffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));

                // 43 - 50
                for (int idx = 0; idx < Ajuste.Config.FiringOrder.Length; idx++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[idx]));

                // 51
                buffer.Add(ThrottleEtcFlags_GetBuffer());

                // 52
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));

                // 53
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));

                // 54
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));

                // 55
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));

                // 56
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));

                // 57
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));

                // 58
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));

                // 59
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));

                // 60
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));

                // 61
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));

                // 62 
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));

                // 63
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));

                // 64
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));

                // 65
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));

                // 66 
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));

                // 67
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));

                // 68
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));

                // 69
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));

                // 70 
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));

                // 71
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));

                // 72 - 73
                buffer.Add(IdleFlags_GetBuffer());

                // 74
                buffer.Add(Convert.ToInt16(Ajuste.Config.MaxStep));

                // 75
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));

                // 76
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));

                // 77
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));

                // 78
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));

                // 79
                buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));

                // 80
                buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));

                // 81
                buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));

                // 82
                buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));

                // 83
                buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));

                // 84
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));

                // 85
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));

                // 86
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));

                // 87
                buffer.Add(AuxOutFlags_GetBuffer());

                // 88
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));

                // 89
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));

                // 90
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));

                // 91
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));

                // 92
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));

                // 93
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));

                // 94
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));

                // 95
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));

                // 96 97
                buffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));
                // The wheel bias and peak settings are converted with Convert.ToByte rather than
                // Convert.ToInt16. This selects a different Add overload and limits the accepted
                // range to 0–255; a value outside it throws OverflowException. WheelPeak follows
                // WheelBias under the "96 97" comment.
                buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));

                // 98 99
                buffer.Add(Convert.ToByte(Ajuste.Config.CamBias));
                // The cam bias and peak pair follows the same Byte rule as the wheel pair above
                // and fills the "98 99" positions in that order.
                buffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));

                // 100
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));

                // 101
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));

                // 102
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));

                // 103
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));

                // 104
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));

                // 105
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));

                // 106
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));

                // 107
                buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));

                // 108
                buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));

                // 109
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));

                // 110
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));

                // 111
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));

                // 112
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));

                // 113
                buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));

                // 114
                buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));

                // 115
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));

                // 116
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));


                // 117
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));

                // 118
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));

                // 119
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));

                // 120
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));

                // 121
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));

                // 122
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));

                // 123
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));

                // 124
                buffer.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));

                // 125
                buffer.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));

                // 126
                buffer.Add(AlertasFlags_GetBuffer());

                // 127
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));

                // 128
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));

                // 129
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));

                // 130
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));

                // 131
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));

                // 132
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));

                // 133
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));

                // 134
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));

                // 135
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));

                // 136
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));

                // 137
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));

                // 138
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));

                // 139
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));

                // 140
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));

                // 141
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));

                // 142
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));

                // 143
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));

                // 144
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));

                // 145
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));

                // 146
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));

                // 147
                buffer.Add(WheelFlags_GetBuffer());

                // 148
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));

                // 149
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));

                // 150
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));

                // 151
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));

                // 152
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));

                // 153
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));

                // 154
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));

                // 155
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));

                // 156
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));

                // 157
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));

                // 158
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));

                // 159
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));

                // 160
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));

                // 161
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));

                // 162
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));

                // 163
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));

                // 164
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));

                // 165
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));

                // 166
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));

                // 167
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));

                // 168
                buffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));

                // 169 - 176
                for (int idx = 0; idx < Ajuste.Config.GearRPMDrop.Length; idx++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[idx]));

                // 177
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));

                // 178
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));

                // 179 - 186
                for (int idx = 0; idx < Ajuste.Config.GearSpeedRatio.Length; idx++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[idx] / 0.01));

                // 187
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));

                // 188
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));

                // 189
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));

                // 190 - 193
                buffer.Add(GearRamps_GetBuffer());

                // 194
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));

                // 195
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));

                // 196
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));

                // 197
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));

                // 198
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));

                // 199
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));

                // 200
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));

                // 201
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));

                // 202 - 209
                for (int idx = 0; idx < Ajuste.Config.GearAnalogLevels.Length; idx++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[idx] / 0.01));

                // 210 211
                buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
                // CamPeakLo follows WheelPeakLo as a Byte, mirroring the wheel-then-cam order of
                // the earlier bias/peak pairs. Both accept only 0–255.
                buffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

                // 212 - 219
                for (int idx = 0; idx < Ajuste.Config.ShiftAlertOutRpmGear.Length; idx++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[idx]));

                // 220
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));

                // 221
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));

                // 222
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));

                // 223
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));

                // 224
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));

                // 225
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));

                // 226
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

                // Multiplier for the Bank A total flow. It stays 1 unless the decimal-count flag
                // selects 10 or 100.
                double decA = 1;
                // Multiplier for the Bank B total flow, chosen independently of Bank A from its
                // own flag.
                double DecB = 1;


                // Maps the Bank A decimal count to a power of ten: 2 gives 100 and 1 gives 10,
                // while 0 or any other value keeps 1. For example, a total flow of 12.34 with two
                // decimals is written as 1234. With one decimal, 12.34 becomes 123.4 and then
                // rounds to 123. With 100 as the factor, a flow above 327.67 overflows Int16 and
                // throws.
                if      (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) decA = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) decA = 10.0;


                // The same mapping for Bank B. The two banks can carry different decimal counts,
                // so the same flow can be written as different integers; for example, 50.5 becomes
                // 5050 for Bank A with two decimals and 505 for Bank B with one.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) DecB = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) DecB = 10.0;


                // 227
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * decA));

                // 228
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * DecB));

                // 229
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));

                // 230
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));

                // 231
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));

                // 232
                buffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));

                // 233
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));

                // 234 235 236 237 238 239 240 241
                for (int idx = 0; idx < Ajuste.Config.ShiftAlertRpmGear.Length; idx++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[idx]));

                // 242
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));

                // 243
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));

                // 244
                buffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));

                // 245
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));

                // 246 - 247
                buffer.Add(ProNitroFlags_GetBuffer());

                // 248
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));

                // 249 
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));

                // 250 - 253
                for (int idx = 0; idx < Ajuste.Config.ProNitroInjStagesDelay.Length; idx++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[idx] / 0.01));

                // 254 - 257
                for (int idx = 0; idx < Ajuste.Config.ProNitroIgnStagesDelay.Length; idx++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[idx] / 0.01));

                // 258
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));

                // 259
                buffer.Add(AuxOutFlags2_GetBuffer());

                // 260
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));

                // 261
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));

                // 262
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));

                // 263
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));

                // 264
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));

                // 265
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));

                // 266
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));

                // 267
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));

                // 268
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));

                // 269 270
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
                // The boost two-step PWM is the second value under "269 270", so it holds 270. It
                // uses the same 0.1 step as the nitro value before it; for example, 45.5 becomes
                // 455.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));

                // 271 272 273
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
                // The nitro two-step enrichment is the second of three values grouped under "271
                // 272 273", after the gear-change TPS enrichment. It holds 272 with a 0.1 step.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
                // The nitro two-step retard closes the three-value group at 273. It is scaled by
                // 0.1 like its neighbours, so 3.5 degrees becomes 35.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));

                // 274 275
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
                // The nitro maximum RPM follows the minimum under "274 275" and is written
                // unscaled. Any value above 32767 throws instead of wrapping.
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));

                // 276
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));

                // 277 278
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
                // The gear-change output pulse follows the output time under "277 278", both in
                // 0.01 steps. For example, 0.25 becomes 25, and the largest value that fits is
                // 327.67.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));

                // 279 - 282
                for (int idx = 0; idx < Ajuste.Config.ProNitroReturnDelay.Length; idx++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[idx] / 0.01));

                // 283
                buffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));

                // 284
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));

                // 285
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));

                // 286
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));

                // 287
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));

                // 288
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));

                // 289
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));

                // 290
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));

                // 291
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));

                // 292
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));

                // 293
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));

                // 294
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));

                // 295
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));

                // 296
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));

                // 297
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));

                // 298
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));

                // 299
                buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));

                // 300
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));

                // 301
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));

                // 302
                buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));

                // 303
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));

                // 304 305 
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
                // The two-step maximum cut level is written unscaled directly after the lock
                // minimum RPM, so it holds 305. The following "306" comment then covers the cut
                // range.
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));

                // 306  
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));

                // 307
                buffer.Add(InjLambdaSensorsFlags_GetBuffer());

                // 308
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));

                // 309
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));

                // 310
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));

                // 311
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));

                // 312
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));

                // 313
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));

                // 314
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));

                // 315
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));

                // 316
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));

                // 317
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));

                // 318
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));

                // 319
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));

                // 320
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));

                // 321
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));

                // 322 - 324
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
                // The wastegate gains use a 0.001 step, while the output frequency on the line
                // before is unscaled. All three fill the "322 - 324" positions in the order
                // frequency, P, I. For example, a P gain of 1.5 becomes 1500, and anything above
                // 32.767 overflows Int16.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));

                // 325
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));

                // 326
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));

                // 327
                buffer.Add(WstgtFlags_GetBuffer());
            }

            catch (Exception except)
            {
                // Passes the caught exception on to the caller, so a single unconvertible setting
                // ends the whole build. No partially filled buffer is returned.
                throw except;
            }

            // This point is reached only when every helper and conversion above succeeded, so the
            // returned buffer always holds the full sequence of settings.
            return buffer;
        }
    }
}
