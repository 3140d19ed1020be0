/*
 * Serializes settings from Ajuste.Config into ByteArray buffers for one converter.
 * AutoGearBox_PWM_GetBuffer writes scaled 16-bit values for each row of the gearbox PWM table.
 * Config_EV_GetBuffer writes the EV settings as a fixed sequence of scaled Int16 values, with flag
 * blocks placed between them. Each flag block comes from a private helper that copies booleans
 * into fixed positions of a zero-filled BitArray and turns it into bytes through
 * Util.BitMisc.FromReverseBitArray. The methods keep no state of their own and only read the
 * shared configuration, so the order of the Add calls is the whole layout of the output.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using static FTManager_Bll.FTAdjust.Adjust;
using Functions = FTManager_Bll.FTAdjust.Functions;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177:IConverter
    {

        /// <summary>
        /// Writes one 20-value record per table row: for solenoids A to H, then LP, then ACC, the
        /// HOLD value comes first and the plain PWM value second. Each value is divided by 0.1 and
        /// stored as UInt16, so the stored number is ten times the configured value.
        /// </summary>
        ByteArray AutoGearBox_PWM_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Declared outside the loop only so it can be reused. It is reassigned from the table
            // at the start of each pass.
            Functions.AutoGearBox_Pwm_TableItem tableItem = null;

            // Rows are written in the order the Table's Keys collection yields them. Key values
            // themselves are not written, so any reader must rely on that same order to match
            // records to rows.
            foreach (int key in Ajuste.Config.AutoGearBox_Pwm_Table.Table.Keys)
            {
                tableItem = Ajuste.Config.AutoGearBox_Pwm_Table.Table[key];
                // Example: 12.3 / 0.1 gives 123.00000000000001, and Convert.ToUInt16 rounds it to
                // 123. Convert.ToUInt16 rounds to the nearest integer, with ties going to even. It
                // throws OverflowException for negative results or results above 65535, so a
                // configured value must lie between 0 and 6553.5.
                buffer.Add(Convert.ToUInt16(tableItem.PWM_HOLD_SolA / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_SolA / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_HOLD_SolB / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_SolB / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_HOLD_SolC / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_SolC / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_HOLD_SolD / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_SolD / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_HOLD_SolE / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_SolE / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_HOLD_SolF / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_SolF / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_HOLD_SolG / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_SolG / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_HOLD_SolH / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_SolH / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_HOLD_SolLP / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_SolLP / 0.1));
                // The ACC pair closes each row's record. Any new solenoid pair added here
                // lengthens every record and shifts all following rows.
                buffer.Add(Convert.ToUInt16(tableItem.PWM_HOLD_SolACC / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.PWM_SolACC / 0.1));
            }

          
            // An empty table returns an empty buffer. The output has no row count or header, only
            // the concatenated records.
            return buffer;
        }

        /// <summary>
        /// Builds the EV block as one flat sequence. Each step writes either an Int16 or the bytes
        /// of a flag helper, so inserting, removing or reordering a line shifts every field after
        /// it. Divisors give fixed-point scaling: /0.1 stores tenths and /0.001 stores thousandths.
        /// Lines with no divisor store the value rounded as is.
        /// </summary>
        private ByteArray Config_EV_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Convert.ToInt16 rounds a fractional value to nearest, with ties to even, and throws
            // OverflowException outside -32768..32767. A single out-of-range setting therefore
            // aborts the whole buffer rather than being clamped.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Inv_Max_Amp));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Eng_Nom_Amp));
            // Stored in tenths. Example: a slip of 2.5 becomes 25, so the usable range is about
            // -3276.8 to 3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Max_Slip / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Only_Speed));
            // A flag block is inserted inline at this point, between the regen speed and the
            // pedal-time field. Its byte length depends on UTVMaps_GetBuffer and Util.BitMisc, not
            // on a fixed field size here.
            buffer.Add(UTVMaps_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_EPedalPos_TimeTrig / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ClutchPedalPressToDetect / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMinToAllowTorque));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMaxToAllowRegen));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_InverterModels));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BmsModels));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MaxPosTorque));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MaxNegTorque));
            // The DC/DC flag block sits between the torque limits and the DC/DC voltage values. It
            // is built from a 16-bit array.
            buffer.Add(EV_DCDCForceStates_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinVoltage));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMaxVoltage));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinHVBatSOC));
            // The water pump flags come from a 32-bit array and sit directly before the pump
            // temperature limits.
            buffer.Add(WaterPumpFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMinTemp));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMaxTemp));
            buffer.Add(EV_ScreenCfg_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleQty));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleTimeMs));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingTorqueLimit));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingSpeedTarget));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingRPMTarget));
            buffer.Add(EV_Creeping_Flags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Proportional));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Integral));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Derivative));
            buffer.Add(EV_Reverse_Flags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseTorqueLimit));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedTarget));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseRPMTarget));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Proportional));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Integral));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Derivative));
            buffer.Add(ServoBrakeFlags_GetBuffer());
            // Stored in thousandths. Example: 1.25 becomes 1250. Any pressure above 32.767
            // overflows Int16 and throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressLo / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressHi / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ServoBrakeTimeBeforePedalRelease));
            buffer.Add(BreakLightFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenHi / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenLo / 0.1));
            buffer.Add(TailLightFlags_GetBuffer());
            // The general EV flags follow the tail-light block directly. These are two separate
            // helper outputs, each built from its own 16-bit array.
            buffer.Add(EV_Flags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Creeping_RampupTime));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ObcModels));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedDCL));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedCCL));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_PrechargeTime));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_TorquePer_PWM_Out_Freq));
            // The auxiliary output flags are built from a 64-bit array, the widest block in this
            // sequence.
            buffer.Add(EV_AuxOutFlags1_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_PowertrainMaxPower));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryEnergy_kWh));
            // Three alert blocks are written back to back: enable flags, action flags, then
            // output. Only the enable block is built in this file, so their relative order here
            // must match the reader's.
            buffer.Add(EV_AlertEnable_GetBuffer());
            buffer.Add(EV_AlertActionsFlags_GetBuffer());
            buffer.Add(EV_AlertOutput_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_RegenSPDTrigger));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_TorqueMinTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDC_DCL_Min));
            // Battery voltages are stored in tenths. Example: 51.2 becomes 512.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryMinVoltage / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryMaxVoltage / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryNomVoltage / 0.1));
            // Brake boost pressure limits use the same thousandths scale as the servo brake
            // pressures above. The time delta that follows uses tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ServobrakeSafeWorkPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostHiPressAlert / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostPressDeltaAlert / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostTimeDeltaAlert / 0.1));

            // Returns the sequence built so far. Nothing is padded or checksummed here.
            return buffer;
        }

        /// <summary>
        /// Packs the twenty enable switches for torque and regen maps into bits 0 to 19 of a 32-bit
        /// array. Torque inputs take bits 0 to 8, regen inputs take bits 9 to 18, and bit 19 holds
        /// Torque_Regen_En. Bits 20 to 31 stay false because the array starts zero-filled.
        /// </summary>
        private ByteArray UTVMaps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(32, false);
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
            // The byte order and bit order of the result come from
            // Util.BitMisc.FromReverseBitArray. The bit indices above are positions in the
            // BitArray, not necessarily positions in the final bytes.
            byte[] bytes = Util.BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);
            return buffer;


        }

        /// <summary>
        /// Five DC/DC switches go into bits 0 to 4 of a 16-bit array. The remaining bits are
        /// written as false.
        /// </summary>
        private ByteArray EV_DCDCForceStates_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState);
            bitArray.Set(1, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState);
            bitArray.Set(2, Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN);
            bitArray.Set(3, Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock);
            bitArray.Set(4, Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady);
            byte[] bytes = Util.BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Uses a 32-bit array even though only bits 0 to 3 are set, so this block occupies
        /// whatever length FromReverseBitArray produces for 32 bits.
        /// </summary>
        private ByteArray WaterPumpFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp);
            bitArray.Set(1, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp);
            bitArray.Set(2, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp);
            bitArray.Set(3, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter);
            byte[] bytes = Util.BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);
            return buffer;

        }
        /// <summary>
        /// The two servo brake switches go into bits 0 and 1 of a 16-bit array.
        /// </summary>
        private ByteArray ServoBrakeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType);
            bitArray.Set(1, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress);
            byte[] bytes = Util.BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);
            return buffer;
        }
        /// <summary>
        /// Bit 0 holds control by pedal and bit 1 holds control by EV regen. The remaining bits of
        /// the 16 stay false.
        /// </summary>
        private ByteArray BreakLightFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal);
            bitArray.Set(1, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen);
            byte[] bytes = Util.BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);
            return buffer;


        }

        /// <summary>
        /// Only bit 0 of this 16-bit block carries a value.
        /// </summary>
        private ByteArray TailLightFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.EV_TailLightFlags.TailLightControl);
            byte[] bytes = Util.BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Eight general EV switches fill bits 0 to 7 of a 16-bit array, leaving bits 8 to 15
        /// false.
        /// </summary>
        private ByteArray EV_Flags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.EV_Flags.EV_PowerShift_Enable);
            bitArray.Set(1, Ajuste.Config.EV_Flags.EV_CalcMetrics);
            bitArray.Set(2, Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En);
            bitArray.Set(3, Ajuste.Config.EV_Flags.EV_TorqueReverseSignal);
            bitArray.Set(4, Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En);
            bitArray.Set(5, Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En);
            bitArray.Set(6, Ajuste.Config.EV_Flags.EV_ChargeOffInput_En);
            bitArray.Set(7, Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv);
            byte[] bytes = Util.BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);
            return buffer;
        }


        /// <summary>
        /// The four screen-enable states go into bits 0 to 3 of a 32-bit array. The rest of the
        /// array stays false.
        /// </summary>
        private ByteArray EV_ScreenCfg_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState);
            bitArray.Set(1, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState);
            bitArray.Set(2, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState);
            bitArray.Set(3, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState);
            byte[] bytes = Util.BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);
            return buffer;


        }
        /// <summary>
        /// The creeping enable, source and ramp-up mode switches go into bits 0 to 2.
        /// </summary>
        private ByteArray EV_Creeping_Flags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode);
            bitArray.Set(1, Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef);
            bitArray.Set(2, Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode);
            byte[] bytes = Util.BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// The reverse control enable, source and speed-gate switches go into bits 0 to 2 of a
        /// 16-bit array.
        /// </summary>
        private ByteArray EV_Reverse_Flags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl);
            bitArray.Set(1, Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef);
            bitArray.Set(2, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange);
            byte[] bytes = Util.BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);
            return buffer;
        }
        /// <summary>
        /// Packs the output switches into bits 0 to 27 of a 64-bit array, leaving bits 28 to 63
        /// false. Bits 25 and 26 carry a two-bit value rather than a single switch.
        /// </summary>
        private ByteArray EV_AuxOutFlags1_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(64, false);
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
            // EV_InverterOnMode is split across two positions. GetBit with index 1 goes to bit 25
            // and GetBit with index 0 goes to bit 26, so the higher-index bit lands in the lower
            // position.
            bitArray.Set(25, Util.BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode,1));
            bitArray.Set(26, Util.BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode,0));
            bitArray.Set(27, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv);
            byte[] bytes = Util.BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Packs the alert-enable switches into a 32-bit array. Positions 2 to 5, 20 and 29 to 31
        /// are never set and therefore stay false, so each alert keeps a fixed position even where
        /// gaps exist.
        /// </summary>
        private ByteArray EV_AlertEnable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress);
            bitArray.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault);
            // The BMS alerts start at bit 6, leaving bits 2 to 5 unused after the two brake boost
            // alerts.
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
            // The inverter alerts start at bit 21, so bit 20 between the OBC group and this group
            // is always false.
            bitArray.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp);
            bitArray.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp);
            bitArray.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage);
            bitArray.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage);
            bitArray.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent);
            bitArray.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault);
            bitArray.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication);
            bitArray.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate);
            byte[] bytes = Util.BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);
            return buffer;
        }
    }
}
