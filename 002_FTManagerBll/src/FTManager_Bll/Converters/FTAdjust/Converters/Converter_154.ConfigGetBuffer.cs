/*
 * Builds the configuration block of the adjustment as one Util.ByteArray by appending every field
 * of Ajuste.Config to a single buffer in a fixed sequence. Scalar settings become integers through
 * Convert.ToInt16, Convert.ToUInt16 or Convert.ToByte, often after dividing by 0.1, 0.01 or 0.001
 * so that fractional values travel as scaled whole numbers. Grouped settings come from the
 * *_GetBuffer helpers of the partial class, and arrays are written element by element. Nothing in
 * the buffer marks where a field starts, so a field is known only by its position, and the append
 * order is the layout any reader must follow. A value that does not fit its integer type throws
 * and stops the whole build.
 */
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{  
    public partial class Converter_154 : IConverter
    {
        /// <summary>
        /// Takes no arguments and reads only Ajuste.Config, so the result reflects the
        /// configuration at the moment of the call. A new buffer is created on every call and
        /// handed to the caller, and no state is kept between calls. Any exception from a
        /// conversion or a helper propagates, so the caller gets either the complete block or
        /// nothing.
        /// </summary>
        private Util.ByteArray ConfigGetBuffer()
        {
            // Starts empty. Each Add appends after what is already there, so the first value
            // written is the first one in the result.
            Util.ByteArray buffer = new Util.ByteArray();
           
            // The flag and table helpers contribute whole blocks at this point in the sequence.
            // Their length is whatever those helpers produce, so a size change in any of them
            // moves every field written after it.
            buffer.Add( EngineFlags_GetBuffer());
            buffer.Add( InjAngleTable_GetBuffer());
            // Dividing by 0.01 stores hundredths: a RotaryTimeSplit of 12.34 becomes 1234.
            // Convert.ToInt16 on a double rounds to the nearest integer rather than truncating, so
            // a quotient a hair below 1234, caused by binary floating point, still lands on 1234.
            // A result outside -32768..32767 throws OverflowException.
            buffer.Add( Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Settings without a divisor are written in their own units. If the source is a
            // double, it is rounded to the nearest whole number, with ties going to the even one:
            // 2.5 becomes 2 and 3.5 becomes 4.
            buffer.Add( Convert.ToInt16(Ajuste.Config.HardCutRPM));
            buffer.Add( IgnAngleTable_GetBuffer());
            buffer.Add( Convert.ToInt16(Ajuste.Config.NoCilindros));
            // ToUInt16 range-checks against 0..65535 instead of the signed range, so a negative
            // WheelType or WheelTeeth throws instead of being written.
            buffer.Add( Convert.ToUInt16(Ajuste.Config.WheelType));
            buffer.Add( Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Tenths: 7.5 becomes 75. Any setting divided by 0.1 must therefore lie between
            // -3276.8 and 3276.7, or the conversion overflows.
            buffer.Add( Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // Thousandths: 1.25 becomes 1250. This caps the input at 32.767 (and -32.768), and
            // anything beyond throws.
            buffer.Add( Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            buffer.Add( WheelGapTable_GetBuffer());
            buffer.Add( EditionModeFlags_GetBuffer());
            // MaxPress uses the same thousandths scale as GapThreshold, so the same ±32.767 limit
            // applies to it.
            buffer.Add( Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.MaxRPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.StartRPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            buffer.Add( LaunchControlFlags_GetBuffer());
            buffer.Add( Convert.ToInt16(Ajuste.Config.BankAOutNum));
            buffer.Add( Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // Array settings write one entry per element with no count in front. The number of
            // entries follows FiringOrder.Length, so an array of a different length shifts every
            // later field.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            buffer.Add( ThrottleEtcFlags_GetBuffer());
            buffer.Add( Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ETC_Code));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Borb1AMax));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Borb1AMin));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Borb1BMax));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Borb1BMin));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Borb2AMax));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Borb2AMin));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Borb2BMax));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Borb2BMin));
            buffer.Add( Convert.ToInt16(Ajuste.Config.PedalAMax));
            buffer.Add( Convert.ToInt16(Ajuste.Config.PedalAMin));
            buffer.Add( Convert.ToInt16(Ajuste.Config.PedalBMax));
            buffer.Add( Convert.ToInt16(Ajuste.Config.PedalBMin));           
            buffer.Add( IdleFlags_GetBuffer());
            buffer.Add( Convert.ToInt16(Ajuste.Config.MaxStep));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            // The signed conversion lets negative settings through. An IdleIgnMin of -5.5 is
            // written as -55, and only the magnitude limit of ±3276.8 applies.
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Dead times are kept to thousandths, so 0.875 becomes 875.
            buffer.Add( Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            buffer.Add( AuxOutFlags_GetBuffer());
            buffer.Add( Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // Convert.ToByte range-checks against 0..255. A double is rounded first, so 254.6
            // becomes 255, while 255.6 or -1 throws. These four values are written through the
            // byte overload, not as Int16 values like their neighbours.
            buffer.Add( Convert.ToByte(Ajuste.Config.WheelBias));
            buffer.Add( Convert.ToByte(Ajuste.Config.WheelPeak));
            buffer.Add( Convert.ToByte(Ajuste.Config.CamBias));
            buffer.Add( Convert.ToByte(Ajuste.Config.CamPeak));
            buffer.Add( Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.AC_Delay));
            buffer.Add( Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Boost_PWM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            buffer.Add( Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            buffer.Add( AlertasFlags_GetBuffer());
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            buffer.Add( Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            buffer.Add( Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));            
            buffer.Add( WheelFlags_GetBuffer());
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            buffer.Add( Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            buffer.Add( Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // GearRPMDrop is written in whole units, one entry per element. As with every array
            // loop here, its length decides how many entries appear before GearChangeDelay.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Each gear ratio is stored in hundredths, so 1.45 becomes 145. A ratio must stay at
            // or below 327.67 to fit.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // Like the other helper calls, the gear ramps block is placed between IgnMinTiming and
            // ThreeStepStartPress, and its size moves everything after it.
            buffer.Add( GearRamps_GetBuffer());
            buffer.Add( Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearQtde));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // Analog gear levels use hundredths per element, so 2.35 is written as 235.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
            // Byte-range settings again: WheelPeakLo and CamPeakLo must round into 0..255.
            buffer.Add( Convert.ToByte(Ajuste.Config.WheelPeakLo));
            buffer.Add( Convert.ToByte(Ajuste.Config.CamPeakLo));
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            buffer.Add( Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
            // Fuel-flow totals are scaled per bank from the DecQtty settings instead of by a fixed
            // divisor. Both factors start at 1, so any DecQtty other than 1 or 2 writes the flow
            // unscaled.
            double InjA = 1d;
            double InjB = 1d;
            // DecQtty 2 multiplies by 100 and DecQtty 1 by 10. Bank A and bank B are decided
            // independently, so the two banks can use different scales in the same buffer.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                InjA = 100.0;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                InjA = 10.0;
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                InjB = 100.0;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                InjB = 10.0;
            // Example: an InjBankA_TotalFlow of 45.67 with DecQtty 2 gives 4567, and with DecQtty
            // 0 it gives 46 after rounding. A larger factor narrows the range: with 100, any flow
            // above 327.67 overflows Int16 and throws.
            buffer.Add( Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * InjA));
            buffer.Add( Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * InjB));
            buffer.Add( Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            buffer.Add( Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            buffer.Add( Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            buffer.Add( Convert.ToInt16(Ajuste.Config.FuelType));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
            buffer.Add( Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            buffer.Add( Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // This is an unsigned conversion, so a negative TwoStepSensor throws rather than being
            // encoded.
            buffer.Add( Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            buffer.Add( ProNitroFlags_GetBuffer());
            buffer.Add( Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // The injection stage delays are written first and the ignition stage delays second,
            // each element in hundredths. The two array lengths together fix where
            // IdlePositionReferenceHot lands.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // The second auxiliary-output flag block sits here, well after the bank DecQtty values
            // taken from AuxOutFlags2 were used to scale the fuel flows.
            buffer.Add( AuxOutFlags2_GetBuffer());
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            buffer.Add( Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            buffer.Add( Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            buffer.Add( Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            buffer.Add( Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            // Return delays follow the same per-element hundredths scaling as the other ProNitro
            // stage arrays.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            buffer.Add( Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            buffer.Add( Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            buffer.Add( Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            buffer.Add( Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            buffer.Add( Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            buffer.Add( InjLambdaSensorsFlags_GetBuffer());
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            buffer.Add( WstgtFlags_GetBuffer());
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // Three parallel per-gear arrays are written one after another, not interleaved: all
            // durations first, then all ignition values, then all levels. Durations and levels are
            // whole units, while ignition values are tenths (-2.5 becomes -25).
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            buffer.Add( AuxOutFlags3_GetBuffer());
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            // Packs the per-stage enable flags into a 16-bit mask. Element i of ProNitro_Stages_EN
            // becomes bit i, and bits with no matching element stay false. An array longer than 16
            // makes Set throw ArgumentOutOfRangeException.
            BitArray bits = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                bits.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            byte[] bytes = new byte[2];
            // BitArray.CopyTo places bit 0 in the lowest bit of bytes[0] and bits 8..15 in
            // bytes[1].
            bits.CopyTo(bytes, 0);
            // Reversing swaps the two bytes so that the byte holding bits 8..15 is written first.
            // Example: stages 0 and 9 enabled give {0x01, 0x02} after CopyTo and {0x02, 0x01} in
            // the buffer.
            buffer.Add(bytes.Reverse().ToArray());
            buffer.Add( Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            // One target per element in thousandths, so each fast target must stay within ±32.767.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            buffer.Add( Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            buffer.Add( Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            buffer.Add( Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            buffer.Add( Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));
            // Applies the same 16-bit mask packing to Adjust_Changer_EN, with the high byte
            // written first and at most 16 entries allowed.
            BitArray bits_1 = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                bits_1.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            byte[] bytes_1 = new byte[2];
            bits_1.CopyTo(bytes_1, 0);
            buffer.Add(bytes_1.Reverse().ToArray());
            // These power-reduction arrays follow the same pattern as the GearCtrl ones: all
            // durations, then all ignition values in tenths, then all cut levels, and finally the
            // gear detection delays in whole units.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));
            buffer.Add( Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            buffer.Add( Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            buffer.Add( Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            // The fourth auxiliary-output flag block is followed by a traction control flag block
            // two fields later. Both are placed whole by their helpers.
            buffer.Add( AuxOutFlags4_GetBuffer());
            buffer.Add( Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            buffer.Add( TractionCtrlFlags_GetBuffer());
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // Unlike the other array loops, this one runs to the Config constant rather than to
            // the array's Length, so the entry count is fixed. An array shorter than the constant
            // throws IndexOutOfRangeException, and elements beyond it are not written. Each level
            // is stored in thousandths.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // The eight generic outputs go through the same helper, and outputs 1 to 8 appear in
            // the buffer in that order. Each one contributes its own block, so reordering these
            // calls changes the layout.
            buffer.Add( GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            buffer.Add( GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            buffer.Add( GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            buffer.Add( GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            buffer.Add( GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            buffer.Add( GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            buffer.Add( GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            buffer.Add( GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // The traction control PID gains use thousandths, so a gain of 1.5 becomes 1500, and
            // each gain must stay at or below 32.767.
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            buffer.Add( Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));
            buffer.Add( Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            buffer.Add( Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));
            // The eight mechanical fuel stages, 1 through 8, are serialized by
            // MechFuelStage_GetBuffer and form the last part of the block, after the flow
            // constants.
            buffer.Add( MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            buffer.Add( MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            buffer.Add( MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            buffer.Add( MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            buffer.Add( MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            buffer.Add( MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            buffer.Add( MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            buffer.Add( MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));

            // The total length of the returned block is not fixed. It depends on the helper blocks
            // and on the lengths of the Config arrays written by the length-driven loops.
            return buffer;
        }
    }
}
