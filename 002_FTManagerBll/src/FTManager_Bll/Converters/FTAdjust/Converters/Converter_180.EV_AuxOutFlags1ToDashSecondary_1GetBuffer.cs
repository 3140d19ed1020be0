/*
 * Turns parts of the Ajuste configuration, and sensor and dash-item objects passed in, into
 * ByteArray buffers. These cover bit-packed flag words for EV auxiliary outputs, alert enables,
 * alert actions and alert outputs, plus input/output sensor records and dashboard interface
 * settings. Each helper creates a fresh ByteArray, appends values in a fixed order and returns it.
 * Larger helpers such as InSensorGetBuffer and InterfaceGetBuffer append the buffers of smaller
 * ones in place, so the sequence of Add calls is the layout. Flag words are filled in a BitArray
 * and passed to BitMisc.FromReverseBitArray, with multi-bit fields spread over consecutive
 * positions by descending source bit index.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {
        #region [ Propriedades ]

        #endregion [ Propriedades ]

        #region [ EngineActuator ]

        /// <summary>
        /// Packs the EV auxiliary output settings into a 64-position BitArray. Positions 0 to 27
        /// come from the booleans and the two-bit inverter mode, and positions 28 to 63 stay false.
        /// The index given to each Set call fixes where a flag lands, so the calls could be
        /// reordered without changing the result, but an index cannot change without moving that
        /// flag.
        /// </summary>
        private ByteArray EV_AuxOutFlags1_GetBuffer()
        {
            ByteArray array = new ByteArray();
            // The size of 64, not the 28 positions in use, decides how many bits
            // FromReverseBitArray receives; the unused positions are zero.
            BitArray bits = new BitArray(64, false);

            // OutBits
            bits.Set(0, Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput);
            bits.Set(1, Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output);
            bits.Set(2, Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput);
            bits.Set(3, Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput);
            bits.Set(4, Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput);
            bits.Set(5, Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput);
            bits.Set(6, Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput);
            bits.Set(7, Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput);
            bits.Set(8, Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput);
            bits.Set(9, Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput);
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
            // The two-bit EV_InverterOnMode is split over positions 25 and 26, with index 1 of the
            // mode first and index 0 second. This matches the descending order used for every
            // other multi-bit field in this class.
            bits.Set(25, BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode, 1));
            bits.Set(26, BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode, 0));
            bits.Set(27, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv);

            // Every flag word in this class ends this way: the BitArray goes through
            // BitMisc.FromReverseBitArray and the resulting bytes are appended as one block.
            byte[] u = BitMisc.FromReverseBitArray(bits);
            array.Add(u);

            return array;
        }

        /// <summary>
        /// Builds the 32-position alert-enable word, one boolean per alert. Positions 2 to 5, 20
        /// and 29 to 31 are never set and stay false. EV_AlertOutput_GetBuffer uses the same
        /// position for each alert, so the enable and output words line up alert by alert.
        /// </summary>
        private ByteArray EV_AlertEnable_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray bits = new BitArray(32, false);

            bits.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress);
            bits.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault);

            bits.Set(6, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot);
            bits.Set(7, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage);
            bits.Set(8, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage);
            bits.Set(9, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL);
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

            byte[] u = BitMisc.FromReverseBitArray(bits);
            array.Add(u);

            return array;
        }

        /// <summary>
        /// Packs a three-bit action code for each alert into one BitArray. Each alert gets three
        /// consecutive positions, written from bit 2 down to bit 0 of its code. For example, a code
        /// of 6 (binary 110) for EV_BrakeBoostHiPress gives positions 0, 1, 2 = true, true, false.
        /// Only the low three bits are used, so codes above 7 lose their higher bits silently.
        /// </summary>
        private ByteArray EV_AlertActionsFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();
            // SIZE_BITS must be at least 85, since the last alert writes position 84 and
            // BitArray.Set throws ArgumentOutOfRangeException past the end. Positions 6 to 11, 30
            // to 31, 56 to 58 and 62 to 63 are skipped and stay false.
            BitArray bits = new BitArray(EV_AlertActionsFlagsType.SIZE_BITS, false);

            // EV_BrakeBoostHiPress
            {
                // Convert.ToInt16 turns the action value into a short, which widens to the single
                // int of the array. BitArray(int[]) maps bit i of that int to index i, so
                // actionBits[0] is the lowest bit. Convert.ToInt16 throws OverflowException for
                // values outside the short range.
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress) });
                bits.Set(0, actionBits[2]);
                bits.Set(1, actionBits[1]);
                bits.Set(2, actionBits[0]);
            }

            // EV_BrakeBoostCompressorFault
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault) });
                bits.Set(3, actionBits[2]);
                bits.Set(4, actionBits[1]);
                bits.Set(5, actionBits[0]);
            }

            // EV_BMS_PackTooHot
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot) });
                bits.Set(12, actionBits[2]);
                bits.Set(13, actionBits[1]);
                bits.Set(14, actionBits[0]);
            }

            // EV_BMS_CellOverVoltage
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage) });
                bits.Set(15, actionBits[2]);
                bits.Set(16, actionBits[1]);
                bits.Set(17, actionBits[0]);
            }

            // EV_BMS_CellUnderVoltage
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage) });
                bits.Set(18, actionBits[2]);
                bits.Set(19, actionBits[1]);
                bits.Set(20, actionBits[0]);
            }

            // EV_BMS_HighCurrentCCL
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL) });
                bits.Set(21, actionBits[2]);
                bits.Set(22, actionBits[1]);
                bits.Set(23, actionBits[0]);
            }

            // EV_BMS_HighCurrentDCL
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL) });
                bits.Set(24, actionBits[2]);
                bits.Set(25, actionBits[1]);
                bits.Set(26, actionBits[0]);
            }

            // EV_BMS_Comunication
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication) });
                bits.Set(27, actionBits[2]);
                bits.Set(28, actionBits[1]);
                bits.Set(29, actionBits[0]);
            }

            // EV_BMS_Isolation
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation) });
                bits.Set(32, actionBits[2]);
                bits.Set(33, actionBits[1]);
                bits.Set(34, actionBits[0]);
            }

            // EV_BMS_CellHighResistence
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence) });
                bits.Set(35, actionBits[2]);
                bits.Set(36, actionBits[1]);
                bits.Set(37, actionBits[0]);
            }

            // EV_BMS_Interlock
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock) });
                bits.Set(38, actionBits[2]);
                bits.Set(39, actionBits[1]);
                bits.Set(40, actionBits[0]);
            }

            // EV_OBC_PackTooHot
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot) });
                bits.Set(41, actionBits[2]);
                bits.Set(42, actionBits[1]);
                bits.Set(43, actionBits[0]);
            }

            // EV_OBC_InVoltageError
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError) });
                bits.Set(44, actionBits[2]);
                bits.Set(45, actionBits[1]);
                bits.Set(46, actionBits[0]);
            }

            // EV_OBC_Comunication
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication) });
                bits.Set(47, actionBits[2]);
                bits.Set(48, actionBits[1]);
                bits.Set(49, actionBits[0]);
            }

            // EV_OBC_HardwareError
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError) });
                bits.Set(50, actionBits[2]);
                bits.Set(51, actionBits[1]);
                bits.Set(52, actionBits[0]);
            }

            // EV_OBC_InitState
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState) });
                bits.Set(53, actionBits[2]);
                bits.Set(54, actionBits[1]);
                bits.Set(55, actionBits[0]);
            }
            // EV_Inverter_MotorOverTemp
            {
                // Inverter alerts start at position 59 after a three-position gap, and the next
                // block jumps from 61 to 64. A block's start therefore cannot be derived by adding
                // three to the previous one; each offset is written out explicitly.
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp) });
                bits.Set(59, actionBits[2]);
                bits.Set(60, actionBits[1]);
                bits.Set(61, actionBits[0]);
            }

            // EV_Inverter_OverTemp
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp) });
                bits.Set(64, actionBits[2]);
                bits.Set(65, actionBits[1]);
                bits.Set(66, actionBits[0]);
            }
            // EV_Inverter_OverVoltage
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage) });
                bits.Set(67, actionBits[2]);
                bits.Set(68, actionBits[1]);
                bits.Set(69, actionBits[0]);
            }

            // EV_Inverter_UnderVoltage
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage) });
                bits.Set(70, actionBits[2]);
                bits.Set(71, actionBits[1]);
                bits.Set(72, actionBits[0]);
            }

            // EV_Inverter_OverCurrent
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent) });
                bits.Set(73, actionBits[2]);
                bits.Set(74, actionBits[1]);
                bits.Set(75, actionBits[0]);
            }

            // EV_Inverter_EncoderFault
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault) });
                bits.Set(76, actionBits[2]);
                bits.Set(77, actionBits[1]);
                bits.Set(78, actionBits[0]);
            }

            // EV_Inverter_Comunication
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication) });
                bits.Set(79, actionBits[2]);
                bits.Set(80, actionBits[1]);
                bits.Set(81, actionBits[0]);
            }

            // EV_Inverter_Derate
            {
                BitArray actionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate) });
                bits.Set(82, actionBits[2]);
                bits.Set(83, actionBits[1]);
                bits.Set(84, actionBits[0]);
            }

            byte[] u = BitMisc.FromReverseBitArray(bits);
            array.Add(u);

            return array;
        }

        /// <summary>
        /// Uses the same positions as the enable word, with each alert's output flag in place of
        /// its enable flag; positions 2 to 5, 20 and 29 to 31 stay false.
        /// </summary>
        private ByteArray EV_AlertOutput_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray bits = new BitArray(32, false);

            bits.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress);
            bits.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault);

            bits.Set(6, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot);
            bits.Set(7, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage);
            bits.Set(8, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage);
            bits.Set(9, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL);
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

            byte[] u = BitMisc.FromReverseBitArray(bits);
            array.Add(u);

            return array;
        }

        #endregion [ EngineActuator ]

        #region [ IOSensors ]

        /// <summary>
        /// Writes an output sensor as three values in order: OutputFunction and OutputMode as
        /// UInt16, then PWMTimeBase through whichever ByteArray.Add overload matches its own type.
        /// Convert.ToUInt16 throws OverflowException if either of the first two values is negative
        /// or above 65535.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray array = new ByteArray();

            array.Add(Convert.ToUInt16(outSensor.OutputFunction));
            array.Add(Convert.ToUInt16(outSensor.OutputMode));
            array.Add(outSensor.PWMTimeBase);

            return array;
        }

        /// <summary>
        /// Writes one input sensor record, where the order of the Add calls is the record layout.
        /// The ChConfig bit word and the linearization table are inserted in the middle. The table
        /// size is written after the table itself, not before it.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray array = new ByteArray();

            // Replaces a zero table size with 1 on the passed sensor itself, before anything is
            // written. The caller's object keeps the change, and the record never carries a size
            // of zero.
            if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

            array.Add(Convert.ToUInt16(inSensor.SensorType));
            array.Add(Convert.ToUInt16(inSensor.MeasureType));
            // OffSet is written signed while SensorType and MeasureType are unsigned;
            // Convert.ToInt16 throws if OffSet falls outside -32768 to 32767.
            array.Add(Convert.ToInt16(inSensor.OffSet));

            array.Add(ChConfig_GetBuffer(inSensor));

            array.Add(Convert.ToInt16(inSensor.Maximum));
            array.Add(Convert.ToInt16(inSensor.Minimum));

            array.Add(LineaTable_GetBuffer(inSensor));

            array.Add(Convert.ToUInt16(inSensor.LineaTableSize));

            // Convert.ToByte throws OverflowException when AvrgPoints or DeltaPercentSamples is
            // outside 0 to 255. These two fields therefore accept a narrower range than the 16-bit
            // fields around them.
            array.Add(Convert.ToByte(inSensor.AvrgPoints));
            array.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            array.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            array.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            array.Add(Convert.ToUInt16(inSensor.FreqMult));
            array.Add(Convert.ToUInt16(inSensor.FreqDiv));
            array.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Text fields are passed to Strings.ToFixedArrayBytes with widths 3, 21 and 8, in the
            // order unit, description, short description.
            array.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            array.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            array.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            array.Add(Convert.ToUInt16(inSensor.SensorDivider));
            array.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // DigFilterQ is scaled by 100 before conversion, so a Q of 0.71 is written as 71.
            // Convert.ToInt16 rounds the double to the nearest integer, which absorbs the
            // floating-point error of the division. It throws OverflowException once Q exceeds
            // roughly 327.67 in magnitude.
            array.Add(Convert.ToInt16(inSensor.DigFilterQ / .01));
            array.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            array.Add(inSensor.Vago_01);

            return array;
        }

        /// <summary>
        /// Packs the channel configuration into a 16-position word. ChMode occupies positions 0–1
        /// and ChOffSet positions 3–4 as two-bit fields, the booleans sit at 2 and 5 to 10, and
        /// positions 11 to 15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray array = new ByteArray();

            // BitArray(byte[]) maps bit 0 of the byte to index 0, so index 1 is taken first to
            // place the higher bit at the lower position. For example, ChMode 2 (binary 10) gives
            // positions 0, 1 = true, false. Convert.ToByte throws for values outside 0 to 255, and
            // values above 3 lose their higher bits here.
            BitArray bits = new BitArray(16, false)
            {
                // ChMode
                [0] = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChMode) })[1],
                [1] = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChMode) })[0],
                // LineaTableEnabled
                [2] = inSensor.ChConfig.LineaTableEnabled,
                // ChOffSet
                [3] = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) })[1],
                [4] = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) })[0],
                // MaxMinEnabled
                [5] = inSensor.ChConfig.MaxMinEnabled,
                // PercentMode
                [6] = inSensor.ChConfig.PercentMode,
                // PuSel
                [7] = inSensor.ChConfig.PuSel,
                // DigitalInverted
                [8] = inSensor.ChConfig.DigitalInverted,
                // DigitalFilter_EN
                [9] = inSensor.ChConfig.DigitalFilter_EN,
                // Calibrated
                [10] = inSensor.ChConfig.Calibrated,
            };

            byte[] u = BitMisc.FromReverseBitArray(bits);
            array.Add(u);

            return array;
        }

        /// <summary>
        /// Writes the linearization table as two parallel arrays, all tensions first and then all
        /// values, rather than as interleaved pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray array = new ByteArray();

            // Convert.ToUInt16 throws for a negative or too-large Tension, and Convert.ToInt16
            // throws for a Value outside the short range; either happens before any resize.
            ushort[] a = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] b = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads with zeros or truncates, so both arrays always hold exactly
            // IN_SENSOR_SIZE elements. With 3 entries, everything after the third element is zero
            // in both arrays. Entries past IN_SENSOR_SIZE are dropped without error, and
            // LineaTableSize is written separately without being checked against this.
            Array.Resize(ref a, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref b, InSensorLineaTable.IN_SENSOR_SIZE);

            array.Add(a);
            array.Add(b);

            return array;
        }

        /// <summary>
        /// Writes the interface settings: the flags word first, then scalar settings, then each
        /// main dash item, then the remaining units. No item count is written, so the position of
        /// DemoTime and of every field after it shifts with DashItems.Length.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray array = new ByteArray();
            array.Add(InterfaceFlags_GetBuffer());
            // Each scalar setting, including the unit selectors, is narrowed with Convert.ToInt16.
            // This throws OverflowException for values outside the short range rather than
            // truncating them.
            array.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            array.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            array.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            array.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));

            array.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));

            array.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));

            array.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // Items are appended whole via DashItem_GetBuffer in array order. A null array or a
            // null element throws NullReferenceException here, before later fields are written.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
            {
                array.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            }

            array.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));

            // FuelFlowUnit is passed with a width of 4, unlike the sensor text fields.
            array.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));

            array.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitCapacity));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitPower));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitTorque));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitConsumption));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitDensity));
            return array;
        }

        /// <summary>
        /// Packs the interface flags into a 32-position word. The multi-bit modes are spread high
        /// bit first: BuzzerMode over 0–1, BackLightMode over 9–11, DragGame_Mode over 14–16 and
        /// Dash_ScrOnRechargeIdx over 20–21. Positions 2, 3 and 23 to 31 stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray bits = new BitArray(32, false);

            // BuzzerMode keeps only its low two bits. A mode of 1 gives positions 0, 1 = false,
            // true, and a mode of 5 gives the same result, since bit 2 is dropped.
            bits.Set(0, new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) })[1]);
            bits.Set(1, new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) })[0]);

            bits.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bits.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bits.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bits.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bits.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // BackLightMode takes three bits, so a mode of 4 (binary 100) sets position 9 only;
            // modes above 7 lose their higher bits. Each line builds its own BitArray from the
            // same value, so the three lines do not depend on one another.
            bits.Set(9, new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) })[2]);
            bits.Set(10, new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) })[1]);
            bits.Set(11, new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) })[0]);

            bits.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            bits.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            // DragGame_Mode and Dash_ScrOnRechargeIdx are read with BitMisc.GetBit instead of a
            // BitArray, using the same descending index order as the other multi-bit fields.
            bits.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            bits.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            bits.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));

            bits.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);
            bits.Set(18, Ajuste.Interface.InterfaceFlags.Dash_MainBar);
            bits.Set(19, Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge);
            bits.Set(20, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx, 1));
            bits.Set(21, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx, 0));
            bits.Set(22, Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge);

            byte[] u = BitMisc.FromReverseBitArray(bits);
            array.Add(u);

            return array;
        }

        /// <summary>
        /// Writes one dash item as eleven 16-bit values. Row, Column, ExibMin, ExibMax, AlarmMin,
        /// AlarmMax and CautionValue are signed, while ComponentType, DashItem, the zero word and
        /// AlarmType are unsigned. Each Convert call throws OverflowException if its value does not
        /// fit.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray array = new ByteArray();

            array.Add(Convert.ToInt16(interfaceDashItem.Row));
            array.Add(Convert.ToInt16(interfaceDashItem.Column));
            array.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            array.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero fills the slot between DashItem and ExibMin, keeping ExibMin and the
            // fields after it at the same positions in every item.
            array.Add(Convert.ToUInt16(0));
            array.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            array.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            array.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            array.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            array.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            array.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return array;
        }

        /// <summary>
        /// Writes the first secondary dash screen's items with the same per-item encoding as the
        /// main dash, back to back with no count. The catch rethrows, so any error still reaches
        /// the caller and no partial buffer is returned.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray array = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                {
                    array.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return array;
        }

        #endregion [ IOSensors ]
    }
}
