/*
 * Serializes the Ajuste.Config tuning settings into one ByteArray. ConfigGetBuffer walks a fixed
 * sequence of fields and turns each scalar into a 16-bit or 8-bit integer, often scaled by a
 * per-field step such as 0.1 or 0.001. It writes arrays element by element and inserts sub-blocks
 * built by the class's *_GetBuffer helpers. EngineFlags_GetBuffer is the first of those helpers;
 * it packs the engine options into a 64-bit field, one or more bits per option. Both methods only
 * read the shared Ajuste.Config object, and the layout follows entirely from the order of the Add
 * calls. A failed conversion aborts the whole buffer with a wrapped exception.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Text;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_127 : IConverter
    {

        /// <summary>
        /// Builds the configuration block by reading Ajuste.Config field by field and adding each
        /// value to a new ByteArray; the configuration itself is never modified. The shown scalar
        /// fields carry no tag or length, so inserting, dropping or reordering a line, or changing
        /// an array's Length, moves every later field. Most scalars go through Convert.ToInt16.
        /// WheelType, WheelTeeth and TwoStepSensor use Convert.ToUInt16 and reject negative values.
        /// WheelBias, WheelPeak, CamBias, CamPeak, WheelPeakLo and CamPeakLo use Convert.ToByte and
        /// accept only 0 to 255.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Created fresh on every call, so repeated calls never share or accumulate data; it is
            // returned only when the whole try block completes.
            var buff = new ByteArray();

            // Each scaled value is stored as the real value divided by its step, so the integer
            // counts steps. RotaryTimeSplit 1.25 with step .01 gives 125, and GapThreshold 0.5
            // with step 0.001 gives 500. Convert.ToInt16 rounds the double quotient to the nearest
            // integer instead of truncating, so 0.3 / 0.1 = 2.9999999999999996 still becomes 3.
            // Midpoints go to the even neighbour, so 2.5 becomes 2. A quotient outside
            // -32768..32767 throws OverflowException, for example MaxPress 40 / 0.001 = 40000.
            try
            {
                //engineFlags
                buff.Add(EngineFlags_GetBuffer());

                //InjAngleTable
                buff.Add(InjAngleTable_GetBuffer());

                //RotaryTimeSplit
                buff.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / .01));

                //HardCutRPM
                buff.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));

                //IgnAngleTable
                buff.Add(IgnAngleTable_GetBuffer());

                //NoCilindros
                buff.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));

                //WheelType
                buff.Add(Convert.ToUInt16(Ajuste.Config.WheelType));

                //WheelTeeth
                buff.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));

                //GapTeeth
                buff.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));

                //AdditionalToothAngle
                buff.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / .1));

                //GapThreshold
                buff.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));

                //TeethOneAlignment
                buff.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / .1));

                //WheelGapTable
                buff.Add(WheelGapTable_GetBuffer());

                //EditionModeFlags
                buff.Add(EditionModeFlags_GetBuffer());

                //MaxPress
                buff.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));

                //MaxRPM
                buff.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));

                //StartRPM
                buff.Add(Convert.ToInt16(Ajuste.Config.StartRPM));

                //TwoStepCutRPM
                buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));

                //TwoStepTPSRetard
                buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / .1));

                //TwoStepIgnDeg
                buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / .1));

                //TwoStepEnrich
                buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / .1));

                //LaunchControlFlags
                buff.Add(LaunchControlFlags_GetBuffer());

                //BankAOutNum
                buff.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));

                //BankBOutNum
                buff.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));

                //FiringOrder
                for (int ctr = 0; ctr < Ajuste.Config.FiringOrder.Length; ctr++)
                {
                    // FiringOrder is written as one unscaled 16-bit entry per element with no
                    // count in front, so the number of entries equals the array's current Length.
                    // An empty array adds nothing. A null array throws NullReferenceException,
                    // which the catch below wraps.
                    buff.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[ctr]));
                }

                //ThrottleEtcFlags
                buff.Add(ThrottleEtcFlags_GetBuffer());

                //ETC_MaxTpsOpen
                buff.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / .1));

                //ETC_1_KP
                buff.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));

                //ETC_1_KI
                buff.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));

                //ETC_1_KD
                buff.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));

                //ETC_Code
                buff.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));

                //ETC_2_KP
                buff.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));

                //ETC_2_KI
                buff.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));

                //ETC_2_KD
                buff.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));

                //Borb1AMax
                buff.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));

                //Borb1AMin
                buff.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));

                //Borb1BMax
                buff.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));

                //Borb1BMin
                buff.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));

                //Borb2AMax
                buff.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));

                //Borb2AMin
                buff.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));

                //Borb2BMax
                buff.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));

                //Borb2BMin
                buff.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));

                //PedalAMax
                buff.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));

                //PedalAMin
                buff.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));

                //PedalBMax
                buff.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));

                //PedalBMin
                buff.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));

                //IdleFlags
                buff.Add(IdleFlags_GetBuffer());

                //MaxStep
                buff.Add(Convert.ToInt16(Ajuste.Config.MaxStep));

                //IdlePWMFrequency
                buff.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));

                //IdleReactionLevel
                buff.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));

                //IdleIgnMax
                buff.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / .1));

                //IdleIgnMin
                buff.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / .1));

                //FastInjDeltaMaxTps_0
                buff.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / .1));

                //FastInjDeltaMaxTps_50
                buff.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / .1));

                //FastInjColdPercent
                buff.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / .1));

                //StartUpIgnition
                buff.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / .1));

                //StartUpInjectionTpsMax
                buff.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / .1));

                //InjDeadTime_A
                buff.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / .001));

                //InjDeadTime_B
                buff.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / .001));

                //GearChangeOutRPM
                buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));

                //AuxOutFlags
                buff.Add(AuxOutFlags_GetBuffer());

                //EletroHiTemp_1
                buff.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / .1));

                //EletroLoTemp_1
                buff.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / .1));

                //EletroFuelComp_1
                buff.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / .1));

                //EletroHiTemp_2
                buff.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / .1));

                //EletroLoTemp_2
                buff.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / .1));

                //EletroFuelComp_2
                buff.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / .1));

                //MapOutputHi
                buff.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / .001));

                //MapOutputLo
                buff.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / .001));

                //WheelBias
                buff.Add(Convert.ToByte(Ajuste.Config.WheelBias));

                //WheelPeak
                buff.Add(Convert.ToByte(Ajuste.Config.WheelPeak));

                //CamBias
                buff.Add(Convert.ToByte(Ajuste.Config.CamBias));

                //CamPeak
                buff.Add(Convert.ToByte(Ajuste.Config.CamPeak));

                //InjCylTrim_LoMap
                buff.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / .001));

                //InjCylTrim_HiMap
                buff.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / .001));

                //AC_DeligarAcimaDe_TPS
                buff.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / .1));

                //AC_DeligarAbaixoDe_RPM
                buff.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));

                //AC_DeligarAcimaDe_RPM
                buff.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));

                //AC_Enrich
                buff.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / .1));

                //AC_Delay
                buff.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));

                //VTEC_AcionarAbaixoDe_RPM
                buff.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));

                //VTEC_AcionarAcimaDe_RPM
                buff.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));

                //Boost_TpsOut_0
                buff.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / .1));

                //Boost_TpsOut_100
                buff.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / .1));

                //Boost_PWM
                buff.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));

                //TwoStepCutLag_RPM
                buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));

                //CutOff_RPM
                buff.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));

                //CutOff_Delay
                buff.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / .1));

                //Nitro_TpsOut_0
                buff.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / .1));

                //Nitro_TpsOut_100
                buff.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / .1));

                //Nitro_PWM
                buff.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));

                //Nitro_TempMin
                buff.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / .1));

                //Burnout_CutRPM
                buff.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));

                //Burnout_LimitRPM
                buff.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));

                //Burnout_IgnDeg
                buff.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / .1));

                //Burnout_Enrich
                buff.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / .1));

                //Burnout_DisableRPM
                buff.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));

                //SecureRPMLimit
                buff.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));

                //BOOST_IncreaseButtonValue
                buff.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / .1));

                //AlertasFlags
                buff.Add(AlertasFlags_GetBuffer());

                //IdlePositionReference
                buff.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / .1));

                //IdleLoadPosComp
                buff.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / .1));

                //IdleLoadRPMComp
                buff.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));

                //IdleLoadAdvanceComp
                buff.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / .1));

                //IdlePID_KP
                buff.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));

                //IdlePID_KI
                buff.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));

                //IdlePID_KD
                buff.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));

                //IdleTargetAproachRate
                buff.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));

                //IdleRPMDeadBand
                buff.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));

                //IdleMaxDeltaTargetRpm
                buff.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));

                //IdleBoundaryCtrlRpm
                buff.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));

                //AuxOutIdleStartUp
                buff.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / .1));

                //AuxOutIdleTemp
                buff.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / .1));

                //AuxOutIdleRPM
                buff.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));

                //AuxOutIdleRPMRetry
                buff.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));

                //AuxOutIdleEnrich
                buff.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / .1));

                //IdleControlSpeed
                buff.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));

                //IdleEletro1LoadComp
                buff.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / .1));

                //IdleEletro2LoadComp
                buff.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / .1));

                //IgnSystemDelay
                buff.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));

                //WheelFlags
                buff.Add(WheelFlags_GetBuffer());

                //WheelFrontTeeths
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));

                //WheelFrontWidth
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));

                //WheelFrontHeight
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / .1));

                //WheelFrontRim
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / .1));

                //WheelFrontSlickHeight
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / .1));

                //WheelRearTeeths
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));

                //WheelRearWidth
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));

                //WheelRearHeight
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / .1));

                //WheelRearRim
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / .1));

                //WheelRearSlickHeight
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / .1));

                //DriveShaftTeeths
                buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));

                //Boost1BladeQtde
                buff.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));

                //Boost1RPMDivider
                buff.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));

                //Boost2BladeQtde
                buff.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));

                //Boost2RPMDivider
                buff.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));

                //DriveShaftRatio
                buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / .01));

                //DriveShaftWheelWidth
                buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));

                //DriveShaftWheelHeight
                buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / .1));

                //DriveShaftWheelRim
                buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / .1));

                //DriveShaftWheelSlickHeight
                buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / .1));

                //InputShaftTeeths
                buff.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));

                //GearRPMDrop
                for (int ctr = 0; ctr < Ajuste.Config.GearRPMDrop.Length; ctr++)
                {
                    // GearRPMDrop entries are written unscaled and, like every array here, without
                    // a length prefix, so a longer or shorter array shifts GearChangeDelay and
                    // everything after it.
                    buff.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[ctr]));
                }

                //GearChangeDelay
                buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));

                //GearLaunchDelay
                buff.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));

                //GearSpeedRatio
                for (int ctr = 0; ctr < Ajuste.Config.GearSpeedRatio.Length; ctr++)
                {
                    // Each gear ratio is stored in hundredths: 3.55 becomes 355 and 0.87 becomes
                    // 87. A ratio whose quotient rounds above 32767, such as 327.68, overflows
                    // Int16 and aborts the whole buffer.
                    buff.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[ctr] / 0.01));
                }

                //GearChangeRetardTPS
                buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / .1));

                //IgnMaxTiming
                buff.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / .1));

                //IgnMinTiming
                buff.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / .1));

                //GearRamps
                buff.Add(GearRamps_GetBuffer());

                //ThreeStepStartPress
                buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));

                //ThreeStepCutRPM
                buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));

                //GearQtde
                buff.Add(Convert.ToInt16(Ajuste.Config.GearQtde));

                //ThreeStepCutLag_RPM
                buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));

                //ThreeStepTPSRetard
                buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / .1));

                //ThreeStepIgnDeg
                buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / .1));

                //ThreeStepEnrich
                buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / .1));

                //TwoStepStartVelocity
                buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));

                //GearAnalogLevels
                for (int ctr = 0; ctr < Ajuste.Config.GearAnalogLevels.Length; ctr++)
                {
                    // Analog levels also use a 0.01 step, so 2.45 is written as 245; the element
                    // count again comes only from the array Length.
                    buff.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[ctr] / 0.01));
                }

                //WheelPeakLo
                buff.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));

                //CamPeakLo              
                buff.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

                //ShiftAlertOutRpmGear
                for (int ctr = 0; ctr < Ajuste.Config.ShiftAlertOutRpmGear.Length; ctr++)
                {
                    // ShiftAlertOutRpmGear values go in unscaled, one per element. If an element
                    // holds a fractional value, Convert.ToInt16 rounds it to the nearest whole
                    // number rather than cutting it off.
                    buff.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[ctr]));
                }

                //ShiftAlertOutFirstGearTime
                buff.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));

                //ProNitro_Stages
                buff.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));

                //LambdaClosedLoop_Temp
                buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / .1));

                //LambdaClosedLoop_KP
                buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / .1));

                //LambdaClosedLoop_KI
                buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / .1));

                //LambdaClosedLoop_KD
                buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / .1));

                //LambdaClosedLoop_CutTarget
                buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / .01));

                //InjBankA_TotalFlow
                buff.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow));

                //InjBankB_TotalFlow
                buff.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow));

                //LambdaClosedLoop_LoopTime
                buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));

                //LambdaClosedLoop_RpmInf
                buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));

                //LambdaClosedLoop_RpmSup
                buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));

                //FuelType
                buff.Add(Convert.ToInt16(Ajuste.Config.FuelType));

                //ShiftAlertRPM
                buff.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));

                //ShiftAlertRpmGear
                for (int ctr = 0; ctr < Ajuste.Config.ShiftAlertRpmGear.Length; ctr++)
                {
                    // A second per-gear RPM list, written after the single ShiftAlertRPM value.
                    // Its position depends on the Length of every array added earlier, including
                    // FiringOrder and the gear lists.
                    buff.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[ctr]));
                }

                //LambdaClosedLoop_RangeDivider
                buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));

                //LambdaClosedLoop_TpsIdleTarget
                buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / .01));

                //TwoStepSensor
                buff.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));

                //TwoStepSensorValue
                buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));

                //ProNitroFlags
                buff.Add(ProNitroFlags_GetBuffer());

                //ProNitroTpsOnAbove
                buff.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / .1));

                //ProNitroTpsOffBelow
                buff.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / .1));

                //ProNitroInjStagesDelay
                for (int ctr = 0; ctr < Ajuste.Config.ProNitroInjStagesDelay.Length; ctr++)
                {
                    // Injection stage delays use a 0.01 step, so 0.25 becomes 25. The ignition
                    // stage delays follow directly with no separator, so the two arrays are told
                    // apart only by their lengths.
                    buff.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[ctr] / 0.01));
                }

                //ProNitroIgnStagesDelay
                for (int ctr = 0; ctr < Ajuste.Config.ProNitroIgnStagesDelay.Length; ctr++)
                {
                    // Same 0.01 scaling as the injection stage delays; for example 1.5 becomes
                    // 150.
                    buff.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[ctr] / 0.01));
                }

                //IdlePositionReferenceHot
                buff.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / .1));

                //AuxOutFlags2
                buff.Add(AuxOutFlags2_GetBuffer());

                //GearRpmDropTimeout
                buff.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));

                //TimeBasedOutput_Time
                buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));

                //TimeBasedOutput_Pulse
                buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));

                //TimeBasedOutput_RPM
                buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));

                //TimeBasedOutput_TPS
                buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));

                //TimeBasedOutput_DriveShaft
                buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));

                //TimeBasedOutput_Speed
                buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));

                //MapOutput_RPM
                buff.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));

                //MapOutput_TPS
                buff.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));

                //Nitro2StepPWM
                buff.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));

                //Boost2StepPWM
                buff.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));

                //GearChangeTpsEnrich
                buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));

                //Nitro2StepEnrich
                buff.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));

                //Nitro2StepRetard
                buff.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));

                //NitroRpmMin
                buff.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));

                //NitroRpmMax
                buff.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));

                //NitroRetRampTime
                buff.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));

                //GearChangeOut_Time
                buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));

                //GearChangeOut_Pulse
                buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));

                //ProNitroReturnDelay
                for (int ctr = 0; ctr < Ajuste.Config.ProNitroReturnDelay.Length; ctr++)
                {
                    // Return delays use the 0.01 step as well. Whatever small binary error 0.1 /
                    // 0.01 leaves, rounding by Convert.ToInt16 still yields 10.
                    buff.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[ctr] / 0.01));
                }

                //CamSyncPosition
                buff.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));

                //WheelieRetardStageHeight
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));

                //WheelieRetardStageYawrate
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));

                //WheelieRetardStageRetard
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));

                //WheelieRetardStageRetRamp
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));

                //WheelieCutStageHeight
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));

                //WheelieCutStageYawrate
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));

                //WheelieCutStageDuration
                buff.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));

                //NitroInjOffDelay
                buff.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));

                //NitroInjOffRamp
                buff.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));

                //NitroIgnOffDelay
                buff.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));

                //NitroIgnOffRamp
                buff.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));

                //IgnitionMaxCutLevel
                buff.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));

                //IgnitionMaxCutRange
                buff.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));

                //NitroInjStartDelay
                buff.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));

                //NitroIgnStartDelay
                buff.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));

                //CrankShaftRevLimiterRpmRange
                buff.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));

                //DriveShaftRevLimiterRpmRange
                buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));

                //DriveShaftSpdLimiterSpdRange
                buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));

                //CrankShaftRevRetardRpmRange
                buff.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));

                //TwoStepLockTime
                buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));

                //TwoStepLockRpmMin
                buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));

                //TwoStepMaxCutLevel
                buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));

                //TwoStepMaxCutRange
                buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            }
            catch (Exception e)
            {
                // Any exception from a conversion, a null array or a helper lands here, so the
                // caller never receives a partly filled buffer. The text built below is only a
                // diagnostic header; the original exception travels along as the inner exception.
                var stackTrace = new StringBuilder();
                // StackFrame(true) captures this method's own frame at this point, with file and
                // line information. The StackTrace built from it holds only that one frame, not
                // the frames through which the exception was thrown; those stay in the inner
                // exception's own stack trace.
                var t = new StackTrace(new StackFrame(true));
                // The label Config names the block being serialized, so the message can be traced
                // to this method.
                stackTrace.Append(String.Format(" Stack trace with frame: {0}{1}", "Config", Environment.NewLine));
                // FrameCount is 1 for a trace built from a single frame, so this loop runs once.
                for (int i = 0; i < t.FrameCount; i++)
                {
                    // Index 0 is the frame captured above.
                    var sf = t.GetFrame(i);
                    // GetFileName returns null, and the line and column numbers are 0, when no
                    // debug symbols are available. In that case these three lines print empty or
                    // zero values.
                    stackTrace.Append(String.Format(" File: {0}{1}", sf.GetFileName(), Environment.NewLine));
                    stackTrace.Append(String.Format(" Line Number: {0}{1}", sf.GetFileLineNumber(), Environment.NewLine));
                    stackTrace.Append(String.Format(" Column Number: {0}{1}", sf.GetFileColumnNumber(), Environment.NewLine));

                }

                // A blank line and a marker separate the frame details from the rethrow notice.
                stackTrace.Append(String.Format("{0}", Environment.NewLine));
                stackTrace.Append(String.Format("   ... throwing exception to next level ...{0}", Environment.NewLine));
                stackTrace.Append(String.Format("-------------------------------------------------", Environment.NewLine));
                // A plain Exception is thrown with the built text as Message and the caught
                // exception as InnerException. Callers that need a specific type, such as
                // OverflowException, must look at InnerException.
                throw new Exception(stackTrace.ToString(), e);
            }

            // Reached only when every field converted without error.
            return buff;
        }

        /// <summary>
        /// Packs the engine options into a 64-bit BitArray and adds the converted result as one
        /// value. Bits 0 to 53 carry options; 19, 30 and 31 are always written false, and 54 to 63
        /// are never touched. Two-state enum options map one named member to false and every other
        /// value to true. Multi-bit options are copied with their most significant bit at the
        /// lowest index, so a two-bit value 2 (binary 10) puts true first and false second.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            // Holds only the single packed value added at the end.
            var buff = new ByteArray();
            // All 64 bits start false, so any index not set below ends up as zero.
            var bits = new BitArray(64, false);

            // EngineType: bit 0 is false only for Pistao; any other value, including one outside
            // the named members, sets it.
            if (Ajuste.Config.EngineFlags.EngineType == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao) bits.Set(0, false); else bits.Set(0, true);
            // MainMap: bit 1 is false for TPS and true otherwise.
            if (Ajuste.Config.EngineFlags.MainMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MainMapEnum.TPS) bits.Set(1, false); else bits.Set(1, true);
            // Here the named member clears the bit: Enabled gives false in bit 2, and every other
            // value gives true.
            if (Ajuste.Config.EngineFlags.TpsIdleMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled) bits.Set(2, false); else bits.Set(2, true);
            // FastMap: bit 3 is false for TPS and true otherwise.
            if (Ajuste.Config.EngineFlags.FastMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.FastMapEnum.TPS) bits.Set(3, false); else bits.Set(3, true);

            // WheelSensor is converted to its integer value and widened to int so BitArray can
            // expose its bits, index 0 being the least significant. A value that does not fit
            // Int16 throws OverflowException.
            var wheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // Only the two low bits are used, the higher one going to index 4. Value 1 gives false
            // then true, and value 3 gives true then true. Value 4 would give false, false,
            // because bit 2 is dropped.
            bits.Set(4, wheelSensor[1]);
            bits.Set(5, wheelSensor[0]);

            // Subida clears bit 6; any other edge setting sets it.
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida) bits.Set(6, false); else bits.Set(6, true);

            // CamSensor takes three bits, 7 to 9, built the same way as WheelSensor.
            var camSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            // Value 5 (binary 101) writes true to 7, false to 8 and true to 9. Value 9 (binary
            // 1001) keeps only the low 001 and writes false, false, true.
            bits.Set(7, camSensor[2]);
            bits.Set(8, camSensor[1]);
            bits.Set(9, camSensor[0]);

            // Same rule for the cam edge in bit 10.
            if (Ajuste.Config.EngineFlags.CamSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida) bits.Set(10, false); else bits.Set(10, true);

            // Boolean options are copied directly, true meaning a set bit.
            bits.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            // WastedSpark Normal clears bit 12; on the next line, Coil Single clears bit 13.
            if (Ajuste.Config.EngineFlags.WastedSpark == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal) bits.Set(12, false); else bits.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CoilEnum.Single) bits.Set(13, false); else bits.Set(13, true);
            bits.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // IgnOutputEdge fills bits 15 to 17, most significant first, in the same way as
            // CamSensor.
            var engEngineFlags_IgnOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            bits.Set(15, engEngineFlags_IgnOutputEdge[2]);
            bits.Set(16, engEngineFlags_IgnOutputEdge[1]);
            bits.Set(17, engEngineFlags_IgnOutputEdge[0]);

            // RpmLoad_Enabled goes to bit 18.
            bits.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is always written false regardless of configuration.
            bits.Set(19, false);
            // Bank A's enable switch sits in bit 20, just ahead of its three-bit mode.
            bits.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // Bank A mode takes bits 21 to 23, high bit first; for example value 4 (binary 100)
            // sets only 21.
            var bankA_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            bits.Set(21, bankA_Mode[2]);
            bits.Set(22, bankA_Mode[1]);
            bits.Set(23, bankA_Mode[0]);

            // Bank B repeats bank A's pattern in bits 24 to 27.
            bits.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            var bankB_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            bits.Set(25, bankB_Mode[2]);
            bits.Set(26, bankB_Mode[1]);
            bits.Set(27, bankB_Mode[0]);

            // AngleMode goes through Convert.ToByte and a byte array rather than Int16 and int, so
            // a value outside 0..255 throws OverflowException. Only its two low bits reach bits 28
            // and 29.
            var engAngleMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bits.Set(28, engAngleMode[1]);
            bits.Set(29, engAngleMode[0]);

            // Bits 30 and 31 are always false.
            bits.Set(30, false);
            bits.Set(31, false);
            // The start-up and first-pulse switches for banks A and B fill bits 32 to 35.
            bits.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            bits.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            bits.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            bits.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // Two-bit field in bits 36 and 37, high bit first; a value above 3 loses its upper
            // bits.
            var propWheelCamSensorCondMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bits.Set(36, propWheelCamSensorCondMode[1]);
            bits.Set(37, propWheelCamSensorCondMode[0]);

            bits.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // Three-bit wheel type in bits 39 to 41; for example value 6 (binary 110) gives true,
            // true, false.
            var engWheelType = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            bits.Set(39, engWheelType[2]);
            bits.Set(40, engWheelType[1]);
            bits.Set(41, engWheelType[0]);

            bits.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            // Two-bit hard cut mode: value 2 sets bit 43 and clears bit 44.
            var hardCutMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bits.Set(43, hardCutMode[1]);
            bits.Set(44, hardCutMode[0]);

            bits.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            // The cut-off, maximum and minimum timing and MSDCut_Enabled switches fill bits 45 to
            // 48 in that order.
            bits.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bits.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            bits.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            // Two-bit MSDCutType in 49 and 50, followed by the per-bank cylinder trim and output
            // pin switches in 51 to 53, the last bits written.
            var msdCutType = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bits.Set(49, msdCutType[1]);
            bits.Set(50, msdCutType[0]);
            bits.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bits.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            bits.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            // BitMisc.FromReverseBitArray turns the 64 bits into the value that is added; how bit
            // indexes map to positions within that value is decided there, not here.
            var value = BitMisc.FromReverseBitArray(bits);
            // ConfigGetBuffer adds this buffer first, so the engine flags lead the configuration
            // block.
            buff.Add(value);
            return buff;
        }
    }
}
