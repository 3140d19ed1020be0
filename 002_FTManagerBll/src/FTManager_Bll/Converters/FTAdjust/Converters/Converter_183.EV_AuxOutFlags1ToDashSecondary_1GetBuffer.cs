/*
 * Serializes the adjustment configuration held in Ajuste into byte buffers, with one private
 * builder per block: EV auxiliary output flags, the alert enable, action and output masks, input
 * and output sensor records, interface settings and dash item lists. Flag blocks are built by
 * setting positions in a fixed-size BitArray from configuration values and passing the array to
 * BitMisc.FromReverseBitArray. Record blocks append converted values to a ByteArray one after
 * another, so the order of Add calls in each method is the block's layout. Builders nest:
 * InSensorGetBuffer embeds ChConfig_GetBuffer and LineaTable_GetBuffer, and InterfaceGetBuffer
 * embeds InterfaceFlags_GetBuffer and one DashItem_GetBuffer per dash item.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using IOSensors = FTManager_Bll.FTAdjust.IOSensors;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {

        /// <summary>
        /// Packs twenty-eight EV auxiliary output settings into positions 0 to 27 of a 64-position
        /// BitArray. Positions 28 to 63 stay false, so the packed size follows the 64 positions and
        /// not the number of flags. Moving a Set to another index changes which position carries
        /// that setting in the output.
        /// </summary>
        private ByteArray EV_AuxOutFlags1_GetBuffer()
        {
            ByteArray bArray = new ByteArray();
            // The array starts all false, so only the positions set explicitly below carry
            // configuration.
            BitArray eV_AuxOutFlags1Array = new BitArray(64, false);


            // BitArray.Set takes a bool, so positions 0 to 24 and 27 each hold one boolean setting
            // directly.
            eV_AuxOutFlags1Array.Set(0,
                 Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput);
            eV_AuxOutFlags1Array.Set(1,
                 Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output);
            eV_AuxOutFlags1Array.Set(2,
                 Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput);
            eV_AuxOutFlags1Array.Set(3,
                 Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput);
            eV_AuxOutFlags1Array.Set(4,
                 Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput);
            eV_AuxOutFlags1Array.Set(5,
                 Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput);
            eV_AuxOutFlags1Array.Set(6,
                 Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput);
            eV_AuxOutFlags1Array.Set(7,
                 Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput);
            eV_AuxOutFlags1Array.Set(8,
                 Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput);
            eV_AuxOutFlags1Array.Set(9,
                 Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput);
            eV_AuxOutFlags1Array.Set(10,
                 Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump);
            eV_AuxOutFlags1Array.Set(11,
                 Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN);
            eV_AuxOutFlags1Array.Set(12,
                 Ajuste.Config.EV_AuxOutFlags1.Signalization_EN);
            eV_AuxOutFlags1Array.Set(13,
                 Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN);
            eV_AuxOutFlags1Array.Set(14,
                 Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS);
            eV_AuxOutFlags1Array.Set(15,
                 Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG);
            eV_AuxOutFlags1Array.Set(16,
                 Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput);
            eV_AuxOutFlags1Array.Set(17,
                 Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput);
            eV_AuxOutFlags1Array.Set(18,
                 Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput);
            eV_AuxOutFlags1Array.Set(19,
                 Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN);
            eV_AuxOutFlags1Array.Set(20,
                 Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN);
            eV_AuxOutFlags1Array.Set(21,
                 Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN);
            eV_AuxOutFlags1Array.Set(22,
                 Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN);
            eV_AuxOutFlags1Array.Set(23,
                 Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN);
            eV_AuxOutFlags1Array.Set(24,
                 Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN);
            // EV_InverterOnMode is split across two positions, with the helper's bit 1 at position
            // 25 and bit 0 at position 26. The higher bit therefore lands at the lower index,
            // which is the order used for every multi-bit field in this class.
            eV_AuxOutFlags1Array.Set(25,
                 BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode, 1));
            eV_AuxOutFlags1Array.Set(26,
                 BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode, 0));
            eV_AuxOutFlags1Array.Set(27,
                 Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv);


            // FromReverseBitArray turns the positions into the bytes that are appended. The
            // bit-to-byte order is decided in that helper, so the indices above only have meaning
            // together with it.
            byte[] AuxOutFlags1Array = BitMisc.FromReverseBitArray(eV_AuxOutFlags1Array);
            bArray.Add(AuxOutFlags1Array);
            return bArray;
        }


        /// <summary>
        /// Builds the 32-position alert enable mask, with peripheral alerts at 0-1, BMS at 6-14,
        /// OBC at 15-19 and inverter at 21-28. Positions 2-5, 20 and 29-31 are never set and stay
        /// false. EV_AlertOutput_GetBuffer uses the same position map, so an alert added here needs
        /// the same index there.
        /// </summary>
        private ByteArray EV_AlertEnable_GetBuffer()
        {
            ByteArray bArray = new ByteArray();

            BitArray eV_AlertEnableBitArray = new BitArray(32, false);

            //PERIFERICOS
            eV_AlertEnableBitArray.Set(0,
                Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress);

            eV_AlertEnableBitArray.Set(1,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault);

            // BMS

            eV_AlertEnableBitArray.Set(6,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot);

            eV_AlertEnableBitArray.Set(7,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage);

            eV_AlertEnableBitArray.Set(8,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage);

            eV_AlertEnableBitArray.Set(9,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL);

            eV_AlertEnableBitArray.Set(10,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL);

            eV_AlertEnableBitArray.Set(11,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication);

            eV_AlertEnableBitArray.Set(12,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation);

            eV_AlertEnableBitArray.Set(13,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence);

            eV_AlertEnableBitArray.Set(14,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock);


            //OBC

            eV_AlertEnableBitArray.Set(15,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot);

            eV_AlertEnableBitArray.Set(16,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError);

            eV_AlertEnableBitArray.Set(17,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication);

            eV_AlertEnableBitArray.Set(18,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError);

            eV_AlertEnableBitArray.Set(19,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState);


            //INVERTER

            eV_AlertEnableBitArray.Set(21,
                Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp);

            eV_AlertEnableBitArray.Set(22,
                Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp);

            eV_AlertEnableBitArray.Set(23,
                Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage);

            eV_AlertEnableBitArray.Set(24,
                Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage);

            eV_AlertEnableBitArray.Set(25,
                Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent);

            eV_AlertEnableBitArray.Set(26,
                Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault);

            eV_AlertEnableBitArray.Set(27,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication);
            
            eV_AlertEnableBitArray.Set(28,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate);

            byte[] evAlertEnableBitArray = BitMisc.FromReverseBitArray(eV_AlertEnableBitArray);
            bArray.Add(evAlertEnableBitArray);
            return bArray;
        }

        /// <summary>
        /// Builds the alert action mask, where each alert takes a three-bit action code instead of
        /// a single flag. Each code is converted with Convert.ToInt16, which throws
        /// OverflowException outside the Int16 range. It is then wrapped in a one-element int array
        /// and read through BitArray, whose index 0 is the least significant bit. Bits 2, 1 and 0
        /// go to three ascending positions, most significant first, and any higher bits are
        /// dropped.
        /// </summary>
        private ByteArray EV_AlertActionsFlags_GetBuffer()
        {
            ByteArray bArray = new ByteArray();

            // SIZE_BITS must be at least 85 because the highest position set below is 84. A
            // smaller size makes BitArray.Set throw ArgumentOutOfRangeException.
            BitArray alertActionsFlags_BitArray = new BitArray(EV_AlertActionsFlagsType.SIZE_BITS, false);

            //PERIFERICOS

            BitArray brakeBoostHiPressBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress) });
            // Code 3 is binary 011, so [2] is false, [1] is true and [0] is true, and positions 0,
            // 1, 2 become false, true, true. Code 5 (101) gives true, false, true. A code of -1
            // sign-extends to all ones and sets all three positions true.
            alertActionsFlags_BitArray.Set(0, brakeBoostHiPressBitArray[2]);
            alertActionsFlags_BitArray.Set(1, brakeBoostHiPressBitArray[1]);
            alertActionsFlags_BitArray.Set(2, brakeBoostHiPressBitArray[0]);

            BitArray brakeBoostCompressorFaultBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault) });
            alertActionsFlags_BitArray.Set(3, brakeBoostCompressorFaultBitArray[2]);
            alertActionsFlags_BitArray.Set(4, brakeBoostCompressorFaultBitArray[1]);
            alertActionsFlags_BitArray.Set(5, brakeBoostCompressorFaultBitArray[0]);

            //BMS

            BitArray bms_PackTooHotBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot) });
            // BMS codes start at position 12, so positions 6 to 11, between the peripheral and BMS
            // groups, stay false.
            alertActionsFlags_BitArray.Set(12, bms_PackTooHotBitArray[2]);
            alertActionsFlags_BitArray.Set(13, bms_PackTooHotBitArray[1]);
            alertActionsFlags_BitArray.Set(14, bms_PackTooHotBitArray[0]);

            BitArray bms_CellOverVoltageBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage) });
            alertActionsFlags_BitArray.Set(15, bms_CellOverVoltageBitArray[2]);
            alertActionsFlags_BitArray.Set(16, bms_CellOverVoltageBitArray[1]);
            alertActionsFlags_BitArray.Set(17, bms_CellOverVoltageBitArray[0]);

            BitArray bms_CellUnderVoltageBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage) });
            alertActionsFlags_BitArray.Set(18, bms_CellUnderVoltageBitArray[2]);
            alertActionsFlags_BitArray.Set(19, bms_CellUnderVoltageBitArray[1]);
            alertActionsFlags_BitArray.Set(20, bms_CellUnderVoltageBitArray[0]);

            BitArray bms_HighCurrentCCLBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL) });
            alertActionsFlags_BitArray.Set(21, bms_HighCurrentCCLBitArray[2]);
            alertActionsFlags_BitArray.Set(22, bms_HighCurrentCCLBitArray[1]);
            alertActionsFlags_BitArray.Set(23, bms_HighCurrentCCLBitArray[0]);

            BitArray bms_HighCurrentDCLBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL) });
            alertActionsFlags_BitArray.Set(24, bms_HighCurrentDCLBitArray[2]);
            alertActionsFlags_BitArray.Set(25, bms_HighCurrentDCLBitArray[1]);
            alertActionsFlags_BitArray.Set(26, bms_HighCurrentDCLBitArray[0]);

            BitArray bms_ComunicationBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication) });
            alertActionsFlags_BitArray.Set(27, bms_ComunicationBitArray[2]);
            alertActionsFlags_BitArray.Set(28, bms_ComunicationBitArray[1]);
            alertActionsFlags_BitArray.Set(29, bms_ComunicationBitArray[0]);

            BitArray bms_IsolationBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation) });
            // The first six BMS codes fill positions 12 to 29. Positions 30 and 31 are skipped,
            // and the isolation code starts at 32.
            alertActionsFlags_BitArray.Set(32, bms_IsolationBitArray[2]);
            alertActionsFlags_BitArray.Set(33, bms_IsolationBitArray[1]);
            alertActionsFlags_BitArray.Set(34, bms_IsolationBitArray[0]);

            BitArray bms_CellHighResistenceBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence) });
            alertActionsFlags_BitArray.Set(35, bms_CellHighResistenceBitArray[2]);
            alertActionsFlags_BitArray.Set(36, bms_CellHighResistenceBitArray[1]);
            alertActionsFlags_BitArray.Set(37, bms_CellHighResistenceBitArray[0]);

            BitArray bms_InterlockBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock) });
            alertActionsFlags_BitArray.Set(38, bms_InterlockBitArray[2]);
            alertActionsFlags_BitArray.Set(39, bms_InterlockBitArray[1]);
            alertActionsFlags_BitArray.Set(40, bms_InterlockBitArray[0]);

            //OBC

            BitArray obc_PackTooHotBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot) });
            alertActionsFlags_BitArray.Set(41, obc_PackTooHotBitArray[2]);
            alertActionsFlags_BitArray.Set(42, obc_PackTooHotBitArray[1]);
            alertActionsFlags_BitArray.Set(43, obc_PackTooHotBitArray[0]);

            BitArray obc_InVoltageErrorBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError) });
            alertActionsFlags_BitArray.Set(44, obc_InVoltageErrorBitArray[2]);
            alertActionsFlags_BitArray.Set(45, obc_InVoltageErrorBitArray[1]);
            alertActionsFlags_BitArray.Set(46, obc_InVoltageErrorBitArray[0]);

            BitArray obc_ComunicationBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication) });
            alertActionsFlags_BitArray.Set(47, obc_ComunicationBitArray[2]);
            alertActionsFlags_BitArray.Set(48, obc_ComunicationBitArray[1]);
            alertActionsFlags_BitArray.Set(49, obc_ComunicationBitArray[0]);

            BitArray obc_HardwareErrorBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError) });
            alertActionsFlags_BitArray.Set(50, obc_HardwareErrorBitArray[2]);
            alertActionsFlags_BitArray.Set(51, obc_HardwareErrorBitArray[1]);
            alertActionsFlags_BitArray.Set(52, obc_HardwareErrorBitArray[0]);

            BitArray obc_InitStateBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState) });
            alertActionsFlags_BitArray.Set(53, obc_InitStateBitArray[2]);
            alertActionsFlags_BitArray.Set(54, obc_InitStateBitArray[1]);
            alertActionsFlags_BitArray.Set(55, obc_InitStateBitArray[0]);

            //INVERTER

            BitArray inv_MotorOverTempBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp) });
            // Inverter codes start at 59, leaving positions 56 to 58 false. Motor over-temperature
            // takes 59 to 61, and positions 62 and 63 are skipped before the next code at 64.
            alertActionsFlags_BitArray.Set(59, inv_MotorOverTempBitArray[2]);
            alertActionsFlags_BitArray.Set(60, inv_MotorOverTempBitArray[1]);
            alertActionsFlags_BitArray.Set(61, inv_MotorOverTempBitArray[0]);

            BitArray inv_OverTemp_BitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp) });
            alertActionsFlags_BitArray.Set(64, inv_OverTemp_BitArray[2]);
            alertActionsFlags_BitArray.Set(65, inv_OverTemp_BitArray[1]);
            alertActionsFlags_BitArray.Set(66, inv_OverTemp_BitArray[0]);

            BitArray inv_OverVoltageBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage) });
            alertActionsFlags_BitArray.Set(67, inv_OverVoltageBitArray[2]);
            alertActionsFlags_BitArray.Set(68, inv_OverVoltageBitArray[1]);
            alertActionsFlags_BitArray.Set(69, inv_OverVoltageBitArray[0]);

            BitArray inv_UnderVoltageBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage) });
            alertActionsFlags_BitArray.Set(70, inv_UnderVoltageBitArray[2]);
            alertActionsFlags_BitArray.Set(71, inv_UnderVoltageBitArray[1]);
            alertActionsFlags_BitArray.Set(72, inv_UnderVoltageBitArray[0]);

            BitArray inv_OverCurrentBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent) });
            alertActionsFlags_BitArray.Set(73, inv_OverCurrentBitArray[2]);
            alertActionsFlags_BitArray.Set(74, inv_OverCurrentBitArray[1]);
            alertActionsFlags_BitArray.Set(75, inv_OverCurrentBitArray[0]);

            BitArray inv_EncoderFaultBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault) });
            alertActionsFlags_BitArray.Set(76, inv_EncoderFaultBitArray[2]);
            alertActionsFlags_BitArray.Set(77, inv_EncoderFaultBitArray[1]);
            alertActionsFlags_BitArray.Set(78, inv_EncoderFaultBitArray[0]);

            BitArray inv_ComunicationBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication) });
            alertActionsFlags_BitArray.Set(79, inv_ComunicationBitArray[2]);
            alertActionsFlags_BitArray.Set(80, inv_ComunicationBitArray[1]);
            alertActionsFlags_BitArray.Set(81, inv_ComunicationBitArray[0]);

            BitArray inv_DerateBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate) });
            alertActionsFlags_BitArray.Set(82, inv_DerateBitArray[2]);
            alertActionsFlags_BitArray.Set(83, inv_DerateBitArray[1]);
            alertActionsFlags_BitArray.Set(84, inv_DerateBitArray[0]);

            
            // Positions not assigned above stay false in the packed bytes, including any beyond 84
            // when SIZE_BITS is larger.
            byte[] evAlertActionsFlagsArray = BitMisc.FromReverseBitArray(alertActionsFlags_BitArray);
            bArray.Add(evAlertActionsFlagsArray);

            return bArray;
        }

        /// <summary>
        /// Builds the 32-position alert output mask with exactly the position map of
        /// EV_AlertEnable_GetBuffer, reading EV_AlertOutputFlags instead of EV_AlertEnabledFlags.
        /// Positions 2-5, 20 and 29-31 stay false.
        /// </summary>
        private ByteArray EV_AlertOutput_GetBuffer()
        {
            ByteArray bArray = new ByteArray();
            BitArray eV_AlertOutputBitArray = new BitArray(32, false);

            //PERIFERICOS
            eV_AlertOutputBitArray.Set(0,
                  Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress);

            eV_AlertOutputBitArray.Set(1,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault);

            // BMS

            eV_AlertOutputBitArray.Set(6,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot);

            eV_AlertOutputBitArray.Set(7,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage);

            eV_AlertOutputBitArray.Set(8,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage);

            eV_AlertOutputBitArray.Set(9,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL);

            eV_AlertOutputBitArray.Set(10,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL);

            eV_AlertOutputBitArray.Set(11,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication);

            eV_AlertOutputBitArray.Set(12,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation);

            eV_AlertOutputBitArray.Set(13,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence);

            eV_AlertOutputBitArray.Set(14,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock);


            //OBC

            eV_AlertOutputBitArray.Set(15,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot);

            eV_AlertOutputBitArray.Set(16,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError);

            eV_AlertOutputBitArray.Set(17,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication);

            eV_AlertOutputBitArray.Set(18,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError);

            eV_AlertOutputBitArray.Set(19,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState);


            //INVERTER

            eV_AlertOutputBitArray.Set(21,
                Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp);

            eV_AlertOutputBitArray.Set(22,
                Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp);

            eV_AlertOutputBitArray.Set(23,
                Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage);

            eV_AlertOutputBitArray.Set(24,
                Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage);

            eV_AlertOutputBitArray.Set(25,
                Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent);

            eV_AlertOutputBitArray.Set(26,
                Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault);

            eV_AlertOutputBitArray.Set(27,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication);

            eV_AlertOutputBitArray.Set(28,
                 Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate);

            byte[] evAlertOutputBitBitArray = BitMisc.FromReverseBitArray(eV_AlertOutputBitArray);
            bArray.Add(evAlertOutputBitBitArray);

            return bArray;
        }

        /// <summary>
        /// Writes an output sensor record: function and mode as unsigned 16-bit values, then
        /// PWMTimeBase passed straight to ByteArray.Add. The width of PWMTimeBase therefore follows
        /// its own type and the Add overload chosen for it. Convert.ToUInt16 throws
        /// OverflowException on negative or too-large values.
        /// </summary>
        private ByteArray OutSensorGetBuffer(IOSensors.OUT.OutSensor outSensor, string name)
        {
            ByteArray bArray = new ByteArray();
            bArray.Add(Convert.ToUInt16(outSensor.OutputFunction));
            bArray.Add(Convert.ToUInt16(outSensor.OutputMode));
            bArray.Add((outSensor.PWMTimeBase));
            return bArray;
        }

        /// <summary>
        /// Writes one input sensor record field by field, and the Add order is the record layout.
        /// The channel-config word sits right after the offset, and the linearization table sits
        /// after the limits, both inside the record rather than at its end.
        /// </summary>
        private ByteArray InSensorGetBuffer(IOSensors.IN.InSensor inSensor, string name)
        {
            ByteArray bArray = new ByteArray();

            // A table size of 0 is replaced by 1 on the sensor object itself before anything is
            // written. The caller's InSensor is therefore changed, and the size written below is
            // never 0.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            bArray.Add(Convert.ToUInt16(inSensor.SensorType));
            bArray.Add(Convert.ToUInt16(inSensor.MeasureType));
            bArray.Add(Convert.ToInt16(inSensor.OffSet));
            bArray.Add(ChConfig_GetBuffer(inSensor));
            bArray.Add(Convert.ToInt16(inSensor.Maximum));
            bArray.Add(Convert.ToInt16(inSensor.Minimum));
            // The table is written before its size and always at its full fixed capacity, so
            // LineaTableSize only tells the reader how many of those entries are in use.
            bArray.Add(LineaTable_GetBuffer(inSensor));
            bArray.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // AvrgPoints and DeltaPercentSamples take one byte each, and Convert.ToByte throws
            // OverflowException outside 0 to 255.
            bArray.Add(Convert.ToByte(inSensor.AvrgPoints));
            bArray.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            bArray.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            bArray.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            bArray.Add(Convert.ToUInt16(inSensor.FreqMult));
            bArray.Add(Convert.ToUInt16(inSensor.FreqDiv));
            bArray.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The text fields are fixed at 3, 21 and 8 bytes by Strings.ToFixedArrayBytes, so the
            // record length does not depend on the string lengths.
            bArray.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            bArray.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            bArray.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            bArray.Add(Convert.ToUInt16(inSensor.SensorDivider));
            bArray.Add(Convert.ToInt16((inSensor.DigFilterFc)));
            // The filter Q is stored in hundredths, so 0.75 / 0.01 gives 75. Convert.ToInt16 on a
            // double rounds to the nearest integer, which turns 0.29 / 0.01 = 28.999999999999996
            // into 29. Midpoints go to the even neighbor, and any Q above 327.67 overflows.
            bArray.Add(Convert.ToInt16((inSensor.DigFilterQ / 0.01)));
            bArray.Add(Convert.ToInt16((inSensor.CalibrationConstant)));
            // Vago_01 is added without conversion, so its width depends on its declared type and
            // the Add overload chosen for it.
            bArray.Add((inSensor.Vago_01));

            return bArray;
        }

        /// <summary>
        /// Packs the channel configuration into a 16-position word: two-bit ChMode at 0-1,
        /// LineaTableEnabled at 2, two-bit ChOffSet at 3-4, and single flags at 5-10. Positions 11
        /// to 15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(IOSensors.IN.InSensor inSensor)
        {
            ByteArray bArray = new ByteArray();
            BitArray ChConfigBitArray = new BitArray(16, false);

            // Convert.ToByte throws OverflowException for a mode outside 0 to 255. BitArray over a
            // byte array puts the least significant bit at index 0, so reading [1] then [0] writes
            // the high bit first. Mode 2 (binary 10) gives true at position 0 and false at
            // position 1.
            BitArray ChModeBitArray = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });

            ChConfigBitArray.Set(0, ChModeBitArray[1]);
            ChConfigBitArray.Set(1, ChModeBitArray[0]);
            ChConfigBitArray.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // Handled the same way as ChMode, so only bits 0 and 1 of ChOffSet reach the word.
            BitArray ChOffSetBitArray = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });

            ChConfigBitArray.Set(3, ChOffSetBitArray[1]);
            ChConfigBitArray.Set(4, ChOffSetBitArray[0]);
            ChConfigBitArray.Set(5, inSensor.ChConfig.MaxMinEnabled);
            ChConfigBitArray.Set(6, inSensor.ChConfig.PercentMode);
            ChConfigBitArray.Set(7, inSensor.ChConfig.PuSel);
            ChConfigBitArray.Set(8, inSensor.ChConfig.DigitalInverted);
            ChConfigBitArray.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            ChConfigBitArray.Set(10, inSensor.ChConfig.Calibrated);

            byte[] chConfigArray = BitMisc.FromReverseBitArray(ChConfigBitArray);
            bArray.Add(chConfigArray);
            return bArray;

        }

        /// <summary>
        /// Writes the linearization table as two blocks, all tension points as unsigned 16-bit
        /// values followed by all value points as signed 16-bit values, not as interleaved pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(IOSensors.IN.InSensor inSensor)
        {

            ByteArray bArray = new ByteArray();

            // Convert.ToUInt16 throws OverflowException for a tension below 0 or above 65535, and
            // Convert.ToInt16 for a value outside -32768 to 32767. Floating-point inputs would be
            // rounded to the nearest integer.
            ushort[] tensionArray = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] valueArray = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();
            // Array.Resize fixes both arrays at IN_SENSOR_SIZE, padding a shorter table with zeros
            // and cutting the last entries from a longer one, so the block size never depends on
            // the table's count. If IN_SENSOR_SIZE were 10 and the table held three points, seven
            // zero tensions and seven zero values would follow the real ones.
            Array.Resize(ref tensionArray, IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref valueArray, IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);

            bArray.Add(tensionArray);
            bArray.Add(valueArray);


            return bArray;
        }


        /// <summary>
        /// Writes the interface settings block in this order: the packed flags word, ten 16-bit
        /// settings, one record per main dash item, demo time, the four-byte fuel flow unit, then
        /// the dash quantity and six unit selectors. Each numeric value goes through
        /// Convert.ToInt16, which throws OverflowException outside -32768 to 32767.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray bArray = new ByteArray();

            // The flags word comes first, and its length is fixed by the 32 positions packed in
            // InterfaceFlags_GetBuffer.
            bArray.Add(InterfaceFlags_GetBuffer());
            bArray.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            bArray.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            bArray.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            bArray.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            bArray.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            bArray.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            bArray.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            bArray.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            bArray.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            bArray.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // The number of dash records follows DashItems.Length, so every field written after
            // the loop moves when that array changes length. Dash_Qtty is written separately later
            // and is not taken from this count.
            for(int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                bArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            bArray.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));

            bArray.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));

            bArray.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            bArray.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            bArray.Add(Convert.ToInt16(Ajuste.Interface.UnitCapacity));
            bArray.Add(Convert.ToInt16(Ajuste.Interface.UnitPower));
            bArray.Add(Convert.ToInt16(Ajuste.Interface.UnitTorque));
            bArray.Add(Convert.ToInt16(Ajuste.Interface.UnitConsumption));
            bArray.Add(Convert.ToInt16(Ajuste.Interface.UnitDensity));

            return bArray;
        }

        /// <summary>
        /// Packs interface flags into 32 positions. These hold two-bit BuzzerMode at 0-1, single
        /// flags at 4-8, three-bit BackLightMode at 9-11, two switch inversions at 12-13, three-bit
        /// DragGame_Mode at 14-16, dash flags at 17-19, the two-bit recharge screen index at 20-21
        /// and the charge lock at 22. Positions 2-3 and 23-31 stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer() 
        {
            ByteArray bArray = new ByteArray();
            BitArray flagsBitArray = new BitArray(32, false);

            // As with the alert codes, the mode goes through Convert.ToInt16 into an int-based
            // BitArray whose index 0 is the least significant bit, and only the low two bits
            // survive. BuzzerMode 6 (binary 110) therefore encodes like 2, as true at position 0
            // and false at position 1.
            BitArray BuzzerModeBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });

            flagsBitArray.Set(0, BuzzerModeBitArray[1]);
            flagsBitArray.Set(1, BuzzerModeBitArray[0]);
            flagsBitArray.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            flagsBitArray.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            flagsBitArray.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            flagsBitArray.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            flagsBitArray.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // Three bits are written here, high bit first, so BackLightMode 4 (binary 100) gives
            // true, false, false at positions 9, 10 and 11.
            BitArray BackLightModeBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });

            flagsBitArray.Set(9, BackLightModeBitArray[2]);
            flagsBitArray.Set(10, BackLightModeBitArray[1]);
            flagsBitArray.Set(11, BackLightModeBitArray[0]);
            flagsBitArray.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            flagsBitArray.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);
            // DragGame_Mode is split with BitMisc.GetBit at indices 2, 1 and 0, filling positions
            // 14 to 16 in the same high-first order as the BitArray-based fields.
            flagsBitArray.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            flagsBitArray.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            flagsBitArray.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));
            flagsBitArray.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);
            flagsBitArray.Set(18, Ajuste.Interface.InterfaceFlags.Dash_MainBar);

            flagsBitArray.Set(19, Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge);
            flagsBitArray.Set(20, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx, 1));
            flagsBitArray.Set(21, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx, 0));

            flagsBitArray.Set(22, Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge);

            byte[] flagsArray = BitMisc.FromReverseBitArray(flagsBitArray);
            bArray.Add(flagsArray);

            return bArray;
        }

        /// <summary>
        /// Writes one dash item as eleven 16-bit values. Row, column, display limits, alarm limits
        /// and caution value are signed, while component type, item id and alarm type are unsigned.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {

            ByteArray bArray = new ByteArray();

            bArray.Add(Convert.ToInt16(interfaceDashItem.Row));
            bArray.Add(Convert.ToInt16(interfaceDashItem.Column));
            bArray.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            bArray.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // The fifth word is always 0 whatever the item holds, which keeps the record at eleven
            // words and the later fields at their offsets.
            bArray.Add(Convert.ToUInt16(0));
            bArray.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            bArray.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            bArray.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            bArray.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            bArray.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            bArray.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return bArray;

        }



        /// <summary>
        /// Writes one dash item record per entry of DashItems_Secondary_1 in the same layout as the
        /// main dash list, with no flags or trailing settings. The catch rethrows, so a conversion
        /// failure in any item stops the method and no partial buffer is returned.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray bArray = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    bArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return bArray;
        }
    }
}
