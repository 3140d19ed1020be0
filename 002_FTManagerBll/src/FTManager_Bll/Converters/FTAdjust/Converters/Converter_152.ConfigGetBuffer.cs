/*
 * Serializes the tuning configuration held in Ajuste.Config into one ByteArray by appending every
 * value in a fixed sequence, with no field tags, lengths or offsets, so the sequence alone defines
 * the layout. Decimal settings become whole numbers by dividing by 0.1, 0.01 or 0.001 and
 * converting to Int16, while a few settings go out as UInt16 or as single bytes. Flag groups,
 * angle tables, gear ramps and generic outputs come from the partial class's own *_GetBuffer
 * helpers, whose bytes are spliced in at fixed points. Arrays add one entry per element, and two
 * boolean arrays are packed into 16-bit masks.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_152 : IConverter
    {
        /// <summary>
        /// Builds and returns the complete configuration block, reading the current Ajuste.Config
        /// afresh on every call. Any conversion that falls outside its target type throws
        /// OverflowException and aborts the whole method, so no partly built buffer reaches the
        /// caller. For example, a value divided by 0.001 must lie between -32.768 and 32.767, so a
        /// MaxPress of 40 gives 40000 and throws.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Starts empty and grows only through Add, so the bytes come out in exactly the order
            // of the calls below; inserting, removing or reordering one call shifts every later
            // field.
            var buffer = new ByteArray();

            // Helper outputs are appended as returned, so each helper's byte count fixes where
            // every following scalar lands; a helper that grows or shrinks moves the rest of the
            // block.
            buffer.Add(this.EngineFlags_GetBuffer());
            buffer.Add(this.InjAngleTable_GetBuffer());
            // Dividing by 0.01 stores hundredths, so 1.25 becomes 125. Convert.ToInt16 on a double
            // rounds to the nearest integer instead of truncating, so a quotient such as
            // 124.9999999 left by binary floating point still gives 125; exact halves round to
            // even, so 2.5 gives 2 and 3.5 gives 4.
            buffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Settings without a divisor are sent in their own units and must already fit in
            // -32768..32767; if the property holds a fraction, it is rounded the same way as the
            // scaled fields.
            buffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            buffer.Add(this.IgnAngleTable_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth go out as unsigned 16-bit values, so 0..65535 is accepted
            // and a negative value throws OverflowException instead of being written as a signed
            // number.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Tenths: an angle of 6.5 is sent as 65, and the Int16 limit caps every tenths field
            // at ±3276.7 in its own units.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // Thousandths: 0.25 is sent as 250, and anything above 32.767 or below -32.768
            // overflows Int16.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            buffer.Add(this.WheelGapTable_GetBuffer());
            buffer.Add(this.EditionModeFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            buffer.Add(this.LaunchControlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // Emits one Int16 per FiringOrder entry with nothing marking the count, so the array
            // length is part of the layout; an empty array emits nothing and the ETC flags follow
            // BankBOutNum directly.
            for(int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            }
            buffer.Add(this.ThrottleEtcFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            // The idle flag group sits between the pedal limits and MaxStep; its size shifts all
            // the idle, injection and auxiliary settings after it.
            buffer.Add(this.IdleFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            // Int16 is signed, so negative tenths fields such as a minimum idle ignition of -5.5
            // are sent as -55 without error.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Dead times use thousandths, so 1.2 is sent as 1200, and any value above 32.767
            // throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            buffer.Add(this.AuxOutFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // These four wheel and cam settings are converted to Byte, so each must be a whole
            // number from 0 to 255 after rounding; 256 or a negative value throws
            // OverflowException.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            // The alert flag group is spliced between the boost button value and the idle position
            // reference.
            buffer.Add(this.AlertasFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            // Wheel flags open the vehicle wheel and drive shaft block; the following tyre sizes
            // mix whole units and tenths.
            buffer.Add(this.WheelFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // DriveShaftRatio uses hundredths, so a ratio of 3.73 is sent as 373 and anything
            // above 327.67 overflows.
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // Like every array loop here, this writes exactly Length entries, so changing the
            // configured number of gears moves every later field.
            for(int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            }
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Ratios are scaled per element to hundredths, so a ratio of 3.14 is sent as 314; a
            // single element above 327.67 aborts the whole conversion.
            for(int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
            }
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramp bytes go between the ignition timing limits and ThreeStepStartPress,
            // with their size set by GearRamps_GetBuffer alone.
            buffer.Add(this.GearRamps_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // Each analog level is sent in hundredths, so 2.5 becomes 250.
            for(int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
            }
            // Same one-byte rule as the earlier wheel and cam peaks: 0..255 only.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            for(int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            }
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
            // Both multipliers start at 1, so a decimal count other than 1 or 2 sends the total
            // flow unscaled.
            double lesserInjGroupDivider = 1;
            double highInjGroupDivider = 1;
            // The decimal count chooses how many decimal places of the bank's total flow survive:
            // 2 multiplies by 100 and 1 by 10. Unlike every other field, the scale here depends on
            // the configuration rather than being fixed.
            if(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
            {
                lesserInjGroupDivider = 100;
            }
            else if(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
            {
                lesserInjGroupDivider = 10;
            }
            // Bank B is scaled by its own count, so the two banks can carry different scales in
            // the same block.
            if(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
            {
                highInjGroupDivider = 100;
            }
            else if(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
            {
                highInjGroupDivider = 10;
            }
            // The flow is multiplied, not divided. Example: a total flow of 12.34 is sent as 1234
            // with a count of 2, as 123 (123.4 rounded) with a count of 1, and as 12 with any
            // other count. With two decimals the flow must stay at or below 327.67 to fit Int16.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * lesserInjGroupDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * highInjGroupDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            for(int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
            }
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // TwoStepSensor is one of the three UInt16 fields and must be non-negative.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            buffer.Add(this.ProNitroFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // All injection stage delays are written before any ignition stage delay, both in
            // hundredths, so the first array's length decides where the second begins.
            for(int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            }
            for(int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            }
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            buffer.Add(this.AuxOutFlags2_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            // Return delays use hundredths per element, so 0.5 becomes 50.
            for(int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            }
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            buffer.Add(this.InjLambdaSensorsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            // Wastegate targets, pressures and PID gains below use thousandths, so each must stay
            // within ±32.767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            // The wastegate flag group splits the wastegate scalars: targets and gains come before
            // it, the MAP pressure limits after it.
            buffer.Add(this.WstgtFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // The three gear cut arrays are written as whole blocks one after another, not
            // interleaved per gear; durations and levels go unscaled, ignition values in tenths.
            for(int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            }
            for(int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            }
            for(int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
            }
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            buffer.Add(this.AuxOutFlags3_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            // Packs ProNitro_Stages_EN into 16 bits, with bit i taken from element i. The array
            // may hold at most 16 entries, because BitArray.Set throws ArgumentOutOfRangeException
            // for index 16 or above; entries the array lacks stay false.
            var array16Bits = new BitArray(16, false);
            for(int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
            {
                array16Bits.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            }
            var b = new byte[2];
            // CopyTo fills bytes least significant bit first: element i lands in byte i / 8 at bit
            // i % 8, so elements 0..7 go to b[0] and elements 8..15 to b[1].
            array16Bits.CopyTo(b, 0);
            // Reversing puts the byte holding elements 8..15 first. Example: with elements 0 and 9
            // set, b is {0x01, 0x02} and the bytes appended are 0x02 then 0x01.
            buffer.Add(b.Reverse().ToArray());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            for(int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            }
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));
            // Adjust_Changer_EN is packed the same way, with the same 16-entry limit and the same
            // high-byte-first order.
            var array16bitsAdjustChanger = new BitArray(16, false);
            for(int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
            {
                array16bitsAdjustChanger.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            }
            var _b = new Byte[2];
            array16bitsAdjustChanger.CopyTo(_b, 0);
            buffer.Add(_b.Reverse().ToArray());
            // The three power reduction arrays follow as separate blocks: durations unscaled,
            // ignition in tenths, cut levels unscaled.
            for(int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            }
            for(int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            }
            for(int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));
            }
            // One unscaled Int16 per gear detection delay, with the array length again part of the
            // layout.
            for(int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));
            }
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            // The filter Q factor uses hundredths, so 0.71 is sent as 71.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            buffer.Add(this.AuxOutFlags4_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            // The traction control flag group is followed by its minimum RPM, slip and speed
            // limits and by lock times in tenths.
            buffer.Add(this.TractionCtrlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // The bound is the constant, not the array's Length, so this block always has the same
            // size; the array must hold at least that many entries or IndexOutOfRangeException is
            // thrown, and extra entries are not sent.
            for(int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
            {
                // Levels use thousandths, so 1.25 becomes 1250.
                buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            }
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // The eight generic outputs go in numeric order through the same helper, so changing
            // that helper changes all eight blocks at once.
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // Traction PID gains use thousandths; a gain below 0.0005 gives a quotient under 0.5
            // and is sent as 0, and exactly 0.0005 also rounds to 0 under round-to-even.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            // This is the last field: no terminator, length or checksum follows it, so the block
            // ends right after this value.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));
            return buffer;
        }
    }
}
