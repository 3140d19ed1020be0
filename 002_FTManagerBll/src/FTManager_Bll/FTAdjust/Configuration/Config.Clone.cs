/*
 * Produces a copy of a Config by building a new instance and assigning every member listed here
 * from the current one. Simple members are assigned directly. Nested settings objects, tables and
 * flag sets are copied through their own Clone methods. Arrays are copied element by element into
 * arrays the new instance already owns. The new object is built first, so all of these steps rely
 * on what the parameterless constructor has set up.
 */
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using System;

namespace FTManager_Bll.FTAdjust.Configuration
{
    public partial class Config
    {
        /// <summary>
        /// Metodo para copiar cada atributo da classe
        /// </summary>
        public object Clone()
        {
            // The parameterless constructor runs first, and every later line overwrites one of its
            // members. Each Array.Copy below writes into an array this constructor must already
            // have allocated, with at least as many elements as the source. A member that no line
            // here assigns keeps whatever value the constructor gives it, so a new member must
            // also get a line here to survive cloning.
            Config cfg = new Config();

            // The flags object is copied through its own Clone, so the copy is as deep as that
            // Clone makes it. Changing cfg.EngineFlags then does not touch this instance's flags.
            // The as operator gives null if Clone returns some other type. There is no null check,
            // so a null EngineFlags throws NullReferenceException and no copy is returned.
            cfg.EngineFlags = this.EngineFlags.Clone() as EngineFlagsType;
            // The injection angle table gets its own copy from its Clone and is not shared by
            // reference. Edits to the clone's table then stay out of the source configuration. The
            // cast rule above applies: any type other than Injection.InjectionAngleTable ends up
            // as null.
            cfg.InjAngleTable = this.InjAngleTable.Clone() as Injection.InjectionAngleTable;
            // A plain assignment copies the value itself for a value type, or only the reference
            // for a reference type. Every scalar line in this method works this way. No value is
            // converted, range-checked or validated.
            cfg.RotaryTimeSplit = RotaryTimeSplit;
            cfg.HardCutRPM = HardCutRPM;

            // The ignition angle table is copied the same way as the injection table above. This
            // keeps the two cloned tables independent of the source.
            cfg.IgnAngleTable = this.IgnAngleTable.Clone() as Ignition.IgnitionAngleTable;
            // The cylinder count and the wheel and gap tooth settings are copied as they stand. No
            // relation between them is checked, and a zero, or a gap count bigger than the tooth
            // count, carries over to the clone unchanged.
            cfg.NoCilindros = NoCilindros;
            cfg.WheelType = WheelType;
            cfg.WheelTeeth = WheelTeeth;
            cfg.GapTeeth = GapTeeth;
            cfg.AdditionalToothAngle = AdditionalToothAngle;
            cfg.GapThreshold = GapThreshold;

            cfg.TeethOneAlignment = TeethOneAlignment;
            // EditionModeFlags is cloned rather than shared. A flag toggled on the copy therefore
            // cannot show up in the source configuration.
            cfg.EditionModeFlags = this.EditionModeFlags.Clone() as EditionModeFlagsType;
            cfg.MaxPress = MaxPress;
            cfg.MaxRPM = MaxRPM;
            cfg.StartRPM = StartRPM;
            // The TwoStep values are copied one by one, with no check between them. The clone
            // keeps any combination the source holds, such as a cut RPM below StartRPM.
            cfg.TwoStepCutRPM = TwoStepCutRPM;
            cfg.TwoStepTPSRetard = TwoStepTPSRetard;
            cfg.TwoStepIgnDeg = TwoStepIgnDeg;
            cfg.TwoStepEnrich = TwoStepEnrich;
            // LaunchControlFlags is cloned through its own Clone. Like every flag-set line here
            // without a guard, it expects the source member to be non-null.
            cfg.LaunchControlFlags = this.LaunchControlFlags.Clone() as LaunchControlFlagsType;

            // WheelGapTable is cloned as a whole table. Its rows belong to the copy, not to the
            // source.
            cfg.WheelGapTable = this.WheelGapTable.Clone() as WheelGapSetupTable;

            // The bank output numbers are assigned as plain values. FiringOrder, just below, is
            // handled differently.
            cfg.BankAOutNum = BankAOutNum;
            cfg.BankBOutNum = BankBOutNum;
            // FiringOrder is copied into cfg's own array, so the two configurations never share
            // one array instance. For example, a source of length 4 fills cfg elements 0 to 3. If
            // cfg's array has 6 elements, elements 4 and 5 keep their constructor values. A null
            // source skips the copy. A null or shorter target makes Array.Copy throw.
            if (FiringOrder != null)
                Array.Copy(FiringOrder, cfg.FiringOrder, FiringOrder.Length);

            // ThrottleEtcFlags is cloned so that the clone's throttle flags can be edited on their
            // own.
            cfg.ThrottleEtcFlags = this.ThrottleEtcFlags.Clone() as ThrottleEtcFlagsType;
            // The two sets of KP, KI and KD gains, ETC_Code and ETC_MaxTpsOpen are copied value
            // for value, with no checks.
            cfg.ETC_1_KP = ETC_1_KP;
            cfg.ETC_1_KI = ETC_1_KI;
            cfg.ETC_1_KD = ETC_1_KD;
            cfg.ETC_Code = ETC_Code;
            cfg.ETC_2_KP = ETC_2_KP;
            cfg.ETC_2_KI = ETC_2_KI;
            cfg.ETC_2_KD = ETC_2_KD;
            cfg.ETC_MaxTpsOpen = ETC_MaxTpsOpen;

            // Each Max and Min pair is copied separately, and nothing checks that Max is at least
            // Min. The clone keeps whatever order the source had, even an inverted one.
            cfg.Borb1AMax = Borb1AMax;
            cfg.Borb1AMin = Borb1AMin;
            cfg.Borb1BMax = Borb1BMax;
            cfg.Borb1BMin = Borb1BMin;
            cfg.Borb2AMax = Borb2AMax;
            cfg.Borb2AMin = Borb2AMin;
            cfg.Borb2BMax = Borb2BMax;
            cfg.Borb2BMin = Borb2BMin;
            cfg.PedalAMax = PedalAMax;
            cfg.PedalAMin = PedalAMin;
            cfg.PedalBMax = PedalBMax;
            cfg.PedalBMin = PedalBMin;

            // IdleFlags is cloned. MaxStep, the PWM frequency, the reaction level and the idle
            // ignition bounds are then assigned directly.
            cfg.IdleFlags = this.IdleFlags.Clone() as IdleFlagsType;
            cfg.MaxStep = MaxStep;
            cfg.IdlePWMFrequency = IdlePWMFrequency;
            cfg.IdleReactionLevel = IdleReactionLevel;
            cfg.IdleIgnMax = IdleIgnMax;
            cfg.IdleIgnMin = IdleIgnMin;

            // These fast-injection, start-up and dead-time values are plain assignments, so zero
            // or negative values carry over unchanged.
            cfg.FastInjDeltaMaxTps_0 = FastInjDeltaMaxTps_0;
            cfg.FastInjDeltaMaxTps_50 = FastInjDeltaMaxTps_50;
            cfg.FastInjColdPercent = FastInjColdPercent;
            cfg.StartUpIgnition = StartUpIgnition;
            cfg.StartUpInjectionTpsMax = StartUpInjectionTpsMax;
            cfg.InjDeadTime_A = InjDeadTime_A;
            cfg.InjDeadTime_B = InjDeadTime_B;

            // AuxOutFlags is cloned here. The numbered variants AuxOutFlags2 to AuxOutFlags8,
            // further down, each get their own clone line, and only some of those lines check for
            // null first.
            cfg.AuxOutFlags = this.AuxOutFlags.Clone() as AuxOutFlagsType;
            // The two Eletro sets of high temperature, low temperature and fuel compensation are
            // copied as three separate pairs of fields. There is no array here.
            cfg.EletroHiTemp_1 = EletroHiTemp_1;
            cfg.EletroLoTemp_1 = EletroLoTemp_1;
            cfg.EletroFuelComp_1 = EletroFuelComp_1;
            cfg.EletroHiTemp_2 = EletroHiTemp_2;
            cfg.EletroLoTemp_2 = EletroLoTemp_2;
            cfg.EletroFuelComp_2 = EletroFuelComp_2;
            cfg.GearChangeOutRPM = GearChangeOutRPM;
            // The map output, wheel and cam bias and peak values are copied as they stand.
            // WheelPeakLo and CamPeakLo are copied later, on their own lines.
            cfg.MapOutputHi = MapOutputHi;
            cfg.MapOutputLo = MapOutputLo;
            cfg.WheelBias = WheelBias;
            cfg.WheelPeak = WheelPeak;
            cfg.CamBias = CamBias;
            cfg.CamPeak = CamPeak;

            // This run of air conditioning, VTEC, boost, cut-off, nitro and burnout values is made
            // up only of plain assignments. Nothing in it is cloned or null-checked.
            cfg.InjCylTrim_LoMap = InjCylTrim_LoMap;
            cfg.InjCylTrim_HiMap = InjCylTrim_HiMap;
            cfg.AC_DeligarAcimaDe_TPS = AC_DeligarAcimaDe_TPS;
            cfg.AC_DeligarAbaixoDe_RPM = AC_DeligarAbaixoDe_RPM;
            cfg.AC_DeligarAcimaDe_RPM = AC_DeligarAcimaDe_RPM;
            cfg.AC_Enrich = AC_Enrich;
            cfg.AC_Delay = AC_Delay;
            cfg.VTEC_AcionarAbaixoDe_RPM = VTEC_AcionarAbaixoDe_RPM;
            cfg.VTEC_AcionarAcimaDe_RPM = VTEC_AcionarAcimaDe_RPM;
            cfg.Boost_TpsOut_0 = Boost_TpsOut_0;
            cfg.Boost_TpsOut_100 = Boost_TpsOut_100;
            cfg.Boost_PWM = Boost_PWM;
            cfg.TwoStepCutLag_RPM = TwoStepCutLag_RPM;
            cfg.CutOff_RPM = CutOff_RPM;
            cfg.CutOff_Delay = CutOff_Delay;
            cfg.Nitro_TpsOut_0 = Nitro_TpsOut_0;
            cfg.Nitro_TpsOut_100 = Nitro_TpsOut_100;
            cfg.Nitro_PWM = Nitro_PWM;
            cfg.Nitro_TempMin = Nitro_TempMin;
            cfg.Burnout_CutRPM = Burnout_CutRPM;
            cfg.Burnout_LimitRPM = Burnout_LimitRPM;
            cfg.Burnout_IgnDeg = Burnout_IgnDeg;
            cfg.Burnout_Enrich = Burnout_Enrich;
            cfg.Burnout_DisableRPM = Burnout_DisableRPM;
            cfg.SecureRPMLimit = SecureRPMLimit;
            cfg.BOOST_IncreaseButtonValue = BOOST_IncreaseButtonValue;

            // AlertasFlags comes from the Alertas namespace, so the cast is namespace-qualified.
            // It is cloned like the other flag sets.
            cfg.AlertasFlags = this.AlertasFlags.Clone() as Alertas.AlertasFlagsType;

            // The idle PID gains, position reference and compensation values are copied one by
            // one. The blank lines between them group the fields and change nothing.
            cfg.IdlePositionReference = IdlePositionReference;
            cfg.IdleLoadPosComp = IdleLoadPosComp;
            cfg.IdleLoadRPMComp = IdleLoadRPMComp;
            cfg.IdleLoadAdvanceComp = IdleLoadAdvanceComp;
            cfg.IdlePID_KP = IdlePID_KP;
            cfg.IdlePID_KI = IdlePID_KI;
            cfg.IdlePID_KD = IdlePID_KD;
            cfg.IdleTargetAproachRate = IdleTargetAproachRate;

