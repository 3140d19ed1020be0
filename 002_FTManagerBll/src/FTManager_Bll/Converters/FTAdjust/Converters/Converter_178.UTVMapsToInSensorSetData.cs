/*
 * Decodes raw byte buffers into the EV configuration held by Ajuste.Config, either as packed flag
 * registers or as fixed-layout sensor records. Each flag method turns its buffer into a bit
 * sequence with ToReverseBitArray. It throws InvalidOperationException when that sequence holds
 * fewer elements than the register expects, and otherwise copies fixed positions into boolean
 * properties, a two-bit number or enums. The two sensor methods instead walk the buffer with a
 * byte cursor that every read advances, so the order of the reads is the record layout. None of
 * these methods needs another one to have run first.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using Config = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters;

public partial class Converter_178 : IConverter
{

    /// <summary>
    /// Maps the first 20 positions onto the UTV map enables: positions 0–8 are the Torque_* flags,
    /// 9–18 the Regen_* flags and 19 is Torque_Regen_En. The length check runs before any
    /// assignment, so a short buffer throws without leaving the map half updated.
    /// </summary>
    private void UTVMaps_SetData(ByteArray buffer)
    {
        // The indices below are positions in the sequence ToReverseBitArray builds, so the bit
        // order of that helper decides which incoming bit lands on each flag; every flag method
        // here depends on it the same way.
        var v = buffer.ToArray().ToReverseBitArray();

        // The minimum is counted in elements of v; 32 admits indices up to 31, above the highest
        // index read here (19).
        if (v.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En = v[0];
        Ajuste.Config.EV_UTVMaps.Torque_RPM_En = v[1];
        Ajuste.Config.EV_UTVMaps.Torque_Speed_En = v[2];
        Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En = v[3];
        Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En = v[4];
        Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En = v[5];
        Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En = v[6];
        Ajuste.Config.EV_UTVMaps.Torque_TempInv_En = v[7];
        Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En = v[8];
        Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En = v[9];
        Ajuste.Config.EV_UTVMaps.Regen_RPM_En = v[10];
        Ajuste.Config.EV_UTVMaps.Regen_Speed_En = v[11];
        Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En = v[12];
        Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En = v[13];
        Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En = v[14];
        Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En = v[15];
        Ajuste.Config.EV_UTVMaps.Regen_TempInv_En = v[16];
        Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En = v[17];
        Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En = v[18];
        Ajuste.Config.EV_UTVMaps.Torque_Regen_En = v[19];
    }

    /// <summary>
    /// Reads five DC-DC flags from positions 0–4; a 16-element minimum is enough for all of them.
    /// </summary>
    private void EV_DCDCForceStates_SetData(ByteArray buffer)
    {
        var v = buffer.ToArray().ToReverseBitArray();

        if (v.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState = v[0];
        Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState = v[1];
        Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN = v[2];
        Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock = v[3];
        Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady = v[4];
    }

    /// <summary>
    /// Four water-pump flags at positions 0–3. This register is checked against 32 elements,
    /// although only four positions are read.
    /// </summary>
    private void WaterPumpFlags_SetData(ByteArray buffer)
    {
        var v = buffer.ToArray().ToReverseBitArray();

        if (v.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp = v[0];
        Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp = v[1];
        Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp = v[2];
        Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter = v[3];
    }

    /// <summary>
    /// Positions 0–3 enable the display in the idle, ready, charging and interlock states, in that
    /// fixed order.
    /// </summary>
    private void EV_ScreenCfg_SetData(ByteArray buffer)
    {
        var v = buffer.ToArray().ToReverseBitArray();

        if (v.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState = v[0];
        Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState = v[1];
        Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState = v[2];
        Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState = v[3];
    }

    /// <summary>
    /// Three creeping flags from positions 0–2; a sequence under 16 elements throws before any of
    /// them is written.
    /// </summary>
    private void EV_Creeping_Flags_SetData(ByteArray buffer)
    {
        var v = buffer.ToArray().ToReverseBitArray();

        if (v.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode = v[0];
        Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef = v[1];
        Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode = v[2];
    }

    /// <summary>
    /// Three reverse-control flags from positions 0–2, under the same 16-element minimum as the
    /// creeping register.
    /// </summary>
    private void EV_Reverse_Flags_SetData(ByteArray buffer)
    {
        var v = buffer.ToArray().ToReverseBitArray();

        if (v.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl = v[0];
        Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef = v[1];
        Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange = v[2];
    }

    /// <summary>
    /// Two servo-brake flags: position 0 is ServoBrakeInputType, position 1 forces the servo brake
    /// active on pedal press.
    /// </summary>
    private void ServoBrakeFlags_SetData(ByteArray buffer)
    {
        var v = buffer.ToArray().ToReverseBitArray();

        if (v.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType = v[0];
        Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress = v[1];
    }

    /// <summary>
    /// Position 0 ties the brake light to the pedal, position 1 to EV regen; both are read
    /// independently, so both may be set.
    /// </summary>
    private void BreakLightFlags_SetData(ByteArray buffer)
    {
        var v = buffer.ToArray().ToReverseBitArray();

        if (v.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal = v[0];
        Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen = v[1];
    }

    /// <summary>
    /// Only position 0 is read, yet the buffer must still yield at least 16 elements or the method
    /// throws.
    /// </summary>
    private void TailLightFlags_SetData(ByteArray buffer)
    {
        var v = buffer.ToArray().ToReverseBitArray();

        if (v.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.EV_TailLightFlags.TailLightControl = v[0];
    }

    /// <summary>
    /// Eight general EV flags from positions 0–7; position 6 enables the charge-off input and
    /// position 7 holds its inversion flag.
    /// </summary>
    private void EV_Flags_SetData(ByteArray buffer)
    {
        var v = buffer.ToArray().ToReverseBitArray();

        if (v.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.EV_Flags.EV_PowerShift_Enable = v[0];
        Ajuste.Config.EV_Flags.EV_CalcMetrics = v[1];
        Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En = v[2];
        Ajuste.Config.EV_Flags.EV_TorqueReverseSignal = v[3];
        Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En = v[4];
        Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En = v[5];
        Ajuste.Config.EV_Flags.EV_ChargeOffInput_En = v[6];
        Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv = v[7];
    }

    /// <summary>
    /// The largest flag register: the check demands 64 elements though the highest index read is
    /// 27. Positions 0–24 and 27 are single booleans, while positions 25 and 26 together form one
    /// two-bit number.
    /// </summary>
    private void EV_AuxOutFlags1_SetData(ByteArray buffer)
    {
        var v = buffer.ToArray().ToReverseBitArray();

        if (v.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput = v[0];
        Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output = v[1];
        Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput = v[2];
        Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput = v[3];
        Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput = v[4];
        Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput = v[5];
        Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput = v[6];
        Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput = v[7];
        Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput = v[8];
        Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput = v[9];
        Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump = v[10];
        Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN = v[11];
        Ajuste.Config.EV_AuxOutFlags1.Signalization_EN = v[12];
        Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN = v[13];
        Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS = v[14];
        Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG = v[15];
        Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput = v[16];
        Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput = v[17];
        Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput = v[18];
        Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN = v[19];
        Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN = v[20];
        Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN = v[21];
        Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN = v[22];
        Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN = v[23];
        Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN = v[24];
        // BitsToInt receives position 26 before position 25, the same highest-position-first order
        // EV_AlertAction_SetData uses for its triplets, so the two bits keep a fixed significance
        // relative to each other.
        Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode = BitMisc.BitsToInt(new[] { v[26], v[25] });
        Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv = v[27];
    }

    /// <summary>
    /// One enable position per alert, grouped by source: 0–1 brake boost, 6–14 BMS, 15–19 OBC and
    /// 21–28 inverter. EV_AlertOutputEnable_SetData uses the identical map, so the two methods must
    /// change together to keep describing the same alerts.
    /// </summary>
    private void EV_AlertEnable_SetData(ByteArray buffer)
    {
        var v = buffer.ToArray().ToReverseBitArray();

        if (v.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress = v[0];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault = v[1];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot = v[6];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage = v[7];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage = v[8];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL = v[9];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL = v[10];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication = v[11];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation = v[12];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence = v[13];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock = v[14];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot = v[15];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError = v[16];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication = v[17];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError = v[18];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState = v[19];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp = v[21];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp = v[22];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage = v[23];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage = v[24];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent = v[25];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault = v[26];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication = v[27];
        Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate = v[28];
    }

    /// <summary>
    /// Decodes a three-bit action code per alert. Only the first AlertActionsFlagsType.SIZE_BYTES
    /// bytes of the buffer are converted, so any bytes after them have no effect. Each triplet goes
    /// to TryParseEnum highest position first; for example BrakeBoostHiPress is built from
    /// positions 2, 1 and 0 in that order.
    /// </summary>
    private void EV_AlertAction_SetData(ByteArray buffer)
    {
        // Starting the cursor at 0 makes SubArrayFromRefIdx cut its slice from the buffer's first
        // byte.
        var i = 0;
        var v = buffer
                .SubArrayFromRefIdx(ref i, AlertActionsFlagsType.SIZE_BYTES)
                .ToArray().ToReverseBitArray();

        // 96 elements are three blocks of 32 positions, and no triplet crosses a block edge: the
        // first block ends with 27–29, the second starts at 32 and ends with 59–61, the third
        // starts at 64. The highest position read is 84, inside the checked range.
        if (v.Count < 96) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress =
            new[] { v.Get(2), v.Get(1), v.Get(0) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault =
            new[] { v.Get(5), v.Get(4), v.Get(3) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot =
            new[] { v.Get(14), v.Get(13), v.Get(12) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage =
            new[] { v.Get(17), v.Get(16), v.Get(15) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage =
            new[] { v.Get(20), v.Get(19), v.Get(18) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL =
            new[] { v.Get(23), v.Get(22), v.Get(21) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL =
            new[] { v.Get(26), v.Get(25), v.Get(24) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication =
            new[] { v.Get(29), v.Get(28), v.Get(27) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        // BMS_Isolation starts the second block of 32 at position 32, so the triplet before it
        // (27–29) is the last one in the first block.
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation =
            new[] { v.Get(34), v.Get(33), v.Get(32) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence =
            new[] { v.Get(37), v.Get(36), v.Get(35) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock =
            new[] { v.Get(40), v.Get(39), v.Get(38) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot =
            new[] { v.Get(43), v.Get(42), v.Get(41) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError =
            new[] { v.Get(46), v.Get(45), v.Get(44) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication =
            new[] { v.Get(49), v.Get(48), v.Get(47) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError =
            new[] { v.Get(52), v.Get(51), v.Get(50) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState =
            new[] { v.Get(55), v.Get(54), v.Get(53) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp =
            new[] { v.Get(61), v.Get(60), v.Get(59) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        // Inverter_OverTemp opens the third block at position 64; the remaining inverter triplets
        // follow in steps of three up to 82–84.
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp =
            new[] { v.Get(66), v.Get(65), v.Get(64) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage =
            new[] { v.Get(69), v.Get(68), v.Get(67) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage =
            new[] { v.Get(72), v.Get(71), v.Get(70) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent =
            new[] { v.Get(75), v.Get(74), v.Get(73) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault =
            new[] { v.Get(78), v.Get(77), v.Get(76) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication =
            new[] { v.Get(81), v.Get(80), v.Get(79) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate =
            new[] { v.Get(84), v.Get(83), v.Get(82) }
                .TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
    }

    /// <summary>
    /// Per-alert output enables, read from exactly the same positions as EV_AlertEnable_SetData but
    /// written to EV_AlertOutputFlags instead of EV_AlertEnabledFlags.
    /// </summary>
    private void EV_AlertOutputEnable_SetData(ByteArray buffer)
    {
        var v = buffer.ToArray().ToReverseBitArray();

        if (v.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress = v[0];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault = v[1];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot = v[6];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage = v[7];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage = v[8];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL = v[9];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL = v[10];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication = v[11];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation = v[12];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence = v[13];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock = v[14];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot = v[15];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError = v[16];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication = v[17];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError = v[18];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState = v[19];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp = v[21];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp = v[22];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage = v[23];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage = v[24];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent = v[25];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault = v[26];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication = v[27];
        Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate = v[28];
    }

    /// <summary>
    /// Reads an output-sensor record through cursor i: OutputFunction from bytes 0–1, OutputMode
    /// from 2–3 and PWMTimeBase from 4–7, eight bytes in all. Each enum read widens an unsigned
    /// 16-bit code to int and passes the property's current value to TryParseEnum along with it.
    /// </summary>
    private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
    {
        try
        {
            // Byte offset into buffer; every ToUShort and ToInt32 call reads from here and moves
            // it forward past the bytes it consumed.
            var i = 0;

            // Because each read advances i, these three reads must stay in this order; swapping
            // two would read every later field from the wrong offset.
            outSensor.OutputFunction =
                ((int)buffer.ToUShort(ref i)).TryParseEnum(outSensor.OutputFunction);
            outSensor.OutputMode = ((int)buffer.ToUShort(ref i)).TryParseEnum(outSensor.OutputMode);
            outSensor.PWMTimeBase = buffer.ToInt32(ref i);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// Reads a 196-byte input-sensor record field by field through cursor i: 16-bit enum codes and
    /// numbers, two single-byte counters, a 2-byte ChConfig slice and a 128-byte LineaTable slice
    /// handed to their own decoders, three fixed-width texts, then filter and calibration values.
    /// Offsets follow from the read order; for example the LineaTable occupies bytes 12–139 and the
    /// unit text bytes 154–156.
    /// </summary>
    private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
    {
        try
        {
            // Shared cursor for every read below, including the slices cut by SubArrayFromRefIdx;
            // any inserted or removed read shifts all later fields.
            var i = 0;

            // SensorType and MeasureType are 16-bit codes at offsets 0–1 and 2–3, each converted
            // with the property's current value passed to TryParseEnum.
            inSensor.SensorType = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.SensorType);
            inSensor.MeasureType = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.MeasureType);
            inSensor.OffSet = buffer.ToShort(ref i);
            // ChConfig_SetData receives only the two-byte slice at offsets 6–7; SubArrayFromRefIdx
            // moves i past it, so the Maximum read starts at offset 8.
            ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 2));
            inSensor.Maximum = buffer.ToShort(ref i);
            inSensor.Minimum = buffer.ToShort(ref i);
            // The 128-byte LineaTable slice is cut before LineaTableSize is read, so the size
            // stored at offsets 140–141 is set on inSensor only after LineaTable_SetData has run.
            LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 128));
            inSensor.LineaTableSize = buffer.ToShort(ref i);
            // AvrgPoints and DeltaPercentSamples are single bytes at offsets 142 and 143, read by
            // index with a post-increment rather than through a helper.
            inSensor.AvrgPoints = buffer[i++];
            inSensor.DeltaPercentSamples = buffer[i++];
            // The two digital triggers, FreqMult and FreqDiv are unsigned 16-bit values at offsets
            // 144–151, followed by the DigitalConfig enum code at 152–153.
            inSensor.DigitalTriggerHi = buffer.ToUShort(ref i);
            inSensor.DigitalTriggerLo = buffer.ToUShort(ref i);
            inSensor.FreqMult = buffer.ToUShort(ref i);
            inSensor.FreqDiv = buffer.ToUShort(ref i);
            inSensor.DigitalConfig = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.DigitalConfig);
            // Unit, description and short description have fixed widths of 3, 21 and 8 bytes;
            // Replace removes every NUL character, including any in the middle, so a unit stored
            // as "V" plus two NULs becomes "V".
            inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 3).ToArray())
                .Replace("\0", "");
            inSensor.SensorDescription = Strings
                .GetString(buffer.SubArrayFromRefIdx(ref i, 21).ToArray()).Replace("\0", "");
            inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 8).ToArray())
                .Replace("\0", "");
            inSensor.SensorDivider = buffer.ToUShort(ref i);
            // The cutoff at offsets 188–189 is the signed raw value converted to double with no
            // scaling.
            inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref i));
            // Q is stored in hundredths: a raw 150 becomes 1.5 and a raw -20 becomes -0.2.
            inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
            inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref i));
            // Vago_01 at offsets 194–195 is the last field read, which puts the record length at
            // 196 bytes.
            inSensor.Vago_01 = buffer.ToUShort(ref i);

            // Applied after every field has been read: a divider of 0 in the record is stored as
            // 1, so SensorDivider is never 0 once the method returns normally; any other value is
            // kept unchanged.
            if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
        }
        catch (Exception e)
        {
            throw e;
        }
    }
}
