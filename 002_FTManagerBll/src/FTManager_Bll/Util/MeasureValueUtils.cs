/*
 * Converts raw signed 16-bit logged samples into engineering values and supplies the display
 * metadata for each channel type: its lower and upper bounds and its number of decimal places.
 * GetMeasureValue is one large switch that divides or multiplies the sample by a power of ten. A
 * few groups read extra inputs: custom data channels use a per-sensor divider, fuel flow channels
 * use a per-bank decimal setting gated on Versao_COMPAT, and lambda channels use the compVer
 * argument. The two Try methods prefer a fixed-scale datalogger channel and otherwise call
 * GetMeasureMinValue or GetMeasureMaxValue, which read the adjust or fall back to
 * MeasureTypeTableConfig and then to the raw short range. GetNumberDecimalDigits pairs each
 * channel with a decimal count, either from the same adjust settings or from the table.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using System;
using System.Linq;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;

namespace FTManager_Bll.Util
{
    /// <summary>
    /// The class has no fields, so every result depends only on the arguments and on what Adjust
    /// and MeasureTypeTableConfig return at the time of the call. Calls can therefore be made in
    /// any order, and no setup or reset step is needed between them.
    /// </summary>
    public static class MeasureValueUtils
    {
        /// <summary>
        /// Converts one raw logged short into its engineering value for the given channel type.
        /// Most channels use a fixed power-of-ten divisor. Custom data and fuel flow channels also
        /// read adjust, and lambda channels read compVer. A channel type not listed in the switch
        /// falls through and returns the raw value unscaled. The values of 10, 100 or 1000 written
        /// as (float) are exact and are promoted to double, so each division is done in double
        /// precision.
        /// </summary>
        public static double GetMeasureValue(this MeasureTypeEnum measureTypeEnum, short value, Adjust adjust, int compVer)
        {
            // The widening to double happens before any division, so /10 on a raw 7 gives 0.7
            // rather than an integer 0.
            double valueFinal = Convert.ToDouble(value);
            // Every case group ends in a return, so control never runs from one group into the
            // next group's divisor. C# rejects duplicate case labels, so each channel belongs to
            // exactly one group here, and moving a channel means removing it from its old group.
            switch (measureTypeEnum)
            {
                // Custom data channels take their divisor from the matching Config_In_n sensor in
                // adjust. Without adjust, the raw value is returned unscaled. For example, a
                // SensorDivider of 100 turns a raw 2550 into 25.5. Because both operands are
                // double, a divider of 0 gives Infinity or NaN rather than throwing.
                case MeasureTypeEnum.CustomData1Index:
                    // Only adjust itself is tested for null. A non-null adjust whose IOSensors or
                    // Config_In_n is null would throw on the next line rather than fall back to
                    // the raw value, because there is no catch in this method.
                    if (adjust == null) return valueFinal;
                    // The mapping from channel to sensor is written out by name: CustomData1Index
                    // reads Config_In_1, CustomData2Index reads Config_In_2, and so on up to 20.
                    // The sign of the short is kept, so with a SensorDivider of 10 a raw -45 reads
                    // -4.5. A new custom channel needs both a new case and its own Config_In read.
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_1.SensorDivider);
                case MeasureTypeEnum.CustomData2Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_2.SensorDivider);
                case MeasureTypeEnum.CustomData3Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_3.SensorDivider);
                case MeasureTypeEnum.CustomData4Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_4.SensorDivider);
                case MeasureTypeEnum.CustomData5Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_5.SensorDivider);
                case MeasureTypeEnum.CustomData6Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_6.SensorDivider);
                case MeasureTypeEnum.CustomData7Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_7.SensorDivider);
                case MeasureTypeEnum.CustomData8Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_8.SensorDivider);
                case MeasureTypeEnum.CustomData9Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_9.SensorDivider);
                case MeasureTypeEnum.CustomData10Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_10.SensorDivider);
                case MeasureTypeEnum.CustomData11Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_11.SensorDivider);
                case MeasureTypeEnum.CustomData12Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_12.SensorDivider);
                case MeasureTypeEnum.CustomData13Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_13.SensorDivider);
                case MeasureTypeEnum.CustomData14Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_14.SensorDivider);
                case MeasureTypeEnum.CustomData15Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_15.SensorDivider);
                case MeasureTypeEnum.CustomData16Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_16.SensorDivider);
                case MeasureTypeEnum.CustomData17Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_17.SensorDivider);
                case MeasureTypeEnum.CustomData18Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_18.SensorDivider);
                case MeasureTypeEnum.CustomData19Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_19.SensorDivider);
                case MeasureTypeEnum.CustomData20Index:
                    if (adjust == null) return valueFinal;
                    return valueFinal / System.Convert.ToDouble(adjust.IOSensors.Config_In_20.SensorDivider);
                // Clutch and handbrake use separate case blocks but the same /100 scale, so the
                // two can be rescaled independently.
                case MeasureTypeEnum.ClutchPositionIndex:
                    // Clutch and handbrake positions have two implied decimals, so a raw 4550
                    // reads 45.5.
                    return (valueFinal / 100d);
                // Handbrake position uses the same /100 scale as clutch, so a raw 10000 reads
                // 100.0.
                case MeasureTypeEnum.HandbrakePositionIndex:
                    return (valueFinal / 100d);
                case MeasureTypeEnum.TPSIndex:
                case MeasureTypeEnum.DeltaTPS_Index:
                    // The TPS channels have one implied decimal, so a raw 875 reads 87.5.
                    return (valueFinal / 10d);
                // The raw value is a signed short, so the largest MAP this case can produce is
                // 32767 / 1000 = 32.767, and a negative raw gives a negative MAP.
                case MeasureTypeEnum.MAPIndex:
                    // MAP has three implied decimals, so a raw 1250 reads 1.25.
                    return (valueFinal / 1000d);
                // The temperature divisor is the integer 10, but valueFinal is already double, so
                // the division is floating point. A raw -205 reads -20.5, so readings below zero
                // come through with their sign.
                case MeasureTypeEnum.AirTempIndex:
                case MeasureTypeEnum.EngineTempIndex:
                    return (valueFinal / 10);
                // The five pressure channels here, including the math channel FuelDiffPress_Math,
                // share the /1000 scale, so a raw 4500 reads 4.5 on any of them.
                case MeasureTypeEnum.OilPressureIndex:
                case MeasureTypeEnum.FuelPressureIndex:
                case MeasureTypeEnum.WaterPressureIndex:
                case MeasureTypeEnum.WastedGatePressureIndex:
                case MeasureTypeEnum.FuelDiffPress_Math:
                    // These pressures share MAP's three-decimal scale.
                    return (valueFinal / 1000d);
                // Battery voltage has two implied decimals, so a raw 1380 reads 13.8.
                case MeasureTypeEnum.VBatIndex:
                    return (valueFinal / 100d);
                // Every channel listed from here down to LambdaMF_Index, including
                // Disabled_O2Index and the per-cylinder and bank O2 channels, falls into the
                // single compVer-dependent branch below.
                case MeasureTypeEnum.Lambda1Index:
                case MeasureTypeEnum.Lambda2Index:
                case MeasureTypeEnum.LambdaTargetIndex:
                case MeasureTypeEnum.Disabled_O2Index:
                case MeasureTypeEnum.Cylinder_1_O2Index:
                case MeasureTypeEnum.Cylinder_2_O2Index:
                case MeasureTypeEnum.Cylinder_3_O2Index:
                case MeasureTypeEnum.Cylinder_4_O2Index:
                case MeasureTypeEnum.Cylinder_5_O2Index:
                case MeasureTypeEnum.Cylinder_6_O2Index:
                case MeasureTypeEnum.Cylinder_7_O2Index:
                case MeasureTypeEnum.Cylinder_8_O2Index:
                case MeasureTypeEnum.Cylinder_9_O2Index:
                case MeasureTypeEnum.Cylinder_10_O2Index:
                case MeasureTypeEnum.Cylinder_11_O2Index:
                case MeasureTypeEnum.Cylinder_12_O2Index:
                case MeasureTypeEnum.Cylinder_13_O2Index:
                case MeasureTypeEnum.Cylinder_14_O2Index:
                case MeasureTypeEnum.Cylinder_15_O2Index:
                case MeasureTypeEnum.Cylinder_16_O2Index:
                case MeasureTypeEnum.Left_Bank_O2Index:
                case MeasureTypeEnum.Right_Bank_O2Index:
                case MeasureTypeEnum.Exhaust_O2Index:
                case MeasureTypeEnum.LambdaMF_Index:
                    // The divisor for every lambda and O2 channel in this group depends on the
                    // compVer argument, not on adjust. Below 129 the raw value has two implied
                    // decimals, and from 129 up it has three. For example, a raw 1000 reads 10.00
                    // when compVer is 128 and 1.000 when compVer is 129. Any channel added to this
                    // group inherits the same version split.
                    if (compVer < 129)
                        return (valueFinal / 100);
                    else
                        return (valueFinal / 1000);
                // LambdaNarrowIndex sits outside the compVer group, so it is always divided by
                // 1000. A raw 450 reads 0.45 whatever compVer is passed.
                case MeasureTypeEnum.LambdaNarrowIndex:
                    return (valueFinal / 1000);
                // Shifter5VSensorIndex has three implied decimals, so a raw 4980 reads 4.98. This
                // differs from Sensor5VIndex further down, which divides by 100.
                case MeasureTypeEnum.Shifter5VSensorIndex:
                    return (valueFinal / 1000);
                // All EGT channels, including Disabled_EGTIndex and the bank, exhaust and average
                // channels, share the /10 scale. A raw 8505 reads 850.5.
                case MeasureTypeEnum.Disabled_EGTIndex:
                case MeasureTypeEnum.Cylinder_1_EGTIndex:
                case MeasureTypeEnum.Cylinder_2_EGTIndex:
                case MeasureTypeEnum.Cylinder_3_EGTIndex:
                case MeasureTypeEnum.Cylinder_4_EGTIndex:
                case MeasureTypeEnum.Cylinder_5_EGTIndex:
                case MeasureTypeEnum.Cylinder_6_EGTIndex:
                case MeasureTypeEnum.Cylinder_7_EGTIndex:
                case MeasureTypeEnum.Cylinder_8_EGTIndex:
                case MeasureTypeEnum.Cylinder_9_EGTIndex:
                case MeasureTypeEnum.Cylinder_10_EGTIndex:
                case MeasureTypeEnum.Cylinder_11_EGTIndex:
                case MeasureTypeEnum.Cylinder_12_EGTIndex:
                case MeasureTypeEnum.Cylinder_13_EGTIndex:
                case MeasureTypeEnum.Cylinder_14_EGTIndex:
                case MeasureTypeEnum.Cylinder_15_EGTIndex:
                case MeasureTypeEnum.Cylinder_16_EGTIndex:
                case MeasureTypeEnum.Left_Bank_EGTIndex:
                case MeasureTypeEnum.Right_Bank_EGTIndex:
                case MeasureTypeEnum.Exhaust_EGTIndex:
                case MeasureTypeEnum.EGT_Average_Math:
                    // EGT channels, including the average, have one implied decimal.
                    return (valueFinal / 10);
                // Lambda correction keeps its sign, so a raw -35 reads -3.5.
                case MeasureTypeEnum.LambdaCorrectionIndex:
                    return (valueFinal / 10);
                // These Borb channels divide by 10, but their PWM counterparts in the next group
                // divide by 100. A raw 500 therefore reads 50.0 on Borb1AIndex and 5.00 on
                // Borb1APWMIndex.
                case MeasureTypeEnum.Borb1AIndex:
                case MeasureTypeEnum.Borb1BIndex:
                case MeasureTypeEnum.Borb2AIndex:
                case MeasureTypeEnum.Borb2BIndex:
                case MeasureTypeEnum.Borb_Sent_Index:
                case MeasureTypeEnum.Borb2_Sent_Index:
                    return (valueFinal / 10);
                // The Borb PWM channels have two implied decimals, so a raw 4550 reads 45.5.
                case MeasureTypeEnum.Borb1APWMIndex:
                case MeasureTypeEnum.Borb1BPWMIndex:
                case MeasureTypeEnum.Borb2APWMIndex:
                case MeasureTypeEnum.Borb2BPWMIndex:
                    return (valueFinal / 100);
                // Pedal 1 and 2 have one implied decimal, so a raw 1000 reads 100.0.
                case MeasureTypeEnum.Pedal1Index:
                case MeasureTypeEnum.Pedal2Index:
                    return (valueFinal / 10);
                // Both bank totals, all 24 per-cylinder injector channels and Inj_Fast_DecayIndex
                // share the /100 scale. These are separate from the duty channels further down,
                // which divide by 10.
                case MeasureTypeEnum.InjBankAIndex:
                case MeasureTypeEnum.InjBankBIndex:
                case MeasureTypeEnum.InjBankACil1Index:
                case MeasureTypeEnum.InjBankACil2Index:
                case MeasureTypeEnum.InjBankACil3Index:
                case MeasureTypeEnum.InjBankACil4Index:
                case MeasureTypeEnum.InjBankACil5Index:
                case MeasureTypeEnum.InjBankACil6Index:
                case MeasureTypeEnum.InjBankACil7Index:
                case MeasureTypeEnum.InjBankACil8Index:
                case MeasureTypeEnum.InjBankACil9Index:
                case MeasureTypeEnum.InjBankACil10Index:
                case MeasureTypeEnum.InjBankACil11Index:
                case MeasureTypeEnum.InjBankACil12Index:
                case MeasureTypeEnum.InjBankBCil1Index:
                case MeasureTypeEnum.InjBankBCil2Index:
                case MeasureTypeEnum.InjBankBCil3Index:
                case MeasureTypeEnum.InjBankBCil4Index:
                case MeasureTypeEnum.InjBankBCil5Index:
                case MeasureTypeEnum.InjBankBCil6Index:
                case MeasureTypeEnum.InjBankBCil7Index:
                case MeasureTypeEnum.InjBankBCil8Index:
                case MeasureTypeEnum.InjBankBCil9Index:
                case MeasureTypeEnum.InjBankBCil10Index:
                case MeasureTypeEnum.InjBankBCil11Index:
                case MeasureTypeEnum.InjBankBCil12Index:
                case MeasureTypeEnum.Inj_Fast_DecayIndex:
                    // Injector bank times have two implied decimals, so a raw 350 reads 3.5.
                    return (valueFinal / 100);
                // Injection advance has one implied decimal, so a raw 3600 reads 360.0.
                case MeasureTypeEnum.InjAdvanceIndex:
                    return (valueFinal / 10);
                // Ignition dwell has three implied decimals, so a raw 3200 reads 3.2.
                case MeasureTypeEnum.IgnDwellIndex:
                    return (valueFinal / 1000);
                // Ignition advance and channel split divide by 10 and keep their sign, so a raw
                // -50 reads -5.0.
                case MeasureTypeEnum.IgnAdvanceIndex:
                case MeasureTypeEnum.IgnChannelSplitIndex:
                    return (valueFinal / 10);
                // The per-cylinder advance channels and the rotor leading and trailing channels
                // share the /10 scale of the main advance channel, so a raw 125 reads 12.5 on any
                // of them.
                case MeasureTypeEnum.IgnCil1AdvanceIndex:
                case MeasureTypeEnum.IgnCil2AdvanceIndex:
                case MeasureTypeEnum.IgnCil3AdvanceIndex:
                case MeasureTypeEnum.IgnCil4AdvanceIndex:
                case MeasureTypeEnum.IgnCil5AdvanceIndex:
                case MeasureTypeEnum.IgnCil6AdvanceIndex:
                case MeasureTypeEnum.IgnCil7AdvanceIndex:
                case MeasureTypeEnum.IgnCil8AdvanceIndex:
                case MeasureTypeEnum.IgnCil9AdvanceIndex:
                case MeasureTypeEnum.IgnCil10AdvanceIndex:
                case MeasureTypeEnum.IgnCil11AdvanceIndex:
                case MeasureTypeEnum.IgnCil12AdvanceIndex:
                case MeasureTypeEnum.IgnRotor1LeadingIndex:
                case MeasureTypeEnum.IgnRoto1TrailingIndex:
                case MeasureTypeEnum.IgnRotor2LeadingIndex:
                case MeasureTypeEnum.IgnRoto2TrailingIndex:
                case MeasureTypeEnum.IgnRotor3LeadingIndex:
                case MeasureTypeEnum.IgnRoto3TrailingIndex:
                case MeasureTypeEnum.IgnRotor4LeadingIndex:
                case MeasureTypeEnum.IgnRoto4TrailingIndex:
                    return (valueFinal / 10);
                // Boost has one implied decimal, so a raw 150 reads 15.0.
                case MeasureTypeEnum.BoostIndex:
                    return (valueFinal / 10);
                // VPGNDIndex has three implied decimals, so a raw 250 reads 0.25.
                case MeasureTypeEnum.VPGNDIndex:
                    return (valueFinal / 1000);
                // The four H-bridge feedback channels share the /1000 scale.
                case MeasureTypeEnum.HbridgeFB1Index:
                case MeasureTypeEnum.HbridgeFB2Index:
                case MeasureTypeEnum.HbridgeFB3Index:
                case MeasureTypeEnum.HbridgeFB4Index:
                    return (valueFinal / 1000);
                // This group is not scaled by any power of ten. The only change is the cast, and
                // the ushort result is widened back to double by the return. RPM2Index and the
                // inputshaft math channels, which share the RPM upper bound in GetMeasureMaxValue,
                // have no case in this switch, so they reach the end and return the signed raw
                // value.
                case MeasureTypeEnum.RPMIndex:
                case MeasureTypeEnum.WheelSpeed_FLIndex:
                case MeasureTypeEnum.WheelSpeed_FRIndex:
                case MeasureTypeEnum.WheelSpeed_RLIndex:
                case MeasureTypeEnum.WheelSpeed_RRIndex:
                case MeasureTypeEnum.DriveShaftRPMIndex:
                case MeasureTypeEnum.InputShaftRPMIndex:
                case MeasureTypeEnum.IGNCutRPM:
                case MeasureTypeEnum.WheelSpeed_FrontIndex:
                case MeasureTypeEnum.WheelSpeed_RearIndex:
                case MeasureTypeEnum.DisplayRPMIndex:
                case MeasureTypeEnum.CamSyncSensorRPMIndex:
                case MeasureTypeEnum.FlywheelRPMIndex:
                case MeasureTypeEnum.Intermed_InputShaftRPM_1_Index:
                case MeasureTypeEnum.Intermed_InputShaftRPM_2_Index:
                    // These speed channels are cast to ushort, so the short from the log is
                    // reinterpreted as unsigned 0..65535 instead of going negative. For example, a
                    // raw -1 becomes 65535 and a raw -25536 becomes 40000. This lets speeds above
                    // 32767 come through when the logged value is stored as a signed short.
                    return (ushort)valueFinal;
                // The gear is returned as logged, and a negative raw stays negative because there
                // is no unsigned cast here.
                case MeasureTypeEnum.ActualGearIndex:
                    return (valueFinal);
                // Idle PWM has one implied decimal, so a raw 455 reads 45.5.
                case MeasureTypeEnum.IdlePWMIndex:
                    return (valueFinal / 10);
                // The dry and wet nitro channels share the /10 scale.
                case MeasureTypeEnum.DryNitro1Index:
                case MeasureTypeEnum.DryNitro2Index:
                case MeasureTypeEnum.WetNitro1Index:
                case MeasureTypeEnum.WetNitro2Index:
                    return (valueFinal / 10);
                // The launch and gear retard channels divide by 10, so a raw 30 reads 3.0.
                case MeasureTypeEnum.Launch_RevRetard:
                case MeasureTypeEnum.Launch_SpdRetard:
                case MeasureTypeEnum.Launch_TimedRetard:
                case MeasureTypeEnum.Gear_Retard:
                case MeasureTypeEnum.Gear_ChangeRet:
                    return (valueFinal / 10);
                // Timed launch enrichment and gear enrichment also divide by 10.
                case MeasureTypeEnum.Launch_TimedEnrich:
                case MeasureTypeEnum.Gear_Enrich:
                    return (valueFinal / 10);
                // The AC output enrichment has one implied decimal.
                case MeasureTypeEnum.ACOut_Enrich_Index:
                    return (valueFinal / 10);
                // The ProNitro enrichment has three implied decimals, while its retard and
                // pressure enrichment channels below have one. A raw 1500 reads 1.5 here but 150.0
                // on ProNitro_RetardIndex.
                case MeasureTypeEnum.ProNitro_EnrichIndex:
                    return (valueFinal / 1000);
                case MeasureTypeEnum.ProNitro_RetardIndex:
                    return (valueFinal / 10);
                case MeasureTypeEnum.ProNitro_Press_EnrichIndex:
                    return (valueFinal / 10);
                // Nitro, clutch and brake pressures divide by 10 here. This is a different scale
                // from the oil and fuel pressures above, which divide by 1000.
                case MeasureTypeEnum.NitroPressureIndex:
                    return (valueFinal / 10);
                case MeasureTypeEnum.ClutchPressureIndex:
                    return (valueFinal / 10);
                case MeasureTypeEnum.BrakePressureIndex:
                    return (valueFinal / 10);
                // The nitro enrichment RPM channels divide by 100, while the matching PWM channels
                // in the next case divide by 10.
                case MeasureTypeEnum.Nitro_EnrichRPMIndex:
                case MeasureTypeEnum.Nitro2_EnrichRPMIndex:
                    return (valueFinal / 100);
                case MeasureTypeEnum.Nitro_EnrichPWMIndex:
                case MeasureTypeEnum.Nitro2_EnrichPWMIndex:
                    return (valueFinal / 10);
                // Cam sync angle has one implied decimal, so a raw 3600 reads 360.0.
                case MeasureTypeEnum.CamSyncAngleIndex:
                    return (valueFinal / 10);
                // Both stages of the nitro retard RPM and PWM channels share the /10 scale.
                case MeasureTypeEnum.Nitro_RetardRPMIndex:
                case MeasureTypeEnum.Nitro_RetardPWMIndex:
                case MeasureTypeEnum.Nitro2_RetardRPMIndex:
                case MeasureTypeEnum.Nitro2_RetardPWMIndex:
                    return (valueFinal / 10);
                case MeasureTypeEnum.Gear_ChangeEnrichIndex:
                    return (valueFinal / 10);
                // Yaw rate and ride height share one implied decimal.
                case MeasureTypeEnum.YawRateIndex:
                case MeasureTypeEnum.RideHeightIndex:
                    return (valueFinal / 10);
                // The boost controller target and its measured pressure both divide by 100, so a
                // raw 150 reads 1.5 on either one.
                case MeasureTypeEnum.BoostCtrler_Target_PressureIndex:
                case MeasureTypeEnum.BoostCtrler_PressureIndex:
                    return (valueFinal / 100);
                // The Davis profiler signal channels and the retard channel below all divide by
                // 10.
                case MeasureTypeEnum.DavisProfiler_RetSgnlIndex:
                case MeasureTypeEnum.DavisProfiler_CutSgnlIndex:
                    return (valueFinal / 10);
                case MeasureTypeEnum.DavisProfiler_RetardIndex:
                    return (valueFinal / 10);
                // The fully qualified name refers to the same enum as the short MeasureTypeEnum
                // used by the other cases. A case constant of any other enum type would not
                // compile against this switch.
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.Wheelie_RetardIndex:
                    return (valueFinal / 10);
                // The wastegate pressure input and target divide by 1000. Without an adjust,
                // GetMeasureMaxValue bounds these channels at 10, which corresponds to a raw
                // 10000.
                case MeasureTypeEnum.WstgtCtrl_Pressure_InputIndex:
                    return (valueFinal / 1000);
                case MeasureTypeEnum.WstgtCtrl_TargetIndex:
                    return (valueFinal / 1000);
                // The gear controller cut and retard channels divide by 10.
                case MeasureTypeEnum.GearController_CutIndex:
                    return (valueFinal / 10);
                case MeasureTypeEnum.GearController_RetardIndex:
                    return (valueFinal / 10);
                // The gear controller sensor voltage has three implied decimals, so a raw 2500
                // reads 2.5.
                case MeasureTypeEnum.GearController_SensorVoltageIndex:
                    return (valueFinal / 1000);
                // GearControlVoltageIndex divides by 1000, which agrees with the fixed 3 decimals
                // that GetNumberDecimalDigits returns for this channel.
                case MeasureTypeEnum.GearControlVoltageIndex:
                    return (valueFinal / 1000);
                // The GCM sensor voltage also has three implied decimals.
                case MeasureTypeEnum.GCM_SensorVoltage_Index:
                    return (valueFinal / 1000);
                case MeasureTypeEnum.GearController_GearIndex:
                    // Dividing by the integer 1 leaves the gear value unchanged. The result is
                    // still double because valueFinal is double.
                    return (valueFinal / 1);
                // The injector duty channels for both bank totals and all 24 cylinders divide by
                // 10, so a raw 855 reads 85.5.
                case MeasureTypeEnum.InjBankADutyIndex:
                case MeasureTypeEnum.InjBankBDutyIndex:
                case MeasureTypeEnum.DutyInjCil1BankAIndex:
                case MeasureTypeEnum.DutyInjCil2BankAIndex:
                case MeasureTypeEnum.DutyInjCil3BankAIndex:
                case MeasureTypeEnum.DutyInjCil4BankAIndex:
                case MeasureTypeEnum.DutyInjCil5BankAIndex:
                case MeasureTypeEnum.DutyInjCil6BankAIndex:
                case MeasureTypeEnum.DutyInjCil7BankAIndex:
                case MeasureTypeEnum.DutyInjCil8BankAIndex:
                case MeasureTypeEnum.DutyInjCil9BankAIndex:
                case MeasureTypeEnum.DutyInjCil10BankAIndex:
                case MeasureTypeEnum.DutyInjCil11BankAIndex:
                case MeasureTypeEnum.DutyInjCil12BankAIndex:
                case MeasureTypeEnum.DutyInjCil1BankBIndex:
                case MeasureTypeEnum.DutyInjCil2BankBIndex:
                case MeasureTypeEnum.DutyInjCil3BankBIndex:
                case MeasureTypeEnum.DutyInjCil4BankBIndex:
                case MeasureTypeEnum.DutyInjCil5BankBIndex:
                case MeasureTypeEnum.DutyInjCil6BankBIndex:
                case MeasureTypeEnum.DutyInjCil7BankBIndex:
                case MeasureTypeEnum.DutyInjCil8BankBIndex:
                case MeasureTypeEnum.DutyInjCil9BankBIndex:
                case MeasureTypeEnum.DutyInjCil10BankBIndex:
                case MeasureTypeEnum.DutyInjCil11BankBIndex:
                case MeasureTypeEnum.DutyInjCil12BankBIndex:
                    return (valueFinal / 10);
                // The nitro enrichment PWM duty channels for bank A and bank B divide by 10.
                case MeasureTypeEnum.DutyNitroEnrichByPWM_AIndex:
                case MeasureTypeEnum.DutyNitroEnrichByPWM_BIndex:
                    return (valueFinal / 10);
                // The ProNitro injector duty divides by 100, unlike the bank duty channels above,
                // so a raw 855 reads 8.55 here.
                case MeasureTypeEnum.InjProNitroDutyIndex:
                    return (valueFinal / 100);
                // The gate reads Versao_COMPAT from adjust, not the compVer argument, so it is
                // independent of the lambda split. For example, with Versao_COMPAT 136 and DecQtty
                // 2, a raw 1234 reads 123.4 because the version test returns before DecQtty is
                // read.
                case MeasureTypeEnum.FuelFlowProNitroIndex:
                case MeasureTypeEnum.FlowProNitro:
                    // A null adjust or a Versao_COMPAT below 137 always uses the fixed /10 scale,
                    // so Config is only read when adjust is present and at least 137. From 137 up,
                    // the divisor follows Inj_BankA_FuelFlow_DecQtty, but this group sits one
                    // decade finer than the bank groups below: 2 gives /1000, 1 gives /100, and
                    // any other value gives /10. For example, a raw 1234 with DecQtty 2 reads
                    // 1.234 here but 12.34 on a bank A channel.
                    if (adjust == null || adjust.Versao_COMPAT < 137)
                        return (valueFinal / 10);
                    else if (adjust.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                        return (valueFinal / 1000);

                    else if (adjust.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                        return (valueFinal / 100);
                    else
                        return (valueFinal / 10);
                // DecQtty is compared only against 2 and 1. With Versao_COMPAT 140, a DecQtty of 0
                // or of 3 both reach the final else, so a raw 1234 reads 1234 in either case.
                case MeasureTypeEnum.FuelFlowCil1BankAIndex:
                case MeasureTypeEnum.FuelFlowCil2BankAIndex:
                case MeasureTypeEnum.FuelFlowCil3BankAIndex:
                case MeasureTypeEnum.FuelFlowCil4BankAIndex:
                case MeasureTypeEnum.FuelFlowCil5BankAIndex:
                case MeasureTypeEnum.FuelFlowCil6BankAIndex:
                case MeasureTypeEnum.FuelFlowCil7BankAIndex:
                case MeasureTypeEnum.FuelFlowCil8BankAIndex:
                case MeasureTypeEnum.FuelFlowCil9BankAIndex:
                case MeasureTypeEnum.FuelFlowCil10BankAIndex:
                case MeasureTypeEnum.FuelFlowCil11BankAIndex:
                case MeasureTypeEnum.FuelFlowCil12BankAIndex:
                case MeasureTypeEnum.FuelFlowBankAIndex:
                case MeasureTypeEnum.FlowNitroEnrichByPWM_AIndex:
                case MeasureTypeEnum.FuelFlowTotal_Math:
                case MeasureTypeEnum.FlowBankA:
                    // Bank A flow has the same version gate as the group above: a null adjust or a
                    // Versao_COMPAT below 137 gives /10. From 137 up, Inj_BankA_FuelFlow_DecQtty
                    // picks the divisor, with 2 giving /100, 1 giving /10, and any other value
                    // leaving the raw count unscaled. GetNumberDecimalDigits returns the same
                    // DecQtty for these channels, so the decimals shown match the divisor used
                    // here. For example, with DecQtty 2 a raw 1234 reads 12.34 and is shown with 2
                    // decimals.
                    if (adjust == null || adjust.Versao_COMPAT < 137)
                        return (valueFinal / 10);
                    else if (adjust.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                        return (valueFinal / 100);
                    else if (adjust.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                        return (valueFinal / 10);
                    else
                        return (valueFinal);
                // With Versao_COMPAT 137 and Inj_BankB_FuelFlow_DecQtty 1, a raw -250 reads -25.0.
                // The bank A setting has no effect on these channels.
                case MeasureTypeEnum.FuelFlowCil1BankBIndex:
                case MeasureTypeEnum.FuelFlowCil2BankBIndex:
                case MeasureTypeEnum.FuelFlowCil3BankBIndex:
                case MeasureTypeEnum.FuelFlowCil4BankBIndex:
                case MeasureTypeEnum.FuelFlowCil5BankBIndex:
                case MeasureTypeEnum.FuelFlowCil6BankBIndex:
                case MeasureTypeEnum.FuelFlowCil7BankBIndex:
                case MeasureTypeEnum.FuelFlowCil8BankBIndex:
                case MeasureTypeEnum.FuelFlowCil9BankBIndex:
                case MeasureTypeEnum.FuelFlowCil10BankBIndex:
                case MeasureTypeEnum.FuelFlowCil11BankBIndex:
                case MeasureTypeEnum.FuelFlowCil12BankBIndex:
                case MeasureTypeEnum.FuelFlowBankBIndex:
                case MeasureTypeEnum.FlowNitroEnrichByPWM_BIndex:
                case MeasureTypeEnum.FlowBankB:
                    // Bank B mirrors bank A but reads Inj_BankB_FuelFlow_DecQtty. The two banks
                    // can therefore scale differently within one log.
                    if (adjust == null || adjust.Versao_COMPAT < 137)
                        return (valueFinal / 10);
                    else if (adjust.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                        return (valueFinal / 100);
                    else if (adjust.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                        return (valueFinal / 10);
                    else
                        return (valueFinal);
                // The increase, decrease and 3-way PWM outputs of wastegate 1 divide by 10.
                case MeasureTypeEnum.WstgtCtrl_IncPWMIndex:
                case MeasureTypeEnum.WstgtCtrl_DecPWMIndex:
                case MeasureTypeEnum.WstgtCtrl_3WayPWMIndex:
                    return (valueFinal / 10);
                // The transbrake pulse PWM has one implied decimal.
                case MeasureTypeEnum.TransbreakPulse_PWMIndex:
                    return (valueFinal / 10);
                // Longitudinal and lateral G have three implied decimals and keep their sign, so a
                // raw -1250 reads -1.25.
                case MeasureTypeEnum.AccelGIndex:
                case MeasureTypeEnum.LateralGIndex:
                    return (valueFinal / 1000);
                // The pitch, yaw and roll angles and rates divide by 10.
                case MeasureTypeEnum.PitchAngleIndex:
                case MeasureTypeEnum.PitchRateAngleIndex:
                case MeasureTypeEnum.YawAngleIndex:
                case MeasureTypeEnum.RollAngleIndex:
                case MeasureTypeEnum.RollRateIndex:
                    return (valueFinal / 10);
                // The calculated speed is returned unscaled, while the calculated distance below
                // divides by 10, so a raw 2012 distance reads 201.2.
                case MeasureTypeEnum.SpeedAccelCalcIndex:
                    return (valueFinal);
                case MeasureTypeEnum.DistanceAccelCalcIndex:
                    return (valueFinal / 10);
                case MeasureTypeEnum.WheelSpeed_TractionHiResIndex:
                case MeasureTypeEnum.WheelSpeed_DragHiResIndex:
                case MeasureTypeEnum.WheelSpeed_FLHiResIndex:
                case MeasureTypeEnum.WheelSpeed_FRHiResIndex:
                case MeasureTypeEnum.WheelSpeed_RLHiResIndex:
                case MeasureTypeEnum.WheelSpeed_RRHiResIndex:
                case MeasureTypeEnum.WheelSpeed_FrontHiResIndex:
                case MeasureTypeEnum.WheelSpeed_RearHiResIndex:
                    // The high-resolution wheel speeds use the same unsigned reinterpretation
                    // before the /10. For example, a raw -1 reads 6553.5 and a raw -30000 reads
                    // 3553.6. The cast must stay ahead of the division, because dividing first
                    // would keep the sign.
                    return ((ushort)valueFinal / 10d);
                // The 16 discharge channels of the external ignition are returned as raw counts.
                case MeasureTypeEnum.ExtIgn_Discharge_1Index:
                case MeasureTypeEnum.ExtIgn_Discharge_2Index:
                case MeasureTypeEnum.ExtIgn_Discharge_3Index:
                case MeasureTypeEnum.ExtIgn_Discharge_4Index:
                case MeasureTypeEnum.ExtIgn_Discharge_5Index:
                case MeasureTypeEnum.ExtIgn_Discharge_6Index:
                case MeasureTypeEnum.ExtIgn_Discharge_7Index:
                case MeasureTypeEnum.ExtIgn_Discharge_8Index:
                case MeasureTypeEnum.ExtIgn_Discharge_9Index:
                case MeasureTypeEnum.ExtIgn_Discharge_10Index:
                case MeasureTypeEnum.ExtIgn_Discharge_11Index:
                case MeasureTypeEnum.ExtIgn_Discharge_12Index:
                case MeasureTypeEnum.ExtIgn_Discharge_13Index:
                case MeasureTypeEnum.ExtIgn_Discharge_14Index:
                case MeasureTypeEnum.ExtIgn_Discharge_15Index:
                case MeasureTypeEnum.ExtIgn_Discharge_16Index:
                    return (valueFinal);
                // The external ignition supply and drop voltages for both units A and B divide by
                // 1000, so a raw 13800 reads 13.8.
                case MeasureTypeEnum.ExtIgn_PowerSupplyIndex:
                case MeasureTypeEnum.ExtIgn_PowerSupplyDropIndex:
                case MeasureTypeEnum.ExtIgnB_PowerSupplyIndex:
                case MeasureTypeEnum.ExtIgnB_PowerSupplyDropIndex:
                    return (valueFinal / 1000);
                // The power level channels of both ignition units are returned unscaled.
                case MeasureTypeEnum.ExtIgn_PowerLevelIndex:
                case MeasureTypeEnum.ExtIgnB_PowerLevelIndex:
                    return (valueFinal);
                // Temperature and capacitor charge for both ignition units divide by 10.
                case MeasureTypeEnum.ExtIgn_TemperatureIndex:
                case MeasureTypeEnum.ExtIgn_CapCharge_1Index:
                case MeasureTypeEnum.ExtIgn_CapCharge_2Index:
                case MeasureTypeEnum.ExtIgnB_TemperatureIndex:
                case MeasureTypeEnum.ExtIgnB_CapCharge_1Index:
                case MeasureTypeEnum.ExtIgnB_CapCharge_2Index:
                    return (valueFinal / 10);
                // The capacitor time channels are returned unscaled.
                case MeasureTypeEnum.ExtIgn_CapTime_1Index:
                case MeasureTypeEnum.ExtIgn_CapTime_2Index:
                case MeasureTypeEnum.ExtIgnB_CapTime_1Index:
                case MeasureTypeEnum.ExtIgnB_CapTime_2Index:
                    return (valueFinal);
                // Error codes, output masks and status channels are returned as logged. There is
                // no unsigned cast in this group, so a raw -1 reads -1 rather than 65535.
                case MeasureTypeEnum.ExtIgn_ErrorCodeIndex:
                case MeasureTypeEnum.ExtIgn_NoLoadOutsIndex:
                case MeasureTypeEnum.ExtIgn_PartialDischOutsIndex:
                case MeasureTypeEnum.ExtIgn_DamagedOutsIndex:
                case MeasureTypeEnum.ExtIgn_DisabledOutsIndex:
                case MeasureTypeEnum.ExtIgn_OperationStautsIndex:
                case MeasureTypeEnum.ExtIgnB_ErrorCodeIndex:
                case MeasureTypeEnum.ExtIgnB_NoLoadOutsIndex:
                case MeasureTypeEnum.ExtIgnB_PartialDischOutsIndex:
                case MeasureTypeEnum.ExtIgnB_DamagedOutsIndex:
                case MeasureTypeEnum.ExtIgnB_DisabledOutsIndex:
                case MeasureTypeEnum.ExtIgnB_OperationStautsIndex:
                    return (valueFinal);
                // The raw accelerometer axes divide by 1000, the same scale as AccelGIndex.
                case MeasureTypeEnum.AccelDataZRAW_Index:
                case MeasureTypeEnum.AccelDataYRAW_Index:
                case MeasureTypeEnum.AccelDataXRAW_Index:
                    return (valueFinal / 1000);
                // Both strain gauge channels divide by 1000.
                case MeasureTypeEnum.StrainGaugePIndex:
                case MeasureTypeEnum.StrainGaugeNIndex:
                    return (valueFinal / 1000);
                // Line lock output PWM has one implied decimal.
                case MeasureTypeEnum.LineLock_OutputPWMIndex:
                    return (valueFinal / 10);
                // The second nitro pressure divides by 10, the same as the first.
                case MeasureTypeEnum.NitroPressure_2_Index:
                    return (valueFinal / 10);
                // The shock position channels divide by 100, while their rate channels below are
                // left unscaled.
                case MeasureTypeEnum.ShockSensor_FL_Index:
                case MeasureTypeEnum.ShockSensor_FR_Index:
                case MeasureTypeEnum.ShockSensor_RL_Index:
                case MeasureTypeEnum.ShockSensor_RR_Index:
                    return (valueFinal / 100);
                // The shock rate channels are returned as raw counts.
                case MeasureTypeEnum.ShockSensorRate_FL_Index:
                case MeasureTypeEnum.ShockSensorRate_FR_Index:
                case MeasureTypeEnum.ShockSensorRate_RL_Index:
                case MeasureTypeEnum.ShockSensorRate_RR_Index:
                    return (valueFinal);
                // Fuel, oil, intercooler and transmission temperatures share the /10 scale of the
                // other temperature channels.
                case MeasureTypeEnum.Fuel_Temperature_Index:
                case MeasureTypeEnum.OilTemperature_Index:
                case MeasureTypeEnum.IntercoolerTemperature_Index:
                case MeasureTypeEnum.TransmissionTemperature_Index:
                    return (valueFinal / 10);
                // Both internal temperatures have one implied decimal.
                case MeasureTypeEnum.InternalTemp_1_Index:
                case MeasureTypeEnum.InternalTemp_2_Index:
                    return (valueFinal / 10);
                // Sensor5VIndex divides by 100, so a raw 502 reads 5.02. This is not the same
                // scale as Shifter5VSensorIndex, which divides by 1000.
                case MeasureTypeEnum.Sensor5VIndex:
                    return (valueFinal / 100);
                // Ethanol percentage has one implied decimal, so a raw 855 reads 85.5.
                case MeasureTypeEnum.Fuel_EthanolPerc_Index:
                    return (valueFinal / 10);
                // Pan vacuum, back pressure, transmission and torque converter pressures divide by
                // 1000.
                case MeasureTypeEnum.PanVaccun_Index:
                case MeasureTypeEnum.BackPressure_Index:
                case MeasureTypeEnum.TransmissionPressure_Index:
                case MeasureTypeEnum.TorqueConvertPressure_Index:
                    return (valueFinal / 1000);
                // Traction slip divides by 10, while its rate in the next case is left unscaled.
                case MeasureTypeEnum.TractionSlip_Index:
                    return (valueFinal / 10);
                case MeasureTypeEnum.TractionSlipRate_Index:
                    return (valueFinal);
                // The single pedal position divides by 10, the same as Pedal1Index and
                // Pedal2Index.
                case MeasureTypeEnum.PedalPosIndex:
                    return (valueFinal/ 10);
                // The flex fuel sensor has one implied decimal.
                case MeasureTypeEnum.FlexFuelSensor_Index:
                    return (valueFinal / 10);
                // The instant gear, like the actual gear, is returned as logged.
                case MeasureTypeEnum.InstantGearIndex:
                    return (valueFinal);
                // The electro PWM and its injection enrichment both divide by 10.
                case MeasureTypeEnum.Eletro1_PWMIndex:
                    return (valueFinal / 10);
                case MeasureTypeEnum.Eletro1_InjEnrichIndex:
                    return (valueFinal / 10);
                // The traction control retard, slip error, ETC and reference speed channels each
                // divide by 10.
                case MeasureTypeEnum.TractionCtrl_Retard_Index:
                    return (valueFinal / 10);
                case MeasureTypeEnum.TractionCtrl_SlipError_Index:
                    return (valueFinal / 10);
                case MeasureTypeEnum.TractionCtrl_ETC_Index:
                    return (valueFinal / 10);
                case MeasureTypeEnum.TractionCtrl_ReferenceSpd_Index:
                    return (valueFinal / 10);
                // The traction control table channel is returned unscaled.
                case MeasureTypeEnum.TractionCtrl_Actual_Table:
                    return (valueFinal);
                // The four tire temperatures and the track temperature divide by 10.
                case MeasureTypeEnum.TireTemperature_FL_Index:
                case MeasureTypeEnum.TireTemperature_FR_Index:
                case MeasureTypeEnum.TireTemperature_RL_Index:
                case MeasureTypeEnum.TireTemperature_RR_Index:
                case MeasureTypeEnum.TrackTemperature_Index:
                    return (valueFinal / 10);
                // The slip target divides by 10, the same as the slip error above.
                case MeasureTypeEnum.TractionCtrl_SlipTarget_Index:
                    return (valueFinal / 10);
                // Launch time has two implied decimals, so a raw 125 reads 1.25.
                case MeasureTypeEnum.Launch_Time:
                    return (valueFinal / 100);
                // The 10f literal is a float but is promoted to double. The largest positive raw,
                // 32767, therefore reads 327670, which is beyond the short range.
                case MeasureTypeEnum.Boost1RPMIndex:
                case MeasureTypeEnum.Boost2RPMIndex:
                case MeasureTypeEnum.Boost3RPMIndex:
                case MeasureTypeEnum.Boost4RPMIndex:
                    // The Boost RPM channels are multiplied rather than divided, so each raw count
                    // stands for 10 rpm. For example, a raw 650 reads 6500.
                    return (valueFinal *10f);
                // The switch voltage and CPU supply for both ignition units divide by 1000.
                case MeasureTypeEnum.ExtIgn_Switch_VoltIndex:
                case MeasureTypeEnum.ExtIgn_CPU_SupplyIndex:
                case MeasureTypeEnum.ExtIgnB_Switch_VoltIndex:
                case MeasureTypeEnum.ExtIgnB_CPU_SupplyIndex:
                    return (valueFinal/ 1000);
                // The CPU temperatures for both units have one implied decimal.
                case MeasureTypeEnum.ExtIgn_CPU_TempIndex:
                case MeasureTypeEnum.ExtIgnB_CPU_TempIndex:
                    return (valueFinal/ 10);
                // The operating time channels and, in the next case, the retard randomizer are
                // returned unscaled.
                case MeasureTypeEnum.ExtIgn_OperTimeIndex:
                case MeasureTypeEnum.ExtIgnB_OperTimeIndex:
                    return (valueFinal);
                case MeasureTypeEnum.Retard_Randomizer_Index:
                    return (valueFinal);
                // The pump and return flows divide by 100, so a raw 1250 reads 12.5.
                case MeasureTypeEnum.Flow_PumpA_Index:
                case MeasureTypeEnum.Flow_PumpB_Index:
                case MeasureTypeEnum.Flow_ReturnA_Index:
                case MeasureTypeEnum.Flow_ReturnB_Index:
                    return (valueFinal / 100);
                // The utilization channels divide by 100, and the percentage channels below divide
                // by 10.
                case MeasureTypeEnum.Flow_Util_Total_Index:
                case MeasureTypeEnum.Flow_Util_A_Index:
                case MeasureTypeEnum.Flow_Util_B_Index:
                    return (valueFinal / 100);
                case MeasureTypeEnum.Flow_Perc_A_Index:
                case MeasureTypeEnum.Flow_Perc_B_Index:
                    return (valueFinal / 10);
                // The flex fuel injection and ignition corrections divide by 10, while the flex
                // fuel lambda below divides by 1000.
                case MeasureTypeEnum.FlexFuel_Inj_Main_Index:
                    return (valueFinal / 10);
                case MeasureTypeEnum.FlexFuel_Ign_Main_Index:
                    return (valueFinal / 10);
                case MeasureTypeEnum.FlexFuel_Inj_Lambda_Index:
                    return (valueFinal / 1000);
                // The mechanical fuel switch is returned as logged, and its retard divides by 10.
                case MeasureTypeEnum.MechFuel_SwitchIndex:
                    return (valueFinal);
                case MeasureTypeEnum.MechFuel_RetardIndex:
                    return (valueFinal / 10);
                // The VVTI sensor, target and position channels for intake and exhaust divide by
                // 10.
                case MeasureTypeEnum.VVTI_Intake_1_SensorIndex:
                case MeasureTypeEnum.VVTI_Exaust_1_SensorIndex:
                case MeasureTypeEnum.VVTI_Intake_2_SensorIndex:
                case MeasureTypeEnum.VVTI_Exaust_2_SensorIndex:
                case MeasureTypeEnum.VVTI_Intake_TargetIndex:
                case MeasureTypeEnum.VVTI_Exaust_TargetIndex:
                case MeasureTypeEnum.VVTI_Intake_1_PositionIndex:
                case MeasureTypeEnum.VVTI_Exaust_1_PositionIndex:
                case MeasureTypeEnum.VVTI_Intake_2_PositionIndex:
                case MeasureTypeEnum.VVTI_Exaust_2_PositionIndex:
                    return (valueFinal / 10);
                // The VVTI PWM outputs also divide by 10 but are kept in a separate case block.
                case MeasureTypeEnum.VVTI_Intake_1_PWMIndex:
                case MeasureTypeEnum.VVTI_Exaust_1_PWMIndex:
                case MeasureTypeEnum.VVTI_Intake_2_PWMIndex:
                case MeasureTypeEnum.VVTI_Exaust_2_PWMIndex:
                    return (valueFinal / 10);
                // The EV motor, inverter and battery temperatures have one implied decimal.
                case MeasureTypeEnum.EV_Engine_1_TemperatureIndex:
                case MeasureTypeEnum.EV_Inverter_1_TemperatureIndex:
                case MeasureTypeEnum.EV_Engine_2_TemperatureIndex:
                case MeasureTypeEnum.EV_Inverter_2_TemperatureIndex:
                case MeasureTypeEnum.Batery_TemperatureIndex:
                    return (valueFinal / 10);
                // The EV motor speeds are returned as signed raw values, with no ushort cast as in
                // the RPMIndex group. A raw -1000 therefore reads -1000.
                case MeasureTypeEnum.EV_Engine_1_RPMIndex:
                case MeasureTypeEnum.EV_Engine_2_RPMIndex:
                    return (valueFinal);
                // The EV motor and battery currents are returned unscaled and keep their sign.
                case MeasureTypeEnum.EV_Engine_1_CurrentIndex:
                case MeasureTypeEnum.EV_Engine_2_CurrentIndex:
                case MeasureTypeEnum.Batery_CurrentIndex:
                    return (valueFinal);
                // The EV motor, battery and DC bus voltages divide by 10, so a raw 3995 reads
                // 399.5.
                case MeasureTypeEnum.EV_Engine_1_VoltageIndex:
                case MeasureTypeEnum.EV_Engine_2_VoltageIndex:
                case MeasureTypeEnum.Batery_VoltageIndex:
                case MeasureTypeEnum.EV_InverterDcBusVoltageIndex:
                    return (valueFinal / 10);
                // The EV torque channels have one implied decimal.
                case MeasureTypeEnum.EV_Engine_1_TorqueIndex:
                case MeasureTypeEnum.EV_Engine_2_TorqueIndex:
                    return (valueFinal / 10);
                // Battery charge divides by 10, so a raw 855 reads 85.5.
                case MeasureTypeEnum.Batery_ChargeIndex:
                    return (valueFinal / 10);
                // All automatic gearbox PWM outputs and the lockup PWM divide by 10.
                case MeasureTypeEnum.AutoGearBox_PWM_1Index:
                case MeasureTypeEnum.AutoGearBox_PWM_2Index:
                case MeasureTypeEnum.AutoGearBox_PWM_3Index:
                case MeasureTypeEnum.AutoGearBox_PWM_4Index:
                case MeasureTypeEnum.AutoGearBox_PWM_5Index:
                case MeasureTypeEnum.AutoGearBox_PWM_6Index:
                case MeasureTypeEnum.AutoGearBox_PWM_7Index:
                case MeasureTypeEnum.AutoGearBox_PWM_8Index:
                case MeasureTypeEnum.AutoGearBox_PWM_LnPIndex:
                case MeasureTypeEnum.AutoGearBox_PWM_AccIndex:
                case MeasureTypeEnum.Lockup_PWMIndex:
                    return (valueFinal / 10);
                // The ExtPnH battery voltages divide by 1000, while the input expander battery and
                // 5 V channels below divide by 100.
                case MeasureTypeEnum.ExtPnH_V_Vbat_M1Index:
                case MeasureTypeEnum.ExtPnH_V_Vbat_M2Index:
                    return (valueFinal / 1000);
                case MeasureTypeEnum.InputExpander_BatIndex:
                case MeasureTypeEnum.InputExpander_Sensor5VIndex:
                    return (valueFinal / 100);
                // The ExtPnH percentage channels have two implied decimals.
                case MeasureTypeEnum.ExtPnH_PCT_M1_1Index:
                case MeasureTypeEnum.ExtPnH_PCT_M1_2Index:
                case MeasureTypeEnum.ExtPnH_PCT_M2_1Index:
                case MeasureTypeEnum.ExtPnH_PCT_M2_2Index:
                    return (valueFinal / 100);
                // The input expander temperature has one implied decimal.
                case MeasureTypeEnum.InputExpander_TempIndex:
                    return (valueFinal / 10);
                // The ExtPnH peak time channels are returned unscaled, while the time-to-peak
                // channels further down divide by 1000.
                case MeasureTypeEnum.ExtPnH_PeakTime_1AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_2AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_3AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_4AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_5AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_6AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_7AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_8AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_9AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_10AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_11AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_12AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_1BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_2BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_3BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_4BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_5BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_6BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_7BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_8BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_9BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_10BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_11BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_12BIndex:
                    return (valueFinal);
                // The ExtPnH status channels are returned as logged.
                case MeasureTypeEnum.ExtPnH_Status_1AIndex:
                case MeasureTypeEnum.ExtPnH_Status_2AIndex:
                case MeasureTypeEnum.ExtPnH_Status_3AIndex:
                case MeasureTypeEnum.ExtPnH_Status_4AIndex:
                case MeasureTypeEnum.ExtPnH_Status_5AIndex:
                case MeasureTypeEnum.ExtPnH_Status_6AIndex:
                case MeasureTypeEnum.ExtPnH_Status_7AIndex:
                case MeasureTypeEnum.ExtPnH_Status_8AIndex:
                case MeasureTypeEnum.ExtPnH_Status_9AIndex:
                case MeasureTypeEnum.ExtPnH_Status_10AIndex:
                case MeasureTypeEnum.ExtPnH_Status_11AIndex:
                case MeasureTypeEnum.ExtPnH_Status_12AIndex:
                case MeasureTypeEnum.ExtPnH_Status_1BIndex:
                case MeasureTypeEnum.ExtPnH_Status_2BIndex:
                case MeasureTypeEnum.ExtPnH_Status_3BIndex:
                case MeasureTypeEnum.ExtPnH_Status_4BIndex:
                case MeasureTypeEnum.ExtPnH_Status_5BIndex:
                case MeasureTypeEnum.ExtPnH_Status_6BIndex:
                case MeasureTypeEnum.ExtPnH_Status_7BIndex:
                case MeasureTypeEnum.ExtPnH_Status_8BIndex:
                case MeasureTypeEnum.ExtPnH_Status_9BIndex:
                case MeasureTypeEnum.ExtPnH_Status_10BIndex:
                case MeasureTypeEnum.ExtPnH_Status_11BIndex:
                case MeasureTypeEnum.ExtPnH_Status_12BIndex:
                    return (valueFinal);
                // The float literal 10f is promoted to double, so a raw 125 reads 12.5 on either
                // TwoStep PID term.
                case MeasureTypeEnum.TwoStep_PID_P_ValIndex:
                case MeasureTypeEnum.TwoStep_PID_I_ValIndex:
                    return (valueFinal/10f);
                // The gear analog voltage divides by 1000.
                case MeasureTypeEnum.GearAnalogV_Index:
                    return (valueFinal / 1000);
                // The pressure input and target of wastegate 2 divide by 1000, the same scale as
                // wastegate 1.
                case MeasureTypeEnum.WstgtCtrl2_Pressure_InputIndex:
                    return (valueFinal / 1000);
                case MeasureTypeEnum.WstgtCtrl2_TargetIndex:
                    return (valueFinal / 1000);
                // The PWM outputs of wastegate 2 divide by 10, the same as wastegate 1.
                case MeasureTypeEnum.WstgtCtrl2_IncPWMIndex:
                case MeasureTypeEnum.WstgtCtrl2_DecPWMIndex:
                case MeasureTypeEnum.WstgtCtrl2_3WayPWMIndex:
                    return (valueFinal / 10);
                // The ALS retard and enrichment channels each divide by 10.
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.ALS_Ign_RetardIndex:
                    return (valueFinal / 10);
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.ALS_Inj_EnrichmentIndex:
                    return (valueFinal / 10);
                // The compressed air pressure divides by 1000.
                case MeasureTypeEnum.CompAir_Press_Index:
                    return (valueFinal / 1000);
                // The eGate MAP target divides by 1000, the same as MAPIndex. Both also share the
                // MaxPress upper bound in GetMeasureMaxValue.
                case MeasureTypeEnum.EGate_MapTarget_Index:
                    return (valueFinal / 1000);
                // Position, flow, speed rate, PID terms, duty cycle and initial position for both
                // eGates divide by 100 and keep their sign, so a raw -250 reads -2.5.
                case MeasureTypeEnum.EGate1_Pos_Index:
                case MeasureTypeEnum.EGate1_PosTarget_Index:
                case MeasureTypeEnum.EGate1_Flow_Index:
                case MeasureTypeEnum.EGate1_SpeedRate_Index:
                case MeasureTypeEnum.EGate2_Pos_Index:
                case MeasureTypeEnum.EGate2_PosTarget_Index:
                case MeasureTypeEnum.EGate2_Flow_Index:
                case MeasureTypeEnum.EGate2_SpeedRate_Index:
                case MeasureTypeEnum.Egate_MAP_PID_P_Val_Index:
                case MeasureTypeEnum.Egate_MAP_PID_I_Val_Index:
                case MeasureTypeEnum.Egate_MAP_PID_D_Val_Index:
                case MeasureTypeEnum.Egate_MAP_PID_Sum_Val_Index:
                case MeasureTypeEnum.EGate1_DutyCycle_Index:
                case MeasureTypeEnum.EGate2_DutyCycle_Index:
                case MeasureTypeEnum.eGate_InitialPos_Index:
                case MeasureTypeEnum.eGate1_InitialPosDiff_Index:
                case MeasureTypeEnum.eGate2_InitialPosDiff_Index:
                    return (valueFinal / 100);
                // The eGate temperatures and the engine load have one implied decimal.
                case MeasureTypeEnum.EGate1_Temp_Index:
                case MeasureTypeEnum.EGate2_Temp_Index:
                case MeasureTypeEnum.EngineLoad_Index:
                    return (valueFinal / 10);
                // The external ignition channel and its eight ignition outputs divide by 10.
                case MeasureTypeEnum.ExtIgn_Index:
                case MeasureTypeEnum.ExtIgn_Ign1_Index:
                case MeasureTypeEnum.ExtIgn_Ign2_Index:
                case MeasureTypeEnum.ExtIgn_Ign3_Index:
                case MeasureTypeEnum.ExtIgn_Ign4_Index:
                case MeasureTypeEnum.ExtIgn_Ign5_Index:
                case MeasureTypeEnum.ExtIgn_Ign6_Index:
                case MeasureTypeEnum.ExtIgn_Ign7_Index:
                case MeasureTypeEnum.ExtIgn_Ign8_Index:
                    return (valueFinal / 10);
                // Both external TPS reference channels divide by 100.
                case MeasureTypeEnum.ExtTPSRefA_Index:
                case MeasureTypeEnum.ExtTPSRefB_Index:
                    return (valueFinal / 100);
                // The time-to-peak channels divide by 1000, so a raw 1500 reads 1.5.
                case MeasureTypeEnum.ExtPnH_TimeToPeak_1AIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_2AIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_3AIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_4AIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_5AIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_6AIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_7AIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_8AIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_9AIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_10AIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_11AIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_12AIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_1BIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_2BIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_3BIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_4BIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_5BIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_6BIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_7BIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_8BIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_9BIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_10BIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_11BIndex:
                case MeasureTypeEnum.ExtPnH_TimeToPeak_12BIndex:
                    return (valueFinal / 1000);
                // The fuel level, consumption, distance and autonomy channels divide by 10.
                case MeasureTypeEnum.FuelCalc_FuelLevel_Index:
                case MeasureTypeEnum.FuelCalc_FuelLevel_Instant_Index:
                case MeasureTypeEnum.FuelCalc_Consu_Avg_Index:
                case MeasureTypeEnum.FuelCalc_Consu_Instant_Index:
                case MeasureTypeEnum.FuelCalc_Dist_Total_Index:
                case MeasureTypeEnum.FuelCalc_Autonomy_Index:
                    return (valueFinal / 10);
                // The total consumption channel has two implied decimals instead of one.
                case MeasureTypeEnum.FuelCalc_Consu_Total_Index:
                    return (valueFinal / 100);
                // The CAN RPM, power and torque channels are returned as signed raw values. Unlike
                // the RPMIndex group, they are not reinterpreted as unsigned.
                case MeasureTypeEnum.RPM_CAN_Index:
                case MeasureTypeEnum.EnginePower_Index:
                case MeasureTypeEnum.EngineTorque_Index:
                    return (valueFinal);
                // The reverse lever channel has one implied decimal.
                case MeasureTypeEnum.Jsk_RevLever_Index:
                    return (valueFinal / 10);
                // This EV group, which covers the inputs, targets, torque and regen parameters,
                // PID terms, power and ATC, divides by 10.
                case MeasureTypeEnum.EV_ETPSInputIndex:
                case MeasureTypeEnum.EV_RegenInputIndex:
                case MeasureTypeEnum.EV_TorqueTargetIndex:
                case MeasureTypeEnum.EV_RegenTargetIndex:
                case MeasureTypeEnum.EV_Torque_PedalPosIndex:
                case MeasureTypeEnum.EV_Torque_RPMIndex:
                case MeasureTypeEnum.EV_Torque_SpeedIndex:
                case MeasureTypeEnum.EV_Torque_OpenBatteryVoltageIndex:
                case MeasureTypeEnum.EV_Torque_BatterySOCIndex:
                case MeasureTypeEnum.EV_Torque_OpenCellVoltageIndex:
                case MeasureTypeEnum.EV_Torque_TempBatteryIndex:
                case MeasureTypeEnum.EV_Torque_TempInvIndex:
                case MeasureTypeEnum.EV_Torque_TempMotorIndex:
                case MeasureTypeEnum.EV_Regen_PedalPosIndex:
                case MeasureTypeEnum.EV_Regen_RPMIndex:
                case MeasureTypeEnum.EV_Regen_SpeedIndex:
                case MeasureTypeEnum.EV_Regen_OpenBatteryVoltageIndex:
                case MeasureTypeEnum.EV_Regen_BatterySOCIndex:
                case MeasureTypeEnum.EV_Regen_OpenCellVoltageIndex:
                case MeasureTypeEnum.EV_Regen_TempBatteryIndex:
                case MeasureTypeEnum.EV_Regen_TempInvIndex:
                case MeasureTypeEnum.EV_Regen_TempMotorIndex:
                case MeasureTypeEnum.EV_Regen_BrakePressIndex:
                case MeasureTypeEnum.EV_Battery_PackOpenVoltage_Index:
                case MeasureTypeEnum.EV_CreepingTorqueTargetIndex:
                case MeasureTypeEnum.EV_ReverseCtrlTorqueTargetIndex:
                case MeasureTypeEnum.EV_Creeping_P_TermIndex:
                case MeasureTypeEnum.EV_Creeping_I_TermIndex:
                case MeasureTypeEnum.EV_Creeping_D_TermIndex:
                case MeasureTypeEnum.EV_Reverse_P_TermIndex:
                case MeasureTypeEnum.EV_Reverse_I_TermIndex:
                case MeasureTypeEnum.EV_Reverse_D_TermIndex:
                case MeasureTypeEnum.EV_PowerIndex:
                case MeasureTypeEnum.EV_Torque_ATCIndex:
                    return (valueFinal / 10);
                // The battery discharge and charge current limits are returned unscaled.
                case MeasureTypeEnum.EV_Battery_DCLValueIndex:
                case MeasureTypeEnum.EV_Battery_CCLValueIndex:
                    return (valueFinal);
                // The cell voltages divide by 1000, so a raw 3650 reads 3.65.
                case MeasureTypeEnum.EV_Battery_LowestCellVoltageIndex:
                case MeasureTypeEnum.EV_Battery_HighestCellVoltageIndex:
                case MeasureTypeEnum.EV_Battery_CellOpenVoltage_Index:
                    return (valueFinal / 1000);
                // The lowest and highest cell temperatures are returned unscaled, unlike the other
                // EV temperatures, which divide by 10.
                case MeasureTypeEnum.EV_Battery_LowestCellTempIndex:
                case MeasureTypeEnum.EV_Battery_HighestCellTempIndex:
                    return (valueFinal);
                // The wheel angle, EV buttons, charge request, state and mode are returned as
                // logged.
                case MeasureTypeEnum.WheelAngleIndex:
                case MeasureTypeEnum.EV_StopGo_BtnIndex:
                case MeasureTypeEnum.EV_Enable_BtnIndex:
                case MeasureTypeEnum.EV_ChargeRequestIndex:
                case MeasureTypeEnum.EV_CurrentStateIndex:
                case MeasureTypeEnum.EVEngModeIndex:
                    return (valueFinal);
                case MeasureTypeEnum.EV_EnergyIndex:
                    // The EV energy channel is also multiplied by 10, so a raw 123 reads 1230.
                    return (valueFinal * 10);
                // The efficiency and range metrics are returned unscaled.
                case MeasureTypeEnum.EV_MetricsLastTripEfficiencyIndex:
                case MeasureTypeEnum.EV_MetricsLastChargeEfficiencyIndex:
                case MeasureTypeEnum.EV_MetricsCurEfficiencyIndex:
                case MeasureTypeEnum.EV_Range_km_Index:
                    return (valueFinal);
                // The MAF frequencies are returned as raw counts, while the MAF unit channels
                // below divide by 10.
                case MeasureTypeEnum.MAF_input_Hz_Index:
                case MeasureTypeEnum.MAF_output_Hz_Index:
                    return (valueFinal);
                case MeasureTypeEnum.MAF_input_Unit_Index:
                case MeasureTypeEnum.MAF_output_Unit_Index:
                    return (valueFinal/10f);
                // Every O2NanoPro temperature, resistance and heater PWM channel, whether global,
                // per bank or per cylinder, divides by 10.
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Temperature_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Resistence_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_HeaterPwm_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Left_Bank_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Right_Bank_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_1_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_2_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_3_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_4_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_5_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_6_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_7_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_8_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_9_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_10_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_11_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_12_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Left_Bank_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Right_Bank_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_1_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_2_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_3_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_4_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_5_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_6_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_7_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_8_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_9_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_10_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_11_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_12_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Left_Bank_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Right_Bank_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_1_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_2_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_3_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_4_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_5_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_6_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_7_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_8_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_9_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_10_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_11_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoPro_Cyl_12_PWM_Index:
                    return (valueFinal/ 10);
                // The servo brake pressure divides by 1000.
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.ServoBrakePressIndex:
                    return (valueFinal/ 1000);
                // The water temperature has one implied decimal.
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.WaterTemperature_Index:
                    return (valueFinal / 10);
                // The TCU input shafts, temperatures and torque request channels are returned
                // unscaled.
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.TCU_InputShaft1:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.TCU_InputShaft2:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.TCU_OilTemp:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.TCU_ClutchTemp:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.TCU_TorqueSend_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.TCU_Torque_Reduction_Req:
                    return (valueFinal);
                // The TCU clutch torques and clutch pressures have two implied decimals.
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.TCU_Nm_clutch1:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.TCU_Nm_clutch2:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.TCU_PressureClutch1:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.TCU_PressureClutch2:
                    return (valueFinal / 100);
                // The WMI enrichment and retard RPM and PWM channels divide by 10.
                case MeasureTypeEnum.WMI_EnrichRPMIndex:
                case MeasureTypeEnum.WMI_EnrichPWMIndex:
                case MeasureTypeEnum.WMI_RetardRPMIndex:
                case MeasureTypeEnum.WMI_RetardPWMIndex:
                    return (valueFinal / 10);
                // The WMI pump output divides by 100.
                case MeasureTypeEnum.WMI_Pump_Out_Index:
                    return (valueFinal / 100);
                // The WMI pressure divides by 1000.
                case MeasureTypeEnum.WMI_Pressure_Index:
                    return (valueFinal / 1000);
                // The WMI tank level has one implied decimal.
                case MeasureTypeEnum.WMI_TankLevel_Index:
                    return (valueFinal / 10);
                // Fuel pressure compensation divides by 10.
                case MeasureTypeEnum.FuelPressureCompensation_Index:
                    return (valueFinal / 10);
                // The traction boost add and remove channels divide by 1000.
                case MeasureTypeEnum.Traction_AddBoostIndex:
                case MeasureTypeEnum.Traction_RemoveBoostIndex:
                    return (valueFinal / 1000);
                // The O2NanoV2 channels use the same /10 scale as the O2NanoPro group.
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Temperature_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Resistence_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_HeaterPwm_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Left_Bank_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Right_Bank_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_1_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_2_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_3_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_4_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_5_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_6_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_7_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_8_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_9_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_10_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_11_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_12_Temp_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Left_Bank_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Right_Bank_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_1_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_2_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_3_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_4_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_5_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_6_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_7_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_8_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_9_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_10_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_11_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_12_Res_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Left_Bank_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Right_Bank_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_1_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_2_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_3_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_4_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_5_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_6_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_7_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_8_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_9_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_10_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_11_PWM_Index:
                case FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.O2NanoV2_Cyl_12_PWM_Index:
                    return (valueFinal/ 10);
            }
            // Channel types with no case, including ones added to the enum later, reach this line
            // and return the raw count unchanged. A new channel that needs scaling must get its
            // own case above.
            return (valueFinal);
        }

        /// <summary>
        /// Gives the lower display bound for a channel from MeasureTypeTableConfig. If the table
        /// has no entry, the bound falls back to -32768, the lowest value a raw short can hold. The
        /// ajuste argument is not read here.
        /// </summary>
        public static double GetMeasureMinValue(this MeasureTypeEnum channelTypeEnum, Adjust ajuste)
        {
            // The table lookup is the only source for the lower bound. When GetConfig returns an
            // entry, its Minimum is returned as stored.
            var configMeasureType = MeasureTypeTableConfig.GetConfig(channelTypeEnum);
            // When GetConfig returns null, the bound falls back to the raw short minimum.
            if (configMeasureType != null)
                return configMeasureType.Minimum;
            else
                return -32768;

        }

        /// <summary>
        /// Gives the upper display bound for a channel. RPM, MAP and wastegate channels depend on
        /// the loaded adjust. Every other channel reads MeasureTypeTableConfig and falls back to
        /// 32767, the largest raw short.
        /// </summary>
        public static double GetMeasureMaxValue(this MeasureTypeEnum channelTypeEnum, Adjust ajuste)
        {
            // Only the RPM, MAP and wastegate channels are listed. Every other channel leaves the
            // switch without a match and continues to the table lookup after it. Each case block
            // returns on both its branches.
            switch (channelTypeEnum)
            {
                // The group includes RPM2Index and the two inputshaft math channels, but not the
                // wheel speed channels, which take their bound from the table.
                case MeasureTypeEnum.RPMIndex:
                case MeasureTypeEnum.DriveShaftRPMIndex:
                case MeasureTypeEnum.InputShaftRPMIndex:
                case MeasureTypeEnum.RPM2Index:
                case MeasureTypeEnum.DisplayRPMIndex:
                case MeasureTypeEnum.CamSyncSensorRPMIndex:
                case MeasureTypeEnum.FlywheelRPMIndex:
                case MeasureTypeEnum.Intermed_InputShaftRPM_1_Index:
                case MeasureTypeEnum.Intermed_InputShaftRPM_2_Index:
                case MeasureTypeEnum.Rpm_InputshaftBySpeed_Math:
                case MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math:
                    {
                        // The adjust null test decides the bound here. The table is never read for
                        // RPM-like channels.
                        if (ajuste != null)
                        {
                            // With an adjust loaded, the configured MaxRPM is the upper bound for
                            // every RPM-like channel in this group, so the scale follows the
                            // engine's own limit.
                            return ajuste.Config.MaxRPM;
                        }
                        else
                        {
                            // Without an adjust, RPM channels use a fixed 16000 as the upper
                            // bound, and the table is not consulted.
                            return 16000f;
                        }
                    }
                // MAP and the eGate MAP target are the only channels whose bound falls back to the
                // table only when no adjust is loaded.
                case MeasureTypeEnum.MAPIndex:
                case MeasureTypeEnum.EGate_MapTarget_Index:
                    {
                        // With an adjust loaded, MaxPress is returned even if the table has an
                        // entry for the channel.
                        if (ajuste != null)
                        {
                            // MAP and the eGate MAP target share MaxPress as their upper bound, so
                            // both plot on the same pressure scale.
                            return ajuste.Config.MaxPress;
                        }
                        else
                        {
                            // Without an adjust, MAP falls back to the table maximum for this
                            // channel, and then to 32767 if the table has no entry.
                            var mapConfigMeasureType = MeasureTypeTableConfig.GetConfig(channelTypeEnum);
                            // A null result from GetConfig means there is no entry, and the
                            // fallback is 32767.
                            if (mapConfigMeasureType != null)
                                return mapConfigMeasureType.Maximum;
                            else
                                return 32767;
                        }
                    }
                // The wastegate 1 channels read WstgtFlags and Wstgt_Co2Bottle_Press only. The
                // table is not consulted on either branch.
                case MeasureTypeEnum.WstgtCtrl_Pressure_InputIndex:
                case MeasureTypeEnum.WstgtCtrl_TargetIndex:
                    {
                        // Any SystemPressure value other than CO2 takes the MaxPress branch of the
                        // conditional.
                        if (ajuste != null)
                        {
                            // When the wastegate system pressure is CO2, the bound is the
                            // configured CO2 bottle pressure. Any other setting uses MaxPress.
                            return ajuste.Config.WstgtFlags.SystemPressure == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.SystemPressureEnum.CO2 ? ajuste.Config.Wstgt_Co2Bottle_Press : ajuste.Config.MaxPress;
                        }
                        else
                        {
                            // Without an adjust, both wastegate 1 channels use a fixed bound of
                            // 10.
                            return 10d;
                        }
                    }
                // The wastegate 2 channels follow the same pattern as wastegate 1 but read
                // Wstgt2Flags and Wstgt2_Co2Bottle_Press.
                case MeasureTypeEnum.WstgtCtrl2_Pressure_InputIndex:
                case MeasureTypeEnum.WstgtCtrl2_TargetIndex:
                    {
                        // Wastegate 2 can be set to CO2 while wastegate 1 is not, so the two pairs
                        // of channels can have different bounds within the same adjust.
                        if (ajuste != null)
                        {
                            // The second wastegate has its own flags and bottle pressure, so its
                            // bound can differ from the first wastegate's.
                            return ajuste.Config.Wstgt2Flags.SystemPressure == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.SystemPressureEnum.CO2 ? ajuste.Config.Wstgt2_Co2Bottle_Press : ajuste.Config.MaxPress;
                        }
                        else
                        {
                            // Without an adjust, the wastegate 2 channels use the same fixed bound
                            // of 10 as wastegate 1.
                            return 10d;
                        }
                    }

            }

            // Channels with no special case above use the table maximum, with 32767 as the
            // fallback.
            var configMeasureType = MeasureTypeTableConfig.GetConfig(channelTypeEnum);
            // This lookup is reached only by channels that are not listed in the switch above.
            if (configMeasureType != null)
                return configMeasureType.Maximum;
            else
                return 32767;
        }

        /// <summary>
        /// Gives the lower bound for a channel's display. When the datalogger channel for this type
        /// has FixScale set, the user's MinValue wins. Otherwise the computed default from
        /// GetMeasureMinValue is used. Any exception on the way makes the method return false, and
        /// value is left at the 0 assigned at entry.
        /// </summary>
        public static bool TryGetAdjustMeasureMinValue(MeasureTypeEnum channelTypeEnum, Adjust ajuste, out double value)
        {
            // An out parameter must be assigned on every path, and setting it first leaves 0 in
            // place for the catch branch.
            value = 0;
            // The try covers both the datalogger lookup and the call to GetMeasureMinValue.
            try
            {
                // With no adjust, the datalogger is never read and the method goes straight to the
                // computed default.
                if (ajuste != null)
                {
                    // Only the first datalogger channel whose ChannelID matches is used. If there
                    // is no match, ch is null and the computed default applies.
                    var ch = ajuste.Datalogger.FTManagerChannels.Where(x => x.ChannelID == channelTypeEnum).FirstOrDefault();                    
                    // A matching channel without FixScale is treated the same as no match.
                    if (ch != null && ch.FixScale)
                    {
                        // A fixed-scale channel returns the user's MinValue without comparing it
                        // against the computed default.
                        value = ch.MinValue;
                    }
                    else
                    {
                        // This path is used both when no datalogger channel matches and when the
                        // matching channel has FixScale off.
                        value = GetMeasureMinValue(channelTypeEnum, ajuste);
                    }
                }
                else
                {
                    // The adjust is null here, so GetMeasureMinValue receives null. That method
                    // does not read it.
                    value = GetMeasureMinValue(channelTypeEnum, ajuste);
                }

                // A true result means value holds either the user's MinValue or the computed
                // default.
                return true;
            }
            catch
            {
                // Every exception is caught, including one from reading Datalogger, so callers
                // only see false. The out value is still 0 at that point.
                return false;
            }
        }

        /// <summary>
        /// This is the upper-bound counterpart of TryGetAdjustMeasureMinValue. A fixed-scale
        /// datalogger channel supplies MaxValue, and otherwise GetMeasureMaxValue supplies the
        /// default.
        /// </summary>
        public static bool TryGetAdjustMeasureMaxValue(MeasureTypeEnum channelTypeEnum, Adjust ajuste, out double value)
        {
            // The out value starts at 100, so this is what callers see when the method returns
            // false.
            value = 100;
            // The try covers the datalogger lookup and the call to GetMeasureMaxValue, which can
            // read ajuste.Config for the RPM, MAP and wastegate channels.
            try
            {
                // With no adjust, the datalogger is skipped, and GetMeasureMaxValue uses its own
                // fallbacks for a null adjust.
                if (ajuste != null)
                {
                    // As with the lower bound, only the first matching datalogger channel is used.
                    var ch = ajuste.Datalogger.FTManagerChannels.Where(x => x.ChannelID == channelTypeEnum).FirstOrDefault();
                    // Datalogger or FTManagerChannels being null throws inside the try, which
                    // turns into a false return with value still 100.
                    if (ch != null && ch.FixScale)
                    {
                        // The user's MaxValue is returned as stored. It is not checked against the
                        // lower bound.
                        value = ch.MaxValue;
                    }
                    else
                    {
                        // A channel without FixScale, or with no matching entry, gets the
                        // adjust-aware default. For example, an RPMIndex channel would get MaxRPM.
                        value = GetMeasureMaxValue(channelTypeEnum, ajuste);
                    }
                }
                else
                {
                    // Here GetMeasureMaxValue receives null, so for example RPM channels get 16000
                    // and the wastegate channels get 10.
                    value = GetMeasureMaxValue(channelTypeEnum, ajuste);
                }

                // When both Try methods fail, a caller that uses the out values sees a 0 to 100
                // range.
                return true;
            }
            catch
            {
                // Every exception is caught, and value remains 100 when false is returned.
                return false;
            }
        }

        /// <summary>
        /// Maps a power-of-ten divisor to its count of decimal places: 1 gives 0, 10 gives 1, 100
        /// gives 2 and 1000 gives 3. Any other divisor, such as 0, 5 or 10000, gives 0 decimals.
        /// </summary>
        private static int GetNumberDecimalDigits(int divisor)
        {

            // Only the four exact powers of ten are matched, so a divisor of 10000 falls through
            // to the 0 below.
            switch (divisor)
            {
                case 1:
                    {
                        return 0;
                    }
                case 10:
                    {
                        return 1;
                    }
                case 100:
                    {
                        return 2;
                    }
                case 1000:
                    {
                        return 3;
                    }
            }

            // Zero is the fallback for every divisor that is not 1, 10, 100 or 1000, including
            // negative ones.
            return 0;
        }

        /// <summary>
        /// Gives the number of decimal places to show for a channel. The count should agree with
        /// the divisor that GetMeasureValue applies to that channel. Custom data, fuel flow and the
        /// gear control voltage are handled here, and everything else uses the table.
        /// </summary>
        public static int GetNumberDecimalDigits(MeasureTypeEnum measureType, Adjust adjust)
        {
            // The variable is declared once and reused by the three case blocks that read the
            // table.
            MeasureTypeConfig configMeasureType = null;
            // Every case block returns, so control never leaves the switch to reach the end of the
            // method.
            switch (measureType)
            {
                // The twenty custom data channels share one block, and the sensor is found by
                // measure type instead of by Config_In name.
                case MeasureTypeEnum.CustomData1Index:
                case MeasureTypeEnum.CustomData2Index:
                case MeasureTypeEnum.CustomData3Index:
                case MeasureTypeEnum.CustomData4Index:
                case MeasureTypeEnum.CustomData5Index:
                case MeasureTypeEnum.CustomData6Index:
                case MeasureTypeEnum.CustomData7Index:
                case MeasureTypeEnum.CustomData8Index:
                case MeasureTypeEnum.CustomData9Index:
                case MeasureTypeEnum.CustomData10Index:
                case MeasureTypeEnum.CustomData11Index:
                case MeasureTypeEnum.CustomData12Index:
                case MeasureTypeEnum.CustomData13Index:
                case MeasureTypeEnum.CustomData14Index:
                case MeasureTypeEnum.CustomData15Index:
                case MeasureTypeEnum.CustomData16Index:
                case MeasureTypeEnum.CustomData17Index:
                case MeasureTypeEnum.CustomData18Index:
                case MeasureTypeEnum.CustomData19Index:
                case MeasureTypeEnum.CustomData20Index:
                    {                        
                        // The sensor lookup is guarded against null before its SensorDivider is
                        // read. The divider is converted to decimals by the private overload, so a
                        // divider that is not a power of ten shows 0 decimals. Without adjust, no
                        // scaling is applied in GetMeasureValue either, so 0 decimals matches the
                        // raw value.
                        if (adjust != null && adjust.IOSensors.GetInSensorByMeasureType(measureType) != null)
                            return GetNumberDecimalDigits(adjust.IOSensors.GetInSensorByMeasureType(measureType).SensorDivider);
                        else 
                            return 0;
                    }
                // The decimal count for these channels does not depend on Versao_COMPAT. Only a
                // null adjust sends them to the table.
                case MeasureTypeEnum.FuelFlowCil1BankAIndex:
                case MeasureTypeEnum.FuelFlowCil2BankAIndex:
                case MeasureTypeEnum.FuelFlowCil3BankAIndex:
                case MeasureTypeEnum.FuelFlowCil4BankAIndex:
                case MeasureTypeEnum.FuelFlowCil5BankAIndex:
                case MeasureTypeEnum.FuelFlowCil6BankAIndex:
                case MeasureTypeEnum.FuelFlowCil7BankAIndex:
                case MeasureTypeEnum.FuelFlowCil8BankAIndex:
                case MeasureTypeEnum.FuelFlowCil9BankAIndex:
                case MeasureTypeEnum.FuelFlowCil10BankAIndex:
                case MeasureTypeEnum.FuelFlowCil11BankAIndex:
                case MeasureTypeEnum.FuelFlowCil12BankAIndex:
                case MeasureTypeEnum.FuelFlowBankAIndex:
                case MeasureTypeEnum.FuelFlowProNitroIndex:
                case MeasureTypeEnum.FuelFlowTotal_Math:
                case MeasureTypeEnum.FlowBankA:
                    {
                        // With an adjust, Inj_BankA_FuelFlow_DecQtty is returned as is, so a
                        // setting of 2 gives 2 decimals.
                        if (adjust != null)
                        {
                            // With an adjust loaded, the bank A DecQtty is returned as the decimal
                            // count directly. No range check is applied, so it is used as stored.
                            return adjust.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty;
                        }
                        // Without an adjust, the table supplies the decimal count, falling back to
                        // 0 if there is no entry.
                        configMeasureType = MeasureTypeTableConfig.GetConfig(measureType);
                        // Without an adjust, the table's Decimals for the channel is returned, or
                        // 0 if GetConfig returns null.
                        if (configMeasureType != null)
                            return configMeasureType.Decimals;
                        else
                            return 0;
                    }
                // The bank B list mirrors the bank A list but has no ProNitro or total channel.
                case MeasureTypeEnum.FuelFlowCil1BankBIndex:
                case MeasureTypeEnum.FuelFlowCil2BankBIndex:
                case MeasureTypeEnum.FuelFlowCil3BankBIndex:
                case MeasureTypeEnum.FuelFlowCil4BankBIndex:
                case MeasureTypeEnum.FuelFlowCil5BankBIndex:
                case MeasureTypeEnum.FuelFlowCil6BankBIndex:
                case MeasureTypeEnum.FuelFlowCil7BankBIndex:
                case MeasureTypeEnum.FuelFlowCil8BankBIndex:
                case MeasureTypeEnum.FuelFlowCil9BankBIndex:
                case MeasureTypeEnum.FuelFlowCil10BankBIndex:
                case MeasureTypeEnum.FuelFlowCil11BankBIndex:
                case MeasureTypeEnum.FuelFlowCil12BankBIndex:
                case MeasureTypeEnum.FuelFlowBankBIndex:
                case MeasureTypeEnum.FlowBankB:
                    {
                        // With an adjust, Inj_BankB_FuelFlow_DecQtty is returned as is, so a
                        // setting of 1 gives 1 decimal.
                        if (adjust != null)
                        {
                            // Bank B decimals follow Inj_BankB_FuelFlow_DecQtty, independently of
                            // bank A.
                            return adjust.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty;
                        }
                        // Without an adjust, bank B uses the same table fallback as bank A.
                        configMeasureType = MeasureTypeTableConfig.GetConfig(measureType);
                        if (configMeasureType != null)
                            return configMeasureType.Decimals;
                        else
                            return 0;
                    }
                // GearControlVoltageIndex is the only channel with a hard-coded decimal count. An
                // adjust passed in has no effect on it.
                case MeasureTypeEnum.GearControlVoltageIndex:
                    {
                        // The gear control voltage is fixed at 3 decimals, matching its /1000
                        // scale in GetMeasureValue. The table is not consulted for this channel.
                        return 3;
                    }
                // Every channel not listed above, including GearController_SensorVoltageIndex and
                // the lambda channels whose divisor depends on compVer, gets its decimals from the
                // table only.
                default:
                    {
                        // Any channel without a case here takes its decimals from the table, and 0
                        // if it has no entry. Changing a divisor in GetMeasureValue needs a
                        // matching table change for the display to stay consistent.
                        configMeasureType = MeasureTypeTableConfig.GetConfig(measureType);
                        // A table entry's Decimals is returned unchanged. A missing entry gives 0,
                        // which shows a scaled value such as 12.5 as a whole number.
                        if (configMeasureType != null)
                            return configMeasureType.Decimals;
                        else
                            return 0;
                    }
            }

        }
    }
}