            cfg.IdleRPMDeadBand = IdleRPMDeadBand;

            cfg.IdleMaxDeltaTargetRpm = IdleMaxDeltaTargetRpm;

            cfg.IdleBoundaryCtrlRpm = IdleBoundaryCtrlRpm;

            // The AuxOutIdle values, the idle control speed and the Eletro load compensation are
            // plain assignments.
            cfg.AuxOutIdleStartUp = AuxOutIdleStartUp;
            cfg.AuxOutIdleTemp = AuxOutIdleTemp;
            cfg.AuxOutIdleRPM = AuxOutIdleRPM;
            cfg.AuxOutIdleRPMRetry = AuxOutIdleRPMRetry;
            cfg.AuxOutIdleEnrich = AuxOutIdleEnrich;
            cfg.IdleControlSpeed = IdleControlSpeed;
            cfg.IdleEletro1LoadComp = IdleEletro1LoadComp;
            cfg.IdleEletro2LoadComp = IdleEletro2LoadComp;
            cfg.IgnSystemDelay = IgnSystemDelay;
            // WheelFlags is cloned. The front and rear wheel sizes, tooth counts and drive shaft
            // values that follow are plain assignments.
            cfg.WheelFlags = this.WheelFlags.Clone() as WheelFlagsType;
            cfg.WheelFrontTeeths = WheelFrontTeeths;
            cfg.WheelFrontWidth = WheelFrontWidth;
            cfg.WheelFrontHeight = WheelFrontHeight;
            cfg.WheelFrontRim = WheelFrontRim;
            cfg.WheelFrontSlickHeight = WheelFrontSlickHeight;
            cfg.WheelRearTeeths = WheelRearTeeths;
            cfg.WheelRearWidth = WheelRearWidth;
            cfg.WheelRearHeight = WheelRearHeight;
            cfg.WheelRearRim = WheelRearRim;
            cfg.WheelRearSlickHeight = WheelRearSlickHeight;
            cfg.DriveShaftTeeths = DriveShaftTeeths;
            // The Boost1 and Boost2 blade counts and RPM dividers are copied without checks, so a
            // zero divider carries over. Boost3 and Boost4 are copied near the end of the method.
            cfg.Boost1BladeQtde = Boost1BladeQtde;
            cfg.Boost1RPMDivider = Boost1RPMDivider;
            cfg.Boost2BladeQtde = Boost2BladeQtde;
            cfg.Boost2RPMDivider = Boost2RPMDivider;
            cfg.DriveShaftRatio = DriveShaftRatio;
            cfg.DriveShaftWheelWidth = DriveShaftWheelWidth;
            cfg.DriveShaftWheelHeight = DriveShaftWheelHeight;
            cfg.DriveShaftWheelRim = DriveShaftWheelRim;
            cfg.DriveShaftWheelSlickHeight = DriveShaftWheelSlickHeight;
            cfg.InputShaftTeeths = InputShaftTeeths;
            // The gear arrays use the same null-guarded Array.Copy as FiringOrder. When the source
            // array is null, cfg keeps the array its constructor made, so the clone need not show
            // the same null.
            if (GearRPMDrop != null)
                Array.Copy(GearRPMDrop, cfg.GearRPMDrop, GearRPMDrop.Length);
            cfg.GearChangeDelay = GearChangeDelay;
            cfg.GearLaunchDelay = GearLaunchDelay;
            if (GearSpeedRatio != null)
                Array.Copy(GearSpeedRatio, cfg.GearSpeedRatio, GearSpeedRatio.Length);
            cfg.GearChangeRetardTPS = GearChangeRetardTPS;
            cfg.IgnMaxTiming = IgnMaxTiming;
            cfg.IgnMinTiming = IgnMinTiming;
            // GearRamps is cloned only when it is present. If it is null, cfg.GearRamps keeps the
            // constructor's value and is not set to null.
            if (GearRamps != null)
                cfg.GearRamps = GearRamps.Clone() as Gear.GearRampTable;

            // The ThreeStep values and GearQtde are plain assignments. GearQtde is not used to
            // trim the gear arrays, which always copy their full source length.
            cfg.ThreeStepStartPress = ThreeStepStartPress;
            cfg.ThreeStepCutRPM = ThreeStepCutRPM;
            cfg.GearQtde = GearQtde;

            cfg.ThreeStepCutLag_RPM = ThreeStepCutLag_RPM;
            cfg.ThreeStepTPSRetard = ThreeStepTPSRetard;
            cfg.ThreeStepIgnDeg = ThreeStepIgnDeg;
            cfg.ThreeStepEnrich = ThreeStepEnrich;

            cfg.TwoStepStartVelocity = TwoStepStartVelocity;
            // GearAnalogLevels is copied over its full length into cfg's array, and a null source
            // skips the copy.
            if (GearAnalogLevels != null)
                Array.Copy(GearAnalogLevels, cfg.GearAnalogLevels, GearAnalogLevels.Length);

            cfg.WheelPeakLo = WheelPeakLo;
            cfg.CamPeakLo = CamPeakLo;
            // ShiftAlertOutRpmGear is copied the same way. Each slot is copied by index, so a slot
            // keeps its position in the clone.
            if (ShiftAlertOutRpmGear != null)
                Array.Copy(ShiftAlertOutRpmGear, cfg.ShiftAlertOutRpmGear, ShiftAlertOutRpmGear.Length);

            cfg.ShiftAlertOutFirstGearTime = ShiftAlertOutFirstGearTime;
            cfg.ProNitro_Stages = ProNitro_Stages;

            //Lambda Closed Loop
            cfg.LambdaClosedLoop_Temp = LambdaClosedLoop_Temp;
            // The closed-loop gains and the cut target are copied as they stand. No gain is
            // normalised or limited here.
            cfg.LambdaClosedLoop_KP = LambdaClosedLoop_KP;
            cfg.LambdaClosedLoop_KI = LambdaClosedLoop_KI;
            cfg.LambdaClosedLoop_KD = LambdaClosedLoop_KD;
            cfg.LambdaClosedLoop_CutTarget = LambdaClosedLoop_CutTarget;

            // The total flow of each injector bank is copied separately. Nothing ties them to the
            // bank output numbers copied earlier.
            cfg.InjBankA_TotalFlow = InjBankA_TotalFlow;
            cfg.InjBankB_TotalFlow = InjBankB_TotalFlow;

            //New Lambda Closed Loop
            cfg.LambdaClosedLoop_LoopTime = LambdaClosedLoop_LoopTime;
            // The RPM lower and upper limits are copied as they are. Nothing checks that RpmInf is
            // below RpmSup.
            cfg.LambdaClosedLoop_RpmInf = LambdaClosedLoop_RpmInf;
            cfg.LambdaClosedLoop_RpmSup = LambdaClosedLoop_RpmSup;

            //Outro Novo envio de configuração
            cfg.FuelType = FuelType;
            // ShiftAlertRPM is a single value, assigned directly. ShiftAlertRpmGear, the per-gear
            // array next to it, is copied only when the source is non-null.
            cfg.ShiftAlertRPM = ShiftAlertRPM;
            if (ShiftAlertRpmGear != null)
                Array.Copy(ShiftAlertRpmGear, cfg.ShiftAlertRpmGear, ShiftAlertRpmGear.Length);
            // The range divider is copied without a zero check. The TwoStep sensor selection and
            // its value follow as plain assignments.
            cfg.LambdaClosedLoop_RangeDivider = LambdaClosedLoop_RangeDivider;
            cfg.LambdaClosedLoop_TpsIdleTarget = LambdaClosedLoop_TpsIdleTarget;
            cfg.TwoStepSensor = TwoStepSensor;
            cfg.TwoStepSensorValue = TwoStepSensorValue;

            //Pro Nitro
            if (ProNitroFlags != null)
                cfg.ProNitroFlags = this.ProNitroFlags.Clone() as ProNitroFlagsType;
            // ProNitroFlags, just above, is cloned only when the source has it, as GearRamps is.
            // Otherwise cfg keeps its constructor value. The TPS on and off thresholds are then
            // copied with no order check.
            cfg.ProNitroTpsOnAbove = ProNitroTpsOnAbove;
            cfg.ProNitroTpsOffBelow = ProNitroTpsOffBelow;
            // The two stage delay arrays are copied independently, each behind its own null guard.
            // One can be copied while the other is skipped.
            if (ProNitroInjStagesDelay != null)
                Array.Copy(ProNitroInjStagesDelay, cfg.ProNitroInjStagesDelay, ProNitroInjStagesDelay.Length);
            if (ProNitroIgnStagesDelay != null)
                Array.Copy(ProNitroIgnStagesDelay, cfg.ProNitroIgnStagesDelay, ProNitroIgnStagesDelay.Length);

            // IdlePositionReferenceHot is assigned directly. AuxOutFlags2, next, is cloned only
            // when present, unlike AuxOutFlags.
            cfg.IdlePositionReferenceHot = IdlePositionReferenceHot;
            if (AuxOutFlags2 != null)
                cfg.AuxOutFlags2 = this.AuxOutFlags2.Clone() as AuxOutFlags2Type;
            cfg.GearRpmDropTimeout = GearRpmDropTimeout;
            // The six TimeBasedOutput values are plain assignments, copied side by side with
            // nothing checked between them.
            cfg.TimeBasedOutput_Time = TimeBasedOutput_Time;
            cfg.TimeBasedOutput_Pulse = TimeBasedOutput_Pulse;
            cfg.TimeBasedOutput_RPM = TimeBasedOutput_RPM;
            cfg.TimeBasedOutput_TPS = TimeBasedOutput_TPS;
            cfg.TimeBasedOutput_DriveShaft = TimeBasedOutput_DriveShaft;
            cfg.TimeBasedOutput_Speed = TimeBasedOutput_Speed;

            cfg.MapOutput_RPM = MapOutput_RPM;
            cfg.MapOutput_TPS = MapOutput_TPS;

            // These nitro and gear-change values are plain assignments, NitroRpmMin and
            // NitroRpmMax among them, and nothing checks their order.
            cfg.Nitro2StepPWM = Nitro2StepPWM;
            cfg.Boost2StepPWM = Boost2StepPWM;
            cfg.GearChangeTpsEnrich = GearChangeTpsEnrich;
            cfg.Nitro2StepEnrich = Nitro2StepEnrich;
            cfg.Nitro2StepRetard = Nitro2StepRetard;
            cfg.NitroRpmMin = NitroRpmMin;
            cfg.NitroRpmMax = NitroRpmMax;
            cfg.NitroRetRampTime = NitroRetRampTime;

            cfg.GearChangeOut_Time = GearChangeOut_Time;
            cfg.GearChangeOut_Pulse = GearChangeOut_Pulse;

            // ProNitroReturnDelay is copied in full into cfg's existing array when the source is
            // non-null.
            if (ProNitroReturnDelay != null)
                Array.Copy(ProNitroReturnDelay, cfg.ProNitroReturnDelay, ProNitroReturnDelay.Length);

            cfg.CamSyncPosition = CamSyncPosition;

            // The wheelie retard and cut stage values are copied field by field, and the stage
            // heights are not compared with each other.
            cfg.WheelieRetardStageHeight = WheelieRetardStageHeight;
            cfg.WheelieRetardStageYawrate = WheelieRetardStageYawrate;
            cfg.WheelieRetardStageRetard = WheelieRetardStageRetard;
            cfg.WheelieRetardStageRetRamp = WheelieRetardStageRetRamp;
            cfg.WheelieCutStageHeight = WheelieCutStageHeight;
            cfg.WheelieCutStageYawrate = WheelieCutStageYawrate;
            cfg.WheelieCutStageDuration = WheelieCutStageDuration;

