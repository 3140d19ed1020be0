/*
 * Serializes the configuration held in Ajuste.Config into one flat ByteArray, in a single fixed
 * sequence of fields. ConfigGetBuffer reads the scalar settings one by one, scales each decimal
 * setting to an integer by its resolution, converts it to Int16, UInt16 or byte, and appends it.
 * At fixed points it splices in whole blocks built by helper methods for flag groups and tables.
 * EngineFlags_GetBuffer is one of those helpers: it packs the engine flags into a 64-position
 * BitArray, with multi-bit fields stored most significant bit first, then appends the bytes that
 * BitMisc.FromReverseBitArray makes from it. Neither method writes to Ajuste.Config. Where each
 * value sits in the output depends only on the order of the Add calls and on the lengths of the
 * arrays written in loops.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_129 : IConverter
    {
        /// <summary>
        /// Builds the full configuration record by appending values to one buffer in the order
        /// below. This method writes no separators, tags or counts, so a field is identified only
        /// by everything written before it. Decimal settings are divided by their resolution (0.1,
        /// 0.01 or 0.001) before conversion. Convert.ToInt16 on a double rounds to the nearest
        /// integer, with ties going to the even one, and throws OverflowException for results
        /// outside -32768..32767.
        /// </summary>
        private FTManager_Bll.Util.ByteArray ConfigGetBuffer()
        {
            // The buffer is created for each call and is returned only after every field has been
            // appended. If any step throws, the partly filled buffer is abandoned.
            var buffer = new FTManager_Bll.Util.ByteArray();
            try
            {
                // Each flag or table block produced by a helper is inserted whole at this point.
                // The size of each block therefore decides where every value after it lands.
                buffer.Add(EngineFlags_GetBuffer());
                buffer.Add(InjAngleTable_GetBuffer());
                // Hundredths: 12.34 becomes 1234. The floating-point quotient can fall slightly
                // off the integer, and rounding rather than truncation brings it back to 1234. Any
                // setting above 327.67 scales past 32767 and throws.
                buffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit/0.01)); // rotaryTimeSplit
                // Values such as RPM limits are converted with no scale factor, so they are
                // written in their own units.
                buffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM)); // hardCutRPM
                buffer.Add(IgnAngleTable_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros)); // noCilindros
                // WheelType and WheelTeeth use unsigned conversion. They accept 0..65535 instead
                // of the signed range, and a negative value throws OverflowException instead of
                // wrapping.
                buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType)); // rdaWheelTypeConf.asInt16
                buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth)); // teethNumber
                buffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth)); // gapTeeth
                // Tenths: an angle of 7.5 is written as 75. With this factor the source value has
                // to stay within -3276.8..3276.7.
                buffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle/0.1)); // additionalToothAngle
                // Thousandths: 0.25 becomes 250. This factor leaves the narrowest range, about
                // -32.768..32.767 before scaling.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold/0.001)); // gapThreshold
                buffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment/0.1)); // teethOneAlignment
                buffer.Add(WheelGapTable_GetBuffer());
                buffer.Add(EditionModeFlags_GetBuffer());
                // MaxPress uses the thousandths scale too, so 40.0 would scale to 40000 and throw.
                // Only settings up to 32.767 fit.
                buffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress/0.001)); // maxPress
                buffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM)); // maxRPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM)); // startRPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM)); // twoStepCutRPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard/0.1)); // twoStepTPSRetard
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg/0.1)); // twoStepIgnDeg
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich/0.1)); // twoStepEnrich
                buffer.Add(LaunchControlFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum)); // bankAOutNum
                buffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum)); // bankBOutNum
                // Writes one unscaled Int16 for each FiringOrder element, with no count, so a
                // four-entry array adds four values and moves every later field along. If the
                // array is null, reading Length throws NullReferenceException.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++) // firingOrder
                    buffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
                // The throttle flag block comes right after the firing order, so its position
                // depends on how long FiringOrder is.
                buffer.Add(ThrottleEtcFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen/0.1)); // ETC_MaxTpsOpen
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP)); // ETC_1_KP
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI)); // ETC_1_KI
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD)); // ETC_1_KD
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code)); // ETC_Code
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP)); // ETC_2_KP
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI)); // ETC_2_KI
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD)); // ETC_2_KD
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax)); // borb1AMax
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin)); // borb1AMin
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax)); // borb1BMax
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin)); // borb1BMin
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax)); // borb2AMax
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin)); // borb2AMin
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax)); // borb2BMax
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin)); // borb2BMin
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMax)); // pedalAMax
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMin)); // pedalAMin
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMax)); // pedalBMax
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMin)); // pedalBMin
                // Each flag-block helper called in this method (idle, aux out, alerts, wheel, gear
                // ramps, pro nitro, aux out 2, injector lambda sensors) has a fixed place in the
                // sequence. Moving one call moves every field after it.
                buffer.Add(IdleFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.MaxStep)); // maxStep
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency)); // idlePWMFrequency
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel)); // idleReactionLevel
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax/0.1)); // idleIgnMax
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin/0.1)); // idleIgnMin
                buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0/0.1)); // fastInjDeltaMaxTpsLo
                buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50/0.1)); // fastInjDeltaMaxTpsHi
                buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent/0.1)); // fastInjColdPercent
                buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition/0.1)); // startUpIgnition
                buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax/0.1)); // StartUpInjectionTpsLimit
                // Injector dead times use thousandths, so 1.25 is written as 1250, and a dead time
                // above 32.767 throws.
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A/0.001)); // injDeadTime_A
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B/0.001)); // injDeadTime_B
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM)); // gearChangeOutRPM
                buffer.Add(AuxOutFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1/0.1)); // eletroHiTemp1
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1/0.1)); // eletroLoTemp1
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1/0.1)); // eletroFuelComp1
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2/0.1)); // eletroHiTemp2
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2/0.1)); // eletroLoTemp2
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2/0.1)); // eletroFuelComp2
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi/0.001)); // mapOutputHi
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo/0.001)); // mapOutputLo
                // These four settings are single bytes. Convert.ToByte accepts only 0..255 and
                // throws OverflowException for anything else, so a negative bias or a value of 256
                // stops the whole build.
                buffer.Add(Convert.ToByte(Ajuste.Config.WheelBias)); // wheelBias
                buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak)); // wheelPeakMin
                buffer.Add(Convert.ToByte(Ajuste.Config.CamBias)); // camBias
                buffer.Add(Convert.ToByte(Ajuste.Config.CamPeak)); // camPeakMin
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap/0.001)); // injCylTrim_LoMap
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap/0.001)); // injCylTrim_HiMap
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS/0.1)); // AC_DeligarAcimaDe_TPS
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM)); // AC_DeligarAbaixoDe_RPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM)); // AC_DeligarAcimaDe_RPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich/0.1)); // AC_Enrich
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay)); // AC_Delay
                buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM)); // VTEC_AcionarAbaixoDe_RPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM)); // VTEC_AcionarAcimaDe_RPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0/0.1)); // Boost_TpsOut_0
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100/0.1)); // Boost_TpsOut_100
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM)); // Boost_PWM
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM)); // t2stepcut.lagrpm
                buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM)); // cutOff_RPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay/0.1)); // cutOff_Delay
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0/0.1)); // Nitro_TpsOut_0
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100/0.1)); // Nitro_TpsOut_100
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM)); // Nitro_PWM
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin/0.1)); // nitro.tempmin
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM)); // burnout.cutRPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM)); // burnout.limitRPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg/0.1)); // burnout.igndeg
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich/0.1)); // burnout.enrich
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM)); // burnout.diasbleRPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit)); // secureRPMLimit
                buffer.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue/0.1)); // Boost_IncreaseButtonValue
                buffer.Add(AlertasFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference/0.1)); // IdlePositionReference
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp/0.1)); // IdleLoadPosComp
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp)); // IdleLoadRPMComp
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp/0.1)); // IdleLoadAdvanceComp
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP)); // IdlePID_KP
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI)); // IdlePID_KI
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD)); // IdlePID_KD
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate)); // IdleTargetAproachRate
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand)); // IdleRPMDeadBand
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm)); // IdleMaxDeltaTargetRpm
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm)); // IdleBoundaryCtrlRpm
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp/0.1)); // AuxOutIdleStartUp
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp/0.1)); // AuxOutIdleStabTemp
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM)); // AuxOutIdleStabRPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry)); // AuxOutIdleStabRPMRetry
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich/0.1)); // AuxOutIdleStabEnrich
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed)); // IdleControlSpeed
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp/0.1)); // IdleEletro1LoadComp
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp/0.1)); // IdleEletro2LoadComp
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay/0.1)); // IgnSystemDelay
                buffer.Add(WheelFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths)); // WheelFrontTeeths
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth)); // WheelFrontWidth
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight/0.1)); // WheelFrontHeight
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim/0.1)); // WheelFrontRim
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight/0.1)); // WheelFrontSlickHeight
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths)); // WheelRearTeeths
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth)); // WheelRearWidth
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight/0.1)); // WheelRearHeight
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim/0.1)); // WheelRearRim
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight/0.1)); // WheelRearSlickHeight
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths)); // DriveShaftTeeths
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde)); // Boost1BladeQtde
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider)); // Boost1RPMDivider
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde)); // Boost2BladeQtde
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider)); // Boost2RPMDivider
                // DriveShaftRatio uses hundredths: 3.73 becomes 373. Ratios above 327.67 do not
                // fit.
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio/0.01)); // DriveShaftRatio
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth)); // DriveShaftWheelWidth
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight/0.1)); // DriveShaftWheelHeight
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim/0.1)); // DriveShaftWheelRim
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight/0.1)); // DriveShaftWheelSlickHeight
                buffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths)); // InputShaftTeeths
                // GearRPMDrop elements are written unscaled, one Int16 each. As with every array
                // loop in this method, no length is written, so the array size alone moves the
                // fields that follow.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++) // GearRPMDrop
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay/0.01)); // GearChangeDelay
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay/0.01)); // GearLaunchDelay
                // Each gear ratio is scaled to hundredths on its own. Ratios {2.8, 1.9} become 280
                // and 190, and any single ratio above 327.67 throws.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) // GearSpeedRatio
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i]/0.01));
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS/0.1)); // GearChangeRetardTPS
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming/0.1)); // IgnMaxTiming
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming/0.1)); // IgnMinTiming
                buffer.Add(GearRamps_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress/0.001)); // ThreeStepStartPress
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM)); // ThreeStepCutRPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde)); // GearQtde
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM)); // ThreeStepCutLag_RPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard/0.1)); // ThreeStepTPSRetard
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg/0.1)); // ThreeStepIgnDeg
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich/0.1)); // ThreeStepEnrich
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity)); // TwoStepStartVelocity
                // Analog gear levels also use hundredths. A level of 2.5 becomes 250.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++) // GearAnalogLevels
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i]/0.01));
                // The low peak values are single bytes with the same 0..255 limit as WheelPeak and
                // CamPeak above, but they are written much later in the record.
                buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo)); // WheelPeakLo
                buffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo)); // CamPeakLo
                // Every element of ShiftAlertOutRpmGear is appended unscaled. This is a separate
                // array from ShiftAlertRpmGear, which is written further down.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i])); // ShiftAlertOutRpmGear
                // The first-gear time uses hundredths, so 1.5 becomes 150.
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime/0.01)); // ShiftAlertOutFirstGearTime
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages)); // ProNitro_Stages
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp/0.1)); // LambdaClosedLoop_Temp
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP/0.1)); // LambdaClosedLoop_KP
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI/0.1)); // LambdaClosedLoop_KI
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD/0.1)); // LambdaClosedLoop_KD
                // The cut target uses thousandths, so 0.85 becomes 850.
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget/0.001)); // LambdaClosedLoop_CutTarget
                // Fuel flow totals are scaled by a decimal count set separately for each bank, not
                // by a fixed resolution. Both multipliers start at 1, so a flow is written
                // unscaled unless its count selects one or two decimals.
                double multiplierA = 1;
                double multiplierB = 1;
                // Only counts 1 and 2 change the multiplier, to 10 and 100. A count of 0 or any
                // other value falls through and keeps 1. For example, a TotalFlow of 123.4 becomes
                // 1234 with a count of 1 and 12340 with a count of 2.
                switch (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty)
                {
                    case 1:
                        multiplierA = Math.Pow(10, 1);
                        break;
                    case 2:
                        multiplierA = Math.Pow(10, 2);
                        break;
                }
                // Bank B reads its own count from the same AuxOutFlags2 group, so the two banks
                // can be written at different scales in the same record.
                switch (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty)
                {
                    case 1:
                        multiplierB = Math.Pow(10, 1);
                        break;
                    case 2:
                        multiplierB = Math.Pow(10, 2);
                        break;
                }
                // A larger multiplier lowers the largest flow that fits. With a count of 2, any
                // total above 327.67 throws OverflowException. With a count of 0, anything up to
                // 32767 fits.
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow*multiplierA)); // InjBankA_TotalFlow
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow*multiplierB)); // InjBankB_TotalFlow
                buffer.Add(Convert.ToInt16(Ajuste.Config
                    .LambdaClosedLoop_LoopTime)); // LambdaClosedLoop().LoopTime
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf)); // LambdaClosedLoop_RpmInf
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup)); // LambdaClosedLoop_RpmSup
                buffer.Add(Convert.ToInt16(Ajuste.Config.FuelType)); // fuelType
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM)); // ShiftAlertRPM
                // ShiftAlertRpmGear elements are appended unscaled after the single ShiftAlertRPM
                // value.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i])); // ShiftAlertRpmGear
                buffer.Add(Convert.ToInt16(Ajuste.Config
                    .LambdaClosedLoop_RangeDivider)); // LambdaClosedLoop_RangeDivider
                // The idle target uses thousandths, so 0.9 is written as 900.
                buffer.Add(
                    Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget/0.001)); // LambdaClosedLoop_TpsIdleTarget
                // TwoStepSensor is converted as unsigned, so a negative value throws. The
                // TwoStepSensorValue after it is signed.
                buffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor)); // TwoStepSensor
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue)); // TwoStepSensorValue
                buffer.Add(ProNitroFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove/0.1)); // ProNitroTpsOnAbove
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow/0.1)); // ProNitroTpsOffBelow
                // Injection stage delays come first, then ignition stage delays, each element in
                // hundredths. 0.35 becomes 35. The two loops write back to back with nothing
                // between them, so the number of values in each array decides where the other
                // one's values fall.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    buffer.Add(
                        Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i]/0.01)); // ProNitroInjStagesDelay
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i]/0.01)); // ProNitroIgnStagesDelay
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot/0.1)); // IdlePositionReferenceHot
                // The second aux-out flag block is written here. Its Inj_BankA/B_FuelFlow_DecQtty
                // values were already used above to scale the flow totals.
                buffer.Add(AuxOutFlags2_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout/0.01)); // GearRpmDropTimeout
                // Time-based output times and pulses use hundredths, so 0.5 becomes 50. The RPM,
                // drive shaft and speed values are written unscaled.
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time/0.01)); // TimeBasedOutput_Time
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse/0.01)); // TimeBasedOutput_Pulse
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM)); // TimeBasedOutput_RPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS/0.1)); // TimeBasedOutput_TPS
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft)); // TimeBasedOutput_DriveShaft
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed)); // TimeBasedOutput_Speed
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM)); // MapOutput_RPM
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS/0.1)); // MapOutput_TPS
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM/0.1)); // Nitro2StepPWM
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM/0.1)); // Boost2StepPWM
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich/0.1)); // GearChangeTpsEnrich
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich/0.1)); // Nitro2StepEnrich
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard/0.1)); // Nitro2StepRetard
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin)); // NitroRpmMin
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax)); // NitroRpmMax
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime/0.01)); // NitroRetRampTime
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time/0.01)); // GearChangeOut_Time
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse/0.01)); // GearChangeOut_Pulse
                // Each ProNitroReturnDelay element is written in hundredths. The CamSyncPosition
                // field after the loop moves with this array's length.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i]/0.01)); // ProNitroReturnDelay
                buffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition/0.1)); // CamSyncPosition
                // Wheelie heights, yaw rates and retards use tenths, while the ramp and duration
                // use hundredths. For example, a 2.5 retard becomes 25 and a 0.25 ramp becomes 25.
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight/0.1)); // WheelieRetardStageHeight
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate/0.1)); // WheelieRetardStageYawrate
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard/0.1)); // WheelieRetardStageRetard
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp/0.01)); // WheelieRetardStageRetRamp
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight/0.1)); // WheelieCutStageHeight
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate/0.1)); // WheelieCutStageYawrate
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration/0.01)); // WheelieCutStageDuration
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay/0.01)); // NitroInjOffDelay
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp/0.01)); // NitroInjOffRamp
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay/0.01)); // NitroIgnOffDelay
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp/0.01)); // NitroIgnOffRamp
                // Cut levels and ranges are written unscaled. Only the start delays between these
                // pairs are scaled to hundredths.
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel)); // ignitionMaxCutLevel
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange)); // ignitionMaxCutRange
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay/0.01)); // NitroInjStartDelay
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay/0.01)); // NitroIgnStartDelay
                buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange)); // CrankShaftRevLimiterRpmRange
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange)); // DriveShaftRevLimiterRpmRange
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange)); // DriveShaftSpdLimiterSpdRange
                buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange)); // CrankShaftRevRetardRpmRange
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime/0.1)); // twoStepLockTime
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin)); // twoStepLockRpmMin
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel)); // twoStepMaxCutLevel
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange)); // twoStepMaxCutRange
                // The injector and lambda sensor flag block sits between the two-step cut settings
                // and the power-reduction settings.
                buffer.Add(InjLambdaSensorsFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay/0.01)); // GearChangeOut_PowerRed_Delay
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration/0.01)); // GearChangeOut_PowerRed_Duration
                buffer.Add(
                    Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing/0.1)); // GearChangeOut_PowerRed_Timing
                // The cut level is the last value in the record, and it is written unscaled.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel)); // GearChangeOut_PowerRed_CutLevel
            }
            catch (Exception ex)
            {
                // Any exception from a conversion, an array access or a helper reaches the caller,
                // so no partly built buffer is ever returned.
                throw ex;
            }
            // Returned only when every append has succeeded.
            return buffer;
        }
        /// <summary>
        /// Packs the engine flags into one 64-position BitArray by explicit index. Binary choices
        /// become one position each, numeric modes become two or three positions with the most
        /// significant bit first, and the result is appended as bytes through
        /// BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            // All 64 positions start false. Positions 54 through 63 are never set below, so they
            // stay false. Positions 19, 30 and 31 are also set to false explicitly.
            BitArray bArray = new BitArray(64, false);

            // 0 ENGINE_TYPE
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
            {
                // Each binary choice is tested against one enum member. That member maps to false,
                // and every other value maps to true, including values other than the second named
                // option.
                bArray.Set(0, false);
            }
            else
            {
                bArray.Set(0, true);
            }

            // 1 MAP_BASE
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
            {
                bArray.Set(1, false);
            }
            else
            {
                bArray.Set(1, true);
            }

            // 2 MAP_IDLE_3D
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
            {
                // Here the Enabled member gives false and any other value gives true. This is the
                // reverse of the other enabled flags, which copy a boolean directly, so keep this
                // polarity when editing.
                bArray.Set(2, false);
            }
            else
            {
                bArray.Set(2, true);
            }

            // 3 MAP_FAST
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
            {
                bArray.Set(3, false);
            }
            else
            {
                bArray.Set(3, true);
            }

            // 4 e 5 WHEEL_SENSOR
            BitArray bArrayDireitaWheel = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor)});
            // The enum value is expanded into a 32-bit BitArray in which index 0 is the least
            // significant bit. The two low bits are then copied with the higher one first.
            // WheelSensor 2 (binary 10) sets position 4 true and position 5 false. Higher bits are
            // dropped, so a value of 4 writes false to both positions.
            bArray.Set(4, bArrayDireitaWheel[1]);
            bArray.Set(5, bArrayDireitaWheel[0]);

            // 6 WHEEL_EDGE
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
            {
                bArray.Set(6, false);
            }
            else
            {
                bArray.Set(6, true);
            }

            // 7, 8, 9 CAM_SENSOR
            BitArray bArrayDireitaCam = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor)});
            // This three-bit field is also written most significant bit first. CamSensor 5 (binary
            // 101) sets position 7 true, 8 false and 9 true. A value of 8 or more loses its upper
            // bits.
            bArray.Set(7, bArrayDireitaCam[2]);
            bArray.Set(8, bArrayDireitaCam[1]);
            bArray.Set(9, bArrayDireitaCam[0]);

            // 10 CAM_EDGE
            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
            {
                bArray.Set(10, false);
            }
            else
            {
                bArray.Set(10, true);
            }

            // 11 IGNITION_ENABLE
            bArray.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            // 12 WASTED_SPARK
            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
            {
                bArray.Set(12, false);
            }
            else
            {
                bArray.Set(12, true);
            }

            // 13 COIL
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
            {
                bArray.Set(13, false);
            }
            else
            {
                bArray.Set(13, true);
            }

            // 14 DISTRIBUTOR
            bArray.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // 15, 16 e 17 IGN_OUTPUT
            BitArray bArrayDireitaIgn =
                new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge)});
            // IgnOutputEdge follows the same three-bit pattern. A value of 6 (binary 110) sets
            // positions 15 and 16 true and position 17 false.
            bArray.Set(15, bArrayDireitaIgn[2]);
            bArray.Set(16, bArrayDireitaIgn[1]);
            bArray.Set(17, bArrayDireitaIgn[0]);

            // 18 RPM_LOAD
            bArray.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);

            // No setting controls position 19, so it is forced false.
            bArray.Set(19, false);

            // 20 BANK_A
            bArray.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // 21, 22 e 23 BANK_A_TYPE
            BitArray bArrayDireitaBankA =
                new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode)});
            // BankA_Mode 3 (binary 011) sets position 21 false and positions 22 and 23 true.
            bArray.Set(21, bArrayDireitaBankA[2]);
            bArray.Set(22, bArrayDireitaBankA[1]);
            bArray.Set(23, bArrayDireitaBankA[0]);

            // 24 BANK_B
            bArray.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            // 25, 26, 27 BANK_B_TYPE
            BitArray bArrayDireitaBankB =
                new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode)});
            // Bank B uses the same layout as bank A, shifted four positions later, so the same
            // mode value produces the same bit pattern at 25..27.
            bArray.Set(25, bArrayDireitaBankB[2]);
            bArray.Set(26, bArrayDireitaBankB[1]);
            bArray.Set(27, bArrayDireitaBankB[0]);

            // 28, 29 ANGLE_MODE
            BitArray bArrayDireitaAngle =
                new BitArray(new byte[] {Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode)});
            // From here on, multi-bit fields go through Convert.ToByte and a byte-based BitArray,
            // in which index 0 is still the least significant bit. Only bits 1 and 0 are used, and
            // a value outside 0..255 throws before any position is set.
            bArray.Set(28, bArrayDireitaAngle[1]);
            bArray.Set(29, bArrayDireitaAngle[0]);

            // Positions 30 and 31 are left false and have no setting behind them.
            bArray.Set(30, false);
            bArray.Set(31, false);

            // The start-up and first-pulse settings are booleans, copied directly as one position
            // per bank.
            bArray.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            bArray.Set(33, Ajuste.Config.EngineFlags.StartUpB);

            bArray.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            bArray.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // 36, 37 WHEEL_CAM_SENSOR_COND
            BitArray bArrayDireitaWheelCam =
                new BitArray(new byte[] {Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode)});
            // WheelCamSensorCondMode 2 sets position 36 true and position 37 false. Value 1 does
            // the opposite.
            bArray.Set(36, bArrayDireitaWheelCam[1]);
            bArray.Set(37, bArrayDireitaWheelCam[0]);

            bArray.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // 39, 40 e 41 WHEEL_TYPE
            BitArray bArrayDireitaWheelType =
                new BitArray(new byte[] {Convert.ToByte(Ajuste.Config.EngineFlags.WheelType)});
            // The three-bit WheelType here comes from EngineFlags. It is separate from the
            // Config.WheelType value that ConfigGetBuffer also writes as a UInt16.
            bArray.Set(39, bArrayDireitaWheelType[2]);
            bArray.Set(40, bArrayDireitaWheelType[1]);
            bArray.Set(41, bArrayDireitaWheelType[0]);

            bArray.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            // 43 e 44 HARDCUT_MODE
            BitArray bArrayDireitaHardCutMode =
                new BitArray(new byte[] {Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode)});
            // HardCutMode takes two positions, high bit at 43. A mode of 3 sets both positions
            // true.
            bArray.Set(43, bArrayDireitaHardCutMode[1]);
            bArray.Set(44, bArrayDireitaHardCutMode[0]);

            bArray.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            bArray.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bArray.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            bArray.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            // 49 e 50 MSDCUT_TYPE
            BitArray bArrayDireitaMSD =
                new BitArray(new byte[] {Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType)});
            // MSDCutType uses the same two-bit layout at 49 and 50. Its enable flag is at 48.
            bArray.Set(49, bArrayDireitaMSD[1]);
            bArray.Set(50, bArrayDireitaMSD[0]);

            // Per-bank cylinder trim enables and the output pin enable are plain booleans.
            // Position 53 is the last one this method assigns.
            bArray.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bArray.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            bArray.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            // All bit positions above are defined against this BitArray. How they become bytes is
            // left entirely to BitMisc.FromReverseBitArray, so the byte-level placement of any
            // flag has to be checked against that helper.
            byte[] finalArray = BitMisc.FromReverseBitArray(bArray);

            // The packed flags form the first block of the record that ConfigGetBuffer builds,
            // since it appends this buffer before anything else.
            buffer.Add(finalArray);

            // A new buffer is returned on each call. It contains only the converted flag bytes.
            return buffer;
        }
    }
}
