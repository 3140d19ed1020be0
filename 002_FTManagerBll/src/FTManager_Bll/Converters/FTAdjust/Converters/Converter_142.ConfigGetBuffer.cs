/*
 * Turns the settings in Ajuste.Config into one ByteArray by appending each setting as an integer
 * field in a fixed sequence. Decimal settings become fixed-point integers: most are divided by a
 * step of 0.1, 0.01 or 0.001, and the two injector-bank flows are instead multiplied by a factor
 * picked from a flag. Convert then rounds to the nearest integer and throws OverflowException when
 * a value does not fit its target type. Flag groups and tables come from the class's *_GetBuffer
 * helpers and are spliced in at fixed points. Several arrays are written entry by entry, so their
 * lengths shift the position of every later field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_142 : IConverter
    {

        /// <summary>
        /// Builds a fresh buffer on each call and only reads Ajuste.Config; nothing is cached
        /// between calls. Being private, it is reached only through other members of Converter_142.
        /// The sequence of Add calls is the layout itself. Inserting, removing or reordering any
        /// line, or changing a Convert target type or divisor, moves or reshapes every field after
        /// it. An OverflowException from any Convert call, or a null Config or array, aborts the
        /// whole build, so no partially filled buffer is returned.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The engine flag block comes first, and its size and content come entirely from
            // EngineFlags_GetBuffer, so any change there moves every field after it.
            buffer.Add(this.EngineFlags_GetBuffer());

            buffer.Add(this.InjAngleTable_GetBuffer());
            // Scaled to hundredths, so a RotaryTimeSplit of 0.35 becomes 35. Convert.ToInt16
            // rounds rather than truncates, which matters because quotients like these often land
            // just below a whole number; 0.3 / 0.1, for instance, evaluates to 2.9999999999999996
            // and is still stored as 3. With a 0.01 step the accepted range is −327.68 to 327.67.
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.RotaryTimeSplit / 0.01));
            // Written without scaling. A fractional value would be rounded to the nearest integer,
            // with exact halves going to the even neighbour, and anything above 32767 throws
            // OverflowException.
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.HardCutRPM));

            buffer.Add(this.IgnAngleTable_GetBuffer());
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.NoCilindros));

            // These two go through ToUInt16 instead of ToInt16, so the accepted range is 0..65535
            // and a negative value throws instead of being stored.
            buffer.Add(System.Convert.ToUInt16(this.Ajuste.Config.WheelType));
            buffer.Add(System.Convert.ToUInt16(this.Ajuste.Config.WheelTeeth));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GapTeeth));
            // Scaled to tenths: 7.5 becomes 75, and only −3276.8 to 3276.7 fits.
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.AdditionalToothAngle / 0.1));

            // The thousandths step gives the narrowest range in this method, −32.768 to 32.767. A
            // GapThreshold of 0.125 becomes 125, while 33.0 would become 33000 and throw.
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GapThreshold / 0.001));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.TeethOneAlignment / 0.1));

            buffer.Add(this.WheelGapTable_GetBuffer());

            buffer.Add(this.EditionModeFlags_GetBuffer());
            // Also in thousandths: a MaxPress of 32.767 is the largest accepted value, because
            // 32.768 gives 32768, one past Int16.MaxValue.
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.MaxPress / 0.001));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.MaxRPM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.StartRPM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.TwoStepCutRPM));

            // The three two-step values share the tenths step; a retard of 12.5 is written as 125.
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.TwoStepTPSRetard / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.TwoStepIgnDeg / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.TwoStepEnrich / 0.1));

            buffer.Add(this.LaunchControlFlags_GetBuffer());

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.BankAOutNum));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.BankBOutNum));
            
            // Writes one Int16 per FiringOrder entry, in array order. No count is written first,
            // so nothing in the buffer marks where the array ends, and a longer or shorter array
            // shifts every later field. An empty array adds nothing; a null array throws
            // NullReferenceException when Length is read.
            for (int i = 0; i < this.Ajuste.Config.FiringOrder.Length; i++)
                buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.FiringOrder[i]));
  
            // The throttle flag block comes first. Of the values after it, only ETC_MaxTpsOpen is
            // scaled; the gains, ETC_Code and the sensor Max/Min limits are written as whole
            // numbers.
            buffer.Add(this.ThrottleEtcFlags_GetBuffer());
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ETC_1_KP));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ETC_1_KI));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ETC_1_KD));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ETC_Code));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ETC_2_KP));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ETC_2_KI));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ETC_2_KD));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Borb1AMax));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Borb1AMin));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Borb1BMax));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Borb1BMin));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Borb2AMax));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Borb2AMin));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Borb2BMax));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Borb2BMin));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.PedalAMax));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.PedalAMin));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.PedalBMax));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.PedalBMin));

            buffer.Add(this.IdleFlags_GetBuffer());
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.MaxStep));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdlePWMFrequency));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdleReactionLevel));
            // Idle ignition limits in tenths; a minimum of −5.0 becomes −50, since the field is
            // signed.
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdleIgnMax / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdleIgnMin / 0.1));
            
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.FastInjColdPercent / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.StartUpIgnition / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            
            // Dead times in thousandths: 0.85 becomes 850, and anything above 32.767 throws.
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.InjDeadTime_A / 0.001));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.InjDeadTime_B / 0.001));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GearChangeOutRPM));

            buffer.Add(this.AuxOutFlags_GetBuffer());

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_1 / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_1 / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_1 / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_2 / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_2 / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_2 / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.MapOutputHi / 0.001));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.MapOutputLo / 0.001));

            // These four go through ToByte rather than ToInt16, so each must lie in 0..255; 256 or
            // any negative value throws OverflowException.
            buffer.Add(System.Convert.ToByte(this.Ajuste.Config.WheelBias));
            buffer.Add(System.Convert.ToByte(this.Ajuste.Config.WheelPeak));
            buffer.Add(System.Convert.ToByte(this.Ajuste.Config.CamBias));
            buffer.Add(System.Convert.ToByte(this.Ajuste.Config.CamPeak));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.InjCylTrim_LoMap / 0.001));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.InjCylTrim_HiMap / 0.001));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_RPM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.AC_Enrich / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.AC_Delay));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_0 / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_100 / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Boost_PWM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.TwoStepCutLag_RPM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.CutOff_RPM));
            // CutOff_Delay is in tenths while CutOff_RPM beside it is unscaled, so the two
            // neighbours use different units in the buffer.
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.CutOff_Delay / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Nitro_PWM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Nitro_TempMin / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Burnout_CutRPM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Burnout_LimitRPM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Burnout_IgnDeg / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Burnout_Enrich / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Burnout_DisableRPM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.SecureRPMLimit));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            buffer.Add(this.AlertasFlags_GetBuffer());
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdlePositionReference / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdleLoadPosComp / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdleLoadRPMComp));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdlePID_KP));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdlePID_KI));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdlePID_KD));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdleTargetAproachRate));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdleRPMDeadBand));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdleMaxDeltaTargetRpm));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdleBoundaryCtrlRpm));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.AuxOutIdleStartUp / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.AuxOutIdleTemp / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPMRetry));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.AuxOutIdleEnrich / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdleControlSpeed));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdleEletro1LoadComp / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdleEletro2LoadComp / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IgnSystemDelay / 0.1));

            buffer.Add(this.WheelFlags_GetBuffer());
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelFrontTeeths));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelFrontWidth));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelFrontHeight / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelFrontRim / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelFrontSlickHeight / 0.1));
            
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelRearTeeths));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelRearWidth));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelRearHeight / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelRearRim / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelRearSlickHeight / 0.1));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.DriveShaftTeeths));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Boost1BladeQtde));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Boost1RPMDivider));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Boost2BladeQtde));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Boost2RPMDivider));
            
            // The ratio is in hundredths (3.55 becomes 355), but the wheel height, rim and slick
            // height after it return to tenths.
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.DriveShaftRatio / 0.01));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelWidth));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelHeight / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelRim / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.InputShaftTeeths));

            // GearRPMDrop entries are written unscaled, one per element, with no length in front.
            // The same convention applies to every array loop below.
            for (int i = 0; i < this.Ajuste.Config.GearRPMDrop.Length; i++)
                buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GearRPMDrop[i]));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GearChangeDelay / 0.01));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GearLaunchDelay / 0.01));

            // Ratios in hundredths: a gear ratio of 3.55 becomes 355, and 327.67 is the largest
            // that fits.
            for (int i = 0; i < this.Ajuste.Config.GearSpeedRatio.Length; i++)
                buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GearSpeedRatio[i] / 0.01));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GearChangeRetardTPS / 0.1));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IgnMaxTiming / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IgnMinTiming / 0.1));

            // The GearRamps block sits between the ignition timing limits and the three-step
            // settings.
            buffer.Add(this.GearRamps_GetBuffer());

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ThreeStepStartPress / 0.001));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ThreeStepCutRPM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GearQtde));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ThreeStepCutLag_RPM));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ThreeStepTPSRetard / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ThreeStepIgnDeg / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ThreeStepEnrich / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.TwoStepStartVelocity));

            // Analog levels in hundredths: 2.5 becomes 250.
            for (int i = 0; i < this.Ajuste.Config.GearAnalogLevels.Length; i++)
                buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GearAnalogLevels[i] / 0.01));

            // A second byte-typed pair with the same 0..255 limit as WheelBias through CamPeak.
            // They sit here rather than next to WheelPeak and CamPeak, so their position depends
            // on every array length written before them.
            buffer.Add(System.Convert.ToByte(this.Ajuste.Config.WheelPeakLo));
            buffer.Add(System.Convert.ToByte(this.Ajuste.Config.CamPeakLo));

            for (int i = 0; i < this.Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutRpmGear[i]));


            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ProNitro_Stages));

            ////CL
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            // These closed-loop gains use tenths, whereas the wastegate gains further down use
            // thousandths. A gain of 1.5 is written as 15 here but as 1500 there.
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            // Both factors start at 1, so any flag value other than 1 or 2, 0 for example, leaves
            // the flow unscaled.
            double inj_A_mul = 1;
            double inj_B_mul = 1;

            // A flag of 2 selects ×100 and 1 selects ×10. Each bank is checked on its own, so bank
            // A and bank B can end up with different factors.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                inj_A_mul = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                inj_A_mul = 10;

            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                inj_B_mul = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                inj_B_mul = 10;

            // These are multiplied, not divided. With the flag at 2, a flow of 45.67 becomes 4567;
            // with the flag at 1, 45.6 becomes 456. The factor also narrows the range: at ×100 the
            // flow must stay at or below 327.67, and at ×10 at or below 3276.7.
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.InjBankA_TotalFlow * inj_A_mul));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.InjBankB_TotalFlow * inj_B_mul));

            ////new CL
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_LoopTime));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmInf));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmSup));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.FuelType));

            ////Alerta shift lamp
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ShiftAlertRPM));
            // The single ShiftAlertRPM value comes first, then one unscaled entry per element of
            // ShiftAlertRpmGear.
            for (int i = 0; i < this.Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ShiftAlertRpmGear[i]));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RangeDivider));

            // The idle target is in thousandths (0.95 becomes 950), unlike the unscaled divider
            // before it.
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));

            // The sensor selection is written unsigned (0..65535, negatives throw), while the
            // value next to it is signed.
            buffer.Add(System.Convert.ToUInt16(this.Ajuste.Config.TwoStepSensor));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.TwoStepSensorValue));

            ////PRONITRO
            buffer.Add(this.ProNitroFlags_GetBuffer());
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // The two delay arrays are written back to back in hundredths: every injection entry,
            // then every ignition entry. With no count between them, changing the length of the
            // first moves where the second begins.
            for (int i = 0; i < this.Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            for (int i = 0; i < this.Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.IdlePositionReferenceHot / 0.1));
            
            // This block is appended well after the bank flows above, even though the multipliers
            // for those flows were chosen from Ajuste.Config.AuxOutFlags2.
            buffer.Add(this.AuxOutFlags2_GetBuffer());

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GearRpmDropTimeout / 0.01));


            // Time and pulse are in hundredths, TPS is in tenths, and the RPM, drive shaft and
            // speed values are unscaled.
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Time / 0.01));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_RPM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_DriveShaft));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Speed));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.MapOutput_RPM));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.MapOutput_TPS / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Nitro2StepPWM / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Boost2StepPWM / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GearChangeTpsEnrich / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Nitro2StepEnrich / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.Nitro2StepRetard / 0.1));
            
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.NitroRpmMin));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.NitroRpmMax));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.NitroRetRampTime / 0.01));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Time / 0.01));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Pulse / 0.01));

            // One hundredths entry per ProNitroReturnDelay element, again with no length in front.
            for (int i = 0; i < this.Ajuste.Config.ProNitroReturnDelay.Length; i++)
                buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.CamSyncPosition / 0.1));

            // The wheelie stage mixes steps: height, yaw rate and retard are in tenths, while the
            // ramp and cut duration are in hundredths. Each line's divisor therefore has to stay
            // exactly as written.
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageHeight / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetard / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetRamp / 0.01));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelieCutStageHeight / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelieCutStageYawrate / 0.1));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WheelieCutStageDuration / 0.01));

            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.NitroInjOffDelay / 0.01));
            buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.NitroInjOffRamp / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));

            // The lock time is in tenths; the RPM and cut values after it are unscaled.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));

            // This flag block separates the two-step limits from the gear-change power reduction
            // values.
            buffer.Add(this.InjLambdaSensorsFlags_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));




            ////Boost/Wastegate PID no Bst Output
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            // In the wastegate group, targets and pressures use thousandths (±32.767), TPS values
            // use tenths and the off delay uses hundredths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));

            // The PID gains are in thousandths, so 0.25 becomes 250, and a gain above 32.767
            // throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));

            // The wastegate flag block sits between the bottle pressure and the two maximum MAP
            // pressure limits.
            buffer.Add(this.WstgtFlags_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            ////Overspeed protection
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));

            // The three GearCtrl arrays are written one after another: all durations unscaled,
            // then all ignition values in tenths, then all levels unscaled. Each array contributes
            // exactly its own length.
            for (int i = 0; i < this.Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Duration[i]));

            for (int i = 0; i < this.Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));

            for (int i = 0; i < this.Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Level[i]));

            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));

            buffer.Add(this.AuxOutFlags3_GetBuffer());
            // The delay and frequency are unscaled, while the PWM value between them is in tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));

            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            // ProNitro_Stages_EN is packed into a 16-bit mask instead of one field per stage. All
            // bits start false, so stages past the array's length read as disabled. An array
            // longer than 16 makes Set throw ArgumentOutOfRangeException.
            var b = new BitArray(16, false);
            for (int i = 0; i < this.Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                b.Set(i, this.Ajuste.Config.ProNitro_Stages_EN[i]);

            // BitArray.CopyTo into a byte array puts bits 0–7 in arr[0] and bits 8–15 in arr[1],
            // least significant bit first within each byte.
            byte[] arr = new byte[2];
            b.CopyTo(arr, 0);
            // Reversing puts the high byte first. With stages 0 and 9 enabled, arr is {0x01, 0x02}
            // and the appended bytes are {0x02, 0x01}, the 16-bit value 0x0201 in big-endian
            // order. This is the only field here added as a raw byte array rather than through a
            // Convert call.
            buffer.Add(arr.Reverse().ToArray());
 
            // The gain is in hundredths, so 1.25 becomes 125.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            // The single fast target comes first, then one thousandths entry per element of
            // WSTGT_Target_Fast_Gear.
            for (int i = 0; i < this.Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                buffer.Add(System.Convert.ToInt16(this.Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));

            // The returned buffer holds every section in exactly the order appended, ending with
            // LineLock_FREQ.
            return buffer;
        }
    }
}
