/*
 * Decodes one flat binary configuration block into the fields of Ajuste.Config. It reads strictly
 * in sequence with a single running index that every read moves forward. Scalar values arrive as
 * integers and are turned into working values by fixed factors of 0.1, 0.01 or 0.001, or stored
 * raw. Flag groups, tables and per-channel structures are cut out as fixed-size slices and handed
 * to the _SetData helpers of this partial class. Fixed-count loops take their counts from array
 * lengths on Ajuste.Config, so those lengths are part of the byte layout. The injector bank total
 * flows are read mid-stream but stored only at the end, once their divisors can be chosen.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_157 : IConverter
	{
		/// <summary>
		/// Fills Ajuste.Config in place from buffer. The byte layout is defined only by the order
		/// of the statements below. Each field's offset is the sum of every size read before it, so
		/// inserting, removing or reordering one read moves every later field. For example, the
		/// first two slices take 8 and then 192 bytes, so RotaryTimeSplit starts at offset 200.
		/// </summary>
		void ConfigSetData(ByteArray buffer)
		{
			// Any exception from a read, such as a buffer shorter than the layout, is caught and
			// thrown again to the caller. Fields assigned before the failure keep their new
			// values, since nothing is staged or rolled back.
			try
			{
				// idx starts at zero, so the buffer must begin exactly at the engine flag bytes.
				// It is passed by reference to every read, so each read starts where the previous
				// one stopped.
				int idx = 0;

				// The engine flags occupy the first 8 bytes. EngineFlags_SetData receives only
				// that slice, so whatever it does internally cannot change idx.
				EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
				// The injection angle table is a fixed 192-byte slice. Its size here, not the
				// helper, decides where the next field begins.
				InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 192));
				Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				// Stored unscaled; the raw integer is the setting.
				Ajuste.Config.HardCutRPM = buffer.ToShort(ref idx);
				IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
				Ajuste.Config.NoCilindros = buffer.ToShort(ref idx);
				// The raw unsigned number is cast straight to PredefRefSyncSensorEnum. C# permits
				// a value with no named member, so an unknown code is stored as is rather than
				// rejected.
				Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)(buffer.ToUShort(ref idx));
				// Read as unsigned, so a raw 0xFFFF comes out as 65535 here, where ToShort would
				// give -1.
				Ajuste.Config.WheelTeeth = buffer.ToUShort(ref idx);
				Ajuste.Config.GapTeeth = buffer.ToShort(ref idx);
				// Tenths scale: raw 65 gives 6.5, and because the read is signed, raw -65 gives
				// -6.5.
				Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// Thousandths scale: raw 500 gives 0.5.
				Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// The wheel gap table is a fixed 48-byte slice.
				WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 48));
				// A 2-byte flag slice. Flag groups like this are decoded apart from the scalars
				// around them, but still consume their bytes in wire order.
				EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
				// Thousandths, like the other pressure-style values below: raw 2500 gives 2.5.
				Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.MaxRPM = buffer.ToShort(ref idx);
				Ajuste.Config.StartRPM = buffer.ToShort(ref idx);
				Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref idx);
				// The two-step retard, ignition and enrichment values all use tenths.
				Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// Another 2-byte flag slice.
				LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
				Ajuste.Config.BankAOutNum = buffer.ToShort(ref idx);
				Ajuste.Config.BankBOutNum = buffer.ToShort(ref idx);
				// The count comes from FiringOrder.Length, not from NoCilindros read above. The
				// bytes consumed here therefore depend on how that array was sized before this
				// call. Each entry is an unsigned read stored unscaled.
				for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
					Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref idx);
				// The throttle flags take 4 bytes, unlike the 2-byte groups nearby.
				ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
				// Tenths: raw 1000 gives 100.0.
				Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// The two ETC gain sets, the ETC code and the Min/Max pairs that follow are all
				// stored as raw integers with no scaling.
				Ajuste.Config.ETC_1_KP = buffer.ToShort(ref idx);
				Ajuste.Config.ETC_1_KI = buffer.ToShort(ref idx);
				Ajuste.Config.ETC_1_KD = buffer.ToShort(ref idx);
				Ajuste.Config.ETC_Code = buffer.ToShort(ref idx);
				Ajuste.Config.ETC_2_KP = buffer.ToShort(ref idx);
				Ajuste.Config.ETC_2_KI = buffer.ToShort(ref idx);
				Ajuste.Config.ETC_2_KD = buffer.ToShort(ref idx);
				Ajuste.Config.Borb1AMax = buffer.ToShort(ref idx);
				Ajuste.Config.Borb1AMin = buffer.ToShort(ref idx);
				Ajuste.Config.Borb1BMax = buffer.ToShort(ref idx);
				Ajuste.Config.Borb1BMin = buffer.ToShort(ref idx);
				Ajuste.Config.Borb2AMax = buffer.ToShort(ref idx);
				Ajuste.Config.Borb2AMin = buffer.ToShort(ref idx);
				Ajuste.Config.Borb2BMax = buffer.ToShort(ref idx);
				Ajuste.Config.Borb2BMin = buffer.ToShort(ref idx);
				Ajuste.Config.PedalAMax = buffer.ToShort(ref idx);
				Ajuste.Config.PedalAMin = buffer.ToShort(ref idx);
				Ajuste.Config.PedalBMax = buffer.ToShort(ref idx);
				Ajuste.Config.PedalBMin = buffer.ToShort(ref idx);
				// 2-byte idle flag slice.
				IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
				Ajuste.Config.MaxStep = buffer.ToShort(ref idx);
				Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref idx);
				Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref idx);
				Ajuste.Config.IdleIgnMax = buffer.ToShort(ref idx) * 0.1;
				Ajuste.Config.IdleIgnMin = buffer.ToShort(ref idx) * 0.1;
				// Tenths, as are the start-up values that follow.
				Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// Both dead times use thousandths: raw 1250 gives 1.25.
				Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref idx);
				// First of several 8-byte auxiliary output flag blocks spread through the layout.
				AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
				// Both sets of Eletro thresholds and compensations use tenths, set 1 first and
				// then set 2.
				Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// The MapOutput bounds use thousandths.
				Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// These four settings take one element each, read with idx++, unlike the two-byte
				// reads around them. They are stored unscaled.
				Ajuste.Config.WheelBias = buffer[idx++];
				Ajuste.Config.WheelPeak = buffer[idx++];
				Ajuste.Config.CamBias = buffer[idx++];
				Ajuste.Config.CamPeak = buffer[idx++];
				// The cylinder trim bounds use thousandths.
				Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// Only the TPS threshold and the enrichment in this AC group are tenths. The RPM
				// limits and the delay are raw.
				Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref idx);
				Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref idx);
				Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.AC_Delay = buffer.ToShort(ref idx);
				// Both VTEC RPM bounds are raw integers.
				Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref idx);
				Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref idx);
				Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// Boost_PWM stays raw, while the two Boost_TpsOut values before it use tenths.
				// Each field's factor is fixed on its own line and must match how the sender
				// encoded it.
				Ajuste.Config.Boost_PWM = buffer.ToShort(ref idx);
				Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref idx);
				Ajuste.Config.CutOff_RPM = buffer.ToShort(ref idx);
				// Tenths, while CutOff_RPM just before it is raw.
				Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Nitro_PWM = buffer.ToShort(ref idx);
				Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref idx);
				Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref idx);
				Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref idx);
				// Raw RPM limit. BOOST_IncreaseButtonValue after it returns to tenths.
				Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref idx);
				Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// The slice length comes from AlertasFlagsType.SIZE_BYTES, so changing that
				// constant shifts every field read after this one.
				AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));
				Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// Unscaled, unlike the tenths values on either side.
				Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// The three idle PID gains are stored raw.
				Ajuste.Config.IdlePID_KP = buffer.ToShort(ref idx);
				Ajuste.Config.IdlePID_KI = buffer.ToShort(ref idx);
				Ajuste.Config.IdlePID_KD = buffer.ToShort(ref idx);
				// These idle control values are converted to double but not scaled.
				Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref idx));
				// The AuxOutIdle group mixes tenths with raw RPM values.
				Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// The slice length comes from WheelFlagsType.SIZE_BYTES. Like the alert flags, its
				// constant fixes every later offset.
				WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
				// Tooth counts and widths are raw, while heights and rims use tenths. The rear
				// wheel and drive shaft groups below follow the same pattern.
				Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
				// Blade counts and RPM dividers for both boost channels are raw.
				Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));
				// Hundredths: raw 410 gives 4.1.
				Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idx));
				// GearRPMDrop.Length sets the entry count. Entries are unsigned and unscaled.
				for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
					Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref idx);
				// Both gear delays use hundredths.
				Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				// Unsigned hundredths: raw 40000 gives 400.0, where a signed read would have
				// produced -255.36.
				for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
					Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref idx) * 0.01;
				// Gear change retard and the ignition timing bounds use tenths.
				Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// The gear ramps take a fixed 20-byte slice.
				GearRamps_SetData(buffer.SubArrayFromRefIdx(ref idx, 20));
				// Thousandths, as with the other pressure values.
				Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref idx));
				// GearQtde is stored as an int. The gear arrays in this method still take their
				// counts from their own Length, not from this value.
				Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref idx));
				Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref idx);
				Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref idx);
				// Unsigned hundredths, with the count taken from GearAnalogLevels.Length.
				for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
					Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.01;
				// Single elements again, read the same way as WheelPeak and CamPeak.
				Ajuste.Config.WheelPeakLo = buffer[idx++];
				Ajuste.Config.CamPeakLo = buffer[idx++];
				// Signed and unscaled, one entry per element of ShiftAlertOutRpmGear.
				for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
					Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
				// Hundredths: raw 150 gives 1.5.
				Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref idx);
				// The closed-loop temperature and PID terms use tenths. The cut target after them
				// uses thousandths.
				Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// Kept in locals rather than assigned now, because the final scale depends on
				// divisors chosen at the end of the method. They are still read here, so idx moves
				// past their bytes in wire order.
				var InjectorA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref idx));
				var InjectorB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref idx));
				// Loop time and RPM bounds are raw.
				Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref idx));
				// The current FuelType is passed to TryParseEnum along with the raw number, and
				// the result replaces the property.
				Ajuste.Config.FuelType = ((int)buffer.ToShort(ref idx)).TryParseEnum(Ajuste.Config.FuelType);
				Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref idx);
				// Signed, unscaled entries; the count is ShiftAlertRpmGear.Length.
				for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
					Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref idx));
				// Thousandths, like the cut target.
				Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// Same TryParseEnum pattern, with the current TwoStepSensor passed in.
				Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref idx)).TryParseEnum(Ajuste.Config.TwoStepSensor);
				Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref idx));
				// 2-byte pro nitro flag slice.
				ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
				Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// Both stage delay arrays use hundredths. Each loop's count comes from its own
				// array's length, so those sizes fix where the next field starts.
				for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
					Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
					Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// Second 8-byte auxiliary output flag block. The divisors chosen at the end of the
				// method are read from Ajuste.Config.AuxOutFlags2.
				AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
				Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				// The time and pulse values use hundredths. RPM, drive shaft and speed values are
				// raw, and TPS uses tenths.
				Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// Tenths for both two-step PWM values and the enrichment and retard values that
				// follow.
				Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref idx));
				// Hundredths, like the gear change out time and pulse after it.
				Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				// Signed hundredths, with the count taken from ProNitroReturnDelay.Length.
				for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
					Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				// Tenths for the cam position and the wheelie heights, yaw rates and retard.
				Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// The ramp and duration values in the wheelie group use hundredths.
				Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				// All nitro off and start delays and ramps use hundredths. The max cut level and
				// range between them are raw.
				Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				// The four limiter ranges are raw.
				Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));
				// Lock time uses tenths, while the lock RPM and cut level and range are raw.
				Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idx));
				// 4-byte slice for the injector and lambda sensor flags.
				InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
				// Delay and duration use hundredths, timing uses tenths, and the cut level is raw.
				Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
				// The wastegate targets, pressures and gains use thousandths, and the TPS limits
				// use tenths. Wstgt_Output_Freq below stays raw.
				Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref idx);
				Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// 4-byte wastegate flag slice.
				WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
				Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// Tenths, then three arrays whose counts come from their own lengths: durations
				// are raw, ignition values are tenths and levels are raw.
				Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
					Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref idx));
				for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
					Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
					Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref idx));
				// The gain is raw, the lock time uses hundredths and both forces use thousandths.
				Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// Third 8-byte auxiliary output flag block.
				AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
				Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref idx));
				// Tenths for the PWM value; the frequency is raw.
				Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// The two bytes are reversed before building the BitArray. BitArray numbers bits
				// from the low bit of its first byte, so after the swap, index i matches bit i of
				// the pair read high byte first. Buffer bytes 0x00,0x01 set index 0, while
				// 0x01,0x00 set index 8. Only 16 bits exist, so ProNitro_Stages_EN must have at
				// most 16 entries or Get throws.
				var proNitroStageExtArray = new System.Collections.BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());
				for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
					Ajuste.Config.ProNitro_Stages_EN[i] = proNitroStageExtArray.Get(i);
				// Hundredths. The MAP minimum and the fast wastegate target after it use
				// thousandths.
				Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// Thousandths, one entry per element of WSTGT_Target_Fast_Gear.
				for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
					Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// Hundredths; the RPM value after it is raw.
				Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// Same TryParseEnum pattern, with the current Accel_Filter_Level passed in.
				Ajuste.Config.Accel_Filter_Level = ((int)buffer.ToShort(ref idx)).TryParseEnum(Ajuste.Config.Accel_Filter_Level);
				Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref idx));
				// The same reversed two-byte bit decoding as the pro nitro stage enables, here for
				// Adjust_Changer_EN, which also must not exceed 16 entries.
				var ajuChangerExtArray = new System.Collections.BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());
				for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
					Ajuste.Config.Adjust_Changer_EN[i] = ajuChangerExtArray.Get(i);
				// Four arrays in a row, each sized by its own Length: durations raw, ignition in
				// tenths, cut raw and detect delays raw.
				for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
					Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idx));
				for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
					Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
					Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idx));
				for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
					Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref idx));
				// The speed and cut values are raw, and the ETC maximum uses tenths.
				Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref idx));
				// The sample count and filter frequency are raw. The Q factor uses hundredths: raw
				// 71 gives 0.71.
				Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				// Tenths for the timeout and PWM values; the attempt count is raw.
				Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref idx);
				Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// Fourth 8-byte auxiliary output flag block.
				AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
				Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref idx));
				// Hundredths: raw 250 gives 2.5.
				Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				// 8-byte traction control flag slice.
				TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
				Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
				// Slip and both lock values use tenths. The RPM, speed and table count values are
				// raw.
				Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref idx));
				// This loop counts to the constant TRACTIONCTRL_ANALOG_LEVELS_LENGTH rather than
				// the array's Length. TractionCtrl_Analog_Levels must therefore have at least that
				// many entries, and the constant alone decides how many bytes are read.
				for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
					Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref idx));
				// The retard and ETC maxima use tenths; the cut maximum is raw.
				Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// Eight outputs of 2 bytes each, 16 bytes in all. Each call receives the existing
				// GenericOutput object from Ajuste.Config together with its own slice.
				GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref idx, 2));
				GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref idx, 2));
				GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref idx, 2));
				GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref idx, 2));
				GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref idx, 2));
				GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref idx, 2));
				GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref idx, 2));
				GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref idx, 2));
				// Tenths for both start position references.
				Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// All nine traction control PID gains use thousandths: raw 1500 gives 1.5. The
				// loop time after them is raw.
				Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref idx));
				// Lock time uses tenths. The lock RPM and the two-step retard level and range are
				// raw.
				Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// Thousandths for the analog window.
				Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
				// The four flow constants are raw.
				Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref idx));
                  // Eight stage blocks of 22 bytes, 176 bytes in all. Each is passed with its
                  // existing MechFuelStage object.
                  MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref idx, 22));
                  MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref idx, 22));
                  MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref idx, 22));
                  MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref idx, 22));
                  MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref idx, 22));
                  MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref idx, 22));
                  MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref idx, 22));
                  MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref idx, 22));
				// Same multiply-then-convert form as FlexFuel_Safe_Mixture; the result equals the
				// usual tenths and hundredths scaling.
				Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
				Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
				Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);
				// The second nitro channel uses the same factor for each field as the first:
				// tenths for TPS, temperature, PWM, enrichment and retard values, raw for
				// Nitro2_PWM and the RPM bounds, hundredths for times, delays and ramps.
				Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref idx);
				Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				// Hundredths.
				Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				/// ## VVTi Adjust
				VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref idx, 16));
				// Each VVTI block is 16 bytes, 64 in all, read in the order Intake_1, Exaust_1,
				// Intake_2, Exaust_2.
				VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref idx, 16));
				VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref idx, 16));
				VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref idx, 16));
				// Both tooth counts are raw.
				Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref idx));
				// Tenths for the opening; the timeout is raw.
				Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref idx));
                ///CamSync Customization
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref idx, 32)); //"Teeth to Sync" map setup
                // Tenths: raw 15 gives 1.5.
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref idx, 40)); //"Sync definitions Intake 1"
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref idx, 40)); //"Sync definitions Exhaust 1"
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref idx, 40)); //"Sync definitions Intake 2"
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref idx, 40)); //"Sync definitions Exhaust 2"
                // Both divisors default to 1.0, so any decimal setting other than 1 or 2 leaves
                // the raw flow unchanged.
                var div1 = 1.0;
                var div2 = 1.0;
                // A setting of 2 divides by 100 and a setting of 1 by 10, so a raw flow of 12345
                // becomes 123.45 or 1234.5. This runs after every read, including the
                // AuxOutFlags2_SetData call, which is why the flows were held in locals.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) div1 = 100.0; else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) div1 = 10.0;
                // Bank B is checked against its own setting, so the two banks can be stored with
                // different precision.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) div2 = 100.0; else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) div2 = 10.0;
                // Only here do the total flows reach Ajuste.Config. An exception anywhere earlier
                // leaves both properties unchanged.
                Ajuste.Config.InjBankA_TotalFlow = InjectorA_TotalFlow / div1;
                Ajuste.Config.InjBankB_TotalFlow = InjectorB_TotalFlow / div2;
			}
			catch (Exception ex)
			{
				// Passes the failure on to the caller with the same exception object.
				throw ex;
			}
		}
		
	}
}
