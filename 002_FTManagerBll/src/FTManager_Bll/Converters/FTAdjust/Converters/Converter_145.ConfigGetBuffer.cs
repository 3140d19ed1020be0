/*
 * Builds the controller configuration block by reading the settings held in Ajuste.Config and
 * appending them, one after another, to a single ByteArray. Most settings become 16-bit signed
 * words after being divided by a step of 0.1, 0.01 or 0.001, so fractional values travel as
 * fixed-point integers. Array settings are written element by element, and flag groups and tables
 * come from the class's own *_GetBuffer helpers. Two boolean arrays are packed into 16-bit masks.
 * Config is only read, and any conversion that overflows throws before a buffer is returned.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_145 : IConverter
    {
        /// <summary>
        /// The byte layout is set only by the order of the Add calls below, with no offsets or
        /// length fields written. Inserting, removing or reordering a call, or changing a scale
        /// step or conversion type, moves or reinterprets every value after it. Each call starts
        /// from a new local ByteArray, so repeated calls do not share state. If any Convert call
        /// throws, no buffer is returned.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            ByteArray array = new ByteArray();

            // The engine-flag and injection-angle helpers supply the first two entries. Their
            // output is opaque here, but its size decides where RotaryTimeSplit and everything
            // after it lands.
            array.Add(EngineFlags_GetBuffer());
            array.Add(InjAngleTable_GetBuffer());

            // Scaled fields use one pattern: divide by the step, then let Convert.ToInt16 round to
            // the nearest integer, with halves going to the even neighbour. Rounding matters
            // because the division is done in floating point. For example, 0.3 / 0.1 gives
            // 2.9999999999999996, which rounds to 3 rather than 2. Here a split of 12.34 is sent
            // as 1234 hundredths.
            array.Add(Convert.ToInt16((Ajuste.Config.RotaryTimeSplit / 0.01)));
            // Unscaled fields are converted as they stand. Convert.ToInt16 throws
            // OverflowException for anything outside -32768..32767, so an RPM above 32767 aborts
            // the whole build.
            array.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            array.Add(IgnAngleTable_GetBuffer());

            array.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth go through Convert.ToUInt16, which accepts 0..65535 but
            // throws on negative values, unlike the signed fields around them.
            array.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            array.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            array.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Tenth-step fields keep one decimal. An angle of 7.5 becomes 75. The largest value
            // that fits is 3276.7.
            array.Add(Convert.ToInt16((Ajuste.Config.AdditionalToothAngle / 0.1)));
            // Thousandth-step fields such as GapThreshold only fit in Int16 for values between
            // -32.768 and 32.767. A threshold of 1.25 is sent as 1250, but 33.0 would become 33000
            // and throw.
            array.Add(Convert.ToInt16((Ajuste.Config.GapThreshold / 0.001)));
            array.Add(Convert.ToInt16((Ajuste.Config.TeethOneAlignment / 0.1)));
            array.Add(WheelGapTable_GetBuffer());
            array.Add(EditionModeFlags_GetBuffer());
            // MaxPress uses the same 0.001 step, so a pressure of 2.5 is sent as 2500, and
            // anything above 32.767 overflows.
            array.Add(Convert.ToInt16((Ajuste.Config.MaxPress / 0.001)));
            array.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            array.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            array.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            array.Add(Convert.ToInt16((Ajuste.Config.TwoStepTPSRetard / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.TwoStepIgnDeg / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.TwoStepEnrich / 0.1)));
            array.Add(LaunchControlFlags_GetBuffer());
            array.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            array.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // One word is written per FiringOrder element. The array length therefore sets how
            // many words follow BankBOutNum and shifts every later field. A null array throws
            // NullReferenceException.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
            {
                array.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            }
            array.Add(ThrottleEtcFlags_GetBuffer());
            array.Add(Convert.ToInt16((Ajuste.Config.ETC_MaxTpsOpen / 0.1)));
            array.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            array.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            array.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            array.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            array.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            array.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            array.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            array.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            array.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            array.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            array.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            array.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            array.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            array.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            array.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            array.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            array.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            array.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            array.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            array.Add(IdleFlags_GetBuffer());
            array.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            array.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            array.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            // Negative settings are allowed because the words are signed. An IdleIgnMin of -5.0 is
            // sent as -50.
            array.Add(Convert.ToInt16((Ajuste.Config.IdleIgnMax / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.IdleIgnMin / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.FastInjColdPercent / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.StartUpIgnition / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.StartUpInjectionTpsMax / 0.1)));
            // Dead times use the 0.001 step, so 1.2 becomes 1200.
            array.Add(Convert.ToInt16((Ajuste.Config.InjDeadTime_A / 0.001)));
            array.Add(Convert.ToInt16((Ajuste.Config.InjDeadTime_B / 0.001)));
            array.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            array.Add(AuxOutFlags_GetBuffer());
            array.Add(Convert.ToInt16((Ajuste.Config.EletroHiTemp_1 / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.EletroLoTemp_1 / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.EletroFuelComp_1 / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.EletroHiTemp_2 / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.EletroLoTemp_2 / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.EletroFuelComp_2 / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.MapOutputHi / 0.001)));
            array.Add(Convert.ToInt16((Ajuste.Config.MapOutputLo / 0.001)));
            // These four wheel and cam sensor values are converted to byte rather than Int16.
            // Values must round into 0..255, and Convert.ToByte throws otherwise. For example,
            // 200.4 becomes 200 and 256 throws.
            array.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            array.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            array.Add(Convert.ToByte(Ajuste.Config.CamBias));
            array.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            array.Add(Convert.ToInt16((Ajuste.Config.InjCylTrim_LoMap / 0.001)));
            array.Add(Convert.ToInt16((Ajuste.Config.InjCylTrim_HiMap / 0.001)));
            array.Add(Convert.ToInt16((Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1)));
            array.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            array.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            array.Add(Convert.ToInt16((Ajuste.Config.AC_Enrich / 0.1)));
            array.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            array.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            array.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            array.Add(Convert.ToInt16((Ajuste.Config.Boost_TpsOut_0 / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.Boost_TpsOut_100 / 0.1)));
            array.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            array.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            array.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            array.Add(Convert.ToInt16((Ajuste.Config.CutOff_Delay / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.Nitro_TpsOut_0 / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.Nitro_TpsOut_100 / 0.1)));
            array.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            array.Add(Convert.ToInt16((Ajuste.Config.Nitro_TempMin / 0.1)));
            array.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            array.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            array.Add(Convert.ToInt16((Ajuste.Config.Burnout_IgnDeg / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.Burnout_Enrich / 0.1)));
            array.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            array.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            array.Add(Convert.ToInt16((Ajuste.Config.BOOST_IncreaseButtonValue / 0.1)));
            array.Add(AlertasFlags_GetBuffer());
            // The parentheses differ from the lines above, but the result is the same: the value
            // is divided by 0.1 before conversion, so 45.3 is sent as 453.
            array.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            array.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            array.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            array.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            array.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            array.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            array.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            array.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            array.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            array.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            array.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            array.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            array.Add(WheelFlags_GetBuffer());
            array.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            array.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            array.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            array.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            array.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            array.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            array.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            array.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            array.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // DriveShaftRatio uses the hundredth step, so a ratio of 3.55 is sent as 355.
            array.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            array.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // GearRPMDrop, GearSpeedRatio, GearAnalogLevels and the later per-gear arrays each
            // write as many words as they have elements. Their lengths together fix where the
            // following fields sit.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
            {
                array.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            }
            array.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
            {
                // Each gear speed ratio is scaled by 0.01, so 2.87 becomes 287 and 0.95 becomes
                // 95.
                array.Add(Convert.ToInt16((Ajuste.Config.GearSpeedRatio[i] / 0.01)));
            }
            array.Add(Convert.ToInt16((Ajuste.Config.GearChangeRetardTPS / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.IgnMaxTiming / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.IgnMinTiming / 0.1)));
            // GearRamps_GetBuffer supplies its block between IgnMinTiming and the three-step
            // settings.
            array.Add(GearRamps_GetBuffer());

            array.Add(Convert.ToInt16((Ajuste.Config.ThreeStepStartPress / 0.001)));
            array.Add(Convert.ToInt16((Ajuste.Config.ThreeStepCutRPM)));
            array.Add(Convert.ToInt16((Ajuste.Config.GearQtde)));
            array.Add(Convert.ToInt16((Ajuste.Config.ThreeStepCutLag_RPM)));
            array.Add(Convert.ToInt16((Ajuste.Config.ThreeStepTPSRetard / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.ThreeStepIgnDeg / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.ThreeStepEnrich / 0.1)));

            array.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
            {
                // Analog gear levels also use the 0.01 step, so 2.50 is sent as 250.
                array.Add(Convert.ToInt16((Ajuste.Config.GearAnalogLevels[i] / 0.01)));
            }

            // The low-peak sensor values are bytes too, with the same 0..255 limit as WheelPeak
            // and CamPeak.
            array.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            array.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
            {
                array.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            }
            array.Add(Convert.ToInt16((Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01)));

            array.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            array.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
            // Both multipliers start at 1. Each becomes 10 or 100 only when its bank's DecQtty
            // flag is 1 or 2. Any other flag value leaves the flow sent as a whole number.
            double bankAMult = 1;
            double bankBMult = 1;
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                bankAMult = 100.0;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                bankAMult = 10.0;
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                bankBMult = 100.0;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                bankBMult = 10.0;
            // Flow is multiplied by 1, 10 or 100 rather than divided by a fixed step. A flow of
            // 12.5 is sent as 1250 with flag 2 or 125 with flag 1. With any other flag it is sent
            // as 12, because 12.5 rounds to the even neighbour. With flag 2, flows above 327.67
            // overflow.
            array.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * bankAMult));
            array.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * bankBMult));
            array.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            array.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            array.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            array.Add(Convert.ToInt16(Ajuste.Config.FuelType));

            array.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
            {
                array.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
            }

            array.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            array.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // TwoStepSensor is sent as an unsigned word and throws if negative, while its
            // companion value on the next line is signed.
            array.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            array.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            array.Add(ProNitroFlags_GetBuffer());
            array.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // The injection and ignition stage-delay arrays are written in hundredths, one word
            // per stage, injection first. A delay of 0.25 becomes 25.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
            {
                array.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            }
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
            {
                array.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            }

            array.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            array.Add(AuxOutFlags2_GetBuffer());
            array.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            array.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            array.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            array.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            array.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            array.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            array.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            // ProNitroReturnDelay follows the gear-change output pulse fields and uses the same
            // 0.01 step.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
            {
                array.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            }
            array.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));

            // Wheelie Control
            array.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            // Cut levels and RPM ranges in this group are sent unscaled, while the nitro delays
            // and ramps around them use the 0.01 step.
            array.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            array.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            array.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            array.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            array.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            array.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            array.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            array.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            array.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            array.Add(InjLambdaSensorsFlags_GetBuffer());
            array.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            // The power-reduction cut level is unscaled, unlike the delay, duration and timing
            // fields just above it.
            array.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));

            // WASTEGATE
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            // The wastegate flags block sits between the CO2 bottle pressure and the two maximum
            // MAP pressures.
            array.Add(WstgtFlags_GetBuffer());
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            array.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));

            array.Add(Convert.ToInt16((Ajuste.Config.GearCtrl_MinTps_Val / 0.1)));
            // Three per-gear cut arrays are written in sequence: durations unscaled, ignition
            // values in tenths, and levels unscaled. Each array's own length sets how many words
            // it adds.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
            {
                array.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            }
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
            {
                array.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            }
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
            {
                array.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
            }
            array.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            array.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01)));
            array.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001)));
            array.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001)));
            array.Add(AuxOutFlags3_GetBuffer());
            array.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
            array.Add(Convert.ToInt16((Ajuste.Config.TransbreakPulse_PWM / 0.1)));
            array.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            array.Add(Convert.ToInt16((Ajuste.Config.ALERT_EGT_HI_VAL / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.ALERT_EGT_LO_VAL / 0.1)));

            // The enable flags for the pro nitro stages are packed into one 16-bit mask, with all
            // bits cleared to start.
            BitArray proNitroStagesBits = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
            {
                // Element i sets bit i. Elements missing from a shorter array stay 0. An array
                // longer than 16 makes BitArray.Set throw ArgumentOutOfRangeException.
                proNitroStagesBits.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            }
            byte[] proNitroStagesBytes = new byte[2];
            // CopyTo places bits 0 to 7 in the first byte and bits 8 to 15 in the second, with the
            // lowest index at each byte's least significant bit.
            proNitroStagesBits.CopyTo(proNitroStagesBytes, 0);
            // The two bytes are swapped before appending. With stages 0 and 2 enabled, CopyTo
            // gives 05 00, and the buffer receives 00 05. Enabling stage 9 alone gives 02 00 after
            // the swap.
            array.Add(proNitroStagesBytes.Reverse().ToArray());
            // Accelerometer_Gain uses the 0.01 step, and GenPwmOut_MapMin_Val on the next line
            // uses the 0.001 step.
            array.Add(Convert.ToInt16((Ajuste.Config.Accelerometer_Gain / 0.01)));
            array.Add(Convert.ToInt16((Ajuste.Config.GenPwmOut_MapMin_Val / 0.001)));

            // Step-Based System WSTGT
            array.Add(Convert.ToInt16((Ajuste.Config.WSTGT_Target_Fast_Single / 0.001)));
            // Each per-gear fast wastegate target is scaled by 0.001, with one word per element
            // after the single target.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
            {
                array.Add(Convert.ToInt16((Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001)));
            }

            // FuelPump_Pulse_Time is in hundredths. The following counts, frequencies and speed
            // limits are sent unscaled.
            array.Add(Convert.ToInt16((Ajuste.Config.FuelPump_Pulse_Time / 0.01)));
            array.Add(Convert.ToInt16((Ajuste.Config.RPMBasedOut_RPM_Value)));
            array.Add(Convert.ToInt16((Ajuste.Config.WSTGT_Target_PreLaunch / 0.001)));
            array.Add(Convert.ToInt16((Ajuste.Config.Accel_Filter_Level)));
            array.Add(Convert.ToInt16((Ajuste.Config.DiffCtrl_Speed_Max)));
            array.Add(Convert.ToInt16((Ajuste.Config.LineLock_FREQ)));
            array.Add(Convert.ToInt16((Ajuste.Config.CamSync_Teeth_Window)));
            // Adjust_Changer_EN is packed the same way as the nitro stage mask: 16 bits, index i
            // to bit i, bytes swapped. The same 16-element limit applies.
            BitArray adjustChangerBits = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
            {
                adjustChangerBits.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            }
            byte[] adjustChangerBytes = new byte[2];
            adjustChangerBits.CopyTo(adjustChangerBytes, 0);
            array.Add(adjustChangerBytes.Reverse().ToArray());

            // Duration, ignition and cut arrays for gear-change power reduction follow. Only the
            // ignition values are scaled, in tenths.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
            {
                array.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Dur[i])));
            }

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
            {
                array.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1)));
            }

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
            {
                array.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Cut[i])));
            }

            // One unscaled word is written per GearDetect_Delay entry.
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
            {
                array.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Delay[i])));
            }

            // Pit-limit speed and cut values are raw, while the ETC maximum is in tenths, so 35.5
            // becomes 355.
            array.Add(Convert.ToInt16((Ajuste.Config.PitLimit_Speed_Value)));
            array.Add(Convert.ToInt16((Ajuste.Config.PitLimit_Cut_Value)));
            array.Add(Convert.ToInt16((Ajuste.Config.PitLimit_Etc_Max / 0.1)));

            array.Add(Convert.ToInt16((Ajuste.Config.Map_Average_Samples)));
            array.Add(Convert.ToInt16((Ajuste.Config.Map_DigFilter_FC)));
            // The filter Q factor is in hundredths, so 0.71 is sent as 71. The sample count and
            // cutoff before it are raw.
            array.Add(Convert.ToInt16((Ajuste.Config.Map_DigFilter_QFactor / 0.01)));
            // Transbreak timeout and add-safe PWM are in tenths, while the attempt count is a
            // plain integer.
            array.Add(Convert.ToInt16((Ajuste.Config.Transbreak_Timeout_Value / 0.1)));
            array.Add(Convert.ToInt16((Ajuste.Config.Transbreak_AddSafe_Attempts)));
            array.Add(Convert.ToInt16((Ajuste.Config.Transbreak_AddSafe_PWM / 0.1)));

            array.Add(Convert.ToInt16((Ajuste.Config.Eletro1_PWM_Freq)));
            // The AC duty is in tenths, so 62.5 becomes 625. The PWM frequency before it is
            // unscaled.
            array.Add(Convert.ToInt16((Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1)));

            // AuxOutFlags4_GetBuffer adds the last flags block, followed by one unscaled
            // fast-protection time.
            array.Add(AuxOutFlags4_GetBuffer());
            array.Add(Convert.ToInt16((Ajuste.Config.Inj_Lambda_FastProt_Time)));

            // The finished buffer is returned to the caller. No trailing terminator or checksum is
            // added here.
            return array;
        }
    }
}
