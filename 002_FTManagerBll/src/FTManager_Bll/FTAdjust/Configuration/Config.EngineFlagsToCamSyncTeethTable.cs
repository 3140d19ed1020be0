/*
 * Declares, as one part of the partial class Config, the public auto-implemented properties that
 * hold one full configuration: numbers, enums, arrays, table objects and nested flag or setting
 * objects. None of these properties runs any logic. Each getter returns whatever its setter last
 * stored, and until something assigns it, each property holds its type's default. That means
 * reference-typed tables, flag objects and arrays start as null, numbers start at zero and bools
 * start as false. Objects marked with ExpandableObjectConverter show as expandable nodes in a
 * property grid that uses System.ComponentModel type conversion, so their own members can be
 * edited in place.
 */
using System;
using System.ComponentModel;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;


using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;

using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.IOSensors.IN;

namespace FTManager_Bll.FTAdjust.Configuration
{
    public partial class Config
    {
        #region properties
        /// <summary>
        /// ExpandableObjectConverter lets a property grid expand this flags object into its own
        /// editable properties instead of showing a single text value. Because the attribute sits
        /// on the property, it applies only here. The same flags type shown through another
        /// property would not expand unless that property, or the type itself, carries a converter
        /// too.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public EngineFlagsType EngineFlags { get; set; }
        /// <summary>
        /// A reference-typed table with no initializer, so it is null on a freshly constructed
        /// Config. Code that reads it before a loader or caller assigns one must handle null.
        /// Assigning a table stores a reference to it, so later edits made through any other holder
        /// of that same table are visible here too.
        /// </summary>
        public InjectionAngleTable InjAngleTable { get; set; }
        /// <summary>
        /// Stored as a double, so fractional values are kept exactly as assigned, with no rounding
        /// or range check in the setter. A negative or NaN value is accepted as readily as a
        /// positive one.
        /// </summary>
        public double RotaryTimeSplit { get; set; }
        public int HardCutRPM { get; set; }
        public IgnitionAngleTable IgnAngleTable { get; set; }
        /// <summary>
        /// A plain int with no validation: zero, negative or very large counts are all stored
        /// unchanged. Nothing in this class ties it to the length of FiringOrder or to any table
        /// size, so callers that rely on such a match must keep it themselves.
        /// </summary>
        public int NoCilindros { get; set; }
        /// <summary>
        /// An enum-typed property defaults to the enum value whose underlying number is 0. It also
        /// accepts any integer cast to the enum, even one that matches no named member, so code
        /// that switches on it should have a default branch.
        /// </summary>
        public PredefRefSyncSensorEnum WheelType { get; set; }
        /// <summary>
        /// WheelTeeth and GapTeeth are independent ints. The setter does not check that GapTeeth is
        /// smaller than WheelTeeth or that either is positive, so a value pair such as 60 and 2 is
        /// stored the same way as 0 and 5.
        /// </summary>
        public int WheelTeeth { get; set; }
        public int GapTeeth { get; set; }
        public double AdditionalToothAngle { get; set; }
        public double GapThreshold { get; set; }
        public double TeethOneAlignment { get; set; }
        /// <summary>
        /// Another reference-typed table that starts as null. Replacing it swaps the whole object.
        /// Changing a member of it instead alters the shared instance that every holder of the
        /// reference sees.
        /// </summary>
        public WheelGapSetupTable WheelGapTable { get; set; }
        /// <summary>
        /// The type is written with the FlagsType prefix even though that namespace is imported
        /// above. The prefix resolves through the enclosing FTManager_Bll.FTAdjust.Configuration
        /// namespace to the same FlagsType namespace.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public FlagsType.EditionModeFlagsType EditionModeFlags { get; set; }
        public double MaxPress { get; set; }
        public int MaxRPM { get; set; }
        public int StartRPM { get; set; }
        public int TwoStepCutRPM { get; set; }
        public double TwoStepTPSRetard { get; set; }
        public double TwoStepIgnDeg { get; set; }
        public double TwoStepEnrich { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public LaunchControlFlagsType LaunchControlFlags { get; set; }
        public int BankAOutNum { get; set; }
        public int BankBOutNum { get; set; }
        /// <summary>
        /// Arrays are reference types, so the getter hands out the stored array itself, not a copy.
        /// For example, after cfg.FiringOrder[0] = 3, every piece of code holding that array sees 3
        /// at index 0. The property accepts an array of any length, or null, which is its default.
        /// </summary>
        public int[] FiringOrder { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ThrottleEtcFlagsType ThrottleEtcFlags { get; set; }
        public double ETC_MaxTpsOpen { get; set; }
        /// <summary>
        /// The ETC_1 and ETC_2 gains are ints, unlike the double gains used for the lambda loop
        /// further down. Storing 1.5 here needs an explicit cast, and (int)1.5 truncates toward
        /// zero to 1, so any fractional gain is lost.
        /// </summary>
        public int ETC_1_KP { get; set; }
        public int ETC_1_KI { get; set; }
        public int ETC_1_KD { get; set; }
        public int ETC_Code { get; set; }
        public int ETC_2_KP { get; set; }
        public int ETC_2_KI { get; set; }
        public int ETC_2_KD { get; set; }


        /// <summary>
        /// The Borb and Pedal values come in Max/Min pairs, but each is an independent double.
        /// Nothing here rejects a Min greater than its Max, so any code that computes a span such
        /// as Max minus Min can get zero or a negative result if the pair is inverted.
        /// </summary>
        public double Borb1AMax { get; set; }
        public double Borb1AMin { get; set; }
        public double Borb1BMax { get; set; }
        public double Borb1BMin { get; set; }
        public double Borb2AMax { get; set; }
        public double Borb2AMin { get; set; }
        public double Borb2BMax { get; set; }
        public double Borb2BMin { get; set; }
        public double PedalAMax { get; set; }
        public double PedalAMin { get; set; }
        public double PedalBMax { get; set; }
        public double PedalBMin { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public IdleFlagsType IdleFlags { get; set; }
        public int MaxStep { get; set; }
        public int IdlePWMFrequency { get; set; }
        public int IdleReactionLevel { get; set; }
        public double IdleIgnMax { get; set; }
        public double IdleIgnMin { get; set; }
        public double FastInjDeltaMaxTps_0 { get; set; }
        public double FastInjDeltaMaxTps_50 { get; set; }
        public double FastInjColdPercent { get; set; }

        /// <summary>
        /// These doubles are plain storage with no clamping, so out-of-range or negative values
        /// pass straight through to whatever code consumes them.
        /// </summary>
        public double StartUpIgnition { get; set; }
        public double StartUpInjectionTpsMax { get; set; }
        public double InjDeadTime_A { get; set; }
        public double InjDeadTime_B { get; set; }
        public double GearChangeOutRPM { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AuxOutFlagsType AuxOutFlags { get; set; }

        /// <summary>
        /// The _1 and _2 sets mirror each other property for property. Each one is stored
        /// separately, so changing one set never changes the other.
        /// </summary>
        public double EletroHiTemp_1 { get; set; }
        public double EletroLoTemp_1 { get; set; }
        public double EletroFuelComp_1 { get; set; }
        public double EletroHiTemp_2 { get; set; }
        public double EletroLoTemp_2 { get; set; }
        public double EletroFuelComp_2 { get; set; }
        public double MapOutputHi { get; set; }
        public double MapOutputLo { get; set; }




        /// <summary>
        /// Bias and peak values are stored as separate doubles. The low-peak variants, WheelPeakLo
        /// and CamPeakLo, are declared much further down the class rather than next to these.
        /// </summary>
        public double WheelBias { get; set; }
        public double WheelPeak { get; set; }
        public double CamBias { get; set; }
        public double CamPeak { get; set; }
        public double InjCylTrim_LoMap { get; set; }
        public double InjCylTrim_HiMap { get; set; }
        /// <summary>
        /// Property names are used exactly as declared. Renaming any of them changes the public
        /// member name that every caller and any name-based binding, such as a property grid,
        /// refers to.
        /// </summary>
        public double AC_DeligarAcimaDe_TPS { get; set; }
        public double AC_DeligarAbaixoDe_RPM { get; set; }
        public double AC_DeligarAcimaDe_RPM { get; set; }
        public double AC_Enrich { get; set; }
        public double AC_Delay { get; set; }
        public double VTEC_AcionarAbaixoDe_RPM { get; set; }
        public double VTEC_AcionarAcimaDe_RPM { get; set; }
        public double Boost_TpsOut_0 { get; set; }
        public double Boost_TpsOut_100 { get; set; }
        public int Boost_PWM { get; set; }
        public double TwoStepCutLag_RPM { get; set; }
        public double CutOff_RPM { get; set; }
        public double CutOff_Delay { get; set; }
        public double Nitro_TpsOut_0 { get; set; }
        public double Nitro_TpsOut_100 { get; set; }
        public int Nitro_PWM { get; set; }
        public double Nitro_TempMin { get; set; }
        public double Burnout_CutRPM { get; set; }
        public double Burnout_LimitRPM { get; set; }
        public double Burnout_IgnDeg { get; set; }
        public double Burnout_Enrich { get; set; }
        public double Burnout_DisableRPM { get; set; }

        /// <summary>
        /// An int, so whole numbers only. Unlike MaxRPM and HardCutRPM, which are also ints,
        /// several other limits such as CutOff_RPM are doubles. Mixing them in arithmetic promotes
        /// the int to double.
        /// </summary>
        public int SecureRPMLimit { get; set; }
        public double BOOST_IncreaseButtonValue { get; set; }
        /// <summary>
        /// Qualified with its Alertas namespace prefix, which resolves through the enclosing
        /// Configuration namespace to the same type the Alertas using directive imports.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Alertas.AlertasFlagsType AlertasFlags { get; set; }
        public double IdlePositionReference { get; set; }
        public double IdleLoadPosComp { get; set; }
        public double IdleLoadRPMComp { get; set; }
        public double IdleLoadAdvanceComp { get; set; }
        /// <summary>
        /// The idle PID gains are ints, so fractional gains cannot be stored. Other PID-style sets
        /// in this class, such as the LambdaClosedLoop, TractionCtrl and Wstgt gains, are doubles.
        /// </summary>
        public int IdlePID_KP { get; set; }
        public int IdlePID_KI { get; set; }
        public int IdlePID_KD { get; set; }
        public double IdleTargetAproachRate { get; set; }
        public double IdleRPMDeadBand { get; set; }
        public double IdleMaxDeltaTargetRpm { get; set; }
        public double IdleBoundaryCtrlRpm { get; set; }
        public double AuxOutIdleStartUp { get; set; }
        public double AuxOutIdleTemp { get; set; }
        public double AuxOutIdleRPM { get; set; }
        public double AuxOutIdleRPMRetry { get; set; }
        public double AuxOutIdleEnrich { get; set; }
        public double IdleControlSpeed { get; set; }
        public double IdleEletro1LoadComp { get; set; }
        public double IdleEletro2LoadComp { get; set; }
        public double IgnSystemDelay { get; set; }


        /// <summary>
        /// The WheelFront, WheelRear and DriveShaft dimension groups use the same shape of
        /// properties, but each is a separate double. The tooth counts are doubles here too, so
        /// they can hold non-integer values that nothing rejects.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public WheelFlagsType WheelFlags { get; set; }
        public double WheelFrontTeeths { get; set; }
        public double WheelFrontWidth { get; set; }
        public double WheelFrontHeight { get; set; }
        public double WheelFrontRim { get; set; }
        public double WheelFrontSlickHeight { get; set; }
        public double WheelRearTeeths { get; set; }
        public double WheelRearWidth { get; set; }
        public double WheelRearHeight { get; set; }
        public double WheelRearRim { get; set; }
        public double WheelRearSlickHeight { get; set; }
        public double DriveShaftTeeths { get; set; }
        public double Boost1BladeQtde { get; set; }
        public double Boost1RPMDivider { get; set; }
        public double Boost2BladeQtde { get; set; }
        public double Boost2RPMDivider { get; set; }
        public double DriveShaftRatio { get; set; }
        public double DriveShaftWheelWidth { get; set; }
        public double DriveShaftWheelHeight { get; set; }
        public double DriveShaftWheelRim { get; set; }
        public double DriveShaftWheelSlickHeight { get; set; }


        public double InputShaftTeeths { get; set; }
        /// <summary>
        /// Per-gear arrays such as GearRPMDrop and GearSpeedRatio are not sized or linked to
        /// GearQtde. An array shorter than the gear count makes an indexed read past its end throw
        /// IndexOutOfRangeException. A null array throws NullReferenceException when indexed.
        /// </summary>
        public double[] GearRPMDrop { get; set; }
        public double GearChangeDelay { get; set; }
        public double GearLaunchDelay { get; set; }
        public double[] GearSpeedRatio { get; set; }
        public double GearChangeRetardTPS { get; set; }


        public double IgnMaxTiming { get; set; }
        public double IgnMinTiming { get; set; }
        /// <summary>
        /// GearRamps is a reference-typed table that starts as null, like the other table
        /// properties.
        /// </summary>
        public GearRampTable GearRamps { get; set; }
        public double ThreeStepStartPress { get; set; }
        public double ThreeStepCutRPM { get; set; }
        public int GearQtde { get; set; }
        public double ThreeStepCutLag_RPM { get; set; }
        public double ThreeStepTPSRetard { get; set; }
        public double ThreeStepIgnDeg { get; set; }
        public double ThreeStepEnrich { get; set; }
        public double TwoStepStartVelocity { get; set; }
        public double[] GearAnalogLevels { get; set; }
        public double WheelPeakLo { get; set; }
        public double CamPeakLo { get; set; }
        public double[] ShiftAlertOutRpmGear { get; set; }
        public double ShiftAlertOutFirstGearTime { get; set; }
        /// <summary>
        /// ProNitro_Stages is an int count. The per-stage arrays ProNitro_Stages_EN,
        /// ProNitroInjStagesDelay, ProNitroIgnStagesDelay and ProNitroReturnDelay are separate
        /// properties whose lengths are not checked against it.
        /// </summary>
        public int ProNitro_Stages { get; set; }
        public double LambdaClosedLoop_Temp { get; set; }
        public double LambdaClosedLoop_KP { get; set; }
        public double LambdaClosedLoop_KI { get; set; }
        public double LambdaClosedLoop_KD { get; set; }
        public double LambdaClosedLoop_CutTarget { get; set; }
        public double InjBankA_TotalFlow { get; set; }
        public double InjBankB_TotalFlow { get; set; }
        public double LambdaClosedLoop_LoopTime { get; set; }
        public double LambdaClosedLoop_RpmInf { get; set; }
        public double LambdaClosedLoop_RpmSup { get; set; }
        /// <summary>
        /// FuelType defaults to the FuelTypeEnum member with value 0 until it is set, because enum
        /// fields are zero-initialized.
        /// </summary>
        public FuelTypeEnum FuelType { get; set; }
        public double ShiftAlertRPM { get; set; }
        public double[] ShiftAlertRpmGear { get; set; }
        public double LambdaClosedLoop_RangeDivider { get; set; }
        public double LambdaClosedLoop_TpsIdleTarget { get; set; }
        /// <summary>
        /// The enum type is nested inside InSensor, which comes from the IOSensors.IN namespace
        /// imported above. It defaults to that enum's zero value.
        /// </summary>
        public InSensor.MeasureTypeEnum TwoStepSensor { get; set; }
        public double TwoStepSensorValue { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public FlagsType.ProNitroFlagsType ProNitroFlags { get; set; }
        public double ProNitroTpsOnAbove { get; set; }
        public double ProNitroTpsOffBelow { get; set; }
        public double[] ProNitroInjStagesDelay { get; set; }
        public double[] ProNitroIgnStagesDelay { get; set; }


        public double IdlePositionReferenceHot { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AuxOutFlags2Type AuxOutFlags2 { get; set; }
        public double GearRpmDropTimeout { get; set; }
        public double TimeBasedOutput_Time { get; set; }
        public double TimeBasedOutput_Pulse { get; set; }
        public double TimeBasedOutput_RPM { get; set; }
        public double TimeBasedOutput_TPS { get; set; }
        public double TimeBasedOutput_DriveShaft { get; set; }
        public double TimeBasedOutput_Speed { get; set; }
        public double MapOutput_RPM { get; set; }
        public double MapOutput_TPS { get; set; }
        public double Nitro2StepPWM { get; set; }
        public double Boost2StepPWM { get; set; }
        public double GearChangeTpsEnrich { get; set; }
        public double Nitro2StepEnrich { get; set; }
        public double Nitro2StepRetard { get; set; }
        public double NitroRpmMin { get; set; }
        public double NitroRpmMax { get; set; }
        public double NitroRetRampTime { get; set; }
        public double GearChangeOut_Time { get; set; }
        public double GearChangeOut_Pulse { get; set; }
        public double[] ProNitroReturnDelay { get; set; }
        public double CamSyncPosition { get; set; }
        public double WheelieRetardStageHeight { get; set; }
        public double WheelieRetardStageYawrate { get; set; }
        public double WheelieRetardStageRetard { get; set; }
        public double WheelieRetardStageRetRamp { get; set; }
        public double WheelieCutStageHeight { get; set; }
        public double WheelieCutStageYawrate { get; set; }
        public double WheelieCutStageDuration { get; set; }
        public double NitroInjOffDelay { get; set; }
        public double NitroInjOffRamp { get; set; }
        public double NitroIgnOffDelay { get; set; }
        public double NitroIgnOffRamp { get; set; }
        public double IgnitionMaxCutLevel { get; set; }
        public double IgnitionMaxCutRange { get; set; }
        public double NitroInjStartDelay { get; set; }
        public double NitroIgnStartDelay { get; set; }
        public double CrankShaftRevLimiterRpmRange { get; set; }
        public double DriveShaftRevLimiterRpmRange { get; set; }
        public double DriveShaftSpdLimiterSpdRange { get; set; }
        public double CrankShaftRevRetardRpmRange { get; set; }
        public double TwoStepLockTime { get; set; }
        public double TwoStepLockRpmMin { get; set; }
        public double TwoStepMaxCutLevel { get; set; }
        public double TwoStepMaxCutRange { get; set; }


        /// <summary>
        /// These Wstgt values include several alternative targets for different modes, each stored
        /// on its own. No code here chooses between them or checks that one is below another.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public InjLambdaSensorsFlagsType InjLambdaSensorsFlags { get; set; }
        public double GearChangeOut_PowerRed_Delay { get; set; }
        public double GearChangeOut_PowerRed_Duration { get; set; }
        public double GearChangeOut_PowerRed_Timing { get; set; }
        public double GearChangeOut_PowerRed_CutLevel { get; set; }
        public double Wstgt_Target_Single { get; set; }
        public double Wstgt_MinTPS_Value { get; set; }
        public double Wstgt_MinMAP_Value { get; set; }
        public double Wstgt_Progout_MinTPS { get; set; }
        public double Wstgt_Progout_MaxTPS { get; set; }
        public double Wstgt_Off_Delay { get; set; }
        public double Wstgt_Target_Burnout { get; set; }
        public double Wstgt_Target_TwoStep { get; set; }
        public double Wstgt_Target_ThreeStep { get; set; }
        public double Wstgt_Boostp_Increment { get; set; }
        public int Wstgt_Output_Freq { get; set; }
        public double Wstgt_P_Gain { get; set; }
        public double Wstgt_I_Gain { get; set; }
        public double Wstgt_D_Gain { get; set; }
        public double Wstgt_Co2Bottle_Press { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public WstgtFlagsType WstgtFlags { get; set; }
        public double Wstgt_Max_MapPress { get; set; }
        public double Wstgt_Max_MapPress_TwoStep { get; set; }
        public double GearCtrl_MinTps_Val { get; set; }
        /// <summary>
        /// The GearCtrl cut arrays are three parallel arrays. Keeping them the same length, so that
        /// one index refers to one gear across all three, is left to whoever assigns them.
        /// </summary>
        public double[] GearCtrl_Cut_Duration { get; set; }
        public double[] GearCtrl_Cut_Ign { get; set; }
        public double[] GearCtrl_Cut_Level { get; set; }
        public double GearDetect_Stgage_Gain { get; set; }
        public double GearDetect_Stgage_Lock_Time { get; set; }
        public double GearDetect_Stgage_Force_Forward { get; set; }
        public double GearDetect_Stgage_Force_Backwrd { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AuxOutFlags3Type AuxOutFlags3 { get; set; }
        public double TwoStep_Lauch_Delay { get; set; }
        public double TransbreakPulse_PWM { get; set; }
        public double TransbreakPulse_FREQ { get; set; }
        public double ALERT_EGT_HI_VAL { get; set; }
        public double ALERT_EGT_LO_VAL { get; set; }
        /// <summary>
        /// A bool array whose elements start as false once it is allocated. The property itself
        /// starts as null, so reading an element needs an assigned array first.
        /// </summary>
        public bool[] ProNitro_Stages_EN { get; set; }
        public double Accelerometer_Gain { get; set; }
        public double GenPwmOut_MapMin_Val { get; set; }
        public double WSTGT_Target_Fast_Single { get; set; }
        public double[] WSTGT_Target_Fast_Gear { get; set; }
        public double FuelPump_Pulse_Time { get; set; }
        public double RPMBasedOut_RPM_Value { get; set; }
        public double WSTGT_Target_PreLaunch { get; set; }
        /// <summary>
        /// Accel_Filter_Level uses AccelFilterEnum and, like the other enum properties, starts at
        /// that enum's zero value.
        /// </summary>
        public AccelFilterEnum Accel_Filter_Level { get; set; }
        public double DiffCtrl_Speed_Max { get; set; }
        public double LineLock_FREQ { get; set; }
        public double CamSync_Teeth_Window { get; set; }
        public bool[] Adjust_Changer_EN { get; set; }
        /// <summary>
        /// GearChangeOut_PowerRed_Dur, _Ign and _Cut are arrays that sit beside the scalar
        /// GearChangeOut_PowerRed_Duration, _Timing and _CutLevel properties declared earlier. The
        /// two forms are stored independently and never synchronised.
        /// </summary>
        public double[] GearChangeOut_PowerRed_Dur { get; set; }
        public double[] GearChangeOut_PowerRed_Ign { get; set; }
        public double[] GearChangeOut_PowerRed_Cut { get; set; }
        public double[] GearDetect_Delay { get; set; }
        public double PitLimit_Speed_Value { get; set; }
        public double PitLimit_Cut_Value { get; set; }
        public double PitLimit_Etc_Max { get; set; }
        public double Map_Average_Samples { get; set; }
        public double Map_DigFilter_FC { get; set; }
        public double Map_DigFilter_QFactor { get; set; }
        public double Transbreak_Timeout_Value { get; set; }
        public double Transbreak_AddSafe_Attempts { get; set; }
        public double Transbreak_AddSafe_PWM { get; set; }
        public int Eletro1_PWM_Freq { get; set; }
        public double Eletro1_PWM_Duty_AC { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AuxOutFlags4Type AuxOutFlags4 { get; set; }
        public double Inj_Lambda_FastProt_Time { get; set; }
        public double Speed_Wheel_Lock { get; set; }
        /// <summary>
        /// Unlike the other flag objects, TractionCtrlFlags has no ExpandableObjectConverter on
        /// this property. How it shows in a property grid therefore depends only on any converter
        /// its own type declares.
        /// </summary>
        public TractionCtrlFlagsType TractionCtrlFlags { get; set; }
        public double TractionCtrl_RPM_Min { get; set; }
        public double TractionCtrl_Slip_Min { get; set; }
        public double TractionCtrl_Speed_Min { get; set; }
        public double TractionCtrl_Speed_Max { get; set; }
        public double TractionCtrl_GearChange_Lock { get; set; }
        public double TractionCtrl_ValidLaunch_Lock { get; set; }
        public double TractionCtrl_Tables_Qtty { get; set; }
        public double[] TractionCtrl_Analog_Levels { get; set; }
        public double TractionCtrl_Reaction_Level { get; set; }
        public double TractionCtrl_ActMax_Retard { get; set; }
        public double TractionCtrl_ActMax_Cut { get; set; }
        public double TractionCtrl_ActMax_ETC { get; set; }
        public double TwoStep_Max_ETC { get; set; }
        /// <summary>
        /// The eight generic outputs are separate properties rather than an array, so code that
        /// walks all of them must name each one. They carry no expandable converter here and each
        /// starts as null.
        /// </summary>
        public GenericOutputFlagsType GenericOutput_1 { get; set; }
        public GenericOutputFlagsType GenericOutput_2 { get; set; }
        public GenericOutputFlagsType GenericOutput_3 { get; set; }
        public GenericOutputFlagsType GenericOutput_4 { get; set; }
        public GenericOutputFlagsType GenericOutput_5 { get; set; }
        public GenericOutputFlagsType GenericOutput_6 { get; set; }
        public GenericOutputFlagsType GenericOutput_7 { get; set; }
        public GenericOutputFlagsType GenericOutput_8 { get; set; }
        public double Idle_Start_Pos_Ref_Cold_ETC { get; set; }
        public double Idle_Start_Pos_Ref_Hot_ETC { get; set; }
        public double TractionCtrl_Cut_P { get; set; }
        public double TractionCtrl_Cut_I { get; set; }
        public double TractionCtrl_Cut_D { get; set; }
        public double TractionCtrl_Ret_P { get; set; }
        public double TractionCtrl_Ret_I { get; set; }
        public double TractionCtrl_Ret_D { get; set; }
        public double TractionCtrl_ETC_P { get; set; }
        public double TractionCtrl_ETC_I { get; set; }
        public double TractionCtrl_ETC_D { get; set; }
        public double TractionCtrl_PID_Loop_Time { get; set; }
        public double ThreeStep_LockTime { get; set; }
        public double ThreeStep_LockRPM_Min { get; set; }
        public double TwoStep_Ret_Level { get; set; }
        public double TwoStep_Ret_Range { get; set; }
        public double TwoStep_Ret_Limit { get; set; }
        public double GearDetect_Analog_Window { get; set; }
        public double FlexFuel_Safe_Mixture { get; set; }
        public double Flow_Pump_A_K { get; set; }
        public double Flow_Pump_B_K { get; set; }
        public double Flow_Return_A_K { get; set; }
        public double Flow_Return_B_K { get; set; }
        /// <summary>
        /// Eight independently assignable MechFuelStage objects, each marked expandable for a
        /// property grid. Any of them can be null while the others are set, so code that visits all
        /// eight should check each one.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MechFuelStage MechFuelStage_1 { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MechFuelStage MechFuelStage_2 { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MechFuelStage MechFuelStage_3 { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MechFuelStage MechFuelStage_4 { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MechFuelStage MechFuelStage_5 { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MechFuelStage MechFuelStage_6 { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MechFuelStage MechFuelStage_7 { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MechFuelStage MechFuelStage_8 { get; set; }
        public double InjFast_TPS_DeadZone { get; set; }
        public double InjDecay_TPS_DeadZone { get; set; }
        public double GearChangeout_LastGear_Timeout { get; set; }
        public double Nitro2_TpsOut_0 { get; set; }
        public double Nitro2_TpsOut_100 { get; set; }
        public int Nitro2_PWM { get; set; }
        public double Nitro2_Temp_Min { get; set; }
        public double Nitro2_2stepPWM { get; set; }
        public double Nitro2_2stepEnrich { get; set; }
        public double Nitro2_2stepRetard { get; set; }
        public double Nitro2_RpmMin { get; set; }
        public double Nitro2_RpmMax { get; set; }
        public double Nitro2_RetRampTime { get; set; }
        public double Nitro2_InjOffDelay { get; set; }
        public double Nitro2_InjOffRamp { get; set; }
        public double Nitro2_IgnOffDelay { get; set; }
        public double Nitro2_IgnOffRamp { get; set; }
        public double Nitro2_InjStartDelay { get; set; }
        public double Nitro2_IgnStartDelay { get; set; }
        public double GearController_Launch_Block { get; set; }
        /// <summary>
        /// The four VVTISettings properties share one type but hold separate instances once
        /// assigned. Assigning the same object to two of them would make edits through one visible
        /// through the other.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public VVTISettings VVTI_Intake_1 { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public VVTISettings VVTI_Exaust_1 { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public VVTISettings VVTI_Intake_2 { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public VVTISettings VVTI_Exaust_2 { get; set; }
        /// <summary>
        /// Both flywheel tooth counts are doubles with no check for zero, so any consumer that
        /// divides by either of them must guard that case itself.
        /// </summary>
        public double FlyWheelRPM_Eng_Teeth { get; set; }
        public double FlyWheelRPM_Main_Teeth { get; set; }
        public double Blip_ETC_Opening { get; set; }
        public double Blip_Timeout { get; set; }
        /// <summary>
        /// The last table in the class. It is expandable in a property grid and starts as null,
        /// like the other reference-typed settings.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public CamSyncSetupTable CamSyncTeethTable { get; set; }
        #endregion
    }
}
