/*
 * Builds a Config object whose properties all start from fixed defaults. The parameterless
 * constructor first creates the nested flags, table and settings objects, then assigns literal
 * numbers, enum members and freshly allocated arrays to the remaining properties. Nothing is read
 * from outside, so every new Config starts from the same values. Every array and nested object is
 * created with new inside the constructor, so two Config instances never share a mutable object.
 * Only two places depend on order: the VVTI settings objects must exist before their actuator
 * modes are written, and AutoGearBox_Launch_Gear_Seq_Table must be allocated before its elements
 * are filled.
 */
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using System;
using System.Xml.Serialization;

namespace FTManager_Bll.FTAdjust.Configuration
{
    public partial class Config
    {
        /// <summary>
        /// Takes no arguments and only sets this instance's properties. If the class is read with
        /// System.Xml.Serialization's XmlSerializer, that serializer requires this public
        /// parameterless constructor and runs it before applying element values, so any property
        /// absent from the XML keeps the default set here.
        /// </summary>
        public Config()
        {
            // Each flags object gets its own instance. This includes the eight GenericOutput_n
            // properties of the same type, so changing one output's flags does not touch
            // another's.
            EngineFlags = new EngineFlagsType();
            InjAngleTable = new InjectionAngleTable();
            IgnAngleTable = new IgnitionAngleTable();
            EditionModeFlags = new EditionModeFlagsType();
            LaunchControlFlags = new LaunchControlFlagsType();
            WheelGapTable = new WheelGapSetupTable();
            ThrottleEtcFlags = new ThrottleEtcFlagsType();
            IdleFlags = new IdleFlagsType();
            AuxOutFlags = new AuxOutFlagsType();
            AlertasFlags = new AlertasFlagsType();
            WheelFlags = new WheelFlagsType();
            GearRamps = new GearRampTable();
            ProNitroFlags = new ProNitroFlagsType();
            AuxOutFlags2 = new AuxOutFlags2Type();
            InjLambdaSensorsFlags = new InjLambdaSensorsFlagsType();
            AuxOutFlags3 = new AuxOutFlags3Type();
            AuxOutFlags4 = new AuxOutFlags4Type();
            TractionCtrlFlags = new TractionCtrlFlagsType();
            GenericOutput_1 = new GenericOutputFlagsType();
            GenericOutput_2 = new GenericOutputFlagsType();
            GenericOutput_3 = new GenericOutputFlagsType();
            GenericOutput_4 = new GenericOutputFlagsType();
            GenericOutput_5 = new GenericOutputFlagsType();
            GenericOutput_6 = new GenericOutputFlagsType();
            GenericOutput_7 = new GenericOutputFlagsType();
            GenericOutput_8 = new GenericOutputFlagsType();

            // The four CamSensor properties share a type but receive four separate instances, so
            // intake and exhaust settings can diverge without aliasing.
            CamSyncTeethTable = new CamSyncSetupTable();

            CamSensor_Intake_1 = new CamSensorSettings();
            CamSensor_Intake_2 = new CamSensorSettings();
            CamSensor_Exaust_1 = new CamSensorSettings();
            CamSensor_Exaust_2 = new CamSensorSettings();

            RotaryTimeSplit = 10F;
            // HardCutRPM, MaxRPM and, further down, GearChangeOutRPM and ShiftAlertRPM all default
            // to 8000. They are independent properties, so changing one default does not move the
            // others.
            HardCutRPM = 8000;
            NoCilindros = 4;
            // WheelType, WheelTeeth and GapTeeth are set independently. The enum member and the
            // counts 60 and 2 are not derived from one another here, so a new default for one has
            // to be matched by hand in the others.
            WheelType = PredefRefSyncSensorEnum.WheelTypeEnum_60m2;
            WheelTeeth = 60;
            GapTeeth = 2;
            AdditionalToothAngle = 0.00;
            GapThreshold = 1.75;
            TeethOneAlignment = 93.00;
            MaxPress = 2.00;
            MaxRPM = 8000;
            StartRPM = 400;
            TwoStepCutRPM = 6000;
            TwoStepTPSRetard = 60F;
            TwoStepIgnDeg = 0.0F;
            TwoStepEnrich = 20F;
            // BankAOutNum 4 plus BankBOutNum 0 gives 4, the same as NoCilindros, but nothing in
            // the constructor enforces that sum.
            BankAOutNum = 4;
            BankBOutNum = 0;
            // FiringOrder always has 12 entries holding the identity sequence 1 through 12, while
            // NoCilindros defaults to 4. The array length is not tied to the cylinder count here.
            FiringOrder = new int[12] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
            // All six ETC PID gains and ETC_Code start at zero, while ETC_MaxTpsOpen starts at
            // 100.
            ETC_1_KP = 0;
            ETC_1_KI = 0;
            ETC_1_KD = 0;
            ETC_Code = 0;
            ETC_2_KP = 0;
            ETC_2_KI = 0;
            ETC_2_KD = 0;
            ETC_MaxTpsOpen = 100F;
            // Every Borb and Pedal minimum and maximum starts at 0, so each min/max pair is equal
            // until it is configured.
            Borb1AMax = 0F;
            Borb1AMin = 0F;
            Borb1BMax = 0F;
            Borb1BMin = 0F;
            Borb2AMax = 0F;
            Borb2AMin = 0F;
            Borb2BMax = 0F;
            Borb2BMin = 0F;
            PedalAMax = 0F;
            PedalAMin = 0F;
            PedalBMax = 0F;
            PedalBMin = 0F;
            MaxStep = 260;
            IdlePWMFrequency = 100;
            IdleReactionLevel = 1;
            // IdleIgnMax 25 and IdleIgnMin -5 give a 30-unit span, narrower than the 40 to -10
            // span of IgnMaxTiming and IgnMinTiming set later.
            IdleIgnMax = 25.00F;
            IdleIgnMin = -5.000F;
            FastInjDeltaMaxTps_0 = 40F;
            FastInjDeltaMaxTps_50 = -50F;
            FastInjColdPercent = 200F;
            StartUpIgnition = 6F;
            StartUpInjectionTpsMax = 70F;
            InjDeadTime_A = 1F;
            InjDeadTime_B = 1F;
            GearChangeOutRPM = 8000F;
            // In each Eletro pair the Hi temperature is 5 above the Lo one (90/85 and 95/90), and
            // the second pair sits 5 above the first.
            EletroHiTemp_1 = 90F;
            EletroLoTemp_1 = 85F;
            EletroFuelComp_1 = 0F;
            EletroHiTemp_2 = 95F;
            EletroLoTemp_2 = 90F;
            EletroFuelComp_2 = 0F;
            // MapOutputHi 1.0 over MapOutputLo 0.8. MapOut2_HiVal and MapOut2_LoVal later repeat
            // exactly these values, and MapOut2_RPM/TPS repeat MapOutput_RPM/TPS.
            MapOutputHi = 1.0;
            MapOutputLo = 0.8;
            // Wheel and cam share identical defaults: bias 127, peak 102 and peak-low 8.
            WheelBias = 127F;
            WheelPeak = 102F;
            CamBias = 127F;
            CamPeak = 102F;
            WheelPeakLo = 8F;
            CamPeakLo = 8F;
            InjCylTrim_LoMap = 0F;
            InjCylTrim_HiMap = 2F;
            // The AC RPM thresholds default to 600 and 6000, giving a 5400 RPM window between
            // them.
            AC_DeligarAcimaDe_TPS = 90F;
            AC_DeligarAbaixoDe_RPM = 600F;
            AC_DeligarAcimaDe_RPM = 6000F;
            AC_Enrich = 0F;
            AC_Delay = 3F;
            VTEC_AcionarAbaixoDe_RPM = 2000F;
            VTEC_AcionarAcimaDe_RPM = 5000F;
            // Boost_TpsOut_0 10 and Boost_TpsOut_100 90, with PWM 25. The Nitro and Nitro2 blocks
            // use the same three numbers.
            Boost_TpsOut_0 = 10F;
            Boost_TpsOut_100 = 90F;
            Boost_PWM = 25;
            TwoStepCutLag_RPM = 1000F;
            CutOff_RPM = 2800F;
            CutOff_Delay = 2F;
            Nitro_TpsOut_0 = 10F;
            Nitro_TpsOut_100 = 90F;
            Nitro_PWM = 25;
            Nitro_TempMin = 75F;
            Burnout_CutRPM = 5000F;
            Burnout_LimitRPM = 7500F;
            Burnout_IgnDeg = 0.0F;
            Burnout_Enrich = 20F;
            Burnout_DisableRPM = 2000F;
            SecureRPMLimit = 2500;
            BOOST_IncreaseButtonValue = 20F;
            IdlePositionReference = 36F;
            IdleLoadPosComp = 10F;
            IdleLoadRPMComp = 100F;
            IdleLoadAdvanceComp = 7F;
            IdlePID_KP = 15;
            IdlePID_KI = 20;
            IdlePID_KD = 60;
            IdleTargetAproachRate = 3F;
            IdleRPMDeadBand = 50F;
            IdleMaxDeltaTargetRpm = 300;
            IdleBoundaryCtrlRpm = 700F;
            AuxOutIdleStartUp = 0F;
            AuxOutIdleTemp = 40F;
            AuxOutIdleRPM = 700F;
            AuxOutIdleRPMRetry = 30F;
            AuxOutIdleEnrich = 0F;
            IdleControlSpeed = 1F;
            IdleEletro1LoadComp = 5F;
            IdleEletro2LoadComp = 5F;
            IgnSystemDelay = 45F;
            // Front and rear wheel dimensions are identical (205, 65, 15, 24.5 slick height). The
            // DriveShaftWheel set differs only in its slick height of 28.
            WheelFrontTeeths = 16F;
            WheelFrontWidth = 205F;
            WheelFrontHeight = 65F;
            WheelFrontRim = 15F;
            WheelFrontSlickHeight = 24.5F;
            WheelRearTeeths = 16F;
            WheelRearWidth = 205F;
            WheelRearHeight = 65F;
            WheelRearRim = 15F;
            WheelRearSlickHeight = 24.5F;
            DriveShaftTeeths = 8F;
            // Boost1 and Boost2 both use 14 and 8; Boost3 and Boost4, set further down, use the
            // same pair.
            Boost1BladeQtde = 14F;
            Boost1RPMDivider = 8F;
            Boost2BladeQtde = 14F;
            Boost2RPMDivider = 8F;
            DriveShaftRatio = 4.11;
            DriveShaftWheelWidth = 205F;
            DriveShaftWheelHeight = 65F;
            DriveShaftWheelRim = 15F;
            DriveShaftWheelSlickHeight = 28F;
            InputShaftTeeths = 2.0F;
            // GearRPMDrop has five entries of 500, matching GearQtde 5 below. The array length is
            // fixed here and is not derived from GearQtde.
            GearRPMDrop = new double[5] { 500.0, 500.0, 500.0, 500.0, 500.0 };
            GearChangeDelay = 1.0;
            GearLaunchDelay = 1.0;
            // GearSpeedRatio holds six descending values, one more than GearQtde and GearRPMDrop.
            // Per-gear arrays in this constructor do not all share one length.
            GearSpeedRatio = new double[6] { 2.56, 1.73, 1.26, 1.00, 0.82, 0.65 };
            GearChangeRetardTPS = 80F;
            IgnMaxTiming = 40F;
            IgnMinTiming = -10F;
            ThreeStepStartPress = 2.0F;
            ThreeStepCutRPM = 7000F;
            GearQtde = 5;
            ThreeStepCutLag_RPM = 1000F;
            ThreeStepTPSRetard = 60F;
            ThreeStepIgnDeg = 0.0F;
            ThreeStepEnrich = 20F;
            TwoStepStartVelocity = 3F;
            // A double array created without an initializer is zero-filled, so all eight
            // GearAnalogLevels start at 0.
            GearAnalogLevels = new double[8];
            ShiftAlertOutRpmGear = new double[5] { 8000.0, 8000.0, 8000.0, 8000.0, 8000.0 };
            ShiftAlertOutFirstGearTime = 1.5;
            // ProNitro_Stages 6 equals the length of ProNitroInjStagesDelay,
            // ProNitroIgnStagesDelay, ProNitroReturnDelay and ProNitro_Stages_EN. Those lengths
            // are literals, so changing the stage count does not resize them.
            ProNitro_Stages = 6;
            // LambdaClosedLoop_RpmInf 500 sits below LambdaClosedLoop_RpmSup 10000, and only the
            // KP and KI gains are nonzero.
            LambdaClosedLoop_Temp = 20F;
            LambdaClosedLoop_KP = 1.5;
            LambdaClosedLoop_KI = 3.00;
            LambdaClosedLoop_KD = 0.0;
            LambdaClosedLoop_CutTarget = 0.75;
            InjBankA_TotalFlow = 0.0;
            InjBankB_TotalFlow = 0.0;
            LambdaClosedLoop_LoopTime = 30F;
            LambdaClosedLoop_RpmInf = 500F;
            LambdaClosedLoop_RpmSup = 10000F;
            FuelType = FuelTypeEnum.Methanol;
            ShiftAlertRPM = 8000F;
            ShiftAlertRpmGear = new double[6] { 8000.0, 8000.0, 8000.0, 8000.0, 8000.0, 8000.0 };
            LambdaClosedLoop_RangeDivider = 12F;
            LambdaClosedLoop_TpsIdleTarget = 0.9;
            // TwoStepSensor starts at the Nenhum member, and TwoStepSensorValue at 0.
            TwoStepSensor = InSensor.MeasureTypeEnum.Nenhum;
            TwoStepSensorValue = 0F;
            // ProNitroTpsOnAbove 75 is 5 above ProNitroTpsOffBelow 70, leaving a 70 to 75 band
            // between the two values.
            ProNitroTpsOnAbove = 75F;
            ProNitroTpsOffBelow = 70F;
            // Both stage-delay arrays have six entries and start at 0 by array default.
            ProNitroInjStagesDelay = new double[6];
            ProNitroIgnStagesDelay = new double[6];
            IdlePositionReferenceHot = 30F;
            GearRpmDropTimeout = 1.0;
            TimeBasedOutput_Time = 5.0;
            TimeBasedOutput_Pulse = 0.50;
            TimeBasedOutput_RPM = 5000F;
            TimeBasedOutput_TPS = 80F;
            TimeBasedOutput_DriveShaft = 5000F;
            TimeBasedOutput_Speed = 150F;
            MapOutput_RPM = 1500F;
            MapOutput_TPS = 90F;
            Nitro2StepPWM = 0F;
            Boost2StepPWM = 0F;
            GearChangeTpsEnrich = 80F;
            Nitro2StepEnrich = 0F;
            Nitro2StepRetard = 0F;
            NitroRpmMin = 2500F;
            NitroRpmMax = 16000F;
            NitroRetRampTime = 1;
            GearChangeOut_Time = 0.60;
            GearChangeOut_Pulse = 0.25;
            // Apart from the leading 0.0, ProNitroReturnDelay rises by 0.3 per entry: 0.4, 0.7,
            // 1.0, 1.3, 1.6.
            ProNitroReturnDelay = new double[6] { 0.0, 0.4, 0.7, 1.0, 1.3, 1.6 };
            CamSyncPosition = 0.0;

            // The retard stage height of 11 is below the cut stage height of 15. Both yaw-rate
            // values start at 0.
            WheelieRetardStageHeight = 11.00;
            WheelieRetardStageYawrate = 0.0;
            WheelieRetardStageRetard = -20.00;
            WheelieRetardStageRetRamp = 1.0;

            WheelieCutStageHeight = 15.00;
            WheelieCutStageYawrate = 0.0;
            WheelieCutStageDuration = 0.0;

            // The four Nitro off delay and ramp values are 0.10 each. Nitro2 later repeats these
            // same defaults.
            NitroInjOffDelay = 0.10;
            NitroInjOffRamp = 0.10;
            NitroIgnOffDelay = 0.10;
            NitroIgnOffRamp = 0.10;

            // IgnitionMaxCutLevel 90 and IgnitionMaxCutRange 200 are the same pair later used for
            // TwoStepMaxCutLevel and TwoStepMaxCutRange.
            IgnitionMaxCutLevel = 90F;
            IgnitionMaxCutRange = 200F;

            NitroInjStartDelay = 0.0;
            NitroIgnStartDelay = 0.0;

            CrankShaftRevLimiterRpmRange = 200F;
            DriveShaftRevLimiterRpmRange = 100F;
            DriveShaftSpdLimiterSpdRange = 10F;
            CrankShaftRevRetardRpmRange = 1F;

            // TwoStepLockTime 7 and TwoStepLockRpmMin 5000 match ThreeStep_LockTime and
            // ThreeStep_LockRPM_Min set further down.
            TwoStepLockTime = 7.0F;
            TwoStepLockRpmMin = 5000;

            TwoStepMaxCutLevel = 90F;
            TwoStepMaxCutRange = 200F;

            GearChangeOut_PowerRed_Delay = 0.0;
            GearChangeOut_PowerRed_Duration = 0.15;
            GearChangeOut_PowerRed_Timing = 5.0;
            GearChangeOut_PowerRed_CutLevel = 80F;

            Wstgt_Target_Single = 0.5;
            Wstgt_MinTPS_Value = 50F;
            Wstgt_MinMAP_Value = 0.1;
            Wstgt_Progout_MinTPS = 10F;
            Wstgt_Progout_MaxTPS = 90F;
            Wstgt_Off_Delay = 1.0;
            Wstgt_Target_Burnout = 1.0;
            Wstgt_Target_TwoStep = 0.5;
            Wstgt_Target_ThreeStep = 0.5;
            Wstgt_Boostp_Increment = 0.5;
            Wstgt_Output_Freq = 20;
            Wstgt_P_Gain = 1.5;
            Wstgt_I_Gain = 0.15;
            Wstgt_D_Gain = 0.37;
            Wstgt_Co2Bottle_Press = 4.00;
            // WstgtFlags and, later, Wstgt2Flags are the same type but separate instances.
            WstgtFlags = new WstgtFlagsType();
            Wstgt_Max_MapPress = 3.00;
            Wstgt_Max_MapPress_TwoStep = 3.00;

            GearCtrl_MinTps_Val = 50F;
            // These three arrays hold five entries. Their _NEW counterparts hold nine and continue
            // with 150, -40 and 20 for the extra positions.
            GearCtrl_Cut_Duration = new double[5] { 220.0, 190.0, 170.0, 160.0, 150.0 };
            GearCtrl_Cut_Ign = new double[5] { -40.0, -40.0, -40.0, -40.0, -40.0 };
            GearCtrl_Cut_Level = new double[5] { 20.0, 20.0, 20.0, 20.0, 20.0 };

            GearDetect_Stgage_Gain = 1500F;
            GearDetect_Stgage_Lock_Time = 0.3;
            GearDetect_Stgage_Force_Forward = 4.0F;
            GearDetect_Stgage_Force_Backwrd = 1.0F;

            TwoStep_Lauch_Delay = 1.0;
            TransbreakPulse_PWM = 30;
            TransbreakPulse_FREQ = 30F;
            ALERT_EGT_HI_VAL = 800.0;
            ALERT_EGT_LO_VAL = 100.0;

            // Six flags, one per ProNitro stage entry, with the first four true and the last two
            // false.
            ProNitro_Stages_EN = new bool[6] { true, true, true, true, false, false };

            Accelerometer_Gain = 1.0;

            GenPwmOut_MapMin_Val = 0F;

            WSTGT_Target_Fast_Single = 0.0;
            // WSTGT_Target_Fast_Gear has six zeroed entries; WSTGT_Target_Fast_Gear_NEW, set
            // later, has ten.
            WSTGT_Target_Fast_Gear = new double[6];

            FuelPump_Pulse_Time = 3.50;

            RPMBasedOut_RPM_Value = 0F;
            WSTGT_Target_PreLaunch = 0.00;
            Accel_Filter_Level = AccelFilterEnum.ACCL_FILTER_31_25HZ;
            DiffCtrl_Speed_Max = 5F;
            LineLock_FREQ = 25;
            CamSync_Teeth_Window = 360.00;
            // A bool array created without an initializer is all false, so all five
            // Adjust_Changer_EN entries start false.
            Adjust_Changer_EN = new bool[5];

            GearChangeOut_PowerRed_Dur = new double[5] { 0.15, 0.15, 0.15, 0.15, 0.15 };
            GearChangeOut_PowerRed_Ign = new double[5] { -40.00, -40.00, -40.00, -40.00, -40.00 };
            GearChangeOut_PowerRed_Cut = new double[5] { 20.00, 20.00, 20.00, 20.00, 20.00 };
            // GearDetect_Delay (five entries) and GearDetect_Delay_NEW (nine entries) both start
            // at all zeros.
            GearDetect_Delay = new double[5];
            PitLimit_Speed_Value = 80.00;
            PitLimit_Cut_Value = 80.00;
            PitLimit_Etc_Max = 10.00;

            Map_Average_Samples = 3.00;
            Map_DigFilter_FC = 125.00;
            Map_DigFilter_QFactor = 1.00;

            Transbreak_Timeout_Value = 20F;
            Transbreak_AddSafe_Attempts = 5F;
            Transbreak_AddSafe_PWM = 4F;
            Eletro1_PWM_Freq = 100;
            Eletro1_PWM_Duty_AC = 95F;
            Inj_Lambda_FastProt_Time = 150;
            Speed_Wheel_Lock = 0.8;
            // The TractionCtrl speed window runs from 0 to 250. The RPM minimum is 4500 and the
            // slip minimum is 6.
            TractionCtrl_RPM_Min = 4500.00;
            TractionCtrl_Slip_Min = 6.00;
            TractionCtrl_Speed_Min = 0.00;
            TractionCtrl_Speed_Max = 250.00;
            TractionCtrl_GearChange_Lock = 0.00;
            TractionCtrl_ValidLaunch_Lock = 0.20;
            // TractionCtrl_Tables_Qtty starts at 1, while TractionCtrl_Analog_Levels is allocated
            // with six zeroed entries regardless.
            TractionCtrl_Tables_Qtty = 1;
            TractionCtrl_Analog_Levels = new double[6];
            TractionCtrl_Reaction_Level = 3;
            TractionCtrl_ActMax_Retard = -10.00;
            TractionCtrl_ActMax_Cut = 50;
            // The literal 00.00 is simply 0.
            TractionCtrl_ActMax_ETC = 00.00;
            TwoStep_Max_ETC = 100.00;
            Idle_Start_Pos_Ref_Cold_ETC = 5.00;
            Idle_Start_Pos_Ref_Hot_ETC = 4.00;
            // Among the TractionCtrl PID gains, only the cut P (3.00) and I (0.10) are nonzero;
            // every Ret and ETC gain starts at 0.
            TractionCtrl_Cut_P = 3.00;
            TractionCtrl_Cut_I = 0.10;
            TractionCtrl_Cut_D = 0.00;
            TractionCtrl_Ret_P = 0.00;
            TractionCtrl_Ret_I = 0.00;
            TractionCtrl_Ret_D = 0.00;
            TractionCtrl_ETC_P = 0.00;
            TractionCtrl_ETC_I = 0.00;
            TractionCtrl_ETC_D = 0.00;
            TractionCtrl_PID_Loop_Time = 2;
            ThreeStep_LockTime = 7.0F;
            ThreeStep_LockRPM_Min = 5000;
            TwoStep_Ret_Level = 90F;
            TwoStep_Ret_Range = 150F;
            TwoStep_Ret_Limit = -22F;

            GearDetect_Analog_Window = 0.050;
            FlexFuel_Safe_Mixture = 75.00;

            // All four flow constants share 5500.
            Flow_Pump_A_K = 5500;
            Flow_Pump_B_K = 5500;
            Flow_Return_A_K = 5500;
            Flow_Return_B_K = 5500;

            // Eight MechFuelStage properties, each a separate instance.
            MechFuelStage_1 = new MechFuelStage();
            MechFuelStage_2 = new MechFuelStage();
            MechFuelStage_3 = new MechFuelStage();
            MechFuelStage_4 = new MechFuelStage();
            MechFuelStage_5 = new MechFuelStage();
            MechFuelStage_6 = new MechFuelStage();
            MechFuelStage_7 = new MechFuelStage();
            MechFuelStage_8 = new MechFuelStage();

            InjFast_TPS_DeadZone = 2.50;
            InjDecay_TPS_DeadZone = 3.00;
            GearChangeout_LastGear_Timeout = 50;
            // Nitro2 repeats every Nitro default (10, 90, 25, 75, 2500, 16000, 1 and the 0.10
            // delays). Several names are spelled differently, such as Nitro2_Temp_Min versus
            // Nitro_TempMin, so search both forms when changing one.
            Nitro2_TpsOut_0 = 10F;
            Nitro2_TpsOut_100 = 90F;
            Nitro2_PWM = 25;
            Nitro2_Temp_Min = 75F;
            Nitro2_2stepPWM = 0F;
            Nitro2_2stepEnrich = 0F;
            Nitro2_2stepRetard = 0F;
            Nitro2_RpmMin = 2500F;
            Nitro2_RpmMax = 16000F;
            Nitro2_RetRampTime = 1;
            Nitro2_InjOffDelay = 0.10;
            Nitro2_InjOffRamp = 0.10;
            Nitro2_IgnOffDelay = 0.10;
            Nitro2_IgnOffRamp = 0.10;
            Nitro2_InjStartDelay = 0.0;
            Nitro2_IgnStartDelay = 0.0;

            GearController_Launch_Block = 0;

            // The four VVTI settings objects must be created before the following lines, because
            // those lines write through these new instances.
            VVTI_Intake_1 = new VVTISettings();
            VVTI_Intake_2 = new VVTISettings();
            VVTI_Exaust_1 = new VVTISettings();
            VVTI_Exaust_2 = new VVTISettings();

            // The intake pair defaults to the Advance member and the exhaust pair to Retard; any
            // other VVTI flag keeps whatever the VVTISettings constructor gave it.
            VVTI_Intake_1.VVTIFlags.Actuator_Mode = VVTIFlagsType.VVTIActuatorModeEnum.Advance;
            VVTI_Intake_2.VVTIFlags.Actuator_Mode = VVTIFlagsType.VVTIActuatorModeEnum.Advance;
            VVTI_Exaust_1.VVTIFlags.Actuator_Mode = VVTIFlagsType.VVTIActuatorModeEnum.Retard;
            VVTI_Exaust_2.VVTIFlags.Actuator_Mode = VVTIFlagsType.VVTIActuatorModeEnum.Retard;

            FlyWheelRPM_Eng_Teeth = 31.000;
            FlyWheelRPM_Main_Teeth = 53.000;

            Blip_ETC_Opening = 15.00;
            Blip_Timeout = 200.00;
            CamSync_Teeth_Tolerance = 40.00;
            // The _NEW gear arrays use their own lengths: 9 for RPM drop, change-out RPM and cut
            // values, 10 for speed ratio and shift alert, and 13 for analog levels.
            GearRPMDrop_NEW = new double[9] { 500.00, 500.00, 500.00, 500.00, 500.00, 500.00, 500.00, 500.00, 500.00 };

            // GearSpeedRatio_NEW holds ten descending ratios, starting from 4.70 rather than the
            // 2.56 of the six-entry GearSpeedRatio.
            GearSpeedRatio_NEW = new double[10] { 4.70, 2.99, 2.15, 1.80, 1.52, 1.28, 1.00, 0.85, 0.69, 0.64 };
            // The first eight entries are 0 and the last five are 5.
            GearAnalogLevels_NEW = new double[13] { 0, 0, 0, 0, 0, 0, 0, 0, 5, 5, 5, 5, 5 };
            GearChangeOutRpm_NEW = new double[9] { 8000.00, 8000.00, 8000.00, 8000.00, 8000.00, 8000.00, 8000.00, 8000.00, 8000.00 };
            ShiftAlertRpmGear_NEW = new double[10] { 8000.00, 8000.00, 8000.00, 8000.00, 8000.00, 8000.00, 8000.00, 8000.00, 8000.00, 8000.00 };
            GearCtrl_Cut_Duration_NEW = new double[9] { 220.00, 190.00, 170.00, 160.00, 150.00, 150.00, 150.00, 150.00, 150.00 };

            GearCtrl_Cut_Ign_NEW = new double[9] { -40.00, -40.00, -40.00, -40.00, -40.00, -40.00, -40.00, -40.00, -40.00 };
            GearCtrl_Cut_Level_NEW = new double[9] { 20.00, 20.00, 20.00, 20.00, 20.00, 20.00, 20.00, 20.00, 20.00 };
            WSTGT_Target_Fast_Gear_NEW = new double[10];

            GearChangeOut_PowerRed_Dur_NEW = new double[9] { 0.15, 0.15, 0.15, 0.15, 0.15, 0.15, 0.15, 0.15, 0.15 };
            GearChangeOut_PowerRed_Ign_NEW = new double[9] { -40.00, -40.00, -40.00, -40.00, -40.00, -40.00, -40.00, -40.00, -40.00 };
            GearChangeOut_PowerRed_Cut_NEW = new double[9] { 20.00, 20.00, 20.00, 20.00, 20.00, 20.00, 20.00, 20.00, 20.00 };
            GearDetect_Delay_NEW = new double[9];
            // Ten entries; from index 5 onward every value is 6, so positions 6 through 10 all
            // hold the same number.
            TractionCtrl_Gear_Map = new double[10] { 1, 2, 3, 4, 5, 6, 6, 6, 6, 6 };
            // BrakePressureOn 150 sits above BrakePressureOff 60.
            BrakePressureOn = 150;
            BrakePressureOff = 60;

            ShifterFlags = new ShifterFlagsType();
            Shifter_Analog_Volts = new double[9];
            Shifter_Position_Map = new AutoGearboxInMap();
            AutoGearboxFlags = new AutoGearboxFlagsType();
            AutoGearboxOut_Cfg_Sol_1 = new AutoGearboxOutConfig();
            AutoGearboxOut_Cfg_Sol_2 = new AutoGearboxOutConfig();
            AutoGearboxOut_Cfg_Sol_3 = new AutoGearboxOutConfig();
            AutoGearboxOut_Cfg_Sol_4 = new AutoGearboxOutConfig();
            AutoGearboxOut_Cfg_Sol_5 = new AutoGearboxOutConfig();
            AutoGearboxOut_Cfg_Sol_6 = new AutoGearboxOutConfig();
            AutoGearboxOut_Cfg_Sol_7 = new AutoGearboxOutConfig();
            AutoGearboxOut_Cfg_Sol_8 = new AutoGearboxOutConfig();
            AutoGearboxOut_Cfg_PRESS = new AutoGearboxOutConfig();
            AutoGearboxOut_Cfg_ACC = new AutoGearboxOutConfig();
            AutoGearboxOut_Map_Up = new AutoGearboxOutMap();
            AutoGearboxOut_Map_Down = new AutoGearboxOutMap();

            // AutoGearbox_RPM_Max has nine entries of 16000. AutoGearbox_Speed_Min rises from 20
            // to 180 in steps of 20.
            AutoGearbox_RPM_Max = new double[9] { 16000.0, 16000.0, 16000.0, 16000.0, 16000.0, 16000.0, 16000.0, 16000.0, 16000.0 };
            AutoGearbox_Speed_Min = new double[9] { 20.0, 40.0, 60.0, 80.0, 100.0, 120.0, 140.0, 160.0, 180.0 };

            // Every Lockup_ scalar starts at 0.0; only Lockup_Out_Frequency (70) is nonzero.
            Lockup_DC_Min = 0.0;
            Lockup_DC_Max = 0.0;
            Lockup_Ramp_On = 0.0;
            Lockup_Ramp_Off = 0.0;
            Lockup_Gear_Min = 0.0;
            Lockup_EngTemp_Min = 0.0;
            Lockup_TransTemp_Min = 0.0;
            Lockup_TransTemp_Force = 0.0;
            Lockup_Up_DisTime = 0.0;
            Lockup_Down_DisTime = 0.0;
            Lockup_Brake_RPM = 0.0;
            LockupFlags = new LockupFlagsType();

            Lockup_Out_Frequency = 70;

            AutoGearbox_Change_MinTmr = 0;
            Shifter_Anl_Window = 0;

            GearChangeOut_Cut_RPM_Min = 1800;
            AutoGearbox_2step_OilPress_Ctrl = 80;
            AuxOutFlags5 = new AuxOutFlags5Type();
            MapOut2_HiVal = 1.00;
            MapOut2_LoVal = 0.80;
            MapOut2_RPM = 1500F;
            MapOut2_TPS = 90F;
            Bracket_Bump_UP = 0.005;
            Bracket_Bump_DN = -0.005;
            Bracket_SuperBump = -0.01;
            TwoStep_Launch_Delay_2 = 0.2;
            TwoStep_Cut_RPM_2 = 3000;
            TwoStep_Cut_RPM_2_Time = 0.8;
            Bracket_Self_Time = 4;
            Bracket_Opp_Time = 4;

            // Double is the same type as double, so this is a nine-entry zeroed array like the
            // others.
            Shifter_PWM_Duty = new Double[9];

            AutoGearboxOut_Map_Transb = new AutoGearboxOutTransbreak();
            Idle_AutoGearbox_Corr = 0;
            Shifter_PWM_Window = 4;
            // Each downshift speed is 20 above the matching AutoGearbox_Speed_Min entry. For
            // example, index 0 is 40 against 20, and index 8 is 200 against 180.
            AutoGearbox_Downshift_Speed_Max = new double[9] { 40.0, 60.0, 80.0, 100.0, 120.0, 140.0, 160.0, 180.0, 200.0 };
            // The TwoStep cut gains are 0.05, 0.08 and 35.0.
            TwoStep_Cut_P_Gain = 0.05;
            TwoStep_Cut_I_Gain = 0.08;
            TwoStep_Cut_D_Gain = 35.0;

            Nitro1_PedalingReturnPerc = 0;
            Nitro2_PedalingReturnPerc = 0;

            LineLock_Tps_Min = 0;
            VVTI_InitialDelay = 5;
            VVTI_AcionarAcimaDe_Temp = 40;
            Starter_Btn_RPM = 400;
            Starter_Btn_Timeout = 10;
            AutoGearbox_Gear_Min_Timer = 0.5;
            AutoGearbox_Gear_Sustain_Timer = 2.0;
            AutoGearbox_Gear_Sustain_TPS = 60;
            GearChange_Out_TPS_Min = 60;
            P2P_ETC_Opening = 15.00;
            P2P_Timeout = 30.00;
            Inj_Lambda_GearProt_Time = 150;
            Wstgt2_Target_Single = 0.5;
            Wstgt2_MinTPS_Value = 50F;
            Wstgt2_MinMAP_Value = 0.1;
            Wstgt2_Progout_MinTPS = 10F;
            Wstgt2_Progout_MaxTPS = 90F;
            Wstgt2_Off_Delay = 1.0;
            Wstgt2_Target_Burnout = 1.0;
            Wstgt2_Target_TwoStep = 0.5;
            Wstgt2_Target_ThreeStep = 0.5;
            Wstgt2_Boostp_Increment = 0.5;
            Wstgt2_Output_Freq = 20;
            Wstgt2_P_Gain = 1.5;
            Wstgt2_I_Gain = 0.15;
            Wstgt2_D_Gain = 0.37;
            Wstgt2_Co2Bottle_Press = 4.00;
            Wstgt2_Max_MapPress = 3.00;
            Wstgt2_Max_MapPress_TwoStep = 3.00;
            Wstgt2_Target_Fast_Single = 0.0;

            Wstgt2_Target_PreLaunch = 0.00;
            // Wstgt2 gets only a ten-entry fast-gear array, while the first wastegate set has both
            // a six-entry and a ten-entry version.
            Wstgt2_Target_Fast_Gear_NEW = new double[10];
            Wstgt2Flags = new WstgtFlagsType();
            AuxOutFlags6 = new AuxOutFlags6Type();
            // ALS_TPS_Max starts at 0. The Lambda and both wastegate ALS targets start at 1.
            ALS_TPS_Max = 0;
            ALS_RPM_Min = 2500;
            ALS_Ign_Timing = -5;
            ALS_Ign_Cut = 25;
            ALS_Inj_Comp = -10;
            ALS_ETC_Opening = 20;
            ALS_Timeout = 8;
            ALS_Delay = 0.2;
            Lambda_ALS_Target = 1;
            Wstgt1_ALS_Target = 1;
            Wstgt2_ALS_Target = 1;
            ALS_Ramp_Time = 0;

            Alert_MinOilPress_RPM_Time = 0.2;
            Gearchgmngr_Lock_Time = 0;
            Gearchgmngr_Flags = new GearChangeManagerFlagsType();
            // Nine upshift entries per array. The power-reduction ignition values are 0 for the
            // first five and -40 for the last four, and the cut values switch from 55 to 20 at the
            // same point.
            Gearchgmngr_UP_Auto_RPM_Gear = new double[9] { 8000.00, 8000.00, 8000.00, 8000.00, 8000.00, 8000.00, 8000.00, 8000.00, 8000.00 };
            Gearchgmngr_UP_PwrRed_Dur = new double[9] { 0.15, 0.15, 0.15, 0.15, 0.15, 0.15, 0.15, 0.15, 0.15 };
            Gearchgmngr_UP_PwrRed_Ign = new double[9] { 0.00, 0.00, 0.00, 0.00, 0.00, -40.00, -40.00, -40.00, -40.00 };
            Gearchgmngr_UP_PwrRed_Cut = new double[9] { 55.00, 55.00, 55.00, 55.00, 55.00, 20.00, 20.00, 20.00, 20.00 };
            Gearchgmngr_UP_PwrRed_Delay = 0;
            Gearchgmngr_UP_Out_Pulse = 0.2;
            // The downshift arrays split the same way: durations 0 then 0.15, ignition 0 then -40,
            // cut 90 then 20.
            Gearchgmngr_DN_Auto_RPM_Gear = new double[9] { 1500.00, 1500.00, 1500.00, 1500.00, 1500.00, 1500.00, 1500.00, 1500.00, 1500.00 };
            Gearchgmngr_DN_PwrRed_Dur = new double[9] { 0.00, 0.00, 0.00, 0.00, 0.00, 0.15, 0.15, 0.15, 0.15 };
            Gearchgmngr_DN_PwrRed_Ign = new double[9] { 0.00, 0.00, 0.00, 0.00, 0.00, -40.00, -40.00, -40.00, -40.00 };
            Gearchgmngr_DN_PwrRed_Cut = new double[9] { 90.00, 90.00, 90.00, 90.00, 90.00, 20.00, 20.00, 20.00, 20.00 };
            Gearchgmngr_DN_PwrRed_Delay = 0;
            Gearchgmngr_DN_Out_Pulse = 0.2;
            Gearchgmngr_DN_ETC_Opening = 35;
            Gearchgmngr_DN_ETC_Timeout = 0.18;
            Gearchgmngr_DN_RPM_Max = 5600;
            Gearchgmngr_DN_TPS_Max = 45;
            Gearchgmngr_DN_PwrRed_TPS_Min = 0;
            Gearchgmngr_DN_PwrRed2_Ign = 0;
            Gearchgmngr_DN_PwrRed2_Cut = 90;
            Gearchgmngr_DN_PwrRed2_Dur = 0.08;
            // All four AirCompressor values start at 0.
            AirCompressor_Press_Min = 0;
            AirCompressor_Press_Max = 0;
            AirCompressor_ON_MinTime = 0;
            AirCompressor_OFF_MinTime = 0;
            Gearchgmngr_DN_Schedule_TPS = 10;
            Gearchgmngr_DN_Schedule_Timeout = 1.00;

            EGateCtrl_Flags = new EGateFlagsType();
            EGateCtrl_IdlePos_TPS_Value = 20;
            EGateCtrl_IdlePos_Value = 50;
            EGateCtrl_Target_Single = 0.5;
            EGateCtrl_Target_Burnout = 1.0;
            EGateCtrl_Target_ThreeStep = 0.5;
            EGateCtrl_BoostP_Increment = 0.5;
            EGateCtrl_Target_PreLaunch = 0.00;
            EGateCtrl_Target_ALS = 1;
            // EGate1 and EGate2 position control share identical defaults: frequency 2250, gains
            // 425, 141 and 580, and dead band 2.
            EGate1CtrlPos_Output_Freq = 2250;
            EGate1CtrlPos_P_Gain = 425;
            EGate1CtrlPos_I_Gain = 141;
            EGate1CtrlPos_D_Gain = 580;
            EGate1Ctrl_DeadBandPos = 2;
            EGate2CtrlPos_Output_Freq = 2250;
            EGate2CtrlPos_P_Gain = 425;
            EGate2CtrlPos_I_Gain = 141;
            EGate2CtrlPos_D_Gain = 580;
            EGate2Ctrl_DeadBandPos = 2;
            EGateCtrlMap_P_Gain = 150;
            EGateCtrlMap_I_Gain = 4000;
            EGateCtrlMap_D_Gain = 65;
            Alert_EGate_Overheat_Val = 110;
            EGateCtrl_Target_Fast_Single = 0.00;

            // EGateCtrl_Target_Fast_Gear has ten zeroed entries.
            EGateCtrl_Target_Fast_Gear = new double[10];
            EGateCtrl_Offset_Value = 0;
            EGateCtrl_CtrlInitPerc_Value = 20;
            EGateCtrl_IntegralWindUp_Value = 30;
            EGateCtrl_D_Deadband_Value = 15;
            ExtCtrl_RPM = 2000;
            ExtCtrl_MAP = 0.5;
            ExtCtrl_TPS = 10;

            TacoPwmPulses = 1;
            // ExtIgn_Position has eight zeroed entries.
            ExtIgn_Position = new double[8];
            EgateControlReactionAdv_Value = 15;
            EgateControlPreLoadClosedRPMMin_Value = 2500;
            EgateControlPreLoadClosedTPSMin_Value = 40;
            EgateControlPreLoadClosedMAPMin_Value = 0;
            FuelTankCapacity_Value = 50;
            EngineFlags2 = new EngineFlags2Type();
            FuelCalc_Consu_Factor = 1;
            FuelCalc_Consu_Total = 0;
            FuelCalc_Odometer_Initial = 0;
            // FuelCalc_Fuel_Density 0.75 and FuelCalc_BFSC 0.5 are the only nonzero fractional
            // FuelCalc defaults; the consumption total and initial odometer start at 0.
            FuelCalc_Fuel_Density = 0.75;
            AuxOutFlags7 = new AuxOutFlags7Type();
            FuelCalc_BFSC = 0.5;

            Bracket_PreStagingTimer = 0.8;

            // ThrottleStop_Timer2Off 1.020 equals Timer1On 0.020 plus 1.000.
            ThrottleStop_LaunchDelay = 0.010;
            ThrottleStop_Timer1On = 0.020;
            ThrottleStop_Timer2Off = 1.020;
            ThrottleStop_TimerBumpDown = -0.005;
            ThrottleStop_TimerBumpUp = 0.005;
            ThrottleStop_TimerSuperBump = -0.010;

            AutoGearboxOut_Interm_Map_Up = new AutoGearboxOutIntermMap();
            AutoGearboxOut_Interm_Map_Down = new AutoGearboxOutIntermMap();

            // Both AutoGearBox timer arrays have twelve zeroed entries.
            AutoGearBox_Gear_Comp_Timer = new double[12];
            AutoGearBox_Gear_Detect_Timer = new double[12];

            HardCut_Ign_FixedValue = 0;

            // The DTC alert ranges default to battery voltage 10–15, engine temperature 50–110 and
            // air temperature 0–50.
            Alert_DTC_BatVMin = 10.00;
            Alert_DTC_BatVMax = 15.00;
            Alert_DTC_Delta_RPM = 2000.00;
            Alert_DTC_Delta_MAP = 0.1;
            Alert_DTC_EngineTemp_Min = 50.00;
            Alert_DTC_EngineTemp_Max = 110.00;
            Alert_DTC_EngineTemp_Time = 240.00;
            Alert_DTC_AirTemp_Min = 00.00;
            Alert_DTC_AirTemp_Max = 50.00;
            MAFSetupTable = new MAFSetupTable();

            // MAF_RowQtt is set to 32 independently of MAFSetupTable; nothing here sizes the table
            // from it.
            MAF_RowQtt = 32;
            NoWake_ETC_Comp = 4;
            ETCMaxTPSOpen_Rev = 15;
            // The three ETCMaxOpen modes step by 10: 10, 20 and 30.
            ETCMaxOpen_Mode1 = 10;
            ETCMaxOpen_Mode2 = 20;
            ETCMaxOpen_Mode3 = 30;
            DtLoggerStartTPS = 10;

            // TractionCtrlAddBoost and TractionCtrlRemoveBoost are equal and opposite (±0.80).
            TractionCtrlAddBoost = 0.80;
            TractionCtrlRemoveBoost = -0.80;

            PWC_ForwardDelay = 0.50;

            AutoGearboxOut_Cfg_Time_Sol_1 = new AutoGearboxOutTimeConfig();
            AutoGearboxOut_Cfg_Time_Sol_2 = new AutoGearboxOutTimeConfig();
            AutoGearboxOut_Cfg_Time_Sol_3 = new AutoGearboxOutTimeConfig();
            AutoGearboxOut_Cfg_Time_Sol_4 = new AutoGearboxOutTimeConfig();
            AutoGearboxOut_Cfg_Time_Sol_5 = new AutoGearboxOutTimeConfig();
            AutoGearboxOut_Cfg_Time_Sol_6 = new AutoGearboxOutTimeConfig();
            AutoGearboxOut_Cfg_Time_Sol_7 = new AutoGearboxOutTimeConfig();
            AutoGearboxOut_Cfg_Time_Sol_8 = new AutoGearboxOutTimeConfig();
            AutoGearboxOut_Cfg_Time_Sol_PRESS = new AutoGearboxOutTimeConfig();
            AutoGearboxOut_Cfg_Time_Sol_ACC = new AutoGearboxOutTimeConfig();

            AutoGearBox_Pwm_Table = new AutoGearBox_Pwm_Table();
            LaunchCtrl_MinTPS = 90;
            LaunchCtrl_MinBrakePress = 500;

            TractionCtrl_ActMax_Torque = 90;

            // EV_Eng_Nom_Amp 275 is half of EV_Inv_Max_Amp 550.
            EV_Inv_Max_Amp = 550;
            EV_Eng_Nom_Amp = 275;
            EV_Regen_Max_Slip = 100;
            EV_Regen_Only_Speed = 10;
            EV_UTVMaps = new UTVMapsType();

            EV_EPedalPos_TimeTrig = 10;
            EV_ClutchPedalPressToDetect = 1;
            EV_BattChargeMinToAllowTorque = 10;
            EV_BattChargeMaxToAllowRegen = 90;
            EV_MaxPosTorque = 150;
            EV_MaxNegTorque = 50;
            EV_DcDcFlags = new EV_DcDcFlags();
            EV_InverterModels = 0;
            EV_BmsModels = 1;
            EV_WaterPumpFlags = new EV_WaterPumpFlags();
            // The water pump maximum of 42 sits 12 above its minimum of 30.
            EV_WaterPumpMaxTemp = 42;
            EV_WaterPumpMinTemp = 30;
            EV_EnablaDisplayFlags = new EV_EnablaDisplayFlags();
            // The DCDC voltage window runs from 115 to 136.
            EV_DCDCMinHVBatSOC = 50;
            EV_DCDCMinVoltage = 115;
            EV_DCDCMaxVoltage = 136;
            EV_MovingAverageSampleQty = 32;
            EV_MovingAverageSampleTimeMs = 20;
            EV_CreepingTorqueLimit = 300;
            EV_CreepingSpeedTarget = 10;
            EV_CreepingRPMTarget = 500;
            EV_CreepingFlags = new EV_CreepingFlags();
            EV_CreepingPID_Proportional = 100;
            EV_CreepingPID_Integral = 100;
            EV_CreepingPID_Derivative = 100;
            EV_ReverseCtrlFlags = new EV_ReverseCtrlFlags();
            EV_ServoBrakeFlags = new EV_ServoBrakeFlags();
            EV_ReverseTorqueLimit = 300;
            EV_ReverseSpeedTarget = 10;
            EV_ReverseRPMTarget = 500;
            EV_ReverseSpeedToAllowDirectionChange = 3;
            EV_ReversePID_Proportional = 100;
            EV_ReversePID_Integral = 100;
            EV_ReversePID_Derivative = 100;
            // ServoBrakePressHi -1.0 is more negative than ServoBrakePressLo -0.5.
            ServoBrakePressLo = -0.5;
            ServoBrakePressHi = -1.0;
            ServoBrakeTimeBeforePedalRelease = 10;
            EV_BrakeLightFlags = new EV_BrakeLightFlags();
            BrakelightEvRegenHi = 10;
            BrakelightEvRegenLo = 1;
            EV_TailLightFlags = new EV_TailLightFlags();
            EV_Flags = new EV_Flags();
            EV_Creeping_RampupTime = 500;
            EV_ObcModels = 0;
            // The fixed DCL of 500 is twice the fixed CCL of 250.
            EV_BattFixedDCL = 500;
            EV_BattFixedCCL = 250;
            EV_PrechargeTime = 2000;
            EV_TorquePer_PWM_Out_Freq = 1000;
            EV_AuxOutFlags1 = new EV_AuxOutFlags1();
            EV_PowertrainMaxPower = 20;
            EV_BatteryEnergy_kWh = 25;
            EV_AlertasFlags = new EV_AlertasFlagsType();
            EV_RegenSPDTrigger = 0;
            EV_TorqueMinTPS = 5;
            EV_DCDC_DCL_Min = 1;
            // EV_BatteryNomVoltage 125 is the midpoint of the 100 minimum and 150 maximum: (100 +
            // 150) / 2 = 125.
            EV_BatteryMinVoltage = 100;
            EV_BatteryMaxVoltage = 150;
            EV_BatteryNomVoltage = 125;
            EV_ServobrakeSafeWorkPress = -0.2;
            EV_BrakeBoostHiPressAlert = -0.1;
            EV_BrakeBoostPressDeltaAlert = -0.1;
            EV_BrakeBoostTimeDeltaAlert = 5;
            EV_HV_Batt_OCV_Max = 76.8;
            EV_HV_Batt_OCV_Min = 68.4;
            EV_HV_Batt_Capacity = 3.24;
            EV_HV_Batt_ChargeCapacity = 0.2;
            TCU_Torque_Max = 630;
            AuxOutFlags8 = new AuxOutFlags8Type();
            ThreStep_RollStart_RPMRange = 0;
            AutoGearbox_Gear_Min_Timer_DownShift = 0.5;
            AutoGearbox_Transbrake_GearSelect = 1;
            AutoGearBox_Timers_Table = new AutoGearBox_Timer_Table();

            ElecBlowOff_DeltaTPS_Neg = -20;
            ElecBlowOff_DeltaTPS_Pos = 20;
            ElecBlowOff_MAP_ToAct = 0;
            ElecBlowOff_Tmr = 5;

            // The three DialBoard channels start at 255 each, and the three back-color channels at
            // 0 each.
            DialBoard_Blue = 255;
            DialBoard_Red = 255;
            DialBoard_Green = 255;

            DialBoard_BackColor_Blue = 0;
            DialBoard_BackColor_Red = 0;
            DialBoard_BackColor_Green = 0;

            GCM_Stgage_Force_Forward = 4;
            GCM_Stgage_Force_backward = 1;
            GCM_Stgage_Gain = 1500;

            MainRelay_Time = 32;

            // WMI_Tps_Out_0 10 and WMI_Tps_Out_100 60, with WMI_RPM_Min 2000 below WMI_RPM_Max
            // 4000. Every off delay and ramp starts at 0.
            WMI_Tps_Out_0 = 10;
            WMI_Tps_Out_100 = 60;
            WMI_Tps_Min_Out = 60;
            WMI_Pump_Freq_PWM = 25;
            WMI_2Step_PWM = 60;
            WMI_2Step_Enrich = 0;
            WMI_2Step_Retard = 0;
            WMI_RPM_Min = 2000;
            WMI_RPM_Max = 4000;
            WMI_Return_Ramp_Time = 1;
            WMI_Return_Ramp_Pwm = 60;
            WMI_Inj_OFF_Delay = 0.00;
            WMI_Inj_OFF_Ramp = 0.00;
            WMI_Ign_Stage_Delay = 0.00;
            WMI_Ign_OFF_Ramp = 0.00;
            WMI_Ign_OFF_Delay = 0.00;
            WMI_EngineTemp_Min_Prot = 50;
            WMI_AirTemp_Min_Prot = 70;
            WMI_EgtTemp_Min_Prot = 350;
            GCM_TPS_Min_AtmUpshift = 10;
            GCM_TPS_Min_PowerRed_UpShift = 10;
            GCM_RPM_Min_PowerRed_UpShift = 2000;
            GCM_RPM_Min_PowerRed_DnShift = 2000;
            Blip_EtcClose_Table = new Blip_EtcClose_Table();

            // Each header holds four ascending values. The table objects beside them are created
            // separately, and nothing here checks that a table matches its four-entry header.
            Blip_EtcCloseHeader = new double[4] { 0, 25, 70, 100 };
            Blip_EtcOpen_Table = new Blip_EtcOpen_Table();
            Blip_EtcOpenHeader = new double[4] { 1000, 3000, 5000, 8000 };
            FuelDiffPressureReference = 3;
            TCU_GCM_Cut_Trg = 60;

            // EGate_Overload_PWM 800 sits 100 below EGate_Max_PWM 900.
            EGate_Overload_PWM = 800;
            EGate_Overload_Time = 30;
            EGate_Max_PWM = 900;

            Blip_Act_Delay = 0;
            AutoGearBox_Hold_Corr_Table = new AutoGearBox_Hold_Corr_Table();

            Boost3BladeQtde = 14F;
            Boost3RPMDivider = 8F;
            Boost4BladeQtde = 14F;
            Boost4RPMDivider = 8F;
            Blip_Delay_Table = new Blip_Delay_Table();
            AutoGearBox_Gear_Config_Table = new AutoGearBox_Gear_Config_Table();
            AutoGearBox_High_Load = 100;
            AutoGearBox_Low_Load = 0;
            AutoGearBox_GearShift_Config_Up_Table = new AutoGearBox_GearShift_Config_Table();
            AutoGearBox_GearShift_Config_Dn_Table = new AutoGearBox_GearShift_Config_Table();
            AutoGearBox_Vitual_Clutch_Table = new AutoGearboxOut_Generic_Config();
            AutoGearBox_Vitual_Handbrake_Table = new AutoGearboxOut_Generic_Config();
            AutoGearboxOut_Interm_Map_Up_Full = new AutoGearboxOutIntermMapFull();
            AutoGearboxOut_Interm_Map_Dn_Full = new AutoGearboxOutIntermMapFull();
            Intermed_InputShaft_1_Teeths = 60.00;
            Intermed_InputShaft_2_Teeths = 60.00;
            // The array is zero-filled when allocated, and each of the ten entries is then set to
            // 1. If its length grows, the extra entries stay 0 unless matching assignments are
            // added.
            AutoGearBox_Launch_Gear_Seq_Table = new double[10];
            AutoGearBox_Launch_Gear_Seq_Table[0] = 1;
            AutoGearBox_Launch_Gear_Seq_Table[1] = 1;
            AutoGearBox_Launch_Gear_Seq_Table[2] = 1;
            AutoGearBox_Launch_Gear_Seq_Table[3] = 1;
            AutoGearBox_Launch_Gear_Seq_Table[4] = 1;
            AutoGearBox_Launch_Gear_Seq_Table[5] = 1;
            AutoGearBox_Launch_Gear_Seq_Table[6] = 1;
            AutoGearBox_Launch_Gear_Seq_Table[7] = 1;
            AutoGearBox_Launch_Gear_Seq_Table[8] = 1;
            AutoGearBox_Launch_Gear_Seq_Table[9] = 1;
            // TimeBased_Engine_Shut_Off is the last default; properties not assigned in this
            // constructor keep their type's default value.
            TimeBased_Engine_Shut_Off = 4.50;


        }
    }
}
