/*
 * Decodes one flat block of bytes into the fields of Ajuste.Config. It reads the block from front
 * to back with a single cursor, idx, which every read moves forward. Most scalars come from signed
 * 16-bit reads multiplied by a fixed factor (0.1, 0.01 or 0.001), while flag groups and tables go
 * as byte slices to the matching *_SetData helpers of this partial class. Config arrays are filled
 * by loops, so their lengths decide how many bytes are consumed, and the layout is purely
 * positional. The two bank fuel flows are read mid-stream but stored last, once the flags that
 * scale them are known.
 */
using System;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_139 : IConverter
	{
		/// <summary>
		/// The block is expected to start at offset 0 of buffer. Its length is not checked before
		/// reading begins, so a short buffer only shows up at whichever read first runs past its
		/// end.
		/// </summary>
		private void ConfigSetData(FTManager_Bll.Util.ByteArray buffer)
		{
			try
			{
				// idx is the only position state: it starts at 0 and is passed by ref to every
				// ToShort, ToUShort and SubArrayFromRefIdx call. Inserting, removing or resizing
				// any single read therefore shifts every field decoded after it.
				int idx = 0;
				// The first 8 bytes are the engine flags and the next 192 the injection angle
				// table. Both are handed over as separate slices, so their helpers parse them
				// without touching idx.
				EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
				InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 192));
				// Stored in hundredths, so a raw 250 becomes 2.5. Because the read is signed, the
				// raw range is -32768..32767 and this field can span -327.68..327.67.
				Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				// Fields read without a factor keep the raw integer unchanged, e.g. a stored 7000
				// stays 7000.
				Ajuste.Config.HardCutRPM = buffer.ToShort(ref idx);
				IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
				Ajuste.Config.NoCilindros = buffer.ToShort(ref idx);
				// The unsigned raw value is cast straight to the enum without any range check, so
				// a number with no named member is kept as that enum value.
				Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref idx);
				// Read unsigned, so the stored bit pattern 0xFFFF gives 65535 here, whereas the
				// signed ToShort reads around it would give -1.
				Ajuste.Config.WheelTeeth = buffer.ToUShort(ref idx);
				Ajuste.Config.GapTeeth = buffer.ToShort(ref idx);
				// Tenths: a raw 125 gives 12.5, and a raw -30 gives -3.0.
				Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// Thousandths: a raw 1500 gives 1.5.
				Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// A 48-byte slice for the wheel gap table; idx moves past all of it at once.
				WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 48));
				EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
				// Thousandths: a raw 2500 gives 2.5.
				Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.MaxRPM = buffer.ToShort(ref idx);
				Ajuste.Config.StartRPM = buffer.ToShort(ref idx);
				Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref idx);
				Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// A 2-byte slice for the launch control flags, placed between the two-step values
				// and the bank output numbers.
				LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
				Ajuste.Config.BankAOutNum = buffer.ToShort(ref idx);
				Ajuste.Config.BankBOutNum = buffer.ToShort(ref idx);
				// Reads one unsigned 16-bit value per entry of FiringOrder, so the array's current
				// length, not the buffer, decides how far idx moves; 8 entries take 16 bytes.
				// FiringOrder's length has to match the stored layout or every later field is read
				// from the wrong offset.
				for (int iCyl = 0; iCyl < Ajuste.Config.FiringOrder.Length; iCyl++)
					Ajuste.Config.FiringOrder[iCyl] = buffer.ToUShort(ref idx);
				// A 4-byte slice for the throttle/ETC flags; the gains, codes and min/max limits
				// that follow are stored as raw integers without scaling.
				ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
				Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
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
				// A 2-byte slice for the idle flags, followed by raw idle step, frequency and
				// reaction values.
				IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
				Ajuste.Config.MaxStep = buffer.ToShort(ref idx);
				Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref idx);
				Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref idx);
				Ajuste.Config.IdleIgnMax = (buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.IdleIgnMin = (buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref idx);
				// A 8-byte slice for the first auxiliary output flag group; AuxOutFlags2 and
				// AuxOutFlags3 come from their own 8-byte slices further on.
				AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
				Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// These four fields are single bytes read through the indexer, so idx advances by
				// 1 each instead of 2. The 16-bit reads after them start 4 bytes further on.
				Ajuste.Config.WheelBias = buffer[idx++];
				Ajuste.Config.WheelPeak = buffer[idx++];
				Ajuste.Config.CamBias = buffer[idx++];
				Ajuste.Config.CamPeak = buffer[idx++];
				// Thousandths: a raw 50 gives 0.05.
				Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref idx);
				Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref idx);
				Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.AC_Delay = buffer.ToShort(ref idx);
				Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = (buffer.ToShort(ref idx));
				Ajuste.Config.VTEC_AcionarAcimaDe_RPM = (buffer.ToShort(ref idx));
				Ajuste.Config.Boost_TpsOut_0 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.Boost_TpsOut_100 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.Boost_PWM = (buffer.ToShort(ref idx));
				Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref idx);
				Ajuste.Config.CutOff_RPM = (buffer.ToShort(ref idx));
				Ajuste.Config.CutOff_Delay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.Nitro_TpsOut_0 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.Nitro_TpsOut_100 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.Nitro_PWM = (buffer.ToShort(ref idx));
				Ajuste.Config.Nitro_TempMin = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.Burnout_CutRPM = (buffer.ToShort(ref idx));
				Ajuste.Config.Burnout_LimitRPM = (buffer.ToShort(ref idx));
				Ajuste.Config.Burnout_IgnDeg = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.Burnout_Enrich = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.Burnout_DisableRPM = (buffer.ToShort(ref idx));
				Ajuste.Config.SecureRPMLimit = (buffer.ToShort(ref idx));
				Ajuste.Config.BOOST_IncreaseButtonValue = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				// The slice size comes from AlertasFlagsType.SIZE_BYTES, so changing that constant
				// moves the offset of every field decoded after the alert flags.
				AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));
				Ajuste.Config.IdlePositionReference = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.IdleLoadPosComp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				// Unlike the values next to it, this one has no factor, so a raw 150 stays 150.0.
				Ajuste.Config.IdleLoadRPMComp = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.IdleLoadAdvanceComp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.IdlePID_KP = (buffer.ToShort(ref idx));
				Ajuste.Config.IdlePID_KI = (buffer.ToShort(ref idx));
				Ajuste.Config.IdlePID_KD = (buffer.ToShort(ref idx));
				Ajuste.Config.IdleTargetAproachRate = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.IdleRPMDeadBand = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.IdleMaxDeltaTargetRpm = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.IdleBoundaryCtrlRpm = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.AuxOutIdleStartUp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.AuxOutIdleTemp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.AuxOutIdleRPM = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.AuxOutIdleRPMRetry = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.AuxOutIdleEnrich = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.IdleControlSpeed = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.IdleEletro1LoadComp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.IdleEletro2LoadComp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.IgnSystemDelay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				// The wheel flags slice also takes its size from a constant,
				// WheelFlagsType.SIZE_BYTES, with the same effect on later offsets.
				WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
				// The front and rear wheel groups mix factors: teeth and width stay raw, while
				// height, rim and slick height are in tenths (raw 175 gives 17.5).
				Ajuste.Config.WheelFrontTeeths = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.WheelFrontWidth = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.WheelFrontHeight = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.WheelFrontRim = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.WheelFrontSlickHeight = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.WheelRearTeeths = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.WheelRearWidth = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.WheelRearHeight = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.WheelRearRim = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.WheelRearSlickHeight = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.DriveShaftTeeths = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.Boost1BladeQtde = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.Boost1RPMDivider = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.Boost2BladeQtde = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.Boost2RPMDivider = (Convert.ToDouble(buffer.ToShort(ref idx)));
				// Hundredths: a raw 410 gives 4.10.
				Ajuste.Config.DriveShaftRatio = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				Ajuste.Config.DriveShaftWheelWidth = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.DriveShaftWheelHeight = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.DriveShaftWheelRim = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.DriveShaftWheelSlickHeight = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.InputShaftTeeths = (Convert.ToDouble(buffer.ToShort(ref idx)));
				// GearRPMDrop, GearSpeedRatio and GearAnalogLevels are read unsigned, while the
				// later per-gear arrays use signed reads. Each loop consumes 2 bytes for every
				// element in the array's current length.
				for (int iGear = 0; iGear < Ajuste.Config.GearRPMDrop.Length; iGear++)
					Ajuste.Config.GearRPMDrop[iGear] = (buffer.ToUShort(ref idx));
				Ajuste.Config.GearChangeDelay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				Ajuste.Config.GearLaunchDelay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				// Unsigned hundredths: a raw 365 gives 3.65, and the largest possible value is
				// 655.35.
				for (int iGear = 0; iGear < Ajuste.Config.GearSpeedRatio.Length; iGear++)
					Ajuste.Config.GearSpeedRatio[iGear] = (Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.01);
				Ajuste.Config.GearChangeRetardTPS = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.IgnMaxTiming = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.IgnMinTiming = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				// A 20-byte slice for the gear ramps.
				GearRamps_SetData(buffer.SubArrayFromRefIdx(ref idx, 20));
				Ajuste.Config.ThreeStepStartPress = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				Ajuste.Config.ThreeStepCutRPM = (Convert.ToDouble(buffer.ToShort(ref idx)));
				// GearQtde is kept as an int, and Convert.ToInt32 of a short always fits.
				Ajuste.Config.GearQtde = (Convert.ToInt32(buffer.ToShort(ref idx)));
				Ajuste.Config.ThreeStepCutLag_RPM = (buffer.ToShort(ref idx));
				Ajuste.Config.ThreeStepTPSRetard = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.ThreeStepIgnDeg = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.ThreeStepEnrich = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.TwoStepStartVelocity = (buffer.ToShort(ref idx));
				for (int iGear = 0; iGear < Ajuste.Config.GearAnalogLevels.Length; iGear++)
					Ajuste.Config.GearAnalogLevels[iGear] = (Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.01);
				// Two more single-byte fields, each advancing idx by 1.
				Ajuste.Config.WheelPeakLo = buffer[idx++];
				Ajuste.Config.CamPeakLo = buffer[idx++];
				// The per-gear shift alert values are signed and unscaled, 2 bytes per array
				// element.
				for (int iGear = 0; iGear < Ajuste.Config.ShiftAlertOutRpmGear.Length; iGear++)
					Ajuste.Config.ShiftAlertOutRpmGear[iGear] = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.ShiftAlertOutFirstGearTime = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				Ajuste.Config.ProNitro_Stages = (buffer.ToShort(ref idx));
				Ajuste.Config.LambdaClosedLoop_Temp = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.LambdaClosedLoop_KP = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.LambdaClosedLoop_KI = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.LambdaClosedLoop_KD = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.LambdaClosedLoop_CutTarget = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				// The two bank flows are read here as raw numbers but not stored yet. Their scale
				// depends on AuxOutFlags2, which is only decoded later by AuxOutFlags2_SetData, so
				// they wait in locals until the end of the method.
				double injBankAFlow = Convert.ToDouble(buffer.ToShort(ref idx));
				double injBankBFlow = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.LambdaClosedLoop_LoopTime = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.LambdaClosedLoop_RpmInf = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.LambdaClosedLoop_RpmSup = (Convert.ToDouble(buffer.ToShort(ref idx)));
				// TryParseEnum gets the raw short plus the current FuelType as its second
				// argument, unlike WheelType, which is a direct cast.
				Ajuste.Config.FuelType = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.FuelTypeEnum>(buffer.ToShort(ref idx), Ajuste.Config.FuelType);
				Ajuste.Config.ShiftAlertRPM = (buffer.ToShort(ref idx));
				for (int iGear = 0; iGear < Ajuste.Config.ShiftAlertRpmGear.Length; iGear++)
					Ajuste.Config.ShiftAlertRpmGear[iGear] = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.LambdaClosedLoop_RangeDivider = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				// TwoStepSensor is converted the same way, with its current value passed as the
				// second argument.
				Ajuste.Config.TwoStepSensor = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToShort(ref idx), Ajuste.Config.TwoStepSensor);
				Ajuste.Config.TwoStepSensorValue = (Convert.ToDouble(buffer.ToShort(ref idx)));
				// A 2-byte slice for the ProNitro flags.
				ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
				Ajuste.Config.ProNitroTpsOnAbove = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.ProNitroTpsOffBelow = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				// Both stage delay arrays are in hundredths (raw 150 gives 1.5), and each consumes
				// 2 bytes per element.
				for (int iStage = 0; iStage < Ajuste.Config.ProNitroInjStagesDelay.Length; iStage++)
					Ajuste.Config.ProNitroInjStagesDelay[iStage] = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				for (int iStage = 0; iStage < Ajuste.Config.ProNitroIgnStagesDelay.Length; iStage++)
					Ajuste.Config.ProNitroIgnStagesDelay[iStage] = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				Ajuste.Config.IdlePositionReferenceHot = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				// AuxOutFlags2 is decoded from this 8-byte slice. The Inj_BankA/B_FuelFlow_DecQtty
				// values used at the end come from it, so this call must stay ahead of the final
				// flow computation.
				AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
				// The time values in this group are in hundredths (raw 25 gives 0.25); the RPM,
				// drive-shaft and speed values stay raw.
				Ajuste.Config.GearRpmDropTimeout = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				Ajuste.Config.TimeBasedOutput_Time = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				Ajuste.Config.TimeBasedOutput_Pulse = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				Ajuste.Config.TimeBasedOutput_RPM = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.TimeBasedOutput_TPS = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.TimeBasedOutput_DriveShaft = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.TimeBasedOutput_Speed = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				for (int iGear = 0; iGear < Ajuste.Config.ProNitroReturnDelay.Length; iGear++)
					Ajuste.Config.ProNitroReturnDelay[iGear] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				// The cut level and range values are unscaled.
				Ajuste.Config.IgnitionMaxCutLevel = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.IgnitionMaxCutRange = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.NitroInjStartDelay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				Ajuste.Config.NitroIgnStartDelay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				Ajuste.Config.CrankShaftRevLimiterRpmRange = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.DriveShaftRevLimiterRpmRange = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.DriveShaftSpdLimiterSpdRange = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.CrankShaftRevRetardRpmRange = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.TwoStepLockTime = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.TwoStepLockRpmMin = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idx));
				// A 4-byte slice for the injector/lambda sensor flags.
				InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
				Ajuste.Config.GearChangeOut_PowerRed_Delay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				Ajuste.Config.GearChangeOut_PowerRed_Duration = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				Ajuste.Config.GearChangeOut_PowerRed_Timing = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.GearChangeOut_PowerRed_CutLevel = (Convert.ToDouble(buffer.ToShort(ref idx)));
				// Wastegate pressure targets and gains are in thousandths, e.g. a raw 1200 gives
				// 1.2; only Wstgt_Output_Freq stays raw.
				Ajuste.Config.Wstgt_Target_Single = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				Ajuste.Config.Wstgt_MinTPS_Value = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.Wstgt_MinMAP_Value = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				Ajuste.Config.Wstgt_Progout_MinTPS = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.Wstgt_Progout_MaxTPS = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.Wstgt_Off_Delay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				Ajuste.Config.Wstgt_Target_Burnout = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				Ajuste.Config.Wstgt_Target_TwoStep = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				Ajuste.Config.Wstgt_Target_ThreeStep = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				Ajuste.Config.Wstgt_Boostp_Increment = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref idx);
				Ajuste.Config.Wstgt_P_Gain = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				Ajuste.Config.Wstgt_I_Gain = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				Ajuste.Config.Wstgt_D_Gain = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				Ajuste.Config.Wstgt_Co2Bottle_Press = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				// A 4-byte slice for the wastegate flags, placed between the wastegate gains and
				// the MAP pressure limits.
				WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
				Ajuste.Config.Wstgt_Max_MapPress = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				Ajuste.Config.Wstgt_Max_MapPress_TwoStep = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				Ajuste.Config.GearCtrl_MinTps_Val = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				// Three per-gear arrays follow each other: durations raw, ignition in tenths,
				// levels raw. Each takes 2 bytes per element of its own length.
				for (int iGear = 0; iGear < Ajuste.Config.GearCtrl_Cut_Duration.Length; iGear++)
					Ajuste.Config.GearCtrl_Cut_Duration[iGear] = (Convert.ToDouble(buffer.ToShort(ref idx)));
				for (int iGear = 0; iGear < Ajuste.Config.GearCtrl_Cut_Ign.Length; iGear++)
					Ajuste.Config.GearCtrl_Cut_Ign[iGear] = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				for (int iGear = 0; iGear < Ajuste.Config.GearCtrl_Cut_Level.Length; iGear++)
					Ajuste.Config.GearCtrl_Cut_Level[iGear] = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.GearDetect_Stgage_Gain = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.GearDetect_Stgage_Lock_Time = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				Ajuste.Config.GearDetect_Stgage_Force_Forward = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				Ajuste.Config.GearDetect_Stgage_Force_Backwrd = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				// AuxOutFlags3 takes the next 8 bytes.
				AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
				Ajuste.Config.TwoStep_Lauch_Delay = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.TransbreakPulse_PWM = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.TransbreakPulse_FREQ = (Convert.ToDouble(buffer.ToShort(ref idx)));
				Ajuste.Config.ALERT_EGT_HI_VAL = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				Ajuste.Config.ALERT_EGT_LO_VAL = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
				// BitArray numbers its bits from the least significant bit of its first byte.
				// Reversing the pair makes the second stored byte supply bits 0-7 and the first
				// byte bits 8-15, so the pair acts as a big-endian 16-bit mask. Example: stored
				// bytes 0x01, 0x80 become 0x80, 0x01, which sets bits 7 and 8.
				System.Collections.BitArray maskStages = new System.Collections.BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());
				// Stage i is enabled when bit i is set. The mask holds 16 bits, so if
				// ProNitro_Stages_EN had more than 16 entries, Get would throw
				// ArgumentOutOfRangeException.
				for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
					Ajuste.Config.ProNitro_Stages_EN[i] = maskStages.Get(i);
				// Hundredths: a raw 100 gives 1.00.
				Ajuste.Config.Accelerometer_Gain = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
				Ajuste.Config.GenPwmOut_MapMin_Val = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				Ajuste.Config.WSTGT_Target_Fast_Single = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				// The per-gear fast wastegate targets are in thousandths, 2 bytes per element.
				for (int iGear = 0; iGear < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; iGear++)
					Ajuste.Config.WSTGT_Target_Fast_Gear[iGear] = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
				// Both divisors start at 1, so any DecQtty other than 1 or 2 leaves the raw flow
				// unscaled.
				double injBankADivisor = 1;
				double injBankBDivisor = 1;
				// A DecQtty of 2 divides by 100 and a DecQtty of 1 divides by 10. Example: a raw
				// 1500 gives 15.0 with 2, 150.0 with 1, and 1500.0 otherwise.
				if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
					injBankADivisor = 100.0;
				else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
					injBankADivisor = 10;
				// Bank B is scaled by its own flag, independently of bank A, so the two banks can
				// use different precisions.
				if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
					injBankBDivisor = 100.0;
				else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
					injBankBDivisor = 10;
				// The flows are written only after every byte has been read and AuxOutFlags2 has
				// been set. If an earlier read throws, neither total flow is updated.
				Ajuste.Config.InjBankA_TotalFlow = injBankAFlow / injBankADivisor;
				Ajuste.Config.InjBankB_TotalFlow = injBankBFlow / injBankBDivisor;
			}
			catch (Exception ex)
			{
				// Any exception is passed on to the caller. Config fields assigned before the
				// failure keep their new values, because nothing here restores them.
				throw ex;
			}
		}
	}
}
