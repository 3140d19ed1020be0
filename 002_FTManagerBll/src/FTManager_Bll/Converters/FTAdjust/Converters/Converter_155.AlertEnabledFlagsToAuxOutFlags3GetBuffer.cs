/*
 * Turns groups of settings read from Ajuste.Config into byte buffers: each method starts an empty
 * ByteArray, sets bits in a BitArray at fixed indices, and appends the resulting bytes. On/off
 * settings become one bit, and enum or number settings become 2-, 3- or 6-bit fields written most
 * significant bit first, copied out of a BitArray built from the value. Most groups become bytes
 * through BitMisc.FromReverseBitArray; the lambda sensor group uses BitArray.CopyTo, and the gear
 * ramps are written as scaled 16-bit pairs padded to the table capacity. The methods only read
 * Ajuste.Config and none calls another, so they can run in any order. The indices are the output
 * layout, so changing one moves that setting to a different bit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_155 : IConverter
    {

        /// <summary>
        /// Packs each alert's on/off setting into one bit, at indices 0 to 14 in the fixed alert
        /// order used below. The bits become bytes through BitMisc.FromReverseBitArray and are
        /// appended to a new ByteArray, so Ajuste.Config is only read.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            // Every bit starts false, so any index past 14 that SIZE_BITS allows stays cleared;
            // SIZE_BITS must be at least 15, or the Set call at index 14 throws
            // ArgumentOutOfRangeException.
            BitArray alertFlags = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            alertFlags.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            alertFlags.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            alertFlags.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            alertFlags.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            alertFlags.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            alertFlags.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            alertFlags.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            alertFlags.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            alertFlags.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            alertFlags.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            alertFlags.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            alertFlags.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            alertFlags.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            alertFlags.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            alertFlags.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);

            // The indices above are positions in the BitArray; how they map to bits inside each
            // output byte is decided by BitMisc.FromReverseBitArray.
            byte[] T0018AlertEnabledFlags = BitMisc.FromReverseBitArray(alertFlags);
            buff.Add(T0018AlertEnabledFlags);

            return buff;
        }

        /// <summary>
        /// Writes a 3-bit action code for each of the same 15 alerts, in the same order as
        /// AlertEnabledFlags_GetBuffer. The first ten alerts start at index 3n (ExcessRPM at 0,
        /// InjectorsFail at 27), and the last five start at 32.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            // SIZE_BITS must be at least 47, because the last field ends at index 46; a smaller
            // size makes those Set calls throw ArgumentOutOfRangeException.
            BitArray alertsActionsFlags = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            // Each action code takes 3 bits, most significant first: BitArray(int[]) puts the
            // value's bit 0 at index 0, so excessRPMBits[2] lands at the lower flag index. For example, action
            // 5 (binary 101) sets flags 0 and 2 and clears flag 1. Only the low 3 bits are kept,
            // so a value above 7 loses its high bits without any error.
            BitArray excessRPMBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });

            alertsActionsFlags.Set(0, excessRPMBits[2]);
            alertsActionsFlags.Set(1, excessRPMBits[1]);
            alertsActionsFlags.Set(2, excessRPMBits[0]);

            BitArray injectionOpenBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });

            alertsActionsFlags.Set(3, injectionOpenBits[2]);
            alertsActionsFlags.Set(4, injectionOpenBits[1]);
            alertsActionsFlags.Set(5, injectionOpenBits[0]);

            BitArray minOilPressRPMBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });

            alertsActionsFlags.Set(6, minOilPressRPMBits[2]);
            alertsActionsFlags.Set(7, minOilPressRPMBits[1]);
            alertsActionsFlags.Set(8, minOilPressRPMBits[0]);

            BitArray excessMAPBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });

            alertsActionsFlags.Set(9, excessMAPBits[2]);
            alertsActionsFlags.Set(10, excessMAPBits[1]);
            alertsActionsFlags.Set(11, excessMAPBits[0]);

            BitArray highOilPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });

            alertsActionsFlags.Set(12, highOilPressBits[2]);
            alertsActionsFlags.Set(13, highOilPressBits[1]);
            alertsActionsFlags.Set(14, highOilPressBits[0]);

            BitArray lowOilPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });

            alertsActionsFlags.Set(15, lowOilPressBits[2]);
            alertsActionsFlags.Set(16, lowOilPressBits[1]);
            alertsActionsFlags.Set(17, lowOilPressBits[0]);

            BitArray lowFuelPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });

            alertsActionsFlags.Set(18, lowFuelPressBits[2]);
            alertsActionsFlags.Set(19, lowFuelPressBits[1]);
            alertsActionsFlags.Set(20, lowFuelPressBits[0]);

            BitArray highEngineTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });

            alertsActionsFlags.Set(21, highEngineTempBits[2]);
            alertsActionsFlags.Set(22, highEngineTempBits[1]);
            alertsActionsFlags.Set(23, highEngineTempBits[0]);

            BitArray diferentialFuelPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });

            alertsActionsFlags.Set(24, diferentialFuelPressBits[2]);
            alertsActionsFlags.Set(25, diferentialFuelPressBits[1]);
            alertsActionsFlags.Set(26, diferentialFuelPressBits[0]);

            BitArray injectorsFailBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });

            alertsActionsFlags.Set(27, injectorsFailBits[2]);
            alertsActionsFlags.Set(28, injectorsFailBits[1]);
            alertsActionsFlags.Set(29, injectorsFailBits[0]);

            BitArray egtHiBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });

            // Indices 30 and 31 are never set and stay false, so EGT_HI starts at 32 instead of
            // 30, and the four fields after it follow at 35, 38, 41 and 44.
            alertsActionsFlags.Set(32, egtHiBits[2]);
            alertsActionsFlags.Set(33, egtHiBits[1]);
            alertsActionsFlags.Set(34, egtHiBits[0]);

            BitArray egtLoBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });

            alertsActionsFlags.Set(35, egtLoBits[2]);
            alertsActionsFlags.Set(36, egtLoBits[1]);
            alertsActionsFlags.Set(37, egtLoBits[0]);

            BitArray mfLimitBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });

            alertsActionsFlags.Set(38, mfLimitBits[2]);
            alertsActionsFlags.Set(39, mfLimitBits[1]);
            alertsActionsFlags.Set(40, mfLimitBits[0]);

            BitArray flexFuelMaxPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });

            alertsActionsFlags.Set(41, flexFuelMaxPressBits[2]);
            alertsActionsFlags.Set(42, flexFuelMaxPressBits[1]);
            alertsActionsFlags.Set(43, flexFuelMaxPressBits[0]);

            BitArray flexFuelSensorBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });

            alertsActionsFlags.Set(44, flexFuelSensorBits[2]);
            alertsActionsFlags.Set(45, flexFuelSensorBits[1]);
            alertsActionsFlags.Set(46, flexFuelSensorBits[0]);

            byte[] T0019AlertActionsFlags = BitMisc.FromReverseBitArray(alertsActionsFlags);
            buff.Add(T0019AlertActionsFlags);

            return buff;
        }

        /// <summary>
        /// Packs the wheel settings into 16 bits: each tyre type becomes one bit that is true only
        /// for Slick, while traction type and the two data sources become 2-bit and 3-bit codes
        /// written most significant bit first. Indices 6, 7, 14 and 15 are never set and stay
        /// false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray wheelflags = new BitArray(16, false);

            wheelflags.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            wheelflags.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // Only the low 2 bits of TractionType are used; for example, value 2 (binary 10) sets
            // flag 2 and clears flag 3, value 3 sets both, and value 4 would write as 0.
            BitArray tractionTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });

            wheelflags.Set(2, tractionTypeBits[1]);
            wheelflags.Set(3, tractionTypeBits[0]);

            // Bit 4 copies the driveshaft speed switch as-is, and bit 5 applies the same Slick
            // test as bits 0 and 1, here to the driveshaft tyre.
            wheelflags.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);

            wheelflags.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // The front data source fills indices 8 to 10 and the rear one 11 to 13; a value of 4
            // (binary 100) sets only the first index of its field, for example flag 8 for the
            // front.
            BitArray frontDataSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });

            wheelflags.Set(8, frontDataSourceBits[2]);
            wheelflags.Set(9, frontDataSourceBits[1]);
            wheelflags.Set(10, frontDataSourceBits[0]);

            BitArray rearDataSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });

            wheelflags.Set(11, rearDataSourceBits[2]);
            wheelflags.Set(12, rearDataSourceBits[1]);
            wheelflags.Set(13, rearDataSourceBits[0]);

            byte[] T018FWheelFlags = BitMisc.FromReverseBitArray(wheelflags);
            buff.Add(T018FWheelFlags);

            return buff;
        }

        /// <summary>
        /// Writes two 16-bit values per gear ramp, the delay scaled by 10 and the time scaled by
        /// 100, first for the stored entries and then for default entries up to
        /// GEARRAMPTABLECAPACITY. With Atraso 3 and Tempo 2 the pair written is 30 and 200.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            GearRampItem gearRampItem = null;
            // Entries go out in the order the table's Keys enumerate, and the keys themselves are
            // not written, so each ramp is identified only by its position in the buffer.
            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                gearRampItem = Ajuste.Config.GearRamps.Table[key];
                // Convert.ToInt16 throws OverflowException when the scaled value falls outside
                // -32768 to 32767, so an Atraso above about 3276.7 or a Tempo above about 327.67
                // aborts the whole buffer.
                buff.Add(Convert.ToInt16(gearRampItem.Atraso * 10));
                buff.Add(Convert.ToInt16(gearRampItem.Tempo * 100));
            }

            // Pads with fresh GearRampItem defaults so the buffer holds a fixed number of pairs;
            // if the capacity were 8 and 3 ramps were stored, 5 default pairs would follow. When
            // Count already reaches the capacity this loop runs zero times.
            for (int i = 0; i < (GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count); i++)
            {
                gearRampItem = new GearRampItem();
                buff.Add(Convert.ToInt16(gearRampItem.Atraso * 10));
                buff.Add(Convert.ToInt16(gearRampItem.Tempo * 100));
            }

            return buff;
        }

        /// <summary>
        /// Packs the ProNitro settings into 16 bits: enabled at index 0, the 2-bit start mode at 1
        /// and 2 most significant first, and at index 3 a bit that is true only for output mode
        /// Invertida. Any other output mode writes false, and indices 4 to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            BitArray startModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });

            flags.Set(1, startModeBits[1]);
            flags.Set(2, startModeBits[0]);
            flags.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false);

            byte[] T0023ProNitroFlags = BitMisc.FromReverseBitArray(flags);
            buff.Add(T0023ProNitroFlags);

            return buff;
        }

        /// <summary>
        /// Fills all 64 bits with the second auxiliary output group, mixing single on/off bits with
        /// 2-bit and 3-bit codes written most significant bit first, as in
        /// AlertActionsFlags_GetBuffer. Every index from 0 to 63 is set once, so there is no spare
        /// bit here for a new setting without moving others or enlarging the array.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(64, false);

            flags.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType takes three bits at 1 to 3; for example, value 6 (binary 110) sets
            // flags 1 and 2 and clears flag 3.
            BitArray auxLambdaTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });

            flags.Set(1, auxLambdaTypeBits[2]);
            flags.Set(2, auxLambdaTypeBits[1]);
            flags.Set(3, auxLambdaTypeBits[0]);

            flags.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            flags.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // Two-bit fields such as this one use only bits 1 and 0 of the value, so a value of 4
            // or more is written as its remainder modulo 4, with no error.
            BitArray timeBasedOutputActivationModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });

            flags.Set(6, timeBasedOutputActivationModeBits[1]);
            flags.Set(7, timeBasedOutputActivationModeBits[0]);

            flags.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            flags.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            flags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            flags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            BitArray mapOutputModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });

            flags.Set(12, mapOutputModeBits[1]);
            flags.Set(13, mapOutputModeBits[0]);

            flags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            flags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            flags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            flags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            BitArray nitroSwitchModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });

            flags.Set(18, nitroSwitchModeBits[1]);
            flags.Set(19, nitroSwitchModeBits[0]);

            flags.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            flags.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            flags.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            flags.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            flags.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            flags.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            flags.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            flags.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            flags.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            flags.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            BitArray wheelieStagesModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });

            flags.Set(30, wheelieStagesModeBits[1]);
            flags.Set(31, wheelieStagesModeBits[0]);

            BitArray lambdaClosedLoopOnCutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });

            flags.Set(32, lambdaClosedLoopOnCutModeBits[1]);
            flags.Set(33, lambdaClosedLoopOnCutModeBits[0]);

            flags.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            BitArray burnoutSwitchModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });

            flags.Set(35, burnoutSwitchModeBits[1]);
            flags.Set(36, burnoutSwitchModeBits[0]);

            BitArray injBankAFuelFlowDecQttyBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });

            flags.Set(37, injBankAFuelFlowDecQttyBits[1]);
            flags.Set(38, injBankAFuelFlowDecQttyBits[0]);

            BitArray injBankBFuelFlowDecQttyBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });

            flags.Set(39, injBankBFuelFlowDecQttyBits[1]);
            flags.Set(40, injBankBFuelFlowDecQttyBits[0]);

            BitArray gearChangeOutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });

            flags.Set(41, gearChangeOutModeBits[1]);
            flags.Set(42, gearChangeOutModeBits[0]);

            flags.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            BitArray gearChangeOutResetSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });

            flags.Set(44, gearChangeOutResetSourceBits[1]);
            flags.Set(45, gearChangeOutResetSourceBits[0]);
            flags.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            flags.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray gearChangeOutMultiOutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });

            flags.Set(48, gearChangeOutMultiOutModeBits[1]);
            flags.Set(49, gearChangeOutMultiOutModeBits[0]);
            // Bit 50 is true only for duration mode KeepActive; any other mode writes false.
            flags.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? true : false);
            flags.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            flags.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            flags.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type takes three bits at 54 to 56, most significant first, so only
            // values 0 to 7 survive intact.
            BitArray gearControllerStGageShifterTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });

            flags.Set(54, gearControllerStGageShifterTypeBits[2]);
            flags.Set(55, gearControllerStGageShifterTypeBits[1]);
            flags.Set(56, gearControllerStGageShifterTypeBits[0]);
            flags.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            flags.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            flags.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            flags.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            flags.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            flags.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            flags.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            byte[] T002aAuxOutFlags2 = BitMisc.FromReverseBitArray(flags);
            buff.Add(T002aAuxOutFlags2);

            return buff;
        }

        /// <summary>
        /// Packs one bit per lambda sensor position: cylinders 1 to 16 at indices 0 to 15, then
        /// left bank, right bank and exhaust at 16 to 18; indices 19 to 31 stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(32, false);

            flags.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            flags.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            flags.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            flags.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            flags.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            flags.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            flags.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            flags.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            flags.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            flags.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            flags.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            flags.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            flags.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            flags.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            flags.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            flags.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            flags.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            flags.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            flags.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Unlike the other groups, this one uses BitArray.CopyTo instead of
            // BitMisc.FromReverseBitArray: 32 bits fill a 4-byte array, and CopyTo puts index 0 in
            // the least significant bit of the first byte, so cylinder 1 alone gives bytes 01 00
            // 00 00.
            byte[] T002bInjLambdaSensorsFlags = new byte[flags.Count / 8];
            flags.CopyTo(T002bInjLambdaSensorsFlags, 0);
            buff.Add(T002bInjLambdaSensorsFlags);

            return buff;
        }

        /// <summary>
        /// Packs the Wstgt settings into 32 bits, mixing single bits with 2-, 3- and 6-bit codes
        /// written most significant first; indices 16 to 19 and 29 to 31 are never set and stay
        /// false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(32, false);

            flags.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes three bits at 1 to 3, so a value above 7 loses its high bits without any
            // error.
            BitArray modeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });

            flags.Set(1, modeBits[2]);
            flags.Set(2, modeBits[1]);
            flags.Set(3, modeBits[0]);

            flags.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            flags.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            flags.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            flags.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            flags.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            flags.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            BitArray systemPressureBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });

            flags.Set(10, systemPressureBits[1]);
            flags.Set(11, systemPressureBits[0]);

            BitArray valveTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });

            flags.Set(12, valveTypeBits[1]);
            flags.Set(13, valveTypeBits[0]);

            BitArray valveSpeedBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });

            flags.Set(14, valveSpeedBits[1]);
            flags.Set(15, valveSpeedBits[0]);

            // Bit 20 is true only when ControlType is PID; any other control type writes false.
            flags.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            flags.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            flags.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction is the widest field, six bits at 23 to 28 with bit 5 first; value 10
            // (binary 001010) sets flags 25 and 27, and a value above 63 keeps only its low six
            // bits.
            BitArray controlReactionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });

            flags.Set(23, controlReactionBits[5]);
            flags.Set(24, controlReactionBits[4]);
            flags.Set(25, controlReactionBits[3]);
            flags.Set(26, controlReactionBits[2]);
            flags.Set(27, controlReactionBits[1]);
            flags.Set(28, controlReactionBits[0]);

            byte[] T002cWstgtFlags = BitMisc.FromReverseBitArray(flags);
            buff.Add(T002cWstgtFlags);

            return buff;
        }

        /// <summary>
        /// Fills all 64 bits with the third auxiliary output group in the same way as
        /// AuxOutFlags2_GetBuffer: every index from 0 to 63 is set once, single settings take one
        /// bit, and mode codes take two or three bits written most significant first.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(64, false);

            flags.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            flags.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            flags.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            flags.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // The sensor type keeps values 0 to 7; for example, value 1 sets only flag 6, and
            // value 4 sets only flag 4.
            BitArray gearControllerSensorTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });

            flags.Set(4, gearControllerSensorTypeBits[2]);
            flags.Set(5, gearControllerSensorTypeBits[1]);
            flags.Set(6, gearControllerSensorTypeBits[0]);

            flags.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            flags.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            flags.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            flags.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            flags.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            flags.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            flags.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            flags.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // This 2-bit field spans indices 15 and 16; value 1 sets only flag 16, and value 2
            // sets only flag 15.
            BitArray wheelieCutStagesModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });

            flags.Set(15, wheelieCutStagesModeBits[1]);
            flags.Set(16, wheelieCutStagesModeBits[0]);

            flags.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            flags.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            flags.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            flags.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            flags.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            flags.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            flags.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            flags.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            flags.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            // The button mode and H-bridge mode are separate 2-bit fields at 26 to 27 and 28 to
            // 29, each keeping only values 0 to 3.
            BitArray diffCtrlBtnModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });

            flags.Set(26, diffCtrlBtnModeBits[1]);
            flags.Set(27, diffCtrlBtnModeBits[0]);

            BitArray diffCtrlHBridgeModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });

            flags.Set(28, diffCtrlHBridgeModeBits[1]);
            flags.Set(29, diffCtrlHBridgeModeBits[0]);

            flags.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            flags.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            flags.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            flags.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            flags.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            BitArray twoStepCANSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });

            flags.Set(35, twoStepCANSourceBits[1]);
            flags.Set(36, twoStepCANSourceBits[0]);
            flags.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            flags.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            flags.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            flags.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            flags.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            flags.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            flags.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            flags.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            flags.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            BitArray adjustChangerModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });

            flags.Set(46, adjustChangerModeBits[1]);
            flags.Set(47, adjustChangerModeBits[0]);
            flags.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            flags.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            flags.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            flags.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            flags.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            flags.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            flags.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            flags.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            BitArray pitLimitSwitchModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });

            flags.Set(56, pitLimitSwitchModeBits[1]);
            flags.Set(57, pitLimitSwitchModeBits[0]);
            flags.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            flags.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            flags.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            flags.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            flags.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            flags.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // These 64 flags become bytes through the same BitMisc helper as AuxOutFlags2, so both
            // 64-bit groups share one bit-to-byte order.
            byte[] T002eFlags = BitMisc.FromReverseBitArray(flags);
            buff.Add(T002eFlags);

            return buff;
        }
    }
}
