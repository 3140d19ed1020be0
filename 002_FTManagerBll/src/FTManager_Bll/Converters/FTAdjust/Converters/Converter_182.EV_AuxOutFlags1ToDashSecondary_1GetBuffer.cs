/*
 * Builds the byte buffers for several sections of the Ajuste settings: EV auxiliary-output flags,
 * alert enable, action and output flags, input and output sensor records, and dashboard interface
 * settings with their dash items. Flag sections set fixed indices in a BitArray, pass it to
 * BitMisc.FromReverseBitArray and append the result to a ByteArray. Record sections append values
 * one after another, so the order of Add calls is the layout. Helpers such as ChConfig_GetBuffer,
 * LineaTable_GetBuffer, InterfaceFlags_GetBuffer and DashItem_GetBuffer return ByteArrays that
 * their callers append in place. Values come from Ajuste.Config and Ajuste.Interface, and
 * InSensorGetBuffer also writes back to the sensor it is given.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {

        #region Aux_Outputs!

        /// <summary>
        /// Packs the EV_AuxOutFlags1 settings into one flag block: one boolean per index, plus a
        /// two-bit mode field at indices 25 and 26.
        /// </summary>
        private ByteArray EV_AuxOutFlags1_GetBuffer()
        {
            ByteArray el = new ByteArray();

            // The array holds 64 bits but only indices 0 to 27 are set, so indices 28 to 63 stay
            // false in the result.
            var flags = new BitArray(64);
            flags.Set(0, Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput);
            flags.Set(1, Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output);
            flags.Set(2, Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput);
            flags.Set(3, Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput);
            flags.Set(4, Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput);
            flags.Set(5, Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput);
            flags.Set(6, Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput);
            flags.Set(7, Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput);
            flags.Set(8, Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput);
            flags.Set(9, Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput);
            flags.Set(10, Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump);
            flags.Set(11, Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN);
            flags.Set(12, Ajuste.Config.EV_AuxOutFlags1.Signalization_EN);
            flags.Set(13, Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN);
            flags.Set(14, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS);
            flags.Set(15, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG);
            flags.Set(16, Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput);
            flags.Set(17, Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput);
            flags.Set(18, Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput);
            flags.Set(19, Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN);
            flags.Set(20, Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN);
            flags.Set(21, Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN);
            flags.Set(22, Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN);
            flags.Set(23, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN);
            flags.Set(24, Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN);
			// BitMisc.GetBit with position 1 feeds index 25 and position 0 feeds index 26, so the
			// higher bit of EV_InverterOnMode comes first, in the same high-first order as the
			// other multi-bit fields in this class.
			flags.Set(25, BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode, 1));
			flags.Set(26, BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode, 0));
            flags.Set(27, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv);


            // The index passed to each Set call fixes where a flag lands in the converted bytes,
            // so moving or renumbering a Set call changes the layout.
            var retFlags = BitMisc.FromReverseBitArray(flags);
            el.Add(retFlags);
            return el;
        }

        #endregion
        #region EV_Alertas!

        /// <summary>
        /// Builds the alert-enable block with one bit per alert in a 32-bit array;
        /// EV_AlertOutput_GetBuffer uses the same index for each alert.
        /// </summary>
        private ByteArray EV_AlertEnable_GetBuffer()
        {

            ByteArray el = new ByteArray();

            // Indices 2 to 5, 20 and 29 to 31 are never set and stay false.
            var flags = new BitArray(32);


            flags.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress);
            flags.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault);

            flags.Set(6, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot);
            flags.Set(7, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage);
            flags.Set(8, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage);
            flags.Set(9, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL);
            flags.Set(10, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL);
            flags.Set(11, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication);
            flags.Set(12, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation);
            flags.Set(13, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence);
            flags.Set(14, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock);

            flags.Set(15, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot);
            flags.Set(16, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError);
            flags.Set(17, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication);
            flags.Set(18, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError);
            flags.Set(19, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState);

            flags.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp);
            flags.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp);
            flags.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage);
            flags.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage);
            flags.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent);
            flags.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault);
            flags.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication);
            flags.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate);

            var retFlags = BitMisc.FromReverseBitArray(flags);
            el.Add(retFlags);

            return el;


        }

        /// <summary>
        /// Packs one three-bit action value per alert into a single bit array, with the high bit of
        /// each value at the lowest index of its group.
        /// </summary>
        private ByteArray EV_AlertActionsFlags_GetBuffer()
        {
            ByteArray el = new ByteArray();

            // Set is called with indices up to 84, so SIZE_BITS must be at least 85, or
            // BitArray.Set throws ArgumentOutOfRangeException.
            var flags = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.SIZE_BITS);

            // The action value becomes a 32-bit BitArray whose index 0 is its least significant
            // bit, and only bits 2, 1 and 0 are copied. For example, 6 (binary 110) sets flags 0
            // and 1 and clears flag 2, and any bit above bit 2 is dropped.
            var action01 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress) });
            flags.Set(0, action01[2]);
            flags.Set(1, action01[1]);
            flags.Set(2, action01[0]);

            var action02 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault) });
            flags.Set(3, action02[2]);
            flags.Set(4, action02[1]);
            flags.Set(5, action02[0]);

            var action12 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot) });
            flags.Set(12, action12[2]);
            flags.Set(13, action12[1]);
            flags.Set(14, action12[0]);

            var action13 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage) });
            flags.Set(15, action13[2]);
            flags.Set(16, action13[1]);
            flags.Set(17, action13[0]);

            var action14 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage) });
            flags.Set(18, action14[2]);
            flags.Set(19, action14[1]);
            flags.Set(20, action14[0]);

            var action15 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL) });
            flags.Set(21, action15[2]);
            flags.Set(22, action15[1]);
            flags.Set(23, action15[0]);

            var action16 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL) });
            flags.Set(24, action16[2]);
            flags.Set(25, action16[1]);
            flags.Set(26, action16[0]);

            var action17 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication) });
            flags.Set(27, action17[2]);
            flags.Set(28, action17[1]);
            flags.Set(29, action17[0]);

            // Indices 30 and 31 are skipped, so no three-bit group crosses from one 32-bit run of
            // indices into the next; 27 to 29 is followed by 32 to 34.
            var action18 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation) });
            flags.Set(32, action18[2]);
            flags.Set(33, action18[1]);
            flags.Set(34, action18[0]);

            var action19 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence) });
            flags.Set(35, action19[2]);
            flags.Set(36, action19[1]);
            flags.Set(37, action19[0]);

            var action20 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock) });
            flags.Set(38, action20[2]);
            flags.Set(39, action20[1]);
            flags.Set(40, action20[0]);

            var action21 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot) });
            flags.Set(41, action21[2]);
            flags.Set(42, action21[1]);
            flags.Set(43, action21[0]);

            var action22 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError) });
            flags.Set(44, action22[2]);
            flags.Set(45, action22[1]);
            flags.Set(46, action22[0]);

            var action23 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication) });
            flags.Set(47, action23[2]);
            flags.Set(48, action23[1]);
            flags.Set(49, action23[0]);

            var action24 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError) });
            flags.Set(50, action24[2]);
            flags.Set(51, action24[1]);
            flags.Set(52, action24[0]);

            var action25 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState) });
            flags.Set(53, action25[2]);
            flags.Set(54, action25[1]);
            flags.Set(55, action25[0]);

            // Indices 56 to 58 are left false, and after this group 62 and 63 are skipped so the
            // next group starts at index 64.
            var action27 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp) });
            flags.Set(59, action27[2]);
            flags.Set(60, action27[1]);
            flags.Set(61, action27[0]);

            var action28 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp) });
            flags.Set(64, action28[2]);
            flags.Set(65, action28[1]);
            flags.Set(66, action28[0]);

            var action29 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage) });
            flags.Set(67, action29[2]);
            flags.Set(68, action29[1]);
            flags.Set(69, action29[0]);

            var action30 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage) });
            flags.Set(70, action30[2]);
            flags.Set(71, action30[1]);
            flags.Set(72, action30[0]);

            var action31 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent) });
            flags.Set(73, action31[2]);
            flags.Set(74, action31[1]);
            flags.Set(75, action31[0]);

            var action32 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault) });
            flags.Set(76, action32[2]);
            flags.Set(77, action32[1]);
            flags.Set(78, action32[0]);

            var action33 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication) });
            flags.Set(79, action33[2]);
            flags.Set(80, action33[1]);
            flags.Set(81, action33[0]);

            var action34 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate) });
            flags.Set(82, action34[2]);
            flags.Set(83, action34[1]);
            flags.Set(84, action34[0]);

            var retFlags = BitMisc.FromReverseBitArray(flags);
            el.Add(retFlags);

            return el;
        }

        /// <summary>
        /// Builds the alert-output block with the same indices and gaps as the enable block,
        /// reading EV_AlertOutputFlags instead.
        /// </summary>
        private ByteArray EV_AlertOutput_GetBuffer()
        {
            ByteArray el = new ByteArray();

            var flags = new BitArray(32);


            flags.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress);
            flags.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault);

            flags.Set(6, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot);
            flags.Set(7, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage);
            flags.Set(8, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage);
            flags.Set(9, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL);
            flags.Set(10, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL);
            flags.Set(11, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication);
            flags.Set(12, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation);
            flags.Set(13, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence);
            flags.Set(14, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock);

            flags.Set(15, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot);
            flags.Set(16, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError);
            flags.Set(17, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication);
            flags.Set(18, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError);
            flags.Set(19, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState);

            flags.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp);
            flags.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp);
            flags.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage);
            flags.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage);
            flags.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent);
            flags.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault);
            flags.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication);
            flags.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate);

            var retFlags = BitMisc.FromReverseBitArray(flags);
            el.Add(retFlags);

            return el;
        }

        #endregion
        #region Entradas_&_Saídas!

        /// <summary>
        /// Writes an output sensor record: function and mode as unsigned 16-bit values, followed by
        /// the PWM time base.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray el = new ByteArray();

            el.Add(Convert.ToUInt16(outSensor.OutputFunction));
            el.Add(Convert.ToUInt16(outSensor.OutputMode));
            el.Add(outSensor.PWMTimeBase);

            return el;
        }

        /// <summary>
        /// Writes a full input sensor record in a fixed field order. Each Convert call throws
        /// OverflowException if a value does not fit its target type.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray el = new ByteArray();

            // Changes the sensor object itself: a table size of 0 is stored as 1 before
            // serializing, so the record written below never carries 0 and the caller's object
            // keeps the 1.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            el.Add(Convert.ToUInt16(inSensor.SensorType));
            el.Add(Convert.ToUInt16(inSensor.MeasureType));
            el.Add(Convert.ToInt16(inSensor.OffSet));
            // The channel configuration flag block is placed inline, between the offset and the
            // maximum.
            el.Add(ChConfig_GetBuffer(inSensor));
            el.Add(Convert.ToInt16(inSensor.Maximum));
            el.Add(Convert.ToInt16(inSensor.Minimum));
            // The whole padded table goes in before its size field.
            el.Add(LineaTable_GetBuffer(inSensor));
            el.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            el.Add(Convert.ToByte(inSensor.AvrgPoints));
            el.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            el.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            el.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            el.Add(Convert.ToUInt16(inSensor.FreqMult));
            el.Add(Convert.ToUInt16(inSensor.FreqDiv));
            el.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The widths 3, 21 and 8 passed to Strings.ToFixedArrayBytes set the size of the unit,
            // description and short description fields in the record.
            el.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            el.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            el.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            el.Add(Convert.ToUInt16(inSensor.SensorDivider));
            el.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is stored in hundredths. Convert.ToInt16 rounds the scaled double, so 0.707
            // becomes 70.7 and is written as 71, and a Q above 327.67 overflows and throws.
            el.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            el.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            el.Add(inSensor.Vago_01);

            return el;
        }

        /// <summary>
        /// Packs the channel configuration into a 16-bit flag block. Indices 11 to 15 are never
        /// set.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray el = new ByteArray();

            var flags = new BitArray(16);

            // Only the two low bits of ChMode are copied, high bit first: a mode of 2 sets index 0
            // and clears index 1. ChOffSet below follows the same rule, and Convert.ToByte throws
            // for values above 255.
            var chMode = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            flags.Set(0, chMode[1]);
            flags.Set(1, chMode[0]);
            flags.Set(2, inSensor.ChConfig.LineaTableEnabled);
            var chOffSet = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            flags.Set(3, chOffSet[1]);
            flags.Set(4, chOffSet[0]);
            flags.Set(5, inSensor.ChConfig.MaxMinEnabled);
            flags.Set(6, inSensor.ChConfig.PercentMode);
            flags.Set(7, inSensor.ChConfig.PuSel);
            flags.Set(8, inSensor.ChConfig.DigitalInverted);
            flags.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            flags.Set(10, inSensor.ChConfig.Calibrated);

            var retFlags = BitMisc.FromReverseBitArray(flags);
            el.Add(retFlags);

            return el;
        }

        /// <summary>
        /// Writes the linearization table as two blocks: every tension value, then every matching
        /// value.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray el = new ByteArray();

            // Tension is written unsigned and Value signed, so a negative tension throws
            // OverflowException here.
            var tensao = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            var valor = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads with zeros or truncates to IN_SENSOR_SIZE. A three-point table
            // becomes three entries followed by zeros, so both blocks always have IN_SENSOR_SIZE
            // entries.
            Array.Resize(ref tensao, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref valor, InSensorLineaTable.IN_SENSOR_SIZE);

            el.Add(tensao);
            el.Add(valor);


            return el;
        }


        #endregion
        #region Interface!

        // ReSharper disable once InconsistentNaming
        private ByteArray InterfaceGetBuffer()
        {
            // Writes the interface section: the flag block, ten 16-bit settings, each main dash
            // item, then the remaining settings.
            ByteArray el = new ByteArray();

            el.Add(InterfaceFlags_GetBuffer());
            el.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            el.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            el.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            el.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            el.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            el.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            el.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            el.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            el.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            el.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // One DashItem_GetBuffer record is appended per array element in index order, so the
            // length of this section follows DashItems.Length.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                el.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            el.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // FuelFlowUnit is given a fixed width of 4 through Strings.ToFixedArrayBytes.
            el.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            el.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            el.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            el.Add(Convert.ToInt16(Ajuste.Interface.UnitCapacity));
            el.Add(Convert.ToInt16(Ajuste.Interface.UnitPower));
            el.Add(Convert.ToInt16(Ajuste.Interface.UnitTorque));
            el.Add(Convert.ToInt16(Ajuste.Interface.UnitConsumption));
            el.Add(Convert.ToInt16(Ajuste.Interface.UnitDensity));

            return el;
        }

        /// <summary>
        /// Packs the interface flags into 32 bits. Indices 2, 3 and 23 to 31 are never set and stay
        /// false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray el = new ByteArray();

            var flags = new BitArray(32);
            // BuzzerMode uses two bits, high bit at index 0: a mode of 1 clears index 0 and sets
            // index 1.
            var buzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            flags.Set(0, buzzerMode[1]);
            flags.Set(1, buzzerMode[0]);
            flags.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            flags.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            flags.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            flags.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            flags.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            // BackLightMode takes three bits at indices 9 to 11, high bit first; a mode of 4 sets
            // only index 9.
            var backLightMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            flags.Set(9, backLightMode[2]);
            flags.Set(10, backLightMode[1]);
            flags.Set(11, backLightMode[0]);
            flags.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            flags.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);
            // DragGame_Mode uses positions 2, 1 and 0 at indices 14, 15 and 16, and
            // Dash_ScrOnRechargeIdx below uses positions 1 and 0 at indices 20 and 21, both high
            // bit first.
            flags.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            flags.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            flags.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));
            flags.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);
            flags.Set(18, Ajuste.Interface.InterfaceFlags.Dash_MainBar);
            flags.Set(19, Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge);
            flags.Set(20, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx, 1));
            flags.Set(21, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx, 0));
            flags.Set(22, Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge);

            var retFlags = BitMisc.FromReverseBitArray(flags);
            el.Add(retFlags);

            return el;
        }

        /// <summary>
        /// Writes one dash item as eleven 16-bit values in a fixed order, shared by the main and
        /// secondary dash lists.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray el = new ByteArray();

            el.Add(Convert.ToInt16(interfaceDashItem.Row));
            el.Add(Convert.ToInt16(interfaceDashItem.Column));
            el.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            el.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero fills the fifth slot. Removing it would shift ExibMin and every
            // later field.
            el.Add(Convert.ToUInt16(0));
            el.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            el.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            el.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            el.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            el.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            el.Add(Convert.ToInt16(interfaceDashItem.CautionValue));


            return el;
        }

        // ReSharper disable once InconsistentNaming
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray el = new ByteArray();

            try
            {
                // Items are written in array order, and an empty array gives an empty buffer.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    el.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));

            }
            catch (Exception ex)
            {
                // Any exception from an item goes on to the caller, so no partly built buffer is
                // returned.
                throw ex;
            }


            return el;
        }


        #endregion
    }
}
