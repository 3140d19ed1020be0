/*
 * Turns the adjustment configuration held in Ajuste.Config into byte buffers: one for each group
 * of on/off flags, plus fixed-order records for one input sensor and one output sensor. Each flag
 * method copies config booleans into a BitArray that starts all false, at fixed indexes. It
 * converts the array with FromReverseBitArray and returns the bytes in a new ByteArray, so no
 * buffer is shared between calls. The sensor methods append fields one after another, each at a
 * fixed width. In every method the bit indexes and the order of Add calls define the layout, so
 * moving or reordering a line changes what a reader of the bytes gets. The only state changed is
 * an input sensor's LineaTableSize, which is forced from 0 to 1.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter //converter simple
    {

        /// <summary>
        /// Packs 20 map-enable flags into a 32-position array. Torque-source enables use indexes 0
        /// to 8, regen-source enables use 9 to 18, and the overall torque/regen enable sits at 19;
        /// indexes 20 to 31 stay false.
        /// </summary>
        private ByteArray UTVMaps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Every position starts false, so any index not set below is written as a cleared bit;
            // only the array length, not the number of flags, decides how many positions are
            // handed to the converter.
            var bitArrayString = new BitArray(32, false);
            bitArrayString.Set(0, Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En);
            bitArrayString.Set(1, Ajuste.Config.EV_UTVMaps.Torque_RPM_En);
            bitArrayString.Set(2, Ajuste.Config.EV_UTVMaps.Torque_Speed_En);
            bitArrayString.Set(3, Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En);
            bitArrayString.Set(4, Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En);
            bitArrayString.Set(5, Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En);
            bitArrayString.Set(6, Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En);
            bitArrayString.Set(7, Ajuste.Config.EV_UTVMaps.Torque_TempInv_En);
            bitArrayString.Set(8, Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En);
            bitArrayString.Set(9, Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En);
            bitArrayString.Set(10, Ajuste.Config.EV_UTVMaps.Regen_RPM_En);
            bitArrayString.Set(11, Ajuste.Config.EV_UTVMaps.Regen_Speed_En);
            bitArrayString.Set(12, Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En);
            bitArrayString.Set(13, Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En);
            bitArrayString.Set(14, Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En);
            bitArrayString.Set(15, Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En);
            bitArrayString.Set(16, Ajuste.Config.EV_UTVMaps.Regen_TempInv_En);
            bitArrayString.Set(17, Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En);
            bitArrayString.Set(18, Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En);
            // This combined enable follows the regen group rather than the torque group; its
            // index, not its name, decides which bit it lands in, so keep it at 19.
            bitArrayString.Set(19, Ajuste.Config.EV_UTVMaps.Torque_Regen_En);

            // FromReverseBitArray does the bit-to-byte mapping; the methods here only decide which
            // index each flag occupies, so the bit order within the bytes follows from that
            // helper.
            byte[] dataBytes = bitArrayString.FromReverseBitArray();
            // The returned ByteArray holds only this group's bytes; nothing is appended to a
            // shared buffer.
            buffer.Add(dataBytes);

            return buffer;
        }

        /// <summary>
        /// Five DC/DC flags occupy indexes 0 to 4 of a 16-position array; indexes 5 to 15 are
        /// always false.
        /// </summary>
        private ByteArray EV_DCDCForceStates_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var bitArrayString = new BitArray(16, false);
            bitArrayString.Set(0, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState);
            bitArrayString.Set(1, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState);
            bitArrayString.Set(2, Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN);
            bitArrayString.Set(3, Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock);
            bitArrayString.Set(4, Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady);

            byte[] dataBytes = bitArrayString.FromReverseBitArray();
            buffer.Add(dataBytes);

            return buffer;
        }

        /// <summary>
        /// Four water-pump flags use indexes 0 to 3, but the array is 32 positions wide, so the
        /// buffer is sized for the full field and not for the flags in use; a new flag can take
        /// index 4 without changing the length.
        /// </summary>
        private ByteArray WaterPumpFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var bitArrayString = new BitArray(32, false);
            bitArrayString.Set(0, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp);
            bitArrayString.Set(1, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp);
            bitArrayString.Set(2, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp);
            bitArrayString.Set(3, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter);

            byte[] dataBytes = bitArrayString.FromReverseBitArray();
            buffer.Add(dataBytes);

            return buffer;
        }

        /// <summary>
        /// Input type and forced-active behaviour are two single bits, 0 and 1, in a 16-position
        /// field; the rest stay false.
        /// </summary>
        private ByteArray ServoBrakeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var bitArrayString = new BitArray(16, false);
            bitArrayString.Set(0, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType);
            bitArrayString.Set(1, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress);

            byte[] dataBytes = bitArrayString.FromReverseBitArray();
            buffer.Add(dataBytes);

            return buffer;
        }

        /// <summary>
        /// Pedal-driven and regen-driven brake light control are independent bits 0 and 1, so both
        /// can be set at once.
        /// </summary>
        private ByteArray BreakLightFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var bitArrayString = new BitArray(16, false);
            bitArrayString.Set(0, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal);
            bitArrayString.Set(1, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen);

            byte[] dataBytes = bitArrayString.FromReverseBitArray();
            buffer.Add(dataBytes);

            return buffer;
        }

        /// <summary>
        /// Only index 0 carries a value; the other 15 positions of the field are always false.
        /// </summary>
        private ByteArray TailLightFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var bitArrayString = new BitArray(16, false);
            bitArrayString.Set(0, Ajuste.Config.EV_TailLightFlags.TailLightControl);

            byte[] dataBytes = bitArrayString.FromReverseBitArray();
            buffer.Add(dataBytes);

            return buffer;
        }

        /// <summary>
        /// Eight general flags fill indexes 0 to 7 of a 16-position field; indexes 8 to 15 stay
        /// false.
        /// </summary>
        private ByteArray EV_Flags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var bitArrayString = new BitArray(16, false);
            bitArrayString.Set(0, Ajuste.Config.EV_Flags.EV_PowerShift_Enable);
            bitArrayString.Set(1, Ajuste.Config.EV_Flags.EV_CalcMetrics);
            bitArrayString.Set(2, Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En);
            bitArrayString.Set(3, Ajuste.Config.EV_Flags.EV_TorqueReverseSignal);
            bitArrayString.Set(4, Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En);
            bitArrayString.Set(5, Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En);
            bitArrayString.Set(6, Ajuste.Config.EV_Flags.EV_ChargeOffInput_En);
            // This flag sits right after the charge-off input enable at 6, and the two are written
            // as separate bits.
            bitArrayString.Set(7, Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv);

            byte[] dataBytes = bitArrayString.FromReverseBitArray();
            buffer.Add(dataBytes);

            return buffer;
        }

        /// <summary>
        /// Four screen-enable flags, one per state, at indexes 0 to 3 of a 32-position field;
        /// indexes 4 to 31 are false.
        /// </summary>
        private ByteArray EV_ScreenCfg_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var bitArrayString = new BitArray(32, false);
            bitArrayString.Set(0, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState);
            bitArrayString.Set(1, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState);
            bitArrayString.Set(2, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState);
            bitArrayString.Set(3, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState);

            byte[] dataBytes = bitArrayString.FromReverseBitArray();
            buffer.Add(dataBytes);

            return buffer;
        }

        /// <summary>
        /// Three creeping flags at indexes 0 to 2; each is a single boolean even where the name
        /// suggests a choice, so only two options fit per setting.
        /// </summary>
        private ByteArray EV_Creeping_Flags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var bitArrayString = new BitArray(16, false);
            bitArrayString.Set(0, Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode);
            bitArrayString.Set(1, Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef);
            bitArrayString.Set(2, Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode);

            byte[] dataBytes = bitArrayString.FromReverseBitArray();
            buffer.Add(dataBytes);

            return buffer;
        }

        /// <summary>
        /// Three reverse-control flags at indexes 0 to 2 of a 16-position field.
        /// </summary>
        private ByteArray EV_Reverse_Flags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var bitArrayString = new BitArray(16, false);
            bitArrayString.Set(0, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl);
            bitArrayString.Set(1, Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef);
            bitArrayString.Set(2, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange);

            byte[] dataBytes = bitArrayString.FromReverseBitArray();
            buffer.Add(dataBytes);

            return buffer;
        }

        /// <summary>
        /// The widest flag field, at 64 positions: single-bit outputs and enables at 0 to 24, a
        /// two-bit mode at 25 and 26, one more flag at 27, and indexes 28 to 63 always false.
        /// </summary>
        private ByteArray EV_AuxOutFlags1_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var bitArrayString = new BitArray(64, false);
            bitArrayString.Set(0, Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput);
            bitArrayString.Set(1, Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output);
            bitArrayString.Set(2, Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput);
            bitArrayString.Set(3, Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput);
            bitArrayString.Set(4, Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput);
            bitArrayString.Set(5, Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput);
            bitArrayString.Set(6, Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput);
            bitArrayString.Set(7, Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput);
            bitArrayString.Set(8, Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput);
            bitArrayString.Set(9, Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput);
            bitArrayString.Set(10, Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump);
            bitArrayString.Set(11, Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN);
            bitArrayString.Set(12, Ajuste.Config.EV_AuxOutFlags1.Signalization_EN);
            bitArrayString.Set(13, Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN);
            bitArrayString.Set(14, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS);
            bitArrayString.Set(15, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG);
            bitArrayString.Set(16, Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput);
            bitArrayString.Set(17, Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput);
            bitArrayString.Set(18, Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput);
            bitArrayString.Set(19, Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN);
            bitArrayString.Set(20, Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN);
            bitArrayString.Set(21, Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN);
            bitArrayString.Set(22, Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN);
            bitArrayString.Set(23, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN);
            bitArrayString.Set(24, Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN);
            // The mode takes two positions with GetBit(1) at the lower index 25 and GetBit(0) at
            // 26, so the higher-order bit comes first. The three-bit action fields further down
            // use the same high-first order.
            bitArrayString.Set(25, Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode.GetBit(1));
            bitArrayString.Set(26, Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode.GetBit(0));
            bitArrayString.Set(27, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv);

            byte[] dataBytes = bitArrayString.FromReverseBitArray();
            buffer.Add(dataBytes);

            return buffer;
        }

        /// <summary>
        /// Enable flags are grouped by source: brake boost at 0 and 1, BMS at 6 to 14, OBC at 15 to
        /// 19, inverter at 21 to 28. Indexes 2 to 5, 20 and 29 to 31 are never set and go out as
        /// zero.
        /// </summary>
        private ByteArray EV_AlertEnable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var bitArrayString = new BitArray(32, false);
            bitArrayString.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress);
            bitArrayString.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault);
            // Indexes 2 to 5 are skipped, so the BMS group starts at 6 rather than right after
            // brake boost.
            bitArrayString.Set(6, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot);
            bitArrayString.Set(7, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage);
            bitArrayString.Set(8, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage);
            bitArrayString.Set(9, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL);
            bitArrayString.Set(10, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL);
            bitArrayString.Set(11, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication);
            bitArrayString.Set(12, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation);
            bitArrayString.Set(13, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence);
            bitArrayString.Set(14, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock);

            bitArrayString.Set(15, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot);
            bitArrayString.Set(16, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError);
            bitArrayString.Set(17, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication);
            bitArrayString.Set(18, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError);
            bitArrayString.Set(19, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState);

            // Index 20 is left false between the last OBC flag at 19 and the first inverter flag
            // at 21.
            bitArrayString.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp);
            bitArrayString.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp);
            bitArrayString.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage);
            bitArrayString.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage);
            bitArrayString.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent);
            bitArrayString.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault);
            bitArrayString.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication);
            bitArrayString.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate);

            byte[] dataBytes = bitArrayString.FromReverseBitArray();
            buffer.Add(dataBytes);

            return buffer;
        }

        /// <summary>
        /// Each alert's action is a number stored as a three-bit field, and the fields are laid out
        /// one after another in an 85-or-more position array. Bit 2 of the value goes to the
        /// field's lowest index and bit 0 to its highest, so each field is written most significant
        /// bit first.
        /// </summary>
        private ByteArray EV_AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // SIZE_BITS must be at least 85, because the last field writes index 84; a shorter
            // array makes BitArray.Set throw ArgumentOutOfRangeException.
            var bitArrayString = new BitArray(EV_AlertActionsFlagsType.SIZE_BITS, false);

            // BitArray built from an int array puts the int's bit 0 at index 0. Only indexes 0 to
            // 2 are read, so any value above 7 loses its higher bits without error.
            // Convert.ToInt16 throws OverflowException for a value outside the Int16 range.
            BitArray bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress)});
            // Worked case: an action value of 6 is binary 110, so bitTmp[2]=1 goes to index 0,
            // bitTmp[1]=1 to index 1 and bitTmp[0]=0 to index 2, giving 1,1,0 in ascending index
            // order.
            bitArrayString.Set(0, bitTmp[2]);
            bitArrayString.Set(1, bitTmp[1]);
            bitArrayString.Set(2, bitTmp[0]);

            // The next field starts at 3, right after the previous one, so each alert takes
            // exactly three consecutive indexes.
            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault)});
            bitArrayString.Set(3, bitTmp[2]);
            bitArrayString.Set(4, bitTmp[1]);
            bitArrayString.Set(5, bitTmp[0]);


            // Indexes 6 to 11, room for two three-bit fields, are left false, and the BMS fields
            // start at 12.
            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot)});
            bitArrayString.Set(12, bitTmp[2]);
            bitArrayString.Set(13, bitTmp[1]);
            bitArrayString.Set(14, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage)});
            bitArrayString.Set(15, bitTmp[2]);
            bitArrayString.Set(16, bitTmp[1]);
            bitArrayString.Set(17, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage)});
            bitArrayString.Set(18, bitTmp[2]);
            bitArrayString.Set(19, bitTmp[1]);
            bitArrayString.Set(20, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL)});
            bitArrayString.Set(21, bitTmp[2]);
            bitArrayString.Set(22, bitTmp[1]);
            bitArrayString.Set(23, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL)});
            bitArrayString.Set(24, bitTmp[2]);
            bitArrayString.Set(25, bitTmp[1]);
            bitArrayString.Set(26, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication)});
            bitArrayString.Set(27, bitTmp[2]);
            bitArrayString.Set(28, bitTmp[1]);
            bitArrayString.Set(29, bitTmp[0]);

            // This field starts at 32, not 30, so indexes 30 and 31 stay false and no three-bit
            // field crosses the 32-bit boundary.
            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation)});
            bitArrayString.Set(32, bitTmp[2]);
            bitArrayString.Set(33, bitTmp[1]);
            bitArrayString.Set(34, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence)});
            bitArrayString.Set(35, bitTmp[2]);
            bitArrayString.Set(36, bitTmp[1]);
            bitArrayString.Set(37, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock)});
            bitArrayString.Set(38, bitTmp[2]);
            bitArrayString.Set(39, bitTmp[1]);
            bitArrayString.Set(40, bitTmp[0]);


            // The OBC fields follow straight on from the last BMS field, which ended at 40.
            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot)});
            bitArrayString.Set(41, bitTmp[2]);
            bitArrayString.Set(42, bitTmp[1]);
            bitArrayString.Set(43, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError)});
            bitArrayString.Set(44, bitTmp[2]);
            bitArrayString.Set(45, bitTmp[1]);
            bitArrayString.Set(46, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication)});
            bitArrayString.Set(47, bitTmp[2]);
            bitArrayString.Set(48, bitTmp[1]);
            bitArrayString.Set(49, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError)});
            bitArrayString.Set(50, bitTmp[2]);
            bitArrayString.Set(51, bitTmp[1]);
            bitArrayString.Set(52, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState)});
            bitArrayString.Set(53, bitTmp[2]);
            bitArrayString.Set(54, bitTmp[1]);
            bitArrayString.Set(55, bitTmp[0]);


            // Indexes 56 to 58, one unused three-bit slot, are left false after the last OBC
            // field, so the inverter fields start at 59.
            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp)});
            bitArrayString.Set(59, bitTmp[2]);
            bitArrayString.Set(60, bitTmp[1]);
            bitArrayString.Set(61, bitTmp[0]);

            // As at 32, indexes 62 and 63 are skipped so this field starts exactly at 64 and does
            // not cross the 64-bit boundary.
            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp)});
            bitArrayString.Set(64, bitTmp[2]);
            bitArrayString.Set(65, bitTmp[1]);
            bitArrayString.Set(66, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage)});
            bitArrayString.Set(67, bitTmp[2]);
            bitArrayString.Set(68, bitTmp[1]);
            bitArrayString.Set(69, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage)});
            bitArrayString.Set(70, bitTmp[2]);
            bitArrayString.Set(71, bitTmp[1]);
            bitArrayString.Set(72, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent)});
            bitArrayString.Set(73, bitTmp[2]);
            bitArrayString.Set(74, bitTmp[1]);
            bitArrayString.Set(75, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault)});
            bitArrayString.Set(76, bitTmp[2]);
            bitArrayString.Set(77, bitTmp[1]);
            bitArrayString.Set(78, bitTmp[0]);

            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication)});
            bitArrayString.Set(79, bitTmp[2]);
            bitArrayString.Set(80, bitTmp[1]);
            bitArrayString.Set(81, bitTmp[0]);

            // The last field ends at index 84, the highest index this method writes, which sets
            // the minimum for SIZE_BITS.
            bitTmp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate)});
            bitArrayString.Set(82, bitTmp[2]);
            bitArrayString.Set(83, bitTmp[1]);
            bitArrayString.Set(84, bitTmp[0]);

            // Every unset position between fields, including 6 to 11, 30 and 31, 56 to 58, 62 and
            // 63 and anything above 84, is converted as zero.
            byte[] dataBytes = bitArrayString.FromReverseBitArray();
            buffer.Add(dataBytes);

            return buffer;
        }

        /// <summary>
        /// Uses exactly the same index per alert as the enable field, with the same gaps at 2 to 5,
        /// 20 and 29 to 31, so a given alert sits at one bit position in both fields. Keep the two
        /// in step when adding alerts.
        /// </summary>
        private ByteArray EV_AlertOutput_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var bitArrayString = new BitArray(32, false);
            bitArrayString.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress);
            bitArrayString.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault);
            bitArrayString.Set(6, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot);
            bitArrayString.Set(7, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage);
            bitArrayString.Set(8, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage);
            bitArrayString.Set(9, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL);
            bitArrayString.Set(10, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL);
            bitArrayString.Set(11, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication);
            bitArrayString.Set(12, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation);
            bitArrayString.Set(13, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence);
            bitArrayString.Set(14, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock);


            bitArrayString.Set(15, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot);
            bitArrayString.Set(16, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError);
            bitArrayString.Set(17, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication);
            bitArrayString.Set(18, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError);
            bitArrayString.Set(19, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState);


            bitArrayString.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp);
            bitArrayString.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp);
            bitArrayString.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage);
            bitArrayString.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage);
            bitArrayString.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent);
            bitArrayString.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault);
            bitArrayString.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication);
            bitArrayString.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate);

            byte[] dataBytes = bitArrayString.FromReverseBitArray();
            buffer.Add(dataBytes);

            return buffer;
        }

        /// <summary>
        /// Output record: function and mode go out as 16-bit unsigned values, in that order, then
        /// PWMTimeBase through whichever ByteArray.Add overload matches its declared type, which
        /// sets that field's width.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray buffer = new ByteArray();
            // Convert.ToUInt16 throws OverflowException for a negative value or one above 65535,
            // rather than wrapping it.
            buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
            buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
            buffer.Add(outSensor.PWMTimeBase);

            return buffer;
        }

        /// <summary>
        /// Builds one input sensor record by appending fields in a fixed order. The trailing
        /// comments name the destination fields, and the text fields have fixed byte counts, so the
        /// record length does not depend on the sensor's text.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray buffer = new ByteArray();

            // A table size of 0 is written back as 1 on the caller's object before anything is
            // serialized. That way both the table bytes and the size field appended later see 1,
            // and the record never carries a zero size; the change stays on the sensor after this
            // call.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            // Each Convert call checks the range: a value that does not fit the target type throws
            // OverflowException instead of being cut to fit, for example a negative value passed
            // to ToUInt16.
            buffer.Add(Convert.ToUInt16(inSensor.SensorType));                                   //&EEP_Sensors[N].fSensorType = wSensorType;
            buffer.Add(Convert.ToUInt16(inSensor.MeasureType));                                  //&EEP_Sensors[N].fMeasureType = wMeasureType;
            // Offset, maximum and minimum are signed 16-bit fields; if the source values are
            // floating point, Convert rounds them to the nearest integer rather than truncating.
            buffer.Add(Convert.ToInt16(inSensor.OffSet));                                        //&EEP_Sensors[N].wOffset = wOffset;
            // The channel configuration bytes are built by a separate helper and placed between
            // the offset and the maximum; their position must not move relative to the fields
            // around them.
            buffer.Add(ChConfig_GetBuffer(inSensor));                                            //&EEP_Sensors[N].ucChConfig = ucChConfig;
            buffer.Add(Convert.ToInt16(inSensor.Maximum));                                       //&EEP_Sensors[N].sgMaximum = sgMaximum;
            buffer.Add(Convert.ToInt16(inSensor.Minimum));                                       //&EEP_Sensors[N].sgMinimum = sgMinimum;
            // The table data comes before its size field in the record, even though the size is
            // what a reader needs to know how much table data there is.
            buffer.Add(LineaTable_GetBuffer(inSensor));                                          //&EEP_LineaTable[LineaTabIndx] = (int)(LineaTable[i]); 
            buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));                               //&EEP_Sensors[N].uwLinTabSize = uwTableSize;
            // Averaging points and the delta percentage are single bytes, so values above 255 make
            // Convert.ToByte throw.
            buffer.Add(Convert.ToByte(inSensor.AvrgPoints));                                     //&EEP_Sensors[N].ucAvgPoints = ucAvg
            buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));                            //&EEP_Sensors[N].ucDeltaPercAmostras = deltaPercAmostras;
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));                             //&EEP_Sensors[N].uwDigTriggerHi = uwDigTriggerHi;
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));                             //&EEP_Sensors[N].uwDigTriggerLo = uwDigTriggerLo;
            buffer.Add(Convert.ToUInt16(inSensor.FreqMult));                                     //&EEP_Sensors[N].uwFreqMult = uwFreqMult;
            buffer.Add(Convert.ToUInt16(inSensor.FreqDiv));                                      //&EEP_Sensors[N].uwFreqDiv = uwFreqDiv;
            buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));                                //&EEP_Sensors[N].uwDigitalConfig = uwDigitalConfig;
            // Unit, description and short description are converted to fixed lengths of 3, 21 and
            // 8 bytes by Strings.ToFixedArrayBytes, so the offsets of every later field stay
            // constant.
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));                       //&EEP_Sensors[N].ucSensorUnit;
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));               //convertendo string para array de bytes
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));                  //convertendo string para array de bytes
            buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));                                //&EEP_Sensors[N].uwSensorDivider = uwSensorDivider;
            buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));                                   //oDigFilterFc
            // Q is stored scaled by 100 as a signed 16-bit integer: 0.707 / 0.01 = 70.7, which
            // Convert.ToInt16 rounds to 71. A Q above about 327.67 gives a scaled value outside
            // the Int16 range and throws OverflowException.
            buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));                             //wDigFilterQ;
            buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));                           //&EEP_Sensors[N].wCalibrationConstant = wCalibrationConstant;
            // The last field is appended through the Add overload for its own type, with no
            // conversion, so its width follows the declared type of Vago_01.
            buffer.Add(inSensor.Vago_01);

            return buffer;
        }
    }
}
