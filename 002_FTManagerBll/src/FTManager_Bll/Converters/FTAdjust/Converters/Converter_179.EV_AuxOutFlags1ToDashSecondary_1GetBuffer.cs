/*
 * Turns the Ajuste settings (EV auxiliary output flags, the EV alert enable, action and output
 * flags, input and output sensor definitions, and the interface and dash layout) into ByteArray
 * buffers. Each method starts a fresh ByteArray, appends values in a fixed order and returns it.
 * Boolean and small numeric settings are first packed at fixed positions into a BitArray, with
 * multi-bit fields written highest bit first, and then passed through BitMisc.FromReverseBitArray.
 * Larger buffers call the smaller ones in place: InSensorGetBuffer embeds ChConfig_GetBuffer and
 * LineaTable_GetBuffer, and InterfaceGetBuffer embeds InterfaceFlags_GetBuffer plus one
 * DashItem_GetBuffer block per dash item. The order of the appends is the layout, so moving any
 * append changes the bytes produced.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {

        /// <summary>
        /// Packs the EV_AuxOutFlags1 settings into one 64-bit field: single flags take positions 0
        /// to 24 and 27, and the two-bit EV_InverterOnMode takes positions 25 and 26.
        /// </summary>
        private ByteArray EV_AuxOutFlags1_GetBuffer()
        {
            var bytes = new ByteArray();

            // The BitArray starts all false, so positions 28 to 63 always go out as zero.
            var bits = new BitArray(64, false);
            bits.Set(00, Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput);
            bits.Set(01, Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output);
            bits.Set(02, Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput);
            bits.Set(03, Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput);
            bits.Set(04, Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput);
            bits.Set(05, Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput);
            bits.Set(06, Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput);
            bits.Set(07, Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput);
            bits.Set(08, Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput);
            bits.Set(09, Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput);
            bits.Set(10, Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump);
            bits.Set(11, Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN);
            bits.Set(12, Ajuste.Config.EV_AuxOutFlags1.Signalization_EN);
            bits.Set(13, Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN);
            bits.Set(14, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS);
            bits.Set(15, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG);
            bits.Set(16, Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput);
            bits.Set(17, Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput);
            bits.Set(18, Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput);
            bits.Set(19, Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN);
            bits.Set(20, Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN);
            bits.Set(21, Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN);
            bits.Set(22, Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN);
            bits.Set(23, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN);
            bits.Set(24, Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN);

            // The higher bit of EV_InverterOnMode goes to the lower position. For example, a mode
            // of 2 (binary 10) gives position 25 = true and position 26 = false. Any bits above
            // bit 1 are not written.
            bits.Set(25, BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode, 1));
            bits.Set(26, BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode, 0));

            bits.Set(27, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv);

            // The 64 positions are converted as one block and appended, so the buffer carries the
            // full width even though only 28 positions are ever set.
            bytes.Add(BitMisc.FromReverseBitArray(bits));
            return bytes;
        }

        /// <summary>
        /// Builds the 32-bit mask that switches each EV alert on or off, with one position per
        /// alert.
        /// </summary>
        private ByteArray EV_AlertEnable_GetBuffer()
        {
            var bytes = new ByteArray();

            // Positions 2 to 5, 20 and 29 to 31 are never set, so they stay false.
            // EV_AlertOutput_GetBuffer uses the same positions for the same alerts.
            var bits = new BitArray(32, false);
            bits.Set(00, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress);
            bits.Set(01, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault);

            bits.Set(06, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot);
            bits.Set(07, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage);
            bits.Set(08, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage);
            bits.Set(09, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL);
            bits.Set(10, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL);
            bits.Set(11, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication);
            bits.Set(12, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation);
            bits.Set(13, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence);
            bits.Set(14, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock);

            bits.Set(15, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot);
            bits.Set(16, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError);
            bits.Set(17, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication);
            bits.Set(18, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError);
            bits.Set(19, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState);

            bits.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp);
            bits.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp);
            bits.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage);
            bits.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage);
            bits.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent);
            bits.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault);
            bits.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication);
            bits.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate);

            bytes.Add(BitMisc.FromReverseBitArray(bits));

            return bytes;
        }

        /// <summary>
        /// Packs a three-bit action code for each EV alert into a field that is
        /// EV_AlertActionsFlagsType.SIZE_BITS long. Each code is written highest bit first into
        /// three consecutive positions.
        /// </summary>
        private ByteArray EV_AlertActionsFlags_GetBuffer()
        {
            var bytes = new ByteArray();

            // SIZE_BITS must be at least 85, because the last Set below writes position 84. A
            // smaller array makes BitArray.Set throw ArgumentOutOfRangeException.
            var bits = new BitArray(EV_AlertActionsFlagsType.SIZE_BITS, false);

            // Convert.ToInt16 throws OverflowException for values outside the Int16 range. The
            // short widens to int, and BitArray(int[]) puts that int's least significant bit at
            // index 0. So indexes 2, 1 and 0 are bits 2, 1 and 0 of the action. For example,
            // action 6 (binary 110) sets positions 0 and 1 and clears position 2. Bits above bit 2
            // are dropped.
            var EV_BrakeBoostHiPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress) });
            bits.Set(00, EV_BrakeBoostHiPress[2]);
            bits.Set(01, EV_BrakeBoostHiPress[1]);
            bits.Set(02, EV_BrakeBoostHiPress[0]);

            var EV_BrakeBoostCompressorFault = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault) });
            bits.Set(03, EV_BrakeBoostCompressorFault[2]);
            bits.Set(04, EV_BrakeBoostCompressorFault[1]);
            bits.Set(05, EV_BrakeBoostCompressorFault[0]);

            var EV_BMS_PackTooHot = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot) });
            // Positions 6 to 11 are skipped, so the BMS group starts at 12. Positions 30 and 31
            // between Comunication and Isolation are also skipped.
            bits.Set(12, EV_BMS_PackTooHot[2]);
            bits.Set(13, EV_BMS_PackTooHot[1]);
            bits.Set(14, EV_BMS_PackTooHot[0]);

            var EV_BMS_CellOverVoltage = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage) });
            bits.Set(15, EV_BMS_CellOverVoltage[2]);
            bits.Set(16, EV_BMS_CellOverVoltage[1]);
            bits.Set(17, EV_BMS_CellOverVoltage[0]);

            var EV_BMS_CellUnderVoltage = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage) });
            bits.Set(18, EV_BMS_CellUnderVoltage[2]);
            bits.Set(19, EV_BMS_CellUnderVoltage[1]);
            bits.Set(20, EV_BMS_CellUnderVoltage[0]);

            var EV_BMS_HighCurrentCCL = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL) });
            bits.Set(21, EV_BMS_HighCurrentCCL[2]);
            bits.Set(22, EV_BMS_HighCurrentCCL[1]);
            bits.Set(23, EV_BMS_HighCurrentCCL[0]);

            var EV_BMS_HighCurrentDCL = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL) });
            bits.Set(24, EV_BMS_HighCurrentDCL[2]);
            bits.Set(25, EV_BMS_HighCurrentDCL[1]);
            bits.Set(26, EV_BMS_HighCurrentDCL[0]);

            var EV_BMS_Comunication = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication) });
            bits.Set(27, EV_BMS_Comunication[2]);
            bits.Set(28, EV_BMS_Comunication[1]);
            bits.Set(29, EV_BMS_Comunication[0]);

            var EV_BMS_Isolation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation) });
            bits.Set(32, EV_BMS_Isolation[2]);
            bits.Set(33, EV_BMS_Isolation[1]);
            bits.Set(34, EV_BMS_Isolation[0]);

            var EV_BMS_CellHighResistence = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence) });
            bits.Set(35, EV_BMS_CellHighResistence[2]);
            bits.Set(36, EV_BMS_CellHighResistence[1]);
            bits.Set(37, EV_BMS_CellHighResistence[0]);

            var EV_BMS_Interlock = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock) });
            bits.Set(38, EV_BMS_Interlock[2]);
            bits.Set(39, EV_BMS_Interlock[1]);
            bits.Set(40, EV_BMS_Interlock[0]);

            var EV_OBC_PackTooHot = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot) });
            // The OBC group runs on from the BMS group without a gap.
            bits.Set(41, EV_OBC_PackTooHot[2]);
            bits.Set(42, EV_OBC_PackTooHot[1]);
            bits.Set(43, EV_OBC_PackTooHot[0]);

            var EV_OBC_InVoltageError = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError) });
            bits.Set(44, EV_OBC_InVoltageError[2]);
            bits.Set(45, EV_OBC_InVoltageError[1]);
            bits.Set(46, EV_OBC_InVoltageError[0]);

            var EV_OBC_Comunication = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication) });
            bits.Set(47, EV_OBC_Comunication[2]);
            bits.Set(48, EV_OBC_Comunication[1]);
            bits.Set(49, EV_OBC_Comunication[0]);

            var EV_OBC_HardwareError = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError) });
            bits.Set(50, EV_OBC_HardwareError[2]);
            bits.Set(51, EV_OBC_HardwareError[1]);
            bits.Set(52, EV_OBC_HardwareError[0]);

            var EV_OBC_InitState = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState) });
            bits.Set(53, EV_OBC_InitState[2]);
            bits.Set(54, EV_OBC_InitState[1]);
            bits.Set(55, EV_OBC_InitState[0]);

            var EV_Inverter_MotorOverTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp) });
            // Positions 56 to 58 before this group and 62 to 63 after it are never set and go out
            // as zero.
            bits.Set(59, EV_Inverter_MotorOverTemp[2]);
            bits.Set(60, EV_Inverter_MotorOverTemp[1]);
            bits.Set(61, EV_Inverter_MotorOverTemp[0]);

            var EV_Inverter_OverTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp) });
            bits.Set(64, EV_Inverter_OverTemp[2]);
            bits.Set(65, EV_Inverter_OverTemp[1]);
            bits.Set(66, EV_Inverter_OverTemp[0]);

            var EV_Inverter_OverVoltage = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage) });
            bits.Set(67, EV_Inverter_OverVoltage[2]);
            bits.Set(68, EV_Inverter_OverVoltage[1]);
            bits.Set(69, EV_Inverter_OverVoltage[0]);

            var EV_Inverter_UnderVoltage = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage) });
            bits.Set(70, EV_Inverter_UnderVoltage[2]);
            bits.Set(71, EV_Inverter_UnderVoltage[1]);
            bits.Set(72, EV_Inverter_UnderVoltage[0]);

            var EV_Inverter_OverCurrent = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent) });
            bits.Set(73, EV_Inverter_OverCurrent[2]);
            bits.Set(74, EV_Inverter_OverCurrent[1]);
            bits.Set(75, EV_Inverter_OverCurrent[0]);

            var EV_Inverter_EncoderFault = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault) });
            bits.Set(76, EV_Inverter_EncoderFault[2]);
            bits.Set(77, EV_Inverter_EncoderFault[1]);
            bits.Set(78, EV_Inverter_EncoderFault[0]);

            var EV_Inverter_Comunication = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication) });
            bits.Set(79, EV_Inverter_Comunication[2]);
            bits.Set(80, EV_Inverter_Comunication[1]);
            bits.Set(81, EV_Inverter_Comunication[0]);

            var EV_Inverter_Derate = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate) });
            bits.Set(82, EV_Inverter_Derate[2]);
            bits.Set(83, EV_Inverter_Derate[1]);
            bits.Set(84, EV_Inverter_Derate[0]);

            // Positions that no group writes stay false from construction. That keeps the layout
            // fixed whatever the configured actions are.
            bytes.Add(BitMisc.FromReverseBitArray(bits));
            return bytes;
        }

        /// <summary>
        /// Builds the 32-bit per-alert output mask. It uses the same positions and the same unused
        /// gaps as EV_AlertEnable_GetBuffer, but reads EV_AlertOutputFlags.
        /// </summary>
        private ByteArray EV_AlertOutput_GetBuffer()
        {
            var bytes = new ByteArray();

            var bits = new BitArray(32, false);
            bits.Set(00, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress);
            bits.Set(01, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault);

            bits.Set(06, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot);
            bits.Set(07, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage);
            bits.Set(08, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage);
            bits.Set(09, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL);
            bits.Set(10, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL);
            bits.Set(11, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication);
            bits.Set(12, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation);
            bits.Set(13, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence);
            bits.Set(14, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock);

            bits.Set(15, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot);
            bits.Set(16, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError);
            bits.Set(17, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication);
            bits.Set(18, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError);
            bits.Set(19, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState);

            bits.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp);
            bits.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp);
            bits.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage);
            bits.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage);
            bits.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent);
            bits.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault);
            bits.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication);
            bits.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate);

            bytes.Add(BitMisc.FromReverseBitArray(bits));
            return bytes;
        }

        /// <summary>
        /// Serializes one output channel as its function and mode, each converted to UInt16,
        /// followed by PWMTimeBase as stored. Convert.ToUInt16 throws OverflowException on a
        /// negative value.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            var bytes = new ByteArray();

            bytes.Add(Convert.ToUInt16(outSensor.OutputFunction));
            bytes.Add(Convert.ToUInt16(outSensor.OutputMode));
            bytes.Add(outSensor.PWMTimeBase);
            return bytes;
        }

        /// <summary>
        /// Serializes one input channel in a fixed order: type and measure codes, offset, packed
        /// channel flags, limits, linearization table and its size, averaging and trigger settings,
        /// frequency scaling, fixed-width text fields, filter settings and calibration. Each
        /// Convert call throws OverflowException when a value does not fit its target type.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            var bytes = new ByteArray();
            // This writes back to the caller's InSensor: a table size of 0 is stored as 1 before
            // serializing. The change persists after the call and is the value written at the size
            // append below.
            if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

            bytes.Add(Convert.ToUInt16(inSensor.SensorType));
            bytes.Add(Convert.ToUInt16(inSensor.MeasureType));
            bytes.Add(Convert.ToInt16(inSensor.OffSet));
            // The channel flags are inserted between OffSet and Maximum as a nested 16-bit block.
            bytes.Add(ChConfig_GetBuffer(inSensor));
            bytes.Add(Convert.ToInt16(inSensor.Maximum));
            bytes.Add(Convert.ToInt16(inSensor.Minimum));
            // The table points are written before LineaTableSize. Their count is always
            // IN_SENSOR_SIZE, whatever the size value says.
            bytes.Add(LineaTable_GetBuffer(inSensor));
            bytes.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // Convert.ToByte restricts AvrgPoints and DeltaPercentSamples to 0 to 255; any other
            // value throws.
            bytes.Add(Convert.ToByte(inSensor.AvrgPoints));
            bytes.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            bytes.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            bytes.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            bytes.Add(Convert.ToUInt16(inSensor.FreqMult));
            bytes.Add(Convert.ToUInt16(inSensor.FreqDiv));
            bytes.Add(Convert.ToUInt16(inSensor.DigitalConfig));

            // The three text fields use fixed widths of 3, 21 and 8, so the layout length does not
            // depend on the text length. How Strings.ToFixedArrayBytes pads or cuts the text is
            // decided there.
            bytes.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            bytes.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            bytes.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            bytes.Add(Convert.ToUInt16(inSensor.SensorDivider));
            bytes.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // The Q value is stored in hundredths. Convert.ToInt16 on a double rounds to the
            // nearest integer, with ties going to even, instead of truncating. For example, 0.707
            // / 0.01 = 70.7 is stored as 71, and 0.7 / 0.01 gives 69.99999999999999 in floating
            // point but is still stored as 70.
            bytes.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            bytes.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            bytes.Add(inSensor.Vago_01);

            return bytes;
        }

        /// <summary>
        /// Packs the channel configuration into 16 positions: ChMode takes 0 to 1, the table-enable
        /// flag takes 2, ChOffSet takes 3 to 4, and single flags take 5 to 10. Positions 11 to 15
        /// stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            //Ch Config
            var bytes = new ByteArray();

            var bits = new BitArray(16, false);
            // BitArray(byte[]) puts the least significant bit at index 0, so ChMode bit 1 goes to
            // position 0 and bit 0 goes to position 1. For example, mode 2 sets position 0 only.
            // Convert.ToByte throws for values outside 0 to 255, and bits above bit 1 are ignored.
            var ChMode = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bits.Set(0, ChMode[1]);
            bits.Set(1, ChMode[0]);
            bits.Set(2, inSensor.ChConfig.LineaTableEnabled);
            // ChOffSet uses the same two-bit, highest-bit-first layout as ChMode.
            var ChOffSet = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bits.Set(3, ChOffSet[1]);
            bits.Set(4, ChOffSet[0]);
            bits.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bits.Set(6, inSensor.ChConfig.PercentMode);
            bits.Set(7, inSensor.ChConfig.PuSel);
            bits.Set(8, inSensor.ChConfig.DigitalInverted);
            bits.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bits.Set(10, inSensor.ChConfig.Calibrated);

            bytes.Add(BitMisc.FromReverseBitArray(bits));
            return bytes;
        }

        /// <summary>
        /// Writes the linearization table as two parallel arrays: all tension points as UInt16,
        /// then all values as Int16. They are not written as interleaved pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            var bytes = new ByteArray();
            // Convert.ToUInt16 throws OverflowException on a negative tension, and Convert.ToInt16
            // throws on a value outside the Int16 range. Either one stops the whole sensor buffer.
            var x_tension = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            var y_values = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads a shorter table with zeros and cuts a longer one down to
            // IN_SENSOR_SIZE entries. Both arrays therefore always have the same fixed length,
            // which keeps the offsets of every later field constant.
            Array.Resize(ref x_tension, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref y_values, InSensorLineaTable.IN_SENSOR_SIZE);
            bytes.Add(x_tension);
            bytes.Add(y_values);
            return bytes;
        }

        /// <summary>
        /// Serializes the interface settings: the packed flags first, then buzzer, backlight, unit
        /// and screen values as Int16, then one block per dash item, then the remaining fields.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            var bytes = new ByteArray();

            bytes.Add(InterfaceFlags_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));
            // The number of blocks follows DashItems.Length, so the total length of this buffer,
            // and the position of everything after it, depends on how many items the array holds.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                bytes.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            bytes.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));

            // FuelFlowUnit is written with a fixed width of 4 so the following fields stay at
            // known positions.
            bytes.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));

            // Dash_Qtty is written as stored. It is not derived from DashItems.Length here.
            bytes.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.UnitCapacity));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.UnitPower));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.UnitTorque));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.UnitConsumption));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.UnitDensity));
            return bytes;
        }

        /// <summary>
        /// Packs the interface flags into 32 positions. The multi-bit fields (BuzzerMode,
        /// BackLightMode, DragGame_Mode and Dash_ScrOnRechargeIdx) are each written highest bit
        /// first. Positions 2 to 3 and 23 to 31 stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            var bytes = new ByteArray();

            var bits = new BitArray(32, false);
            // BitArray(int[]) indexes from the least significant bit. So BuzzerMode 1 (binary 01)
            // sets position 1 and clears position 0. Bits above bit 1 are not written.
            var BuzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bits.Set(0, BuzzerMode[1]);
            bits.Set(1, BuzzerMode[0]);
            bits.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bits.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bits.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bits.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bits.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            // BackLightMode takes three positions. For example, mode 4 (binary 100) sets position
            // 9 and clears positions 10 and 11.
            var BackLightMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            bits.Set(9, BackLightMode[2]);
            bits.Set(10, BackLightMode[1]);
            bits.Set(11, BackLightMode[0]);
            bits.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            bits.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);
            // DragGame_Mode is split through BitMisc.GetBit with indexes 2, 1 and 0, following the
            // same highest-first order as the BitArray-based fields above.
            bits.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            bits.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            bits.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));
            bits.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);
            bits.Set(18, Ajuste.Interface.InterfaceFlags.Dash_MainBar);
            bits.Set(19, Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge);
            // Dash_ScrOnRechargeIdx takes two positions, with its higher bit at position 20.
            bits.Set(20, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx, 1));
            bits.Set(21, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx, 0));
            bits.Set(22, Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge);

            bytes.Add(BitMisc.FromReverseBitArray(bits));
            return bytes;
        }

        /// <summary>
        /// Serializes one dash item as eleven 16-bit values in fixed order: position, component and
        /// item codes, a reserved zero, display range, alarm type, alarm limits and caution value.
        /// Code fields use UInt16 and the rest use Int16, so a negative code throws
        /// OverflowException.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            var bytes = new ByteArray();
            bytes.Add(Convert.ToInt16(interfaceDashItem.Row));
            bytes.Add(Convert.ToInt16(interfaceDashItem.Column));
            bytes.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            bytes.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero always fills the fifth slot, so the fields after it keep fixed
            // offsets.
            bytes.Add((ushort)0);
            bytes.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            bytes.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            bytes.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            bytes.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            bytes.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            bytes.Add(Convert.ToInt16(interfaceDashItem.CautionValue));
            return bytes;
        }


        /// <summary>
        /// Concatenates one DashItem_GetBuffer block per entry of DashItems_Secondary_1, in array
        /// order. The layout matches the dash item blocks inside InterfaceGetBuffer.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            var bytes = new ByteArray();
            // Any exception from an item conversion propagates to the caller, so no partial buffer
            // is returned.
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    bytes.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception e)
            {
                throw e;
            }
            return bytes;
        }
    }
}
