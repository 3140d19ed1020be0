/*
 * Unpacks configuration buffers into flag properties under Ajuste.Config and into input and output
 * sensor objects. Each flag method turns its buffer into a BitArray with
 * BitMisc.ToReverseBitArray. It throws InvalidOperationException before writing anything when
 * there are fewer bits than the block requires, then copies bits by fixed index into properties.
 * The alert-action method instead decodes three-bit groups into an enum. The sensor methods walk a
 * byte buffer with one cursor, refIdx, which each typed read takes by ref, so the order of the
 * reads is the record layout.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Sensors;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {

        /// <summary>
        /// Reads twenty map enable flags from bits 0 to 19. Bits 20 to 31 of the 32 that are
        /// checked are not read. Each index is a position in the array returned by
        /// BitMisc.ToReverseBitArray, so any change to that helper's bit ordering moves every flag
        /// in this file.
        /// </summary>
        private void UTVMaps_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any assignment, so a buffer that is too short leaves
            // the whole EV_UTVMaps block unchanged rather than half updated.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En = bits[0];
            Ajuste.Config.EV_UTVMaps.Torque_RPM_En = bits[1];
            Ajuste.Config.EV_UTVMaps.Torque_Speed_En = bits[2];
            Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En = bits[3];
            Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En = bits[4];
            Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En = bits[5];
            Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En = bits[6];
            Ajuste.Config.EV_UTVMaps.Torque_TempInv_En = bits[7];
            Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En = bits[8];
            Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En = bits[9];
            Ajuste.Config.EV_UTVMaps.Regen_RPM_En = bits[10];
            Ajuste.Config.EV_UTVMaps.Regen_Speed_En = bits[11];
            Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En = bits[12];
            Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En = bits[13];
            Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En = bits[14];
            Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En = bits[15];
            Ajuste.Config.EV_UTVMaps.Regen_TempInv_En = bits[16];
            Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En = bits[17];
            Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En = bits[18];
            // Bit 19 follows the Regen run but sets a Torque_ property, so it is not part of
            // either the Torque group (0 to 8) or the Regen group (9 to 18).
            Ajuste.Config.EV_UTVMaps.Torque_Regen_En = bits[19];
        }

        /// <summary>
        /// Five flags at bits 0 to 4 of a block that must hold at least 16 bits.
        /// </summary>
        private void EV_DCDCForceStates_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState = bits[0];
            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState = bits[1];

            // The three DCDC_ flags take bits 2 to 4, directly after the two always-on state bits.
            Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN = bits[2];
            Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock = bits[3];
            Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady = bits[4];
        }

        /// <summary>
        /// Only bits 0 to 3 are read, yet 32 bits are required, so a shorter buffer is rejected
        /// even when it carries these four bits.
        /// </summary>
        private void WaterPumpFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp = bits[0];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp = bits[1];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp = bits[2];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter = bits[3];
        }

        /// <summary>
        /// Four screen enables, one per state (idle, ready, charging, interlock), at bits 0 to 3 of
        /// a block checked for 32 bits.
        /// </summary>
        private void EV_ScreenCfg_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState = bits[0];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState = bits[1];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState = bits[2];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState = bits[3];
        }

        /// <summary>
        /// Three creeping flags at bits 0 to 2. This block's minimum is 16 bits.
        /// </summary>
        private void EV_Creeping_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode = bits[0];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef = bits[1];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode = bits[2];
        }

        /// <summary>
        /// Three reverse-control flags at bits 0 to 2 of a 16-bit minimum block, in the same
        /// arrangement as the creeping block: enable, source reference, then a third option.
        /// </summary>
        private void EV_Reverse_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl = bits[0];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef = bits[1];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange = bits[2];
        }

        /// <summary>
        /// Two servo brake flags at bits 0 and 1. The input type is kept as a bool, so it can only
        /// hold two choices.
        /// </summary>
        private void ServoBrakeFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType = bits[0];
            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress = bits[1];
        }

        /// <summary>
        /// Two brake light flags at bits 0 and 1 of a 16-bit minimum block.
        /// </summary>
        private void BreakLightFlags_SetData (ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal = bits[0];
            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen = bits[1];
        }

        /// <summary>
        /// A single tail light flag at bit 0. The 16-bit check still applies.
        /// </summary>
        private void TailLightFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");                     

            Ajuste.Config.EV_TailLightFlags.TailLightControl = bits[0];
        }

        /// <summary>
        /// Eight general EV flags at bits 0 to 7 of a block that must hold at least 16 bits.
        /// </summary>
        private void EV_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_Flags.EV_PowerShift_Enable = bits[0];
            Ajuste.Config.EV_Flags.EV_CalcMetrics = bits[1];
            Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En = bits[2];
            Ajuste.Config.EV_Flags.EV_TorqueReverseSignal = bits[3];
            Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En = bits[4];
            Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En = bits[5];
            Ajuste.Config.EV_Flags.EV_ChargeOffInput_En = bits[6];
            Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv = bits[7];
        }


        /// <summary>
        /// Requires 64 bits (8 * 8) but reads only bits 0 to 27. Bits 0 to 24 and bit 27 map
        /// one-to-one onto boolean flags, and bits 25 and 26 together form a two-bit field.
        /// </summary>
        private void EV_AuxOutFlags1_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 8 * 8)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput = bits[0];
            Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output = bits[1];
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput = bits[2];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput = bits[3];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput = bits[4];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput = bits[5];
            Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput = bits[6];

            Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput = bits[7];
            Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput = bits[8];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput = bits[9];
            Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump = bits[10];
            Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN = bits[11];
            Ajuste.Config.EV_AuxOutFlags1.Signalization_EN = bits[12];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN = bits[13];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS = bits[14];

            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG = bits[15];

            Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput = bits[16];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput = bits[17];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput = bits[18];
            Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN = bits[19];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN = bits[20];
            Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN = bits[21];
            Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN = bits[22];
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN = bits[23];

            Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN = bits[24];
            // This is the only non-boolean value in the block. Bits 26 and 25 are handed to
            // BitMisc.BitsToInt in that order, which is the same highest-index-first order the
            // alert-action groups use. Swapping them changes the result whenever the two bits
            // differ.
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode = BitMisc.BitsToInt(new bool[] { bits[26], bits[25] });
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv = bits[27];
        }

        /// <summary>
        /// Holds one enable bit per alert. The layout is bits 0 to 1 for brake boost, 2 to 5
        /// unused, 6 to 14 BMS, 15 to 19 OBC, 20 unused, and 21 to 28 inverter.
        /// EV_AlertOutputEnable_SetData reads the same layout, so the two stay aligned only if both
        /// are edited together.
        /// </summary>
        private void EV_AlertEnable_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");          

            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress = bits[0];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault = bits[1];

            //Empty						[2-5]		
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot = bits[6];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage = bits[7];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage = bits[8];

            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL = bits[9];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL = bits[10];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication = bits[11];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation = bits[12];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence = bits[13];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock = bits[14];

            // The OBC flags occupy bits 15 to 19, directly after the last BMS bit at 14.
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot = bits[15];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError = bits[16];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication = bits[17];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError = bits[18];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState = bits[19];

            //Empty						[20]		
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp = bits[21];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp = bits[22];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage = bits[23];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage = bits[24];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent = bits[25];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault = bits[26];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication = bits[27];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate = bits[28];
        }

        /// <summary>
        /// Decodes a three-bit action code per alert instead of a single bit. The buffer is first
        /// cut to AlertActionsFlagsType.SIZE_BYTES bytes from its start, and that slice must yield
        /// at least 96 bits (12 * 8). These groups do not follow the enable-flag layout, and the
        /// gaps are 6 to 11, 30 to 31, 56 to 58 and 62 to 63.
        /// </summary>
        private void EV_AlertAction_SetData(ByteArray buffer)
        {
            int refIdx;

            // The cursor starts at 0 so the slice begins at the first byte. SubArrayFromRefIdx
            // receives it by ref.
            refIdx = 0;

            BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, AlertActionsFlagsType.SIZE_BYTES).ToArray());

            // The last group read ends at bit 84, so bits 85 to 95 of the required 96 are never
            // examined.
            if (bits.Count < 12 * 8)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            
            // Each group is listed highest index first, here bits 2, 1, 0. With bits 2 and 0 set
            // and bit 1 clear, the array is {true, false, true}. Its element order decides which
            // bit TryParseEnum treats as the high one when producing an EV_AlertTypeEnum.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress = new bool[] { bits.Get(2), bits.Get(1), bits.Get(0) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault = new bool[] { bits.Get(5), bits.Get(4), bits.Get(3) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            //Empty						[6-11]		
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot = new bool[] { bits.Get(14), bits.Get(13), bits.Get(12) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            // The BMS groups run contiguously in threes: 12 to 14, 15 to 17, 18 to 20, and so on
            // up to 27 to 29.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage = new bool[] { bits.Get(17), bits.Get(16), bits.Get(15) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage = new bool[] { bits.Get(20), bits.Get(19), bits.Get(18) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL = new bool[] { bits.Get(23), bits.Get(22), bits.Get(21) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL = new bool[] { bits.Get(26), bits.Get(25), bits.Get(24) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication = new bool[] { bits.Get(29), bits.Get(28), bits.Get(27) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            // Bits 30 and 31 are skipped without an Empty marker, so Isolation starts at bit 32.
            // Every later group sits two bits further on than a contiguous run from 29 would give.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation = new bool[] { bits.Get(34), bits.Get(33), bits.Get(32) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence = new bool[] { bits.Get(37), bits.Get(36), bits.Get(35) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock = new bool[] { bits.Get(40), bits.Get(39), bits.Get(38) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot = new bool[] { bits.Get(43), bits.Get(42), bits.Get(41) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError = new bool[] { bits.Get(46), bits.Get(45), bits.Get(44) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication = new bool[] { bits.Get(49), bits.Get(48), bits.Get(47) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError = new bool[] { bits.Get(52), bits.Get(51), bits.Get(50) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState = new bool[] { bits.Get(55), bits.Get(54), bits.Get(53) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            //Empty						[56-58]		
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp = new bool[] { bits.Get(61), bits.Get(60), bits.Get(59) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            //Empty						[62-63]		
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp = new bool[] { bits.Get(66), bits.Get(65), bits.Get(64) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage = new bool[] { bits.Get(69), bits.Get(68), bits.Get(67) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage = new bool[] { bits.Get(72), bits.Get(71), bits.Get(70) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent = new bool[] { bits.Get(75), bits.Get(74), bits.Get(73) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault = new bool[] { bits.Get(78), bits.Get(77), bits.Get(76) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication = new bool[] { bits.Get(81), bits.Get(80), bits.Get(79) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            // Derate occupies bits 82 to 84, the last group read from the slice.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate = new bool[] { bits.Get(84), bits.Get(83), bits.Get(82) }.
                TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        }

        /// <summary>
        /// Holds one output enable bit per alert, in exactly the same slot layout as
        /// EV_AlertEnable_SetData, including the unused bits 2 to 5 and 20. It also has the same
        /// 32-bit minimum.
        /// </summary>
        private void EV_AlertOutputEnable_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");                     

            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress = bits[0];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault = bits[1];

            //Empty						[2-5]		
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot = bits[6];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage = bits[7];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage = bits[8];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL = bits[9];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL = bits[10];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication = bits[11];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation = bits[12];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence = bits[13];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock = bits[14];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot = bits[15];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError = bits[16];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication = bits[17];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError = bits[18];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState = bits[19];

            //Empty						[20]		
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp = bits[21];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp = bits[22];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage = bits[23];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage = bits[24];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent = bits[25];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault = bits[26];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication = bits[27];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate = bits[28];
        }


        /// <summary>
        /// Reads three output settings in a fixed order: a ushort output function, a ushort output
        /// mode and a 32-bit PWM time base. Each read moves refIdx forward. Properties are assigned
        /// as they are read, so an exception from a later read propagates after the earlier ones
        /// have already changed.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int refIdx = 0;

                // The ushort is widened to int before TryParseEnum. Passing the current
                // OutputFunction fixes the enum type the generic extension parses into.
                outSensor.OutputFunction =
                    ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(outSensor.OutputFunction);

                outSensor.OutputMode =
                    ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(outSensor.OutputMode);

                // PWMTimeBase is read with ToInt32, unlike the two enum fields before it, which
                // are 16-bit.
                outSensor.PWMTimeBase = buffer.ToInt32(ref refIdx);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Parses an input sensor record with a single cursor, refIdx, which every read advances.
        /// Reordering, adding or removing a read shifts all later fields. Fixed slices go to
        /// ChConfig_SetData (2 bytes) and LineaTable_SetData (128 bytes), and the three text fields
        /// take 3, 21 and 8 bytes. An exception partway through leaves the fields already read
        /// updated.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int refIdx = 0;

                // SensorType and MeasureType arrive as ushorts widened to int. The current
                // property value is passed so that TryParseEnum resolves the right enum type.
                inSensor.SensorType =
                    ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(inSensor.SensorType);

                inSensor.MeasureType =
                    ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(inSensor.MeasureType);

                // OffSet, Maximum and Minimum are read with ToShort, so unlike the ushort fields
                // further on they can carry negative values.
                inSensor.OffSet = buffer.ToShort(ref refIdx);

                // The 2-byte channel config is cut out through refIdx by ref, like every slice
                // here, so Maximum is read from the bytes that follow the slice.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref refIdx, 2));

                inSensor.Maximum = buffer.ToShort(ref refIdx);
                inSensor.Minimum = buffer.ToShort(ref refIdx);

                // LineaTable_SetData receives the whole 128-byte slice. The table size is not
                // derived from it but read separately, right after, into LineaTableSize.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref refIdx, 128));

                inSensor.LineaTableSize = buffer.ToShort(ref refIdx);

                // AvrgPoints and DeltaPercentSamples are one byte each. They are read through the
                // indexer with a post-increment, so refIdx moves by exactly one for each.
                inSensor.AvrgPoints = buffer[refIdx++];
                inSensor.DeltaPercentSamples = buffer[refIdx++];
                // DigitalTriggerHi, DigitalTriggerLo, FreqMult and FreqDiv are four consecutive
                // unsigned 16-bit reads.
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref refIdx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref refIdx);
                inSensor.FreqMult = buffer.ToUShort(ref refIdx);
                inSensor.FreqDiv = buffer.ToUShort(ref refIdx);

                // DigitalConfig is a third enum in the same widened-ushort form, read after the
                // four trigger and frequency values.
                inSensor.DigitalConfig =
                    ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(inSensor.DigitalConfig);

                // The three text fields are fixed-width. Each slice is decoded with
                // Strings.GetString and every '\0' character is removed, so zero padding does not
                // reach the property.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 8).ToArray()).Replace("\0", "");

                inSensor.SensorDivider = buffer.ToUShort(ref refIdx);

                // The filter and calibration values arrive as signed 16-bit integers. Fc and the
                // calibration constant are converted to double unchanged, while Q is stored in
                // hundredths: a raw 70 becomes 0.7.
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref refIdx));
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref refIdx));
                inSensor.Vago_01 = buffer.ToUShort(ref refIdx);

                // This runs only after every read has succeeded. A SensorDivider of 0 is replaced
                // with 1, and any other value, such as 10, is kept as read.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
    }
}
