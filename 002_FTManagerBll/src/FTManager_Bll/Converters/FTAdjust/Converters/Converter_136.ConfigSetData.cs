/*
 * Decodes one fixed-layout configuration block from a byte buffer into Ajuste.Config, one field at
 * a time. A single index, i, moves through the buffer: each ToShort, ToUShort or
 * SubArrayFromRefIdx call takes it by ref and leaves it where the next field starts, so the order
 * of the statements is the wire layout. Most raw integers are scaled by 0.1, 0.01 or 0.001 into
 * working values. Groups of flag bytes are cut out as sub-arrays and passed to the matching
 * *_SetData helpers of this partial class. The two injector-bank flow totals are read midway but
 * scaled last, because their decimal count comes from AuxOutFlags2, which is decoded later in the
 * same block.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_136 : IConverter
	{
		/// <summary>
		/// Fills Ajuste.Config from the buffer in one fixed order and keeps no state of its own
		/// apart from the index. No field is range-checked, and no length or version is checked.
		/// Inserting, removing or resizing any read shifts every field after it. Such a change must
		/// match the byte layout that produced the buffer, including every fixed slice size and
		/// array length below.
		/// </summary>
		private void ConfigSetData(ByteArray buffer)
		{
			// If any read or helper throws, the fields assigned before that point keep their new
			// values, and the rest keep their earlier values. The config can therefore be left
			// partly updated.
			try
			{
				// Shared read cursor. It starts at 0, so the block is expected at the start of the
				// buffer, and every read below depends on the position the previous one left.
				int i = 0;
				// The first 8 bytes are flag bits, decoded by EngineFlags_SetData, and the cursor
				// moves past them.
				EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
				// A 192-byte slice holds the injection angle table. Its internal layout is left to
				// InjAngleTable_SetData.
				InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref i, 192));
				// Hundredths: a raw value of 1250 becomes 12.5.
				Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				// Plain RPM-style values like this one are stored as read, with no scale factor.
				Ajuste.Config.HardCutRPM = buffer.ToShort(ref i);
				IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref i, 64));
				Ajuste.Config.NoCilindros = buffer.ToShort(ref i);
				// The raw unsigned value is cast straight to the enum. A number with no named
				// member is still stored as that numeric enum value.
				Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref i);
				Ajuste.Config.WheelTeeth = buffer.ToUShort(ref i);
				Ajuste.Config.GapTeeth = buffer.ToShort(ref i);
				// Tenths of a signed 16-bit value, so negative angles survive: raw -35 becomes
				// -3.5.
				Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				// Thousandths: raw 250 becomes 0.25.
				Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				// A 48-byte slice holds the wheel gap table, passed to WheelGapTable_SetData.
				WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref i, 48));
				// A 2-byte flag group. The fixed slice sizes here (2, 4 and 8) must match the flag
				// layouts the helpers expect.
				EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
				Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.MaxRPM = buffer.ToShort(ref i);
				Ajuste.Config.StartRPM = buffer.ToShort(ref i);
				Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref i);
				Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
				Ajuste.Config.BankAOutNum = buffer.ToShort(ref i);
				Ajuste.Config.BankBOutNum = buffer.ToShort(ref i);
				// The number of entries read comes from the length of the existing FiringOrder
				// array, not from the buffer. The array must already be sized to match the layout
				// before this runs.
				for (int j = 0; j < Ajuste.Config.FiringOrder.Length; j++)
				{
					Ajuste.Config.FiringOrder[j] = buffer.ToUShort(ref i);
				}
				// A 4-byte group of throttle flags. It sits between the launch-control block and
				// the ETC tuning values.
				ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
				Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				// The ETC PID gains are stored as raw integers with no scaling, unlike the lambda
				// and wastegate gains further down.
				Ajuste.Config.ETC_1_KP = buffer.ToShort(ref i);
				Ajuste.Config.ETC_1_KI = buffer.ToShort(ref i);
				Ajuste.Config.ETC_1_KD = buffer.ToShort(ref i);
				Ajuste.Config.ETC_Code = buffer.ToShort(ref i);
				Ajuste.Config.ETC_2_KP = buffer.ToShort(ref i);
				Ajuste.Config.ETC_2_KI = buffer.ToShort(ref i);
				Ajuste.Config.ETC_2_KD = buffer.ToShort(ref i);
				Ajuste.Config.Borb1AMax = buffer.ToShort(ref i);
				Ajuste.Config.Borb1AMin = buffer.ToShort(ref i);
				Ajuste.Config.Borb1BMax = buffer.ToShort(ref i);
				Ajuste.Config.Borb1BMin = buffer.ToShort(ref i);
				Ajuste.Config.Borb2AMax = buffer.ToShort(ref i);
				Ajuste.Config.Borb2AMin = buffer.ToShort(ref i);
				Ajuste.Config.Borb2BMax = buffer.ToShort(ref i);
				Ajuste.Config.Borb2BMin = buffer.ToShort(ref i);
				Ajuste.Config.PedalAMax = buffer.ToShort(ref i);
				Ajuste.Config.PedalAMin = buffer.ToShort(ref i);
				Ajuste.Config.PedalBMax = buffer.ToShort(ref i);
				Ajuste.Config.PedalBMin = buffer.ToShort(ref i);
				// A 2-byte idle flag group comes before the idle actuator settings.
				IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
				Ajuste.Config.MaxStep = buffer.ToShort(ref i);
				Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref i);
				Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref i);
				Ajuste.Config.IdleIgnMax = buffer.ToShort(ref i) * 0.1;
				Ajuste.Config.IdleIgnMin = buffer.ToShort(ref i) * 0.1;
				Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref i);
				// An 8-byte auxiliary output flag block. It is the first of three such blocks;
				// AuxOutFlags2 and AuxOutFlags3 follow later.
				AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
				Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				// These four values are single bytes, read by indexing and then advancing i by one
				// each. They are not 16-bit reads.
				Ajuste.Config.WheelBias = buffer[i++];
				Ajuste.Config.WheelPeak = buffer[i++];
				Ajuste.Config.CamBias = buffer[i++];
				Ajuste.Config.CamPeak = buffer[i++];
				// Per-cylinder trim limits, in thousandths.
				Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				// Tenths, e.g. raw 950 becomes 95.0. The two RPM bounds that follow are stored
				// unscaled.
				Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref i);
				Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref i);
				Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.AC_Delay = buffer.ToShort(ref i);
				Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref i);
				Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref i);
				Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.Boost_PWM = buffer.ToShort(ref i);
				Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref i);
				Ajuste.Config.CutOff_RPM = buffer.ToShort(ref i);
				Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.Nitro_PWM = buffer.ToShort(ref i);
				Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref i);
				Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref i);
				Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref i);
				Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref i);
				Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				// The slice size comes from AlertasFlagsType.SIZE_BYTES. The width of this group,
				// and so the position of every later field, follows that constant.
				AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref i, AlertasFlagsType.SIZE_BYTES));
				Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				// Stored as a double, but with no scale factor, unlike its neighbours.
				Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.IdlePID_KP = buffer.ToShort(ref i);
				Ajuste.Config.IdlePID_KI = buffer.ToShort(ref i);
				Ajuste.Config.IdlePID_KD = buffer.ToShort(ref i);
				// The idle approach-rate and RPM window values are converted to double but kept at
				// their raw magnitude.
				Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				// The slice length comes from WheelFlagsType.SIZE_BYTES, just as the alert flags
				// size comes from their type.
				WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref i, WheelFlagsType.SIZE_BYTES));
				Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref i));
				// The height, rim and slick-height values use tenths. The tooth count and width
				// just above are taken as whole numbers.
				Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref i));
				// Hundredths: raw 410 becomes a ratio of 4.1.
				Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref i));
				// Read as unsigned 16-bit values. Values above 32767 stay positive instead of
				// wrapping to negative. The count comes from the GearRPMDrop array length.
				for (int j = 0; j < Ajuste.Config.GearRPMDrop.Length; j++)
				{
					Ajuste.Config.GearRPMDrop[j] = buffer.ToUShort(ref i);
				}
				// Both gear delays are in hundredths: raw 15 becomes 0.15.
				Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				for (int j = 0; j < Ajuste.Config.GearSpeedRatio.Length; j++)
				{
					// Unsigned hundredths: raw 350 becomes a gear ratio of 3.5. The number of
					// ratios read equals GearSpeedRatio.Length.
					Ajuste.Config.GearSpeedRatio[j] = buffer.ToUShort(ref i) * 0.01;
				}
				Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				// A 20-byte slice holds the gear ramps, decoded by GearRamps_SetData.
				GearRamps_SetData(buffer.SubArrayFromRefIdx(ref i, 20));
				Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref i));
				// The gear count is kept as an int, not a double.
				Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref i));
				Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref i);
				Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref i);
				for (int j = 0; j < Ajuste.Config.GearAnalogLevels.Length; j++)
				{
					// Unsigned hundredths, so each analog level covers 0 to 655.35.
					Ajuste.Config.GearAnalogLevels[j] = Convert.ToDouble(buffer.ToUShort(ref i)) * 0.01;
				}
				// Two more single-byte reads, matching the earlier wheel and cam byte fields.
				Ajuste.Config.WheelPeakLo = buffer[i++];
				Ajuste.Config.CamPeakLo = buffer[i++];
				for (int j = 0; j < Ajuste.Config.ShiftAlertOutRpmGear.Length; j++)
				{
					// Per-gear RPM values are stored unscaled. The number read follows
					// ShiftAlertOutRpmGear.Length.
					Ajuste.Config.ShiftAlertOutRpmGear[j] = Convert.ToDouble(buffer.ToShort(ref i));
				}
				Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref i);
				Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				// The bank A and B flow totals are held in locals instead of being assigned. Their
				// scale depends on the decimal count in AuxOutFlags2, which is only decoded
				// further down.
				double injBankAFlow = Convert.ToDouble(buffer.ToShort(ref i));
				double injBankBFlow = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref i));
				// The raw value is widened to int. TryParseEnum is given the current FuelType as
				// well, and its result replaces the field.
				Ajuste.Config.FuelType = ((int)buffer.ToShort(ref i)).TryParseEnum(Ajuste.Config.FuelType);
				Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref i);
				// Like ShiftAlertOutRpmGear above, the count comes from the target array's length
				// and the values are stored unscaled.
				for (int j = 0; j < Ajuste.Config.ShiftAlertRpmGear.Length; j++)
				{
					Ajuste.Config.ShiftAlertRpmGear[j] = Convert.ToDouble(buffer.ToShort(ref i));
				}
				Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				// Same pattern as FuelType: the raw value and the current TwoStepSensor go through
				// TryParseEnum.
				Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref i)).TryParseEnum(Ajuste.Config.TwoStepSensor);
				Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref i));
				// A 2-byte flag group, placed before the nitro TPS thresholds and stage delay
				// tables.
				ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
				Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				// The injection stage delays and then the ignition stage delays are read back to
				// back. Each array's length fixes how many hundredths values it takes.
				for (int j = 0; j < Ajuste.Config.ProNitroInjStagesDelay.Length; j++)
				{
					Ajuste.Config.ProNitroInjStagesDelay[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				}
				for (int j = 0; j < Ajuste.Config.ProNitroIgnStagesDelay.Length; j++)
				{
					Ajuste.Config.ProNitroIgnStagesDelay[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				}
				Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				// Decodes AuxOutFlags2. The bank A and B flow decimal counts used at the end of
				// this method come from here, so this call must run before that scaling.
				AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
				Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				// Return delays in hundredths. The number read follows ProNitroReturnDelay.Length.
				for (int j = 0; j < Ajuste.Config.ProNitroReturnDelay.Length; j++)
				{
					Ajuste.Config.ProNitroReturnDelay[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				}
				// The wheelie settings use tenths for heights, yaw rates and retard, and
				// hundredths for ramp and duration times.
				Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				// The cut level and cut range values are stored as raw whole numbers.
				Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref i));
				// A 4-byte flag group for the injector and lambda sensors.
				InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
				Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.Wstgt_Target_Single = buffer.ToShort(ref i) * 0.001;
				Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				// The output frequency is stored raw. The three PID gains after it are in
				// thousandths, e.g. raw 1500 becomes 1.5.
				Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref i);
				Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				// A 4-byte wastegate flag group, read between the wastegate targets and the
				// maximum MAP pressures.
				WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
				Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
				Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				// Three per-gear arrays are read in order: duration (raw), ignition (tenths) and
				// cut level (raw). Each takes as many values as its array holds.
				for (int j = 0; j < Ajuste.Config.GearCtrl_Cut_Duration.Length; j++)
				{
					Ajuste.Config.GearCtrl_Cut_Duration[j] = Convert.ToDouble(buffer.ToShort(ref i));
				}
				for (int j = 0; j < Ajuste.Config.GearCtrl_Cut_Ign.Length; j++)
				{
					Ajuste.Config.GearCtrl_Cut_Ign[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				}
				for (int j = 0; j < Ajuste.Config.GearCtrl_Cut_Level.Length; j++)
				{
					Ajuste.Config.GearCtrl_Cut_Level[j] = Convert.ToDouble(buffer.ToShort(ref i));
				}
				Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
				// Both force values are thousandths of a signed value, so a negative raw value
				// gives a negative force.
				Ajuste.Config.GearDetect_Stgage_Force_Forward = buffer.ToShort(ref i) * 0.001;
				Ajuste.Config.GearDetect_Stgage_Force_Backwrd = buffer.ToShort(ref i) * 0.001;
				// The third 8-byte auxiliary output flag block.
				AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
				Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref i));
				Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref i));
				// The EGT alert limits are the last values read from the buffer. Everything after
				// this only works on data already decoded.
				Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
				// Both divisors default to 1.0, so any decimal count other than 1 or 2 leaves the
				// raw flow unscaled.
				double injBankADivisor = 1.0;
				double injBankBDivisor = 1.0;
				// A decimal count of 2 means two implied decimals: raw 1875 becomes 18.75.
				if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
				{
					injBankADivisor = 100.0;
				}
				else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
				{
					// A decimal count of 1 means one implied decimal: raw 1875 becomes 187.5.
					injBankADivisor = 10.0;
				}
				// Bank B is scaled by its own flag in the same way, so the two banks may use
				// different precision.
				if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
				{
					injBankBDivisor = 100.0;
				}
				else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
				{
					injBankBDivisor = 10.0;
				}
				// Applied only now, after AuxOutFlags2 holds the values from this same buffer
				// rather than earlier settings.
				Ajuste.Config.InjBankA_TotalFlow = injBankAFlow / injBankADivisor;
				Ajuste.Config.InjBankB_TotalFlow = injBankBFlow / injBankBDivisor;
			}
			catch (Exception ex)
			{
				// The catch only rethrows the caught exception, so callers see the read or decode
				// failure. The partial update described above stays in place.
				throw ex;
			}
		}
	}
}
