/*
 * Flattens the tuning settings held in this.Ajuste.Config into one ByteArray by appending values
 * in a fixed sequence, so each setting is identified by its position rather than by any key. Most
 * scalar settings are divided by their resolution and rounded into signed 16-bit integers. A few
 * go in as unsigned 16-bit or single-byte values. Grouped bit flags and the angle and gap tables
 * come from the class's own helper methods, and array settings are written element by element in
 * loops. The two fuel-flow totals are scaled by a multiplier chosen from flag values, and the
 * order of the Add calls is the whole layout.
 */
using System;
using System.Security.Cryptography;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_131 : IConverter
    {

        /// <summary>
        /// Takes no arguments and reads everything from this.Ajuste.Config, so Ajuste and its
        /// Config must be set before the call; a null at either level raises a
        /// NullReferenceException at the first statement that reads it. WheelType, WheelTeeth and
        /// TwoStepSensor go through Convert.ToUInt16, which accepts 0 to 65535. The wheel and cam
        /// bias and peak values go through Convert.ToByte, which accepts 0 to 255. Each of these
        /// throws OverflowException outside its range, just as the Int16 conversions do outside
        /// theirs.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Holds the serialized output and is local to this call, so repeated calls never share
            // or reuse a buffer. Entries are only appended, never replaced or reordered
            // afterwards. A value's position is therefore set purely by how many Add calls and
            // helper results come before it, and inserting, removing or reordering any Add call
            // moves every later value to a different position.
            ByteArray ConvertConfigBuffer = new ByteArray();
            // Most numeric settings are turned into integer counts of their resolution by dividing
            // by it, then converted with Convert.ToInt16. That call rounds to the nearest whole
            // number, sends an exact half to the even neighbour, and throws OverflowException
            // outside -32768 to 32767. For example, a TwoStepIgnDeg of 12.5 divided by 0.1 gives
            // 125, and a MaxPress of 2.5 divided by 0.001 gives 2500. The divisor sets the usable
            // range: 0.001 allows at most 32.767, 0.01 at most 327.67, 0.1 at most 3276.7, and
            // unscaled values at most 32767. The rounding also absorbs binary floating-point error
            // in the quotient.
            try
            {
                // ConfigArray[0]
                ConvertConfigBuffer.Add(this.EngineFlags_GetBuffer());
                // ConfigArray[1], ConfigArray[2]
                ConvertConfigBuffer.Add(this.InjAngleTable_GetBuffer());
                // ConfigArray[3]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.RotaryTimeSplit / 0.01));
                // ConfigArray[4]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.HardCutRPM));
                // ConfigArray[5], ConfigArray[6]
                ConvertConfigBuffer.Add(this.IgnAngleTable_GetBuffer());
                // ConfigArray[7]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.NoCilindros));
                // ConfigArray[8]
                ConvertConfigBuffer.Add(Convert.ToUInt16(this.Ajuste.Config.WheelType));
                // ConfigArray[9]
                ConvertConfigBuffer.Add(Convert.ToUInt16(this.Ajuste.Config.WheelTeeth));
                // ConfigArray[10]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GapTeeth));
                // ConfigArray[11]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.AdditionalToothAngle / 0.1));
                // ConfigArray[12]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GapThreshold / 0.001));
                // ConfigArray[13]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TeethOneAlignment / 0.1));
                // ConfigArray[14]
                ConvertConfigBuffer.Add(this.WheelGapTable_GetBuffer());
                // ConfigArray[15]
                ConvertConfigBuffer.Add(this.EditionModeFlags_GetBuffer());
                // ConfigArray[16]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.MaxPress / 0.001));
                // ConfigArray[17]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.MaxRPM));
                // ConfigArray[18]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.StartRPM));
                // ConfigArray[19]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepCutRPM));
                // ConfigArray[20]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepTPSRetard / 0.1));
                // ConfigArray[21]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepIgnDeg / 0.1));
                // ConfigArray[22]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepEnrich / 0.1));
                // ConfigArray[23]
                ConvertConfigBuffer.Add(this.LaunchControlFlags_GetBuffer());
                // ConfigArray[24]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.BankAOutNum));
                // ConfigArray[25]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.BankBOutNum));
                // Writes one unscaled Int16 per firing-order entry, in array order. The count
                // comes from the array's Length rather than a constant, so the values after it
                // land at the positions the index comments give only when FiringOrder has eight
                // elements. A shorter or longer array shifts ThrottleEtcFlags and everything after
                // it by the difference. A null array throws NullReferenceException at the Length
                // read.
                for (int i = 0; i < this.Ajuste.Config.FiringOrder.Length; i++)
                {
                    // ConfigArray[26 até 33]
                    ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.FiringOrder[i]));
                }

                // ConfigArray[34]
                ConvertConfigBuffer.Add(this.ThrottleEtcFlags_GetBuffer());
                // ConfigArray[35]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_MaxTpsOpen / 0.1));
                // ConfigArray[36]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KP));
                // ConfigArray[37]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KI));
                // ConfigArray[38]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KD));
                // ConfigArray[39]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_Code));
                // ConfigArray[40]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KP));
                // ConfigArray[41]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KI));
                // ConfigArray[42]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KD));
                // ConfigArray[43]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb1AMax));
                // ConfigArray[44]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb1AMin));
                // ConfigArray[45]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb1BMax));
                // ConfigArray[46]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb1BMin));
                // ConfigArray[47]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb2AMax));
                // ConfigArray[48]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb2AMin));
                // ConfigArray[49]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb2BMax));
                // ConfigArray[50]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb2BMin));
                // ConfigArray[51]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.PedalAMax));
                // ConfigArray[52]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.PedalAMin));
                // ConfigArray[53]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.PedalBMax));
                // ConfigArray[54]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.PedalBMin));
                // ConfigArray[55]
                ConvertConfigBuffer.Add(this.IdleFlags_GetBuffer());
                // ConfigArray[56]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.MaxStep));
                // ConfigArray[57]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdlePWMFrequency));
                // ConfigArray[58]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleReactionLevel));
                // ConfigArray[59]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleIgnMax / 0.1));
                // ConfigArray[60]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleIgnMin / 0.1));
                // ConfigArray[61]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
                // ConfigArray[62]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
                // ConfigArray[63]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.FastInjColdPercent / 0.1));
                // ConfigArray[64]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.StartUpIgnition / 0.1));
                // ConfigArray[65]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.StartUpInjectionTpsMax / 0.1));
                // ConfigArray[66]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.InjDeadTime_A / 0.001));
                // ConfigArray[67]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.InjDeadTime_B / 0.001));
                // ConfigArray[68]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOutRPM));
                // ConfigArray[69]
                ConvertConfigBuffer.Add(this.AuxOutFlags_GetBuffer());
                // ConfigArray[70]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_1 / 0.1));
                // ConfigArray[71]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_1 / 0.1));
                // ConfigArray[72]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_1 / 0.1));
                // ConfigArray[73]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_2 / 0.1));
                // ConfigArray[74]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_2 / 0.1));
                // ConfigArray[75]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_2 / 0.1));
                // ConfigArray[76]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.MapOutputHi / 0.001));
                // ConfigArray[77]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.MapOutputLo / 0.001));
                // ConfigArray[78]
                ConvertConfigBuffer.Add(Convert.ToByte(this.Ajuste.Config.WheelBias));
                // ConfigArray[79]
                ConvertConfigBuffer.Add(Convert.ToByte(this.Ajuste.Config.WheelPeak));
                // ConfigArray[80]
                ConvertConfigBuffer.Add(Convert.ToByte(this.Ajuste.Config.CamBias));
                // ConfigArray[81]
                ConvertConfigBuffer.Add(Convert.ToByte(this.Ajuste.Config.CamPeak));
                // ConfigArray[82]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.InjCylTrim_LoMap / 0.001));
                // ConfigArray[83]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.InjCylTrim_HiMap / 0.001));
                // ConfigArray[84]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
                // ConfigArray[85]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAbaixoDe_RPM));
                // ConfigArray[86]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_RPM));
                // ConfigArray[87]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.AC_Enrich / 0.1));
                // ConfigArray[88]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.AC_Delay));
                // ConfigArray[89]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
                // ConfigArray[90]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
                // ConfigArray[91]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_0 / 0.1));
                // ConfigArray[92]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_100 / 0.1));
                // ConfigArray[93]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost_PWM));
                // ConfigArray[94]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepCutLag_RPM));
                // ConfigArray[95]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.CutOff_RPM));
                // ConfigArray[96]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.CutOff_Delay / 0.1));
                // ConfigArray[97]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_0 / 0.1));
                // ConfigArray[98]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_100 / 0.1));
                // ConfigArray[99]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_PWM));
                // ConfigArray[100]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TempMin / 0.1));
                // ConfigArray[101]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_CutRPM));
                // ConfigArray[102]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_LimitRPM));
                // ConfigArray[103]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_IgnDeg / 0.1));
                // ConfigArray[104]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_Enrich / 0.1));
                // ConfigArray[105]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_DisableRPM));
                // ConfigArray[106]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.SecureRPMLimit));
                // ConfigArray[107]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
                // ConfigArray[108]
                ConvertConfigBuffer.Add(this.AlertasFlags_GetBuffer());
                // ConfigArray[109]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdlePositionReference / 0.1));
                // ConfigArray[110]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadPosComp / 0.1));
                // ConfigArray[111]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadRPMComp));
                // ConfigArray[112]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadAdvanceComp / 0.1));
                // ConfigArray[113]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KP));
                // ConfigArray[114]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KI));
                // ConfigArray[115]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KD));
                // ConfigArray[116]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleTargetAproachRate));
                // ConfigArray[117]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleRPMDeadBand));
                // ConfigArray[118]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleMaxDeltaTargetRpm));
                // ConfigArray[119]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleBoundaryCtrlRpm));
                // ConfigArray[120]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleStartUp / 0.1));
                // ConfigArray[121]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleTemp / 0.1));
                // ConfigArray[122]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPM));
                // ConfigArray[123]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPMRetry));
                // ConfigArray[124]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleEnrich / 0.1));
                // ConfigArray[125]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleControlSpeed));
                // ConfigArray[126]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleEletro1LoadComp / 0.1));
                // ConfigArray[127]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleEletro2LoadComp / 0.1));
                // ConfigArray[128]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IgnSystemDelay / 0.1));
                // ConfigArray[129]
                ConvertConfigBuffer.Add(this.WheelFlags_GetBuffer());
                // ConfigArray[130]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontTeeths));
                // ConfigArray[131]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontWidth));
                // ConfigArray[132]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontHeight / 0.1));
                // ConfigArray[133]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontRim / 0.1));
                // ConfigArray[134]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontSlickHeight / 0.1));
                // ConfigArray[135]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearTeeths));
                // ConfigArray[136]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearWidth));
                // ConfigArray[137]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearHeight / 0.1));
                // ConfigArray[138]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearRim / 0.1));
                // ConfigArray[139]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearSlickHeight / 0.1));
                // ConfigArray[140]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftTeeths));
                // ConfigArray[141]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost1BladeQtde));
                // ConfigArray[142]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost1RPMDivider));
                // ConfigArray[143]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost2BladeQtde));
                // ConfigArray[144]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost2RPMDivider));
                // ConfigArray[145]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftRatio / 0.01));
                // ConfigArray[146]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelWidth));
                // ConfigArray[147]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelHeight / 0.1));
                // ConfigArray[148]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelRim / 0.1));
                // ConfigArray[149]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
                // ConfigArray[150]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.InputShaftTeeths));
                // Copies GearRPMDrop unscaled, one Int16 per element. The index comments reserve
                // six slots for it, so GearChangeDelay stays at 157 only when the array has six
                // elements. Each element passes the same range check as the scalar settings, so
                // one value above 32767 aborts the whole buffer rather than being clipped.
                for (int j = 0; j < this.Ajuste.Config.GearRPMDrop.Length; j++)
                {
                    // ConfigArray[151 até 156]
                    ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearRPMDrop[j]));
                }

                // ConfigArray[157]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeDelay / 0.01));
                // ConfigArray[158]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearLaunchDelay / 0.01));
                // Each speed ratio is stored in hundredths, so a ratio of 3.15 becomes 315 and the
                // largest ratio that fits is 327.67. The index comments reserve fourteen
                // consecutive slots, 159 to 172. That matches only a GearSpeedRatio array of
                // fourteen elements; any other length moves GearChangeRetardTPS and all later
                // entries.
                for (int k = 0; k < this.Ajuste.Config.GearSpeedRatio.Length; k++)
                {
                    // ConfigArray[159 até 172]
                    ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearSpeedRatio[k] / 0.01));
                }

                // ConfigArray[173]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeRetardTPS / 0.1));
                // ConfigArray[174]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IgnMaxTiming / 0.1));
                // ConfigArray[175]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IgnMinTiming / 0.1));
                // ConfigArray[176]
                ConvertConfigBuffer.Add(this.GearRamps_GetBuffer());
                // ConfigArray[177]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepStartPress / 0.001));
                // ConfigArray[178]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepCutRPM));
                // ConfigArray[179]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearQtde));
                // ConfigArray[180]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepCutLag_RPM));
                // ConfigArray[181]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepTPSRetard / 0.1));
                // ConfigArray[182]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepIgnDeg / 0.1));
                // ConfigArray[183]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepEnrich / 0.1));
                // ConfigArray[184]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepStartVelocity));
                // Analog gear levels are stored in hundredths, so a level of 2.45 becomes 245. Six
                // elements fill 185 to 190 and keep WheelPeakLo at 191. As in every loop here, the
                // counter is declared by the for statement and goes out of scope when the loop
                // ends.
                for (int l = 0; l < this.Ajuste.Config.GearAnalogLevels.Length; l++)
                {
                    // ConfigArray[185] até 190
                    ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearAnalogLevels[l] / 0.01));
                }

                // ConfigArray[191]
                ConvertConfigBuffer.Add(Convert.ToByte(this.Ajuste.Config.WheelPeakLo));
                // ConfigArray[192]
                ConvertConfigBuffer.Add(Convert.ToByte(this.Ajuste.Config.CamPeakLo));
                // Writes the per-gear shift-alert output RPM values unscaled. Six elements are
                // expected, for 193 to 198. This counter named m is separate from the m in the
                // later ShiftAlertRpmGear loop, because each for statement declares its own
                // variable. The values sit directly after the two single-byte peak values.
                for (int m = 0; m < this.Ajuste.Config.ShiftAlertOutRpmGear.Length; m++)
                {
                    // ConfigArray[193] até 198
                    ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutRpmGear[m]));
                }

                // ConfigArray[199]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
                // ConfigArray[200]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ProNitro_Stages));
                // ConfigArray[201]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
                // ConfigArray[202]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KP / 0.1));
                // ConfigArray[203]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KI / 0.1));
                // ConfigArray[204]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KD / 0.1));
                // ConfigArray[205]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
                // Multipliers for the two fuel-flow totals written at 206 and 207 start at 1, so a
                // total is rounded to a whole number unless its bank's decimal-quantity flag
                // selects more precision. These totals are multiplied rather than divided, and the
                // factor depends on configuration instead of being fixed in the code as it is for
                // the other settings.
                double InjBankA_TotalFlow_decPoint = 1;
                // Bank B has its own default and is decided by its own flag, independently of bank
                // A. The two totals can therefore be written at different precisions, for example
                // bank A in tenths and bank B in whole units.
                double InjBankB_TotalFlow_decPoint = 1;
                //0 - 2 dígitos(centenas ex. 300)
                //1 - 3 dígitos(dezenas ex. 12.5)
                //2 - 4 dígitos(unidades ex. 1.25)
                if (this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == (uint)FTManager_Bll.Converters.FTAdjust.Defines.BankFlags.BankFuelFlow_DecQtty.Dez)
                    InjBankA_TotalFlow_decPoint = 10;
                else if(this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == (uint)FTManager_Bll.Converters.FTAdjust.Defines.BankFlags.BankFuelFlow_DecQtty.Cem)
                    InjBankA_TotalFlow_decPoint = 100;
                // Bank B is resolved the same way as bank A: Dez gives 10, Cem gives 100, and any
                // other flag value keeps 1. A total of 12.5 under Dez yields 125, and 1.25 under
                // Cem also yields 125. A total of 300 with the default is written as 300. A total
                // of 400 under Cem would reach 40000 and raise OverflowException, so the chosen
                // multiplier caps the total at 32767 divided by it.
                if (this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == (uint)FTManager_Bll.Converters.FTAdjust.Defines.BankFlags.BankFuelFlow_DecQtty.Dez)
                    InjBankB_TotalFlow_decPoint = 10;
                else if (this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == (uint)FTManager_Bll.Converters.FTAdjust.Defines.BankFlags.BankFuelFlow_DecQtty.Cem)
                    InjBankB_TotalFlow_decPoint = 100;
                // ConfigArray[206]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.InjBankA_TotalFlow * InjBankA_TotalFlow_decPoint));
                // ConfigArray[207]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.InjBankB_TotalFlow * InjBankB_TotalFlow_decPoint));
                // ConfigArray[208]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_LoopTime));
                // ConfigArray[209]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmInf));
                // ConfigArray[210]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmSup));
                // ConfigArray[211]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.FuelType));
                // ConfigArray[212]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertRPM));
                // Writes the per-gear shift-alert RPM values unscaled, filling 213 to 218 when the
                // array has six elements. It comes right after the single ShiftAlertRPM value at
                // 212. A different length moves LambdaClosedLoop_RangeDivider and everything that
                // follows.
                for (int m = 0; m < this.Ajuste.Config.ShiftAlertRpmGear.Length; m++)
                {
                    // ConfigArray[213] até 218
                    ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertRpmGear[m]));
                }

                // ConfigArray[219]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RangeDivider));
                // ConfigArray[220]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
                // ConfigArray[221]
                ConvertConfigBuffer.Add(Convert.ToUInt16(this.Ajuste.Config.TwoStepSensor));
                // ConfigArray[222]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepSensorValue));
                // ConfigArray[223]
                ConvertConfigBuffer.Add(this.ProNitroFlags_GetBuffer());
                // ConfigArray[224]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOnAbove / 0.1));
                // ConfigArray[225]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOffBelow / 0.1));
                // Each injection stage delay is stored in hundredths, so 0.25 becomes 25 and the
                // largest delay that fits is 327.67. The index comments allot nine slots, 226 to
                // 234, matching a nine-element array.
                for (int n = 0; n < this.Ajuste.Config.ProNitroInjStagesDelay.Length; n++)
                {
                    // ConfigArray[226] até 234
                    ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroInjStagesDelay[n] / 0.01));
                }

                // The ignition stage delays follow the injection stage delays with nothing between
                // them, using the same hundredths scaling. The two blocks therefore sit back to
                // back. If the injection array's length differs from nine, this whole block starts
                // at a different slot than 235.
                for (int o = 0; o < this.Ajuste.Config.ProNitroIgnStagesDelay.Length; o++)
                {
                    // ConfigArray[235] até 243
                    ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroIgnStagesDelay[o] / 0.01));
                }

                // ConfigArray[244]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IdlePositionReferenceHot / 0.1));
                // ConfigArray[245]
                ConvertConfigBuffer.Add(this.AuxOutFlags2_GetBuffer());
                // ConfigArray[246]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearRpmDropTimeout / 0.01));
                // ConfigArray[247]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Time / 0.01));
                // ConfigArray[248]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
                // ConfigArray[249]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_RPM));
                // ConfigArray[250]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_TPS / 0.1));
                // ConfigArray[251]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_DriveShaft));
                // ConfigArray[252]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Speed));
                // ConfigArray[253]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.MapOutput_RPM));
                // ConfigArray[254]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.MapOutput_TPS / 0.1));
                // ConfigArray[255]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepPWM / 0.1));
                // ConfigArray[256]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost2StepPWM / 0.1));
                // ConfigArray[257]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeTpsEnrich / 0.1));
                // ConfigArray[258]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepEnrich / 0.1));
                // ConfigArray[259]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepRetard / 0.1));
                // ConfigArray[260]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroRpmMin));
                // ConfigArray[261]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroRpmMax));
                // ConfigArray[262]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroRetRampTime / 0.01));
                // ConfigArray[263]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Time / 0.01));
                // ConfigArray[264]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Pulse / 0.01));
                // Pro nitro return delays are stored in hundredths, nine slots from 265 to 273
                // when the array has nine elements. CamSyncPosition at 274 depends on that count,
                // as does every value after it.
                for(int z = 0; z < this.Ajuste.Config.ProNitroReturnDelay.Length; z++)
                {
                    // ConfigArray[265] até 273
                    ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroReturnDelay[z] / 0.01));
                }
                // ConfigArray[274]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.CamSyncPosition / 0.1));
                // ConfigArray[275]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageHeight / 0.1));
                // ConfigArray[276]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageYawrate / 0.1));
                // ConfigArray[277]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetard / 0.1));
                // ConfigArray[278]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
                // ConfigArray[279]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageHeight / 0.1));
                // ConfigArray[280]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageYawrate / 0.1));
                // ConfigArray[281]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageDuration / 0.01));
                // ConfigArray[282]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjOffDelay / 0.01));
                // ConfigArray[283]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjOffRamp / 0.01));
                // ConfigArray[284]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnOffDelay / 0.01));
                // ConfigArray[285]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnOffRamp / 0.01));
                // ConfigArray[286]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IgnitionMaxCutLevel));
                // ConfigArray[287]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.IgnitionMaxCutRange));
                // ConfigArray[288]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjStartDelay / 0.01));
                // ConfigArray[289]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnStartDelay / 0.01));
                // ConfigArray[290]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.CrankShaftRevLimiterRpmRange));
                // ConfigArray[291]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftRevLimiterRpmRange));
                // ConfigArray[292]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftSpdLimiterSpdRange));
                // ConfigArray[293]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.CrankShaftRevRetardRpmRange));
                // ConfigArray[294]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepLockTime / 0.1));
                // ConfigArray[295]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepLockRpmMin));
                // ConfigArray[296]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepMaxCutLevel));
                // ConfigArray[297]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepMaxCutRange));
                // ConfigArray[298]
                ConvertConfigBuffer.Add(this.InjLambdaSensorsFlags_GetBuffer());
                // ConfigArray[299]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
                // ConfigArray[300]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
                // ConfigArray[301]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
                // ConfigArray[302]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
                // ConfigArray[303]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_Single / 0.001));
                // ConfigArray[304]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
                // ConfigArray[305]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
                // ConfigArray[306]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
                // ConfigArray[307]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
                // ConfigArray[308]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Off_Delay / 0.01));
                // ConfigArray[309]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_Burnout / 0.001));
                // ConfigArray[310]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
                // ConfigArray[311]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
                // ConfigArray[312]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
                // ConfigArray[313]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Output_Freq));
                // ConfigArray[314]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_P_Gain / 0.001));
                // ConfigArray[315]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_I_Gain / 0.001));
                // ConfigArray[316]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_D_Gain / 0.001));
                // ConfigArray[317]
                ConvertConfigBuffer.Add(this.WstgtFlags_GetBuffer());
                // ConfigArray[318]
                ConvertConfigBuffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            }
            catch (Exception ex)
            {
                // Any exception from a conversion, a null reference or a helper method is passed
                // on to the caller. The method therefore either returns a complete buffer or none,
                // and the partly filled buffer is dropped.
                throw ex;
            }
            // Values are passed to Add without names or keys, so position alone links each one to
            // its setting. New settings appended after Wstgt_Co2Bottle_Press at 318 leave earlier
            // positions intact. Anything inserted earlier moves all the values that follow it.
            return ConvertConfigBuffer;
        }
    }
}