            cfg.NitroInjOffDelay = NitroInjOffDelay;
            cfg.NitroInjOffRamp = NitroInjOffRamp;

            cfg.NitroIgnOffDelay = NitroIgnOffDelay;
            cfg.NitroIgnOffRamp = NitroIgnOffRamp;

            // The ignition cut, nitro start and rev or speed limiter range values are all scalars,
            // assigned directly.
            cfg.IgnitionMaxCutLevel = IgnitionMaxCutLevel;
            cfg.IgnitionMaxCutRange = IgnitionMaxCutRange;

            cfg.NitroInjStartDelay = NitroInjStartDelay;
            cfg.NitroIgnStartDelay = NitroIgnStartDelay;

            cfg.CrankShaftRevLimiterRpmRange = CrankShaftRevLimiterRpmRange;

            cfg.DriveShaftRevLimiterRpmRange = DriveShaftRevLimiterRpmRange;

            cfg.DriveShaftSpdLimiterSpdRange = DriveShaftSpdLimiterSpdRange;

            cfg.CrankShaftRevRetardRpmRange = CrankShaftRevRetardRpmRange;


            // The TwoStep lock and cut-level values are plain assignments.
            cfg.TwoStepLockTime = TwoStepLockTime;
            cfg.TwoStepLockRpmMin = TwoStepLockRpmMin;
            cfg.TwoStepMaxCutLevel = TwoStepMaxCutLevel;
            cfg.TwoStepMaxCutRange = TwoStepMaxCutRange;


            // InjLambdaSensorsFlags is cloned and not null-checked, so a null source member throws
            // before the copy returns.
            cfg.InjLambdaSensorsFlags = this.InjLambdaSensorsFlags.Clone() as InjLambdaSensorsFlagsType;

            // The four power-reduction values are scalars. The per-gear arrays with similar names,
            // GearChangeOut_PowerRed_Dur and the others, are copied further down with Array.Copy.
            cfg.GearChangeOut_PowerRed_Delay = GearChangeOut_PowerRed_Delay;
            cfg.GearChangeOut_PowerRed_Duration = GearChangeOut_PowerRed_Duration;
            cfg.GearChangeOut_PowerRed_Timing = GearChangeOut_PowerRed_Timing;
            cfg.GearChangeOut_PowerRed_CutLevel = GearChangeOut_PowerRed_CutLevel;

            // The Wstgt targets, PID gains and pressures are copied one by one. WstgtFlags, within
            // this run, is the only entry in it that is cloned.
            cfg.Wstgt_Target_Single = Wstgt_Target_Single;
            cfg.Wstgt_MinTPS_Value = Wstgt_MinTPS_Value;
            cfg.Wstgt_MinMAP_Value = Wstgt_MinMAP_Value;
            cfg.Wstgt_Progout_MinTPS = Wstgt_Progout_MinTPS;
            cfg.Wstgt_Progout_MaxTPS = Wstgt_Progout_MaxTPS;
            cfg.Wstgt_Off_Delay = Wstgt_Off_Delay;
            cfg.Wstgt_Target_Burnout = Wstgt_Target_Burnout;
            cfg.Wstgt_Target_TwoStep = Wstgt_Target_TwoStep;
            cfg.Wstgt_Target_ThreeStep = Wstgt_Target_ThreeStep;
            cfg.Wstgt_Boostp_Increment = Wstgt_Boostp_Increment;
            cfg.Wstgt_Output_Freq = Wstgt_Output_Freq;
            cfg.Wstgt_P_Gain = Wstgt_P_Gain;
            cfg.Wstgt_I_Gain = Wstgt_I_Gain;
            cfg.Wstgt_D_Gain = Wstgt_D_Gain;
            cfg.Wstgt_Co2Bottle_Press = Wstgt_Co2Bottle_Press;
            cfg.WstgtFlags = this.WstgtFlags.Clone() as WstgtFlagsType;
            cfg.Wstgt_Max_MapPress = Wstgt_Max_MapPress;
            cfg.Wstgt_Max_MapPress_TwoStep = Wstgt_Max_MapPress_TwoStep;

            // GearCtrl_MinTps_Val is a scalar. The three GearCtrl cut arrays after it are copied
            // in full, each only when its source is non-null.
            cfg.GearCtrl_MinTps_Val = GearCtrl_MinTps_Val;
            if (GearCtrl_Cut_Duration != null)
                Array.Copy(GearCtrl_Cut_Duration, cfg.GearCtrl_Cut_Duration, GearCtrl_Cut_Duration.Length);
            if (GearCtrl_Cut_Ign != null)
                Array.Copy(GearCtrl_Cut_Ign, cfg.GearCtrl_Cut_Ign, GearCtrl_Cut_Ign.Length);
            if (GearCtrl_Cut_Level != null)
                Array.Copy(GearCtrl_Cut_Level, cfg.GearCtrl_Cut_Level, GearCtrl_Cut_Level.Length);

            // The GearDetect strain-gauge values are plain assignments. AuxOutFlags3, next, is
            // cloned only when present.
            cfg.GearDetect_Stgage_Gain = GearDetect_Stgage_Gain;
            cfg.GearDetect_Stgage_Lock_Time = GearDetect_Stgage_Lock_Time;
            cfg.GearDetect_Stgage_Force_Forward = GearDetect_Stgage_Force_Forward;
            cfg.GearDetect_Stgage_Force_Backwrd = GearDetect_Stgage_Force_Backwrd;
            if (AuxOutFlags3 != null)
                cfg.AuxOutFlags3 = this.AuxOutFlags3.Clone() as AuxOutFlags3Type;
            // The TwoStep launch delay, transbrake pulse and EGT alert values are copied as they
            // stand.
            cfg.TwoStep_Lauch_Delay = TwoStep_Lauch_Delay;
            cfg.TransbreakPulse_PWM = TransbreakPulse_PWM;
            cfg.TransbreakPulse_FREQ = TransbreakPulse_FREQ;
            cfg.ALERT_EGT_HI_VAL = ALERT_EGT_HI_VAL;
            cfg.ALERT_EGT_LO_VAL = ALERT_EGT_LO_VAL;
            // ProNitro_Stages_EN is copied in full into cfg's array when present. The scalar
            // ProNitro_Stages, copied earlier, is not used to limit how many elements are copied.
            if (ProNitro_Stages_EN != null)
                Array.Copy(ProNitro_Stages_EN, cfg.ProNitro_Stages_EN, ProNitro_Stages_EN.Length);
            // The accelerometer, generic PWM and Wstgt fast-target values are scalars.
            // WSTGT_Target_Fast_Gear, the per-gear array, is copied under a null guard.
            cfg.Accelerometer_Gain = Accelerometer_Gain;
            cfg.GenPwmOut_MapMin_Val = GenPwmOut_MapMin_Val;
            cfg.WSTGT_Target_Fast_Single = WSTGT_Target_Fast_Single;
            if (WSTGT_Target_Fast_Gear != null)
                Array.Copy(WSTGT_Target_Fast_Gear, cfg.WSTGT_Target_Fast_Gear, WSTGT_Target_Fast_Gear.Length);
            cfg.FuelPump_Pulse_Time = FuelPump_Pulse_Time;
            cfg.RPMBasedOut_RPM_Value = RPMBasedOut_RPM_Value;
            cfg.WSTGT_Target_PreLaunch = WSTGT_Target_PreLaunch;
            cfg.Accel_Filter_Level = Accel_Filter_Level;
            cfg.DiffCtrl_Speed_Max = DiffCtrl_Speed_Max;
            cfg.LineLock_FREQ = LineLock_FREQ;
            cfg.CamSync_Teeth_Window = CamSync_Teeth_Window;
            // Adjust_Changer_EN is copied like the other arrays. AuxOutFlags4 is then cloned only
            // when present, matching the guards on AuxOutFlags2 and AuxOutFlags3.
            if (Adjust_Changer_EN != null)
                Array.Copy(Adjust_Changer_EN, cfg.Adjust_Changer_EN, Adjust_Changer_EN.Length);
            if (AuxOutFlags4 != null)
                cfg.AuxOutFlags4 = this.AuxOutFlags4.Clone() as AuxOutFlags4Type;
            // The four per-gear power-reduction and detect-delay arrays are copied independently,
            // each into cfg's own array.
            if (GearChangeOut_PowerRed_Dur != null)
                Array.Copy(GearChangeOut_PowerRed_Dur, cfg.GearChangeOut_PowerRed_Dur, GearChangeOut_PowerRed_Dur.Length);
            if (GearChangeOut_PowerRed_Ign != null)
                Array.Copy(GearChangeOut_PowerRed_Ign, cfg.GearChangeOut_PowerRed_Ign, GearChangeOut_PowerRed_Ign.Length);
            if (GearChangeOut_PowerRed_Cut != null)
                Array.Copy(GearChangeOut_PowerRed_Cut, cfg.GearChangeOut_PowerRed_Cut, GearChangeOut_PowerRed_Cut.Length);
            if (GearDetect_Delay != null)
                Array.Copy(GearDetect_Delay, cfg.GearDetect_Delay, GearDetect_Delay.Length);
            // The pit limit, map filter, transbrake and Eletro1 PWM values are plain assignments.
            // Map_Average_Samples is copied even when it is zero.
            cfg.PitLimit_Speed_Value = PitLimit_Speed_Value;
            cfg.PitLimit_Cut_Value = PitLimit_Cut_Value;

            cfg.PitLimit_Etc_Max = PitLimit_Etc_Max;
            cfg.Map_Average_Samples = Map_Average_Samples;
            cfg.Map_DigFilter_FC = Map_DigFilter_FC;
            cfg.Map_DigFilter_QFactor = Map_DigFilter_QFactor;
            cfg.Transbreak_Timeout_Value = Transbreak_Timeout_Value;
            cfg.Transbreak_AddSafe_Attempts = Transbreak_AddSafe_Attempts;
            cfg.Transbreak_AddSafe_PWM = Transbreak_AddSafe_PWM;
            cfg.Eletro1_PWM_Freq = Eletro1_PWM_Freq;
            cfg.Eletro1_PWM_Duty_AC = Eletro1_PWM_Duty_AC;
            cfg.Inj_Lambda_FastProt_Time = Inj_Lambda_FastProt_Time;
            cfg.Speed_Wheel_Lock = Speed_Wheel_Lock;
            // TractionCtrlFlags is cloned with no null check. The traction control limits that
            // follow are scalars.
            cfg.TractionCtrlFlags = this.TractionCtrlFlags.Clone() as TractionCtrlFlagsType;

