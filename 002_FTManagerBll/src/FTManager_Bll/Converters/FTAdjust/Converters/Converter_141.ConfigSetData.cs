/*
 * Decodes one flat configuration byte block into the many settings of Ajuste.Config by walking it
 * once, front to back, with a single cursor. Each scalar is read as a signed or unsigned 16-bit
 * integer, or in a few places as a single byte, and fixed-point values are multiplied by 0.1, 0.01
 * or 0.001. Packed flag and table sections are cut out as fixed-length sub-arrays and handed to
 * the matching *_SetData methods of this partial class. No offsets are stored anywhere, so the
 * order of reads alone defines the layout: adding, removing or resizing any field, array or block
 * shifts every value after it. The two injector bank total flows are read mid-block but scaled
 * only at the very end, because their decimal count comes from AuxOutFlags2, which sits later in
 * the buffer.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_141 : IConverter
    {
        /// <summary>
        /// The buffer must hold the whole block in exactly the order read below, and its length is
        /// not checked up front. Fields are written straight into Ajuste.Config as they are
        /// decoded, so a caller sees the new values only through that shared object.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // The catch only rethrows, so any exception from a read or a flag setter reaches the
            // caller. Nothing is rolled back: every Ajuste.Config field assigned before the
            // failing read keeps its new value.
            try
            {
                // posRef is the one cursor shared by every read. Each helper takes it by ref, and
                // single-byte reads advance it with posRef++, so its running value is the offset
                // of the next unread field. The "// 2" and "// 1" comments record how far each
                // read moves it. Worked example: EngineFlags ends at 8, InjAngleTable at 8 + 192 =
                // 200, the two following shorts at 204, and IgnAngleTable at 204 + 64 = 268.
                int posRef = 0;

		#region EngineFlags
                // Each flag or table setter receives only its own slice, so offsets inside it
                // start at 0 however far into the buffer the slice lies. EngineFlags takes the
                // first 8 bytes.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref posRef, 8));
		#endregion

		#region InjAngleTable
                // 2 * 16 * 6 = 192 bytes, room for 96 two-byte entries. Of the two scalars that
                // follow, RotaryTimeSplit is stored in hundredths (raw 250 gives 2.5) and
                // HardCutRPM is kept as the raw integer.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref posRef, 2 * 16 * 6));
		#endregion
		
                // 2
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
                // 2
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref posRef);

		#region IgnAngleTable
                // 2 * 16 * 2 = 64 bytes. WheelType, read next, is cast straight from the unsigned
                // value to the enum, so a number with no named member still becomes that enum
                // value without any error. The tooth and gap values that follow are fixed-point:
                // AdditionalToothAngle raw 15 gives 1.5, and GapThreshold raw 1500 gives 1.5.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref posRef, 2 * 16 * 2));
		#endregion

                // 2
                Ajuste.Config.NoCilindros = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref posRef);
                // 2
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref posRef);
                // 2
                Ajuste.Config.GapTeeth = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                // 2
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;

		#region WheelGapTable
                // 2 * 24 = 48 bytes, room for 24 two-byte gap entries.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref posRef, 2 * 24));
		#endregion

		#region EditionModeFlags
                // A 2-byte flag word. MaxPress after it is in thousandths (raw 2500 gives 2.5),
                // the RPM limits stay raw integers, and the two-step retard, ignition and
                // enrichment values are in tenths.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref posRef, 2));
		#endregion

                // 2
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                // 2
                Ajuste.Config.MaxRPM = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.StartRPM = buffer.ToShort(ref posRef);

                // 2
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;

		#region LaunchControlFlags
                // A 2-byte flag word, followed by the two bank output numbers read as raw signed
                // shorts.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref posRef, 2));
		#endregion

                // 2
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref posRef);

		#region FiringOrder
                // The loop count comes from the length of the FiringOrder array already held in
                // Config, not from the buffer. Each entry is read unsigned and takes 2 bytes, so
                // an array of 6 consumes 12 bytes. Changing that array's length moves every later
                // field.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    // 2
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref posRef);
		#endregion

		#region ThrottleEtcFlags
                // A 4-byte flag block. Among the throttle settings after it, only ETC_MaxTpsOpen
                // is scaled, in tenths. The PID gains, ETC_Code and the Borb and Pedal max/min
                // pairs are stored as raw signed shorts.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref posRef, 4));
		#endregion

                // 2
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.ETC_Code = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.PedalAMax = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.PedalAMin = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.PedalBMax = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.PedalBMin = buffer.ToShort(ref posRef);

		#region IdleFlags
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref posRef, 2));
		#endregion

                // 2
                Ajuste.Config.MaxStep = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref posRef) * 0.1;
                // 2
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref posRef) * 0.1;
                // 2
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                // 2
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                // 2
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref posRef);
		
		#region AuxOutFlags
                // An 8-byte flag block. It is followed by temperature and fuel-compensation values
                // in tenths and the MapOutput pair in thousandths. Then come four single bytes
                // (WheelBias, WheelPeak, CamBias, CamPeak); each takes buffer[posRef] and then
                // steps the cursor by one, for 4 bytes in all, so the shorts after them start at
                // an even offset again.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref posRef, 8));
		#endregion
		
                // 2
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                // 2
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                // 1
                Ajuste.Config.WheelBias = buffer[posRef++];
                // 1
                Ajuste.Config.WheelPeak = buffer[posRef++];
                // 1
                Ajuste.Config.CamBias = buffer[posRef++];
                // 1
                Ajuste.Config.CamPeak = buffer[posRef++];
                // 2
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                // 2
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                // 2
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.AC_Delay = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;

		#region AlertasFlags
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref posRef, AlertasFlagsType.SIZE_BYTES));
		#endregion
	  
                // 2
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref posRef) * 0.1);
                // 2
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref posRef) * 0.1);
                // 2
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref posRef) * 0.1);
                // 2
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref posRef) * 0.1);
                // 2
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref posRef) * 0.1);
                // 2
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref posRef) * 0.1);
                // 2
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref posRef) * 0.1);
                // 2
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref posRef) * 0.1);
                // 2
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref posRef) * 0.1);

		#region WheelFlags
                // The slice length comes from WheelFlagsType.SIZE_BYTES. The tyre and drive-shaft
                // values after it mix raw counts, such as teeth and widths, with heights and rims
                // in tenths. DriveShaftRatio is in hundredths: raw 410 gives 4.1.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref posRef, WheelFlagsType.SIZE_BYTES));
		#endregion
		
                // 2
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref posRef) * 0.1);
                // 2
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref posRef) * 0.1);
                // 2
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref posRef) * 0.1);
                // 2
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref posRef) * 0.1);
                // 2
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref posRef) * 0.1);
                // 2
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref posRef) * 0.1);
                // 2
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
                // 2
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref posRef));
		
		#region GearRPMDrop
                // One unsigned 2-byte entry per element of the existing GearRPMDrop array, kept as
                // raw RPM. The two gear delays after it are in hundredths.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    // 2
                    Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref posRef);
		#endregion
		
                // 2
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
                // 2
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
		
		#region GearSpeedRatio
                // Ratios are read unsigned and stored in hundredths, so raw 350 gives 3.5. They
                // are never negative, and the largest possible value is 655.35.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    // 2
                    Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref posRef) * 0.01;
		#endregion
		
                // 2
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;

		#region GearRamps
                // 2 * sizeof(ushort) * 5 = 20 bytes, room for ten 2-byte entries. GearQtde, read a
                // few fields later, is converted to int rather than double.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref posRef, 2 * sizeof(ushort) * 5));
		#endregion
		
                // 2
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                // 2
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref posRef));
                // 2
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref posRef);
                // 2
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                // 2
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;

                // 2
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref posRef);

		#region GearAnalogLevels
                // Levels are read unsigned and stored in hundredths (raw 250 gives 2.5). The two
                // single-byte reads that follow, WheelPeakLo and CamPeakLo, again move the cursor
                // by one byte each.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    //2
                    Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref posRef)) * 0.01;
		#endregion
		
                //1
                Ajuste.Config.WheelPeakLo = buffer[posRef++];
                //1
                Ajuste.Config.CamPeakLo = buffer[posRef++];
		
		#region ShiftAlertOutRpmGear
                // One signed raw value per gear. In the run that follows, the two bank total flows
                // go into locals rather than Config, because their scale is only known after
                // AuxOutFlags2 is read.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    //2
                    Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref posRef));
		#endregion
		
                //2
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
                //2
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref posRef);
                //2
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                //2
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                //2
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                //2
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                //2
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                //2
                double var_InjBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref posRef));
                //2
                double var_InjBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref posRef));
                //2
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref posRef));
                //2
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref posRef));
                //2
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref posRef));
                //2
                Ajuste.Config.FuelType = ((int)buffer.ToShort(ref posRef)).TryParseEnum(Ajuste.Config.FuelType);
                //2
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref posRef);
		#region ShiftAlertRpmGear
                // One signed raw value per element of the ShiftAlertRpmGear array. As with every
                // array here, the element count, not the buffer, decides how many bytes are taken.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    //2
                    Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref posRef));
		#endregion

                // From here on the byte-count comments stop, but each of these reads still
                // consumes a 2-byte short.
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref posRef));
                // Stored in thousandths: raw 1000 gives 1.0.
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                // The raw short is widened to int and passed to TryParseEnum together with the
                // current TwoStepSensor value. FuelType above and Accel_Filter_Level further down
                // use the same pattern.
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref posRef)).TryParseEnum(Ajuste.Config.TwoStepSensor);

                // Kept as the raw count, with no fixed-point scale.
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref posRef));
		
		#region ProNitroFlags
                // A 2-byte flag word for the pro-nitro settings.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref posRef, 2));
		#endregion
		
                // The on and off TPS thresholds are both in tenths.
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
		
		#region ProNitroInjStagesDelay
                // Stage delays are in hundredths (raw 125 gives 1.25). All injection stage delays
                // are read first, then all ignition ones, and each array's own length decides its
                // byte count.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
		#endregion
		
		#region ProNitroIgnStagesDelay
                // Same scale and layout as the injection delays: 2 bytes per stage, in hundredths.
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
		#endregion

                // Stored in tenths.
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
		
		#region AuxOutFlags2
		// This 8-byte block sets AuxOutFlags2, which holds Inj_BankA_FuelFlow_DecQtty and
		// Inj_BankB_FuelFlow_DecQtty. The Calc section at the end depends on them, which is why
		// the bank flows were left unscaled until then.
		AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref posRef, 8));
		#endregion
		
                // Stored in hundredths.
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
		
                // Time and pulse are in hundredths, RPM, drive shaft and speed stay raw, and TPS
                // is in tenths.
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref posRef));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref posRef));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref posRef));
		
                // MapOutput_RPM stays raw; MapOutput_TPS is in tenths.
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref posRef));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;

                // The two-step PWM values for nitro and boost are in tenths.
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
		
                // Stored in tenths.
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
		
                 // The nitro two-step enrichment and retard are in tenths.
                 Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                 Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
		
                 // NitroRpmMin and NitroRpmMax stay raw; the return ramp time is in hundredths.
                 Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref posRef));
                 Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref posRef));
                 Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;

                 // The gear-change output time and pulse are in hundredths.
                 Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
                 Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
		
		#region ProNitroReturnDelay
                // Return delays are in hundredths, 2 bytes per element of the existing array.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
		#endregion
		
                // Stored in tenths.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
		
                // Height, yaw rate and retard are in tenths, while the return ramp is in
                // hundredths (raw 50 gives 0.5).
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
		
                // Height and yaw rate are in tenths; the duration is in hundredths.
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
		
                // The nitro injection-off delay and ramp are in hundredths.
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;

                // The nitro ignition-off delay and ramp are in hundredths.
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;

                // The cut level and cut range stay raw integers.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref posRef));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref posRef));
		
                // The injection and ignition start delays are in hundredths.
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
		
                // Stored as a raw RPM range with no scale.
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref posRef));
		
                // The drive-shaft RPM range and speed range both stay raw.
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref posRef));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref posRef));
		
                // Stored as a raw RPM range.
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref posRef));
		
                // This lock time is in tenths, unlike most other times here, which are in
                // hundredths. The minimum RPM, cut level and cut range after it stay raw.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref posRef));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref posRef));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref posRef));
		
		#region InjLambdaSensorsFlags
		// A 4-byte flag block for the injector and lambda sensor settings.
		InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref posRef, 4));
		#endregion
		
                // Delay and duration are in hundredths, timing is in tenths, and the cut level
                // stays raw.
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref posRef));
		
                // Wastegate pressure targets are in thousandths (raw 1500 gives 1.5), while the
                // minimum TPS is in tenths.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
		
                // The minimum and maximum TPS for the programmable output are in tenths.
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
		
                // Stored in hundredths.
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
		
                // The burnout, two-step and three-step targets are all in thousandths.
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
		
                // Stored in thousandths.
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
		
                // The output frequency is kept as the raw short, not converted to double.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref posRef);
		
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
		
                // Stored in thousandths.
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;

		#region WstgtFlags
		// A 4-byte flag block for the wastegate settings.
		WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref posRef, 4));
		#endregion
		
                 // Both maximum MAP pressures are in thousandths.
                 Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                 Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
		
                 // Stored in tenths.
                 Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;

                // The three gear-cut arrays are read back to back: every duration first, then
                // every ignition value, then every level. Durations stay raw.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref posRef));

                // Ignition values are in tenths.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;

                // Levels stay raw.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref posRef));
		
                // The gain stays raw, the lock time is in hundredths, and the two forces are in
                // thousandths.
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref posRef));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
		
		#region AuxOutFlags3
		// An 8-byte flag block, the third auxiliary-output block in the layout.
		AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref posRef, 8));
		#endregion
		
                // Kept as a raw value.
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref posRef));
		
                // The PWM duty is in tenths; the frequency stays raw.
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref posRef));
		
                // The high and low EGT alert limits are in tenths.
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.1;

		#region ProNitroStages
                // The two bytes are reversed before BitArray is built, and BitArray takes bit 0 as
                // the lowest bit of its first byte. So stages 0 to 7 come from the second buffer
                // byte and stages 8 to 15 from the first, which treats the pair as a big-endian
                // 16-bit mask. Example: bytes 0x00, 0x05 become 0x05, 0x00, which enables stages 0
                // and 2.
                BitArray bitArray = new BitArray(buffer.SubArrayFromRefIdx(ref posRef, sizeof(ushort)).ToArray().Reverse().ToArray());
                // The bit array holds exactly 16 bits, so a ProNitro_Stages_EN array longer than
                // 16 would make BitArray.Get throw ArgumentOutOfRangeException.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                    Ajuste.Config.ProNitro_Stages_EN[i] = bitArray.Get(i);
		#endregion
		
                // Stored in hundredths.
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;

                // Stored in thousandths.
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;

                // Stored in thousandths.
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
		
		#region WSTGT_Target_Fast_Gear
                // One fast target per gear, each 2 bytes and in thousandths.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;
		#endregion
		
                // Stored in hundredths.
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.01;
		
                // Kept as raw RPM.
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref posRef));
		
                // Stored in thousandths.
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref posRef)) * 0.001;

                // Same TryParseEnum pattern as FuelType and TwoStepSensor.
                Ajuste.Config.Accel_Filter_Level = ((int)buffer.ToShort(ref posRef)).TryParseEnum(Ajuste.Config.Accel_Filter_Level);
		
                // Kept as raw.
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref posRef));

                // This is the last field read. posRef is not compared with the buffer length
                // afterwards, so any bytes past this point are ignored.
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref posRef));

                #region Calc
                // The divisors default to 1, which leaves a bank's flow unscaled when its decimal
                // count is neither 1 nor 2.
                double injBankADivisor = 1;
                double injBankBDivisor = 1;

                // A decimal count of 2 divides by 100 and a count of 1 divides by 10. Any other
                // value keeps the divisor at 1. Bank B is handled the same way with its own flag.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    injBankADivisor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    injBankADivisor = 10;

                // Bank B uses its own decimal count, so the two banks can carry different
                // precision.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    injBankBDivisor = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    injBankBDivisor = 10;
                #endregion

                // The flow is applied only here, after AuxOutFlags2 is known. Worked example: raw
                // 1500 with a decimal count of 2 gives 15, with 1 gives 150, and with 0 stays
                // 1500.
                Ajuste.Config.InjBankA_TotalFlow = var_InjBankA_TotalFlow / injBankADivisor;
                // Same division for bank B, using the divisor chosen from its own flag.
                Ajuste.Config.InjBankB_TotalFlow = var_InjBankB_TotalFlow / injBankBDivisor;
            }
            catch (Exception ex)
            {
                // Rethrows whatever was caught, so the caller sees the failure, with no cleanup or
                // partial-state reset.
                throw ex;
            }
        }
    }
}
