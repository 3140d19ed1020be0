/*
 * Decodes a flat configuration block from a ByteArray into the fields of Ajuste.Config. Every
 * value is read in a fixed order from one running offset. Scalar fields are read one at a time and
 * multiplied by a per-field scale of 0.1, 0.01 or 0.001 to turn stored integers into decimals.
 * Flag groups, tables and sub-structures are cut out as fixed-length slices and passed to the
 * matching *_SetData helpers called on this converter. No field carries a tag or a length, so the
 * byte layout is defined only by the order of the statements and the lengths given to each slice
 * and loop. Two fuel-flow totals are read early but stored at the end, once the flags that set
 * their decimal scaling have been decoded.
 */
using System;
using System.Linq;
using System.Collections;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_169 : IConverter
	{

		//
		// Config
		//
		private void ConfigSetData(ByteArray buffer)
		{
			// Everything runs inside one try block. An exception from any read or helper stops
			// decoding at that point. Config fields assigned before it keep their new values, and
			// the rest keep whatever they held before the call.
			try
			{
				// Single cursor shared by every read below. Each ToShort, ToUShort and
				// SubArrayFromRefIdx call takes it by ref, and each indexer read post-increments
				// it. Inserting, removing or reordering any statement therefore moves every later
				// field onto other bytes. Decoding starts at element 0, so the buffer must begin
				// exactly at the config block.
				int bufferIndex = 0;

				// The engine flag group is taken as an 8-byte slice. EngineFlags_SetData
				// interprets the bits; this method only fixes how much of the buffer the group
				// occupies.
				EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 8 /*BYTES_ENGINE_FLAGS_SIZE*/));
				// The injection angle table is a 192-byte slice passed whole to
				// InjAngleTable_SetData, which decides how the entries are laid out.
				InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 192 /*BYTES_INJ_ANGLES_SIZE*/));
				// Fixed-point value with two implied decimals: a stored 1250 becomes 12.5. The
				// same pattern repeats throughout, with 0.1 for one decimal and 0.001 for three. A
				// field with no multiplier is stored as the raw integer.
				Ajuste.Config.RotaryTimeSplit = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				// Read as a signed short and stored without scaling. A stored 16-bit pattern above
				// the signed range therefore arrives as a negative number.
				Ajuste.Config.HardCutRPM = buffer.ToShort(ref bufferIndex);
				// The ignition angle table follows directly as a 64-byte slice.
				IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 64 /*BYTES_IGN_ANGLES_SIZE*/));
				Ajuste.Config.NoCilindros = buffer.ToShort(ref bufferIndex);
				// The raw unsigned number is cast straight to PredefRefSyncSensorEnum. A C# enum
				// cast does no range check, so an undefined number is stored as an undefined enum
				// value rather than rejected. FuelType and TwoStepSensor further down go through
				// TryParseEnum instead.
				Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref bufferIndex);
				// WheelTeeth is read as unsigned, while GapTeeth on the next line is signed. Each
				// reader has to match how that field is stored.
				Ajuste.Config.WheelTeeth = buffer.ToUShort(ref bufferIndex);
				Ajuste.Config.GapTeeth = buffer.ToShort(ref bufferIndex);
				// One implied decimal: a stored 125 becomes 12.5, and a stored -30 becomes -3.0.
				Ajuste.Config.AdditionalToothAngle = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// Three implied decimals: a stored 350 becomes 0.35.
				Ajuste.Config.GapThreshold = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.TeethOneAlignment = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// The wheel gap table takes a 48-byte slice, and the edit-mode flags that follow
				// take 2 bytes.
				WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 48 /*BYTES_GAP_TABLE_SIZE*/));
				EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 2 /*BYTES_EDIT_MODE_SIZE*/));
				// Three implied decimals: a stored 1500 becomes 1.5. The three RPM values after it
				// are stored raw.
				Ajuste.Config.MaxPress = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.MaxRPM = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.StartRPM = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref bufferIndex);
				// The two-step retard, ignition and enrichment values each carry one implied
				// decimal: 45 becomes 4.5.
				Ajuste.Config.TwoStepTPSRetard = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.TwoStepIgnDeg = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.TwoStepEnrich = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// The launch control flags take a 2-byte slice. The two bank output numbers after
				// it are stored raw.
				LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 2 /*BYTES_CTRL_FLAGS_SIZE*/));
				Ajuste.Config.BankAOutNum = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.BankBOutNum = buffer.ToShort(ref bufferIndex);
				// The number of FiringOrder entries read comes from the length of the array
				// already allocated in Config, not from the buffer. The layout therefore assumes
				// the array has the same length the block was written with. Each entry is read
				// unsigned and stored unscaled.
				for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
				{
					Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref bufferIndex);
				}
				// The throttle/ETC flags take a 4-byte slice. Among the values that follow, only
				// ETC_MaxTpsOpen is scaled; the PID gains, ETC_Code and the Borb and Pedal limits
				// are stored as raw shorts.
				ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 4 /*BYTES_THROTTLE_ETC_FLAGS_SIZE*/));
				Ajuste.Config.ETC_MaxTpsOpen = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.ETC_1_KP = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.ETC_1_KI = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.ETC_1_KD = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.ETC_Code = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.ETC_2_KP = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.ETC_2_KI = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.ETC_2_KD = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.Borb1AMax = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.Borb1AMin = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.Borb1BMax = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.Borb1BMin = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.Borb2AMax = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.Borb2AMin = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.Borb2BMax = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.Borb2BMin = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.PedalAMax = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.PedalAMin = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.PedalBMax = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.PedalBMin = buffer.ToShort(ref bufferIndex);
				// The idle flags take a 2-byte slice. MaxStep, IdlePWMFrequency and
				// IdleReactionLevel after it are raw.
				IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 2 /*BYTES_IDLE_FLAGS_SIZE*/));
				Ajuste.Config.MaxStep = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.IdleIgnMax = (buffer.ToShort(ref bufferIndex) * 0.1);
				Ajuste.Config.IdleIgnMin = (buffer.ToShort(ref bufferIndex) * 0.1);
				// The fast-injection and start-up values carry one implied decimal.
				Ajuste.Config.FastInjDeltaMaxTps_0 = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.FastInjDeltaMaxTps_50 = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.FastInjColdPercent = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.StartUpIgnition = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.StartUpInjectionTpsMax = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// The dead times use three implied decimals: a stored 850 becomes 0.85.
				Ajuste.Config.InjDeadTime_A = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.InjDeadTime_B = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref bufferIndex);
				// The first auxiliary output flag group takes an 8-byte slice. The two electro-fan
				// groups that follow each hold a high temperature, a low temperature and a fuel
				// compensation, all with one implied decimal.
				AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 8 /*BYTES_AUX_OUT_FLAGS_SIZE*/));
				Ajuste.Config.EletroHiTemp_1 = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.EletroLoTemp_1 = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.EletroFuelComp_1 = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.EletroHiTemp_2 = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.EletroLoTemp_2 = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.EletroFuelComp_2 = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// The MAP output limits carry three implied decimals.
				Ajuste.Config.MapOutputHi = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.MapOutputLo = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				// These four values are single buffer elements read with the indexer and a
				// post-increment. Each advances the cursor by exactly one and is stored without
				// scaling. WheelPeakLo and CamPeakLo further down are the only other
				// single-element reads.
				Ajuste.Config.WheelBias = buffer[bufferIndex++];
				Ajuste.Config.WheelPeak = buffer[bufferIndex++];
				Ajuste.Config.CamBias = buffer[bufferIndex++];
				Ajuste.Config.CamPeak = buffer[bufferIndex++];
				// The cylinder trim MAP limits use three implied decimals. The air-conditioning
				// TPS threshold after them uses one, and its two RPM limits are raw.
				Ajuste.Config.InjCylTrim_LoMap = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.InjCylTrim_HiMap = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.AC_DeligarAcimaDe_TPS = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.AC_Enrich = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.AC_Delay = buffer.ToShort(ref bufferIndex);
				// The VTEC RPM limits are raw. The boost TPS outputs carry one implied decimal,
				// and Boost_PWM is a raw short.
				Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.Boost_TpsOut_0 = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Boost_TpsOut_100 = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Boost_PWM = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.CutOff_RPM = buffer.ToShort(ref bufferIndex);
				// CutOff_Delay has one implied decimal: 25 becomes 2.5. The nitro TPS outputs and
				// minimum temperature use the same scale, and Nitro_PWM is raw.
				Ajuste.Config.CutOff_Delay = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Nitro_TpsOut_0 = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Nitro_TpsOut_100 = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Nitro_PWM = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.Nitro_TempMin = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// The burnout RPM values are raw, while its ignition and enrichment values have
				// one implied decimal.
				Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.Burnout_IgnDeg = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Burnout_Enrich = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.BOOST_IncreaseButtonValue = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// Unlike the neighbouring slices, this length comes from the constant
				// AlertasFlagsType.SIZE_BYTES. Changing that constant changes where every later
				// field is read from.
				AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + (FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES)));
				Ajuste.Config.IdlePositionReference = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.IdleLoadPosComp = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// Several idle values are converted to double but not scaled, so a stored 50 stays
				// 50.0. Only the values multiplied by 0.1 gain a decimal.
				Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.IdleLoadAdvanceComp = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// The idle PID gains are stored as raw shorts, unlike the lambda and traction
				// gains further down, which are scaled.
				Ajuste.Config.IdlePID_KP = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.IdlePID_KI = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.IdlePID_KD = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.AuxOutIdleStartUp = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.AuxOutIdleTemp = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.AuxOutIdleEnrich = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.IdleEletro1LoadComp = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.IdleEletro2LoadComp = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.IgnSystemDelay = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// This slice length also comes from a type constant, WheelFlagsType.SIZE_BYTES, so
				// it shifts everything after it in the same way.
				WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
				// In the tyre dimension block, tooth counts and widths are unscaled, while
				// heights, rims and slick heights have one implied decimal: 155 becomes 15.5. The
				// rear block repeats the front block's order.
				Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.WheelFrontHeight = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.WheelFrontRim = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.WheelFrontSlickHeight = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.WheelRearHeight = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.WheelRearRim = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.WheelRearSlickHeight = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// The drive shaft and boost tooth, blade and divider counts are raw integers
				// converted to double.
				Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				// Two implied decimals: a stored 354 becomes 3.54.
				Ajuste.Config.DriveShaftRatio = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.DriveShaftWheelHeight = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.DriveShaftWheelRim = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.DriveShaftWheelSlickHeight = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				// The GearRPMDrop entries are read unsigned and stored unscaled. As with every
				// loop here, the count comes from the Config array's length.
				for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
				{
					Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref bufferIndex);
				}
				// The gear change and launch delays carry two implied decimals.
				Ajuste.Config.GearChangeDelay = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.GearLaunchDelay = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				// The GearSpeedRatio entries are read unsigned and scaled by 0.01, so they can
				// never be negative. The largest possible stored value, 65535, becomes 655.35.
				for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
				{
					Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref bufferIndex) * 0.01;
				}
				// The gear-change retard TPS and the ignition timing limits each carry one implied
				// decimal.
				Ajuste.Config.GearChangeRetardTPS = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.IgnMaxTiming = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.IgnMinTiming = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// The gear ramps take a 20-byte slice.
				GearRamps_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 20 /*BYTES_GEAR_RAMP_SIZE*/));
				// Three implied decimals. The three-step cut RPM after it is raw.
				Ajuste.Config.ThreeStepStartPress = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				// The gear count is converted to int without scaling.
				Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.ThreeStepTPSRetard = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.ThreeStepIgnDeg = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.ThreeStepEnrich = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref bufferIndex);
				// Each analog gear level is read unsigned with two implied decimals: 250 becomes
				// 2.5.
				for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
				{
					Ajuste.Config.GearAnalogLevels[i] =
						(Convert.ToDouble(buffer.ToUShort(ref bufferIndex)) * 0.01);
				}
				// The second and last pair of single-element reads. Each moves the cursor by one.
				Ajuste.Config.WheelPeakLo = buffer[bufferIndex++];
				Ajuste.Config.CamPeakLo = buffer[bufferIndex++];
				// The per-gear shift alert output RPMs are signed and unscaled.
				// ShiftAlertOutFirstGearTime after them has two implied decimals.
				for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
				{
					Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				}
				Ajuste.Config.ShiftAlertOutFirstGearTime = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref bufferIndex);
				// The lambda closed-loop temperature and PID gains carry one implied decimal.
				// CutTarget uses three: 850 becomes 0.85.
				Ajuste.Config.LambdaClosedLoop_Temp = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.LambdaClosedLoop_KP = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.LambdaClosedLoop_KI = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.LambdaClosedLoop_KD = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.LambdaClosedLoop_CutTarget = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				// These two consumption values are kept in locals instead of being assigned now.
				// Their scaling depends on the decimal-count fields of AuxOutFlags2, which is
				// decoded further down, so the division happens at the end of the method.
				var fBankAConsumption = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				var fBankBConsumption = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				// The loop time and RPM bounds are raw values converted to double.
				Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				// FuelType goes through the TryParseEnum extension, which receives both the raw
				// number and the current FuelType. Whatever the helper returns replaces the field.
				Ajuste.Config.FuelType = ((int)buffer
					.ToShort(ref bufferIndex))
					.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.FuelTypeEnum>(Ajuste.Config.FuelType);
				// ShiftAlertRPM is a raw short. The per-gear array that follows is read signed and
				// unscaled, with its length taken from Config.
				Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref bufferIndex);
				for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
				{
					Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				}
				// The range divider is raw. The idle TPS target has three implied decimals.
				Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				// TwoStepSensor is decoded the same way as FuelType, against
				// InSensor.MeasureTypeEnum, with the current value passed alongside the raw
				// number.
				Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref bufferIndex)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.Config.TwoStepSensor);
				Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				// The ProNitro flags take a 2-byte slice. The on and off TPS thresholds after it
				// carry one implied decimal.
				ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 2 /*BYTES_PRONITRO_FLAGS_SIZE*/));
				Ajuste.Config.ProNitroTpsOnAbove = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.ProNitroTpsOffBelow = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// The two stage-delay arrays are read back to back, the injection array first,
				// each entry with two implied decimals. Swapping the loops would exchange their
				// contents.
				for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
				{
					Ajuste.Config.ProNitroInjStagesDelay[i] = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				}
				for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
				{
					Ajuste.Config.ProNitroIgnStagesDelay[i] = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				}
				// One implied decimal, matching IdlePositionReference read earlier.
				Ajuste.Config.IdlePositionReferenceHot = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// This call decodes AuxOutFlags2. Its Inj_BankA and Inj_BankB FuelFlow_DecQtty
				// fields are read at the end of the method to scale the consumption values held in
				// locals, so the call must stay ahead of that final step.
				AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 8 /*BYTES_AUX_OUT_FLAGS2_SIZE*/));
				// The time-based output times and pulses use two implied decimals, TPS uses one,
				// and the RPM, drive shaft and speed values are raw.
				Ajuste.Config.GearRpmDropTimeout = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.TimeBasedOutput_Time = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.TimeBasedOutput_Pulse = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.TimeBasedOutput_TPS = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.MapOutput_TPS = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// The nitro two-step PWM, enrichment and retard values carry one implied decimal.
				// The nitro RPM limits are raw, and the ramp time uses two decimals.
				Ajuste.Config.Nitro2StepPWM = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Boost2StepPWM = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.GearChangeTpsEnrich = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Nitro2StepEnrich = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Nitro2StepRetard = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.NitroRetRampTime = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				// The gear-change output time and pulse carry two implied decimals. The
				// return-delay array that follows uses the same scale per entry.
				Ajuste.Config.GearChangeOut_Time = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.GearChangeOut_Pulse = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
				{
					Ajuste.Config.ProNitroReturnDelay[i] = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				}
				// In the wheelie stages, heights, yaw rates and retard carry one implied decimal,
				// while ramps and durations carry two.
				Ajuste.Config.CamSyncPosition = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.WheelieRetardStageHeight = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.WheelieRetardStageYawrate = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.WheelieRetardStageRetard = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.WheelieRetardStageRetRamp = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.WheelieCutStageHeight = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.WheelieCutStageYawrate = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.WheelieCutStageDuration = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				// The nitro on/off delays and ramps use two implied decimals. The cut level and
				// cut range are raw.
				Ajuste.Config.NitroInjOffDelay = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.NitroInjOffRamp = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.NitroIgnOffDelay = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.NitroIgnOffRamp = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.NitroInjStartDelay = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.NitroIgnStartDelay = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				// The rev and speed limiter ranges are raw values converted to double.
				Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				// The two-step lock time has one implied decimal. The minimum RPM, cut level and
				// cut range after it are raw.
				Ajuste.Config.TwoStepLockTime = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				// The injector lambda sensor flags take a 4-byte slice.
				InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 4 /*BYTES_INJ_LAMBDA_SENSORS_FLAGS_SIZE*/));
				// The power-reduction delay and duration use two implied decimals, the timing uses
				// one, and the cut level is raw.
				Ajuste.Config.GearChangeOut_PowerRed_Delay = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.GearChangeOut_PowerRed_Duration = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.GearChangeOut_PowerRed_Timing = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				// The wastegate targets, pressures and PID gains use three implied decimals: 1200
				// becomes 1.2. The TPS values use one, Wstgt_Off_Delay uses two, and
				// Wstgt_Output_Freq is raw.
				Ajuste.Config.Wstgt_Target_Single = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.Wstgt_MinTPS_Value = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Wstgt_MinMAP_Value = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.Wstgt_Progout_MinTPS = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Wstgt_Progout_MaxTPS = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Wstgt_Off_Delay = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.Wstgt_Target_Burnout = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.Wstgt_Target_TwoStep = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.Wstgt_Target_ThreeStep = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.Wstgt_Boostp_Increment = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.Wstgt_P_Gain = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.Wstgt_I_Gain = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.Wstgt_D_Gain = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.Wstgt_Co2Bottle_Press = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				// The wastegate flags take a 4-byte slice.
				WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 4 /*BYTES_WSTGT_FLAGS_SIZE*/));
				Ajuste.Config.Wstgt_Max_MapPress = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.Wstgt_Max_MapPress_TwoStep = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.GearCtrl_MinTps_Val = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// Three per-gear arrays are read in sequence: cut durations raw, cut ignition with
				// one implied decimal, and cut levels raw. Their order and lengths fix the offsets
				// of everything after them.
				for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
				{
					Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				}
				for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
				{
					Ajuste.Config.GearCtrl_Cut_Ign[i] = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				}
				for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
				{
					Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				}
				// The strain-gauge gain is raw, the lock time has two implied decimals, and the
				// two force thresholds have three.
				Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.GearDetect_Stgage_Lock_Time = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.GearDetect_Stgage_Force_Forward = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.GearDetect_Stgage_Force_Backwrd = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				// The third auxiliary output flag group takes an 8-byte slice. The launch delay
				// after it has three implied decimals.
				AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 8 /*BYTES_AUX_OUT_FLAGS3_SIZE*/));
				Ajuste.Config.TwoStep_Lauch_Delay = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				// The transbrake PWM has one implied decimal and its frequency is raw. The EGT
				// alert limits have one implied decimal.
				Ajuste.Config.TransbreakPulse_PWM = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.ALERT_EGT_HI_VAL = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.ALERT_EGT_LO_VAL = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// Two bytes are reversed before being passed to BitArray, which numbers bits from
				// the least significant bit of its first byte. After the reversal, bits 0 to 7
				// come from the second stored byte and bits 8 to 15 from the first. For stored
				// bytes 0x01 0x80, bits 7 and 8 are set.
				BitArray bitarray_ProNitro_Stages_EN = new BitArray(buffer.SubArrayFromRefIdx(ref bufferIndex, 2).ToArray().Reverse().ToArray());
				// One flag is copied per array entry. A 2-byte mask has only indexes 0 to 15;
				// BitArray.Get throws ArgumentOutOfRangeException beyond that, and the exception
				// ends decoding through the catch below.
				for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
				{
					Ajuste.Config.ProNitro_Stages_EN[i] = bitarray_ProNitro_Stages_EN.Get(i);
				}
				// The accelerometer gain has two implied decimals. The MAP minimum and the fast
				// wastegate targets, including the per-gear array, have three.
				Ajuste.Config.Accelerometer_Gain = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.GenPwmOut_MapMin_Val = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.WSTGT_Target_Fast_Single = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
				{
					Ajuste.Config.WSTGT_Target_Fast_Gear[i] = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				}
				// The fuel pump pulse time has two implied decimals, the RPM-based output value is
				// raw, and the pre-launch target has three.
				Ajuste.Config.FuelPump_Pulse_Time = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.WSTGT_Target_PreLaunch = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				// The accelerometer filter level is decoded with TryParseEnum against
				// AccelFilterEnum, with the current value passed alongside.
				Ajuste.Config.Accel_Filter_Level = ((int)buffer
					.ToShort(ref bufferIndex))
					.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.AccelFilterEnum>(Ajuste.Config.Accel_Filter_Level);
				// The differential speed limit, line-lock frequency and cam sync tooth window are
				// raw.
				Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref bufferIndex));

				// Same reversed 2-byte mask decoding as ProNitro_Stages_EN, here filling
				// Adjust_Changer_EN.
				BitArray bitarray_Adjust_Changer_EN = new BitArray(buffer.SubArrayFromRefIdx(ref bufferIndex, 2).ToArray().Reverse().ToArray());
				for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
				{
					Ajuste.Config.Adjust_Changer_EN[i] = bitarray_Adjust_Changer_EN.Get(i);
				}
				// Four per-gear arrays follow one another: power-reduction duration (raw),
				// ignition (one decimal), cut (raw) and gear-detect delay (raw).
				for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
				{
					Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				}
				for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
				{
					Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				}
				for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
				{
					Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				}
				for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
				{
					Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				}
				// The pit-limit speed and cut values are raw, and the ETC maximum has one implied
				// decimal. The MAP filter sample count and cutoff are raw, and the Q factor has
				// two decimals.
				Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.PitLimit_Etc_Max = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.Map_DigFilter_QFactor = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				// The transbrake timeout and the safety-add PWM have one implied decimal, while
				// the attempt count is raw.
				Ajuste.Config.Transbreak_Timeout_Value = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.Transbreak_AddSafe_PWM = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.Eletro1_PWM_Duty_AC = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// The fourth auxiliary output flag group takes an 8-byte slice.
				AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 8 /*BYTES_AUX_OUT_FLAGS3_SIZE*/));
				Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.Speed_Wheel_Lock = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				// The traction control flags take an 8-byte slice. Slip and the lock times after
				// it carry one implied decimal; RPM, speeds and table quantity are raw.
				TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 8 /*BYTES_TRACTION_CTRL_FLAGS_SIZE*/));
				Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.TractionCtrl_Slip_Min = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.TractionCtrl_GearChange_Lock = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.TractionCtrl_ValidLaunch_Lock = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				// The loop count is the constant TRACTIONCTRL_ANALOG_LEVELS_LENGTH rather than the
				// target array's Length. That constant alone fixes how many values are consumed.
				// Each level has three implied decimals.
				for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
				{
					Ajuste.Config.TractionCtrl_Analog_Levels[i] =
						(Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				}
				// The reaction level and maximum cut are raw. The maximum retard and both ETC
				// limits have one implied decimal.
				Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.TractionCtrl_ActMax_Retard = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.TractionCtrl_ActMax_ETC = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.TwoStep_Max_ETC = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// Each generic output helper receives the existing GenericOutput_N object from
				// Config together with its own 2-byte slice. Outputs 1 to 8 are laid out back to
				// back, 16 bytes in all.
				GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref bufferIndex, 2));
				GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref bufferIndex, 2));
				GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref bufferIndex, 2));
				GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref bufferIndex, 2));
				GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref bufferIndex, 2));
				GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref bufferIndex, 2));
				GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref bufferIndex, 2));
				GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref bufferIndex, 2));
				// The cold and hot ETC idle start positions carry one implied decimal.
				Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// The traction control cut, retard and ETC PID gains all use three implied
				// decimals: 250 becomes 0.25. The loop time is raw.
				Ajuste.Config.TractionCtrl_Cut_P = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.TractionCtrl_Cut_I = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.TractionCtrl_Cut_D = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.TractionCtrl_Ret_P = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.TractionCtrl_Ret_I = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.TractionCtrl_Ret_D = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.TractionCtrl_ETC_P = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.TractionCtrl_ETC_I = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.TractionCtrl_ETC_D = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				// The three-step lock time has one implied decimal. The minimum RPM and two-step
				// retard level and range are raw.
				Ajuste.Config.ThreeStep_LockTime = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.TwoStep_Ret_Limit = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.GearDetect_Analog_Window = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.001);
				Ajuste.Config.FlexFuel_Safe_Mixture = (Convert.ToDouble(buffer.ToShort(ref bufferIndex) * 0.1));
				// The four flow constants are raw values converted to double.
				Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				// Eight mechanical fuel stages take 22 bytes each, 176 bytes in total. Each stage
				// is filled through the existing MechFuelStage_N object.
				MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref bufferIndex, 22));
				MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref bufferIndex, 22));
				MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref bufferIndex, 22));
				MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref bufferIndex, 22));
				MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref bufferIndex, 22));
				MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref bufferIndex, 22));
				MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref bufferIndex, 22));
				MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref bufferIndex, 22));
				// As on the FlexFuel line, scaling happens inside the conversion. The dead zones
				// use 0.1 and the last-gear timeout uses 0.01.
				Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref bufferIndex) * 0.1);
				Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref bufferIndex) * 0.1);
				Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref bufferIndex) * 0.01);
				// The second nitro block mirrors the first: TPS outputs, temperature and two-step
				// values with one implied decimal, RPM limits and PWM raw, and all delays and
				// ramps with two implied decimals.
				Ajuste.Config.Nitro2_TpsOut_0 = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Nitro2_TpsOut_100 = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref bufferIndex);
				Ajuste.Config.Nitro2_Temp_Min = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Nitro2_2stepPWM = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Nitro2_2stepEnrich = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Nitro2_2stepRetard = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.Nitro2_RetRampTime = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.Nitro2_InjOffDelay = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.Nitro2_InjOffRamp = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.Nitro2_IgnOffDelay = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.Nitro2_IgnOffRamp = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.Nitro2_InjStartDelay = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				Ajuste.Config.Nitro2_IgnStartDelay = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				// Two implied decimals.
				Ajuste.Config.GearController_Launch_Block = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01);
				// Four VVTI blocks of 16 bytes each are read in the order Intake_1, Exaust_1,
				// Intake_2, Exaust_2.
				VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref bufferIndex, 16));/*BYTES_VVTI_SIZE*/
				VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref bufferIndex, 16));
				VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref bufferIndex, 16));
				VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref bufferIndex, 16));
				// The flywheel tooth counts are raw. The blip ETC opening has one implied decimal,
				// and the blip timeout is raw.
				Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				Ajuste.Config.Blip_ETC_Opening = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref bufferIndex));
				// The cam sync tooth table takes a 32-byte slice. The tolerance after it has one
				// implied decimal.
				CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 32));
				Ajuste.Config.CamSync_Teeth_Tolerance = (Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.1);
				// Four cam sensor blocks of 40 bytes each follow, in the same order as the VVTI
				// blocks.
				CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 40));
				CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 40));
				CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 40));
				CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref bufferIndex, 0 + 40));
				// Both divisors default to 1, so any decimal quantity other than 1 or 2, including
				// 0, leaves the raw consumption unscaled.
				double tempA = 1, tempB = 1;
				// A decimal quantity of 2 means divide by 100, and 1 means divide by 10. Bank B on
				// the next check uses its own flag with the same mapping.
				if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
					tempA = 100;
				else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
					tempA = 10;
				if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
					tempB = 100;
				else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
					tempB = 10;

				// Worked example: a raw bank A consumption of 1234 gives 12.34 with a quantity of
				// 2, 123.4 with 1, and 1234 with 0. The divisor is always 1, 10 or 100, so this
				// never divides by zero.
				Ajuste.Config.InjBankA_TotalFlow = fBankAConsumption / tempA;
				Ajuste.Config.InjBankB_TotalFlow = fBankBConsumption / tempB;
			}
			catch (Exception ex)
			{
				// The caught exception is passed on unchanged to the caller. Config may still be
				// left partly overwritten, as described at the top of the try block.
				throw (ex);
			}
		}


	}
}
