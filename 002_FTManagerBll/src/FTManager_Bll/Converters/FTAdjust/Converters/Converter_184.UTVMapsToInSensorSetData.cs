/*
 * Decodes packed configuration records from byte buffers into the Ajuste.Config object graph and
 * into individual input and output sensor objects. Flag records are turned into a bit sequence
 * with ToReverseBitArray and checked against a minimum bit count. Their bits are then copied one
 * by one into boolean properties, with a few multi-bit groups converted to integers or enum
 * values. The sensor methods instead walk the buffer with one running index that each typed read
 * advances, so the order of the reads defines the byte layout. The bit-based methods throw on a
 * short buffer before assigning anything, while the sensor methods can stop partway and leave
 * earlier fields updated.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {


        /// <summary>
        /// Copies the torque and regen map enable bits into EV_UTVMaps. Indices 0–8 are the torque
        /// inputs, 9–18 are the regen inputs (brake pressure among them), and 19 is the overall
        /// Torque_Regen switch.
        /// </summary>
        private void UTVMaps_SetData(ByteArray buffer)
        {
            //0x04 = ushort (1 bit) = UTVMaps
            BitArray bitBuffer = buffer.ToArray().ToReverseBitArray();
            // The check needs at least 32 bits, while the highest index read is 19. Anything
            // shorter throws InvalidOperationException before EV_UTVMaps is touched, so a failed
            // call leaves the previous flags as they were.
            if (bitBuffer.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit positions are those produced by ToReverseBitArray, so index 0 is whichever bit
            // that helper places first in the sequence.
            Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En = bitBuffer[0];
            Ajuste.Config.EV_UTVMaps.Torque_RPM_En = bitBuffer[1];
            Ajuste.Config.EV_UTVMaps.Torque_Speed_En = bitBuffer[2];
            Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En = bitBuffer[3];
            Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En = bitBuffer[4];
            Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En = bitBuffer[5];
            Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En = bitBuffer[6];
            Ajuste.Config.EV_UTVMaps.Torque_TempInv_En = bitBuffer[7];
            Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En = bitBuffer[8];
            Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En = bitBuffer[9];
            Ajuste.Config.EV_UTVMaps.Regen_RPM_En = bitBuffer[10];
            Ajuste.Config.EV_UTVMaps.Regen_Speed_En = bitBuffer[11];
            Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En = bitBuffer[12];
            Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En = bitBuffer[13];
            Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En = bitBuffer[14];
            Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En = bitBuffer[15];
            Ajuste.Config.EV_UTVMaps.Regen_TempInv_En = bitBuffer[16];
            Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En = bitBuffer[17];
            Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En = bitBuffer[18];
            Ajuste.Config.EV_UTVMaps.Torque_Regen_En = bitBuffer[19];
        }

        /// <summary>
        /// Maps five DC-DC control bits, indices 0–4, onto EV_DcDcFlags: the always-on charging and
        /// ready states, control enable, DCL lock and voltage control on ready.
        /// </summary>
        private void EV_DCDCForceStates_SetData(ByteArray buffer)
        {
            //0x04 = ushort (1 bit) = DCDCForceStates
            BitArray bitBuffer = buffer.ToArray().ToReverseBitArray();
            // A sequence shorter than 16 bits throws here, before any EV_DcDcFlags property
            // changes.
            if (bitBuffer.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState = bitBuffer[0];
            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState = bitBuffer[1];
            Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN = bitBuffer[2];
            Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock = bitBuffer[3];
            Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady = bitBuffer[4];
        }

        /// <summary>
        /// Reads four water pump options from indices 0–3. Like UTVMaps_SetData it requires 32
        /// bits, so a sequence with fewer entries is rejected even though indices 0–3 would fit.
        /// </summary>
        private void WaterPumpFlags_SetData(ByteArray buffer)
        {
            //0x04 = ushort (1 bit) = WaterPumpFlags
            BitArray bitBuffer = buffer.ToArray().ToReverseBitArray();
            if (bitBuffer.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp = bitBuffer[0];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp = bitBuffer[1];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp = bitBuffer[2];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter = bitBuffer[3];
        }

        /// <summary>
        /// Screen-enable flags per vehicle state: idle, ready, charging and interlock occupy
        /// indices 0–3 in that order.
        /// </summary>
        private void EV_ScreenCfg_SetData(ByteArray buffer)
        {
            //0x04 = ushort (1 bit) = ScreenCfg
            BitArray bitBuffer = buffer.ToArray().ToReverseBitArray();
            // Same 32-bit minimum as the water pump record, although only four bits are used.
            if (bitBuffer.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState = bitBuffer[0];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState = bitBuffer[1];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState = bitBuffer[2];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState = bitBuffer[3];
        }

        /// <summary>
        /// Creeping mode enable, source reference and ramp-up mode come from indices 0–2.
        /// </summary>
        private void EV_Creeping_Flags_SetData(ByteArray buffer)
        {
            //0x04 = ushort (1 bit) = Creeping_Flags
            BitArray bitBuffer = buffer.ToArray().ToReverseBitArray();
            // A sequence with fewer than 16 bits throws before EV_CreepingFlags is written.
            if (bitBuffer.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode = bitBuffer[0];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef = bitBuffer[1];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode = bitBuffer[2];
        }

        /// <summary>
        /// Reverse control uses the same three-bit shape as the creeping record: enable, source
        /// reference and the speed condition for a direction change, at indices 0–2.
        /// </summary>
        private void EV_Reverse_Flags_SetData(ByteArray buffer)
        {
            //0x04 = ushort (1 bit) = Reverse_Flags
            BitArray bitBuffer = buffer.ToArray().ToReverseBitArray();
            if (bitBuffer.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl = bitBuffer[0];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef = bitBuffer[1];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange = bitBuffer[2];
        }

        /// <summary>
        /// Servo brake input type at index 0 and forced activation on pedal press at index 1.
        /// </summary>
        private void ServoBrakeFlags_SetData(ByteArray buffer)
        {
            //0x04 = ushort (1 bit) = ServoBrakeFlags
            BitArray bitBuffer = buffer.ToArray().ToReverseBitArray();
            if (bitBuffer.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType = bitBuffer[0];
            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress = bitBuffer[1];
        }

        /// <summary>
        /// Two brake light sources are read: pedal control at index 0 and EV regen control at index
        /// 1.
        /// </summary>
        private void BreakLightFlags_SetData(ByteArray buffer)
        {
            //0x04 = ushort (1 bit) = BreakLightFlags
            BitArray bitBuffer = buffer.ToArray().ToReverseBitArray();
            if (bitBuffer.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal = bitBuffer[0];
            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen = bitBuffer[1];
        }
        /// <summary>
        /// Only index 0 is read, from a record that must still hold at least 16 bits.
        /// </summary>
        private void TailLightFlags_SetData(ByteArray buffer)
        {
            //0x04 = ushort (1 bit) = TailLightFlags
            BitArray bitBuffer = buffer.ToArray().ToReverseBitArray();
            if (bitBuffer.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_TailLightFlags.TailLightControl = bitBuffer[0];
        }

        /// <summary>
        /// General EV options at indices 0–7. They include power shift, metric calculation, the
        /// CVW500 torque mode, the torque reverse sign, the broadcast enable and the charge-off
        /// sources.
        /// </summary>
        private void EV_Flags_SetData(ByteArray buffer)
        {
            //0x04 = ushort (1 bit) = EV_Flags
            BitArray bitBuffer = buffer.ToArray().ToReverseBitArray();
            // The 16-bit minimum is checked before any EV_Flags property is assigned.
            if (bitBuffer.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_Flags.EV_PowerShift_Enable = bitBuffer[0];
            Ajuste.Config.EV_Flags.EV_CalcMetrics = bitBuffer[1];
            Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En = bitBuffer[2];
            Ajuste.Config.EV_Flags.EV_TorqueReverseSignal = bitBuffer[3];
            Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En = bitBuffer[4];
            Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En = bitBuffer[5];
            Ajuste.Config.EV_Flags.EV_ChargeOffInput_En = bitBuffer[6];
            Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv = bitBuffer[7];
        }
        /// <summary>
        /// Largest plain flag record. Indices 0–24 are single booleans, 25–26 form
        /// EV_InverterOnMode and 27 is the charge lock inversion. The 64-bit minimum is checked
        /// first, so a short buffer changes nothing.
        /// </summary>
        private void EV_AuxOutFlags1_SetData(ByteArray buffer)
        {
            //0x04 = ushort (1 bit) = EV_AuxOutFlags1
            BitArray bitBuffer = buffer.ToArray().ToReverseBitArray();
            if (bitBuffer.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Indices 0–9 hold output switches, including the *InvertOutput flags for inverter
            // power-up, enable-all, DC-DC, servo brake, lights, water pump and charge. Indices
            // 10–13 enable water pump, signalling and servo brake functions.
            Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput = bitBuffer[0];
            Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output = bitBuffer[1];
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput = bitBuffer[2];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput = bitBuffer[3];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput = bitBuffer[4];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput = bitBuffer[5];
            Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput = bitBuffer[6];
            Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput = bitBuffer[7];
            Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput = bitBuffer[8];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput = bitBuffer[9];
            Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump = bitBuffer[10];
            Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN = bitBuffer[11];
            Ajuste.Config.EV_AuxOutFlags1.Signalization_EN = bitBuffer[12];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN = bitBuffer[13];
            // Indices 14–18 are the contactor and motor brake/direction outputs, and indices 19–24
            // enable the individual control blocks.
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS = bitBuffer[14];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG = bitBuffer[15];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput = bitBuffer[16];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput = bitBuffer[17];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput = bitBuffer[18];
            Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN = bitBuffer[19];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN = bitBuffer[20];
            Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN = bitBuffer[21];
            Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN = bitBuffer[22];
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN = bitBuffer[23];
            Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN = bitBuffer[24];
            // EV_InverterOnMode is the only non-boolean value in this record. Bits 26 and 25 go to
            // BitsToInt with the higher index first, the same highest-first order used for the
            // three-bit groups in EV_AlertAction_SetData.
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode = new []{bitBuffer[26], bitBuffer[25]}.BitsToInt();
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv = bitBuffer[27];
        }

        /// <summary>
        /// Per-alert enable bits with gaps in the layout. Indices 2–5 and 20 are not read, so BMS
        /// alerts start at 6, OBC alerts at 15 and inverter alerts at 21.
        /// EV_AlertOutputEnable_SetData uses exactly the same positions for the same alert names.
        /// </summary>
        private void EV_AlertEnable_SetData(ByteArray buffer)
        {
            //0x04 = ushort (1 bit) = EV_AlertEnable
            BitArray bitBuffer = buffer.ToArray().ToReverseBitArray();
            // Requires 32 bits; the highest index read is 28.
            if (bitBuffer.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The two brake boost alerts sit at indices 0 and 1.
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress = bitBuffer[0];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault = bitBuffer[1];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot = bitBuffer[6];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage = bitBuffer[7];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage = bitBuffer[8];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL = bitBuffer[9];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL = bitBuffer[10];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication = bitBuffer[11];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation = bitBuffer[12];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence = bitBuffer[13];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock = bitBuffer[14];

            // OBC alerts occupy indices 15–19 without gaps.
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot = bitBuffer[15];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError = bitBuffer[16];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication = bitBuffer[17];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError = bitBuffer[18];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState = bitBuffer[19];

            // Inverter alerts occupy indices 21–28. Index 20, between the OBC and inverter groups,
            // is not read.
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp = bitBuffer[21];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp = bitBuffer[22];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage = bitBuffer[23];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage = bitBuffer[24];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent = bitBuffer[25];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault = bitBuffer[26];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication = bitBuffer[27];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate = bitBuffer[28];
        }

        /// <summary>
        /// Decodes a three-bit action code for each alert into EV_AlertActionsFlags. Only the first
        /// AlertActionsFlagsType.SIZE_BYTES bytes, taken from offset 0, are converted, so any
        /// trailing bytes in buffer are ignored.
        /// </summary>
        private void EV_AlertAction_SetData(ByteArray buffer)
        {
            //0x04 = ushort (1 bit) = EV_AlertAction
            int startIdx = 0;
            BitArray bitBuffer = buffer.SubArrayFromRefIdx(ref startIdx, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            // At least 96 bits are required; the highest index read is 84.
            if (bitBuffer.Count < 96) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Each action is three consecutive bits passed to TryParseEnum highest index first.
            // For example, BrakeBoostHiPress uses bits 2, 1, 0 in that order. Get behaves the same
            // as the BitArray indexer used in the other methods.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress = new []{bitBuffer.Get(2), bitBuffer.Get(1), bitBuffer.Get(0)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault = new []{bitBuffer.Get(5), bitBuffer.Get(4), bitBuffer.Get(3)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // After the two brake boost groups at 0–5, indices 6–11 are skipped, and the BMS
            // groups run in threes from 12 to 29.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot = new []{bitBuffer.Get(14), bitBuffer.Get(13), bitBuffer.Get(12)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage = new []{bitBuffer.Get(17), bitBuffer.Get(16), bitBuffer.Get(15)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage = new []{bitBuffer.Get(20), bitBuffer.Get(19), bitBuffer.Get(18)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL = new []{bitBuffer.Get(23), bitBuffer.Get(22), bitBuffer.Get(21)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL = new []{bitBuffer.Get(26), bitBuffer.Get(25), bitBuffer.Get(24)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication = new []{bitBuffer.Get(29), bitBuffer.Get(28), bitBuffer.Get(27)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // Indices 30 and 31 are skipped so that Isolation starts at 32, and no group straddles
            // the 31/32 boundary.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation = new []{bitBuffer.Get(34), bitBuffer.Get(33), bitBuffer.Get(32)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence = new []{bitBuffer.Get(37), bitBuffer.Get(36), bitBuffer.Get(35)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock = new []{bitBuffer.Get(40), bitBuffer.Get(39), bitBuffer.Get(38)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            // The OBC groups follow without a gap, from 41 to 55.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot = new []{bitBuffer.Get(43), bitBuffer.Get(42), bitBuffer.Get(41)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError = new []{bitBuffer.Get(46), bitBuffer.Get(45), bitBuffer.Get(44)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication = new []{bitBuffer.Get(49), bitBuffer.Get(48), bitBuffer.Get(47)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError = new []{bitBuffer.Get(52), bitBuffer.Get(51), bitBuffer.Get(50)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState = new []{bitBuffer.Get(55), bitBuffer.Get(54), bitBuffer.Get(53)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            // Indices 56–58 are skipped and MotorOverTemp takes 59–61. Indices 62 and 63 are then
            // skipped so OverTemp starts at 64, again keeping every group inside one 32-bit span.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp = new []{bitBuffer.Get(61), bitBuffer.Get(60), bitBuffer.Get(59)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp = new []{bitBuffer.Get(66), bitBuffer.Get(65), bitBuffer.Get(64)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage = new []{bitBuffer.Get(69), bitBuffer.Get(68), bitBuffer.Get(67)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage = new []{bitBuffer.Get(72), bitBuffer.Get(71), bitBuffer.Get(70)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent = new []{bitBuffer.Get(75), bitBuffer.Get(74), bitBuffer.Get(73)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault = new []{bitBuffer.Get(78), bitBuffer.Get(77), bitBuffer.Get(76)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication = new []{bitBuffer.Get(81), bitBuffer.Get(80), bitBuffer.Get(79)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // The last group ends at 84; bits 85 onward within the 96-bit minimum are not read.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate = new []{bitBuffer.Get(84), bitBuffer.Get(83), bitBuffer.Get(82)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        }

        /// <summary>
        /// Output enable bits per alert, at the same indices as EV_AlertEnable_SetData but written
        /// to EV_AlertOutputFlags instead of EV_AlertEnabledFlags.
        /// </summary>
        private void EV_AlertOutputEnable_SetData(ByteArray buffer)
        {
            //0x04 = ushort (1 bit) = EV_AlertOutputEnable
            BitArray bitBuffer = buffer.ToArray().ToReverseBitArray();
            // The 32-bit check runs before any EV_AlertOutputFlags property changes.
            if (bitBuffer.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress = bitBuffer[0];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault = bitBuffer[1];
            // BMS alerts start at 6 because indices 2–5 are skipped, as in the enable record.
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot = bitBuffer[6];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage = bitBuffer[7];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage = bitBuffer[8];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL = bitBuffer[9];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL = bitBuffer[10];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication = bitBuffer[11];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation = bitBuffer[12];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence = bitBuffer[13];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock = bitBuffer[14];

            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot = bitBuffer[15];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError = bitBuffer[16];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication = bitBuffer[17];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError = bitBuffer[18];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState = bitBuffer[19];

            // Index 20 is skipped here too, so the inverter group again occupies 21–28.
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp = bitBuffer[21];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp = bitBuffer[22];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage = bitBuffer[23];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage = bitBuffer[24];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent = bitBuffer[25];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault = bitBuffer[26];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication = bitBuffer[27];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate = bitBuffer[28];
        }

        /// <summary>
        /// Fills an output sensor from an 8-byte record: OutputFunction at bytes 0–1, OutputMode at
        /// 2–3 and PWMTimeBase at 4–7, read in that order.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            // Each enum field reads a ushort, widens it to int and passes it to TryParseEnum
            // together with the property's current value.
            try
            {
                // startIdx is passed by ref to every read, so each read advances it by the bytes
                // it consumed. Reordering the reads changes which bytes land in which property.
                int startIdx = 0;
                //0x01 = ushort (2 byte) = OutputFunction
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref startIdx)).TryParseEnum(outSensor.OutputFunction);
                //0x02 = ushort (2 byte) = OutputMode
                outSensor.OutputMode = ((int)buffer.ToUShort(ref startIdx)).TryParseEnum(outSensor.OutputMode);
                //0x03 = int32 (4 byte) = PWMTimeBase
                outSensor.PWMTimeBase = buffer.ToInt32(ref startIdx);
            }
            catch (Exception ex)
            {
                // Any exception from a read is passed on to the caller. Properties assigned before
                // the failure keep their new values, since nothing is rolled back.
                throw ex;
            }
        }

        /// <summary>
        /// Fills an input sensor from a fixed-layout record, read front to back through startIdx.
        /// By the sizes in the field comments the record is 196 bytes. For example, the 128-byte
        /// linearisation table occupies bytes 12–139, SensorUnit 154–156, SensorDescription
        /// 157–177, SensorShortDesc 178–185 and Vago_01 194–195. ChConfig and LineaTable are handed
        /// to their own helpers as 2- and 128-byte sub-arrays, so those helpers see only their
        /// slice.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            // Scaling and text handling happen inline. DigFilterQ is the signed raw value times
            // 0.01, so raw 70 gives 0.7 and raw -150 gives -1.5. The three char fields have every
            // NUL character removed, so a unit stored as "mV" followed by one zero byte comes out
            // as "mV".
            try
            {
                // AvrgPoints and DeltaPercentSamples are single bytes: buffer[startIdx++] reads
                // the byte at the current index and then moves one position on. DigFilterFc and
                // CalibrationConstant are raw signed values stored without scaling.
                int startIdx = 0;
                //0x01 = ushort (2 byte) = SensorType
                inSensor.SensorType = ((int)buffer.ToUShort(ref startIdx)).TryParseEnum(inSensor.SensorType);
                //0x02 = ushort (2 byte) = MeasureType
                inSensor.MeasureType = ((int)buffer.ToUShort(ref startIdx)).TryParseEnum(inSensor.MeasureType);
                //0x03 = short (2 byte) = OffSet
                inSensor.OffSet = buffer.ToShort(ref startIdx);
                //0x04 = short (2 byte) = ChConfig
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref startIdx, 2));
                //0x05 = short (2 byte) = Maximum
                inSensor.Maximum = buffer.ToShort(ref startIdx);
                //0x06 = short (2 byte) = Minimum
                inSensor.Minimum = buffer.ToShort(ref startIdx);
                //0x07 = uint16 (128 byte) = LineaTable
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref startIdx, 128));
                //0x08 = short (2 byte) = LineaTableSize
                inSensor.LineaTableSize = buffer.ToShort(ref startIdx);
                //0x09 = byte (1 byte) = AvrgPoints
                inSensor.AvrgPoints = buffer[startIdx++];
                //0x0A = byte (1 byte) = DeltaPercentSamples
                inSensor.DeltaPercentSamples = buffer[startIdx++];
                //0x0B = ushort (2 byte) = DigitalTriggerHi
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref startIdx);
                //0x0C = ushort (2 byte) = DigitalTriggerLo
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref startIdx);
                //0x0D = ushort (2 byte) = FreqMult
                inSensor.FreqMult = buffer.ToUShort(ref startIdx);
                //0x0E = ushort (2 byte) = FreqDiv
                inSensor.FreqDiv = buffer.ToUShort(ref startIdx);
                //0x0F = ushort (2 byte) = DigitalConfig
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref startIdx)).TryParseEnum(inSensor.DigitalConfig);
                //0x10 = char[3] (3 byte) = SensorUnit
                inSensor.SensorUnit = buffer.SubArrayFromRefIdx(ref startIdx, 3).ToArray().GetString().Replace("\0", "");
                //0x11 = char[21] (21 byte) = SensorDescription
                inSensor.SensorDescription = buffer.SubArrayFromRefIdx(ref startIdx, 21).ToArray().GetString().Replace("\0", "");
                //0x12 = char[8] (8 byte) = SensorShortDesc
                inSensor.SensorShortDesc = buffer.SubArrayFromRefIdx(ref startIdx, 8).ToArray().GetString().Replace("\0", "");
                //0x13 = ushort (2 byte) = Divider
                inSensor.SensorDivider = buffer.ToUShort(ref startIdx);
                //0x14 = double[short] (2 byte) = DigFilterFc
                inSensor.DigFilterFc = buffer.ToShort(ref startIdx);
                //0x15 = double[short divided by 100] (2 byte) = DigFilterQ
                inSensor.DigFilterQ = buffer.ToShort(ref startIdx) * 0.01;
                //0x16 = double[short] (2 byte) = Gain
                inSensor.CalibrationConstant = buffer.ToShort(ref startIdx);
                //0x17 = void[ushort] (2 byte) = vago
                inSensor.Vago_01 = buffer.ToUShort(ref startIdx);

                // Runs only after every field was read. A zero divider from the record is stored
                // as 1, so after a successful call SensorDivider is never 0.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                // Passes the exception on to the caller. Fields assigned before the failure keep
                // their new values, and the zero-divider replacement above does not run.
                throw ex;
            }
        }
    }
}