            cfg.TractionCtrl_RPM_Min = TractionCtrl_RPM_Min;
            cfg.TractionCtrl_Slip_Min = TractionCtrl_Slip_Min;
            cfg.TractionCtrl_Speed_Min = TractionCtrl_Speed_Min;
            cfg.TractionCtrl_Speed_Max = TractionCtrl_Speed_Max;
            cfg.TractionCtrl_GearChange_Lock = TractionCtrl_GearChange_Lock;
            cfg.TractionCtrl_ValidLaunch_Lock = TractionCtrl_ValidLaunch_Lock;
            cfg.TractionCtrl_Tables_Qtty = TractionCtrl_Tables_Qtty;
            // Only this copy uses the constant TRACTIONCTRL_ANALOG_LEVELS_LENGTH as its length,
            // not the length of the source. With a constant of 5, exactly elements 0 to 4 are
            // copied, whatever the source length. If the source or cfg's array is shorter than the
            // constant, Array.Copy throws ArgumentException.
            if (TractionCtrl_Analog_Levels != null)
                Array.Copy(TractionCtrl_Analog_Levels, cfg.TractionCtrl_Analog_Levels, TRACTIONCTRL_ANALOG_LEVELS_LENGTH);
            // The traction control actuation limits and TwoStep_Max_ETC are copied as plain
            // values.
            cfg.TractionCtrl_Reaction_Level = TractionCtrl_Reaction_Level;
            cfg.TractionCtrl_ActMax_Retard = TractionCtrl_ActMax_Retard;
            cfg.TractionCtrl_ActMax_Cut = TractionCtrl_ActMax_Cut;
            cfg.TractionCtrl_ActMax_ETC = TractionCtrl_ActMax_ETC;
            cfg.TwoStep_Max_ETC = TwoStep_Max_ETC;
            // Each of the eight GenericOutput flag sets is cloned separately, so every output in
            // the clone has its own instance. None has a null guard, so all eight must be set on
            // the source.
            cfg.GenericOutput_1 = this.GenericOutput_1.Clone() as GenericOutputFlagsType;
            cfg.GenericOutput_2 = this.GenericOutput_2.Clone() as GenericOutputFlagsType;
            cfg.GenericOutput_3 = this.GenericOutput_3.Clone() as GenericOutputFlagsType;
            cfg.GenericOutput_4 = this.GenericOutput_4.Clone() as GenericOutputFlagsType;
            cfg.GenericOutput_5 = this.GenericOutput_5.Clone() as GenericOutputFlagsType;
            cfg.GenericOutput_6 = this.GenericOutput_6.Clone() as GenericOutputFlagsType;
            cfg.GenericOutput_7 = this.GenericOutput_7.Clone() as GenericOutputFlagsType;
            cfg.GenericOutput_8 = this.GenericOutput_8.Clone() as GenericOutputFlagsType;
            // The idle start positions and the Cut, Ret and ETC traction PID gains are plain
            // assignments, and the loop time is copied even when it is zero.
            cfg.Idle_Start_Pos_Ref_Cold_ETC = Idle_Start_Pos_Ref_Cold_ETC;
            cfg.Idle_Start_Pos_Ref_Hot_ETC = Idle_Start_Pos_Ref_Hot_ETC;
            cfg.TractionCtrl_Cut_P = TractionCtrl_Cut_P;
            cfg.TractionCtrl_Cut_I = TractionCtrl_Cut_I;
            cfg.TractionCtrl_Cut_D = TractionCtrl_Cut_D;
            cfg.TractionCtrl_Ret_P = TractionCtrl_Ret_P;
            cfg.TractionCtrl_Ret_I = TractionCtrl_Ret_I;
            cfg.TractionCtrl_Ret_D = TractionCtrl_Ret_D;
            cfg.TractionCtrl_ETC_P = TractionCtrl_ETC_P;
            cfg.TractionCtrl_ETC_I = TractionCtrl_ETC_I;
            cfg.TractionCtrl_ETC_D = TractionCtrl_ETC_D;
            cfg.TractionCtrl_PID_Loop_Time = TractionCtrl_PID_Loop_Time;
            cfg.ThreeStep_LockTime = ThreeStep_LockTime;
            cfg.ThreeStep_LockRPM_Min = ThreeStep_LockRPM_Min;
            cfg.TwoStep_Ret_Level = TwoStep_Ret_Level;
            cfg.TwoStep_Ret_Range = TwoStep_Ret_Range;
            cfg.TwoStep_Ret_Limit = TwoStep_Ret_Limit;
            cfg.GearDetect_Analog_Window = GearDetect_Analog_Window;
            // The flex fuel and flow K values are scalars, copied without any scaling.
            cfg.FlexFuel_Safe_Mixture = FlexFuel_Safe_Mixture;
            cfg.Flow_Pump_A_K = Flow_Pump_A_K;
            cfg.Flow_Pump_B_K = Flow_Pump_B_K;
            cfg.Flow_Return_A_K = Flow_Return_A_K;
            cfg.Flow_Return_B_K = Flow_Return_B_K;
            // Each of the eight MechFuelStage objects is cloned on its own. A change to one stage
            // of the clone reaches neither the source nor the other stages. None of them is
            // null-checked.
            cfg.MechFuelStage_1 = this.MechFuelStage_1.Clone() as MechFuel.MechFuelStage;
            cfg.MechFuelStage_2 = this.MechFuelStage_2.Clone() as MechFuel.MechFuelStage;
            cfg.MechFuelStage_3 = this.MechFuelStage_3.Clone() as MechFuel.MechFuelStage;
            cfg.MechFuelStage_4 = this.MechFuelStage_4.Clone() as MechFuel.MechFuelStage;
            cfg.MechFuelStage_5 = this.MechFuelStage_5.Clone() as MechFuel.MechFuelStage;
            cfg.MechFuelStage_6 = this.MechFuelStage_6.Clone() as MechFuel.MechFuelStage;
            cfg.MechFuelStage_7 = this.MechFuelStage_7.Clone() as MechFuel.MechFuelStage;
            cfg.MechFuelStage_8 = this.MechFuelStage_8.Clone() as MechFuel.MechFuelStage;
            // The TPS dead zones and the last-gear timeout are plain assignments. The Nitro2
            // values after them mirror the Nitro values copied earlier but are separate fields.
            cfg.InjFast_TPS_DeadZone = InjFast_TPS_DeadZone;
            cfg.InjDecay_TPS_DeadZone = InjDecay_TPS_DeadZone;
            cfg.GearChangeout_LastGear_Timeout = GearChangeout_LastGear_Timeout;
            cfg.Nitro2_TpsOut_0 = Nitro2_TpsOut_0;
            cfg.Nitro2_TpsOut_100 = Nitro2_TpsOut_100;
            cfg.Nitro2_PWM = Nitro2_PWM;
            cfg.Nitro2_Temp_Min = Nitro2_Temp_Min;
            cfg.Nitro2_2stepPWM = Nitro2_2stepPWM;
            cfg.Nitro2_2stepEnrich = Nitro2_2stepEnrich;
            cfg.Nitro2_2stepRetard = Nitro2_2stepRetard;
            cfg.Nitro2_RpmMin = Nitro2_RpmMin;
            cfg.Nitro2_RpmMax = Nitro2_RpmMax;
            cfg.Nitro2_RetRampTime = Nitro2_RetRampTime;
            cfg.Nitro2_InjOffDelay = Nitro2_InjOffDelay;
            cfg.Nitro2_InjOffRamp = Nitro2_InjOffRamp;
            cfg.Nitro2_IgnOffDelay = Nitro2_IgnOffDelay;
            cfg.Nitro2_IgnOffRamp = Nitro2_IgnOffRamp;
            cfg.Nitro2_InjStartDelay = Nitro2_InjStartDelay;
            cfg.Nitro2_IgnStartDelay = Nitro2_IgnStartDelay;
            cfg.GearController_Launch_Block = GearController_Launch_Block;

            // The four VVTI settings objects are cloned with no null check. The cast keeps intake
            // and exhaust for banks 1 and 2 as separate instances.
            cfg.VVTI_Intake_1 = VVTI_Intake_1.Clone() as VVTI.VVTISettings;
            cfg.VVTI_Exaust_1 = VVTI_Exaust_1.Clone() as VVTI.VVTISettings;
            cfg.VVTI_Intake_2 = VVTI_Intake_2.Clone() as VVTI.VVTISettings;
            cfg.VVTI_Exaust_2 = VVTI_Exaust_2.Clone() as VVTI.VVTISettings;

            // The flywheel tooth counts and the blip opening and timeout are copied as scalars.
            cfg.FlyWheelRPM_Eng_Teeth = FlyWheelRPM_Eng_Teeth;
            cfg.FlyWheelRPM_Main_Teeth = FlyWheelRPM_Main_Teeth;

            cfg.Blip_ETC_Opening = Blip_ETC_Opening;
            cfg.Blip_Timeout = Blip_Timeout;

            // CamSyncTeethTable is cloned as a whole. CamSync_Teeth_Tolerance is copied apart from
            // it, and nothing checks it against the table.
            cfg.CamSyncTeethTable = this.CamSyncTeethTable.Clone() as CamSyncSetupTable;

            cfg.CamSync_Teeth_Tolerance = CamSync_Teeth_Tolerance;

            // The four CamSensor settings objects are cloned one by one, each into its own
            // instance, with no null guards.
            cfg.CamSensor_Intake_1 = CamSensor_Intake_1.Clone() as CamSensor.CamSensorSettings;
            cfg.CamSensor_Intake_2 = CamSensor_Intake_2.Clone() as CamSensor.CamSensorSettings;
            cfg.CamSensor_Exaust_1 = CamSensor_Exaust_1.Clone() as CamSensor.CamSensorSettings;
            cfg.CamSensor_Exaust_2 = CamSensor_Exaust_2.Clone() as CamSensor.CamSensorSettings;

            // The _NEW gear arrays run alongside the older arrays of the same names, and both sets
            // are copied. Each is copied in full under its own null guard, so a null source in
            // either set leaves cfg's constructor array in place.
            if (GearRPMDrop_NEW != null)
                Array.Copy(GearRPMDrop_NEW, cfg.GearRPMDrop_NEW, GearRPMDrop_NEW.Length);
            if (GearSpeedRatio_NEW != null)
                Array.Copy(GearSpeedRatio_NEW, cfg.GearSpeedRatio_NEW, GearSpeedRatio_NEW.Length);
            if (GearAnalogLevels_NEW != null)
                Array.Copy(GearAnalogLevels_NEW, cfg.GearAnalogLevels_NEW, GearAnalogLevels_NEW.Length);
            if (GearChangeOutRpm_NEW != null)
                Array.Copy(GearChangeOutRpm_NEW, cfg.GearChangeOutRpm_NEW, GearChangeOutRpm_NEW.Length);
            if (ShiftAlertRpmGear_NEW != null)
                Array.Copy(ShiftAlertRpmGear_NEW, cfg.ShiftAlertRpmGear_NEW, ShiftAlertRpmGear_NEW.Length);

            if (GearCtrl_Cut_Duration_NEW != null)
                Array.Copy(GearCtrl_Cut_Duration_NEW, cfg.GearCtrl_Cut_Duration_NEW, GearCtrl_Cut_Duration_NEW.Length);

            if (GearCtrl_Cut_Ign_NEW != null)
                Array.Copy(GearCtrl_Cut_Ign_NEW, cfg.GearCtrl_Cut_Ign_NEW, GearCtrl_Cut_Ign_NEW.Length);

            if (GearCtrl_Cut_Level_NEW != null)
                Array.Copy(GearCtrl_Cut_Level_NEW, cfg.GearCtrl_Cut_Level_NEW, GearCtrl_Cut_Level_NEW.Length);
            if (WSTGT_Target_Fast_Gear_NEW != null)
                Array.Copy(WSTGT_Target_Fast_Gear_NEW, cfg.WSTGT_Target_Fast_Gear_NEW, WSTGT_Target_Fast_Gear_NEW.Length);

            if (GearChangeOut_PowerRed_Dur_NEW != null)
                Array.Copy(GearChangeOut_PowerRed_Dur_NEW, cfg.GearChangeOut_PowerRed_Dur_NEW, GearChangeOut_PowerRed_Dur_NEW.Length);

            if (GearChangeOut_PowerRed_Ign_NEW != null)
                Array.Copy(GearChangeOut_PowerRed_Ign_NEW, cfg.GearChangeOut_PowerRed_Ign_NEW, GearChangeOut_PowerRed_Ign_NEW.Length);

