/*
 * Serializes the tuning configuration held in Ajuste.Config into one flat ByteArray, with each
 * value at the byte range given in the comment beside its append. ConfigGetBuffer reads the fields
 * in a fixed order. Scalars are scaled to integer counts and converted to Int16, UInt16 or byte.
 * Arrays are appended element by element, and bit-packed flag words come from the *_GetBuffer
 * helpers of the same partial class. Nothing is kept between calls, and Ajuste.Config is only
 * read. Each value lands where the previous one ended, so the order of the Add calls is the layout
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

using FTManager_Bll.FTAdjust.Configuration;

using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_155 : IConverter
    {
        /// <summary>
        /// Builds the whole configuration block by appending one value after another, so a field's
        /// position comes only from the sizes of everything appended before it. Most scalars are
        /// divided by their resolution before conversion: 12.5 / 0.1 gives 125 counts and 1.25 /
        /// 0.001 gives 1250. Convert.ToInt16(double) rounds to the nearest integer, with ties going
        /// to the even one. That matters because 0.3 / 0.1 is 2.9999999999999996 in double and
        /// still becomes 3. A result outside -32768 to 32767 throws OverflowException. A
        /// 0.001-resolution field therefore caps at 32.767 and a 0.1-resolution field at 3276.7.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Starts empty, so the first append, the EngineFlags word, sits at offset 0 and every
            // later Add lands directly after the previous one. No position is ever written
            // explicitly. The byte ranges in the comments hold only while every earlier append
            // keeps its size. Each Int16 or UInt16 counts as two bytes there, and each *_GetBuffer
            // block takes the width its comment gives, such as 02-49 for the 24 entries of
            // InjAngleTable. Each array loop adds two bytes per element for whatever length the
            // array has at run time.
            ByteArray config = new ByteArray();


            //00-01_0: EngineFlags
            config.Add(EngineFlags_GetBuffer());

            //02-49_24: InjAngleTable
            config.Add(InjAngleTable_GetBuffer());

            //50-51_1: SwitchRotarySpeed
            config.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));

            //52-53_1: HardCutRPM
            config.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));

            //54-101_24: IgnAngleTable
            config.Add(IgnAngleTable_GetBuffer());

            //102-103_1: NumCylinders
            config.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));

            //104-105_1: RefSensor
            config.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            //106-107_1: RefSensorTeeth
            config.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            //108-109_1: RefSensorGapTeeth
            config.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            //110-111_1: RefSensorAdditionalToothAngle
            config.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            //112-113_1: RefSensorGapThreshold
            config.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            //114-115_1: RefSensorTeeth1Alignment
            config.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));

            //116-131_16: WheelGapTable
            config.Add(WheelGapTable_GetBuffer());

            //132-133_0: EditionModeFlags
            config.Add(EditionModeFlags_GetBuffer());
            //134-135_1: MaxPressure
            config.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            //136-137_1: MaxRPM
            config.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            //138-139_1: StartRPM
            config.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            //140-141_1: LaunchRPM
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            //142-143_1: LaunchTPS
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            //144-145_1: LaunchIgn
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            //146-147_1: LaunchEnrich
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));

            //148-149_0: LaunchControlFlags
            config.Add(LaunchControlFlags_GetBuffer());
            //150-151_1: BankAOutNum
            config.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            //152-153_1: BankBOutNum
            config.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            //154-169_8: InjectionOrder
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));

            //170-171_0: ThrottleEtcFlags
            config.Add(ThrottleEtcFlags_GetBuffer());
            //172-173_1: ETC_Out_MaxPosition
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            //174-175_1: ETC_1_Kp_Gain
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            //176-177_1: ETC_1_Ki_Gain
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            //178-179_1: ETC_1_Kd_Gain
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            //180-181_1: ETC_Code
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            //182-183_1: ETC_2_Kp_Gain
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            //184-185_1: ETC_2_Ki_Gain
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            //186-187_1: ETC_2_Kd_Gain
            config.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            //188-189_1: Borb1AMax
            config.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            //190-191_1: Borb1AMin
            config.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            //192-193_1: Borb1BMax
            config.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            //194-195_1: Borb1BMin
            config.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            //196-197_1: Borb2AMax
            config.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            //198-199_1: Borb2AMin
            config.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            //200-201_1: Borb2BMax
            config.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            //202-203_1: Borb2BMin
            config.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            //204-205_1: PedalAMax
            config.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            //206-207_1: PedalAMin
            config.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            //208-209_1: PedalBMax
            config.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            //210-211_1: PedalBMin
            config.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));

            //212-213_0: IdleFlags
            config.Add(IdleFlags_GetBuffer());
            //214-215_1: MaxStep
            config.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            //216-217_1: Idle_PWM_Freq
            config.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            //218-219_1: Idle_reactionLevel
            config.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            //220-221_1: Igm_Max_Timing
            config.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            //222-223_1: Igm_Min_Timing
            config.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            //224-225_1: fastInjTPS_0
            config.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            //226-227_1: fastInjTPS_50
            config.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            //228-229_1: fastInjColdPercent
            config.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            //230-231_1: StartUp_Ignition
            config.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            //232-233_1: StartUp_InjectionTpsMax
            config.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            //234-235_1: Inj_DeadTime_A
            config.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            //236-237_1: Inj_DeadTime_B
            config.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            //238-239_1: GearToNeutral_Rpm
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));

            //240-243_1: AuxFlags
            config.Add(AuxOutFlags_GetBuffer());

            //244-245_1: EletroHiTemp_1
            config.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            //246-247_1: EletroLoTemp_1
            config.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            //248-249_1: EletroFuelComp_1
            config.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            //250-251_1: EletroHiTemp_2
            config.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            //252-253_1: EletroLoTemp_2
            config.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            //254-255_1: EletroFuelComp_2
            config.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            //256-257_1: MapOutputHi
            config.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            //258-259_1: MapOutputLo
            config.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));

            //260-261_1_H_L:  WheelBias | WheelPeak
            config.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            // WheelBias and WheelPeak are each converted to a single byte, and together they fill
            // the two-byte slot 260-261. As the H_L tag states, the bias goes in the high, first
            // byte and the peak in the low one, so these two appends must stay in this order.
            // Convert.ToByte takes only 0 to 255. A double such as 200.6 rounds to 201, while 256
            // or -1 throws OverflowException, and the method then returns no buffer at all.
            config.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            //262-263_1_H_L:  CamBias | CamPeak
            config.Add(Convert.ToByte(Ajuste.Config.CamBias));
            // CamBias and CamPeak follow the same single-byte pattern for the 262-263 slot, bias
            // first and peak second. Each must fit 0 to 255 after rounding. The later WheelPeakLo
            // and CamPeakLo values are also appended as single bytes, so they take one byte each
            // rather than the two bytes a Convert.ToInt16 append takes. Moving any of these four
            // pairs to Int16 would grow the block and shift every field after it.
            config.Add(Convert.ToByte(Ajuste.Config.CamPeak));

            //264-265_1: InjCylTrim_LoMap
            config.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            //266-267_1: InjCylTrim_HiMap
            config.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));

            //268-269_1: AC_DeligarAcimaDe_TPS
            config.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            //270-271_1: AC_DeligarAbaixoDe_RPM
            config.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            //272-273_1: AC_DeligarAcimaDe_RPM
            config.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            //274-275_1: AC_Enrich
            config.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            //276-277_1: AC_Delay
            config.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            //278-279_1: Vtec_IntakeMinRpm
            config.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            //280-281_1: Vtec_IntakeMaxRpm
            config.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            //282-283_1: Boost_TpsOut_0
            config.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            //284-285_1: Boost_TpsOut_100
            config.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            //286-287_1: Boost_PWM_Target
            config.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            //288-289_1: TwoStepCutLag_RPM
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            //290-291_1: RPM_CutOff
            config.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            //292-293_1: Time_CutOff
            config.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            //294-295_1: Nitro_TpsOut_0
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            //296-297_1: Nitro_TpsOut_100
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            //298-299_1: Nitro_PWM_Target
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            //300-301_1: Nitro_MinTemp
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            //302-303_1: RPM_BurnOut
            config.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            //304-305_1: RPM_Limit_BurnOut
            config.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            //306-307_1: Ign_Out_BurnOut
            config.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            //308-309_1: Enrich_BurnOut
            config.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            //310-311_1: LC_DisableBelow_RPM
            config.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            //312-313_1: RPM_Limit
            config.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            //314-315_1: Boost_ButtonIncrement
            config.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));

            //316-317_0: AlertasFlags
            config.Add(AlertasFlags_GetBuffer());

            //318-319_1: IdlePositionReference
            config.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            //320-321_1: IdleLoadPosComp
            config.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            //322-323_1: IdleLoadRPMComp
            config.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            //324-325_1: IdleLoadAdvanceComp
            config.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            //326-327_1: IdlePID_KP
            config.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            //328-329_1: IdlePID_KI
            config.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            //330-331_1: IdlePID_KD
            config.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            //332-333_1: IdleTargetAproachRate
            config.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            //334-335_1: IdleRPMDeadBand
            config.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            //336-337_1: IdleMaxDeltaTargetRpm
            config.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            //338-339_1: IdleBoundaryCtrlRpm
            config.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));

            //340-341_1: AuxOut_IdleStartUp
            config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            //342-343_1: AuxOut_IdleTemp
            config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            //344-345_1: AuxOut_IdleRPM
            config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            //346-347_1: IdleRPMRetry
            config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            //348-349_1: IdleEnrich
            config.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            //350-351_1: IdleControlSpeed
            config.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            //352-353_1: Idle_Eletro1_LoadComp
            config.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            //354-355_1: Idle_Eletro2_LoadComp
            config.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            //356-357_1: IgnSystemDelay
            config.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            //358-359_0: WheelFlags
            config.Add(WheelFlags_GetBuffer());

            //360-361_1: WheelFrontTeeths
            config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            //362-363_1: WheelFrontWidth
            config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            //364-365_1: WheelFrontHeight
            config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            //366-367_1: WheelFrontRim
            config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            //368-369_1: WheelFrontSlickHeight
            config.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            //370-371_1: WheelRearTeeths
            config.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            //372-373_1: WheelRearWidth
            config.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            //374-375_1: WheelRearHeight
            config.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            //376-377_1: WheelRearRim
            config.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            //378-379_1: WheelRearSlickHeight
            config.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            //380-381_1: DriveShaftTeeths
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            //382-383_1: Boost1BladeQtde
            config.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            //384-385_1: Boost1RPMDivider
            config.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            //386-387_1: Boost2BladeQtde
            config.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            //388-389_1: Boost2RPMDivider
            config.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            //390-391_1: DriveShaft_Ratio
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            //392-393_1: DriveShaft_Wheel_Width
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            //394-395_1: DriveShaft_Wheel_Height
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            //396-397_1: DriveShaft_Wheel_Rim
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            //398-399_1: DriveShaft_Wheel_SlickHeight
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            //400-401_1: InputShaftTeeths
            config.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            //402-443_21: GearRpmDrop
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));

            //444-445_1: GearChangeDelay
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            //446-447_1: GearLaunchDelay
            config.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            //448-489_21: GearSpdRatioTable
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));

            //490-491_1: GearRetardTPS
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            //492-493_1: GearMaxIgn
            config.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            //494-495_1: GearMinIgn
            config.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));

            //496-499_0: GearRamps
            config.Add(GearRamps_GetBuffer());

            //500-501_1: ThreeStepStartPress
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            //502-503_1: ThreeStepCutRPM
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            //504-505_1: GearQtde
            config.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            //506-507_1: ThreeStepCutLag_RPM
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            //508-509_1: ThreeStepTPSRetard
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            //510-511_1: ThreeStepIgnDeg
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            //512-513_1: ThreeStepEnrich
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            //514-515_1: TwoStepStartVelocity
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));

            //516-557_21: GearThreshold
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));

            //558-559_1_H_L:  WheelPeakLo | 
            config.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            //560-561_1_L:  CamPeakLo
            config.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

            //562-599_19: G_AlertShift
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));

            //600-601_1: ShiftAlertFirstGearTime
            config.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));

            //602-603_1: ProNitroStages
            config.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));

            //604-605_1: LambdaCL_Temp
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            //606-607_1: LambdaCL_Kp
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            //608-609_1: LambdaCL_Ki
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            //610-611_1: LambdaCL_Kd
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            //612-613_1: LambdaCL_CutTarget
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            //614_615_2
            double valueA = 1, valueB = 1;
            // Picks the power of ten that turns Bank A's total flow into an integer keeping the
            // configured number of decimals. A count of 2 multiplies by 100 and a count of 1 by
            // 10. Any other value, 0 or otherwise, leaves the multiplier at 1, so the flow is
            // rounded to a whole number. For example, 123.45 with two decimals is sent as 12345,
            // with one decimal as 1234 or 1235 after rounding, and with none as 123.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)       //Two decimals
                valueA = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)  //One decimals
                valueA = 10;
            // Bank B chooses its multiplier independently of Bank A, so the two banks may use
            // different precisions in the same buffer. For example, Bank A at two decimals with
            // 120.55 is written as 12055, while Bank B at zero decimals with 480 is written as
            // 480. The reader of the buffer has to apply each bank's own decimal count, taken from
            // the same AuxOutFlags2 fields, to recover the original values.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)       //Two decimals
                valueB = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)  //One decimal
                valueB = 10;

            // Unlike the other scaled fields, this value is multiplied by the chosen factor rather
            // than divided by a resolution. The Int16 limit still applies to the product. With two
            // decimals, Bank A's flow must stay within ±327.67, with one decimal within ±3276.7,
            // and with none within ±32767, or Convert.ToInt16 throws OverflowException. Rounding
            // is to nearest, so 88.74 at one decimal becomes 887.4 and is written as 887.
            config.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * valueA));
            // Bank B's scaled flow is appended immediately after Bank A's, so the pair always
            // appears as A then B in consecutive two-byte positions. Its own multiplier from the
            // check above sets both its precision and its range limit. For example, a Bank B flow
            // of 400.0 fits at one decimal as 4000 but overflows at two decimals, because 40000 is
            // above 32767.
            config.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * valueB));

            //616-617_1: LambdaClosedLoop_LoopTime
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            //618-619_1: LambdaClosedLoop_RpmInf
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            //620-621_1: LambdaClosedLoop_RpmSup
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            //622-623_1: FuelType
            config.Add(Convert.ToInt16(Ajuste.Config.FuelType));

            //624-625_1: G_AlertShift_General
            config.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            //626-663_19: G_AlertShift
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));

            //664-665_1: Lambda_ClosedLoop_RangeDivider
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            //666-667_1: LambdaClosedLoop_TpsIdleTarget
            config.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            //668-669_1: TwoStepSensor
            config.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            //670-671_1: TwoStepSensorValue
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));

            //672-673_1: ProNitroFlags
            config.Add(ProNitroFlags_GetBuffer());
            //674-675_1: ProNitroTpsOnAbove
            config.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            //676-677_1: ProNitroTpsOffBelow
            config.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            //678-681_2: ProNitroInjStagesDelay
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            //682-685_2: ProNitroIgnStagesDelay
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));

            //686-687_2: IdlePositionReferenceHot
            config.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));

            //688-689_2: AuxOutFlags2
            config.Add(AuxOutFlags2_GetBuffer());

            //690-691_2: GearRpmDropTimeout
            config.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));

            //692-693_2: TimeBasedOutput_Time
            config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            //694-695_2: TimeBasedOutput_Pulse
            config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            //696-697_2: TimeBasedOutput_RPM
            config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            //698-699_2: TimeBasedOutput_TPS
            config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            //700-701_2: TimeBasedOutput_DriveShaft
            config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            //702-703_2: TimeBasedOutput_Speed
            config.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));

            //704-705_2: MapOutput_RPM
            config.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            //706-707_2: MapOutput_TPS
            config.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));

            //712-713_2: Nitro_2Step_PWM_Out
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            //714-715_2: Boost_2Step_PWM_Out
            config.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));

            //716-717_2: GearChangeTpsEnrich
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            //718-719_2: Nitro_2Step_Enrich_Out
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            //720-721_2: Nitro_2Step_Retard_Out
            config.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));

            //722-723_2: NitroRpmMin
            config.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            //724-725_2: NitroRpmMax
            config.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));

            //726-727_2: NitroRetardRampTime
            config.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));

            //728-729_2: GearChangeOut_Time
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            //730-731_2: GearChangeOut_Pulse
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));

            //732-759_14: ProNitroReturnDelay
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

            //760-761_2: Cam_Sync_Position
            config.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));

            //762-779_9: Wheelie_Retard_Stage
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            //764-765_2: Wheelie_Retard_Stage_YawRate
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            //766-767_2: Wheelie_Retard_Stage_RetardOut
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            //768-769_2: Wheelie_Retard_Stage_RetardRamp
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            //770-771_2: Wheelie_Cut_Stage_Height
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            //772-773_2: Wheelie_Cut_Stage_YawRate
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            //774-775_2: Wheelie_Cut_Stage_Lenght
            config.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));

            //776-777_2: NitroInjOffDelay
            config.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            //778-779_2: NitroInjOffRamp
            config.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            //780-781_2: NitroIgnOffDelay
            config.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            //782-783_2: NitroIgnOffRamp
            config.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));

            //784-785_2: Ignition_MaxCut_Level
            config.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            //786-787_2: Ignition_MaxCut_Range
            config.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));

            //788-789_2: NitroInjStartDelay
            config.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            //790-791_2: NitroIgnStartDelay
            config.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));

            //792-793_2: CrankShaftRevLimiterRpmRange
            config.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            //794-795_2: DriveShaftRevLimiterRpmRange
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            //796-797_2: DriveShaftSpdLimiterSpdRange
            config.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            //798-799_2: CrankShaftRevRetardRpmRange
            config.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));

            //800-801_2: TwoStepLockTime
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            //802-803_2: TwoStepLockRpmMin
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            //804-805_2: TwoStep_MaxCut_Level
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            //806-807_2: TwoStep_MaxCut_Range
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));

            //808-809_0: InjLambdaSensorsFlags
            config.Add(InjLambdaSensorsFlags_GetBuffer());

            //810-811_2: GearChangeOut_PowerRed_Delay
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            //812-813_2: GearChangeOut_PowerRed_Duration
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            //814-815_2: GearChangeOut_PowerRed_Timing
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            //816-817_2: GearChangeOut_PowerRed_CutLevel
            config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));

            //818-819_2: Wstgt_Target
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            //820-821_2: Wstgt_MinTPS
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            //822-823_2: Wstgt_MinMAP
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            //824-825_2: Wstgt_Progout_MinTPS
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            //826-827_2: Wstgt_Progout_MaxTPS
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            //828-829_2: Wstgt_Off_Delayl
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));

            //830-831_2: Wstgt_Target_Burnout
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            //832-833_2: Wstgt_Target_TwoStep
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            //834-835_2: Wstgt_Target_ThreeStep
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));

            //836-837_2: Wstgt_Boost_Increment
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            //838-839_2: Wstgt_Output_Freq
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));

            //840-841_2: Wstgt_P_Gain
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            //842-843_2: Wstgt_I_Gain
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            //844-845_2: Wstgt_D_Gain
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));

            //846-847_2: Wstgt_Co2Bottle_Press
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));

            //848-849_2: Wstgt_Flags
            config.Add(WstgtFlags_GetBuffer());

            //850-851_2: Wstgt_Max_MapPress
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            //852-853_2: Wstgt_Max_MapPress_TwoStep
            config.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));

            //854-855_2: GearCtrl_MinTps_Val
            config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            //856-875_10: GearCtrl_Cut_Duration
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            //876-895_10: GearCtrl_Cut_Ign
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            //896-915_10: GearCtrl_Cut_Level
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));

            //916-917_2: GearDetect_Stgage_Gain
            config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            //918-919_2: GearDetect_Stgage_Lock_Time
            config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            //920-921_2: GearDetect_Stgage_Force_Forward
            config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            //922-923_2: GearDetect_Stgage_Force_Backwrd
            config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));

            //924-927_0: AuxOutFlags3
            config.Add(AuxOutFlags3_GetBuffer());

            //928-929_1_2s: TwoStep_Lauch_Delay
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
            //930-931_1_2s: TransbreakPulse_PWM
            config.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            //932-933_1_2s: TransbreakPulse_FREQ
            config.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));

            //934-935_1_2s: ALERT_EGT_HI_VAL
            config.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));

            //936-937_1_2s: ALERT_EGT_LO_VAL
            config.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            //940-941_1_2s: ProNitroStages_Enables
            BitArray bit = new BitArray(16, false);
            // Each ProNitro_Stages_EN entry k sets bit k of a 16-bit mask, and bits past the
            // array's length stay false from the constructor. An array with more than 16 entries
            // makes bit.Set throw ArgumentOutOfRangeException at index 16, so at most 16 stages
            // can be carried. With an empty array the mask is all zero, and the two zero bytes are
            // still appended, which keeps the later offsets unchanged.
            for (int k = 0; k < Ajuste.Config.ProNitro_Stages_EN.Length; k++)
                bit.Set(k, Ajuste.Config.ProNitro_Stages_EN[k]);

            // Two bytes hold exactly the 16 bits of the mask. BitArray.CopyTo into a byte array
            // needs at least that much room from the start index, or it throws ArgumentException,
            // so this length and the BitArray size of 16 must change together.
            byte[] bytes = new byte[2];
            // BitArray.CopyTo packs bits into bytes least significant first. Bit 0 becomes the
            // lowest bit of bytes[0], bit 7 its highest, and bits 8 to 15 fill bytes[1] the same
            // way. For example, enables of true, false, true set bits 0 and 2, giving bytes[0] =
            // 0x05 and bytes[1] = 0x00.
            bit.CopyTo(bytes, 0);
            // Reversing the two bytes puts bytes[1], which holds stages 8 to 15, first. The mask
            // is therefore written high byte first, so the earlier example is appended as 0x00
            // then 0x05. Without the Reverse, the first stages would land in the first byte
            // instead of the second. ToArray turns the LINQ sequence back into a byte array before
            // it is appended as two raw bytes.
            config.Add(bytes.Reverse().ToArray());

            //942-943_1_2s: Accelerometer_Gain
            config.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));

            //944-945_1_2s: GenPwmOut_MapMin_Val
            config.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));

            //946-947_1_2s: WSTGT_Target_Fast_Single
            config.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));

            //948-965_9_2s: WSTGT_Target_Fast_Gear
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));

            //966-967_1_2s: FuelPump_Pulse_Time
            config.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            //968-969_1_2s: RPM_Based_Output_RPM_Value
            config.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));

            //970-971_1_2s: WSTGT_Target_PreLaunch
            config.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));

            //972-973_2: Accel_FilterLevel
            config.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));

            //974-975_2: DiffCtrl_Speed_Max;
            config.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));

            //976-977_1_2s: LineLock_FREQ
            config.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));

            //978-979_1_2s: CamSync_Teeth_Window
            config.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));

            //980-981_1_2s: Adjust_Changer_EN[16];
            bit = new BitArray(16, false);
            // A new BitArray is created for the Adjust_Changer_EN mask, and it starts with all 16
            // bits false, so no bit from the ProNitro mask carries over into this one. Entry k
            // again sets bit k, the same limit of 16 entries applies, and any positions past the
            // array's length stay false.
            for (int k = 0; k < Ajuste.Config.Adjust_Changer_EN.Length; k++)
                bit.Set(k, Ajuste.Config.Adjust_Changer_EN[k]);

            // A fresh two-byte array takes the new mask instead of reusing the one already
            // appended for the ProNitro enables. This leaves the earlier array's contents as they
            // were when they were added, and sizes it again for exactly 16 bits.
            bytes = new byte[2];
            // The packing follows the same rule as the earlier mask: Adjust_Changer_EN[0] goes
            // into the lowest bit of bytes[0]. For example, if only entry 9 is true, bit 9 is set,
            // which is bit 1 of bytes[1], so bytes[1] = 0x02 and bytes[0] = 0x00.
            bit.CopyTo(bytes, 0);
            // After reversal the high byte leads, so the example above is appended as 0x02
            // followed by 0x00. The two 16-bit enable masks in this method are therefore laid out
            // the same way, high byte first.
            config.Add(bytes.Reverse().ToArray());

            //982-...: GearChangeOut_PowerRed_Dur[10]
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            //...-...: GearChangeOut_PowerRed_Ign[10];
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            //...-998: GearChangeOut_PowerRed_Cut[10];
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));

            //998-1017: GearDetect_Delay
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));

            //1018-1019: PitLimit_Speed_Value
            config.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));

            //1020-1021: PitLimit_Cut_Value
            config.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));

            //1022-1023: PitLimit_Etc_Max
            config.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));

            //1024-1025: Map_Average_Samples
            config.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));

            //1026-1027: Map_DigFilter_FC
            config.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            //1028-1029: Map_DigFilter_QFactor
            config.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));

            //1030-1031: Transbteak_Timeout_Value
            config.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            //1032-1033: Transbteak_AddSafe_Attempts
            config.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            //1034-1035: Transbteak_AddSafe_PWM
            config.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));

            //1036-1037: Eletro1_PWM_Freq
            config.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            //1038-1039: Eletro1_PWM_Duty_AC
            config.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));

            //1040-1042: AuxOutFlags4
            config.Add(AuxOutFlags4_GetBuffer());

            //1044-1045: Inj_Lambda_FastProt_Time
            config.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            //1046-1047: Speed_Wheel_Lock
            config.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));


            //1048-1049: TractionCtrlFlags
            config.Add(TractionCtrlFlags_GetBuffer());

            //1050-1051: TractionCtrl_RPM_Min
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            //1052-1053: TractionCtrl_Slip_Min
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            //1054-1055: TractionCtrl_Speed_Min
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            //1056-1057: TractionCtrl_Speed_Max
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            //1058-1059: TractionCtrl_GearChange_Lock
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            //1060-1061: TractionCtrl_ValidLaunch_Lock
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            //1062-1063: TractionCtrl_Tables_Qtty
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            //1064-...: TractionCtrl_Analog_Levels
            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            //...-...: TractionCtrl_Reaction_Level
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            //...-...: TractionCtrl_ActMax_Retard
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            //...-...: TractionCtrl_ActMax_Cut
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            //...-...: TractionCtrl_ActMax_ETC
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            //...-...: TwoStep_Max_ETC
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));

            //1100-1101: GenericOutput_1
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            //1102-1103: GenericOutput_2
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            //1104-1105: GenericOutput_3
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            //1106-1107: GenericOutput_4
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            //1108-1109: GenericOutput_5
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            //1110-1111: GenericOutput_6
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            //1112-1113: GenericOutput_7
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            //1114-1115: GenericOutput_8
            config.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));

            //1116-1117: Idle_Start_Pos_Ref_Cold_ETC
            config.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            //1118-1119: Idle_Start_Pos_Ref_Hot_ETC
            config.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));

            //1120-1121: TractionCtrl_Cut_P
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            //1122-1123: TractionCtrl_Cut_I
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            //1124-1125: TractionCtrl_Cut_D
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));

            //1126-1127: TractionCtrl_Ret_P
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            //1128-1129: TractionCtrl_Ret_I
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            //1130-1131: TractionCtrl_Ret_D
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));

            //1132-1133: TractionCtrl_ETC_P
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            //1134-1135: TractionCtrl_ETC_I
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            //1136-1137: TractionCtrl_ETC_D
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));

            //1138-1139: TractionCtrl_PID_Loop_Time
            config.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));

            //1140-1141: ThreeStep_LockTime
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            //1142-1143: ThreeStep_LockRPM_Min
            config.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));

            //1144-1145: TwoStep_Ret_Level
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            //1146-1147: TwoStep_Ret_Range
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            //1148-1149: TwoStep_Ret_Limit
            config.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));

            //1150-1151: GearDetect_Analog_Window
            config.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));

            //1152-1153: FlexFuel_Safe_Mixture
            config.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));

            //1154-1155: Flow_Pump_A_K
            config.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            //1156-1157: Flow_Pump_B_K
            config.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            //1158-1159: Flow_Return_A_K
            config.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            //1160-1161: Flow_Return_B_K
            config.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));

            //1162-1181: MechFuelStage_1
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            //1182-1201: MechFuelStage_2
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            //1202-1221: MechFuelStage_3
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            //1222-1241: MechFuelStage_4
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            //1242-1261: MechFuelStage_5
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            //1262-1281: MechFuelStage_6
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            //1282-1301: MechFuelStage_7
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            //1302-1321: MechFuelStage_8
            config.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));


            // The buffer is returned only if every conversion succeeded. Any OverflowException,
            // ArgumentOutOfRangeException or IndexOutOfRangeException on the way ends the call
            // with no partial result. The TractionCtrl_Analog_Levels loop runs to the fixed
            // Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH, so an array shorter than that constant
            // throws, while a longer one is cut to it. Every other array loop follows its array's
            // own length. Resizing such an array, for example the 21-entry GearRPMDrop, moves
            // every field after it by two bytes per element.
            return config;
        }
    }
}
