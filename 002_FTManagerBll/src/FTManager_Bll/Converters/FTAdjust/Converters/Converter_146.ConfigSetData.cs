/*
 * Decodes one flat configuration block, received as a ByteArray, into the fields of Ajuste.Config.
 * A single cursor walks the buffer from the start, and every read moves it forward. Because
 * nothing in the data marks where a field begins, the order of the statements is the wire layout.
 * Fixed-size slices go to the *_SetData methods, which decode flag groups and tables, while scalar
 * fields are read inline and scaled by powers of ten into engineering units. Arrays take as many
 * elements as their Config arrays hold, and the two injector bank flows are read midway but scaled
 * only at the end, once AuxOutFlags2 has been decoded.
 */
using FTManager_Bll.FTAdjust;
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
    public partial class Converter_146 : IConverter
    {
        /// <summary>
        /// Returns nothing and works only through side effects on Ajuste.Config and on whatever the
        /// *_SetData calls update. The buffer must be long enough for every read below. Each field
        /// sits at a position set by the total size of all reads before it, so inserting, removing
        /// or resizing any read shifts every later field.
        /// </summary>
        void ConfigSetData( ByteArray buffer )
        {
            // Fields are written one by one as they are decoded, so a failure partway through
            // leaves Ajuste.Config part new and part old. Nothing written before the failing read
            // is restored.
            try
            {
                // The one cursor shared by every read in the method. Each ToShort, ToUShort and
                // SubArrayFromRefIdx call takes it by ref and advances it, and each buffer[idx++]
                // moves it by exactly one byte.
                int idx = 0;

                // The first slice holds 8 bytes of engine flags. After this call idx is 8, and the
                // injection angle slice below starts there.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

                // The 192-byte injection angle table takes idx from 8 to 200, so RotaryTimeSplit
                // is the first scalar and sits at offset 200.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 192));

                // Scalars are stored as integers with an implied number of decimals and multiplied
                // back here. For example, a raw 150 becomes 1.5 for RotaryTimeSplit.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // Integer fields like this one are stored without scaling. They are read signed
                // through ToShort, unlike the ToUShort fields, so the top half of the 16-bit range
                // comes out negative.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref idx);

                // The ignition angle table takes a 64-byte slice, a third of the injection table's
                // size.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));

                Ajuste.Config.NoCilindros = buffer.ToShort(ref idx);
                // The raw code is cast straight to the enum. A C# enum cast does not check that
                // the value is defined, so an unknown code is stored as that number.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref idx);
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref idx);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref idx);
                // Neighbouring fields use different scales. A raw 55 becomes 5.5 here (tenths),
                // while on the next line GapThreshold turns a raw 1500 into 1.5 (thousandths).
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

                // The wheel gap table takes a 48-byte slice and is decoded by its own method.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 48));
                
                // Two bytes of edition-mode flags sit between the wheel fields and the pressure
                // and RPM limits.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                // Pressure is stored in thousandths, so a raw 2500 gives a MaxPress of 2.5.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref idx);
                Ajuste.Config.StartRPM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

                // Launch control flags take 2 bytes, directly after the two-step values they
                // relate to.
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                Ajuste.Config.BankAOutNum = buffer.ToShort(ref idx);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref idx);

                // The number of FiringOrder entries read equals the length of the Config array, so
                // the size of that array sets how many bytes are consumed here and where every
                // later field starts.
                for(int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref idx);

                // Throttle/ETC flags take 4 bytes before the ETC limits and the two sets of
                // KP/KI/KD gains.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The ETC gains and the sensor Max/Min pairs that follow are stored as raw
                // integers with no scale factor.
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

                // Two bytes of idle flags come ahead of the idle stepper and ignition limits.
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                Ajuste.Config.MaxStep = buffer.ToShort(ref idx);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref idx);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref idx);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Injector dead times are kept in thousandths. A raw 850 becomes 0.85.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref idx);

                // This is the first of four 8-byte auxiliary output flag slices. The other three
                // are AuxOutFlags2, AuxOutFlags3 and AuxOutFlags4, further down.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // These four fields are single bytes read with buffer[idx++], not 16-bit reads, so
                // together they advance the cursor by four.
                Ajuste.Config.WheelBias = buffer[idx++];
                Ajuste.Config.WheelPeak = buffer[idx++];
                Ajuste.Config.CamBias = buffer[idx++];
                Ajuste.Config.CamPeak = buffer[idx++];
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort( ref idx );
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort( ref idx );
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort( ref idx );
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort( ref idx );
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort( ref idx );
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort( ref idx );
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort( ref idx );
                Ajuste.Config.CutOff_RPM = buffer.ToShort( ref idx );
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort( ref idx );
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort( ref idx );
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort( ref idx );
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort( ref idx );
                Ajuste.Config.SecureRPMLimit = buffer.ToShort( ref idx );
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;

                // The alert flags slice takes its length from AlertasFlagsType.SIZE_BYTES, not
                // from a literal. Changing that constant moves every field after this point.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, AlertasFlagsType.SIZE_BYTES));

                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                // Some idle values are converted to double but not scaled, so the stored number
                // equals the raw integer.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort( ref idx );
                Ajuste.Config.IdlePID_KI = buffer.ToShort( ref idx );
                Ajuste.Config.IdlePID_KD = buffer.ToShort( ref idx );
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;

                // The wheel flags slice also takes its size from a type constant,
                // WheelFlagsType.SIZE_BYTES.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx( ref idx, WheelFlagsType.SIZE_BYTES ));

                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;

                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort( ref idx ));

                // GearRPMDrop is read unsigned, and the number of elements follows the Config
                // array's length.
                for(int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++ )
                    Ajuste.Config.GearRPMDrop[ i ] = buffer.ToUShort( ref idx );

                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;

                // Gear speed ratios are read unsigned and stored in hundredths. A raw 350 becomes
                // 3.5.
                for ( int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++ )
                    Ajuste.Config.GearSpeedRatio[ i ] = buffer.ToUShort( ref idx ) * 0.01;

                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;

                // Gear ramps are a 20-byte block decoded as a unit.
                GearRamps_SetData( buffer.SubArrayFromRefIdx( ref idx, 20 ) );

                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort( ref idx ));
                // Gear count is stored as an int, not as a double like most of the neighbouring
                // fields.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort( ref idx ));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort( ref idx );
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort( ref idx );

                for ( int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++ )
                    Ajuste.Config.GearAnalogLevels[ i ] = Convert.ToDouble(buffer.ToUShort( ref idx )) * 0.01;

                // Two more single-byte fields, each of which advances the cursor by one.
                Ajuste.Config.WheelPeakLo = buffer[ idx++ ];
                Ajuste.Config.CamPeakLo = buffer[ idx++ ];

                // One raw RPM value is read for each element of ShiftAlertOutRpmGear.
                for ( int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++ )
                    Ajuste.Config.ShiftAlertOutRpmGear[ i ] = Convert.ToDouble(buffer.ToShort( ref idx ));

                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort( ref idx );
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;


                // Both bank flows are held raw in locals rather than stored. The number of
                // decimals they carry is given by AuxOutFlags2, which is decoded only later in the
                // buffer, so they are scaled at the end of the method.
                var injBankAFlow = Convert.ToDouble(buffer.ToShort( ref idx ));
                var injBankBFlow = Convert.ToDouble(buffer.ToShort( ref idx ));

                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort( ref idx ));
                // The raw code goes through TryParseEnum, and the current FuelType is passed along
                // with it. Whatever that call returns replaces the field.
                Ajuste.Config.FuelType = ((int)buffer.ToShort( ref idx )).TryParseEnum( Ajuste.Config.FuelType );
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort( ref idx );

                for ( int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++ )
                    Ajuste.Config.ShiftAlertRpmGear[ i ] = Convert.ToDouble(buffer.ToShort( ref idx ));

                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                // TwoStepSensor is decoded the same way as FuelType, with its present value passed
                // alongside the raw code.
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort( ref idx )).TryParseEnum( Ajuste.Config.TwoStepSensor );
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort( ref idx ));

                // ProNitro flags take 2 bytes.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx( ref idx, 2 ));

                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;

                // There are two stage-delay arrays, injection then ignition, each in hundredths
                // and each sized by its Config array. The injection array is read first, so
                // swapping the loops would swap the data.
                for ( int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++ )
                    Ajuste.Config.ProNitroInjStagesDelay[ i ] = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                for ( int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++ )
                    Ajuste.Config.ProNitroIgnStagesDelay[ i ] = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;

                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;

                // This 8-byte slice sets AuxOutFlags2, which includes the
                // Inj_BankA/B_FuelFlow_DecQtty values used at the end to scale the flows read
                // earlier.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx( ref idx, 8 ));

                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;

                // ProNitro return delays are read as one value per element, in hundredths.
                for ( int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++ )
                    Ajuste.Config.ProNitroReturnDelay[ i ] = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;

                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort( ref idx ));

                // Injector/lambda sensor flags take 4 bytes.
                InjLambdaSensorsFlags_SetData( buffer.SubArrayFromRefIdx( ref idx, 4 ) );

                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort( ref idx ));
                // Wastegate pressure targets use the same thousandths scale as MaxPress. A raw
                // 1200 becomes 1.2.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort( ref idx );
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;

                // Wastegate flags take 4 bytes, between the gains and the maximum MAP pressures.
                WstgtFlags_SetData( buffer.SubArrayFromRefIdx( ref idx, 4 ) );

                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;

                // Three per-gear arrays follow in turn: durations unscaled, ignition in tenths and
                // levels unscaled. Their lengths together set how many bytes this section uses.
                for ( int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++ )
                    Ajuste.Config.GearCtrl_Cut_Duration[ i ] = Convert.ToDouble(buffer.ToShort( ref idx ));

                for ( int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++ )
                    Ajuste.Config.GearCtrl_Cut_Ign[ i ] = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;

                for ( int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++ )
                    Ajuste.Config.GearCtrl_Cut_Level[ i ] = Convert.ToDouble(buffer.ToShort( ref idx ));

                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;

                // The third 8-byte auxiliary output flag slice.
                AuxOutFlags3_SetData( buffer.SubArrayFromRefIdx( ref idx, 8 ) );

                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.1;

                // Two bytes are reversed before going into BitArray. BitArray numbers bits from
                // the low bit of its first byte, so after the reversal bits 0–7 come from the
                // second buffer byte and bits 8–15 from the first. For example, bytes 0x01, 0x02
                // set bits 1 and 8. ProNitro_Stages_EN can have at most 16 elements, or Get
                // throws.
                var BitArr = new BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());

                for ( int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++ )
                    Ajuste.Config.ProNitro_Stages_EN[ i ] = BitArr.Get( i );

                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;

                for ( int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++ )
                    Ajuste.Config.WSTGT_Target_Fast_Gear[ i ] = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;

                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort( ref idx )) * 0.001;
                Ajuste.Config.Accel_Filter_Level = ((int)buffer.ToShort( ref idx )).TryParseEnum( Ajuste.Config.Accel_Filter_Level );
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort( ref idx ));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort( ref idx ));

                // Uses the same reversed two-byte bit layout as above, this time for
                // Adjust_Changer_EN, which is also limited to 16 entries.
                var BitArr2 = new BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());

                for ( int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++ )
                    Ajuste.Config.Adjust_Changer_EN[ i ] = BitArr2.Get( i );

                // Power-reduction durations, ignition values (in tenths) and cut levels are read
                // per gear, followed by the gear detection delays, each array sized by its Config
                // array.
                for ( int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++ )
                    Ajuste.Config.GearChangeOut_PowerRed_Dur[ i ] = Convert.ToDouble( buffer.ToShort( ref idx ) );

                for ( int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++ )
                    Ajuste.Config.GearChangeOut_PowerRed_Ign[ i ] = Convert.ToDouble( buffer.ToShort( ref idx ) ) * 0.1;

                for ( int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++ )
                    Ajuste.Config.GearChangeOut_PowerRed_Cut[ i ] = Convert.ToDouble( buffer.ToShort( ref idx ) );

                for ( int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++ )
                    Ajuste.Config.GearDetect_Delay[ i ] = Convert.ToDouble( buffer.ToShort( ref idx ) );

                Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble( buffer.ToShort( ref idx ) );
                Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble( buffer.ToShort( ref idx ) );
                Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble( buffer.ToShort( ref idx ) ) * 0.1;
                Ajuste.Config.Map_Average_Samples = Convert.ToDouble( buffer.ToShort( ref idx ) );
                Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble( buffer.ToShort( ref idx ) );
                Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble( buffer.ToShort( ref idx ) ) * 0.01;
                Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble( buffer.ToShort( ref idx ) ) * 0.1;
                Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble( buffer.ToShort( ref idx ) );
                Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble( buffer.ToShort( ref idx ) ) * 0.1;
                Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort( ref idx );
                Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble( buffer.ToShort( ref idx ) ) * 0.1;

                // The fourth 8-byte auxiliary output flag slice.
                AuxOutFlags4_SetData( buffer.SubArrayFromRefIdx( ref idx, 8 ) );

                Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble( buffer.ToShort( ref idx ) );
                Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble( buffer.ToShort( ref idx ) ) * 0.01;

                // Traction control flags take 8 bytes ahead of the traction control limits.
                TractionCtrlFlags_SetData( buffer.SubArrayFromRefIdx( ref idx, 8 ) );

                Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble( buffer.ToShort( ref idx ) );
                Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble( buffer.ToShort( ref idx ) ) * 0.1;
                Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble( buffer.ToShort( ref idx ) );
                Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble( buffer.ToShort( ref idx ) );
                Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble( buffer.ToShort( ref idx ) ) * 0.1;
                Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble( buffer.ToShort( ref idx ) ) * 0.1;
                Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble( buffer.ToShort( ref idx ) );

                // This loop is bounded by Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH rather than by
                // the array's own Length. TractionCtrl_Analog_Levels must therefore have at least
                // that many elements, and the constant decides how many bytes are read.
                for ( int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++ )
                    Ajuste.Config.TractionCtrl_Analog_Levels[ i ] = Convert.ToDouble( buffer.ToShort( ref idx ) ) * 0.001;

                Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble( buffer.ToShort( ref idx ) );
                Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble( buffer.ToShort( ref idx ) ) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble( buffer.ToShort( ref idx ) );
                Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble( buffer.ToShort( ref idx ) ) * 0.1;
                Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble( buffer.ToShort( ref idx ) ) * 0.1;

                // Each of the eight generic outputs takes its own 2-byte slice, filled into the
                // object passed in, for 16 bytes in all.
                GenericOutput_SetData( Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx( ref idx, 2 ) );
                GenericOutput_SetData( Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx( ref idx, 2 ) );
                GenericOutput_SetData( Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx( ref idx, 2 ) );
                GenericOutput_SetData( Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx( ref idx, 2 ) );
                GenericOutput_SetData( Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx( ref idx, 2 ) );
                GenericOutput_SetData( Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx( ref idx, 2 ) );
                GenericOutput_SetData( Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx( ref idx, 2 ) );
                GenericOutput_SetData( Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx( ref idx, 2 ) );

                // A divisor of 1 keeps the raw flow unchanged when the decimals count is anything
                // other than 1 or 2.
                var factorA = 1D;
                var factorB = 1D;

                // The decimals count picks the divisor: 2 gives 100 and 1 gives 10. For example, a
                // raw bank A flow of 1234 with a count of 2 is stored as 12.34.
                if( Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2 )
                    factorA = 100D;
                else if( Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1 )
                    factorA = 10D;

                // Bank B is scaled on its own, so the two banks may carry a different number of
                // decimals.
                if( Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2 )
                    factorB = 100D;
                else if( Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1 )
                    factorB = 10D;

                // These lines must run after AuxOutFlags2 has been decoded, so they are the last
                // assignments in the method.
                Ajuste.Config.InjBankA_TotalFlow = injBankAFlow / factorA;
                Ajuste.Config.InjBankB_TotalFlow = injBankBFlow / factorB;
            }
            catch( Exception e )
            {
                // Any exception from the reads or the *_SetData calls is passed on to the caller.
                // The fields already assigned keep their new values.
                throw e;
            }
        }
    }
}
