/*
 * Turns the adjustment settings in Ajuste.Config into ByteArray buffers: a table of solenoid PWM
 * pairs for the automatic gearbox, and one long EV configuration block. Config_EV_GetBuffer writes
 * scalar settings as 16-bit integers in a fixed order and splices in flag words built by the small
 * helper methods. Each helper sets booleans in a fixed-length BitArray, hands it to
 * BitMisc.FromReverseBitArray and wraps the resulting bytes. Fractional settings are divided by
 * 0.1 or 0.001 before Convert rounds them to integers. These methods keep no state of their own;
 * each call reads Ajuste.Config afresh and returns a new buffer.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {

        /// <summary>
        /// Emits twenty UInt16 values per table entry, pairing a hold value and an active value for
        /// each solenoid from A to H, then LP, then ACC.
        /// </summary>
        private ByteArray AutoGearBox_PWM_GetBuffer()
        {
            ByteArray result = new ByteArray();
            FTManager_Bll.FTAdjust.Functions.AutoGearBox_Pwm_TableItem objData = null;

            // Entries are written in the order Table.Keys enumerates them and nothing here sorts
            // them, so the output order follows that collection. The key is only used to look up
            // its item. If the table has no keys, the loop adds nothing and the new ByteArray is
            // returned unchanged.
            foreach (int PWM_CNT in Ajuste.Config.AutoGearBox_Pwm_Table.Table.Keys)
            {
                objData = Ajuste.Config.AutoGearBox_Pwm_Table.Table[PWM_CNT];
                // Dividing by 0.1 stores the value in tenths, and Convert.ToUInt16 rounds to the
                // nearest integer, so a setting of 12.3 is written as 123 even if the double
                // division lands slightly off. A negative result, or one of 65535.5 or more, makes
                // Convert throw OverflowException and the whole buffer fails.
                result.Add(Convert.ToUInt16(objData.PWM_HOLD_SolA / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_SolA / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_HOLD_SolB / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_SolB / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_HOLD_SolC / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_SolC / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_HOLD_SolD / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_SolD / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_HOLD_SolE / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_SolE / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_HOLD_SolF / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_SolF / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_HOLD_SolG / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_SolG / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_HOLD_SolH / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_SolH / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_HOLD_SolLP / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_SolLP / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_HOLD_SolACC / 0.1));
                result.Add(Convert.ToUInt16(objData.PWM_SolACC / 0.1));
            }

            return result;
        }

        /// <summary>
        /// Builds the EV block purely by position: the reader sees no names, so inserting, removing
        /// or reordering any Add call shifts every field after it. Scalars go out as Int16. The
        /// nested *_GetBuffer calls splice in flag words whose width comes from the length of each
        /// helper's BitArray.
        /// </summary>
        private ByteArray Config_EV_GetBuffer()
        {
            ByteArray result = new ByteArray();
            // Settings without a divisor are written as whole units. Convert.ToInt16 rounds
            // fractional values and throws OverflowException for anything outside -32768 to 32767.
            result.Add(Convert.ToInt16(Ajuste.Config.EV_Inv_Max_Amp));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_Eng_Nom_Amp));
            // Tenths scaling: the largest value that still fits in an Int16 here is 3276.7. For
            // example, 4.5 becomes 45.
            result.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Max_Slip / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Only_Speed));
            // The first embedded flag word is the 32-bit map-enable set, placed between the
            // regen-only speed and the pedal timing trigger.
            result.Add(UTVMaps_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.EV_EPedalPos_TimeTrig / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_ClutchPedalPressToDetect / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMinToAllowTorque));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMaxToAllowRegen));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_InverterModels));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_BmsModels));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_MaxPosTorque));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_MaxNegTorque));
            // The DCDC force-state flags come from a 16-bit BitArray, while the water pump and
            // screen flags that follow come from 32-bit arrays, so their widths in the stream
            // differ.
            result.Add(EV_DCDCForceStates_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinVoltage));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMaxVoltage));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinHVBatSOC));
            result.Add(WaterPumpFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMinTemp));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMaxTemp));
            result.Add(EV_ScreenCfg_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleQty));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleTimeMs));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingTorqueLimit));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingSpeedTarget));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingRPMTarget));
            result.Add(EV_Creeping_Flags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Proportional));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Integral));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Derivative));
            result.Add(EV_Reverse_Flags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseTorqueLimit));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedTarget));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseRPMTarget));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Proportional));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Integral));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Derivative));
            result.Add(ServoBrakeFlags_GetBuffer());
            // Thousandths scaling: 2.5 becomes 2500. Because Int16 tops out at 32767, any pressure
            // at or above about 32.7675 throws OverflowException instead of being clipped.
            result.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressLo / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressHi / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.ServoBrakeTimeBeforePedalRelease));
            result.Add(BreakLightFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenHi / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenLo / 0.1));
            result.Add(TailLightFlags_GetBuffer());
            result.Add(EV_Flags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.EV_Creeping_RampupTime));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_ObcModels));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedDCL));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedCCL));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_PrechargeTime));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_TorquePer_PWM_Out_Freq));
            result.Add(EV_AuxOutFlags1_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.EV_PowertrainMaxPower));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryEnergy_kWh));
            // Alert enable, alert action and alert output flags are written back to back in that
            // order between the battery energy setting and the regen speed trigger.
            result.Add(EV_AlertEnable_GetBuffer());
            result.Add(EV_AlertActionsFlags_GetBuffer());
            result.Add(EV_AlertOutput_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.EV_RegenSPDTrigger));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_TorqueMinTPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_DCDC_DCL_Min));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryMinVoltage / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryMaxVoltage / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryNomVoltage / 0.1));
            // The brake boost pressure fields use the same thousandths scaling as the servo brake
            // pressures above, so the same limit of roughly 32.767 applies.
            result.Add(Convert.ToInt16(Ajuste.Config.EV_ServobrakeSafeWorkPress / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostHiPressAlert / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostPressDeltaAlert / 0.001));
            // The last field is the brake boost time delta in tenths. A new setting must go before
            // or after this line on purpose, because its position fixes its offset.
            result.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostTimeDeltaAlert / 0.1));

            return result;
        }

        /// <summary>
        /// Packs twenty map-enable booleans into bits 0 to 19 of a 32-bit array. Torque maps use
        /// bits 0 to 8, regen maps use bits 9 to 18, and the combined Torque_Regen flag uses bit
        /// 19.
        /// </summary>
        private ByteArray UTVMaps_GetBuffer()
        {
            ByteArray result = new ByteArray();
            // The array is created all false, so bits 20 to 31 are always written as zero; a new
            // flag needs the next free index here and a reader that expects it.
            BitArray objBits = new BitArray(32, false);

            objBits.Set(0, Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En);
            objBits.Set(1, Ajuste.Config.EV_UTVMaps.Torque_RPM_En);
            objBits.Set(2, Ajuste.Config.EV_UTVMaps.Torque_Speed_En);
            objBits.Set(3, Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En);
            objBits.Set(4, Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En);
            objBits.Set(5, Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En);
            objBits.Set(6, Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En);
            objBits.Set(7, Ajuste.Config.EV_UTVMaps.Torque_TempInv_En);
            objBits.Set(8, Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En);
            objBits.Set(9, Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En);
            objBits.Set(10, Ajuste.Config.EV_UTVMaps.Regen_RPM_En);
            objBits.Set(11, Ajuste.Config.EV_UTVMaps.Regen_Speed_En);
            objBits.Set(12, Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En);
            objBits.Set(13, Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En);
            objBits.Set(14, Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En);
            objBits.Set(15, Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En);
            objBits.Set(16, Ajuste.Config.EV_UTVMaps.Regen_TempInv_En);
            objBits.Set(17, Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En);
            objBits.Set(18, Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En);
            objBits.Set(19, Ajuste.Config.EV_UTVMaps.Torque_Regen_En);

            // BitMisc.FromReverseBitArray turns the bit array into the bytes that are added. The
            // BitArray length, not the number of flags set, decides how many bits it is given.
            byte[] vBits = BitMisc.FromReverseBitArray(objBits);
            result.Add(vBits);

            return result;
        }

        /// <summary>
        /// Packs five DCDC flags into bits 0 to 4 of a 16-bit word; bits 5 to 15 stay zero.
        /// </summary>
        private ByteArray EV_DCDCForceStates_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray objBits = new BitArray(16, false);

            objBits.Set(0, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState);
            objBits.Set(1, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState);
            objBits.Set(2, Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN);
            objBits.Set(3, Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock);
            objBits.Set(4, Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady);

            byte[] vBits = BitMisc.FromReverseBitArray(objBits);
            result.Add(vBits);

            return result;
        }

        /// <summary>
        /// Four water pump flags occupy bits 0 to 3 of a 32-bit array, so this flag word is as wide
        /// as the map-enable word even though most of its bits are zero.
        /// </summary>
        private ByteArray WaterPumpFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray objBits = new BitArray(32, false);

            objBits.Set(0, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp);
            objBits.Set(1, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp);
            objBits.Set(2, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp);
            objBits.Set(3, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter);

            byte[] vBits = BitMisc.FromReverseBitArray(objBits);
            result.Add(vBits);

            return result;
        }

        /// <summary>
        /// Two servo brake flags in a 16-bit word. Bit 0 holds the input type as a single boolean,
        /// so only two input types can be represented.
        /// </summary>
        private ByteArray ServoBrakeFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray objBits = new BitArray(16, false);

            objBits.Set(0, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType);
            objBits.Set(1, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress);

            byte[] vBits = BitMisc.FromReverseBitArray(objBits);
            result.Add(vBits);

            return result;
        }

        /// <summary>
        /// Brake light flags: bit 0 ties the light to the pedal and bit 1 ties it to EV regen. The
        /// rest of the 16 bits are zero.
        /// </summary>
        private ByteArray BreakLightFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray objBits = new BitArray(16, false);

            objBits.Set(0, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal);
            objBits.Set(1, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen);

            byte[] vBits = BitMisc.FromReverseBitArray(objBits);
            result.Add(vBits);

            return result;
        }

        /// <summary>
        /// A 16-bit word carrying only the tail light control flag in bit 0.
        /// </summary>
        private ByteArray TailLightFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray objBits = new BitArray(16, false);

            objBits.Set(0, Ajuste.Config.EV_TailLightFlags.TailLightControl);

            byte[] vBits = BitMisc.FromReverseBitArray(objBits);
            result.Add(vBits);

            return result;
        }

        /// <summary>
        /// Eight general EV flags fill bits 0 to 7 of a 16-bit word; the upper byte is always zero.
        /// </summary>
        private ByteArray EV_Flags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray objBits = new BitArray(16, false);

            objBits.Set(0, Ajuste.Config.EV_Flags.EV_PowerShift_Enable);
            objBits.Set(1, Ajuste.Config.EV_Flags.EV_CalcMetrics);
            objBits.Set(2, Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En);
            objBits.Set(3, Ajuste.Config.EV_Flags.EV_TorqueReverseSignal);
            objBits.Set(4, Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En);
            objBits.Set(5, Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En);
            objBits.Set(6, Ajuste.Config.EV_Flags.EV_ChargeOffInput_En);
            objBits.Set(7, Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv);

            byte[] vBits = BitMisc.FromReverseBitArray(objBits);
            result.Add(vBits);

            return result;
        }

        /// <summary>
        /// Screen enable flags for the idle, ready, charging and interlock states sit in bits 0 to
        /// 3 of a 32-bit array.
        /// </summary>
        private ByteArray EV_ScreenCfg_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray objBits = new BitArray(32, false);

            objBits.Set(0, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState);
            objBits.Set(1, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState);
            objBits.Set(2, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState);
            objBits.Set(3, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState);

            byte[] vBits = BitMisc.FromReverseBitArray(objBits);
            result.Add(vBits);

            return result;
        }

        /// <summary>
        /// Creeping flags in bits 0 to 2 of a 16-bit word. The source reference and ramp-up mode
        /// are each stored as one boolean bit.
        /// </summary>
        private ByteArray EV_Creeping_Flags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray objBits = new BitArray(16, false);

            objBits.Set(0, Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode);
            objBits.Set(1, Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef);
            objBits.Set(2, Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode);

            byte[] vBits = BitMisc.FromReverseBitArray(objBits);
            result.Add(vBits);

            return result;
        }

        /// <summary>
        /// Reverse control flags follow the same 16-bit, three-bit layout as the creeping flags,
        /// with the third bit enabling the speed check for direction changes.
        /// </summary>
        private ByteArray EV_Reverse_Flags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray objBits = new BitArray(16, false);

            objBits.Set(0, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl);
            objBits.Set(1, Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef);
            objBits.Set(2, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange);

            byte[] vBits = BitMisc.FromReverseBitArray(objBits);
            result.Add(vBits);

            return result;
        }

        /// <summary>
        /// Builds the widest flag word, a 64-bit array of which bits 0 to 27 are assigned and bits
        /// 28 to 63 are always zero.
        /// </summary>
        private ByteArray EV_AuxOutFlags1_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray objBits = new BitArray(64, false);
            
            // Bits 0 to 4 cover the park brake output, the torque PWM output and the inverter,
            // enable-all and DCDC output inversion. Bits 5 to 9 are further inversion flags, and
            // bits 10 to 24 are enables and contactor or motor outputs.
            objBits.Set(0, Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput);
            objBits.Set(1, Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output);
            objBits.Set(2, Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput);
            objBits.Set(3, Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput);
            objBits.Set(4, Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput);

            objBits.Set(5, Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput);
            objBits.Set(6, Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput);
            objBits.Set(7, Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput);
            objBits.Set(8, Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput);
            objBits.Set(9, Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput);

            objBits.Set(10, Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump);
            objBits.Set(11, Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN);
            objBits.Set(12, Ajuste.Config.EV_AuxOutFlags1.Signalization_EN);
            objBits.Set(13, Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN);
            objBits.Set(14, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS);
            objBits.Set(15, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG);
            objBits.Set(16, Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput);
            objBits.Set(17, Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput);
            objBits.Set(18, Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput);
            objBits.Set(19, Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN);
            objBits.Set(20, Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN);
            objBits.Set(21, Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN);
            objBits.Set(22, Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN);
            objBits.Set(23, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN);
            objBits.Set(24, Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN);
            // EV_InverterOnMode is not a single boolean: two of its bits are read with
            // BitMisc.GetBit. The result for index 1 goes to position 25 and the result for index
            // 0 goes to position 26, so the higher index lands at the lower position.
            objBits.Set(25, BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode, 1));
            objBits.Set(26, BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode, 0));
            // Bit 27 is the last assigned position; the charge lock inversion flag follows the two
            // mode bits.
            objBits.Set(27, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv);

            byte[] vBits = BitMisc.FromReverseBitArray(objBits);
            result.Add(vBits);

            return result;
        }

        /// <summary>
        /// Packs the alert enable flags into a 32-bit array grouped by source: brake boost, BMS,
        /// OBC, then inverter.
        /// </summary>
        private ByteArray EV_AlertEnable_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray objBits = new BitArray(32, false);

            // Only bits 0 and 1 are used for brake boost; bits 2 to 5 are never set and go out as
            // zero.
            objBits.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress);
            objBits.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault);

            // BMS alerts use bits 6 to 14, and OBC alerts use bits 15 to 19.
            objBits.Set(6, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot);
            objBits.Set(7, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage);
            objBits.Set(8, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage);
            objBits.Set(9, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL);
            objBits.Set(10, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL);
            objBits.Set(11, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication);
            objBits.Set(12, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation);
            objBits.Set(13, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence);
            objBits.Set(14, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock);

            objBits.Set(15, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot);
            objBits.Set(16, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError);
            objBits.Set(17, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication);
            objBits.Set(18, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError);
            objBits.Set(19, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState);

            // Bit 20 is skipped, so inverter alerts start at 21 and end at 28. Bits 29 to 31 also
            // stay zero, and the gaps keep each group at a fixed position.
            objBits.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp);
            objBits.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp);
            objBits.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage);
            objBits.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage);
            objBits.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent);
            objBits.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault);
            objBits.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication);
            objBits.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate);

            // Converted like the other flag words, so the alert enables take the full 32-bit width
            // regardless of which bits are set.
            byte[] vBits = BitMisc.FromReverseBitArray(objBits);
            result.Add(vBits);

            return result;
        }
    }
}
