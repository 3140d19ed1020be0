/*
 * Decodes device parameter buffers into the adjustment configuration held in Ajuste.Config, as
 * part of the Converter_185 class. Most methods turn the buffer into a bit array with
 * ToReverseBitArray and throw if it has fewer bits than the block requires. They then copy single
 * bits, or small groups of bits, into boolean, integer or enum properties of one configuration
 * sub-object. The two sensor methods instead walk the buffer with a local byte counter, reading
 * fields in a fixed order so each read starts where the previous one ended. None of the methods
 * returns a value; callers see results only through the objects they change.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.EV;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using System.Text;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {

        /// <summary>
        /// Copies bits 0 to 19 into the UTV map enable flags. Bits 0 to 8 are the torque-map
        /// enables, 9 to 18 the regen-map enables, and bit 19 the Torque_Regen_En switch. The
        /// 32-bit minimum is checked before any property is written, so a short buffer throws and
        /// leaves every flag as it was. Bits 20 to 31 must be present but are not read.
        /// </summary>
        private void UTVMaps_SetData(ByteArray buffer)
        {
            var array = buffer.ToArray().ToReverseBitArray();
            if (array.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En = array[0];
            Ajuste.Config.EV_UTVMaps.Torque_RPM_En = array[1];
            Ajuste.Config.EV_UTVMaps.Torque_Speed_En = array[2];
            Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En = array[3];
            Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En = array[4];
            Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En = array[5];
            Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En = array[6];
            Ajuste.Config.EV_UTVMaps.Torque_TempInv_En = array[7];
            Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En = array[8];
            // The regen group starts at bit 9, right after the nine torque bits, and has one more
            // entry (BrakePress at bit 18) than the torque group.
            Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En = array[9];
            Ajuste.Config.EV_UTVMaps.Regen_RPM_En = array[10];
            Ajuste.Config.EV_UTVMaps.Regen_Speed_En = array[11];
            Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En = array[12];
            Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En = array[13];
            Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En = array[14];
            Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En = array[15];
            Ajuste.Config.EV_UTVMaps.Regen_TempInv_En = array[16];
            Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En = array[17];
            Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En = array[18];
            Ajuste.Config.EV_UTVMaps.Torque_Regen_En = array[19];
        }

        /// <summary>
        /// Reads bits 0 to 4 of a block that must hold at least 16 bits. The other bits are not
        /// read. As in the other flag decoders, the length check comes before every assignment, so
        /// a rejected buffer changes nothing.
        /// </summary>
        private void EV_DCDCForceStates_SetData(ByteArray buffer)
        {
            var array = buffer.ToArray().ToReverseBitArray();
            if (array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState = array[0];
            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState = array[1];
            Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN = array[2];
            Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock = array[3];
            Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady = array[4];
        }

        /// <summary>
        /// Requires 32 bits although only bits 0 to 3 are read. A 16-bit buffer that the 16-bit
        /// decoders in this class accept is rejected here, so the expected block size has to match
        /// this check.
        /// </summary>
        private void WaterPumpFlags_SetData(ByteArray buffer)
        {
            var array = buffer.ToArray().ToReverseBitArray();
            if (array.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp = array[0];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp = array[1];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp = array[2];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter = array[3];
        }

        /// <summary>
        /// Maps bits 0 to 3 to the screen-enable flag for the idle, ready, charging and interlock
        /// states, in that order. The block must hold at least 32 bits.
        /// </summary>
        private void EV_ScreenCfg_SetData(ByteArray buffer)
        {
            var array = buffer.ToArray().ToReverseBitArray();
            if (array.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState = array[0];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState = array[1];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState = array[2];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState = array[3];
        }

        /// <summary>
        /// Reads bits 0 to 2 of a block of at least 16 bits: the enable bit, then the
        /// source-reference and ramp-up-mode bits.
        /// </summary>
        private void EV_Creeping_Flags_SetData(ByteArray buffer)
        {
            var array = buffer.ToArray().ToReverseBitArray();
            if (array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode = array[0];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef = array[1];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode = array[2];
        }

        /// <summary>
        /// Same 16-bit layout as the creeping block: bit 0 enables the feature and bits 1 and 2
        /// carry its options.
        /// </summary>
        private void EV_Reverse_Flags_SetData(ByteArray buffer)
        {
            var array = buffer.ToArray().ToReverseBitArray();
            if (array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl = array[0];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef = array[1];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange = array[2];
        }

        /// <summary>
        /// Reads bits 0 and 1 of a block of at least 16 bits into the servo brake flags.
        /// </summary>
        private void ServoBrakeFlags_SetData(ByteArray buffer)
        {
            var array = buffer.ToArray().ToReverseBitArray();
            if (array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType = array[0];
            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress = array[1];
        }

        /// <summary>
        /// Bit 0 ties the brake light to the pedal and bit 1 ties it to regeneration. The two are
        /// separate bits, so both can be set at once.
        /// </summary>
        private void BreakLightFlags_SetData(ByteArray buffer)
        {
            var array = buffer.ToArray().ToReverseBitArray();
            if (array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal = array[0];
            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen = array[1];
        }
        /// <summary>
        /// Only bit 0 is used, but the block must still have at least 16 bits or the method throws
        /// before writing.
        /// </summary>
        private void TailLightFlags_SetData(ByteArray buffer)
        {
            var array = buffer.ToArray().ToReverseBitArray();
            if (array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_TailLightFlags.TailLightControl = array[0];
        }

        /// <summary>
        /// Reads bits 0 to 7 of a block of at least 16 bits. Bits 6 and 7 work as a pair: an enable
        /// bit for the charge-off input, then its inversion bit.
        /// </summary>
        private void EV_Flags_SetData(ByteArray buffer)
        {
            var array = buffer.ToArray().ToReverseBitArray();
            if (array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_Flags.EV_PowerShift_Enable = array[0];
            Ajuste.Config.EV_Flags.EV_CalcMetrics = array[1];
            Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En = array[2];
            Ajuste.Config.EV_Flags.EV_TorqueReverseSignal = array[3];
            Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En = array[4];
            Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En = array[5];
            Ajuste.Config.EV_Flags.EV_ChargeOffInput_En = array[6];
            Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv = array[7];
        }
        /// <summary>
        /// Decodes the first auxiliary-output block, which must hold at least 64 bits. Bits 0 to 24
        /// map one-to-one to boolean flags. Bits 25 and 26 form one integer mode and bit 27 is an
        /// inversion flag. Bits 28 to 63 are not read.
        /// </summary>
        private void EV_AuxOutFlags1_SetData(ByteArray buffer)
        {
            var array = buffer.ToArray().ToReverseBitArray();
            if (array.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Bits 0 to 9 are output settings, mostly inversion flags, one per output. The enable
            // flags follow from bit 11 on.
            Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput = array[0];
            Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output = array[1];
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput = array[2];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput = array[3];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput = array[4];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput = array[5];
            Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput = array[6];
            Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput = array[7];
            Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput = array[8];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput = array[9];
            Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump = array[10];
            Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN = array[11];
            Ajuste.Config.EV_AuxOutFlags1.Signalization_EN = array[12];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN = array[13];
            // Bits 14 and 15 are separate flags for the positive and negative power contactors.
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS = array[14];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG = array[15];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput = array[16];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput = array[17];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput = array[18];
            Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN = array[19];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN = array[20];
            Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN = array[21];
            Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN = array[22];
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN = array[23];
            Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN = array[24];
            // The only multi-bit field in this block. Bit 26 is listed before bit 25, the same
            // high-index-first order the alert action decoder uses for its three-bit groups.
            // Widening this field means changing both the index list and the bit positions of
            // everything after it.
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode = BitMisc.BitsToInt(new[] { array[26], array[25] });
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv = array[27];
        }

        /// <summary>
        /// Sets which alerts are enabled, one bit per alert, in a block of at least 32 bits. Bits 2
        /// to 5, bit 20 and bits 29 to 31 are not read. EV_AlertOutputEnable_SetData uses the same
        /// bit position for each alert, so adding or moving an alert means editing both methods.
        /// </summary>
        private void EV_AlertEnable_SetData(ByteArray buffer)
        {
            var array = buffer.ToArray().ToReverseBitArray();
            if (array.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress = array[0];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault = array[1];
            // The BMS alerts start at bit 6, after the unread bits 2 to 5.
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot = array[6];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage = array[7];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage = array[8];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL = array[9];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL = array[10];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication = array[11];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation = array[12];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence = array[13];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock = array[14];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot = array[15];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError = array[16];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication = array[17];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError = array[18];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState = array[19];
            // The inverter alerts start at bit 21; bit 20 is skipped.
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp = array[21];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp = array[22];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage = array[23];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage = array[24];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent = array[25];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault = array[26];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication = array[27];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate = array[28];
        }

        /// <summary>
        /// Decodes a three-bit action code for each alert into EV_AlertTypeEnum values. Only the
        /// first AlertActionsFlagsType.SIZE_BYTES bytes of the buffer are used. After slicing, the
        /// bit array must hold at least 96 bits, so that constant has to cover 96 bits or every
        /// call throws.
        /// </summary>
        private void EV_AlertAction_SetData(ByteArray buffer)
        {
            // The counter starts at 0, so the slice is always taken from the start of the buffer.
            // It is not used again after the slice.
            var counter = 0;
            BitArray array = buffer.SubArrayFromRefIdx(ref counter, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            if (array.Count < 96) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Each alert takes three consecutive bits, passed highest index first. For example,
            // BrakeBoostHiPress reads bits 2, 1, 0 and BrakeBoostCompressorFault reads bits 5, 4,
            // 3. The groups are not evenly spaced, so each triple has its own explicit indices.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress = new[] { array.Get(2), array.Get(1), array.Get(0) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault = new[] { array.Get(5), array.Get(4), array.Get(3) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // Jumps from bit 5 to bit 12; bits 6 to 11 are not read.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot = new[] { array.Get(14), array.Get(13), array.Get(12) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage = new[] { array.Get(17), array.Get(16), array.Get(15) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage = new[] { array.Get(20), array.Get(19), array.Get(18) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL = new[] { array.Get(23), array.Get(22), array.Get(21) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL = new[] { array.Get(26), array.Get(25), array.Get(24) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication = new[] { array.Get(29), array.Get(28), array.Get(27) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // Jumps from bit 29 to bit 32; bits 30 and 31 are not read, so this group starts a new
            // 32-bit word of the block.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation = new[] { array.Get(34), array.Get(33), array.Get(32) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence = new[] { array.Get(37), array.Get(36), array.Get(35) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock = new[] { array.Get(40), array.Get(39), array.Get(38) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot = new[] { array.Get(43), array.Get(42), array.Get(41) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError = new[] { array.Get(46), array.Get(45), array.Get(44) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication = new[] { array.Get(49), array.Get(48), array.Get(47) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError = new[] { array.Get(52), array.Get(51), array.Get(50) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState = new[] { array.Get(55), array.Get(54), array.Get(53) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // Jumps from bit 55 to bit 59; bits 56 to 58 are not read.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp = new[] { array.Get(61), array.Get(60), array.Get(59) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // Jumps from bit 61 to bit 64, the start of the third 32-bit word; bits 62 and 63 are
            // not read.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp = new[] { array.Get(66), array.Get(65), array.Get(64) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage = new[] { array.Get(69), array.Get(68), array.Get(67) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage = new[] { array.Get(72), array.Get(71), array.Get(70) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent = new[] { array.Get(75), array.Get(74), array.Get(73) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault = new[] { array.Get(78), array.Get(77), array.Get(76) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication = new[] { array.Get(81), array.Get(80), array.Get(79) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // This is the highest bit read. Bits 85 to 95 must be present because of the 96-bit
            // check, but they are not read.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate = new[] { array.Get(84), array.Get(83), array.Get(82) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        }

        /// <summary>
        /// Sets which alerts drive an output, using the same bit positions as
        /// EV_AlertEnable_SetData: bits 0 and 1, 6 to 19, and 21 to 28, in a block of at least 32
        /// bits.
        /// </summary>
        private void EV_AlertOutputEnable_SetData(ByteArray buffer)
        {
            var array = buffer.ToArray().ToReverseBitArray();
            if (array.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress = array[0];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault = array[1];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot = array[6];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage = array[7];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage = array[8];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL = array[9];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL = array[10];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication = array[11];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation = array[12];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence = array[13];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock = array[14];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot = array[15];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError = array[16];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication = array[17];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError = array[18];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState = array[19];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp = array[21];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp = array[22];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage = array[23];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage = array[24];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent = array[25];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault = array[26];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication = array[27];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate = array[28];
        }

        /// <summary>
        /// Fills an output sensor from the start of its buffer. Two unsigned shorts are widened to
        /// int and parsed into the function and mode enums, and an Int32 time base follows. The
        /// counter is local and starts at 0, so the caller must pass a buffer that begins at this
        /// sensor's data.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, String name, ByteArray buffer)
        {
            // An exception from any read goes to the caller. Fields assigned before the failure
            // keep their new values: if the time-base read fails, OutputFunction and OutputMode
            // have already been updated.
            try
            {
                // The counter is passed by reference to each read, so each call continues from
                // where the previous one stopped. Reordering the reads changes which bytes feed
                // which field.
                Int32 counter = 0;

                // The current OutputFunction is passed as the second argument to TryParseEnum.
                outSensor.OutputFunction = ((int) buffer.ToUShort(ref counter)).TryParseEnum<OutSensor.OutputFunctionEnum>(outSensor.OutputFunction);
                outSensor.OutputMode = ((int) buffer.ToUShort(ref counter)).TryParseEnum<OutSensor.OutputModeEnum>(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref counter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fills an input sensor from one record laid out in a fixed order. The counter advances by
        /// reference through every field. If each short field takes two bytes, the slices fall at
        /// these offsets: channel config at 6, the 128-byte table at 12, the unit string at 154,
        /// the description at 157 and the short description at 178. The record then ends at byte
        /// 196. Moving or resizing any field shifts everything after it.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, String name, ByteArray buffer)
        {
            // As in OutSensorSetData, a failed read throws to the caller and leaves the fields
            // already assigned with their new values.
            try
            {
                Int32 counter = 0;
                inSensor.SensorType = ((int)buffer.ToUShort(ref counter)).TryParseEnum<InSensor.SensorTypeEnum>(inSensor.SensorType);
                inSensor.MeasureType =  ((int)buffer.ToUShort(ref counter)).TryParseEnum<InSensor.MeasureTypeEnum>(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref counter);
                // ChConfig_SetData receives its own two-byte slice. The counter moves past those
                // two bytes here, whatever that method reads from them.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref counter, 2));
                inSensor.Maximum = buffer.ToShort(ref counter);
                inSensor.Minimum = buffer.ToShort(ref counter);
                // The table is always sliced at a fixed 128 bytes. Its used length,
                // LineaTableSize, is read after it, so the table size cannot change where the
                // following fields start.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref counter, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref counter);
                // These two fields are single bytes. Reading buffer[counter++] takes the byte at
                // the current offset and then moves the counter on by one.
                inSensor.AvrgPoints = buffer[counter++];
                inSensor.DeltaPercentSamples = buffer[counter++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref counter);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref counter);
                inSensor.FreqMult = buffer.ToUShort(ref counter);
                inSensor.FreqDiv = buffer.ToUShort(ref counter);
                // The digital config code is read as an unsigned short, widened to int and parsed
                // into DigitalConfigEnum, with the current value passed as the second argument.
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref counter)).TryParseEnum<InSensor.DigitalConfigEnum>(inSensor.DigitalConfig);
                // The text fields have fixed widths of 3, 21 and 8 bytes. Every NUL character is
                // removed, not only trailing padding, so "ab\0c" becomes "abc".
                inSensor.SensorUnit = buffer.SubArrayFromRefIdx(ref counter, 3).ToArray().GetString().Replace("\0", "");
                inSensor.SensorDescription = buffer.SubArrayFromRefIdx(ref counter, 21).ToArray().GetString().Replace("\0", "");
                inSensor.SensorShortDesc = buffer.SubArrayFromRefIdx(ref counter, 8).ToArray().GetString().Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref counter);
                // Fc and the calibration constant are signed shorts converted to double without
                // scaling.
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref counter));
                // Q is scaled by 0.01. A raw 150 becomes 1.5 and a raw -20 becomes -0.2.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref counter))*0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref counter));
                // The last field is read so the counter passes it. This method does not use the
                // counter again afterwards.
                inSensor.Vago_01 = buffer.ToUShort(ref counter);
                // A zero divider is replaced with 1 after all reads, so the stored SensorDivider
                // is never zero. This line runs only if every earlier read succeeds; if a read
                // throws first, a zero read into SensorDivider stays zero.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
    }
}
