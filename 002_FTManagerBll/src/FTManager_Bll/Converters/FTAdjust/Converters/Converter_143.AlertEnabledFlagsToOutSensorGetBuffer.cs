/*
 * Packs tuning configuration flags and tables from this.Ajuste.Config into ByteArray buffers, one
 * private method per block. Most flag methods set each option at a fixed index of a fixed-size
 * BitArray and hand it to BitMisc.FromReverseBitArray for the byte form.
 * InjLambdaSensorsFlags_GetBuffer instead uses BitArray.CopyTo, so its bit order follows that
 * library method. Multi-bit values are split into bits and laid out most significant bit first, at
 * the lowest index of their slot. GearRamps_GetBuffer writes scaled Int16 pairs and pads the table
 * to its declared capacity, and OutSensorGetBuffer writes three fields of one output sensor. The
 * methods only read the shared Ajuste configuration and keep no state between calls.
 */
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_143 : IConverter
    {

        /// <summary>
        /// Builds the alert-enabled mask with one bool per alert at indexes 0 through 12, in the
        /// fixed order below. Swapping two lines silently moves an alert to another bit.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            var xRet = new ByteArray();

            // BitArray.Set throws ArgumentOutOfRangeException for an index at or past the length,
            // so AlertEnabledFlagsType.SIZE_BITS must be at least 13. Any bits above index 12 stay
            // false.
            var xBits = new BitArray(AlertEnabledFlagsType.SIZE_BITS);

            xBits.Set(0, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            xBits.Set(1, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            xBits.Set(2, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            xBits.Set(3, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            xBits.Set(4, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            xBits.Set(5, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            xBits.Set(6, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            xBits.Set(7, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            xBits.Set(8, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            xBits.Set(9, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            xBits.Set(10, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            xBits.Set(11, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            xBits.Set(12, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);

            // Bit positions are fixed here, but how they map onto bytes is decided by
            // FromReverseBitArray. Keep it the same as in the other flag methods so every block is
            // encoded alike.
            byte[] buffer = FTManager_Bll.Util.BitMisc.FromReverseBitArray(xBits);
            xRet.Add(buffer);

            return xRet;
        }
        /// <summary>
        /// Packs the action chosen for each alert into a 3-bit slot, in the same alert order as
        /// AlertEnabledFlags_GetBuffer. Each slot holds the low three bits of the value, most
        /// significant bit first.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            var xRet = new ByteArray();

            // The highest index written is 40, so AlertActionsFlagsType.SIZE_BITS must be at least
            // 41 or Set throws.
            var xBits = new BitArray(AlertActionsFlagsType.SIZE_BITS);

            // Convert.ToInt16 throws OverflowException for a value outside the Int16 range. A
            // BitArray built from a one-element int array has 32 bits, where index i is bit i of
            // the integer. Only indexes 0 to 2 are read, so a value of 9 (binary 1001) is sent as
            // 1.
            var _ExcessRPM = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // Bits go in reverse order. With an action value of 6 (binary 110), index 0 gets bit 2
            // (true), index 1 gets bit 1 (true) and index 2 gets bit 0 (false).
            xBits.Set(0, _ExcessRPM[2]);
            xBits.Set(1, _ExcessRPM[1]);
            xBits.Set(2, _ExcessRPM[0]);

            var _InjOpen = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            xBits.Set(3, _InjOpen[2]);
            xBits.Set(4, _InjOpen[1]);
            xBits.Set(5, _InjOpen[0]);

            var _MinOilPressRPM = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            xBits.Set(6, _MinOilPressRPM[2]);
            xBits.Set(7, _MinOilPressRPM[1]);
            xBits.Set(8, _MinOilPressRPM[0]);

            var _ExceseMAP = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            xBits.Set(9, _ExceseMAP[2]);
            xBits.Set(10, _ExceseMAP[1]);
            xBits.Set(11, _ExceseMAP[0]);

            var _HighOilPres = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            xBits.Set(12, _HighOilPres[2]);
            xBits.Set(13, _HighOilPres[1]);
            xBits.Set(14, _HighOilPres[0]);

            var _LowOilPress = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            xBits.Set(15, _LowOilPress[2]);
            xBits.Set(16, _LowOilPress[1]);
            xBits.Set(17, _LowOilPress[0]);

            var _LowFuelPres = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            xBits.Set(18, _LowFuelPres[2]);
            xBits.Set(19, _LowFuelPres[1]);
            xBits.Set(20, _LowFuelPres[0]);

            var _HiEngTemp = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            xBits.Set(21, _HiEngTemp[2]);
            xBits.Set(22, _HiEngTemp[1]);
            xBits.Set(23, _HiEngTemp[0]);

            var _DiffFuelPress = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            xBits.Set(24, _DiffFuelPress[2]);
            xBits.Set(25, _DiffFuelPress[1]);
            xBits.Set(26, _DiffFuelPress[0]);

            var _InjFail = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            xBits.Set(27, _InjFail[2]);
            xBits.Set(28, _InjFail[1]);
            xBits.Set(29, _InjFail[0]);

            // Indexes 30 and 31 are never set and stay false, so EGT_HI starts at 32 and not
            // straight after InjectorsFail at 29.
            var _EGT_HI = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            xBits.Set(32, _EGT_HI[2]);
            xBits.Set(33, _EGT_HI[1]);
            xBits.Set(34, _EGT_HI[0]);

            var _EGT_LO = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            xBits.Set(35, _EGT_LO[2]);
            xBits.Set(36, _EGT_LO[1]);
            xBits.Set(37, _EGT_LO[0]);

            var _MF_Limit = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            xBits.Set(38, _MF_Limit[2]);
            xBits.Set(39, _MF_Limit[1]);
            xBits.Set(40, _MF_Limit[0]);

            // The result length depends on SIZE_BITS and FromReverseBitArray, not on the 41 bits
            // written.
            byte[] buffer = FTManager_Bll.Util.BitMisc.FromReverseBitArray(xBits);
            xRet.Add(buffer);

            return xRet;
        }

        /// <summary>
        /// Builds a 16-bit block with tyre types, traction type, driveshaft options and wheel-speed
        /// data sources. Indexes 6, 7, 14 and 15 are never set and stay false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            var xRet = new ByteArray();

            var xBits = new BitArray(16);

            // Only Slick gives true; every other tyre type value gives false. The same rule
            // applies at indexes 1 and 5.
            xBits.Set(0, (this.Ajuste.Config.WheelFlags.FrontWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick ? true : false));
            xBits.Set(1, (this.Ajuste.Config.WheelFlags.RearWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick ? true : false));
            // TractionType takes a 2-bit slot, most significant bit first. A value of 2 (binary
            // 10) sets index 2 true and index 3 false, and anything above 3 loses its higher bits.
            var _Trac_Type = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WheelFlags.TractionType) });
            xBits.Set(2, _Trac_Type[1]);
            xBits.Set(3, _Trac_Type[0]);
            xBits.Set(4, this.Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            xBits.Set(5, (this.Ajuste.Config.WheelFlags.DriveshaftWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick ? true : false));
            // Each data source takes a 3-bit slot, most significant bit first: front at 8 to 10,
            // rear at 11 to 13.
            var _FrontDataSource = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WheelFlags.FrontDataSource) });
            xBits.Set(8, _FrontDataSource[2]);
            xBits.Set(9, _FrontDataSource[1]);
            xBits.Set(10, _FrontDataSource[0]);
            var _RearDataSource = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WheelFlags.RearDataSource) });
            xBits.Set(11, _RearDataSource[2]);
            xBits.Set(12, _RearDataSource[1]);
            xBits.Set(13, _RearDataSource[0]);

            byte[] buffer = FTManager_Bll.Util.BitMisc.FromReverseBitArray(xBits);
            xRet.Add(buffer);
            return xRet;
        }

        /// <summary>
        /// Writes each gear ramp rule as two Int16 values, delay scaled by 10 and then time scaled
        /// by 100. Default items then pad the table to GearRampTable.GEARRAMPTABLECAPACITY entries,
        /// so the size stays the same however many rules are set.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            var xRet = new ByteArray();

            // One variable is reused for stored rules and padding items alike, and only the values
            // read from it are written.
            GearRampItem item = null;

            //Salva as regras ativas
            foreach (int key in this.Ajuste.Config.GearRamps.Table.Keys)
            {
                // Rules go out in the enumeration order of Table.Keys, so the order of entries in
                // the buffer follows that collection, not the key values.
                item = this.Ajuste.Config.GearRamps.Table[key];

                // Convert.ToInt16 rounds a fractional product to the nearest integer and throws
                // OverflowException outside -32768 to 32767. For example, Atraso 2.5 gives 25 and
                // Tempo 0.5 gives 50.
                xRet.Add(Convert.ToInt16(item.Atraso * 10));
                xRet.Add(Convert.ToInt16(item.Tempo * 100));
            }

            //Salva as regras zeradas
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // Padding items carry whatever a new GearRampItem holds and use the same scaling
                // as real rules. If Count is at or above the capacity, this loop writes nothing
                // and the buffer holds Count entries.
                item = new GearRampItem();
                xRet.Add(Convert.ToInt16(item.Atraso * 10));
                xRet.Add(Convert.ToInt16(item.Tempo * 100));
            }

            // Holds max(capacity, Count) entries of two Int16 values each, delay first.
            return xRet;
        }

        /// <summary>
        /// Builds a 16-bit block: enable flag at 0, start mode at 1 and 2, output mode at 3.
        /// Indexes 4 to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            var xRet = new ByteArray();

            var xBits = new BitArray(16);

            xBits.Set(0, this.Ajuste.Config.ProNitroFlags.Enabled);

            // StartMode keeps only its low two bits, most significant bit first. A value of 1 sets
            // index 1 false and index 2 true.
            var _StMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ProNitroFlags.StartMode) });
            xBits.Set(1, _StMode[1]);
            xBits.Set(2, _StMode[0]);
            // True only for Invertida; every other output mode is sent as false.
            xBits.Set(3, (this.Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false));

            byte[] buffer = FTManager_Bll.Util.BitMisc.FromReverseBitArray(xBits);
            xRet.Add(buffer);

            return xRet;
        }
        /// <summary>
        /// Builds a 64-bit auxiliary output block in which every index from 0 to 63 is assigned.
        /// Any new option needs a larger array or a different block, because Set throws past index
        /// 63.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            var xRet = new ByteArray();

            var xBits = new BitArray(64);

            xBits.Set(0, this.Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType takes a 3-bit slot at 1 to 3, most significant bit first. A value of 4
            // (binary 100) sets only index 1.
            var _AuxLambdaType = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            xBits.Set(1, _AuxLambdaType[2]);
            xBits.Set(2, _AuxLambdaType[1]);
            xBits.Set(3, _AuxLambdaType[0]);

            xBits.Set(4, this.Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            xBits.Set(5, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            // Each 2-bit mode from here on is written with bit 1 at the lower index and bit 0 at
            // the next one. Values above 3 lose their higher bits.
            var _TimeBasedOutputActivMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            xBits.Set(6, _TimeBasedOutputActivMode[1]);
            xBits.Set(7, _TimeBasedOutputActivMode[0]);
            xBits.Set(8, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            xBits.Set(9, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            xBits.Set(10, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            xBits.Set(11, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            var _MapOutMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            xBits.Set(12, _MapOutMode[1]);
            xBits.Set(13, _MapOutMode[0]);

            xBits.Set(14, this.Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            xBits.Set(15, this.Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            xBits.Set(16, this.Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            xBits.Set(17, this.Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            var _NitroSwitchMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            xBits.Set(18, _NitroSwitchMode[1]);
            xBits.Set(19, _NitroSwitchMode[0]);
            xBits.Set(20, this.Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            xBits.Set(21, this.Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            xBits.Set(22, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            xBits.Set(23, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            xBits.Set(24, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            xBits.Set(25, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            xBits.Set(26, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            xBits.Set(27, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            xBits.Set(28, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            xBits.Set(29, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            var _Wheelie_Stages_Mode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            xBits.Set(30, _Wheelie_Stages_Mode[1]);
            xBits.Set(31, _Wheelie_Stages_Mode[0]);
            var _LambdaCloseLoopOnCutMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            xBits.Set(32, _LambdaCloseLoopOnCutMode[1]);
            xBits.Set(33, _LambdaCloseLoopOnCutMode[0]);
            xBits.Set(34, this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            var _BurnoutSwitchMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            xBits.Set(35, _BurnoutSwitchMode[1]);
            xBits.Set(36, _BurnoutSwitchMode[0]);
            var _InjBankA_FlowQtty = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            xBits.Set(37, _InjBankA_FlowQtty[1]);
            xBits.Set(38, _InjBankA_FlowQtty[0]);
            var _InjBankB_FlowQtty = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            xBits.Set(39, _InjBankB_FlowQtty[1]);
            xBits.Set(40, _InjBankB_FlowQtty[0]);
            var _GearChange_Out_Mode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            xBits.Set(41, _GearChange_Out_Mode[1]);
            xBits.Set(42, _GearChange_Out_Mode[0]);
            xBits.Set(43, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);
            var _GearChange_Out_ResetSource = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            xBits.Set(44, _GearChange_Out_ResetSource[1]);
            xBits.Set(45, _GearChange_Out_ResetSource[0]);
            xBits.Set(46, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            xBits.Set(47, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);
            var _GearChange_Out_MultiOutMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            xBits.Set(48, _GearChange_Out_MultiOutMode[1]);
            xBits.Set(49, _GearChange_Out_MultiOutMode[0]);
            // Only KeepActive sets this bit; every other duration mode is sent as false.
            xBits.Set(50, (this.Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? true : false));
            xBits.Set(51, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            xBits.Set(52, this.Ajuste.Config.AuxOutFlags2.GearController_EN);
            xBits.Set(53, this.Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);
            // The shifter type is the one 3-bit field in this block and takes indexes 54 to 56,
            // most significant bit first.
            var _GearController_StGage_Shifter_Type = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            xBits.Set(54, _GearController_StGage_Shifter_Type[2]);
            xBits.Set(55, _GearController_StGage_Shifter_Type[1]);
            xBits.Set(56, _GearController_StGage_Shifter_Type[0]);
            xBits.Set(57, this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            xBits.Set(58, this.Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            xBits.Set(59, this.Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            xBits.Set(60, this.Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            xBits.Set(61, this.Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            xBits.Set(62, this.Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            xBits.Set(63, this.Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // All 64 bits are set, so this block needs no padding bits.
            byte[] buffer = FTManager_Bll.Util.BitMisc.FromReverseBitArray(xBits);
            xRet.Add(buffer);

            return xRet;
        }

        /// <summary>
        /// Builds a 32-bit mask of lambda sensor assignments: cylinders 1 to 16 at 0 to 15, then
        /// left bank, right bank and exhaust at 16 to 18. Unlike the other flag methods, it
        /// converts to bytes with BitArray.CopyTo and not FromReverseBitArray.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            var xRet = new ByteArray();

            var xBits = new BitArray(32);

            xBits.Set(0, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            xBits.Set(1, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            xBits.Set(2, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            xBits.Set(3, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            xBits.Set(4, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            xBits.Set(5, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            xBits.Set(6, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            xBits.Set(7, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);

            xBits.Set(8, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            xBits.Set(9, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            xBits.Set(10, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            xBits.Set(11, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            xBits.Set(12, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            xBits.Set(13, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            xBits.Set(14, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            xBits.Set(15, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);

            xBits.Set(16, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            xBits.Set(17, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            xBits.Set(18, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // 32 bits / 8 gives a 4-byte buffer. Indexes 19 to 31 stay false, so the last byte is
            // always zero and the third byte only uses its three low bits.
            byte[] buffer = new byte[xBits.Count / 8];
            // CopyTo puts index n into byte n/8 at bit n%8, counting from the least significant
            // bit. Right bank (index 17) becomes 0x02 in byte 2, and cylinder 1 alone makes byte 0
            // equal 0x01.
            xBits.CopyTo(buffer, 0);
            xRet.Add(buffer);
            return xRet;
        }

        /// <summary>
        /// Builds a 32-bit wastegate block. Indexes 16 to 19 and 29 to 31 are never set and stay
        /// false, so ControlType starts at 20.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            var xRet = new ByteArray();

            var xBits = new BitArray(32);

            xBits.Set(0, this.Ajuste.Config.WstgtFlags.Enabled);


            // Mode takes a 3-bit slot at 1 to 3, most significant bit first. A value of 5 (binary
            // 101) sets indexes 1 and 3 and clears 2.
            var _Mode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.Mode) });
            xBits.Set(1, _Mode[2]);
            xBits.Set(2, _Mode[1]);
            xBits.Set(3, _Mode[0]);
            xBits.Set(4, this.Ajuste.Config.WstgtFlags.MinTPS_En);
            xBits.Set(5, this.Ajuste.Config.WstgtFlags.MinMAP_En);
            xBits.Set(6, this.Ajuste.Config.WstgtFlags.BoostPlus_En);
            xBits.Set(7, this.Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            xBits.Set(8, this.Ajuste.Config.WstgtFlags.InvertOutputs);
            xBits.Set(9, this.Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            var _SystemPress = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.SystemPressure) });
            xBits.Set(10, _SystemPress[1]);
            xBits.Set(11, _SystemPress[0]);

            var _ValveType = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ValveType) });
            xBits.Set(12, _ValveType[1]);
            xBits.Set(13, _ValveType[0]);

            var _ValveSpeed = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ValveSpeed) });
            xBits.Set(14, _ValveSpeed[1]);
            xBits.Set(15, _ValveSpeed[0]);

            // True only for PID; any other control type is sent as false.
            xBits.Set(20, (this.Ajuste.Config.WstgtFlags.ControlType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID ? true : false));
            xBits.Set(21, this.Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            xBits.Set(22, this.Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction takes a 6-bit slot at 23 to 28, most significant bit first, so
            // values 0 to 63 fit. For 37 (binary 100101), indexes 23, 26 and 28 are true and 24,
            // 25 and 27 are false. For 64 and above, only the low six bits are sent.
            var _ControlReaction = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ControlReaction) });
            xBits.Set(23, _ControlReaction[5]);
            xBits.Set(24, _ControlReaction[4]);
            xBits.Set(25, _ControlReaction[3]);
            xBits.Set(26, _ControlReaction[2]);
            xBits.Set(27, _ControlReaction[1]);
            xBits.Set(28, _ControlReaction[0]);

            byte[] buffer = FTManager_Bll.Util.BitMisc.FromReverseBitArray(xBits);
            xRet.Add(buffer);
            return xRet;
        }

        /// <summary>
        /// Builds a second 64-bit auxiliary block. Indexes 0 to 54 are assigned and 55 to 63 stay
        /// false.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            var xRet = new ByteArray();

            var xBits = new BitArray(64);

            xBits.Set(0, this.Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            xBits.Set(1, this.Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            xBits.Set(2, this.Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            xBits.Set(3, this.Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            // The sensor type takes a 3-bit slot at 4 to 6, most significant bit first. The 2-bit
            // modes further down are laid out the same way.
            var _GearControllerSensorType = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            xBits.Set(4, _GearControllerSensorType[2]);
            xBits.Set(5, _GearControllerSensorType[1]);
            xBits.Set(6, _GearControllerSensorType[0]);
            xBits.Set(7, this.Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            xBits.Set(8, this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            xBits.Set(9, this.Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            xBits.Set(10, this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            xBits.Set(11, this.Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            xBits.Set(12, this.Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            xBits.Set(13, this.Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            xBits.Set(14, this.Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
            var _Wheelie_CutStages_Mode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            xBits.Set(15, _Wheelie_CutStages_Mode[1]);
            xBits.Set(16, _Wheelie_CutStages_Mode[0]);
            xBits.Set(17, this.Ajuste.Config.AuxOutFlags3.FuelPump_En);
            xBits.Set(18, this.Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            xBits.Set(19, this.Ajuste.Config.AuxOutFlags3.AuxPump_En);
            xBits.Set(20, this.Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            xBits.Set(21, this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            xBits.Set(22, this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            xBits.Set(23, this.Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            xBits.Set(24, this.Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            xBits.Set(25, this.Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
            var _DiffCtrl_BtnMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            xBits.Set(26, _DiffCtrl_BtnMode[1]);
            xBits.Set(27, _DiffCtrl_BtnMode[0]);
            var _DiffCtrl_HBridgeMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            xBits.Set(28, _DiffCtrl_HBridgeMode[1]);
            xBits.Set(29, _DiffCtrl_HBridgeMode[0]);
            xBits.Set(30, this.Ajuste.Config.AuxOutFlags3.LineLock_EN);
            xBits.Set(31, this.Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            xBits.Set(32, this.Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            xBits.Set(33, this.Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            xBits.Set(34, this.Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);
            var _TwoStep_CANSource = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            xBits.Set(35, _TwoStep_CANSource[1]);
            xBits.Set(36, _TwoStep_CANSource[0]);
            xBits.Set(37, this.Ajuste.Config.AuxOutFlags3.AC_EN);
            xBits.Set(38, this.Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            xBits.Set(39, this.Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            xBits.Set(40, this.Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            xBits.Set(41, this.Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            xBits.Set(42, this.Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            xBits.Set(43, this.Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            xBits.Set(44, this.Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            xBits.Set(45, this.Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            // Adjust_Changer_Mode takes indexes 46 and 47. The button inversion bits and the
            // enable bit that follow fill 48 to 54.
            var _Adjust_Changer_Mode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            xBits.Set(46, _Adjust_Changer_Mode[1]);
            xBits.Set(47, _Adjust_Changer_Mode[0]);
            xBits.Set(48, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            xBits.Set(49, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            xBits.Set(50, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            xBits.Set(51, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            xBits.Set(52, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            xBits.Set(53, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            xBits.Set(54, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);

            byte[] buffer = FTManager_Bll.Util.BitMisc.FromReverseBitArray(xBits);
            xRet.Add(buffer);
            return xRet;
        }

        /// <summary>
        /// Serializes one output sensor as its output function, output mode and PWM time base, in
        /// that order.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            var xRet = new ByteArray();
            // Convert.ToUInt16 throws OverflowException if the value is negative or above 65535,
            // so OutputFunction and OutputMode must lie in that range.
            xRet.Add(Convert.ToUInt16(outSensor.OutputFunction));
            xRet.Add(Convert.ToUInt16(outSensor.OutputMode));
            // The width written depends on the ByteArray.Add overload chosen by the static type of
            // PWMTimeBase, since no conversion is applied here.
            xRet.Add(outSensor.PWMTimeBase);
            return xRet;
        }
    }
}
