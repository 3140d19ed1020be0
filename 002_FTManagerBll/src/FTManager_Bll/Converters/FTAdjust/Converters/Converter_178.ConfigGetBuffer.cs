/*
 * Serializes the tuning settings held in Ajuste.Config into one flat byte buffer by appending
 * every setting in a fixed order. Each setting is added either as a scaled integer or as a
 * sub-buffer built by one of this class's other *_GetBuffer helpers. Decimal settings become
 * fixed-point integers by dividing by their step (0.1, 0.01 or 0.001) and rounding through
 * Convert, so the buffer carries tenths, hundredths or thousandths. No value carries an
 * identifier; a reader can only find a value by its position, which depends on this exact order
 * and on the lengths of the arrays looped over. Any value that does not fit its target integer
 * type throws, and then no buffer is returned.
 */
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {
        /// <summary>
        /// Builds a new buffer on every call and caches nothing, so the result reflects
        /// Ajuste.Config at the moment of the call. Settings are appended strictly top to bottom.
        /// Moving, adding or removing any line shifts the position of every later value, and the
        /// receiving side's layout must change with it.
        /// </summary>
        private FTManager_Bll.Util.ByteArray ConfigGetBuffer()
        {
            // Every append goes into this one buffer, and it is returned only after all
            // conversions succeed. An OverflowException from any field propagates to the caller,
            // so a partly filled buffer is never handed back.
            FTManager_Bll.Util.ByteArray result = new FTManager_Bll.Util.ByteArray();

            // Flag groups and tables come from helper methods of this class. Their byte length is
            // whatever those helpers return, and that length fixes where each following scalar
            // lands.
            result.Add(this.EngineFlags_GetBuffer());
            result.Add(this.InjAngleTable_GetBuffer());
            // Divide-by-step encoding: a setting in units of 0.01 becomes a whole count, e.g. 1.25
            // / 0.01 gives 125. Convert.ToInt16 rounds to the nearest integer, sending an exact
            // half to the even neighbour, instead of truncating. This matters because the division
            // runs in binary floating point and can land a hair below the intended whole number.
            // The result must fit -32768..32767, so this setting is limited to about ±327.67.
            result.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Settings without a divisor are sent in their own units. A fractional value would
            // still be rounded, and anything outside the Int16 range throws OverflowException.
            result.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            result.Add(this.IgnAngleTable_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth go through ToUInt16, so they accept 0..65535. A negative
            // value throws instead of wrapping around.
            result.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            result.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            result.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // A step of 0.1 stores tenths: 12.5 becomes 125, and the largest value that still fits
            // Int16 is 3276.7.
            result.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // A step of 0.001 stores thousandths, which shrinks the usable range to about ±32.767;
            // e.g. 0.35 is sent as 350.
            result.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            result.Add(this.WheelGapTable_GetBuffer());
            result.Add(this.EditionModeFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            result.Add(this.LaunchControlFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            result.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // Arrays are written element by element with no length in front, so FiringOrder
            // contributes exactly FiringOrder.Length Int16 values and an empty array adds nothing.
            // The receiver stays aligned only while the array has the length it expects.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            result.Add(this.ThrottleEtcFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            result.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            result.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            result.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            result.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            result.Add(this.IdleFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            // Tenth-degree values may be negative, and Int16 keeps the sign: -5.5 becomes -55.
            result.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Dead times are carried in thousandths, so 1.2 is sent as 1200 and values above about
            // 32.767 overflow.
            result.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            result.Add(this.AuxOutFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // These four settings are narrowed with Convert.ToByte, which accepts only 0..255
            // after rounding and throws OverflowException otherwise. Unlike their Int16
            // neighbours, they cannot be negative or large.
            result.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            result.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            result.Add(Convert.ToByte(Ajuste.Config.CamBias));
            result.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            result.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            result.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            // Boost TPS thresholds are in tenths, e.g. 25.5 becomes 255. The PWM value after them
            // is sent as a whole number.
            result.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            result.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            result.Add(this.AlertasFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));

            // Another helper-built flag group sits between runs of scalars. Its size is part of
            // the fixed layout, just like the scalars around it.
            result.Add(this.WheelFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // The drive shaft ratio is kept to hundredths: 3.73 is sent as 373. Anything above
            // 327.67 does not fit Int16.
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // Each element of this array is one Int16 in whole units, and the count follows
            // GearRPMDrop.Length. Every variable-length run from here on works the same way, so
            // changing any array's size moves all the fields after it.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Each ratio is scaled on its own before rounding: 2.84 / 0.01 comes out close to 284,
            // and Convert rounds it to exactly 284.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            result.Add(this.GearRamps_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // Analog gear levels are stored in hundredths, one per array element. Their count is
            // taken from the array, not from GearQtde written above.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
            // The low-side companions of WheelPeak and CamPeak are also bytes with the same 0..255
            // limit. They sit here, far from the earlier byte pair, because only position defines
            // the layout.
            result.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            result.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            // The first-gear shift alert time uses hundredths (0.75 becomes 75), while the
            // per-gear alert RPMs just above are whole numbers.
            result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            // Closed-loop lambda temperature and PID gains use tenths, while the cut target uses
            // thousandths, so a target of 0.85 is sent as 850.
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            // The two total-flow figures are encoded with a per-bank number of decimal places
            // taken from AuxOutFlags2. The multipliers start at 1, so any count other than 1 or 2
            // sends whole units.
            double BankA_Flow_Multiplier = 1;
            double BankB_Flow_Multiplier = 1;
            // A DecQtty of 2 keeps two decimals (×100) and 1 keeps one (×10). With DecQtty 2, a
            // flow of 123.45 becomes 12345; with 0 it rounds to 123. Bank B is chosen the same way
            // but independently below.
            if(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                BankA_Flow_Multiplier = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                BankA_Flow_Multiplier = 10;

            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                BankB_Flow_Multiplier = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                BankB_Flow_Multiplier = 10;

            // Here the value is multiplied rather than divided by a step. The more decimals are
            // chosen, the smaller the largest flow that still fits Int16: at ×100 anything above
            // 327.67 throws, at ×10 anything above 3276.7.
            result.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * BankA_Flow_Multiplier));
            result.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * BankB_Flow_Multiplier));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            result.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // TwoStepSensor goes through ToUInt16, so a negative value throws. The sensor value
            // right after it is signed.
            result.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));

            result.Add(this.ProNitroFlags_GetBuffer());

            result.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // Injection and ignition stage delays are written as two consecutive runs: all
            // injection entries first, then all ignition entries. Each entry is in hundredths,
            // e.g. 0.15 becomes 15.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));

            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));

            result.Add(this.AuxOutFlags2_GetBuffer());
            // The time settings in this block use hundredths, so each must stay within about
            // ±327.67. The RPM, drive shaft and speed entries are sent whole.
            result.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            result.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            // The nitro retard ramp and the gear-change output timings are hundredths, e.g. 0.5
            // becomes 50.
            result.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));

            result.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            result.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            result.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            // This lock time is sent in tenths, unlike most time values here, which use
            // hundredths. For example, 1.5 is sent as 15.
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));

            result.Add(this.InjLambdaSensorsFlags_GetBuffer());

            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            // Wastegate targets, pressures and PID gains use thousandths, which limits each to
            // about ±32.767; e.g. a gain of 0.75 is sent as 750.
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            result.Add(this.WstgtFlags_GetBuffer());

            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // Three per-gear tables follow back to back: durations in whole units, ignition values
            // in tenths, then cut levels in whole units. Each array contributes its own Length
            // entries.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
            result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            result.Add(this.AuxOutFlags3_GetBuffer());
            // This launch delay uses thousandths, unlike the other delays, so it overflows above
            // about 32.767.
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            result.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            // Packs the per-stage enable booleans into a 16-bit mask in which element i becomes
            // bit i. The BitArray starts all false, so bits past the array's end stay cleared. An
            // array longer than 16 makes Set throw ArgumentOutOfRangeException.
            BitArray _ProNitro = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
            {
                _ProNitro.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            }
            // BitArray.CopyTo into a byte array puts bits 0-7 into the first byte and bits 8-15
            // into the second, with the lowest bit in each byte's least significant position.
            byte[] _ProNitroBytes = new byte[2];
            _ProNitro.CopyTo(_ProNitroBytes, 0);
            // Reversing the two bytes puts the byte holding bits 8-15 first. For example, with
            // stages 0 and 9 enabled, CopyTo gives 0x01, 0x02, and the reversed bytes are 0x02,
            // 0x01, so the mask is sent high byte first.
            result.Add(_ProNitroBytes.Reverse().ToArray());
            
            result.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            result.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            result.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            result.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            result.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));


            // The adjust-changer enables are packed the same way as the pro-nitro stages:
            // Adjust_Changer_EN[i] becomes bit i, unset bits stay false, and there is the same
            // 16-entry limit.
            BitArray _AdjustChanger = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
            {
                _AdjustChanger.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            }
            byte[] _AdjustChangerBytes = new byte[2];
            _AdjustChanger.CopyTo(_AdjustChangerBytes, 0);
            // The bytes are reversed for the same high-byte-first order as the pro-nitro mask.
            result.Add(_AdjustChangerBytes.Reverse().ToArray());


            // Four array runs follow: power-reduction durations, ignition values in tenths, cut
            // levels, and gear-detect delays. Each run's size is taken from its own array.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));

            result.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            result.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            result.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));

            result.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            result.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            // The Q factor is in hundredths. 0.71 / 0.01 evaluates close to 71 but not exactly,
            // and rounding still yields 71.
            result.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));

            result.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            result.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));

            result.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            result.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));

            result.Add(this.AuxOutFlags4_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            result.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));

            result.Add(this.TractionCtrlFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // Unlike the other loops, this count comes from the configuration constant
            // TRACTIONCTRL_ANALOG_LEVELS_LENGTH, not the array, so exactly that many values are
            // always written. A shorter TractionCtrl_Analog_Levels throws
            // IndexOutOfRangeException, and any extra elements are ignored. Each level is in
            // thousandths.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));

            // The eight generic outputs are serialized in index order 1 to 8 by the same helper.
            // Each output's block sits at a fixed offset set by the sizes of the blocks before it.
            result.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            result.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            result.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            result.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            result.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            result.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            result.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            result.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            result.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));

            // Traction-control PID gains for cut, retard and throttle are in thousandths, each
            // limited to about ±32.767. The loop time after them is sent whole.
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));

            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));

            result.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            result.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            result.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            result.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));

            // The eight mechanical fuel stages follow the same pattern as the generic outputs: one
            // helper call per stage, in index order.
            result.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            result.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            result.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            result.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            result.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            result.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            result.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            result.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));

            result.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));

            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));

            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));

            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));

            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));

            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));

            // Valve-timing blocks are interleaved by bank: intake 1, exhaust 1, intake 2, exhaust
            // 2. All four are built by the same helper.
            result.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            result.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            result.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            result.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));

            result.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            result.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));

            result.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));
            // The cam-sync teeth table is built by its own helper and sits between the blip
            // timeout and the tooth tolerance, which is in tenths.
            result.Add(this.CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            result.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));

            // The cam sensor blocks repeat the intake/exhaust interleaving used for the
            // valve-timing blocks.
            result.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            result.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            result.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            result.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));


            // The returned length is the sum of all fixed scalars, every helper block, and the
            // lengths of the looped arrays.
            return result;
        }
    }
}
