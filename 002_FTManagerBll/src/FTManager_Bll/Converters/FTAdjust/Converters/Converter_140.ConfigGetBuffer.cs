/*
 * Serializes the loaded adjustment's Config settings into one binary block by appending fields to
 * a ByteArray in a fixed order. Scalar numbers are scaled by 10, 100 or 1000, rounded, and
 * range-checked into 16-bit or 8-bit integers. Flag groups and lookup tables come from the class's
 * other *_GetBuffer helpers and are spliced in at set positions. Variable-length arrays are
 * written element by element with no count in front. Each field's position depends on every field
 * written before it, so the order of the Add calls is the layout.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_140 : IConverter
    {
        /// <summary>
        /// Builds a new ByteArray on each call and reads only Ajuste.Config, so it changes no
        /// state. Any field that is out of range for its target integer type throws, and no partial
        /// buffer is returned.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // All fields below go into this single buffer in call order. Inserting, removing or
            // reordering any Add shifts the offset of every later field.
            var retorno = new ByteArray();

            // The helper buffers are added whole at their places in the sequence. Their lengths
            // also count toward the offsets of everything after them.
            retorno.Add(EngineFlags_GetBuffer());
            retorno.Add(InjAngleTable_GetBuffer());
            // Dividing by 0.01 stores the value in hundredths, for example 1.25 becomes 125.
            // Convert.ToInt16 rounds to the nearest integer, with ties going to the even one,
            // rather than truncating. This matters because a quotient such as 0.3 / 0.1 evaluates
            // to 2.9999999999999996 and must still yield 3.
            retorno.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            retorno.Add(IgnAngleTable_GetBuffer());
            retorno.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth go through Convert.ToUInt16, so they accept 0 to 65535. A
            // negative value throws OverflowException instead of wrapping.
            retorno.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            retorno.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // A divisor of 0.1 stores tenths, so 12.5 becomes 125. Any field scaled this way must
            // stay between -3276.8 and 3276.7, or Convert.ToInt16 throws OverflowException.
            retorno.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // A divisor of 0.001 stores thousandths, so 0.015 becomes 15. This narrows the usable
            // range to about ±32.767 before the Int16 conversion overflows.
            retorno.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            retorno.Add(WheelGapTable_GetBuffer());
            retorno.Add(EditionModeFlags_GetBuffer());
            // MaxPress uses the same thousandths scaling, for example 2.5 becomes 2500. Anything
            // above 32.767 throws.
            retorno.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            retorno.Add(LaunchControlFlags_GetBuffer());
            retorno.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            retorno.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // The firing order is written one Int16 per entry, for as many entries as the array
            // holds. Nothing records the count, so a longer or shorter array moves every later
            // field. A null array throws NullReferenceException.
            for (var i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            retorno.Add(ThrottleEtcFlags_GetBuffer());
            retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            retorno.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            retorno.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            retorno.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            retorno.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            retorno.Add(IdleFlags_GetBuffer());
            retorno.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Dead times are stored in thousandths, for example 1.2 becomes 1200. Values must stay
            // within ±32.767.
            retorno.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            retorno.Add(AuxOutFlags_GetBuffer());
            retorno.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // These four fields use Convert.ToByte, so each takes one byte instead of two and must
            // be 0 to 255. A negative or larger value throws OverflowException.
            retorno.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            retorno.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            retorno.Add(Convert.ToByte(Ajuste.Config.CamBias));
            retorno.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            retorno.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            retorno.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            retorno.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            retorno.Add(AlertasFlags_GetBuffer());
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            retorno.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            // WheelFlags_GetBuffer is spliced in here, between IgnSystemDelay and the front wheel
            // fields. Everything after it depends on the length of its buffer.
            retorno.Add(WheelFlags_GetBuffer());
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // GearRPMDrop entries are written unscaled, one Int16 each, in array order.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Gear ratios are stored in hundredths, for example 2.85 becomes 285. Each ratio must
            // be below 327.68.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            retorno.Add(GearRamps_GetBuffer());
            retorno.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // Analog levels are scaled by 100 per element, for example 3.3 becomes 330.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
            // WheelPeakLo and CamPeakLo are single bytes like the other peak and bias fields. They
            // accept 0 to 255.
            retorno.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            retorno.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            // The shift alert output RPM array is written here, separate from ShiftAlertRpmGear
            // further down. Both contribute their full lengths.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            // The cut target is stored in thousandths, for example 0.85 becomes 850.
            retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            // These multipliers default to 1, which rounds total flow to a whole number. They
            // change only when a bank's decimal quantity flag is 1 or 2.
            double InjBankX_TotalFlow_Conv__Agrup_As_A_1 = 1;
            double InjBankX_TotalFlow_Conv__Agrup_As_A_2 = 1;
            // A decimal quantity of 2 multiplies by 100 and a quantity of 1 by 10. Any other
            // value, including 0, keeps the factor at 1. AuxOutFlags2 is itself written later
            // through AuxOutFlags2_GetBuffer.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                InjBankX_TotalFlow_Conv__Agrup_As_A_1 = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                InjBankX_TotalFlow_Conv__Agrup_As_A_1 = 10;
            // Bank B picks its factor on its own, so the two banks can use different precisions.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                InjBankX_TotalFlow_Conv__Agrup_As_A_2 = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                InjBankX_TotalFlow_Conv__Agrup_As_A_2 = 10;
            // Flow is multiplied, not divided, by the chosen factor. With a quantity of 2, 12.34
            // becomes 1234, and with a quantity of 1 it becomes 123. The product must still fit in
            // Int16, so at quantity 2 the flow must stay below 327.68.
            retorno.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * InjBankX_TotalFlow_Conv__Agrup_As_A_1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * InjBankX_TotalFlow_Conv__Agrup_As_A_2));

            retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            retorno.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            // ShiftAlertRpmGear adds one Int16 per element after the single ShiftAlertRPM value.
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
            retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            retorno.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // TwoStepSensor is converted with Convert.ToUInt16, so negative values throw.
            // TwoStepSensorValue, just after it, is signed.
            retorno.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            retorno.Add(ProNitroFlags_GetBuffer());
            retorno.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // Injection stage delays and then ignition stage delays are each written in
            // hundredths, one Int16 per element. The two arrays sit back to back, so the boundary
            // between them depends on the first array's length.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            retorno.Add(AuxOutFlags2_GetBuffer());
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            retorno.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            retorno.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            retorno.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            retorno.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            // Return delays follow the same hundredths scaling, for example 0.5 becomes 50.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            // The cut level and cut range values are written unscaled.
            retorno.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            retorno.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            retorno.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            retorno.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            retorno.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            retorno.Add(InjLambdaSensorsFlags_GetBuffer());
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            retorno.Add(WstgtFlags_GetBuffer());
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // The three GearCtrl arrays follow one after another. Durations and levels are
            // unscaled, while ignition values are scaled by 10. A mismatch in their lengths
            // changes where each one starts.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            retorno.Add(AuxOutFlags3_GetBuffer());
            // TwoStep_Lauch_Delay is written unscaled.
            retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            retorno.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            // The stage enable flags are packed into a 16-bit mask that starts with all bits
            // cleared. Any stage beyond the array's length stays 0.
            System.Collections.BitArray bits = new System.Collections.BitArray(16, false);
            // Entry i sets bit i. An array longer than 16 entries makes BitArray.Set throw
            // ArgumentOutOfRangeException.
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                bits.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            var bytes = new byte[2];
            // BitArray.CopyTo puts bits 0 to 7 in bytes[0] and bits 8 to 15 in bytes[1], with the
            // lowest index as the least significant bit of each byte.
            bits.CopyTo(bytes, 0);
            // Reversing puts the high byte first. For example, stages 0 and 9 enabled give bytes
            // {0x01, 0x02}, which are written as 0x02, 0x01.
            retorno.Add(bytes.Reverse().ToArray());

            retorno.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            // Each fast target per gear is stored in thousandths, so each must stay within
            // ±32.767.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                retorno.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            retorno.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            retorno.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            retorno.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            retorno.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            // LineLock_FREQ is the last field written.
            retorno.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));

            // The returned buffer's total length depends on the lengths of all the config arrays
            // and of the helper buffers.
            return retorno;
        }
    }
}