            if (GearChangeOut_PowerRed_Cut_NEW != null)
                Array.Copy(GearChangeOut_PowerRed_Cut_NEW, cfg.GearChangeOut_PowerRed_Cut_NEW, GearChangeOut_PowerRed_Cut_NEW.Length);

            if (GearDetect_Delay_NEW != null)
                Array.Copy(GearDetect_Delay_NEW, cfg.GearDetect_Delay_NEW, GearDetect_Delay_NEW.Length);
            // TractionCtrl_Gear_Map is copied over its full source length, unlike
            // TractionCtrl_Analog_Levels, which uses a fixed count.
            if (TractionCtrl_Gear_Map != null)
                Array.Copy(TractionCtrl_Gear_Map, cfg.TractionCtrl_Gear_Map, TractionCtrl_Gear_Map.Length);

            // The brake pressure on and off thresholds are copied without checking their order.
            cfg.BrakePressureOn = BrakePressureOn;
            cfg.BrakePressureOff = BrakePressureOff;

            // ShifterFlags is cloned with no guard. Shifter_Analog_Volts is copied into cfg's
            // array only when present.
            cfg.ShifterFlags = ShifterFlags.Clone() as ShifterFlagsType;
            if (Shifter_Analog_Volts != null)
                Array.Copy(Shifter_Analog_Volts, cfg.Shifter_Analog_Volts, Shifter_Analog_Volts.Length);

            // Shifter_Position_Map is cloned as a map object, so the positions in the clone do not
            // share storage with the source.
            cfg.Shifter_Position_Map = Shifter_Position_Map.Clone() as AutoGearbox.AutoGearboxInMap;

            cfg.AutoGearboxFlags = AutoGearboxFlags.Clone() as AutoGearboxFlagsType;

            // The ten solenoid output configurations, numbers 1 to 8 plus PRESS and ACC, are each
            // cloned separately. None is null-checked.
            cfg.AutoGearboxOut_Cfg_Sol_1 = AutoGearboxOut_Cfg_Sol_1.Clone() as AutoGearbox.AutoGearboxOutConfig;
            cfg.AutoGearboxOut_Cfg_Sol_2 = AutoGearboxOut_Cfg_Sol_2.Clone() as AutoGearbox.AutoGearboxOutConfig;
            cfg.AutoGearboxOut_Cfg_Sol_3 = AutoGearboxOut_Cfg_Sol_3.Clone() as AutoGearbox.AutoGearboxOutConfig;
            cfg.AutoGearboxOut_Cfg_Sol_4 = AutoGearboxOut_Cfg_Sol_4.Clone() as AutoGearbox.AutoGearboxOutConfig;
            cfg.AutoGearboxOut_Cfg_Sol_5 = AutoGearboxOut_Cfg_Sol_5.Clone() as AutoGearbox.AutoGearboxOutConfig;
            cfg.AutoGearboxOut_Cfg_Sol_6 = AutoGearboxOut_Cfg_Sol_6.Clone() as AutoGearbox.AutoGearboxOutConfig;
            cfg.AutoGearboxOut_Cfg_Sol_7 = AutoGearboxOut_Cfg_Sol_7.Clone() as AutoGearbox.AutoGearboxOutConfig;
            cfg.AutoGearboxOut_Cfg_Sol_8 = AutoGearboxOut_Cfg_Sol_8.Clone() as AutoGearbox.AutoGearboxOutConfig;

            cfg.AutoGearboxOut_Cfg_PRESS = AutoGearboxOut_Cfg_PRESS.Clone() as AutoGearbox.AutoGearboxOutConfig;
            cfg.AutoGearboxOut_Cfg_ACC = AutoGearboxOut_Cfg_ACC.Clone() as AutoGearbox.AutoGearboxOutConfig;

            // The up and down shift maps share one type but are cloned separately, so they stay
            // two distinct instances in the clone.
            cfg.AutoGearboxOut_Map_Up = AutoGearboxOut_Map_Up.Clone() as AutoGearbox.AutoGearboxOutMap;
            cfg.AutoGearboxOut_Map_Down = AutoGearboxOut_Map_Down.Clone() as AutoGearbox.AutoGearboxOutMap;

            // The RPM maximum and speed minimum arrays are copied independently, each only when
            // its source is non-null.
            if (AutoGearbox_RPM_Max != null)
                Array.Copy(AutoGearbox_RPM_Max, cfg.AutoGearbox_RPM_Max, AutoGearbox_RPM_Max.Length);
            if (AutoGearbox_Speed_Min != null)
                Array.Copy(AutoGearbox_Speed_Min, cfg.AutoGearbox_Speed_Min, AutoGearbox_Speed_Min.Length);

            // The Lockup values are all scalars. The minimum and maximum duty and the temperature
            // limits are copied without order checks.
            cfg.Lockup_DC_Min = Lockup_DC_Min;
            cfg.Lockup_DC_Max = Lockup_DC_Max;
            cfg.Lockup_Ramp_On = Lockup_Ramp_On;
            cfg.Lockup_Ramp_Off = Lockup_Ramp_Off;
            cfg.Lockup_Gear_Min = Lockup_Gear_Min;
            cfg.Lockup_EngTemp_Min = Lockup_EngTemp_Min;
            cfg.Lockup_TransTemp_Min = Lockup_TransTemp_Min;
            cfg.Lockup_TransTemp_Force = Lockup_TransTemp_Force;
            cfg.Lockup_Up_DisTime = Lockup_Up_DisTime;
            cfg.Lockup_Down_DisTime = Lockup_Down_DisTime;
            cfg.Lockup_Brake_RPM = Lockup_Brake_RPM;

            // LockupFlags and, a few lines on, AuxOutFlags5 are cloned with no null check.
            cfg.LockupFlags = LockupFlags.Clone() as LockupFlagsType;

            cfg.Lockup_Out_Frequency = Lockup_Out_Frequency;
            cfg.AutoGearbox_Change_MinTmr = AutoGearbox_Change_MinTmr;
            cfg.Shifter_Anl_Window = Shifter_Anl_Window;
            cfg.GearChangeOut_Cut_RPM_Min = GearChangeOut_Cut_RPM_Min;
            cfg.AutoGearbox_2step_OilPress_Ctrl = AutoGearbox_2step_OilPress_Ctrl;
            cfg.AuxOutFlags5 = AuxOutFlags5.Clone() as AuxOutFlags5Type;
            // The MapOut2 high and low values and the Bracket bump values are plain assignments.
            cfg.MapOut2_HiVal = MapOut2_HiVal;
            cfg.MapOut2_LoVal = MapOut2_LoVal;
            cfg.MapOut2_RPM = MapOut2_RPM;
            cfg.MapOut2_TPS = MapOut2_TPS;
            cfg.Bracket_Bump_UP = Bracket_Bump_UP;
            cfg.Bracket_Bump_DN = Bracket_Bump_DN;
            cfg.Bracket_SuperBump = Bracket_SuperBump;

            // The second TwoStep launch delay, cut RPM and cut time are copied as they are, next
            // to the first set copied earlier.
            cfg.TwoStep_Launch_Delay_2 = TwoStep_Launch_Delay_2;
            cfg.TwoStep_Cut_RPM_2 = TwoStep_Cut_RPM_2;
            cfg.TwoStep_Cut_RPM_2_Time = TwoStep_Cut_RPM_2_Time;
            cfg.Bracket_Self_Time = Bracket_Self_Time;
            cfg.Bracket_Opp_Time = Bracket_Opp_Time;

            // Shifter_PWM_Duty is copied in full into cfg's array when present.
            if (Shifter_PWM_Duty != null)
                Array.Copy(Shifter_PWM_Duty, cfg.Shifter_PWM_Duty, Shifter_PWM_Duty.Length);

            // The transbrake map is cloned. Idle_AutoGearbox_Corr and Shifter_PWM_Window are plain
            // assignments.
            cfg.AutoGearboxOut_Map_Transb = AutoGearboxOut_Map_Transb.Clone() as AutoGearbox.AutoGearboxOutTransbreak;
            cfg.Idle_AutoGearbox_Corr = Idle_AutoGearbox_Corr;

            cfg.Shifter_PWM_Window = Shifter_PWM_Window;

            // The downshift maximum speed array is copied under a null guard. The TwoStep cut PID
            // gains after it are scalars.
            if (AutoGearbox_Downshift_Speed_Max != null)
                Array.Copy(AutoGearbox_Downshift_Speed_Max, cfg.AutoGearbox_Downshift_Speed_Max, AutoGearbox_Downshift_Speed_Max.Length);

            cfg.TwoStep_Cut_P_Gain = TwoStep_Cut_P_Gain;
            cfg.TwoStep_Cut_I_Gain = TwoStep_Cut_I_Gain;
            cfg.TwoStep_Cut_D_Gain = TwoStep_Cut_D_Gain;

            // The pedaling return percentages, LineLock, VVTI start, starter and gear timer values
            // are copied as plain values.
            cfg.Nitro1_PedalingReturnPerc = Nitro1_PedalingReturnPerc;
            cfg.Nitro2_PedalingReturnPerc = Nitro2_PedalingReturnPerc;

            cfg.LineLock_Tps_Min = LineLock_Tps_Min;

            cfg.VVTI_InitialDelay = VVTI_InitialDelay;
            cfg.VVTI_AcionarAcimaDe_Temp = VVTI_AcionarAcimaDe_Temp;

            cfg.Starter_Btn_RPM = Starter_Btn_RPM;
            cfg.Starter_Btn_Timeout = Starter_Btn_Timeout;
            cfg.AutoGearbox_Gear_Min_Timer = AutoGearbox_Gear_Min_Timer;
            cfg.AutoGearbox_Gear_Sustain_Timer = AutoGearbox_Gear_Sustain_Timer;
            cfg.AutoGearbox_Gear_Sustain_TPS = AutoGearbox_Gear_Sustain_TPS;
            cfg.GearChange_Out_TPS_Min = GearChange_Out_TPS_Min;

            cfg.P2P_ETC_Opening = P2P_ETC_Opening;
            cfg.P2P_Timeout = P2P_Timeout;
            cfg.Inj_Lambda_GearProt_Time = Inj_Lambda_GearProt_Time;

