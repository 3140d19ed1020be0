/*
 * Serializes the adjustment's configuration into one ByteArray by appending each setting of
 * Ajuste.Config, together with the blocks built by the partial class's *_GetBuffer helpers, in a
 * fixed order. Fractional settings become fixed-point integers: each is divided by a resolution
 * step (0.1, 0.01 or 0.001), and Convert.ToInt16 rounds the result to the nearest integer or
 * throws OverflowException outside -32768..32767. Arrays are written one element at a time, so
 * their lengths and the order of the calls decide where every later field lands. Two boolean
 * arrays are packed into 16-bit masks, and the fuel-flow totals use a scale chosen from the
 * AuxOutFlags2 decimal counts. The method only reads the configuration and returns a new buffer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_151 : IConverter
	{
		/// <summary>
		/// Builds the whole configuration image in one pass with no branching on content, except
		/// for the two fuel-flow scale factors. The layout is defined only by the order of the Add
		/// calls below. Inserting, removing or reordering any call moves the position of every
		/// field after it.
		/// </summary>
		private ByteArray ConfigGetBuffer()
		{
			// A new buffer is created on each call, so repeated calls never append to earlier
			// output.
			ByteArray byteArray = new ByteArray();
			// The engine flag block comes first. Everything after it is positional, so its size
			// affects where all later fields start.
			byteArray.Add(EngineFlags_GetBuffer());
			byteArray.Add(InjAngleTable_GetBuffer());
			// Hundredths scale. A setting of 12.34 divided by 0.01 gives a double very close to
			// 1234, which Convert.ToInt16 rounds to 1234. The largest value that fits is 327.67,
			// and anything larger throws OverflowException.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
			// Settings written without a step go straight to Convert.ToInt16. If the property
			// holds a fraction, it is rounded with halves going to the even neighbour, so 2.5
			// becomes 2 and 3.5 becomes 4.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
			byteArray.Add(IgnAngleTable_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
			// WheelType and WheelTeeth use Convert.ToUInt16, which accepts 0..65535 and throws
			// OverflowException on a negative value.
			byteArray.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
			byteArray.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
			// Tenths scale. In double arithmetic, 0.3 / 0.1 evaluates to 2.9999999999999996. The
			// rounding in Convert.ToInt16 turns it back into 3, where a plain cast would truncate
			// it to 2.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
			// Thousandths scale gives the narrowest range, since only -32.768..32.767 fits. For
			// example, 0.45 is written as 450.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
			// The wheel gap table block sits between the tooth-alignment value and the
			// edition-mode flags.
			byteArray.Add(WheelGapTable_GetBuffer());
			byteArray.Add(EditionModeFlags_GetBuffer());
			// Pressures are also in thousandths: 2.5 is written as 2500, while 40 would need 40000
			// and would throw OverflowException.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
			byteArray.Add(LaunchControlFlags_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
			// Writes one entry per element of FiringOrder. The array's Length decides how many
			// values are written, not the NoCilindros value written earlier. An empty array writes
			// nothing, and a null array throws NullReferenceException here.
			for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
			}
			// The throttle flag block comes right after the firing order. Its position therefore
			// depends on the FiringOrder length.
			byteArray.Add(ThrottleEtcFlags_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
			// The throttle PID gains are written unscaled, so any fraction in them is lost to
			// rounding.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
			// The idle flag block precedes the idle settings that follow it.
			byteArray.Add(IdleFlags_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
			// Dead times use thousandths, so values up to 32.767 fit. For example, 0.85 becomes
			// 850.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
			// The auxiliary output flag block comes before the temperature and fuel-compensation
			// settings.
			byteArray.Add(AuxOutFlags_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
			// These four settings take a single byte each through Convert.ToByte. It accepts
			// 0..255, rounds a fraction, and throws OverflowException outside that range.
			byteArray.Add(Convert.ToByte(Ajuste.Config.WheelBias));
			byteArray.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
			byteArray.Add(Convert.ToByte(Ajuste.Config.CamBias));
			byteArray.Add(Convert.ToByte(Ajuste.Config.CamPeak));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
			// The alert flag block comes right before the idle position reference.
			byteArray.Add(AlertasFlags_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
			// The wheel flag block comes before the front and rear wheel dimensions.
			byteArray.Add(WheelFlags_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
			// Hundredths scale: a ratio of 3.73 is written as 373.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
			// Each GearRPMDrop element is written unscaled. The count follows the array's Length,
			// as with the other array loops.
			for (int j = 0; j < Ajuste.Config.GearRPMDrop.Length; j++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[j]));
			}
			// Gear delays are in hundredths, so 0.25 is written as 25.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
			// Gear speed ratios are in hundredths: 3.55 becomes 355, and ratios above 327.67 throw
			// OverflowException.
			for (int k = 0; k < Ajuste.Config.GearSpeedRatio.Length; k++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[k] / 0.01));
			}
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
			// The gear ramp block comes after the ignition timing limits.
			byteArray.Add(GearRamps_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
			// Analog levels are in hundredths, one entry per element. For example, 2.5 becomes
			// 250.
			for (int l = 0; l < Ajuste.Config.GearAnalogLevels.Length; l++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[l] / 0.01));
			}
			// The two low peak values are single bytes, following the same 0..255 rule as the
			// earlier peak and bias bytes.
			byteArray.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
			byteArray.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
			// ShiftAlertOutRpmGear is a separate array from ShiftAlertRpmGear, which is written
			// later. Each one contributes its own Length of entries.
			for (int m = 0; m < Ajuste.Config.ShiftAlertOutRpmGear.Length; m++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[m]));
			}
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
			// Thousandths scale: a target of 0.85 is written as 850.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
			// Both banks default to whole units. A factor stays 1.0 for any decimal count other
			// than 1 or 2, including 0 and unexpected values.
			double bankAFlowFactor = 1.0;
			double bankBFlowFactor = 1.0;
			// A decimal count of 2 keeps two decimals by multiplying by 100, so a total of 123.45
			// is written as 12345. With this count, only totals up to 327.67 fit before
			// OverflowException.
			if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
			{
				bankAFlowFactor = 100.0;
			}
			else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
			{
				// A decimal count of 1 keeps one decimal: 123.4 becomes 1234.
				bankAFlowFactor = 10.0;
			}
			// Bank B's factor is chosen from its own decimal count, independently of Bank A.
			if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
			{
				bankBFlowFactor = 100.0;
			}
			else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
			{
				bankBFlowFactor = 10.0;
			}
			// Multiplying by the factor is the same fixed-point conversion as dividing by 0.01 or
			// 0.1 elsewhere. With a factor of 1.0 the total is only rounded, so 123.6 becomes 124.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * bankAFlowFactor));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * bankBFlowFactor));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.FuelType));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
			// One RPM entry per element of ShiftAlertRpmGear, written unscaled.
			for (int n = 0; n < Ajuste.Config.ShiftAlertRpmGear.Length; n++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[n]));
			}
			byteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
			// The sensor selection is written as unsigned 16-bit through Convert.ToUInt16. A
			// negative value throws OverflowException.
			byteArray.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
			// The pro-nitro flag block comes right before the pro-nitro throttle thresholds.
			byteArray.Add(ProNitroFlags_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
			// Injection stage delays are in hundredths, for example 0.5 becomes 50. They are
			// followed immediately by the ignition stage delays.
			for (int injStage = 0; injStage < Ajuste.Config.ProNitroInjStagesDelay.Length; injStage++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[injStage] / 0.01));
			}
			// Ignition stage delays use the same hundredths scale. Their count follows this
			// array's Length, not the injection array's Length.
			for (int ignStage = 0; ignStage < Ajuste.Config.ProNitroIgnStagesDelay.Length; ignStage++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[ignStage] / 0.01));
			}
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
			// The second auxiliary output flag block follows the hot idle position.
			byteArray.Add(AuxOutFlags2_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
			// Return delays are in hundredths, one entry per element of ProNitroReturnDelay.
			for (int returnStage = 0; returnStage < Ajuste.Config.ProNitroReturnDelay.Length; returnStage++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[returnStage] / 0.01));
			}
			byteArray.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
			// The injector and lambda sensor flag block comes before the gear-change
			// power-reduction settings.
			byteArray.Add(InjLambdaSensorsFlags_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
			// The wastegate targets and pressures below are in thousandths, so 1.2 becomes 1200.
			// Only values up to 32.767 fit.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
			// The wastegate PID gains are also in thousandths, unlike the throttle PID gains,
			// which are written unscaled.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
			// The wastegate flag block comes between the bottle pressure and the maximum MAP
			// pressures.
			byteArray.Add(WstgtFlags_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
			// The three gear-control arrays are written one after another, not interleaved per
			// gear. All durations come first unscaled, then all ignition values in tenths, then
			// all levels.
			for (int cutDuration = 0; cutDuration < Ajuste.Config.GearCtrl_Cut_Duration.Length; cutDuration++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[cutDuration]));
			}
			for (int cutIgn = 0; cutIgn < Ajuste.Config.GearCtrl_Cut_Ign.Length; cutIgn++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[cutIgn] / 0.1));
			}
			for (int cutLevel = 0; cutLevel < Ajuste.Config.GearCtrl_Cut_Level.Length; cutLevel++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[cutLevel]));
			}
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
			// The third auxiliary output flag block comes before the two-step launch delay.
			byteArray.Add(AuxOutFlags3_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
			// A BitArray starts with all 16 bits false. The loop then sets the bit at each index
			// of ProNitro_Stages_EN to that flag's value.
			BitArray stagesEnabledBits = new BitArray(16);
			for (int stage = 0; stage < Ajuste.Config.ProNitro_Stages_EN.Length; stage++)
			{
				// Bits past the array's length stay false. An array longer than 16 makes
				// BitArray.Set throw ArgumentOutOfRangeException.
				stagesEnabledBits.Set(stage, Ajuste.Config.ProNitro_Stages_EN[stage]);
			}
			byte[] stagesEnabledBytes = new byte[2];
			// CopyTo packs bit 0 into the lowest bit of the first byte and bits 8..15 into the
			// second byte.
			stagesEnabledBits.CopyTo(stagesEnabledBytes, 0);
			// Reversing puts the byte that holds bits 8..15 first, so the mask is written high
			// byte first. For example, with stages 0 and 9 enabled, CopyTo gives 0x01, 0x02 and
			// the buffer receives 0x02, 0x01, which is 0x0201.
			byteArray.Add(stagesEnabledBytes.Reverse().ToArray());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
			// Gear-specific fast targets are in thousandths, one entry per element.
			for (int fastGear = 0; fastGear < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; fastGear++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[fastGear] / 0.001));
			}
			byteArray.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));
			// Adjust_Changer_EN is packed the same way as the stage mask: 16 bits, bit index equal
			// to array index, high byte first. An array longer than 16 also throws here.
			BitArray adjustChangerBits = new BitArray(16);
			for (int changer = 0; changer < Ajuste.Config.Adjust_Changer_EN.Length; changer++)
			{
				adjustChangerBits.Set(changer, Ajuste.Config.Adjust_Changer_EN[changer]);
			}
			byte[] adjustChangerBytes = new byte[2];
			adjustChangerBits.CopyTo(adjustChangerBytes, 0);
			byteArray.Add(adjustChangerBytes.Reverse().ToArray());
			// Like the gear-control arrays, the power-reduction arrays are written in groups. All
			// durations come first unscaled, then all ignition values in tenths, then all cut
			// levels.
			for (int powerRedDur = 0; powerRedDur < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; powerRedDur++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[powerRedDur]));
			}
			for (int powerRedIgn = 0; powerRedIgn < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; powerRedIgn++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[powerRedIgn] / 0.1));
			}
			for (int powerRedCut = 0; powerRedCut < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; powerRedCut++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[powerRedCut]));
			}
			// Detection delays are written unscaled, one entry per element.
			for (int detectDelay = 0; detectDelay < Ajuste.Config.GearDetect_Delay.Length; detectDelay++)
			{
				byteArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[detectDelay]));
			}
			byteArray.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
			// The Q factor is in hundredths, so 0.71 becomes 71.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
			// The fourth auxiliary output flag block comes before the fast protection time.
			byteArray.Add(AuxOutFlags4_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
			// The traction control flag block comes before the traction control thresholds.
			byteArray.Add(TractionCtrlFlags_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
			// Unlike the other array loops, this one runs to the constant
			// Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH rather than to the array's Length. The
			// number of entries written stays fixed, and elements past the constant are not
			// written. An array shorter than the constant throws IndexOutOfRangeException.
			for (int analogLevel = 0; analogLevel < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; analogLevel++)
			{
				// Analog levels are in thousandths, so 1.5 becomes 1500.
				byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[analogLevel] / 0.001));
			}
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
			// The same helper serializes each of the eight generic outputs, in order 1 to 8. Their
			// blocks sit back to back.
			byteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
			byteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
			byteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
			byteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
			byteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
			byteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
			byteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
			byteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
			// The traction control PID gains are in thousandths: 1.234 becomes 1234, and gains
			// above 32.767 throw OverflowException.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
			// Lock times are in tenths, so 1.5 becomes 15.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
			// The finished buffer is returned to the caller. If a conversion throws anywhere
			// above, the exception propagates before this return, so no partial buffer is
			// returned.
			return byteArray;
		}
	}
}
