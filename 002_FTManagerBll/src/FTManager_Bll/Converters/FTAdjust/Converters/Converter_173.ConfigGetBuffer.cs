/*
 * Serializes the whole engine configuration held in Ajuste.Config into one ByteArray as a fixed
 * sequence of fields with no names or separators, so each value is identified only by its
 * position. Most scalar settings become Int16 after division by a step such as 0.1, 0.01 or 0.001.
 * Grouped settings come from the class's *_GetBuffer helpers and are appended whole. Array
 * settings are written element by element in index order, and two boolean arrays are packed into
 * 16-bit masks. Because positions are implicit, inserting, removing, reordering or resizing any
 * field moves every field after it.
 */
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_173 : IConverter
    {
        /// <summary>
        /// Reads Ajuste.Config on every call and builds a new buffer each time, so the result
        /// reflects the configuration at the moment of the call. Any conversion that fails throws
        /// out of the method and no partial buffer is returned. Failures include a value outside
        /// its target type, a null array or a null Config.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Starts empty; every Add below appends after the bytes already written, which is what
            // gives each field its offset.
            ByteArray configBuffer = new ByteArray() { };

            // Flag groups and tables come from helper methods and are inserted at this exact point
            // in the sequence; whatever length a helper returns shifts the offsets of all fields
            // that follow it.
            configBuffer.Add(EngineFlags_GetBuffer());
            configBuffer.Add(InjAngleTable_GetBuffer());
            // Dividing by 0.01 stores the value in hundredths: 1.25 becomes 125. Convert.ToInt16
            // on a double rounds to the nearest integer, with exact halves going to the even
            // neighbour. Results outside -32768..32767 throw OverflowException instead of
            // wrapping.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Values with no divisor are sent in their own units; Convert.ToInt16 still
            // range-checks them, so an RPM above 32767 throws rather than wrapping.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            configBuffer.Add(IgnAngleTable_GetBuffer());
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth use the unsigned conversion, which accepts 0..65535 and
            // throws on any negative value, unlike the signed fields around them.
            configBuffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            configBuffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Tenths: 12.5 becomes 125. Because the quotient is rounded rather than truncated, 0.3
            // / 0.1, which is 2.9999999999999996 in double arithmetic, still yields 3. With this
            // step the largest value that fits is 3276.7.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // Thousandths: 0.015 becomes 15. With this step only -32.768..32.767 fit in an Int16,
            // so a larger setting throws OverflowException here.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            configBuffer.Add(WheelGapTable_GetBuffer());
            configBuffer.Add(EditionModeFlags_GetBuffer());
            // Pressure in thousandths: 1.5 becomes 1500; any setting above 32.767 is out of range
            // for the Int16 and throws.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            configBuffer.Add(LaunchControlFlags_GetBuffer());
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            
            // The number of values written equals FiringOrder.Length, so the offsets of everything
            // after this loop depend on the array's size; an empty array writes nothing and a null
            // array throws.
            for(int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));

            // The throttle flag block sits directly after the last firing-order entry.
            configBuffer.Add(ThrottleEtcFlags_GetBuffer());
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            // The ETC_1_* and ETC_2_* PID gains have no divisor, so they travel as whole numbers
            // after the conversion's rounding.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            // The Borb1, Borb2 and Pedal limits follow a fixed Max-then-Min order for each A and B
            // channel; swapping a pair of lines swaps their positions in the buffer.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            configBuffer.Add(IdleFlags_GetBuffer());
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.MaxStep)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel)); 
            // Signed fields keep negative settings: -2.5 in tenths becomes -25.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1)); 
            // Dead times in thousandths: 0.85 becomes 850; settings beyond 32.767 throw.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            // The auxiliary-output flag block is inserted between the gear-change RPM and the
            // Eletro temperature fields.
            configBuffer.Add(AuxOutFlags_GetBuffer()); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001)); 
            // These four fields go through Convert.ToByte instead of Int16, so each must lie in
            // 0..255 after rounding; anything outside that range throws OverflowException.
            configBuffer.Add(Convert.ToByte(Ajuste.Config.WheelBias)); 
            configBuffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak)); 
            configBuffer.Add(Convert.ToByte(Ajuste.Config.CamBias)); 
            configBuffer.Add(Convert.ToByte(Ajuste.Config.CamPeak)); 
            // Trim breakpoints in thousandths, giving a usable span of -32.768..32.767.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM)); 
            // Boost TPS outputs at 0 and 100 in tenths: 45.5 becomes 455.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1)); 
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            configBuffer.Add(AlertasFlags_GetBuffer());
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            // The wheel flag block precedes the front and rear wheel dimensions. Tooth counts and
            // widths go unscaled, while heights, rims and slick heights go in tenths.
            configBuffer.Add(WheelFlags_GetBuffer());
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // Ratio in hundredths: 3.73 becomes 373, so ratios above 327.67 overflow.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));

            // GearRPMDrop is written raw with one value per element, then the two delays, then
            // GearSpeedRatio. Each array contributes exactly Length values.
            for(int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));

            // Delays in hundredths: 0.25 becomes 25.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));

            // Speed ratios in hundredths: 1.05 becomes 105.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));

            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramp block from its helper sits between the ignition timing limits and
            // ThreeStepStartPress.
            configBuffer.Add(GearRamps_GetBuffer());
            // Start pressure in thousandths, so it is limited to 32.767.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));

            // Analog levels in hundredths: a level of 2.5 becomes 250.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));

            // Another pair of byte-converted fields, each limited to 0..255.
            configBuffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            configBuffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

            // Per-gear RPM values are written raw, one per element, so the array length again
            // decides how many slots follow.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));

            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            // Cut target in thousandths: 0.85 becomes 850.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            // The bank flow totals are scaled by a factor chosen from each bank's DecQtty flag
            // rather than by a fixed step. Both gains start at 1, so a flag value other than 1 or
            // 2 sends the flow as a rounded whole number.
            double gainA = 1;
            double gainB = 1;
            // Flag 2 selects a factor of 100 and flag 1 a factor of 10. For a flow of 12.34, flag
            // 2 sends 1234, flag 1 sends 123 and flag 0 sends 12.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                gainA = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                gainA = 10;

            // Bank B is decided independently of bank A, so the two totals can carry different
            // scales in the same buffer.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                gainB = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                gainB = 10;

            // Multiplying raises the range risk: with a factor of 100, any flow above 327.67
            // throws OverflowException.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * gainA));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * gainB));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));

            // A second per-gear RPM array, written raw; its length moves every later offset.
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));

            configBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // Unsigned conversion: TwoStepSensor must be non-negative.
            configBuffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            configBuffer.Add(ProNitroFlags_GetBuffer());
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));

            // The two ProNitro stage delay arrays are written back to back in hundredths. The
            // whole injection array is written before the ignition array, not interleaved stage by
            // stage.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));

            for(int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));

            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // AuxOutFlags2 is appended here, well after the fuel-flow totals. The scale of those
            // totals was chosen from this same object's DecQtty fields.
            configBuffer.Add(AuxOutFlags2_GetBuffer());
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            // Time-based output time and pulse in hundredths: 1.5 becomes 150.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            // Ramp time in hundredths, as are the gear-change output time and pulse that follow.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));

            // ProNitroReturnDelay is written in hundredths, one value per element.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

            // Cam sync position is in tenths. The wheelie stages that follow use tenths for
            // height, yaw rate and retard, and hundredths for the retard ramp and cut duration.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            // Cut level and range values go unscaled.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            // Lock time in tenths, unlike the hundredths-based nitro delays just above.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            // Injector and lambda sensor flags precede the power-reduction gear-change settings.
            configBuffer.Add(InjLambdaSensorsFlags_GetBuffer());
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            // Wastegate targets, pressures, increment and PID gains use thousandths, limited to
            // 32.767. TPS thresholds use tenths, the off delay uses hundredths and the output
            // frequency has no divisor.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            // Wastegate flags sit between the CO2 bottle pressure and the maximum MAP pressures.
            configBuffer.Add(WstgtFlags_GetBuffer());
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));

            // Three per-gear arrays are written one after another, each complete before the next
            // starts. Durations are raw, ignition values are in tenths and cut levels are raw.
            // Lengths are not compared; each loop uses its own array's Length.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));

            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            // Forces in thousandths: 1.2 becomes 1200.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            configBuffer.Add(AuxOutFlags3_GetBuffer());
            // Launch delay in thousandths, unlike most other times here, which use hundredths.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            // ProNitro_Stages_EN booleans are packed into a fixed 16-bit mask; positions past the
            // array's length stay false.
            System.Collections.BitArray bits_ProNitro_Stages_EN = new System.Collections.BitArray(16, false);
            // BitArray.Set throws ArgumentOutOfRangeException if the array has more than 16
            // entries.
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++) 
                bits_ProNitro_Stages_EN.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            byte[] bytes_ProNitro_Stages_EN = new byte[2];
            // CopyTo fills byte 0 from bits 0..7 and byte 1 from bits 8..15, with bit 0 as the
            // least significant bit of byte 0.
            bits_ProNitro_Stages_EN.CopyTo(bytes_ProNitro_Stages_EN, 0);
            // Reversing puts the high byte first. With stages 0 and 9 enabled, the bytes {0x01,
            // 0x02} are passed as 0x02 then 0x01. The array passed is always two bytes long,
            // whatever the boolean array's length.
            configBuffer.Add(bytes_ProNitro_Stages_EN.Reverse().ToArray());

            // Accelerometer gain in hundredths.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            // Fast wastegate targets, both the single value and the per-gear values, are in
            // thousandths.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));

            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));

            configBuffer.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));

            // Adjust_Changer_EN is packed exactly like the ProNitro mask. It uses 16 bits, throws
            // on more than 16 entries, leaves unused bits zero and passes the high byte first.
            System.Collections.BitArray bits_Adjust_Changer_EN = new System.Collections.BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                bits_Adjust_Changer_EN.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            byte[] bytes_Adjust_Changer_EN = new byte[2];
            bits_Adjust_Changer_EN.CopyTo(bytes_Adjust_Changer_EN, 0);
            configBuffer.Add(bytes_Adjust_Changer_EN.Reverse().ToArray());

            // The per-gear power-reduction arrays are written in order: durations raw, ignition in
            // tenths, cuts raw. Each is complete before the next starts, followed by the per-gear
            // detection delays.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));

            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));

            configBuffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            // Q factor in hundredths: 0.71 becomes 71.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            // The fourth auxiliary-output flag block is inserted here.
            configBuffer.Add(AuxOutFlags4_GetBuffer());
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            // The traction control flag block precedes the traction control scalars.
            configBuffer.Add(TractionCtrlFlags_GetBuffer());
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));

            // This loop runs to a fixed constant rather than the array's Length, so the field
            // always takes the same number of slots. An array shorter than the constant throws
            // IndexOutOfRangeException, and any extra elements are ignored. Values are in
            // thousandths.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));

            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // The eight generic outputs go through the same helper in order 1..8. Each block's
            // position identifies the output, so the order of these calls decides which output
            // lands where.
            configBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            configBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            configBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            configBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            configBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            configBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            configBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            configBuffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            // Idle start position references for the electronic throttle, cold then hot, in
            // tenths.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // Traction control PID gains for cut, retard and ETC are each in P, I, D order. They
            // are in thousandths, so any gain above 32.767 overflows.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            // Loop time goes unscaled.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));
            // Safe mixture in tenths.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));
            // Pump and return flow constants, A then B, unscaled.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));
            // The eight mechanical fuel stages follow the same pattern as the generic outputs: one
            // helper, with stages 1..8 in order.
            configBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            configBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            configBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            configBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            configBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            configBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            configBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            configBuffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));
            // The second nitro group follows the first group's conversions. TPS outputs, minimum
            // temperature and the two-step PWM, enrichment and retard are in tenths. The base PWM
            // and RPM limits are raw. Ramps and delays are in hundredths.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));
            // Valve timing blocks come in fixed order: Intake_1, Exaust_1, Intake_2, Exaust_2.
            configBuffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            configBuffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            configBuffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            configBuffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));
            // Flywheel tooth counts go unscaled.
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));
            // The cam sync teeth table is appended as one block, followed by its tolerance in
            // tenths.
            configBuffer.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            configBuffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));
            // Cam sensor blocks use the same Intake_1, Exaust_1, Intake_2, Exaust_2 order as the
            // valve timing blocks and are the last fields in the buffer.
            configBuffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            configBuffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            configBuffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            configBuffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));

            // The total length is the sum of every field above, including the variable-length
            // arrays, so it changes whenever any array's size changes.
            return configBuffer;
        }
    }
}