            // Wstgt2 mirrors the Wstgt group field for field but uses separate members.
            // Wstgt2Flags is cloned into its own WstgtFlagsType instance, apart from WstgtFlags.
            cfg.Wstgt2_Target_Single = Wstgt2_Target_Single;
            cfg.Wstgt2_MinTPS_Value = Wstgt2_MinTPS_Value;
            cfg.Wstgt2_MinMAP_Value = Wstgt2_MinMAP_Value;
            cfg.Wstgt2_Progout_MinTPS = Wstgt2_Progout_MinTPS;
            cfg.Wstgt2_Progout_MaxTPS = Wstgt2_Progout_MaxTPS;
            cfg.Wstgt2_Off_Delay = Wstgt2_Off_Delay;
            cfg.Wstgt2_Target_Burnout = Wstgt2_Target_Burnout;
            cfg.Wstgt2_Target_TwoStep = Wstgt2_Target_TwoStep;
            cfg.Wstgt2_Target_ThreeStep = Wstgt2_Target_ThreeStep;
            cfg.Wstgt2_Boostp_Increment = Wstgt2_Boostp_Increment;
            cfg.Wstgt2_Output_Freq = Wstgt2_Output_Freq;
            cfg.Wstgt2_P_Gain = Wstgt2_P_Gain;
            cfg.Wstgt2_I_Gain = Wstgt2_I_Gain;
            cfg.Wstgt2_D_Gain = Wstgt2_D_Gain;
            cfg.Wstgt2_Co2Bottle_Press = Wstgt2_Co2Bottle_Press;
            cfg.Wstgt2_Max_MapPress = Wstgt2_Max_MapPress;
            cfg.Wstgt2_Max_MapPress_TwoStep = Wstgt2_Max_MapPress_TwoStep;
            cfg.Wstgt2_Target_Fast_Single = Wstgt2_Target_Fast_Single;
            cfg.Wstgt2_Target_PreLaunch = Wstgt2_Target_PreLaunch;
            if (Wstgt2_Target_Fast_Gear_NEW != null)
                Array.Copy(Wstgt2_Target_Fast_Gear_NEW, cfg.Wstgt2_Target_Fast_Gear_NEW, Wstgt2_Target_Fast_Gear_NEW.Length);
            cfg.Wstgt2Flags = Wstgt2Flags.Clone() as WstgtFlagsType;
            // AuxOutFlags6 is cloned with no guard. The ALS values and targets after it are plain
            // assignments.
            cfg.AuxOutFlags6 = AuxOutFlags6.Clone() as AuxOutFlags6Type;
            cfg.ALS_TPS_Max = ALS_TPS_Max;
            cfg.ALS_RPM_Min = ALS_RPM_Min;
            cfg.ALS_Ign_Timing = ALS_Ign_Timing;
            cfg.ALS_Ign_Cut = ALS_Ign_Cut;
            cfg.ALS_Inj_Comp = ALS_Inj_Comp;
            cfg.ALS_ETC_Opening = ALS_ETC_Opening;
            cfg.ALS_Timeout = ALS_Timeout;
            cfg.ALS_Delay = ALS_Delay;
            cfg.Lambda_ALS_Target = Lambda_ALS_Target;
            cfg.Wstgt1_ALS_Target = Wstgt1_ALS_Target;
            cfg.Wstgt2_ALS_Target = Wstgt2_ALS_Target;
            cfg.ALS_Ramp_Time = ALS_Ramp_Time;
            cfg.Alert_MinOilPress_RPM_Time = Alert_MinOilPress_RPM_Time;
            cfg.Gearchgmngr_Lock_Time = Gearchgmngr_Lock_Time;
            // Gearchgmngr_Flags is cloned. The UP arrays for auto RPM and for power-reduction
            // duration, ignition and cut are then copied one by one, each behind its own null
            // guard.
            cfg.Gearchgmngr_Flags = this.Gearchgmngr_Flags.Clone() as GearChangeManagerFlagsType;
            if (Gearchgmngr_UP_Auto_RPM_Gear != null)
                Array.Copy(Gearchgmngr_UP_Auto_RPM_Gear, cfg.Gearchgmngr_UP_Auto_RPM_Gear, Gearchgmngr_UP_Auto_RPM_Gear.Length);
            if (Gearchgmngr_UP_PwrRed_Dur != null)
                Array.Copy(Gearchgmngr_UP_PwrRed_Dur, cfg.Gearchgmngr_UP_PwrRed_Dur, Gearchgmngr_UP_PwrRed_Dur.Length);
            if (Gearchgmngr_UP_PwrRed_Ign != null)
                Array.Copy(Gearchgmngr_UP_PwrRed_Ign, cfg.Gearchgmngr_UP_PwrRed_Ign, Gearchgmngr_UP_PwrRed_Ign.Length);
            if (Gearchgmngr_UP_PwrRed_Cut != null)
                Array.Copy(Gearchgmngr_UP_PwrRed_Cut, cfg.Gearchgmngr_UP_PwrRed_Cut, Gearchgmngr_UP_PwrRed_Cut.Length);
            cfg.Gearchgmngr_UP_PwrRed_Delay = Gearchgmngr_UP_PwrRed_Delay;
            cfg.Gearchgmngr_UP_Out_Pulse = Gearchgmngr_UP_Out_Pulse;
            // The DN arrays follow the UP pattern. The DN scalars after them, including PwrRed2
            // and the schedule values, are assigned directly.
            if (Gearchgmngr_DN_Auto_RPM_Gear != null)
                Array.Copy(Gearchgmngr_DN_Auto_RPM_Gear, cfg.Gearchgmngr_DN_Auto_RPM_Gear, Gearchgmngr_DN_Auto_RPM_Gear.Length);
            if (Gearchgmngr_DN_PwrRed_Dur != null)
                Array.Copy(Gearchgmngr_DN_PwrRed_Dur, cfg.Gearchgmngr_DN_PwrRed_Dur, Gearchgmngr_DN_PwrRed_Dur.Length);
            if (Gearchgmngr_DN_PwrRed_Ign != null)
                Array.Copy(Gearchgmngr_DN_PwrRed_Ign, cfg.Gearchgmngr_DN_PwrRed_Ign, Gearchgmngr_DN_PwrRed_Ign.Length);
            if (Gearchgmngr_DN_PwrRed_Cut != null)
                Array.Copy(Gearchgmngr_DN_PwrRed_Cut, cfg.Gearchgmngr_DN_PwrRed_Cut, Gearchgmngr_DN_PwrRed_Cut.Length);
            cfg.Gearchgmngr_DN_PwrRed_Delay = Gearchgmngr_DN_PwrRed_Delay;
            cfg.Gearchgmngr_DN_Out_Pulse = Gearchgmngr_DN_Out_Pulse;
            cfg.Gearchgmngr_DN_ETC_Opening = Gearchgmngr_DN_ETC_Opening;
            cfg.Gearchgmngr_DN_ETC_Timeout = Gearchgmngr_DN_ETC_Timeout;
            cfg.Gearchgmngr_DN_RPM_Max = Gearchgmngr_DN_RPM_Max;
            cfg.Gearchgmngr_DN_TPS_Max = Gearchgmngr_DN_TPS_Max;
            cfg.Gearchgmngr_DN_PwrRed_TPS_Min = Gearchgmngr_DN_PwrRed_TPS_Min;
            cfg.Gearchgmngr_DN_PwrRed2_Ign = Gearchgmngr_DN_PwrRed2_Ign;
            cfg.Gearchgmngr_DN_PwrRed2_Cut = Gearchgmngr_DN_PwrRed2_Cut;
            cfg.Gearchgmngr_DN_PwrRed2_Dur = Gearchgmngr_DN_PwrRed2_Dur;
            // The air compressor pressure and time limits are copied without checking that the
            // minimum is below the maximum.
            cfg.AirCompressor_Press_Min = AirCompressor_Press_Min;
            cfg.AirCompressor_Press_Max = AirCompressor_Press_Max;
            cfg.AirCompressor_ON_MinTime = AirCompressor_ON_MinTime;
            cfg.AirCompressor_OFF_MinTime = AirCompressor_OFF_MinTime;
            cfg.Gearchgmngr_DN_Schedule_TPS = Gearchgmngr_DN_Schedule_TPS;
            cfg.Gearchgmngr_DN_Schedule_Timeout = Gearchgmngr_DN_Schedule_Timeout;
            // EGateCtrl_Flags is cloned. The EGate targets, positions and the PID gains for gates
            // 1 and 2 and for the map loop follow as plain assignments.
            cfg.EGateCtrl_Flags = this.EGateCtrl_Flags.Clone() as EGateFlagsType;
            cfg.EGateCtrl_IdlePos_TPS_Value = EGateCtrl_IdlePos_TPS_Value;
            cfg.EGateCtrl_IdlePos_Value = EGateCtrl_IdlePos_Value;
            cfg.EGateCtrl_Target_Single = EGateCtrl_Target_Single;
            cfg.EGateCtrl_Target_Burnout = EGateCtrl_Target_Burnout;
            cfg.EGateCtrl_Target_TwoStep = EGateCtrl_Target_TwoStep;
            cfg.EGateCtrl_Target_ThreeStep = EGateCtrl_Target_ThreeStep;
            cfg.EGateCtrl_BoostP_Increment = EGateCtrl_BoostP_Increment;
            cfg.EGateCtrl_Target_PreLaunch = EGateCtrl_Target_PreLaunch;
            cfg.EGateCtrl_Target_ALS = EGateCtrl_Target_ALS;
            cfg.EGate1CtrlPos_Output_Freq = EGate1CtrlPos_Output_Freq;
            cfg.EGate1CtrlPos_P_Gain = EGate1CtrlPos_P_Gain;
            cfg.EGate1CtrlPos_I_Gain = EGate1CtrlPos_I_Gain;
            cfg.EGate1CtrlPos_D_Gain = EGate1CtrlPos_D_Gain;
            cfg.EGate1Ctrl_DeadBandPos = EGate1Ctrl_DeadBandPos;
            cfg.EGate2CtrlPos_Output_Freq = EGate2CtrlPos_Output_Freq;
            cfg.EGate2CtrlPos_P_Gain = EGate2CtrlPos_P_Gain;
            cfg.EGate2CtrlPos_I_Gain = EGate2CtrlPos_I_Gain;
            cfg.EGate2CtrlPos_D_Gain = EGate2CtrlPos_D_Gain;
            cfg.EGate2Ctrl_DeadBandPos = EGate2Ctrl_DeadBandPos;
            cfg.EGateCtrlMap_P_Gain = EGateCtrlMap_P_Gain;
            cfg.EGateCtrlMap_I_Gain = EGateCtrlMap_I_Gain;
            cfg.EGateCtrlMap_D_Gain = EGateCtrlMap_D_Gain;
            cfg.Alert_EGate_Overheat_Val = Alert_EGate_Overheat_Val;
            cfg.EGateCtrl_Target_Fast_Single = EGateCtrl_Target_Fast_Single;
            // EGateCtrl_Target_Fast_Gear is copied in full into cfg's array when present, as the
            // Wstgt per-gear arrays are.
            if (EGateCtrl_Target_Fast_Gear != null)
                Array.Copy(EGateCtrl_Target_Fast_Gear, cfg.EGateCtrl_Target_Fast_Gear, EGateCtrl_Target_Fast_Gear.Length);
            // The EGate offset, start percentage, windup and deadband values are copied as
            // scalars, and so are the ExtCtrl and tachometer pulse values.
            cfg.EGateCtrl_Offset_Value = EGateCtrl_Offset_Value;
            cfg.EGateCtrl_CtrlInitPerc_Value = EGateCtrl_CtrlInitPerc_Value;
            cfg.EGateCtrl_IntegralWindUp_Value = EGateCtrl_IntegralWindUp_Value;
            cfg.EGateCtrl_D_Deadband_Value = EGateCtrl_D_Deadband_Value;
            cfg.ExtCtrl_RPM = ExtCtrl_RPM;
            cfg.ExtCtrl_MAP = ExtCtrl_MAP;
            cfg.ExtCtrl_TPS = ExtCtrl_TPS;
            cfg.TacoPwmPulses = TacoPwmPulses;
            // ExtIgn_Position is copied by index into cfg's array. The EGate reaction and preload
            // values after it are plain assignments.
            if (ExtIgn_Position != null)
                Array.Copy(ExtIgn_Position, cfg.ExtIgn_Position, ExtIgn_Position.Length);
            cfg.EgateControlReactionAdv_Value = EgateControlReactionAdv_Value;
            cfg.EgateControlPreLoadClosedRPMMin_Value = EgateControlPreLoadClosedRPMMin_Value;
            cfg.EgateControlPreLoadClosedTPSMin_Value = EgateControlPreLoadClosedTPSMin_Value;
            cfg.EgateControlPreLoadClosedMAPMin_Value = EgateControlPreLoadClosedMAPMin_Value;
            cfg.FuelTankCapacity_Value = FuelTankCapacity_Value;
            // EngineFlags2 and AuxOutFlags7 are cloned without guards. The fuel calculation values
            // between them are copied as they stand, counters included.
            cfg.EngineFlags2 = EngineFlags2.Clone() as EngineFlags2Type;
            cfg.FuelCalc_Consu_Factor = FuelCalc_Consu_Factor;
            cfg.FuelCalc_Consu_Total = FuelCalc_Consu_Total;
            cfg.FuelCalc_Odometer_Initial = FuelCalc_Odometer_Initial;
            cfg.FuelCalc_Fuel_Density = FuelCalc_Fuel_Density;
            cfg.AuxOutFlags7 = AuxOutFlags7.Clone() as AuxOutFlags7Type;
            cfg.FuelCalc_BFSC = FuelCalc_BFSC;
            // The bracket pre-staging and ThrottleStop timers are plain assignments.
            cfg.Bracket_PreStagingTimer = Bracket_PreStagingTimer;
            cfg.ThrottleStop_LaunchDelay = ThrottleStop_LaunchDelay;
            cfg.ThrottleStop_Timer1On = ThrottleStop_Timer1On;
            cfg.ThrottleStop_Timer2Off = ThrottleStop_Timer2Off;
            cfg.ThrottleStop_TimerBumpDown = ThrottleStop_TimerBumpDown;
            cfg.ThrottleStop_TimerBumpUp = ThrottleStop_TimerBumpUp;
            cfg.ThrottleStop_TimerSuperBump = ThrottleStop_TimerSuperBump;
            // The two intermediate gearbox maps are cloned separately. The compensation timer and
            // detection timer arrays are then copied only when present.
            cfg.AutoGearboxOut_Interm_Map_Up = AutoGearboxOut_Interm_Map_Up.Clone() as AutoGearbox.AutoGearboxOutIntermMap;
            cfg.AutoGearboxOut_Interm_Map_Down = AutoGearboxOut_Interm_Map_Down.Clone() as AutoGearbox.AutoGearboxOutIntermMap;
            if (AutoGearBox_Gear_Comp_Timer != null)
                Array.Copy(AutoGearBox_Gear_Comp_Timer, cfg.AutoGearBox_Gear_Comp_Timer, AutoGearBox_Gear_Comp_Timer.Length);
            if (AutoGearBox_Gear_Detect_Timer != null)
                Array.Copy(AutoGearBox_Gear_Detect_Timer, cfg.AutoGearBox_Gear_Detect_Timer, AutoGearBox_Gear_Detect_Timer.Length);
            // The hard cut ignition value and the DTC alert limits are scalars. Nothing checks
            // that each minimum is below its maximum.
            cfg.HardCut_Ign_FixedValue = HardCut_Ign_FixedValue;
            cfg.Alert_DTC_BatVMin = Alert_DTC_BatVMin;
            cfg.Alert_DTC_BatVMax = Alert_DTC_BatVMax;
            cfg.Alert_DTC_Delta_RPM = Alert_DTC_Delta_RPM;
            cfg.Alert_DTC_Delta_MAP = Alert_DTC_Delta_MAP;
            cfg.Alert_DTC_EngineTemp_Min = Alert_DTC_EngineTemp_Min;
            cfg.Alert_DTC_EngineTemp_Max = Alert_DTC_EngineTemp_Max;
            cfg.Alert_DTC_EngineTemp_Time = Alert_DTC_EngineTemp_Time;
            cfg.Alert_DTC_AirTemp_Min = Alert_DTC_AirTemp_Min;
            cfg.Alert_DTC_AirTemp_Max = Alert_DTC_AirTemp_Max;
            // MAFSetupTable is cloned, and MAF_RowQtt is copied on its own. The clone keeps
            // whatever row count the source had, even one that does not match the table.
            cfg.MAFSetupTable = MAFSetupTable.Clone() as Functions.MAFSetupTable;
            cfg.MAF_RowQtt = MAF_RowQtt;
            // The ETC opening limits, logger start TPS and traction boost adjustments are plain
            // assignments.
            cfg.NoWake_ETC_Comp = NoWake_ETC_Comp;
            cfg.ETCMaxTPSOpen_Rev = ETCMaxTPSOpen_Rev;
            cfg.ETCMaxOpen_Mode1 = ETCMaxOpen_Mode1;
            cfg.ETCMaxOpen_Mode2 = ETCMaxOpen_Mode2;
            cfg.ETCMaxOpen_Mode3 = ETCMaxOpen_Mode3;
            cfg.DtLoggerStartTPS = DtLoggerStartTPS;
            cfg.TractionCtrlAddBoost = TractionCtrlAddBoost;
            cfg.TractionCtrlRemoveBoost = TractionCtrlRemoveBoost;
            cfg.PWC_ForwardDelay = PWC_ForwardDelay;
            // The Time_Sol values are plain assignments, while the matching Cfg_Sol objects above
            // are cloned. Each solenoid's time is copied as a single value.
            cfg.AutoGearboxOut_Cfg_Time_Sol_1 = AutoGearboxOut_Cfg_Time_Sol_1;
            cfg.AutoGearboxOut_Cfg_Time_Sol_2 = AutoGearboxOut_Cfg_Time_Sol_2;
            cfg.AutoGearboxOut_Cfg_Time_Sol_3 = AutoGearboxOut_Cfg_Time_Sol_3;
            cfg.AutoGearboxOut_Cfg_Time_Sol_4 = AutoGearboxOut_Cfg_Time_Sol_4;
            cfg.AutoGearboxOut_Cfg_Time_Sol_5 = AutoGearboxOut_Cfg_Time_Sol_5;
            cfg.AutoGearboxOut_Cfg_Time_Sol_6 = AutoGearboxOut_Cfg_Time_Sol_6;
            cfg.AutoGearboxOut_Cfg_Time_Sol_7 = AutoGearboxOut_Cfg_Time_Sol_7;
            cfg.AutoGearboxOut_Cfg_Time_Sol_8 = AutoGearboxOut_Cfg_Time_Sol_8;
            cfg.AutoGearboxOut_Cfg_Time_Sol_PRESS = AutoGearboxOut_Cfg_Time_Sol_PRESS;
            cfg.AutoGearboxOut_Cfg_Time_Sol_ACC = AutoGearboxOut_Cfg_Time_Sol_ACC;
            // AutoGearBox_Pwm_Table is cloned. The launch and traction torque limits are then
            // copied directly.
            cfg.AutoGearBox_Pwm_Table = AutoGearBox_Pwm_Table.Clone() as Functions.AutoGearBox_Pwm_Table;
            cfg.LaunchCtrl_MinTPS = LaunchCtrl_MinTPS;
            cfg.LaunchCtrl_MinBrakePress = LaunchCtrl_MinBrakePress;
            cfg.TractionCtrl_ActMax_Torque = TractionCtrl_ActMax_Torque;
            // All the EV values here are assigned rather than cloned, the members named as flags
            // and models included. A value type gets an independent copy, but a reference type
            // would be shared between source and clone.
            cfg.EV_Inv_Max_Amp = EV_Inv_Max_Amp;
            cfg.EV_Eng_Nom_Amp = EV_Eng_Nom_Amp;
            cfg.EV_Regen_Max_Slip = EV_Regen_Max_Slip;
            cfg.EV_Regen_Only_Speed = EV_Regen_Only_Speed;
            cfg.EV_UTVMaps = EV_UTVMaps;
            cfg.EV_EPedalPos_TimeTrig = EV_EPedalPos_TimeTrig;
            cfg.EV_ClutchPedalPressToDetect = EV_ClutchPedalPressToDetect;
            cfg.EV_BattChargeMinToAllowTorque = EV_BattChargeMinToAllowTorque;
            cfg.EV_BattChargeMaxToAllowRegen = EV_BattChargeMaxToAllowRegen;
            cfg.EV_MaxPosTorque = EV_MaxPosTorque;
            cfg.EV_MaxNegTorque = EV_MaxNegTorque;
            cfg.EV_DcDcFlags = EV_DcDcFlags;
            cfg.EV_InverterModels = EV_InverterModels;
            cfg.EV_BmsModels = EV_BmsModels;
            cfg.EV_WaterPumpFlags = EV_WaterPumpFlags;
            cfg.EV_WaterPumpMaxTemp = EV_WaterPumpMaxTemp;
            cfg.EV_WaterPumpMinTemp = EV_WaterPumpMinTemp;
            cfg.EV_EnablaDisplayFlags = EV_EnablaDisplayFlags;
            cfg.EV_DCDCMinHVBatSOC = EV_DCDCMinHVBatSOC;
            cfg.EV_DCDCMinVoltage = EV_DCDCMinVoltage;
            cfg.EV_DCDCMaxVoltage = EV_DCDCMaxVoltage;
            cfg.EV_MovingAverageSampleQty = EV_MovingAverageSampleQty;
            cfg.EV_MovingAverageSampleTimeMs = EV_MovingAverageSampleTimeMs;
            cfg.EV_CreepingTorqueLimit = EV_CreepingTorqueLimit;
            cfg.EV_CreepingSpeedTarget = EV_CreepingSpeedTarget;
            cfg.EV_CreepingRPMTarget = EV_CreepingRPMTarget;
            cfg.EV_CreepingFlags = EV_CreepingFlags;
            cfg.EV_CreepingPID_Proportional = EV_CreepingPID_Proportional;
            cfg.EV_CreepingPID_Integral = EV_CreepingPID_Integral;
            cfg.EV_CreepingPID_Derivative = EV_CreepingPID_Derivative;
            cfg.EV_ReverseCtrlFlags = EV_ReverseCtrlFlags;
            cfg.EV_ServoBrakeFlags = EV_ServoBrakeFlags;
            cfg.EV_ReverseTorqueLimit = EV_ReverseTorqueLimit;
            cfg.EV_ReverseSpeedTarget = EV_ReverseSpeedTarget;
            cfg.EV_ReverseRPMTarget = EV_ReverseRPMTarget;
            cfg.EV_ReverseSpeedToAllowDirectionChange = EV_ReverseSpeedToAllowDirectionChange;
            cfg.EV_ReversePID_Proportional = EV_ReversePID_Proportional;
            cfg.EV_ReversePID_Integral = EV_ReversePID_Integral;
            cfg.EV_ReversePID_Derivative = EV_ReversePID_Derivative;
            // The servo brake pressures and timing, and the brake light regen thresholds, are
            // copied as plain values.
            cfg.ServoBrakePressLo = ServoBrakePressLo;
            cfg.ServoBrakePressHi = ServoBrakePressHi;
            cfg.ServoBrakeTimeBeforePedalRelease = ServoBrakeTimeBeforePedalRelease;
            cfg.EV_BrakeLightFlags = EV_BrakeLightFlags;
            cfg.BrakelightEvRegenHi = BrakelightEvRegenHi;
            cfg.BrakelightEvRegenLo = BrakelightEvRegenLo;
            cfg.EV_TailLightFlags = EV_TailLightFlags;
            cfg.EV_Flags = EV_Flags;
            cfg.EV_Creeping_RampupTime = EV_Creeping_RampupTime;
            cfg.EV_ObcModels = EV_ObcModels;
            cfg.EV_BattFixedDCL = EV_BattFixedDCL;
            cfg.EV_BattFixedCCL = EV_BattFixedCCL;
            cfg.EV_PrechargeTime = EV_PrechargeTime;
            cfg.EV_TorquePer_PWM_Out_Freq = EV_TorquePer_PWM_Out_Freq;
            // Only here does a null source get a default in place of a skip or an exception. A
            // missing EV_AuxOutFlags1 becomes a newly constructed instance, so cfg.EV_AuxOutFlags1
            // is always non-null, unless Clone returns a type the as cast rejects.
            if (EV_AuxOutFlags1 == null)
                cfg.EV_AuxOutFlags1 = new EV_AuxOutFlags1();
            else
                cfg.EV_AuxOutFlags1 = EV_AuxOutFlags1.Clone() as EV_AuxOutFlags1;
            // The EV powertrain, battery and brake boost values are copied as they stand. Nothing
            // checks the battery minimum, nominal and maximum voltages against each other.
            cfg.EV_PowertrainMaxPower = EV_PowertrainMaxPower;
            cfg.EV_BatteryEnergy_kWh = EV_BatteryEnergy_kWh;
            cfg.EV_AlertasFlags = EV_AlertasFlags;
            cfg.EV_RegenSPDTrigger = EV_RegenSPDTrigger;
            cfg.EV_TorqueMinTPS = EV_TorqueMinTPS;

