/*
 * Serializes the tuning configuration held in this.Ajuste.Config into ByteArray buffers, one
 * method per block. Flag blocks are packed into a BitArray at fixed positions and then converted
 * to bytes, most of them through BitMisc.FromReverseBitArray. The gear ramp table and the sensor
 * records are written as sequences of scaled integers, fixed-width strings and nested sub-buffers.
 * Every method builds and returns a new ByteArray and shares nothing with the others except the
 * Ajuste configuration it reads. Only InSensorGetBuffer writes back to its input, and it calls
 * ChConfig_GetBuffer and LineaTable_GetBuffer in the middle of its record.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_141 : IConverter
    {

        #region Flags

        /// <summary>
        /// Packs the thirteen boolean alert-enable switches into one bit per alert, at positions 0
        /// to 12. The order matches AlertActionsFlags_GetBuffer, which encodes the same alerts as
        /// three-bit groups. Positions past 12 stay false.
        /// Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS must be at least 13, because
        /// BitArray.Set throws ArgumentOutOfRangeException for an index beyond the array's length.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bitArray = new BitArray(Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS);
            bitArray.Set(0, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            bitArray.Set(1, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            bitArray.Set(2, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            bitArray.Set(3, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            bitArray.Set(4, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            bitArray.Set(5, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            bitArray.Set(6, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            bitArray.Set(7, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            bitArray.Set(8, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            bitArray.Set(9, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            bitArray.Set(10, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            bitArray.Set(11, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            bitArray.Set(12, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            // The finished bit array is converted in a single BitMisc.FromReverseBitArray call, so
            // each index passed to Set has meaning only together with that helper's bit ordering.
            ret.Add(BitMisc.FromReverseBitArray(bitArray));
            return ret;
        }

        /// <summary>
        /// Encodes each alert's action as a three-bit group, in the same alert order as
        /// AlertEnabledFlags_GetBuffer. Bit positions 30 and 31 are never set, so EGT_HI starts at
        /// 32 and the highest position used is 40.
        /// Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS must therefore be at least 41, or
        /// Set throws.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bitArray = new BitArray(Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS);
            // The action value goes through Convert.ToInt16 into a one-element int array, so
            // BitArray exposes its 32 bits with index 0 as the least significant bit.
            // Convert.ToInt16 throws OverflowException when the value does not fit in Int16.
            BitArray excessRPMBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // The group is written most significant bit first. For value 5 (binary 101), positions
            // 0, 1 and 2 get true, false and true. For 6 (binary 110) they get true, true and
            // false. Bits above the third are dropped, so 9 is encoded the same as 1.
            bitArray.Set(0, excessRPMBits[2]);
            bitArray.Set(1, excessRPMBits[1]);
            bitArray.Set(2, excessRPMBits[0]);
            BitArray injectionOpenBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            bitArray.Set(3, injectionOpenBits[2]);
            bitArray.Set(4, injectionOpenBits[1]);
            bitArray.Set(5, injectionOpenBits[0]);
            BitArray minOilPressRPMBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bitArray.Set(6, minOilPressRPMBits[2]);
            bitArray.Set(7, minOilPressRPMBits[1]);
            bitArray.Set(8, minOilPressRPMBits[0]);
            BitArray excessMAPBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bitArray.Set(9, excessMAPBits[2]);
            bitArray.Set(10, excessMAPBits[1]);
            bitArray.Set(11, excessMAPBits[0]);
            BitArray highOilPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bitArray.Set(12, highOilPressBits[2]);
            bitArray.Set(13, highOilPressBits[1]);
            bitArray.Set(14, highOilPressBits[0]);
            BitArray lowOilPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bitArray.Set(15, lowOilPressBits[2]);
            bitArray.Set(16, lowOilPressBits[1]);
            bitArray.Set(17, lowOilPressBits[0]);
            BitArray lowFuelPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bitArray.Set(18, lowFuelPressBits[2]);
            bitArray.Set(19, lowFuelPressBits[1]);
            bitArray.Set(20, lowFuelPressBits[0]);
            BitArray highEngineTempBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bitArray.Set(21, highEngineTempBits[2]);
            bitArray.Set(22, highEngineTempBits[1]);
            bitArray.Set(23, highEngineTempBits[0]);
            BitArray diferentialFuelPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bitArray.Set(24, diferentialFuelPressBits[2]);
            bitArray.Set(25, diferentialFuelPressBits[1]);
            bitArray.Set(26, diferentialFuelPressBits[0]);
            BitArray injectorsFailBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bitArray.Set(27, injectorsFailBits[2]);
            bitArray.Set(28, injectorsFailBits[1]);
            bitArray.Set(29, injectorsFailBits[0]);
            BitArray egtHiBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // Positions 30 and 31 were skipped and stay false, so these three EGT_HI bits begin at
            // 32 rather than 30.
            bitArray.Set(32, egtHiBits[2]);
            bitArray.Set(33, egtHiBits[1]);
            bitArray.Set(34, egtHiBits[0]);
            BitArray egtLoBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            bitArray.Set(35, egtLoBits[2]);
            bitArray.Set(36, egtLoBits[1]);
            bitArray.Set(37, egtLoBits[0]);
            BitArray mfLimitBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            bitArray.Set(38, mfLimitBits[2]);
            bitArray.Set(39, mfLimitBits[1]);
            bitArray.Set(40, mfLimitBits[0]);
            ret.Add(BitMisc.FromReverseBitArray(bitArray));
            return ret;
        }

        /// <summary>
        /// Builds a 16-bit flag block from the wheel settings, but only positions 0 to 7 are
        /// assigned and the rest stay false. Each tire-type field becomes true only for Slick, and
        /// each speed source becomes true only for CAN. Any other enum value encodes as false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bitArray = new BitArray(16);
            bitArray.Set(0, this.Ajuste.Config.WheelFlags.FrontWheelType == Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            bitArray.Set(1, this.Ajuste.Config.WheelFlags.RearWheelType == Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            // TractionType takes two bits, written most significant first. Value 2 (binary 10)
            // gives true at position 2 and false at position 3. Higher bits of the value are
            // ignored.
            BitArray tractionTypeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WheelFlags.TractionType) });
            bitArray.Set(2, tractionTypeBits[1]);
            bitArray.Set(3, tractionTypeBits[0]);
            bitArray.Set(4, this.Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            bitArray.Set(5, this.Ajuste.Config.WheelFlags.DriveshaftWheelType == Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            bitArray.Set(6, this.Ajuste.Config.WheelFlags.FrontDataSource == Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum.CAN);
            bitArray.Set(7, this.Ajuste.Config.WheelFlags.RearDataSource == Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum.CAN);
            ret.Add(BitMisc.FromReverseBitArray(bitArray));
            return ret;
        }

        /// <summary>
        /// Writes the gear ramp table as pairs of Int16 values, one pair per entry. Atraso is
        /// scaled by 10 and Tempo by 100. The result is padded with default entries so that the
        /// number of pairs reaches GEARRAMPTABLECAPACITY.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            Configuration.Gear.GearRampItem gearRampItem = null;
            // Entries are emitted in the order the table's Keys enumerate, not sorted by key
            // value. Each key is looked up again through the indexer.
            foreach (int index in this.Ajuste.Config.GearRamps.Table.Keys)
            {
                gearRampItem = this.Ajuste.Config.GearRamps.Table[index];
                // Convert.ToInt16(double) rounds to the nearest integer, with halves going to the
                // even value. An Atraso of 1.25 becomes 12.5 and then 12, and a Tempo of 0.37
                // becomes 37. A scaled value outside the Int16 range throws OverflowException.
                ret.Add(Convert.ToInt16(gearRampItem.Atraso * 10.0));
                ret.Add(Convert.ToInt16(gearRampItem.Tempo * 100.0));
            }
            // Padding runs for capacity minus entry count. With a capacity of 10 and 3 entries it
            // adds 7 default pairs. When the entry count is at or above capacity the bound is zero
            // or negative, so no padding is added and the buffer holds only the real entries.
            for (int index = 0; index < Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - this.Ajuste.Config.GearRamps.Table.Count; ++index)
            {
                // A fresh GearRampItem supplies whatever default Atraso and Tempo its constructor
                // leaves, scaled the same way as the real entries.
                gearRampItem = new Configuration.Gear.GearRampItem();
                ret.Add(Convert.ToInt16(gearRampItem.Atraso * 10.0));
                ret.Add(Convert.ToInt16(gearRampItem.Tempo * 100.0));
            }
            return ret;
        }

        /// <summary>
        /// Packs the nitro settings into a 16-bit block using positions 0 to 3. Position 3 is true
        /// only when OutputMode is Invertida.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bitArray = new BitArray(16);
            bitArray.Set(0, this.Ajuste.Config.ProNitroFlags.Enabled);
            // StartMode takes two bits, most significant first at position 1. Value 1 gives false
            // at position 1 and true at position 2.
            BitArray startModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ProNitroFlags.StartMode) });
            bitArray.Set(1, startModeBits[1]);
            bitArray.Set(2, startModeBits[0]);
            bitArray.Set(3, this.Ajuste.Config.ProNitroFlags.OutputMode == Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);
            ret.Add(BitMisc.FromReverseBitArray(bitArray));
            return ret;
        }

        /// <summary>
        /// Fills all 64 positions of the second auxiliary-output flag block, mixing single booleans
        /// with two-bit and three-bit mode fields. Every mode field is written most significant bit
        /// first, in the same way as AlertActionsFlags_GetBuffer. Inserting a field shifts every
        /// later position, so each following Set index would have to move with it.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bitArray = new BitArray(64);
            bitArray.Set(0, this.Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // AuxLambdaType uses three bits at positions 1 to 3. Value 4 (binary 100) sets only
            // position 1.
            BitArray auxLambdaTypeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            bitArray.Set(1, auxLambdaTypeBits[2]);
            bitArray.Set(2, auxLambdaTypeBits[1]);
            bitArray.Set(3, auxLambdaTypeBits[0]);
            bitArray.Set(4, this.Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bitArray.Set(5, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            BitArray timeBasedOutputActivationModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bitArray.Set(6, timeBasedOutputActivationModeBits[1]);
            bitArray.Set(7, timeBasedOutputActivationModeBits[0]);
            bitArray.Set(8, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bitArray.Set(9, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bitArray.Set(10, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bitArray.Set(11, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            BitArray mapOutputModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bitArray.Set(12, mapOutputModeBits[1]);
            bitArray.Set(13, mapOutputModeBits[0]);
            bitArray.Set(14, this.Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bitArray.Set(15, this.Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            bitArray.Set(16, this.Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bitArray.Set(17, this.Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            BitArray nitroSwitchModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bitArray.Set(18, nitroSwitchModeBits[1]);
            bitArray.Set(19, nitroSwitchModeBits[0]);
            bitArray.Set(20, this.Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            bitArray.Set(21, this.Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            bitArray.Set(22, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            bitArray.Set(23, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            bitArray.Set(24, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            bitArray.Set(25, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            bitArray.Set(26, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            bitArray.Set(27, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            bitArray.Set(28, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            bitArray.Set(29, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            BitArray wheelieStagesModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bitArray.Set(30, wheelieStagesModeBits[1]);
            bitArray.Set(31, wheelieStagesModeBits[0]);
            BitArray lambdaClosedLoopOnCutModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            bitArray.Set(32, lambdaClosedLoopOnCutModeBits[1]);
            bitArray.Set(33, lambdaClosedLoopOnCutModeBits[0]);
            bitArray.Set(34, this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            BitArray burnoutSwitchModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bitArray.Set(35, burnoutSwitchModeBits[1]);
            bitArray.Set(36, burnoutSwitchModeBits[0]);
            BitArray injBankAFuelFlowDecQttyBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            bitArray.Set(37, injBankAFuelFlowDecQttyBits[1]);
            bitArray.Set(38, injBankAFuelFlowDecQttyBits[0]);
            BitArray injBankBFuelFlowDecQttyBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bitArray.Set(39, injBankBFuelFlowDecQttyBits[1]);
            bitArray.Set(40, injBankBFuelFlowDecQttyBits[0]);
            BitArray gearChangeOutModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            bitArray.Set(41, gearChangeOutModeBits[1]);
            bitArray.Set(42, gearChangeOutModeBits[0]);
            bitArray.Set(43, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);
            BitArray gearChangeOutResetSourceBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            bitArray.Set(44, gearChangeOutResetSourceBits[1]);
            bitArray.Set(45, gearChangeOutResetSourceBits[0]);
            bitArray.Set(46, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            bitArray.Set(47, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);
            BitArray gearChangeOutMultiOutModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            bitArray.Set(48, gearChangeOutMultiOutModeBits[1]);
            bitArray.Set(49, gearChangeOutMultiOutModeBits[0]);
            // The duration mode becomes a single bit that is true only for KeepActive. Any other
            // enum value encodes as false.
            bitArray.Set(50, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            bitArray.Set(51, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            bitArray.Set(52, this.Ajuste.Config.AuxOutFlags2.GearController_EN);
            bitArray.Set(53, this.Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);
            // The shifter type is the three-bit field in this block, at positions 54 to 56. Value
            // 3 (binary 011) gives false, true and true.
            BitArray gearControllerStGageShifterTypeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            bitArray.Set(54, gearControllerStGageShifterTypeBits[2]);
            bitArray.Set(55, gearControllerStGageShifterTypeBits[1]);
            bitArray.Set(56, gearControllerStGageShifterTypeBits[0]);
            bitArray.Set(57, this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            bitArray.Set(58, this.Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            bitArray.Set(59, this.Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            bitArray.Set(60, this.Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            bitArray.Set(61, this.Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            bitArray.Set(62, this.Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            bitArray.Set(63, this.Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);
            ret.Add(BitMisc.FromReverseBitArray(bitArray));
            return ret;
        }

        /// <summary>
        /// Packs the per-cylinder, per-bank and exhaust lambda sensor selections into 32 bits at
        /// positions 0 to 18. Positions 19 to 31 stay false. Unlike the other flag methods, this
        /// one copies the bits straight into bytes instead of calling BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bitArray = new BitArray(32);
            bitArray.Set(0, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            bitArray.Set(1, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            bitArray.Set(2, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            bitArray.Set(3, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            bitArray.Set(4, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            bitArray.Set(5, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            bitArray.Set(6, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            bitArray.Set(7, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            bitArray.Set(8, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            bitArray.Set(9, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            bitArray.Set(10, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            bitArray.Set(11, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            bitArray.Set(12, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            bitArray.Set(13, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            bitArray.Set(14, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            bitArray.Set(15, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            bitArray.Set(16, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            bitArray.Set(17, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            bitArray.Set(18, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);
            // 32 bits divided by 8 gives a four-byte array.
            byte[] array = new byte[bitArray.Count / 8];
            // BitArray.CopyTo into a byte array puts bit i into byte i/8 at bit i%8, counting from
            // the least significant bit. Cylinder 1 therefore lands in the lowest bit of byte 0,
            // cylinder 9 in the lowest bit of byte 1, and the left bank (index 16) in the lowest
            // bit of byte 2.
            bitArray.CopyTo(array, 0);
            ret.Add(array);
            return ret;
        }

        /// <summary>
        /// Packs the wastegate settings into 32 bits. Positions 16 to 19 and 29 to 31 are never set
        /// and stay false. Mode takes three bits, ControlReaction takes six, and the pressure,
        /// valve type and valve speed fields take two each, all written most significant bit first.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bitArray = new BitArray(32);
            bitArray.Set(0, this.Ajuste.Config.WstgtFlags.Enabled);
            BitArray modeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.Mode) });
            bitArray.Set(1, modeBits[2]);
            bitArray.Set(2, modeBits[1]);
            bitArray.Set(3, modeBits[0]);
            bitArray.Set(4, this.Ajuste.Config.WstgtFlags.MinTPS_En);
            bitArray.Set(5, this.Ajuste.Config.WstgtFlags.MinMAP_En);
            bitArray.Set(6, this.Ajuste.Config.WstgtFlags.BoostPlus_En);
            bitArray.Set(7, this.Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            bitArray.Set(8, this.Ajuste.Config.WstgtFlags.InvertOutputs);
            bitArray.Set(9, this.Ajuste.Config.WstgtFlags.ProgressiveOut_En);
            BitArray systemPressureBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.SystemPressure) });
            bitArray.Set(10, systemPressureBits[1]);
            bitArray.Set(11, systemPressureBits[0]);
            BitArray valveTypeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ValveType) });
            bitArray.Set(12, valveTypeBits[1]);
            bitArray.Set(13, valveTypeBits[0]);
            BitArray valveSpeedBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ValveSpeed) });
            bitArray.Set(14, valveSpeedBits[1]);
            bitArray.Set(15, valveSpeedBits[0]);
            // ControlType becomes a single bit that is true only for PID.
            bitArray.Set(20, this.Ajuste.Config.WstgtFlags.ControlType == Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            bitArray.Set(21, this.Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            bitArray.Set(22, this.Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
            // ControlReaction keeps its low six bits, so it can represent values 0 to 63, and bits
            // above those are dropped.
            BitArray controlReactionBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WstgtFlags.ControlReaction) });
            // For value 10 (binary 001010), positions 23 to 28 get false, false, true, false, true
            // and false.
            bitArray.Set(23, controlReactionBits[5]);
            bitArray.Set(24, controlReactionBits[4]);
            bitArray.Set(25, controlReactionBits[3]);
            bitArray.Set(26, controlReactionBits[2]);
            bitArray.Set(27, controlReactionBits[1]);
            bitArray.Set(28, controlReactionBits[0]);
            ret.Add(BitMisc.FromReverseBitArray(bitArray));
            return ret;
        }

        /// <summary>
        /// Packs the third auxiliary-output flag block into a 64-bit array, assigning positions 0
        /// to 34 and leaving 35 to 63 false. It uses the same most-significant-first layout for its
        /// two-bit and three-bit modes as the other blocks.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bitArray = new BitArray(64);
            bitArray.Set(0, this.Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            bitArray.Set(1, this.Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            bitArray.Set(2, this.Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            bitArray.Set(3, this.Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            // The gear controller sensor type takes three bits at positions 4 to 6. Value 2
            // (binary 010) sets only position 5.
            BitArray gearControllerSensorTypeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            bitArray.Set(4, gearControllerSensorTypeBits[2]);
            bitArray.Set(5, gearControllerSensorTypeBits[1]);
            bitArray.Set(6, gearControllerSensorTypeBits[0]);
            bitArray.Set(7, this.Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            bitArray.Set(8, this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            bitArray.Set(9, this.Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            bitArray.Set(10, this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            bitArray.Set(11, this.Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            bitArray.Set(12, this.Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            bitArray.Set(13, this.Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            bitArray.Set(14, this.Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
            BitArray wheelieCutStagesModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            bitArray.Set(15, wheelieCutStagesModeBits[1]);
            bitArray.Set(16, wheelieCutStagesModeBits[0]);
            bitArray.Set(17, this.Ajuste.Config.AuxOutFlags3.FuelPump_En);
            bitArray.Set(18, this.Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            bitArray.Set(19, this.Ajuste.Config.AuxOutFlags3.AuxPump_En);
            bitArray.Set(20, this.Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            bitArray.Set(21, this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            bitArray.Set(22, this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            bitArray.Set(23, this.Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            bitArray.Set(24, this.Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            bitArray.Set(25, this.Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
            // DiffCtrl_BtnMode and DiffCtrl_HBridgeMode below each take two bits, most significant
            // first.
            BitArray diffCtrlBtnModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            bitArray.Set(26, diffCtrlBtnModeBits[1]);
            bitArray.Set(27, diffCtrlBtnModeBits[0]);
            BitArray diffCtrlHBridgeModeBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            bitArray.Set(28, diffCtrlHBridgeModeBits[1]);
            bitArray.Set(29, diffCtrlHBridgeModeBits[0]);
            bitArray.Set(30, this.Ajuste.Config.AuxOutFlags3.LineLock_EN);
            bitArray.Set(31, this.Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            bitArray.Set(32, this.Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            bitArray.Set(33, this.Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            bitArray.Set(34, this.Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);
            ret.Add(BitMisc.FromReverseBitArray(bitArray));
            return ret;
        }

        #endregion

        #region IOSensores

        /// <summary>
        /// Writes an output channel as its function and mode, each converted to UInt16, followed by
        /// PWMTimeBase appended as-is.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray ret = new ByteArray();
            // Convert.ToUInt16 throws OverflowException for a negative value or one above 65535.
            ret.Add(Convert.ToUInt16(outSensor.OutputFunction));
            ret.Add(Convert.ToUInt16(outSensor.OutputMode));
            ret.Add(outSensor.PWMTimeBase);
            return ret;
        }

        /// <summary>
        /// Serializes an input sensor as a fixed sequence of fields. The order of the Add calls is
        /// the record layout, so moving, inserting or removing a call shifts every field that
        /// follows.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray ret = new ByteArray();
            // A LineaTableSize of 0 is replaced with 1 before anything is written, and the change
            // stays on the caller's InSensor object. The size written later is therefore never 0.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            ret.Add(Convert.ToUInt16(inSensor.SensorType));
            ret.Add(Convert.ToUInt16(inSensor.MeasureType));
            ret.Add(Convert.ToInt16(inSensor.OffSet));
            // The channel configuration bits from ChConfig_GetBuffer go in between the offset and
            // the maximum.
            ret.Add(ChConfig_GetBuffer(inSensor));
            ret.Add(Convert.ToInt16(inSensor.Maximum));
            ret.Add(Convert.ToInt16(inSensor.Minimum));
            // The table contents from LineaTable_GetBuffer come before the size field, and that
            // size already reflects the adjustment made above.
            ret.Add(LineaTable_GetBuffer(inSensor));
            ret.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // AvrgPoints and DeltaPercentSamples each become a single byte, so any value outside 0
            // to 255 throws OverflowException.
            ret.Add(Convert.ToByte(inSensor.AvrgPoints));
            ret.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            ret.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
            ret.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The unit, description and short description go through Strings.ToFixedArrayBytes
            // with widths 3, 21 and 8.
            ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            ret.Add(Convert.ToUInt16(inSensor.SensorDivider));
            ret.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Dividing by 0.01 scales DigFilterQ by 100, so 0.7 becomes 70. The result is rounded
            // to the nearest integer rather than truncated, so floating-point error such as
            // 69.99999 still gives 70.
            ret.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            ret.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            // Vago_01 is appended without any conversion as the last field of the record.
            ret.Add(inSensor.Vago_01);
            return ret;
        }

        /// <summary>
        /// Packs an input channel's configuration into a 16-bit block, assigning positions 0 to 10.
        /// ChMode and ChOffSet take two bits each, and the remaining positions are single booleans.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray ret = new ByteArray();
            BitArray bitArray = new BitArray(16);
            // Here the value goes through Convert.ToByte into a byte array, giving an 8-bit
            // BitArray instead of the 32-bit one used elsewhere. ChMode and ChOffSet must
            // therefore fit in 0 to 255, or Convert.ToByte throws.
            BitArray chModeBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            // ChMode is written most significant bit first. Value 2 (binary 10) gives true at
            // position 0 and false at position 1, and ChOffSet below follows the same pattern.
            bitArray.Set(0, chModeBits[1]);
            bitArray.Set(1, chModeBits[0]);
            bitArray.Set(2, inSensor.ChConfig.LineaTableEnabled);
            BitArray chOffSetBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bitArray.Set(3, chOffSetBits[1]);
            bitArray.Set(4, chOffSetBits[0]);
            bitArray.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bitArray.Set(6, inSensor.ChConfig.PercentMode);
            bitArray.Set(7, inSensor.ChConfig.PuSel);
            bitArray.Set(8, inSensor.ChConfig.DigitalInverted);
            bitArray.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bitArray.Set(10, inSensor.ChConfig.Calibrated);
            ret.Add(BitMisc.FromReverseBitArray(bitArray));
            return ret;
        }

        #endregion
    }
}
