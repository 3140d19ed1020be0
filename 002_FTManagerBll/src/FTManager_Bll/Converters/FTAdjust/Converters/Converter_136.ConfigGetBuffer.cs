/*
 * Serializes the tuning configuration held in Ajuste.Config into one ByteArray, in a fixed field
 * order. ConfigGetBuffer appends plain numeric fields itself and interleaves sub-buffers returned
 * by other *_GetBuffer methods of this partial class for flag sets and tables. Fractional settings
 * become scaled integers by dividing by 0.1, 0.01 or 0.001 before conversion. Several arrays are
 * written element by element with no length prefix, so the buffer size follows their lengths. The
 * only thing that places each value is the order of the Add calls, so inserting, removing or
 * retyping one statement shifts every later field.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_136 : IConverter
    {

        /// <summary>
        /// Takes no arguments and reads every value from Ajuste.Config, so Ajuste and its Config
        /// must be set before the call or the first access throws. Each call builds and returns a
        /// new ByteArray, so callers do not share buffers between calls.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Values go in strictly in statement order, and that order is the only thing that
            // defines where each field sits in the result.
            ByteArray ConfigBuffer = new ByteArray();
            // The whole sequence sits in one try block. A failure at any field stops the build at
            // that point.
            try
            {
                //136
                ConfigBuffer.Add(this.EngineFlags_GetBuffer());
                // Table and flag sub-buffers are built by separate methods of this class and added
                // whole between scalar fields. Their size is whatever those methods produce, so a
                // change in their length moves every field after them.
                ConfigBuffer.Add(this.InjAngleTable_GetBuffer());
                // Dividing by 0.01 stores hundredths as an integer: 1.25 becomes 125. The quotient
                // is a double, and Convert.ToInt16 rounds it to the nearest whole number rather
                // than truncating. An exact half rounds to the even neighbour. Anything outside
                // -32768..32767 after scaling throws OverflowException, so this field is limited
                // to about ±327.67.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
                // Fields with no divisor are sent as whole numbers. If the property holds a
                // fractional double, Convert.ToInt16 still rounds it, and a value beyond the Int16
                // range throws.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
                // The ignition angle table sits between scalar fields, mirroring the injection
                // table placed two fields earlier.
                ConfigBuffer.Add(this.IgnAngleTable_GetBuffer());
                // Written as a signed 16-bit value like most fields. Its position right after the
                // ignition table is fixed by this statement order.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
                // This field and WheelTeeth use the UInt16 overload. It accepts 0..65535 and
                // throws OverflowException on a negative value, unlike the signed fields around
                // it.
                ConfigBuffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
                ConfigBuffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
                // Dividing by 0.1 stores tenths. For example, 0.3 / 0.1 evaluates to
                // 2.9999999999999996 in double arithmetic, and the rounding in Convert.ToInt16
                // turns it into 3, where a plain cast would give 2. The largest storable value at
                // this scale is 3276.7.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
                // Dividing by 0.001 stores thousandths, which shrinks the usable range to
                // -32.768..32.767. A threshold of 0.05 is written as 50.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
                // The wheel gap table follows the trigger-wheel scalars above it.
                ConfigBuffer.Add(this.WheelGapTable_GetBuffer());
                ConfigBuffer.Add(this.EditionModeFlags_GetBuffer());
                // Stored as thousandths, so 2.5 becomes 2500. A value above 32.767 overflows, and
                // that aborts the entire buffer, not just this field.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
                // The signed type lets angles be negative: -2.5 at a 0.1 scale is written as -25.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
                // Launch control flags are appended as a sub-buffer directly after the two-step
                // values.
                ConfigBuffer.Add(this.LaunchControlFlags_GetBuffer());
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
                // Writes one Int16 per element of FiringOrder, in index order, with no count in
                // front. The offset of every later field therefore depends on this array's length,
                // and an empty array writes nothing.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
                // The throttle flag block comes before the ETC tuning values and sensor limits
                // that follow.
                ConfigBuffer.Add(this.ThrottleEtcFlags_GetBuffer());
                // Only the first ETC value is scaled to tenths. The PID gains, the code and the
                // pedal and sensor limits below are written unscaled.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
                // The idle flag block is followed by idle stepper, PWM and ignition limits.
                ConfigBuffer.Add(this.IdleFlags_GetBuffer());
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
                // The idle ignition maximum and minimum are both in tenths, so 12.5 becomes 125
                // and -3 becomes -30.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
                // Injector dead times are stored in thousandths: 0.85 becomes 850. Values at or
                // above 32.768 overflow.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
                // The auxiliary output flag block precedes the two sets of temperature and fuel
                // compensation values.
                ConfigBuffer.Add(this.AuxOutFlags_GetBuffer());
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
                // The MapOutput high and low limits share the thousandths scale of the other
                // pressure-like fields.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
                // These four go through the Byte overload, so each must fit 0..255. A fractional
                // value is rounded, and anything outside the range throws OverflowException.
                ConfigBuffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));
                ConfigBuffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
                ConfigBuffer.Add(Convert.ToByte(Ajuste.Config.CamBias));
                ConfigBuffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
                // Only the TPS limit and the enrichment of this group are in tenths. The RPM
                // limits and the delay go out as whole numbers.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
                // The alert flag block sits between the boost button increment and the idle
                // position settings.
                ConfigBuffer.Add(this.AlertasFlags_GetBuffer());
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
                // The wheel flag block is followed by front wheel, rear wheel and drive shaft
                // geometry. In that group, height, rim and slick height are in tenths, while teeth
                // and width are whole numbers.
                ConfigBuffer.Add(this.WheelFlags_GetBuffer());
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
                // The ratio is kept to hundredths: 3.73 becomes 373.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
                // GearRPMDrop is written per element, unscaled and without a length. Its length
                // moves the two gear delays that follow.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
                // Each gear speed ratio is scaled to hundredths, so 2.66 becomes 266. An element
                // above 327.67 overflows and aborts the whole buffer.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
                // The gear ramp sub-buffer is appended between the timing limits and the
                // three-step settings.
                ConfigBuffer.Add(this.GearRamps_GetBuffer());
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
                // Analog gear levels are written one per element in hundredths, so 1.5 becomes
                // 150.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
                // These two are byte-sized like WheelPeak and CamPeak above, with the same 0..255
                // limit, but they are placed here, far from those fields.
                ConfigBuffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
                ConfigBuffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
                // One unscaled Int16 is written per gear entry, so the following time field's
                // offset depends on this array's length.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
                // The cut target is in thousandths: 0.85 becomes 850.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
                // These multipliers for the two total-flow values below start at 1, which keeps
                // whole units. Despite the Div names, the flows are multiplied by them, not
                // divided.
                double Div_A = 1;
                double Div_B = 1;
                // A DecQtty of 2 scales by 100 and a DecQtty of 1 scales by 10. Any other value,
                // including 0, leaves the multiplier at 1.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    Div_A = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    Div_A = 10;
                // Bank B is chosen independently of bank A, so the two flows can be written at
                // different scales.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    Div_B = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    Div_B = 10;
                // For a total flow of 12.34, DecQtty 2 writes 1234, DecQtty 1 writes 123 (123.4
                // rounded), and any other setting writes 12. At scale 100 the flow must stay below
                // 327.68, or the conversion overflows.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * Div_A));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * Div_B));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
                // Unscaled per-gear shift RPM values are written one per element, again with no
                // length prefix.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
                // This field goes through the UInt16 overload, so a negative value throws instead
                // of being stored.
                ConfigBuffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
                // The ProNitro flag block precedes its TPS thresholds and the two stage delay
                // arrays.
                ConfigBuffer.Add(this.ProNitroFlags_GetBuffer());
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
                // The injection and ignition stage delays are written back to back, each element
                // in hundredths. Where the ignition delays start depends on how many injection
                // delays there are.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
                // The AuxOutFlags2 block is appended here, after the flow values that were scaled
                // earlier by reading Ajuste.Config.AuxOutFlags2.
                ConfigBuffer.Add(this.AuxOutFlags2_GetBuffer());
                // Time-based output times and pulses are in hundredths, TPS is in tenths, and RPM,
                // drive shaft and speed are whole numbers.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
                // Each ProNitro return delay is written in hundredths, one per element. Its length
                // moves the cam sync and wheelie fields after it.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
                // Heights, yaw rates and retard values in the wheelie group are in tenths. The
                // ramp and duration are in hundredths.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
                // Cut levels and RPM or speed ranges from here on are whole numbers. Only the
                // start delays are scaled, in hundredths.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
                // The injection and lambda sensor flag block precedes the gear-change power
                // reduction settings.
                ConfigBuffer.Add(this.InjLambdaSensorsFlags_GetBuffer());
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
                // Wastegate pressure targets are in thousandths: 1.5 becomes 1500, and the limit
                // is 32.767.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
                // The wastegate flag block is followed by the two MAP pressure limits, also in
                // thousandths.
                ConfigBuffer.Add(this.WstgtFlags_GetBuffer());
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
                // Three GearCtrl arrays are written back to back. Durations and levels are
                // unscaled, and ignition values are in tenths. The lengths of the earlier arrays
                // set where the later ones begin.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
                // The gain is written as a whole number. The lock time is in hundredths and the
                // two forces are in thousandths.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
                // The AuxOutFlags3 block precedes the final launch, transbrake and EGT alert
                // values.
                ConfigBuffer.Add(this.AuxOutFlags3_GetBuffer());
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
                // This EGT alert value, in tenths, is the last field. The method adds nothing
                // after it, so the buffer ends here.
                ConfigBuffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            }
            catch (Exception ex)
            {
                // Any exception from a conversion or a sub-buffer method is passed to the caller,
                // so no partially filled buffer is returned.
                throw ex;
            }
            // Reached only when every field was converted and added without error.
            return ConfigBuffer;
        }
    }
}