            cfg.EV_DCDC_DCL_Min = EV_DCDC_DCL_Min;
            cfg.EV_BatteryMinVoltage = EV_BatteryMinVoltage;
            cfg.EV_BatteryMaxVoltage = EV_BatteryMaxVoltage;
            cfg.EV_BatteryNomVoltage = EV_BatteryNomVoltage;
            cfg.EV_ServobrakeSafeWorkPress = EV_ServobrakeSafeWorkPress;
            cfg.EV_BrakeBoostHiPressAlert = EV_BrakeBoostHiPressAlert;

            cfg.EV_BrakeBoostPressDeltaAlert = EV_BrakeBoostPressDeltaAlert;
            cfg.EV_BrakeBoostTimeDeltaAlert = EV_BrakeBoostTimeDeltaAlert;
            cfg.EV_HV_Batt_OCV_Max = EV_HV_Batt_OCV_Max;
            cfg.EV_HV_Batt_OCV_Min = EV_HV_Batt_OCV_Min;
            cfg.EV_HV_Batt_Capacity = EV_HV_Batt_Capacity;
            cfg.EV_HV_Batt_ChargeCapacity = EV_HV_Batt_ChargeCapacity;
            // TCU_Torque_Max is a scalar. AuxOutFlags8, next, is cloned with no guard.
            cfg.TCU_Torque_Max = TCU_Torque_Max;
            cfg.AuxOutFlags8 = AuxOutFlags8.Clone() as AuxOutFlags8Type;
            cfg.ThreStep_RollStart_RPMRange = ThreStep_RollStart_RPMRange;
            cfg.AutoGearbox_Gear_Min_Timer_DownShift = AutoGearbox_Gear_Min_Timer_DownShift;
            cfg.AutoGearbox_Transbrake_GearSelect = AutoGearbox_Transbrake_GearSelect;
            // AutoGearBox_Timers_Table is cloned. The electronic blow-off values after it are
            // plain assignments.
            cfg.AutoGearBox_Timers_Table = AutoGearBox_Timers_Table.Clone() as Functions.AutoGearBox_Timer_Table;
            cfg.ElecBlowOff_DeltaTPS_Neg = ElecBlowOff_DeltaTPS_Neg;
            cfg.ElecBlowOff_DeltaTPS_Pos = ElecBlowOff_DeltaTPS_Pos;
            cfg.ElecBlowOff_MAP_ToAct = ElecBlowOff_MAP_ToAct;
            cfg.ElecBlowOff_Tmr = ElecBlowOff_Tmr;
            // The six DialBoard colour channels, for the foreground and the back colour, are
            // copied as separate values and are not combined into one.
            cfg.DialBoard_Blue = DialBoard_Blue;
            cfg.DialBoard_Red = DialBoard_Red;
            cfg.DialBoard_Green = DialBoard_Green;
            cfg.DialBoard_BackColor_Blue = DialBoard_BackColor_Blue;
            cfg.DialBoard_BackColor_Red = DialBoard_BackColor_Red;
            cfg.DialBoard_BackColor_Green = DialBoard_BackColor_Green;
            // The GCM strain-gauge values and MainRelay_Time are plain assignments.
            cfg.GCM_Stgage_Force_Forward = GCM_Stgage_Force_Forward;
            cfg.GCM_Stgage_Force_backward = GCM_Stgage_Force_backward;
            cfg.GCM_Stgage_Gain = GCM_Stgage_Gain;
            cfg.MainRelay_Time = MainRelay_Time;
            // The WMI values are all scalars. The minimum and maximum RPM and the protection
            // thresholds are copied without checks.
            cfg.WMI_Tps_Out_0 = WMI_Tps_Out_0;
            cfg.WMI_Tps_Out_100 = WMI_Tps_Out_100;
            cfg.WMI_Tps_Min_Out = WMI_Tps_Min_Out;
            cfg.WMI_Pump_Freq_PWM = WMI_Pump_Freq_PWM;
            cfg.WMI_2Step_PWM = WMI_2Step_PWM;
            cfg.WMI_2Step_Enrich = WMI_2Step_Enrich;
            cfg.WMI_2Step_Retard = WMI_2Step_Retard;
            cfg.WMI_RPM_Min = WMI_RPM_Min;
            cfg.WMI_RPM_Max = WMI_RPM_Max;
            cfg.WMI_Return_Ramp_Time = WMI_Return_Ramp_Time;
            cfg.WMI_Return_Ramp_Pwm = WMI_Return_Ramp_Pwm;
            cfg.WMI_Inj_OFF_Delay = WMI_Inj_OFF_Delay;
            cfg.WMI_Inj_OFF_Ramp = WMI_Inj_OFF_Ramp;
            cfg.WMI_Inj_Stage_Delay = WMI_Inj_Stage_Delay;
            cfg.WMI_Ign_OFF_Ramp = WMI_Ign_OFF_Ramp;
            cfg.WMI_Ign_Stage_Delay = WMI_Ign_Stage_Delay;
            cfg.WMI_Ign_OFF_Delay = WMI_Ign_OFF_Delay;
            cfg.WMI_EngineTemp_Min_Prot = WMI_EngineTemp_Min_Prot;
            cfg.WMI_AirTemp_Min_Prot = WMI_AirTemp_Min_Prot;
            cfg.WMI_EgtTemp_Min_Prot = WMI_EgtTemp_Min_Prot;
            // The GCM minimum TPS and RPM values for power reduction are copied directly.
            cfg.GCM_TPS_Min_AtmUpshift = GCM_TPS_Min_AtmUpshift;
            cfg.GCM_TPS_Min_PowerRed_UpShift = GCM_TPS_Min_PowerRed_UpShift;
            cfg.GCM_RPM_Min_PowerRed_DnShift = GCM_RPM_Min_PowerRed_DnShift;
            cfg.GCM_RPM_Min_PowerRed_UpShift = GCM_RPM_Min_PowerRed_UpShift;
            // Each blip table is cloned, and its header array is copied into cfg's array only when
            // present. Table and header are handled separately, so a null header leaves cfg's
            // constructor header next to a cloned table.
            cfg.Blip_EtcClose_Table = Blip_EtcClose_Table.Clone() as Functions.Blip_EtcClose_Table;
            if (Blip_EtcCloseHeader != null)
                Array.Copy(Blip_EtcCloseHeader, cfg.Blip_EtcCloseHeader, Blip_EtcCloseHeader.Length);
            cfg.Blip_EtcOpen_Table = Blip_EtcOpen_Table.Clone() as Functions.Blip_EtcOpen_Table;
            if (Blip_EtcOpenHeader != null)
                Array.Copy(Blip_EtcOpenHeader, cfg.Blip_EtcOpenHeader, Blip_EtcOpenHeader.Length);
            // The fuel pressure reference, TCU cut trigger, EGate overload and blip delay values
            // are plain assignments.
            cfg.FuelDiffPressureReference = FuelDiffPressureReference;
            cfg.TCU_GCM_Cut_Trg = TCU_GCM_Cut_Trg;
            cfg.EGate_Overload_PWM = EGate_Overload_PWM;
            cfg.EGate_Overload_Time = EGate_Overload_Time;
            cfg.EGate_Max_PWM = EGate_Max_PWM;
            cfg.Blip_Act_Delay = Blip_Act_Delay;
            // The hold correction table is cloned. The Boost3 and Boost4 blade and divider values
            // follow, copied without a zero check.
            cfg.AutoGearBox_Hold_Corr_Table = AutoGearBox_Hold_Corr_Table.Clone() as Functions.AutoGearBox_Hold_Corr_Table;
            cfg.Boost3BladeQtde = Boost3BladeQtde;
            cfg.Boost3RPMDivider = Boost3RPMDivider;
            cfg.Boost4BladeQtde = Boost4BladeQtde;
            cfg.Boost4RPMDivider = Boost4RPMDivider;
            // Blip_Delay_Table and AutoGearBox_Gear_Config_Table are cloned with no null guards.
            cfg.Blip_Delay_Table = Blip_Delay_Table.Clone() as Functions.Blip_Delay_Table;
            cfg.AutoGearBox_Gear_Config_Table = AutoGearBox_Gear_Config_Table.Clone() as Functions.AutoGearBox_Gear_Config_Table;

