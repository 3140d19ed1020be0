/*
 * Serialises EV flag groups read from Ajuste.Config, and single input and output sensor
 * definitions, into ByteArray buffers for Converter_184. Each flag method packs booleans into a
 * zero-filled BitArray of 16, 32 or 64 positions, or SIZE_BITS positions for the alert actions. It
 * passes that array to BitMisc.FromReverseBitArray and returns the result wrapped in a new
 * ByteArray, so any position that is never set stays zero. The alert enable and alert output masks
 * share one bit layout, while the alert actions hold a 3-bit code for each alert. The sensor
 * methods append fields in a fixed order, and the input sensor method writes LineaTableSize back
 * to the sensor it is given.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {

        /// <summary>
        /// Packs the UTV map enables into a 32-bit mask. Bits 0–8 hold the nine torque inputs and
        /// bits 9–18 the ten regen inputs; regen adds brake pressure at 18. Bit 19 is
        /// Torque_Regen_En, and bits 20–31 are never written.
        /// </summary>
        private ByteArray UTVMaps_GetBuffer()
        {
            var buffer = new ByteArray();
            // The array length fixes the width handed to FromReverseBitArray, and false fill means
            // any position without a Set call comes out as zero.
            var bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En);
            bitArray.Set(1, Ajuste.Config.EV_UTVMaps.Torque_RPM_En);
            bitArray.Set(2, Ajuste.Config.EV_UTVMaps.Torque_Speed_En);
            bitArray.Set(3, Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En);
            bitArray.Set(4, Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En);
            bitArray.Set(5, Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En);
            bitArray.Set(6, Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En);
            bitArray.Set(7, Ajuste.Config.EV_UTVMaps.Torque_TempInv_En);
            bitArray.Set(8, Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En);
            bitArray.Set(9, Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En);
            bitArray.Set(10, Ajuste.Config.EV_UTVMaps.Regen_RPM_En);
            bitArray.Set(11, Ajuste.Config.EV_UTVMaps.Regen_Speed_En);
            bitArray.Set(12, Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En);
            bitArray.Set(13, Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En);
            bitArray.Set(14, Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En);
            bitArray.Set(15, Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En);
            bitArray.Set(16, Ajuste.Config.EV_UTVMaps.Regen_TempInv_En);
            bitArray.Set(17, Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En);
            bitArray.Set(18, Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En);
            bitArray.Set(19, Ajuste.Config.EV_UTVMaps.Torque_Regen_En);
            // Every method here ends with this same conversion, so each index is a fixed position
            // in the output. Renumbering an existing Set call changes what that position means, so
            // a new flag should take a free index instead.
            var buff = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(buff);
            return buffer;
        }

        /// <summary>
        /// The DC/DC flags occupy bits 0–4 of a 16-bit mask, and the other eleven bits are always
        /// zero.
        /// </summary>
        private ByteArray EV_DCDCForceStates_GetBuffer()
        {
            var buffer = new ByteArray();
            var bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState);
            bitArray.Set(1, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState);
            bitArray.Set(2, Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN);
            bitArray.Set(3, Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock);
            bitArray.Set(4, Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady);
            var buff = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(buff);
            return buffer;
        }

        /// <summary>
        /// Only bits 0–3 are used, yet the mask is 32 bits wide, so this group produces a wider
        /// result than the 16-bit groups next to it.
        /// </summary>
        private ByteArray WaterPumpFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp);
            bitArray.Set(1, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp);
            bitArray.Set(2, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp);
            bitArray.Set(3, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter);
            var buff = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(buff);
            return buffer;
        }

        /// <summary>
        /// Input type goes in bit 0 and the force-active-on-pedal flag in bit 1 of a 16-bit mask.
        /// </summary>
        private ByteArray ServoBrakeFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType);
            bitArray.Set(1, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress);
            var buff = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(buff);
            return buffer;
        }

        /// <summary>
        /// Pedal control goes in bit 0 and regen control in bit 1. Both can be set at once, because
        /// nothing here makes them exclusive.
        /// </summary>
        private ByteArray BreakLightFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal);
            bitArray.Set(1, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen);
            var buff = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(buff);
            return buffer;
        }

        /// <summary>
        /// A single flag at bit 0, padded to 16 bits.
        /// </summary>
        private ByteArray TailLightFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.EV_TailLightFlags.TailLightControl);
            var buff = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(buff);
            return buffer;
        }


        /// <summary>
        /// Eight flags fill bits 0–7 of a 16-bit mask. The charge-off input enable (6) and its
        /// inversion (7) sit next to each other.
        /// </summary>
        private ByteArray EV_Flags_GetBuffer()
        {
            var buffer = new ByteArray();
            var bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.EV_Flags.EV_PowerShift_Enable);
            bitArray.Set(1, Ajuste.Config.EV_Flags.EV_CalcMetrics);
            bitArray.Set(2, Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En);
            bitArray.Set(3, Ajuste.Config.EV_Flags.EV_TorqueReverseSignal);
            bitArray.Set(4, Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En);
            bitArray.Set(5, Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En);
            bitArray.Set(6, Ajuste.Config.EV_Flags.EV_ChargeOffInput_En);
            bitArray.Set(7, Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv);
            var buff = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(buff);
            return buffer;
        }

        /// <summary>
        /// One display-enable bit per state occupies bits 0–3 of a 32-bit mask.
        /// </summary>
        private ByteArray EV_ScreenCfg_GetBuffer()
        {
            var buffer = new ByteArray();
            var bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState);
            bitArray.Set(1, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState);
            bitArray.Set(2, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState);
            bitArray.Set(3, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState);
            var buff = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(buff);
            return buffer;
        }

        /// <summary>
        /// Creeping enable, source and ramp-up mode take bits 0–2 of a 16-bit mask.
        /// </summary>
        private ByteArray EV_Creeping_Flags_GetBuffer()
        {
            var buffer = new ByteArray();
            var bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode);
            bitArray.Set(1, Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef);
            bitArray.Set(2, Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode);
            var buff = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(buff);
            return buffer;
        }

        /// <summary>
        /// Reverse control enable, source and speed-gated direction change take bits 0–2 of a
        /// 16-bit mask.
        /// </summary>
        private ByteArray EV_Reverse_Flags_GetBuffer()
        {
            var buffer = new ByteArray();
            var bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl);
            bitArray.Set(1, Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef);
            bitArray.Set(2, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange);
            var buff = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(buff);
            return buffer;
        }

        /// <summary>
        /// Builds a 64-bit mask. Bits 0–24 are single booleans, bits 25–26 hold the two-bit
        /// EV_InverterOnMode, bit 27 is the charge-lock inversion, and bits 28–63 stay zero.
        /// </summary>
        private ByteArray EV_AuxOutFlags1_GetBuffer()
        {
            var buffer = new ByteArray();
            var bitArray = new BitArray(64, false);
            bitArray.Set(0, Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput);
            bitArray.Set(1, Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output);
            bitArray.Set(2, Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput);
            bitArray.Set(3, Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput);
            bitArray.Set(4, Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput);
            bitArray.Set(5, Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput);
            bitArray.Set(6, Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput);
            bitArray.Set(7, Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput);
            bitArray.Set(8, Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput);
            bitArray.Set(9, Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput);
            bitArray.Set(10, Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump);
            bitArray.Set(11, Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN);
            bitArray.Set(12, Ajuste.Config.EV_AuxOutFlags1.Signalization_EN);
            bitArray.Set(13, Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN);
            bitArray.Set(14, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS);
            bitArray.Set(15, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG);
            bitArray.Set(16, Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput);
            bitArray.Set(17, Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput);
            bitArray.Set(18, Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput);
            bitArray.Set(19, Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN);
            bitArray.Set(20, Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN);
            bitArray.Set(21, Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN);
            bitArray.Set(22, Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN);
            bitArray.Set(23, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN);
            bitArray.Set(24, Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN);
            // The mode's higher bit goes to the lower index, the same order used for the alert
            // action codes. If GetBit reads bit n, a mode of 2 sets 25 and clears 26, and a mode
            // of 1 does the reverse.
            bitArray.Set(25, BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode, 1));
            bitArray.Set(26, BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode, 0));
            bitArray.Set(27, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv);
            var buff = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(buff);
            return buffer;
        }

        /// <summary>
        /// Builds the per-alert enable mask in 32 bits. Brake boost uses 0–1, BMS 6–14, OBC 15–19
        /// and inverter 21–28, while 2–5, 20 and 29–31 are always zero. EV_AlertOutput_GetBuffer
        /// uses the same indices, so keep the two in step when adding an alert.
        /// </summary>
        private ByteArray EV_AlertEnable_GetBuffer()
        {
            var buffer = new ByteArray();
            var bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress);
            bitArray.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault);

            // BMS alerts start at 6, which leaves positions 2–5 false.
            bitArray.Set(6, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot);
            bitArray.Set(7, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage);
            bitArray.Set(8, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage);
            bitArray.Set(9, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL);

            bitArray.Set(10, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL);
            bitArray.Set(11, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication);
            bitArray.Set(12, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation);
            bitArray.Set(13, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence);
            bitArray.Set(14, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock);

            bitArray.Set(15, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot);
            bitArray.Set(16, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError);
            bitArray.Set(17, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication);
            bitArray.Set(18, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError);
            bitArray.Set(19, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState);

            // Position 20 is skipped between the OBC and inverter groups.
            bitArray.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp);
            bitArray.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp);
            bitArray.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage);
            bitArray.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage);
            bitArray.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent);
            bitArray.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault);
            bitArray.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication);
            bitArray.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate);

            var buff = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(buff);
            return buffer;
        }

        /// <summary>
        /// Stores a 3-bit action code for each alert. No field crosses a multiple of 32. BMS
        /// communication ends at 29 and isolation starts at 32, and motor over-temperature ends at
        /// 61 while inverter over-temperature starts at 64. Positions 6–11, 30–31, 56–58 and 62–63
        /// stay zero.
        /// </summary>
        private ByteArray EV_AlertActionsFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            // SIZE_BITS must be at least 85, because the highest index written is 84. A smaller
            // length makes Set throw ArgumentOutOfRangeException.
            var bitArray = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.SIZE_BITS, false);
            //Brake boost sensor high pressure
            var bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress) });
            // BitArray built from an int puts the least significant bit at index 0, and these
            // three calls write the field most significant bit first. A code of 5 (101) gives
            // true, false, true at 0–2, and 6 (110) gives true, true, false. Only the low three
            // bits are read, so 8 encodes like 0. Convert.ToInt16 throws OverflowException outside
            // the short range, and -1 sets all three bits.
            bitArray.Set(0, bitArrayTMP[2]);
            bitArray.Set(1, bitArrayTMP[1]);
            bitArray.Set(2, bitArrayTMP[0]);

            //brake boost compressor fault
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault) });
            // The same order repeats for every alert: source bit 2 at the field's first index and
            // bit 0 at its last.
            bitArray.Set(3, bitArrayTMP[2]);
            bitArray.Set(4, bitArrayTMP[1]);
            bitArray.Set(5, bitArrayTMP[0]);

            //BMS pack too hot
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot) });
            // The jump from 5 to 12 leaves positions 6–11 false, room for two more 3-bit fields.
            bitArray.Set(12, bitArrayTMP[2]);
            bitArray.Set(13, bitArrayTMP[1]);
            bitArray.Set(14, bitArrayTMP[0]);

            //BMS cell over voltage
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage) });
            bitArray.Set(15, bitArrayTMP[2]);
            bitArray.Set(16, bitArrayTMP[1]);
            bitArray.Set(17, bitArrayTMP[0]);

            //BMS cell under voltage
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage) });
            bitArray.Set(18, bitArrayTMP[2]);
            bitArray.Set(19, bitArrayTMP[1]);
            bitArray.Set(20, bitArrayTMP[0]);

            //BMS high current CCL
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL) });
            bitArray.Set(21, bitArrayTMP[2]);
            bitArray.Set(22, bitArrayTMP[1]);
            bitArray.Set(23, bitArrayTMP[0]);

            //BMS high current DCL
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL) });
            bitArray.Set(24, bitArrayTMP[2]);
            bitArray.Set(25, bitArrayTMP[1]);
            bitArray.Set(26, bitArrayTMP[0]);

            //BMS Comunication
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication) });
            // This field ends at 29. Another field at 30 would straddle position 32, so the next
            // one moves past it.
            bitArray.Set(27, bitArrayTMP[2]);
            bitArray.Set(28, bitArrayTMP[1]);
            bitArray.Set(29, bitArrayTMP[0]);

            //BMS Isolation
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation) });
            // Isolation starts at 32 instead of 30, keeping the field inside the second 32-bit
            // word, and 30–31 stay false.
            bitArray.Set(32, bitArrayTMP[2]);
            bitArray.Set(33, bitArrayTMP[1]);
            bitArray.Set(34, bitArrayTMP[0]);

            //BMS cell highcesistence
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence) });
            bitArray.Set(35, bitArrayTMP[2]);
            bitArray.Set(36, bitArrayTMP[1]);
            bitArray.Set(37, bitArrayTMP[0]);

            //BMS interlock
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock) });
            bitArray.Set(38, bitArrayTMP[2]);
            bitArray.Set(39, bitArrayTMP[1]);
            bitArray.Set(40, bitArrayTMP[0]);

            //OBC pack too hot
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot) });
            bitArray.Set(41, bitArrayTMP[2]);
            bitArray.Set(42, bitArrayTMP[1]);
            bitArray.Set(43, bitArrayTMP[0]);

            //OBC Input Voltage Error
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError) });
            bitArray.Set(44, bitArrayTMP[2]);
            bitArray.Set(45, bitArrayTMP[1]);
            bitArray.Set(46, bitArrayTMP[0]);

            //OBC comunication
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication) });
            bitArray.Set(47, bitArrayTMP[2]);
            bitArray.Set(48, bitArrayTMP[1]);
            bitArray.Set(49, bitArrayTMP[0]);

            //OBC Hardware error
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError) });
            bitArray.Set(50, bitArrayTMP[2]);
            bitArray.Set(51, bitArrayTMP[1]);
            bitArray.Set(52, bitArrayTMP[0]);

            //OBC InitState
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState) });
            // OBC init state ends at 55. The next three positions, 56–58, are left free, matching
            // the skipped position 20 in the enable and output masks.
            bitArray.Set(53, bitArrayTMP[2]);
            bitArray.Set(54, bitArrayTMP[1]);
            bitArray.Set(55, bitArrayTMP[0]);

            //INVERTER motor over temperature
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp) });
            // Motor over-temperature takes 59–61, which ends two positions before the next 32-bit
            // boundary.
            bitArray.Set(59, bitArrayTMP[2]);
            bitArray.Set(60, bitArrayTMP[1]);
            bitArray.Set(61, bitArrayTMP[0]);

            //INVERTER over temperature
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp) });
            // Starts at 64 instead of 62, so the field does not cross the 64 boundary, and 62–63
            // stay zero.
            bitArray.Set(64, bitArrayTMP[2]);
            bitArray.Set(65, bitArrayTMP[1]);
            bitArray.Set(66, bitArrayTMP[0]);

            //INVERTER overvoltage
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage) });
            bitArray.Set(67, bitArrayTMP[2]);
            bitArray.Set(68, bitArrayTMP[1]);
            bitArray.Set(69, bitArrayTMP[0]);

            //INVERTER undervoltage
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage) });
            bitArray.Set(70, bitArrayTMP[2]);
            bitArray.Set(71, bitArrayTMP[1]);
            bitArray.Set(72, bitArrayTMP[0]);

            //INVERTER Overcurrent
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent) });
            bitArray.Set(73, bitArrayTMP[2]);
            bitArray.Set(74, bitArrayTMP[1]);
            bitArray.Set(75, bitArrayTMP[0]);

            //INVERTER EncoderFault
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault) });
            bitArray.Set(76, bitArrayTMP[2]);
            bitArray.Set(77, bitArrayTMP[1]);
            bitArray.Set(78, bitArrayTMP[0]);

            //INVERTER Comunication
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication) });
            bitArray.Set(79, bitArrayTMP[2]);
            bitArray.Set(80, bitArrayTMP[1]);
            bitArray.Set(81, bitArrayTMP[0]);

            //INVERTER Derate
            bitArrayTMP = new BitArray(new int[]
                { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate) });
            // Derate is the last field at 82–84, which sets the minimum array length noted above.
            bitArray.Set(82, bitArrayTMP[2]);
            bitArray.Set(83, bitArrayTMP[1]);
            bitArray.Set(84, bitArrayTMP[0]);


            // Any unset gap positions are zero in the converted output, as with the single-bit
            // masks.
            var buff = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(buff);
            return buffer;
        }

        /// <summary>
        /// Builds the alert output mask with exactly the enable mask's indices: brake boost 0–1,
        /// BMS 6–14, OBC 15–19, inverter 21–28. Positions 2–5, 20 and 29–31 are zero.
        /// </summary>
        private ByteArray EV_AlertOutput_GetBuffer()
        {
            var buffer = new ByteArray();
            var bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress);
            bitArray.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault);

            bitArray.Set(6, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot);
            bitArray.Set(7, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage);
            bitArray.Set(8, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage);
            bitArray.Set(9, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL);

            bitArray.Set(10, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL);
            bitArray.Set(11, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication);
            bitArray.Set(12, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation);
            bitArray.Set(13, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence);
            bitArray.Set(14, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock);

            bitArray.Set(15, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot);
            bitArray.Set(16, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError);
            bitArray.Set(17, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication);
            bitArray.Set(18, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError);
            bitArray.Set(19, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState);

            bitArray.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp);
            bitArray.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp);
            bitArray.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage);
            bitArray.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage);
            bitArray.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent);
            bitArray.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault);
            bitArray.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication);
            bitArray.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate);

            var buff = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(buff);
            return buffer;
        }

        /// <summary>
        /// Appends the output function and mode, each converted to UInt16, then PWMTimeBase with
        /// the Add overload its own type selects. Convert.ToUInt16 throws OverflowException for
        /// negative values or values above 65535.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            var buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
            buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
            buffer.Add(outSensor.PWMTimeBase);
            return buffer;
        }

        /// <summary>
        /// Appends the input sensor fields in a fixed order. The order of the Add calls and the
        /// target type of each Convert call set the byte layout, so reordering a line or changing a
        /// target type moves every later field.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            var buffer = new ByteArray();
            // A zero table size is changed to 1 on the sensor object itself. This happens before
            // LineaTable_GetBuffer and the size field read it, so both see 1, and the caller's
            // object keeps the new value.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;
            // Type and measure kind are written unsigned. A negative or oversized value makes
            // Convert.ToUInt16 throw instead of wrapping.
            buffer.Add(Convert.ToUInt16(inSensor.SensorType));
            buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
            // Offset, maximum and minimum are signed Int16 values, so they must lie between -32768
            // and 32767 or the conversion throws.
            buffer.Add(Convert.ToInt16(inSensor.OffSet));
            // The channel configuration block from ChConfig_GetBuffer sits between the offset and
            // the maximum.
            buffer.Add(ChConfig_GetBuffer(inSensor));
            buffer.Add(Convert.ToInt16(inSensor.Maximum));
            buffer.Add(Convert.ToInt16(inSensor.Minimum));
            // The table contents come before their size field, not after it.
            buffer.Add(LineaTable_GetBuffer(inSensor));
            buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // Averaging points and delta percent are single bytes, so each must be in 0–255.
            buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
            buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            // The digital triggers, frequency multiplier and divider, and digital config are
            // unsigned 16-bit values.
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            buffer.Add(Convert.ToUInt16(inSensor.FreqMult));
            buffer.Add(Convert.ToUInt16(inSensor.FreqDiv));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Unit, description and short description are passed fixed lengths of 3, 21 and 8, so
            // each takes a set slot whatever the string's length.
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
            buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is scaled by 100 to an integer. For 0.71, 0.71 / 0.01 gives 70.999…, which
            // Convert.ToInt16 rounds to 71. Values above 327.67 overflow and throw.
            buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            // Vago_01 is the final field, appended with the overload its own type selects.
            buffer.Add(inSensor.Vago_01);
            return buffer;
        }
    }
}
