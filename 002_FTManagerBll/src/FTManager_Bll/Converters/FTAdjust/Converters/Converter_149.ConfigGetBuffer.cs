/*
 * Serializes the whole tuning configuration held in Ajuste.Config into one flat binary block for
 * Converter_149. Each setting is appended to a single ByteArray in a fixed sequence. Decimal
 * settings are scaled to whole numbers by dividing by a step of 0.1, 0.01 or 0.001 and converting
 * to Int16. Unit-less counts, RPMs and codes are converted directly. Flag groups and tables come
 * from the class's own *_GetBuffer helpers, and array settings are written element by element. No
 * offsets, tags or lengths are written, so a field's position in the sequence is its only
 * identity. Reordering, inserting or removing any Add shifts every later field.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_149 : IConverter
    {
        /// <summary>
        /// Builds the configuration buffer in one pass and returns it. The method has no checks of
        /// its own: any value outside the target integer range makes Convert throw an
        /// OverflowException. That aborts the whole call, and no partial buffer is returned.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // A fresh buffer on every call, so repeated calls don't accumulate data; the returned
            // instance belongs to the caller.
            ByteArray buff = new ByteArray();

            // Flag and table blocks are appended inline between scalar fields; their byte size
            // comes from the helper, and every later field's position depends on it.
            buff.Add(EngineFlags_GetBuffer());
            buff.Add(InjAngleTable_GetBuffer());
            // Scaling by division: RotaryTimeSplit 1.25 / 0.01 gives 125. Convert.ToInt16 rounds
            // to the nearest integer rather than truncating, which matters because these divisions
            // are inexact: 0.3 / 0.1 is 2.9999999999999996 in double arithmetic and is stored as
            // 3, where a cast would give 2. Exact halves round to even, so 2.5 becomes 2.
            buff.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Unscaled fields are written as plain whole numbers in Int16 range (−32768 to 32767).
            // If the source holds a fraction, Convert rounds it away.
            buff.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            buff.Add(IgnAngleTable_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // Convert.ToUInt16 is used here, so a negative WheelType or WheelTeeth throws instead
            // of wrapping; the upper limit is 65535.
            buff.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            buff.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            buff.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // With a 0.1 step the representable range is −3276.8 to 3276.7; AdditionalToothAngle
            // 12.5 is stored as 125.
            buff.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // A 0.001 step narrows the range to −32.768 to 32.767; GapThreshold 1.5 becomes 1500,
            // and 40.0 would overflow and throw.
            buff.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            // The wheel gap table sits between the tooth alignment and the edition-mode flags; its
            // length comes from WheelGapTable_GetBuffer.
            buff.Add(WheelGapTable_GetBuffer());
            buff.Add(EditionModeFlags_GetBuffer());
            // MaxPress uses the 0.001 step, so a pressure of 2.5 is written as 2500; anything
            // above 32.767 throws.
            buff.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            // The launch-control flag block separates the two-step settings from the bank output
            // numbers.
            buff.Add(LaunchControlFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            buff.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // One Int16 per firing-order entry. The count written follows the array's current
            // length, so a longer or shorter FiringOrder shifts all following fields.
            for (int item = 0; item < Ajuste.Config.FiringOrder.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[item]));
            buff.Add(ThrottleEtcFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            // The Borb and Pedal minimum and maximum values are written unscaled as whole numbers.
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            buff.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            buff.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            buff.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            buff.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            // The idle flag block comes before the idle step, PWM and ignition limit values.
            buff.Add(IdleFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Dead times use the 0.001 step: InjDeadTime_A 0.85 is written as 850.
            buff.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            buff.Add(AuxOutFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // Convert.ToByte emits a single byte instead of an Int16 and throws for values below 0
            // or above 255. These four single-byte fields are the only places the layout advances
            // by less than a scaled field before the later WheelPeakLo and CamPeakLo.
            buff.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            buff.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            buff.Add(Convert.ToByte(Ajuste.Config.CamBias));
            buff.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            buff.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            buff.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            buff.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            buff.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            // The alert flag block precedes the idle position and load compensation values.
            buff.Add(AlertasFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            buff.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            buff.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            // The wheel flag block introduces the tyre and drive-shaft geometry: teeth and widths
            // are unscaled, and heights and rims use a 0.1 step.
            buff.Add(WheelFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            buff.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            buff.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            buff.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            buff.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // DriveShaftRatio uses a 0.01 step, so 3.55 becomes 355 and the ratio must stay within
            // −327.68 to 327.67.
            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // The GearRPMDrop entries are written unscaled, one per array element. The array
            // length decides how many Int16 values appear, and a length change moves everything
            // after it.
            for (int item = 0; item < Ajuste.Config.GearRPMDrop.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[item]));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Each gear ratio is scaled by 0.01, so 2.87 becomes 287. The explicit Double cast
            // changes nothing: 0.01 is already a double literal.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) buff.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / (Double)0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramp block is inserted between the ignition timing limits and the
            // three-step settings.
            buff.Add(GearRamps_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // Analog gear levels use a 0.01 step; a level of 1.75 is stored as 175.
            for (int item = 0; item < Ajuste.Config.GearAnalogLevels.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[item] / 0.01));
            // These are two more single-byte fields; values outside 0 to 255 throw.
            buff.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            buff.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            // The shift-alert output RPM table is written per gear, with as many entries as the
            // array holds.
            for (int item = 0; item < Ajuste.Config.ShiftAlertOutRpmGear.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[item]));
            buff.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
            // Flow multipliers start at 1, so any decimal-quantity setting other than 1 or 2
            // writes the flow unscaled.
            Double fbankA = 1;
            Double fbankB = 1;

            // The bank A decimal quantity picks the multiplier. A setting of 2 gives ×100 and 1
            // gives ×10, so a total flow of 45.67 with setting 2 is written as 4567. With setting
            // 0 it is written as 46 after rounding.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) fbankA = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) fbankA = 10;

            // Bank B is scaled independently of bank A, from its own decimal quantity setting.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) fbankB = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) fbankB = 10;

            // Flow is multiplied by the chosen factor rather than divided by a fixed step. The
            // serialized integer only means something together with the AuxOutFlags2 block written
            // further down. A large flow with ×100 overflows once the product exceeds 32767, for
            // example 400.00.
            buff.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * fbankA));
            buff.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * fbankB));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            buff.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            buff.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            // ShiftAlertRpmGear is a separate table from ShiftAlertOutRpmGear above; both are
            // written unscaled per element.
            for (int item = 0; item < Ajuste.Config.ShiftAlertRpmGear.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[item]));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // TwoStepSensor goes through ToUInt16, so a negative value throws.
            buff.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            // The pro-nitro flag block comes before its TPS thresholds and the two per-stage delay
            // tables.
            buff.Add(ProNitroFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // Injection and ignition stage delays use a 0.01 step, one value per array element.
            // Each table's length feeds directly into the layout.
            for (int item = 0; item < Ajuste.Config.ProNitroInjStagesDelay.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[item] / 0.01));
            for (int item = 0; item < Ajuste.Config.ProNitroIgnStagesDelay.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[item] / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // This flag block carries the same AuxOutFlags2 whose decimal-quantity settings scaled
            // the injector flows above.
            buff.Add(AuxOutFlags2_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            buff.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            // Return delays are per element with a 0.01 step; the array length again sets the
            // count.
            for (int item = 0; item < Ajuste.Config.ProNitroReturnDelay.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[item] / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            // Cut levels and RPM or speed ranges in this group are written unscaled.
            buff.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            buff.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            buff.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            // The injector lambda sensor flag block precedes the gear-change power reduction
            // values.
            buff.Add(InjLambdaSensorsFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            // Wastegate targets, pressures and gains use the 0.001 step, so a target of 1.2
            // becomes 1200. The output frequency is written unscaled.
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            // The wastegate flag block follows the CO2 bottle pressure and precedes the maximum
            // MAP pressure limits.
            buff.Add(WstgtFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // The three gear-control tables are written back to back: durations unscaled, ignition
            // with a 0.1 step, and levels unscaled. Each has its own array length.
            for (int item = 0; item < Ajuste.Config.GearCtrl_Cut_Duration.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[item]));
            for (int item = 0; item < Ajuste.Config.GearCtrl_Cut_Ign.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[item] / 0.1));
            for (int item = 0; item < Ajuste.Config.GearCtrl_Cut_Level.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[item]));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            // The third auxiliary output flag block is followed by the two-step launch delay and
            // the transbrake pulse settings.
            buff.Add(AuxOutFlags3_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
            buff.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            buff.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            // A 16-bit mask is built from the stage enable booleans, one bit per stage. Entries
            // past index 15 would make Set throw, and stages absent from the array stay cleared.
            var bitArr1 = new System.Collections.BitArray(16);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
            {
                // Index i maps to bit i, so stage 0 ends up in the least significant bit of the
                // mask.
                bitArr1.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            }
            // Two bytes hold exactly the 16 bits of bitArr1.
            byte[] bitResult1 = new byte[2];
            // BitArray.CopyTo packs bits 0–7 into byte 0 and bits 8–15 into byte 1, least
            // significant bit first in each.
            bitArr1.CopyTo(bitResult1, 0);
            // Reversing puts the byte with bits 8–15 first. With stages 0 and 2 enabled the array
            // is {0x05, 0x00} and is appended as {0x00, 0x05}.
            buff.Add(bitResult1.Reverse().ToArray());
            buff.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            // Per-gear fast wastegate targets use the 0.001 step, one per array element.
            for (int item = 0; item < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[item] / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            buff.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            buff.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            buff.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            buff.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));
            // Same packing as the stage mask above, now for the adjust-changer enables: bit i
            // comes from element i, at most 16 entries.
            var bitArr2 = new System.Collections.BitArray(16);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
            {
                bitArr2.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            }
            byte[] bitResult2 = new byte[2];
            bitArr2.CopyTo(bitResult2, 0);
            // The reversed two bytes are appended, high byte first, as with the stage mask.
            buff.Add(bitResult2.Reverse().ToArray());
            // The power reduction tables write duration, then ignition with a 0.1 step, then cut
            // level. The gear-detect delay table follows them. Counts follow each array's length.
            for (int item = 0; item < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[item]));
            for (int item = 0; item < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[item] / 0.1));
            for (int item = 0; item < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[item]));
            for (int item = 0; item < Ajuste.Config.GearDetect_Delay.Length; item++) buff.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[item]));
            buff.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            buff.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            buff.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            buff.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            // The filter Q factor uses a 0.01 step; 0.71 is written as 71.
            buff.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            buff.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            buff.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            buff.Add(AuxOutFlags4_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            buff.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            // The traction control flag block opens the traction settings.
            buff.Add(TractionCtrlFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // Unlike the other loops, this one writes exactly
            // Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH values whatever the array's size. The array
            // must hold at least that many entries, or indexing throws. Levels use the 0.001 step.
            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++) buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // The eight generic outputs are serialized through the same helper, in order 1 to 8,
            // each contributing whatever block GenericOutput_GetBuffer produces for it.
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            buff.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // The traction control PID gains for cut, retard and ETC each use the 0.001 step, so a
            // gain of 0.5 becomes 500. The loop time is written unscaled.
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            // The three-step lock time uses a 0.1 step and the lock RPM is unscaled.
            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            // The buffer now holds every field in layout order, ending with the three-step lock
            // RPM.
            return buff;
        }
    }
}