            // The high and low load values are scalars. The up and down gearshift config tables
            // share one type but are cloned into separate instances.
            cfg.AutoGearBox_High_Load = AutoGearBox_High_Load;
            cfg.AutoGearBox_Low_Load = AutoGearBox_Low_Load;
            cfg.AutoGearBox_GearShift_Config_Up_Table = AutoGearBox_GearShift_Config_Up_Table.Clone() as Functions.AutoGearBox_GearShift_Config_Table;
            cfg.AutoGearBox_GearShift_Config_Dn_Table = AutoGearBox_GearShift_Config_Dn_Table.Clone() as Functions.AutoGearBox_GearShift_Config_Table;

            // The virtual clutch and handbrake configurations, and the two full intermediate maps,
            // are each cloned into their own instance.
            cfg.AutoGearBox_Vitual_Clutch_Table = AutoGearBox_Vitual_Clutch_Table.Clone() as AutoGearbox.AutoGearboxOut_Generic_Config;
            cfg.AutoGearBox_Vitual_Handbrake_Table = AutoGearBox_Vitual_Handbrake_Table.Clone() as AutoGearbox.AutoGearboxOut_Generic_Config;
            cfg.AutoGearboxOut_Interm_Map_Up_Full = AutoGearboxOut_Interm_Map_Up_Full.Clone() as AutoGearbox.AutoGearboxOutIntermMapFull;
            cfg.AutoGearboxOut_Interm_Map_Dn_Full = AutoGearboxOut_Interm_Map_Dn_Full.Clone() as AutoGearbox.AutoGearboxOutIntermMapFull;

            // The intermediate input shaft tooth counts are copied directly. The launch gear
            // sequence is copied into cfg's array only when present.
            cfg.Intermed_InputShaft_1_Teeths = Intermed_InputShaft_1_Teeths;
            cfg.Intermed_InputShaft_2_Teeths = Intermed_InputShaft_2_Teeths;
            if (AutoGearBox_Launch_Gear_Seq_Table != null)
                Array.Copy(AutoGearBox_Launch_Gear_Seq_Table, cfg.AutoGearBox_Launch_Gear_Seq_Table, AutoGearBox_Launch_Gear_Seq_Table.Length);
            cfg.TimeBased_Engine_Shut_Off = TimeBased_Engine_Shut_Off;

            // The copy is returned as object, so a caller must cast it to Config. Because every
            // nested object and array was copied, later edits to the clone do not reach this
            // instance, except through members that were only assigned.
            return cfg;
        }
    }
}
