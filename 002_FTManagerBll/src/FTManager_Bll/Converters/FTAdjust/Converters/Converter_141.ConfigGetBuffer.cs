/*
 * Builds the binary configuration block from the settings in this.Ajuste.Config. The method reads
 * the fields in one fixed sequence and converts most of them to 16-bit integers. A few are
 * converted to single bytes. The output of the class's *_GetBuffer helpers, which cover flag
 * groups and tables, is placed between these fields. Fractional settings become whole counts of
 * their resolution step, and each array contributes one value per element, so the block's length
 * depends on those array lengths.
 */
using System;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_141 : IConverter
    {

        /// <summary>
        /// Takes no arguments and reads everything from this.Ajuste.Config and the helper buffers.
        /// Each Convert call throws OverflowException when its value falls outside the target
        /// type's range. One out-of-range setting therefore aborts the whole build and no block is
        /// returned.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // A new ByteArray is created on every call, so nothing from an earlier build carries
            // into this one.
            ByteArray byteArray = new ByteArray();
            // Helper buffers sit between scalar fields, and their place in the call sequence is
            // part of the layout. Moving, adding or removing any call shifts the position of every
            // value that follows it.
            byteArray.Add(this.EngineFlags_GetBuffer());
            byteArray.Add(this.InjAngleTable_GetBuffer());
            // Fractional settings are stored as whole counts of their step. Dividing by 0.01
            // counts hundredths, so 1.25 becomes 125. Convert.ToInt16(double) rounds to the
            // nearest integer, with midpoints going to even, instead of truncating. This absorbs
            // binary error: 0.3 / 0.1 is 2.9999999999999996, which rounds to 3.
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.RotaryTimeSplit / 0.01));
            // Written without scaling. If the source is floating point, it is still rounded. Any
            // value outside −32768..32767 throws.
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.HardCutRPM));
            byteArray.Add(this.IgnAngleTable_GetBuffer());
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.NoCilindros));
            // Casting to object makes Convert go through the enum's IConvertible implementation,
            // which converts the underlying numeric value. A negative underlying value throws
            // OverflowException because the target is unsigned.
            byteArray.Add(Convert.ToUInt16((object)this.Ajuste.Config.WheelType));
            // Unsigned target: values up to 65535 are accepted, but negatives throw.
            byteArray.Add(Convert.ToUInt16(this.Ajuste.Config.WheelTeeth));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GapTeeth));
            // A step of 0.1 stores tenths, so 12.5 becomes 125. Fields with this step can hold
            // only −3276.8..3276.7 before the conversion overflows.
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.AdditionalToothAngle / 0.1));
            // A step of 0.001 stores thousandths, so 0.25 becomes 250. With this step, any
            // magnitude above about 32.767 overflows Int16 and throws.
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GapThreshold / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TeethOneAlignment / 0.1));
            byteArray.Add(this.WheelGapTable_GetBuffer());
            byteArray.Add(this.EditionModeFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.MaxPress / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.MaxRPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.StartRPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepCutRPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepTPSRetard / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepIgnDeg / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepEnrich / 0.1));
            // Launch-related flag bits come from their helper here, after the two-step values they
            // sit alongside.
            byteArray.Add(this.LaunchControlFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.BankAOutNum));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.BankBOutNum));
            // No count is written before the elements, so the number of values written is exactly
            // FiringOrder.Length. A null array throws NullReferenceException at this point.
            for (int i = 0; i < this.Ajuste.Config.FiringOrder.Length; i++)
            {
                byteArray.Add(Convert.ToInt16(this.Ajuste.Config.FiringOrder[i]));
            }

            byteArray.Add(this.ThrottleEtcFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            // These gains are written as plain integers with no step scaling. A fractional gain
            // loses its fraction to rounding: 2.5 becomes 2 and 3.5 becomes 4.
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KP));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KI));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KD));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ETC_Code));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KP));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KI));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KD));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Borb1AMax));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Borb1AMin));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Borb1BMax));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Borb1BMin));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Borb2AMax));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Borb2AMin));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Borb2BMax));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Borb2BMin));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.PedalAMax));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.PedalAMin));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.PedalBMax));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.PedalBMin));
            byteArray.Add(this.IdleFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.MaxStep));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdlePWMFrequency));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdleReactionLevel));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdleIgnMax / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdleIgnMin / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.FastInjColdPercent / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.StartUpIgnition / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Each of these two values is stored in thousandths, so 1.234 becomes 1234. Any value
            // above 32.767 cannot be stored.
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.InjDeadTime_A / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.InjDeadTime_B / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOutRPM));
            byteArray.Add(this.AuxOutFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_1 / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_1 / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_1 / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_2 / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_2 / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_2 / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.MapOutputHi / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.MapOutputLo / 0.001));
            // These four fields use Convert.ToByte and are passed to Add as bytes, not Int16. They
            // accept only 0..255. Widening one of them to ToInt16 would change the position of
            // every later value.
            byteArray.Add(Convert.ToByte(this.Ajuste.Config.WheelBias));
            byteArray.Add(Convert.ToByte(this.Ajuste.Config.WheelPeak));
            byteArray.Add(Convert.ToByte(this.Ajuste.Config.CamBias));
            byteArray.Add(Convert.ToByte(this.Ajuste.Config.CamPeak));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.InjCylTrim_LoMap / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.InjCylTrim_HiMap / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_RPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.AC_Enrich / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.AC_Delay));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_0 / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_100 / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Boost_PWM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepCutLag_RPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.CutOff_RPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.CutOff_Delay / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_PWM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TempMin / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_CutRPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_LimitRPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_IgnDeg / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_Enrich / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_DisableRPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.SecureRPMLimit));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            byteArray.Add(this.AlertasFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdlePositionReference / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadPosComp / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadRPMComp));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            // The idle PID gains are also written unscaled, in contrast to the Wstgt gains further
            // down.
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KP));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KI));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KD));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdleTargetAproachRate));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdleRPMDeadBand));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdleMaxDeltaTargetRpm));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdleBoundaryCtrlRpm));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleStartUp / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleTemp / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPMRetry));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleEnrich / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdleControlSpeed));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdleEletro1LoadComp / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdleEletro2LoadComp / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IgnSystemDelay / 0.1));
            byteArray.Add(this.WheelFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontTeeths));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontWidth));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontHeight / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontRim / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontSlickHeight / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearTeeths));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearWidth));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearHeight / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearRim / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearSlickHeight / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftTeeths));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Boost1BladeQtde));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Boost1RPMDivider));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Boost2BladeQtde));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Boost2RPMDivider));
            // The ratio is stored in hundredths, so 3.55 becomes 355.
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftRatio / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelWidth));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelHeight / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelRim / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.InputShaftTeeths));
            // Unscaled and written one value per element. The count written follows
            // GearRPMDrop.Length.
            for (int j = 0; j < this.Ajuste.Config.GearRPMDrop.Length; j++)
            {
                byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearRPMDrop[j]));
            }

            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeDelay / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearLaunchDelay / 0.01));
            for (int k = 0; k < this.Ajuste.Config.GearSpeedRatio.Length; k++)
            {
                // Each ratio element is scaled on its own, so 2.66 becomes 266. Any single element
                // above 327.67 throws and stops the build.
                byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearSpeedRatio[k] / 0.01));
            }

            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeRetardTPS / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IgnMaxTiming / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramp data from its helper is inserted between the ignition timing limits
            // and the three-step settings.
            byteArray.Add(this.GearRamps_GetBuffer());
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepStartPress / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepCutRPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearQtde));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepCutLag_RPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepTPSRetard / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepIgnDeg / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepEnrich / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepStartVelocity));
            for (int l = 0; l < this.Ajuste.Config.GearAnalogLevels.Length; l++)
            {
                // Each level is stored in hundredths, so 4.5 becomes 450.
                byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearAnalogLevels[l] / 0.01));
            }

            // Written as bytes, like WheelPeak and CamPeak earlier, and limited to 0..255.
            byteArray.Add(Convert.ToByte(this.Ajuste.Config.WheelPeakLo));
            byteArray.Add(Convert.ToByte(this.Ajuste.Config.CamPeakLo));
            // One unscaled value is written per element. This array is distinct from
            // ShiftAlertRpmGear, which is written later at its own position.
            for (int shiftOutIndex = 0; shiftOutIndex < this.Ajuste.Config.ShiftAlertOutRpmGear.Length; shiftOutIndex++)
            {
                byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutRpmGear[shiftOutIndex]));
            }

            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ProNitro_Stages));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
            // Both factors start at 1. Any DecQtty other than 1 or 2, including 0, writes the
            // total flow rounded to a whole number.
            double bankAFlowFactor = 1d;
            double bankBFlowFactor = 1d;
            // DecQtty selects how many decimal places of the bank's total flow are kept: 2
            // multiplies by 100 and 1 multiplies by 10. With InjBankA_TotalFlow = 45.67, DecQtty 2
            // gives 4567. DecQtty 1 gives 456.7, which rounds to 457. DecQtty 0 gives 45.67, which
            // rounds to 46.
            if (this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
            {
                bankAFlowFactor = 100d;
            }
            else if (this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
            {
                bankAFlowFactor = 10d;
            }

            // Bank B is scaled from its own DecQtty, independently of bank A, so the two banks can
            // be written with different precision.
            if (this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
            {
                bankBFlowFactor = 100d;
            }
            else if (this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
            {
                bankBFlowFactor = 10d;
            }

            // The factor narrows the usable range. At two decimals, any flow above 327.67 throws
            // OverflowException. At one decimal, the limit is 3276.7.
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.InjBankA_TotalFlow * bankAFlowFactor));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.InjBankB_TotalFlow * bankBFlowFactor));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_LoopTime));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmInf));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmSup));
            // This enum is converted to a signed Int16, unlike WheelType, which goes to UInt16. A
            // negative underlying value is written as-is instead of throwing.
            byteArray.Add(Convert.ToInt16((object)this.Ajuste.Config.FuelType));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertRPM));
            for (int shiftRpmIndex = 0; shiftRpmIndex < this.Ajuste.Config.ShiftAlertRpmGear.Length; shiftRpmIndex++)
            {
                byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertRpmGear[shiftRpmIndex]));
            }

            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RangeDivider));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // Converted as unsigned, so a negative underlying enum value throws.
            byteArray.Add(Convert.ToUInt16((object)this.Ajuste.Config.TwoStepSensor));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepSensorValue));
            byteArray.Add(this.ProNitroFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // One value is written per injection stage delay, each in hundredths. All injection
            // delays are written before any ignition delay.
            for (int m = 0; m < this.Ajuste.Config.ProNitroInjStagesDelay.Length; m++)
            {
                byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroInjStagesDelay[m] / 0.01));
            }

            // The ignition stage delays follow as a separate run, scaled the same way. The count
            // written follows ProNitroIgnStagesDelay.Length.
            for (int n = 0; n < this.Ajuste.Config.ProNitroIgnStagesDelay.Length; n++)
            {
                byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroIgnStagesDelay[n] / 0.01));
            }

            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // These are the same AuxOutFlags2 whose DecQtty fields already scaled the bank flows.
            // Their bits are only placed into the block at this point.
            byteArray.Add(this.AuxOutFlags2_GetBuffer());
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearRpmDropTimeout / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Time / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_RPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_DriveShaft));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Speed));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.MapOutput_RPM));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.MapOutput_TPS / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepPWM / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Boost2StepPWM / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeTpsEnrich / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepEnrich / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepRetard / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.NitroRpmMin));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.NitroRpmMax));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.NitroRetRampTime / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Time / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Pulse / 0.01));
            // One value is written per return delay, each in hundredths, with no count before
            // them.
            for (int returnIndex = 0; returnIndex < this.Ajuste.Config.ProNitroReturnDelay.Length; returnIndex++)
            {
                byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroReturnDelay[returnIndex] / 0.01));
            }

            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.CamSyncPosition / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageHeight / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetard / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageHeight / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageYawrate / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageDuration / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjOffDelay / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjOffRamp / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnOffDelay / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnOffRamp / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IgnitionMaxCutLevel));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.IgnitionMaxCutRange));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjStartDelay / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnStartDelay / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.CrankShaftRevLimiterRpmRange));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftRevLimiterRpmRange));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.CrankShaftRevRetardRpmRange));
            // TwoStepLockTime is stored in tenths, so 1.5 becomes 15. The neighbouring RPM and cut
            // values are unscaled.
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepLockTime / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepLockRpmMin));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepMaxCutLevel));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepMaxCutRange));
            byteArray.Add(this.InjLambdaSensorsFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_Single / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Off_Delay / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Output_Freq));
            // Unlike the ETC and idle PID gains, these three gains are scaled to thousandths, so
            // 1.5 is written as 1500. Any gain above 32.767 throws.
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_P_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_I_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_D_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            // The Wstgt flag buffer comes after all the Wstgt numeric settings above and before
            // the two maximum-pressure limits.
            byteArray.Add(this.WstgtFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // The three GearCtrl arrays are each written in full before the next begins. Element i
            // of the durations is therefore not adjacent to element i of the ignition values.
            for (int durationIndex = 0; durationIndex < this.Ajuste.Config.GearCtrl_Cut_Duration.Length; durationIndex++)
            {
                byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Duration[durationIndex]));
            }

            for (int ignIndex = 0; ignIndex < this.Ajuste.Config.GearCtrl_Cut_Ign.Length; ignIndex++)
            {
                // The ignition values in this array are stored in tenths. The duration and level
                // arrays on either side of it are unscaled.
                byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Ign[ignIndex] / 0.1));
            }

            for (int levelIndex = 0; levelIndex < this.Ajuste.Config.GearCtrl_Cut_Level.Length; levelIndex++)
            {
                byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Level[levelIndex]));
            }

            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Gain));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            // The third aux output flag group is placed between the strain-gauge gear detection
            // settings and the two-step launch delay.
            byteArray.Add(this.AuxOutFlags3_GetBuffer());
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TwoStep_Lauch_Delay));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TransbreakPulse_PWM / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.TransbreakPulse_FREQ));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            // Sixteen bits, all initially false. These carry one enable flag per pro nitro stage.
            System.Collections.BitArray bitArray = new System.Collections.BitArray(16, defaultValue: false);
            // Bit n takes the value of stage n. If ProNitro_Stages_EN has more than 16 entries,
            // Set throws ArgumentOutOfRangeException. With fewer entries, the remaining bits stay
            // false.
            for (int stageIndex = 0; stageIndex < this.Ajuste.Config.ProNitro_Stages_EN.Length; stageIndex++)
            {
                bitArray.Set(stageIndex, this.Ajuste.Config.ProNitro_Stages_EN[stageIndex]);
            }

            byte[] stagesBytes = new byte[2];
            // BitArray.CopyTo into a byte array packs bit 0 into the least significant bit of
            // stagesBytes[0], and bits 8–15 into stagesBytes[1].
            bitArray.CopyTo(stagesBytes, 0);
            // Reversing puts the byte that holds stages 8–15 first, so the pair reads as a 16-bit
            // mask, high byte first, where bit n is stage n. Example: stages 0 and 9 enabled give
            // {0x01, 0x02}, which is reversed to {0x02, 0x01}, that is 0x0201.
            byte[] reversedStagesBytes = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Reverse(stagesBytes));
            // The two bytes are passed as an array, in the order produced above, rather than
            // through an Int16 conversion.
            byteArray.Add(reversedStagesBytes);
            // The gain is stored in hundredths, so 1.25 becomes 125.
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.Accelerometer_Gain / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            for (int gearIndex = 0; gearIndex < this.Ajuste.Config.WSTGT_Target_Fast_Gear.Length; gearIndex++)
            {
                // Each per-gear target is stored in thousandths, and the count written follows
                // WSTGT_Target_Fast_Gear.Length.
                byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WSTGT_Target_Fast_Gear[gearIndex] / 0.001));
            }

            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.RPMBasedOut_RPM_Value));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            // The filter level is an enum converted to a signed Int16 through its underlying
            // value.
            byteArray.Add(Convert.ToInt16((object)this.Ajuste.Config.Accel_Filter_Level));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.DiffCtrl_Speed_Max));
            // This is the last value of the block. No terminator, length or checksum is added
            // before it is returned.
            byteArray.Add(Convert.ToInt16(this.Ajuste.Config.LineLock_FREQ));

            // The caller receives the buffer as built. Its size is the fixed fields plus every
            // array length and helper buffer included above.
            return byteArray;
        }
    }
}
