/*
 * Serializes the whole configuration in Ajuste.Config into one ByteArray by appending each setting
 * in a fixed sequence, with no field tags, lengths or separators. Decimal settings become integer
 * counts: each is divided by a step size (0.1, 0.01 or 0.001) and the quotient goes through
 * Convert.ToInt16. A few settings are written as UInt16 or single bytes instead. Grouped settings
 * (flag sets, angle tables, gear ramps, generic outputs, mechanical fuel stages, VVTI and cam
 * sensor blocks) come from sibling _GetBuffer methods of this partial class and are appended at
 * their place in the sequence. Because a value is located only by its position, adding, removing
 * or reordering any line shifts every value after it.
 */
using System;
using System.IO.Ports;
using FTManager_Bll;
using FTManager_Bll.Util;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_171 : IConverter
	{
		/// <summary>
		/// Creates a fresh buffer on each call, and its own lines only read Ajuste.Config. Any
		/// Convert call that overflows throws out of the method, so the caller gets either a
		/// complete buffer or an exception, never a partial buffer.
		/// </summary>
		private ByteArray ConfigGetBuffer()
		{
			// Collects every appended value in call order, so the sequence of Add calls below is
			// the layout of the result.
			ByteArray retorno = new ByteArray();

			// The helper methods decide their own byte length, so a size change inside any helper
			// moves every value appended after it.
			retorno.Add(EngineFlags_GetBuffer());
			retorno.Add(InjAngleTable_GetBuffer());

			// Scaling pattern used throughout: dividing by the step gives an integer count, for
			// example RotaryTimeSplit = 1.25 gives 1.25 / 0.01 = 125. Convert.ToInt16 rounds to
			// the nearest integer, with halves going to the even neighbour, and this also absorbs
			// binary error: 0.3 / 0.1 yields 2.9999999999999996 but still becomes 3. A quotient
			// that rounds outside -32768..32767 throws OverflowException.
			retorno.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));

			// Unscaled integer settings are sent as they are, so a limit of 9000 fits while
			// anything above 32767 throws.
			retorno.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));

			retorno.Add(IgnAngleTable_GetBuffer());

			retorno.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));

			// Convert.ToUInt16 accepts 0..65535 and throws OverflowException on a negative value,
			// unlike the signed fields around it.
			retorno.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
			retorno.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));

			retorno.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));

			// Written in 0.1 steps, so 6.5 is sent as 65 and the largest representable value is
			// 3276.7.
			retorno.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));

			// Written in 0.001 steps, so 1.5 becomes 1500 and anything above 32.767 overflows.
			retorno.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));

			retorno.Add(WheelGapTable_GetBuffer());

			retorno.Add(EditionModeFlags_GetBuffer());

			// Also in 0.001 steps, so MaxPress is capped at 32.767 in the property's units before
			// Convert.ToInt16 throws.
			retorno.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));

			retorno.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
			retorno.Add(Convert.ToInt16(Ajuste.Config.StartRPM));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));

			retorno.Add(LaunchControlFlags_GetBuffer());

			retorno.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));

			retorno.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));

			// Writes one Int16 per FiringOrder element, so the array length decides how many
			// values go here and where every later field lands. An empty array writes nothing.
			for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));

			// The throttle flag block sits between the firing order and the ETC limits, so its
			// helper's size affects the offset of all ETC fields.
			retorno.Add(ThrottleEtcFlags_GetBuffer());

			retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));

			// The ETC PID gains are sent unscaled, unlike the lambda and wastegate gains further
			// down, which are divided by a step first.
			retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
			retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
			retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));

			retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));

			retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
			retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
			retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));

			retorno.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));

			retorno.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));

			retorno.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));

			retorno.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
			retorno.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
			retorno.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
			retorno.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));

			retorno.Add(IdleFlags_GetBuffer());

			retorno.Add(Convert.ToInt16(Ajuste.Config.MaxStep));

			retorno.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));

			retorno.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));

			// Idle ignition limits use 0.1 steps, and negative angles stay signed: -5.5 / 0.1 =
			// -55.
			retorno.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));

			// Injector dead times use 0.001 steps, so 0.850 is sent as 850.
			retorno.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));

			retorno.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));

			retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));

			retorno.Add(AuxOutFlags_GetBuffer());

			// Each electro-fan group sends its high temperature, low temperature and fuel
			// compensation in 0.1 steps, and fan 1's three values come before fan 2's.
			retorno.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));

			retorno.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));

			// These four settings go through Convert.ToByte, which accepts 0..255 and throws
			// OverflowException outside that range. Each is appended as a byte value rather than
			// an Int16.
			retorno.Add(Convert.ToByte(Ajuste.Config.WheelBias));

			retorno.Add(Convert.ToByte(Ajuste.Config.WheelPeak));

			retorno.Add(Convert.ToByte(Ajuste.Config.CamBias));

			retorno.Add(Convert.ToByte(Ajuste.Config.CamPeak));

			// Cylinder trim pressure bounds use the same 0.001 step as MaxPress.
			retorno.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));

			retorno.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));

			retorno.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
			retorno.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));

			retorno.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));

			retorno.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
			retorno.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));

			retorno.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));

			retorno.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
			retorno.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));

			retorno.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));

			retorno.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));

			// The alert flag block is placed between the boost button value and the idle position
			// reference.
			retorno.Add(AlertasFlags_GetBuffer());

			retorno.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));

			retorno.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));


			retorno.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
			retorno.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
			retorno.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));



			retorno.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
			retorno.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
			retorno.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
			retorno.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
			retorno.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
			retorno.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
			retorno.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
			retorno.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
			// Written in 0.1 steps, so a delay of 2.5 becomes 25.
			retorno.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));

			retorno.Add(WheelFlags_GetBuffer());

			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
			// DriveShaftRatio uses 0.01 steps (3.73 becomes 373), while the teeth, width and
			// divider fields around it are sent unscaled.
			retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
			retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));

			// Like FiringOrder, GearRPMDrop contributes one value per element, so the gear count
			// in this array shifts the offsets of the delays that follow.
			for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));

			// Gear delays use 0.01 steps, so 0.25 becomes 25.
			retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));

			retorno.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));

			// Each ratio is scaled separately, for example 2.85 / 0.01 = 285, and any ratio above
			// 327.67 throws.
			for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));

			retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));

			// The gear ramp block follows the ignition timing limits, and its helper decides how
			// many bytes it adds.
			retorno.Add(GearRamps_GetBuffer());

			// Adjacent fields use different scales: the start pressure is in 0.001 steps, but the
			// cut RPM and gear quantity are unscaled.
			retorno.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
			retorno.Add(Convert.ToInt16(Ajuste.Config.GearQtde));

			retorno.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
			retorno.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));

			// The analog levels use 0.01 steps (2.5 becomes 250), and their element count is set
			// by the array.
			for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));

			// These are single bytes like WheelPeak and CamPeak, limited to 0..255.
			retorno.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));

			retorno.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

			// Per-gear RPM values are sent unscaled, one per element.
			for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));

			retorno.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));

			retorno.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));

			// The closed-loop lambda gains are scaled by 0.1, so a KP of 2.5 becomes 25. The cut
			// target right after them uses 0.001 steps, so 0.85 becomes 850.
			retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

			// Both multipliers start at 1, so a decimal-count setting other than 1 or 2 sends the
			// flow rounded to a whole number.
			double Multipler_A = 1;
			double Multipler_B = 1;

			// Bank A's DecQtty selects how many decimals of flow are kept: 2 gives ×100, 1 gives
			// ×10, and anything else gives ×1. A flow of 123.45 becomes 12345 with 2, becomes
			// 1234.5 with 1 (which rounds to the even 1234), and becomes 123 with 0.
			if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
				Multipler_A = 100;
			else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
				Multipler_A = 10;

			// Bank B reads its own DecQtty, so the two banks can carry different precision in the
			// same buffer.
			if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
				Multipler_B = 100;
			else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
				Multipler_B = 10;

			// These flows are multiplied rather than divided, so with ×100 the largest value that
			// fits is 327.67. At 327.68 the product is 32768, and Convert.ToInt16 throws.
			retorno.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow *Multipler_A));
			retorno.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * Multipler_B));

			retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
			retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
			retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));

			retorno.Add(Convert.ToInt16(Ajuste.Config.FuelType));

			retorno.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));

			// Unlike ShiftAlertOutRpmGear above, this array is written after FuelType and
			// ShiftAlertRPM. Each element adds one unscaled value.
			for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));

			retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));

			// Written in 0.001 steps, so a target of 0.90 becomes 900.
			retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));

			// This field is unsigned, like the wheel type fields, and a negative value throws
			// OverflowException.
			retorno.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));

			retorno.Add(ProNitroFlags_GetBuffer());

			retorno.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));

			// The injection stage delays are written first, then the ignition stage delays, each
			// in 0.01 steps. A delay of 0.35 becomes 35.
			for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));

			for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));

			retorno.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));

			retorno.Add(AuxOutFlags2_GetBuffer());

			// The timeout and the time-based output pulse use 0.01 steps, while the RPM, drive
			// shaft and speed values beside them are unscaled.
			retorno.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));

			retorno.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
			retorno.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
			retorno.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));

			retorno.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));

			retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));

			// One 0.01-step value is written for each element of ProNitroReturnDelay.
			for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

			retorno.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));

			// In the wheelie stages, heights, yaw rates and retard use 0.1 steps, but the retard
			// ramp and cut duration use 0.01 steps.
			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));

			retorno.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
			retorno.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));

			retorno.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));

			retorno.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
			retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
			retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
			retorno.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));

			// The lock time uses 0.1 steps, so 1.5 becomes 15, while the RPM and cut settings
			// after it are raw.
			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));

			retorno.Add(InjLambdaSensorsFlags_GetBuffer());

			retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));

			// All wastegate targets, pressures and PID gains in this group use 0.001 steps, which
			// caps each at 32.767. Only Wstgt_Output_Freq is sent raw.
			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));

			retorno.Add(WstgtFlags_GetBuffer());

			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));

			retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));

			retorno.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));

			// The three gear-cut arrays are written one after another: all durations, then all
			// ignition values (0.1 steps), then all levels. The values are grouped by array, not
			// interleaved per gear.
			for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));

			for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));

			for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));

			retorno.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
			// The lock time uses 0.01 steps, but the forward and backward forces use 0.001 steps.
			retorno.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time/ 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));

			retorno.Add(AuxOutFlags3_GetBuffer());

			// The launch delay uses 0.001 steps, while the trans-brake PWM uses 0.1 steps.
			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));

			retorno.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

			// This is a 16-bit register where element i of ProNitro_Stages_EN sets bit i. More
			// than 16 elements make BitArray.Set throw ArgumentOutOfRangeException, and with fewer
			// elements the remaining bits stay false.
			BitArray TempProNitroStages = new BitArray(16, false);

			// Só funciona se o BitArray tiver capacidade de Byte, mesmo que utilizado apenas 2 bytes
			for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
				TempProNitroStages.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
			
			// CopyTo packs the bits least significant first: bits 0–7 go into byteArray[0] and
			// bits 8–15 into byteArray[1]. With only stages 0 and 9 enabled, the result is {0x01,
			// 0x02}.
			Byte[] byteArray = new byte[2];
			TempProNitroStages.CopyTo(byteArray, 0);

			// Reversing emits byteArray[1] first, so that example is appended as 0x02 followed by
			// 0x01, with the higher bits first.
			retorno.Add(byteArray.Reverse().ToArray());

			retorno.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));

			retorno.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));

			retorno.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));

			// One 0.001-step target is written per element of WSTGT_Target_Fast_Gear, so the array
			// length decides the offset of the fuel pump pulse time.
			for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));

			retorno.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));

			retorno.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
			retorno.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
			retorno.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
			retorno.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
			retorno.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));
			// Adjust_Changer_EN is packed into a 16-bit register the same way, and more than 16
			// elements throw in Set.
			BitArray TempAdjChangerFlagRegister = new BitArray(16, false);
			for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
				TempAdjChangerFlagRegister.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);

			Byte[] byteArray1 = new byte[2];
			TempAdjChangerFlagRegister.CopyTo(byteArray1, 0);

			// The bytes are reversed here too, so bits 8–15 are appended before bits 0–7.
			retorno.Add(byteArray1.Reverse().ToArray());

			// The power-reduction arrays are written as whole arrays in turn: durations, then
			// ignition values in 0.1 steps, then cut levels.
			for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));

			for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));

			for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));

			for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));

			retorno.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
			retorno.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
			retorno.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
			// The Q factor uses 0.01 steps (0.71 becomes 71), while the filter cut-off and sample
			// count are raw.
			retorno.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));

			retorno.Add(AuxOutFlags4_GetBuffer());

			retorno.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));

			// Written in 0.01 steps, so 1.25 becomes 125.
			retorno.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));

			retorno.Add(TractionCtrlFlags_GetBuffer());
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));

			// The element count comes from the TRACTIONCTRL_ANALOG_LEVELS_LENGTH constant, not
			// from the array, so this section always writes that many values. A shorter array
			// throws IndexOutOfRangeException, and elements beyond the constant are not sent.
			for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
				retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));

			// The same helper serializes all eight generic output blocks, in order 1 to 8. Only
			// the slot position tells which output each block describes.
			retorno.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
			retorno.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
			retorno.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
			retorno.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
			retorno.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
			retorno.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
			retorno.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
			retorno.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));

			retorno.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));

			retorno.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));

			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
			retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));
			retorno.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));

			// The eight mechanical fuel stages are appended in order 1 to 8 by the same helper,
			// with position identifying each stage.
			retorno.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
			retorno.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
			retorno.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
			retorno.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
			retorno.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
			retorno.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
			retorno.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
			retorno.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));

			retorno.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));

			retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));

			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
			// The Nitro2 timing fields in this run all use 0.01 steps, so 0.40 becomes 40.
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));

			retorno.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));

			// The VVTI blocks are appended in the fixed order intake 1, exhaust 1, intake 2,
			// exhaust 2, and the same order is repeated for the cam sensors below.
			retorno.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
			retorno.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
			retorno.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
			retorno.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));

			retorno.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
			retorno.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));

			retorno.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
			retorno.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));

			// The cam sync teeth table is serialized by its helper and followed directly by its
			// tolerance in 0.1 steps.
			retorno.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));

			retorno.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));

			// The four cam sensor blocks are the last values in the buffer, so the buffer ends
			// immediately after CamSensor_Exaust_2.
			retorno.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
			retorno.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
			retorno.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
			retorno.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));

			// The finished buffer is returned to the caller.
			return retorno;
		}
	}
}
