/*
 * Serializes the adjustment settings held in Ajuste.Config into ByteArray buffers for the
 * Converter_175 class. AutoGearBox_PWM_GetBuffer walks the PWM table and writes twenty scaled
 * 16-bit values for each entry. Config_EV_GetBuffer writes a long fixed sequence of scaled Int16
 * settings and splices in the output of the flag builders at set points. Each flag builder maps
 * boolean settings onto fixed bit positions of a BitArray and turns it into bytes with
 * BitMisc.FromReverseBitArray. The methods keep no state of their own, their only shared input is
 * Ajuste.Config, and the order of the Add calls is the layout of the result.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {
        #region "Property"

        #endregion
        
        /// <summary>
        /// Emits one record per PWM table entry. Each record is ten HOLD/active pairs: solenoids A
        /// to H, then LP, then ACC. Each value is divided by 0.1 (so multiplied by ten) and rounded
        /// by Convert.ToUInt16. An empty table yields an empty buffer.
        /// </summary>
        private ByteArray AutoGearBox_PWM_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Reused for every entry; it only holds the item fetched for the current key.
            FTManager_Bll.FTAdjust.Functions.AutoGearBox_Pwm_TableItem obj_config;

            // Records are written in whatever order Table.Keys yields, and each entry is fetched
            // again through the indexer with the enumerated key.
            foreach (int i in Ajuste.Config.AutoGearBox_Pwm_Table.Table.Keys)
            {
                obj_config = Ajuste.Config.AutoGearBox_Pwm_Table.Table[i];

                // The values are sent in tenths. A setting of 45.6 divides to a double very close
                // to 456, and Convert.ToUInt16 rounds it to 456 (ties go to even), which absorbs
                // the floating-point error. A negative result or one above 65535 throws
                // OverflowException and abandons the whole buffer.
                buffer.Add(Convert.ToUInt16(obj_config.PWM_HOLD_SolA / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_SolA / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_HOLD_SolB / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_SolB / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_HOLD_SolC / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_SolC / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_HOLD_SolD / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_SolD / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_HOLD_SolE / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_SolE / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_HOLD_SolF / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_SolF / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_HOLD_SolG / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_SolG / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_HOLD_SolH / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_SolH / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_HOLD_SolLP / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_SolLP / 0.1));
                buffer.Add(Convert.ToUInt16(obj_config.PWM_HOLD_SolACC / 0.1));
                // The ACC pair closes the record, so each entry contributes exactly twenty values
                // before the next key starts.
                buffer.Add(Convert.ToUInt16(obj_config.PWM_SolACC / 0.1));
            }
            
            return buffer;
        }

        /// <summary>
        /// Builds the EV configuration block as one fixed sequence. The position of each Add is its
        /// place in the layout, so inserting, removing or reordering a line shifts every field
        /// after it. Scalar settings go out as Int16, scaled first where a divisor is shown. Flag
        /// groups are spliced in by their builder methods in the middle of the scalars, not
        /// collected at the end.
        /// </summary>
        private ByteArray Config_EV_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            
            // Convert.ToInt16 rounds a fractional value to the nearest integer, with ties going to
            // even. A numeric value outside -32768 to 32767 throws OverflowException, so one
            // out-of-range setting stops the whole block.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Inv_Max_Amp));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Eng_Nom_Amp));
            // Slip is sent in tenths, so 2.5 becomes 25. The Int16 range therefore caps this
            // setting at 3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Max_Slip / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Only_Speed));
            // The UTV map enable bits sit between the regen-only speed and the pedal time trigger.
            buffer.Add(UTVMaps_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_EPedalPos_TimeTrig / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ClutchPedalPressToDetect / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMinToAllowTorque) );
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMaxToAllowRegen) );

            // The model selections are written as plain integers with no scaling.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_InverterModels));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BmsModels));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MaxPosTorque));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MaxNegTorque));

            // The DC-DC flag bits come before the DC-DC voltage and SOC values.
            buffer.Add(EV_DCDCForceStates_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinVoltage));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMaxVoltage));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinHVBatSOC));

            // The water pump flags are a 32-bit group and come before the pump temperature limits.
            buffer.Add(WaterPumpFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMinTemp));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMaxTemp));
            
            buffer.Add(EV_ScreenCfg_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleQty));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleTimeMs));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingTorqueLimit));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingSpeedTarget));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingRPMTarget));
            // The creeping flag bits sit between the creeping targets and the three creeping PID
            // gains.
            buffer.Add(EV_Creeping_Flags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Proportional));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Integral));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Derivative));

            // The reverse control flags lead the reverse group, ahead of its limits, targets and
            // PID gains.
            buffer.Add(EV_Reverse_Flags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseTorqueLimit));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedTarget));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseRPMTarget));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Proportional));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Integral));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Derivative));

            buffer.Add(ServoBrakeFlags_GetBuffer());
            // Brake pressures are scaled by 1000, so 1.25 becomes 1250. Any pressure above 32.767
            // overflows Int16 and throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressLo / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressHi / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ServoBrakeTimeBeforePedalRelease));

            // The brake light flags are followed by the two regen thresholds in tenths, and then
            // by the tail light flags.
            buffer.Add(BreakLightFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenHi / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenLo / 0.1));
            buffer.Add(TailLightFlags_GetBuffer());

            buffer.Add(EV_Flags_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Creeping_RampupTime));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ObcModels));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedDCL));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedCCL));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_PrechargeTime));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_TorquePer_PWM_Out_Freq));
            // The 64-bit auxiliary output flag group directly follows the PWM output frequency.
            buffer.Add(EV_AuxOutFlags1_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_PowertrainMaxPower));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryEnergy_kWh));
            
            // Two flag groups are written back to back here: the alert enables, then the alert
            // action flags.
            buffer.Add(EV_AlertEnable_GetBuffer());
            buffer.Add(EV_AlertActionsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_RegenSPDTrigger));
            // This is the last field of the block and is sent in tenths like the other values
            // divided by 0.1.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_TorqueMinTPS / 0.1));
            
            return buffer;
        }

        /// <summary>
        /// Packs twenty map enable switches into a 32-bit BitArray. The torque sources use bits 0
        /// to 8, the regen sources use bits 9 to 18, and bit 19 carries Torque_Regen_En.
        /// </summary>
        private ByteArray UTVMaps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            
            // A new BitArray starts with every bit false, so bits 20 to 31 always go out clear,
            // and a false setting simply leaves its bit clear.
            BitArray flags = new BitArray(32);

            // Comparing with true sets the bit only for a true value. If a property is a nullable
            // bool, null also leaves the bit clear.
            flags.Set(0, Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En == true);
            flags.Set(1, Ajuste.Config.EV_UTVMaps.Torque_RPM_En == true);
            flags.Set(2, Ajuste.Config.EV_UTVMaps.Torque_Speed_En == true);
            flags.Set(3, Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En == true);
            flags.Set(4, Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En == true);
            flags.Set(5, Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En == true);
            flags.Set(6, Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En == true);
            flags.Set(7, Ajuste.Config.EV_UTVMaps.Torque_TempInv_En == true);
            flags.Set(8, Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En == true);

            flags.Set(9, Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En == true);
            flags.Set(10, Ajuste.Config.EV_UTVMaps.Regen_RPM_En == true);
            flags.Set(11, Ajuste.Config.EV_UTVMaps.Regen_Speed_En == true);
            flags.Set(12, Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En == true);
            flags.Set(13, Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En == true);
            flags.Set(14, Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En == true);
            flags.Set(15, Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En == true);
            flags.Set(16, Ajuste.Config.EV_UTVMaps.Regen_TempInv_En == true);
            flags.Set(17, Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En == true);
            flags.Set(18, Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En == true);
            flags.Set(19, Ajuste.Config.EV_UTVMaps.Torque_Regen_En == true);

            // The BitArray length, not the number of bits used, decides how many bits are handed
            // to FromReverseBitArray. Its byte output is appended to the buffer as returned.
            byte[] flags2 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(flags2);

            return buffer;
        }

        /// <summary>
        /// Three DC-DC switches occupy bits 0 to 2 of a 16-bit field. Bits 3 to 15 stay clear.
        /// </summary>
        private ByteArray EV_DCDCForceStates_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16);

            flags.Set(0, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState == true);
            flags.Set(1, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState == true);
            flags.Set(2, Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN == true);

            byte[] flags2 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(flags2);

            return buffer;
        }


        /// <summary>
        /// Three temperature source switches occupy bits 0 to 2 of a 32-bit field. Most other flag
        /// groups in this class use 16 bits, and the size is what is passed to FromReverseBitArray,
        /// so it must stay 32 to keep this field's width.
        /// </summary>
        private ByteArray WaterPumpFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(32);

            flags.Set(0, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp == true);
            flags.Set(1, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp == true);
            flags.Set(2, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp == true);

            byte[] flags2 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(flags2);

            return buffer;
        }

        /// <summary>
        /// Two servo brake switches occupy a 16-bit field. Bit 0 is pressure-based control, and bit
        /// 1 forces the brake active while the pedal is pressed.
        /// </summary>
        private ByteArray ServoBrakeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16);

            flags.Set(0, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeByPress == true);
            flags.Set(1, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress == true);

            byte[] flags2 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(flags2);

            return buffer;
        }

        /// <summary>
        /// Two brake light sources occupy a 16-bit field. Bit 0 is the pedal and bit 1 is EV regen.
        /// The regen thresholds in Config_EV_GetBuffer are written right after this field.
        /// </summary>
        private ByteArray BreakLightFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16);

            flags.Set(0, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal == true);
            flags.Set(1, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen == true);

            byte[] flags2 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(flags2);

            return buffer;
        }

        /// <summary>
        /// A single switch in bit 0 of a 16-bit field. The remaining fifteen bits always go out
        /// clear.
        /// </summary>
        private ByteArray TailLightFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16);

            flags.Set(0, Ajuste.Config.EV_TailLightFlags.TailLightControl == true);

            byte[] flags2 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(flags2);

            return buffer;
        }

        /// <summary>
        /// Four general EV switches occupy bits 0 to 3 of a 16-bit field.
        /// </summary>
        private ByteArray EV_Flags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16);

            flags.Set(0, Ajuste.Config.EV_Flags.EV_PowerShift_Enable == true);
            flags.Set(1, Ajuste.Config.EV_Flags.EV_CalcMetrics);
            flags.Set(2, Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En == true);
            flags.Set(3, Ajuste.Config.EV_Flags.EV_TorqueReverseSignal == true);

            byte[] flags2 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(flags2);

            return buffer;
        }

        /// <summary>
        /// Four screen-enable states (idle, ready, charging, interlock) occupy bits 0 to 3 of a
        /// 32-bit field. Bits 4 to 31 stay clear.
        /// </summary>
        private ByteArray EV_ScreenCfg_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(32);

            flags.Set(0, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState == true);
            flags.Set(1, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState == true);
            flags.Set(2, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState == true);
            flags.Set(3, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState == true);


            byte[] flags2 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(flags2);

            return buffer;
        }
        
        /// <summary>
        /// Three creeping switches occupy bits 0 to 2 of a 16-bit field: enable, source reference
        /// and ramp-up mode.
        /// </summary>
        private ByteArray EV_Creeping_Flags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16);

            flags.Set(0, Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode == true);
            flags.Set(1, Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef == true);
            flags.Set(2, Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode == true);

            byte[] flags2 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(flags2);

            return buffer;
        }
        
        /// <summary>
        /// Three reverse control switches occupy bits 0 to 2 of a 16-bit field. Bit 2 enables the
        /// direction-change speed that Config_EV_GetBuffer writes a few fields later.
        /// </summary>
        private ByteArray EV_Reverse_Flags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16);

            flags.Set(0, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl == true);
            flags.Set(1, Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef == true);
            flags.Set(2, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange == true);

            byte[] flags2 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(flags2);

            return buffer;
        }
        
        /// <summary>
        /// Twenty-five output and control switches occupy bits 0 to 24 of a 64-bit field, the
        /// widest group in this class. Bits 25 to 63 always go out clear.
        /// </summary>
        private ByteArray EV_AuxOutFlags1_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(64);

            // Bits 0 to 9 hold output selections and output inversion switches.
            flags.Set(0, Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput == true);
            flags.Set(1, Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output == true);
            flags.Set(2, Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput == true);
            flags.Set(3, Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput == true);
            flags.Set(4, Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput == true);
            flags.Set(5, Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput == true);
            flags.Set(6, Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput == true);
            flags.Set(7, Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput == true);
            flags.Set(8, Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput == true);
            flags.Set(9, Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput == true);

            // Bits 10 to 24 hold the source choice, the subsystem enables, and the contactor and
            // motor output switches.
            flags.Set(10, Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump == true);
            flags.Set(11, Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN == true);
            flags.Set(12, Ajuste.Config.EV_AuxOutFlags1.Signalization_EN == true);
            flags.Set(13, Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN == true);
            flags.Set(14, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS == true);
            flags.Set(15, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG == true);
            flags.Set(16, Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput == true);
            flags.Set(17, Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput == true);
            flags.Set(18, Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput == true);
            flags.Set(19, Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN == true);
            flags.Set(20, Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN == true);
            flags.Set(21, Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN == true);
            flags.Set(22, Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN == true);
            flags.Set(23, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN == true);
            flags.Set(24, Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN == true);

            byte[] flags2 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(flags2);

            return buffer;
        }

        /// <summary>
        /// Alert enables are grouped by source: message alerts in bits 0 to 4, BMS alerts in bits 6
        /// to 14, OBC alerts in bits 15 to 19, and inverter alerts in bits 21 to 28. Bits 5, 20 and
        /// 29 to 31 are never set, so they always go out clear. Each alert's position comes from
        /// its explicit index, not from its place in the list.
        /// </summary>
        private ByteArray EV_AlertEnable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(32);

            flags.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_Drive_Creeping == true);
            flags.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_CreepingOverRun == true);
            flags.Set(2, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_ChangedMotorDirection == true);
            flags.Set(3, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_RechargePosKey == true);
            flags.Set(4, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_VehicleStatus == true);
            
            // Bit 5 is left unset, so the BMS group starts at bit 6.
            flags.Set(6, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot == true);
            flags.Set(7, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage == true);
            flags.Set(8, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage == true);
            flags.Set(9, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL == true);
            flags.Set(10, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL == true);
            flags.Set(11, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication == true);
            flags.Set(12, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation == true);
            flags.Set(13, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence == true);
            flags.Set(14, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock == true);

            flags.Set(15, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot == true);
            flags.Set(16, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError == true);
            flags.Set(17, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication == true);
            flags.Set(18, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError == true);
            flags.Set(19, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState == true);

            // Bit 20 is left unset, so the inverter group starts at bit 21.
            flags.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp == true);
            flags.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp == true);
            flags.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage == true);
            flags.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage == true);
            flags.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent == true);
            flags.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault == true);
            flags.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication == true);
            flags.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate == true);
            
            byte[] flags2 = BitMisc.FromReverseBitArray(flags);
            buffer.Add(flags2);

            return buffer;
        }
    }
}
