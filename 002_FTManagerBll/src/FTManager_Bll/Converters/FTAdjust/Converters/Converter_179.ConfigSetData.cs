/*
 * Decodes one configuration buffer into Ajuste.Config for Converter_179 by moving a single local
 * cursor through the bytes in a fixed order. Scalar fields are read with ToShort, ToUShort or
 * single-byte indexing. Many are converted to double and multiplied by 0.1, 0.01 or 0.001.
 * Fixed-length regions are cut out with SubArrayFromRefIdx and handed to the class's *_SetData
 * helpers. Since every read advances the same cursor, the order, widths and loop counts of the
 * reads are the buffer layout: adding, removing or resizing any read shifts every value after it.
 * The two total injector flows are held back until the end, because their divisor comes from flags
 * decoded further on.
 */
using System;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_179 : IConverter
	{

		#region Auxiliares

		/// <summary>
		/// Fills Ajuste.Config in one forward pass and returns nothing; its result is the updated
		/// configuration. The local cursor is the only state it carries. Each helper such as
		/// EngineFlags_SetData or GenericOutput_SetData receives only its own sub-array and never
		/// sees the cursor, so the helpers cannot move past or misalign the main read position. Any
		/// change to a helper's expected size must be matched by the length passed here.
		/// </summary>
		private void ConfigSetData(ByteArray buffer)
		{
			// The catch only rethrows what it receives, so a short or malformed buffer reaches the
			// caller as an exception. Fields assigned before the failing read keep their new
			// values, which leaves Ajuste.Config partly updated.
			try
			{
				// Cursor shared by every read below. It is passed by ref so each reader moves it
				// past the bytes it took. Because it starts at 0, the first byte of buffer must be
				// the first byte of the engine flag block.
				int posicaoAtualLocal = 0;

				// 8-byte flag block, so the cursor moves from 0 to 8 before the injection angle
				// table.
				EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 8));

				// 192-byte injection angle table, which moves the cursor from 8 to 200. Only the
				// length matters here. A wrong length would misalign every field after it, even if
				// InjAngleTable_SetData itself coped.
				InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 192));

				// The raw value is converted to double and multiplied by 0.01, so a raw 1500
				// becomes 15.0.
				Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				// Assigned as read, with no conversion or scaling, unlike the line above.
				Ajuste.Config.HardCutRPM = buffer.ToShort(ref posicaoAtualLocal);

				// 64-byte ignition angle table, sliced from wherever the two scalars above left
				// the cursor.
				IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 64));

				Ajuste.Config.NoCilindros = buffer.ToShort(ref posicaoAtualLocal);
				// The unsigned value is cast straight to PredefRefSyncSensorEnum. A C# enum cast
				// does not check that the number names a defined member, so an unlisted value is
				// kept as that number.
				Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref posicaoAtualLocal);
				// WheelTeeth uses the unsigned reader, while the neighbouring GapTeeth uses the
				// signed one. Swapping them changes how large raw values are interpreted.
				Ajuste.Config.WheelTeeth = buffer.ToUShort(ref posicaoAtualLocal);
				Ajuste.Config.GapTeeth = buffer.ToShort(ref posicaoAtualLocal);
				// Each field in this run has its own factor. AdditionalToothAngle raw 36 becomes
				// 3.6, GapThreshold raw 750 becomes 0.75, and TeethOneAlignment uses 0.1 again.
				// Copying a line must keep the right multiplier.
				Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;

				// 48-byte wheel gap table handed to WheelGapTable_SetData.
				WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 48));

				// 2-byte flag block for edition mode.
				EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 2));

				// MaxPress is scaled by 0.001, so a raw 2500 becomes 2.5. The three RPM values
				// after it are stored raw.
				Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.MaxRPM = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.StartRPM = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref posicaoAtualLocal);
				// The three two-step values share the 0.1 factor, so a raw 150 becomes 15.0.
				Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;

				// 2-byte launch control flag block.
				LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 2));

				// Bank output counts are assigned raw, with no conversion to double.
				Ajuste.Config.BankAOutNum = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.BankBOutNum = buffer.ToShort(ref posicaoAtualLocal);

				// The number of entries read comes from the existing FiringOrder array's Length,
				// not from the buffer. The array must already be allocated with the size the
				// layout expects. Changing that length changes how many bytes are consumed and
				// shifts every later field.
				for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
					Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref posicaoAtualLocal);


				// 4-byte throttle/ETC flag block.
				ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 4));

				// Only ETC_MaxTpsOpen is scaled (×0.1). The ETC gains, ETC_Code and the Borb and
				// Pedal limits after it are assigned as raw integers.
				Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.ETC_1_KP = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.ETC_1_KI = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.ETC_1_KD = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.ETC_Code = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.ETC_2_KP = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.ETC_2_KI = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.ETC_2_KD = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.Borb1AMax = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.Borb1AMin = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.Borb1BMax = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.Borb1BMin = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.Borb2AMax = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.Borb2AMin = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.Borb2BMax = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.Borb2BMin = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.PedalAMax = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.PedalAMin = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.PedalBMax = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.PedalBMin = buffer.ToShort(ref posicaoAtualLocal);

				// 2-byte idle flag block.
				IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 2));

				// MaxStep, IdlePWMFrequency and IdleReactionLevel are assigned raw.
				Ajuste.Config.MaxStep = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.IdleIgnMax = buffer.ToShort(ref posicaoAtualLocal) * 0.1;
				Ajuste.Config.IdleIgnMin = buffer.ToShort(ref posicaoAtualLocal) * 0.1;
				// Fast-injection and start-up values use 0.1, so a raw 300 becomes 30.0.
				Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				// Both dead times use 0.001, so a raw 1050 becomes 1.05.
				Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				// GearChangeOutRPM is stored raw.
				Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref posicaoAtualLocal);

				// 8-byte block for AuxOutFlags.
				AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 8));

				// The Eletro temperature and fuel compensation pairs all use 0.1. MapOutputHi and
				// MapOutputLo below switch to 0.001.
				Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				// These four values are single bytes read by indexing the buffer. The
				// post-increment uses the current position and then steps the cursor by exactly
				// one, unlike the ToShort reads around them.
				Ajuste.Config.WheelBias = buffer[posicaoAtualLocal++];
				Ajuste.Config.WheelPeak = buffer[posicaoAtualLocal++];
				Ajuste.Config.CamBias = buffer[posicaoAtualLocal++];
				Ajuste.Config.CamPeak = buffer[posicaoAtualLocal++];
				// Cylinder trim limits use 0.001, so a raw 1200 becomes 1.2.
				Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				// Only the TPS threshold and AC_Enrich are scaled (×0.1). The RPM limits and
				// AC_Delay are assigned raw.
				Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.AC_Delay = buffer.ToShort(ref posicaoAtualLocal);
				// The VTEC thresholds are raw, while the Boost TPS outputs below use 0.1 and
				// Boost_PWM stays raw.
				Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.Boost_PWM = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.CutOff_RPM = buffer.ToShort(ref posicaoAtualLocal);
				// CutOff_Delay is scaled by 0.1, so a raw 25 becomes 2.5. CutOff_RPM just above is
				// raw.
				Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				// The Nitro block mixes factors: the TPS outputs and Nitro_TempMin use 0.1, and
				// Nitro_PWM is raw.
				Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.Nitro_PWM = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				// The Burnout RPM limits are raw, while the ignition degree and enrichment use
				// 0.1.
				Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref posicaoAtualLocal);
				// Last scalar before the alert flags. Its 0.1 factor turns a raw 50 into 5.0.
				Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;

				// The slice length comes from AlertasFlagsType.SIZE_BYTES instead of a literal, so
				// the bytes consumed follow that constant.
				AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, AlertasFlagsType.SIZE_BYTES));

				// Idle position and load values use 0.1. IdleLoadRPMComp is only converted to
				// double, not scaled.
				Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				// The idle PID gains are assigned raw, in the order KP, KI, KD.
				Ajuste.Config.IdlePID_KP = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.IdlePID_KI = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.IdlePID_KD = buffer.ToShort(ref posicaoAtualLocal);
				// These idle targets and bands are converted to double with no factor, so a raw 50
				// stays 50.0.
				Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				// AuxOutIdle values alternate between 0.1 scaling and no scaling: StartUp, Temp
				// and Enrich are ×0.1, and the RPM pair is unscaled.
				Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				// IgnSystemDelay is the last value before the wheel flags. A raw 12 becomes 1.2.
				Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				
				// The length is taken from WheelFlagsType.SIZE_BYTES, so the slice follows that
				// constant.
				WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, WheelFlagsType.SIZE_BYTES));

				// Front and rear wheel groups use the same pattern: teeth, height, rim and slick
				// height are ×0.1, and width is unscaled. A raw 205 width stays 205.0.
				Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				// DriveShaftTeeths is ×0.1. The Boost blade and divider values after it are
				// unscaled.
				Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				// DriveShaftRatio uses 0.01, so a raw 410 becomes 4.1.
				Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;

				// GearRPMDrop uses the unsigned reader and stores values unscaled. The count comes
				// from the array's Length.
				for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
					Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref posicaoAtualLocal);


				// Both gear delays use 0.01, so a raw 150 becomes 1.5.
				Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;

				// Each ratio is read unsigned and multiplied by 0.01, so a raw 285 becomes 2.85.
				// The count comes from GearSpeedRatio.Length.
				for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
					Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref posicaoAtualLocal) * 0.01;

				// Retard TPS and the ignition timing limits use 0.1.
				Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;

				// 20-byte gear ramp block.
				GearRamps_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 20));

				// ThreeStepStartPress uses 0.001, while ThreeStepCutRPM is converted with no
				// factor.
				Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				// GearQtde is converted to int, not double, and is not scaled.
				Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				// TwoStepStartVelocity is assigned raw.
				Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref posicaoAtualLocal);

				// Each analog level is read unsigned and multiplied by 0.01, so a raw 330 becomes
				// 3.3.
				for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
					Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref posicaoAtualLocal)) * 0.01;

				// A second pair of single-byte reads, each advancing the cursor by one.
				Ajuste.Config.WheelPeakLo = buffer[posicaoAtualLocal++];
				Ajuste.Config.CamPeakLo = buffer[posicaoAtualLocal++];

				// The count comes from ShiftAlertOutRpmGear.Length, and values are unscaled.
				for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
					Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

				// ShiftAlertOutFirstGearTime uses 0.01. ProNitro_Stages just below is raw.
				Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref posicaoAtualLocal);
				// Closed-loop temperature and PID gains use 0.1, while CutTarget uses 0.001, so a
				// raw 850 becomes 0.85.
				Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				// The bank flow totals are read here, where they sit in the buffer, but are kept
				// in locals. Their divisor depends on AuxOutFlags2, whose block lies further on.
				// They are assigned only at the end of the method.
				var totalInjFlowA = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				var totalInjFlowB = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				// Loop time and RPM bounds are converted with no factor.
				Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				// TryParseEnum gets the raw value together with the property's current FuelType.
				// Its result replaces the property.
				Ajuste.Config.FuelType = Extensions.TryParseEnum(buffer.ToShort(ref posicaoAtualLocal), Ajuste.Config.FuelType);
				Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref posicaoAtualLocal);

				// This array is separate from ShiftAlertOutRpmGear above, and each is sized by its
				// own Length. Values are unscaled.
				for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
					Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

				Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				// TpsIdleTarget uses 0.001, unlike the 0.1 usually applied to TPS values
				// elsewhere.
				Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				// Same TryParseEnum pattern as FuelType, passing the current TwoStepSensor value.
				Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum(buffer.ToShort(ref posicaoAtualLocal), Ajuste.Config.TwoStepSensor);
				Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

				// 2-byte ProNitro flag block.
				ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 2));

				// The on and off thresholds use 0.1, so a raw 800 becomes 80.0.
				Ajuste.Config.ProNitroTpsOnAbove    = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.ProNitroTpsOffBelow   = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;

				// The injection delays and the ignition delays below form two runs. Each is sized
				// by its own array Length and scaled by 0.01.
				for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
					Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;

				for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
					Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;

				// Same 0.1 factor as IdlePositionReference read earlier.
				Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;

				// 8-byte AuxOutFlags2 block. The flow divisor at the end of the method reads
				// Inj_BankA_FuelFlow_DecQtty and Inj_BankB_FuelFlow_DecQtty from
				// Ajuste.Config.AuxOutFlags2, which is why that step comes after this call.
				AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 8));

				// Time and pulse values use 0.01. RPM, DriveShaft and Speed are unscaled, and TPS
				// uses 0.1.
				Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				// The 2-step PWM, enrichment and retard values use 0.1, and the Nitro RPM limits
				// are unscaled.
				Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

				// The ramp time and the gear change output time and pulse use 0.01, so a raw 35
				// becomes 0.35.
				Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;

				// The count comes from ProNitroReturnDelay.Length, with each value ×0.01.
				for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
					Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				
				// Wheelie heights, yaw rates and retard use 0.1. The retard ramp and cut duration
				// use 0.01.
				Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				// Nitro off and start delays and ramps all use 0.01.
				Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				// Cut level and range values are unscaled.
				Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				// TwoStepLockTime is ×0.1, and the lock RPM and cut values after it are unscaled.
				Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

				// 4-byte block for injection and lambda sensor flags.
				InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 4));

				// Delay and duration use 0.01, Timing uses 0.1, and CutLevel is unscaled.
				Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

				// Wastegate targets and MAP values use 0.001, while TPS values use 0.1. A raw 1500
				// target becomes 1.5.
				Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.Wstgt_MinTPS_Value= Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;

				Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				// Wstgt_Off_Delay uses 0.01.
				Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;

				Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;

				// The increment uses 0.001. Wstgt_Output_Freq just below is assigned raw.
				Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref posicaoAtualLocal);

				// The wastegate PID gains are scaled by 0.001, unlike the raw ETC and idle gains
				// read earlier.
				Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;

				// 4-byte wastegate flag block.
				WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 4));

				Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;

				// A single 0.1-scaled value precedes the three GearCtrl arrays.
				Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;

				// Three arrays read one after another, each sized by its own Length: durations
				// unscaled, ignition ×0.1, levels unscaled.
				for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
					Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

				for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
					Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;

				for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
					Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

				// The gain is unscaled, the lock time uses 0.01, and the two force values use
				// 0.001.
				Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;

				// 8-byte AuxOutFlags3 block.
				AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 8));

				// The launch delay uses 0.001, the PWM and EGT thresholds use 0.1, and the
				// frequency is unscaled.
				Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;

				// BitArray(byte[]) numbers bits from the least significant bit of byte 0.
				// Reversing the two bytes makes indices 0-7 come from the second buffer byte and
				// 8-15 from the first. For example, bytes 0x01, 0x80 become 0x80, 0x01, which sets
				// only indices 7 and 8.
				BitArray bitArray = new BitArray(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 2).ToArray().Reverse().ToArray());
				// The BitArray holds exactly 16 bits, so ProNitro_Stages_EN may have at most 16
				// entries. Get throws ArgumentOutOfRangeException for a higher index.
				for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
					Ajuste.Config.ProNitro_Stages_EN[i] = bitArray.Get(i);

				// Accelerometer_Gain uses 0.01, and GenPwmOut_MapMin_Val below uses 0.001.
				Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;

				Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;

				// The single target and the per-gear array all use 0.001. The array count comes
				// from WSTGT_Target_Fast_Gear.Length.
				Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
					Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;

				// FuelPump_Pulse_Time uses 0.01, and the RPM value is unscaled.
				Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
				Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

				Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
				// Same TryParseEnum pattern, with the current Accel_Filter_Level as the second
				// argument.
				Ajuste.Config.Accel_Filter_Level = Extensions.TryParseEnum(buffer.ToShort(ref posicaoAtualLocal), Ajuste.Config.Accel_Filter_Level);
				Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

				// Reuses bitArray with the same byte reversal. Adjust_Changer_EN is also limited
				// to 16 entries.
				bitArray = new BitArray(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 2).ToArray().Reverse().ToArray());
				for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
					Ajuste.Config.Adjust_Changer_EN[i] = bitArray.Get(i);

				// Four consecutive arrays, each sized by its own Length. Only
				// GearChangeOut_PowerRed_Ign is scaled (×0.1).
				for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
					Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

				for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
					Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;

				for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
					Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

				for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
					Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

				// Pit limit speed and cut are unscaled, and Etc_Max uses 0.1.
				Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				// The sample count and filter cutoff are unscaled. The Q factor uses 0.01, so a
				// raw 71 becomes 0.71.
				Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;

				// Timeout and PWM use 0.1, and the attempt count is unscaled.
				Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;

				// The frequency is assigned raw, and the duty value below uses 0.1.
				Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref posicaoAtualLocal);
				Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;

				// 8-byte AuxOutFlags4 block.
				AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 8));

				// FastProt time is unscaled, and Speed_Wheel_Lock uses 0.01.
				Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;

				// 8-byte traction control flag block.
				TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 8));

				// Minimum RPM and speeds are unscaled. Slip and the lock times use 0.1.
				Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				// The table count is stored as a double. It does not control how many analog
				// levels are read below.
				Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

				// The loop count is the constant TRACTIONCTRL_ANALOG_LEVELS_LENGTH, not the
				// array's Length. The constant fixes the bytes consumed, and
				// TractionCtrl_Analog_Levels must hold at least that many entries.
				for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
					Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;

				// Reaction level and cut are unscaled, while the retard and ETC maxima use 0.1.
				Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
				Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
				Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;

                // Eight 2-byte slices, 16 bytes in all. Each is decoded into an existing
                // GenericOutput object in numeric order.
                GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 2));
                GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 2));

                // Both ETC idle start references use 0.1.
                Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
                Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
                // All nine traction control PID terms use 0.001, so a raw 250 becomes 0.25.
                Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
                Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
                Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
                Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
                // The loop time is unscaled, and ThreeStep_LockTime after it uses 0.1.
                Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
                Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
                Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
                // Retard level and range are unscaled, and the limit uses 0.1.
                Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
                Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
                Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
                Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.001;
                Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal) * 0.1);
                // The four flow K constants are unscaled.
                Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
                Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
                Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
                Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

                // Eight 22-byte slices, 176 bytes in all, decoded into the existing MechFuelStage
                // objects 1 to 8 in order.
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 22));
                MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 22));

                Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal) * 0.1);
                Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal) * 0.1);
                Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal) * 0.01);
                // The second Nitro group uses the same factors as the first: TPS, temperature, PWM
                // and enrichment values ×0.1, RPM unscaled, delays and ramps ×0.01.
                Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
                Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
                Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref posicaoAtualLocal);
                Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
                Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
                Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
                Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
                Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
                Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
                Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
                Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
                Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
                Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
                Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
                Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;
                // GearController_Launch_Block uses 0.01.
                Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.01;

                // Four 16-byte slices in the order Intake_1, Exaust_1, Intake_2, Exaust_2.
                // Swapping two calls would swap which object gets which data.
                VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 16));
                VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 16));

                // Teeth counts and Blip_Timeout are unscaled, and Blip_ETC_Opening uses 0.1.
                Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
                Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));
                Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;
                Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal));

                // 32-byte cam sync teeth table, followed by a 0.1-scaled tolerance.
                CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 32));
                Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref posicaoAtualLocal)) * 0.1;

                // Four 40-byte cam sensor slices, 160 bytes, in the same intake/exhaust order as
                // the VVTI blocks.
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 40));
                CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref posicaoAtualLocal, 40));

                // A divisor of 1.0 is the default, so a DecQtty value other than 1 or 2 leaves the
                // raw flow unchanged.
                var auxInjBankA_decQtty = 1.0;
                var auxInjBankB_decQtty = 1.0;

                // A flag of 2 divides by 100 and 1 divides by 10. With a raw flow of 2500, this
                // gives 25.0, 250.0 or 2500.0 respectively.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    auxInjBankA_decQtty = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    auxInjBankA_decQtty = 10.0;

                // Bank B's divisor comes from its own flag, independently of bank A.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    auxInjBankB_decQtty = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    auxInjBankB_decQtty = 10.0;

                // Applies the divisors to the flows held since earlier in the buffer. This final
                // step is the one place where a value read early depends on flags read later.
                Ajuste.Config.InjBankA_TotalFlow = totalInjFlowA / auxInjBankA_decQtty;
                Ajuste.Config.InjBankB_TotalFlow = totalInjFlowB / auxInjBankB_decQtty;
            }
			catch (Exception e)
			{
				throw e;
			}

		}
		#endregion
	}
}
