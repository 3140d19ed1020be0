/*
 * Packs groups of settings from Ajuste.Config into the fixed binary layouts that the converter
 * sends: each method reads one settings group, sets bits at hard-coded positions in a zero-filled
 * BitArray, turns that into bytes and returns it in a new ByteArray. Multi-bit enum settings are
 * first spread into a 32-bit BitArray, then copied in descending bit order, so a value's highest
 * used bit takes the lowest position of its slot. Most methods produce bytes through
 * BitMisc.FromReverseBitArray; InjLambdaSensorsFlags_GetBuffer instead uses BitArray.CopyTo, and
 * GearRamps_GetBuffer writes scaled 16-bit numbers rather than bits. The methods only read the
 * configuration and share no state, so they can be called in any order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_149 : IConverter
    {

        #region SET CONFIG FLAGS

        /// <summary>
        /// Places the 13 alert-enabled booleans at positions 0 to 12. Positions from 13 up to
        /// AlertEnabledFlagsType.SIZE_BITS - 1 stay false. SIZE_BITS must be at least 13, or
        /// BitArray.Set throws ArgumentOutOfRangeException at the first index that is out of range.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The array starts all false, so any position not set below is sent as zero.
            BitArray arrayFlags = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);

            arrayFlags.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            arrayFlags.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            arrayFlags.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            arrayFlags.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            arrayFlags.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            arrayFlags.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            arrayFlags.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            arrayFlags.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            arrayFlags.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            arrayFlags.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            arrayFlags.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            arrayFlags.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            arrayFlags.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);

            // Same byte conversion as the other flag groups here, except
            // InjLambdaSensorsFlags_GetBuffer, which packs its bytes with BitArray.CopyTo instead.
            Byte[] array = BitMisc.FromReverseBitArray(arrayFlags);
            buffer.Add(array);

            return buffer;
        }

        /// <summary>
        /// Gives each of the 13 alerts a 3-bit action code. Positions 0 to 29 hold the first ten
        /// alerts and positions 32 to 40 hold the last three. Positions 30 and 31 are skipped and
        /// stay false, so AlertActionsFlagsType.SIZE_BITS must be at least 41 for the last Set
        /// calls to succeed.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray arrayFlags = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);


            // The action value is converted to Int16 and widened to int. A BitArray built from an
            // int[] has 32 bits with index 0 as the least significant bit. Only bits 0 to 2 are
            // copied, so any higher bits of a value above 7 are silently dropped. Convert.ToInt16
            // throws OverflowException for values outside the Int16 range.
            BitArray excessRPMBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // The highest bit goes to the lowest position. For example, value 6 (binary 110) gives
            // position 0 true, position 1 true and position 2 false.
            arrayFlags.Set(0, excessRPMBits[2]);
            arrayFlags.Set(1, excessRPMBits[1]);
            arrayFlags.Set(2, excessRPMBits[0]);

            BitArray injectionOpenBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            arrayFlags.Set(3, injectionOpenBits[2]);
            arrayFlags.Set(4, injectionOpenBits[1]);
            arrayFlags.Set(5, injectionOpenBits[0]);

            BitArray minOilPressRPMBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            arrayFlags.Set(6, minOilPressRPMBits[2]);
            arrayFlags.Set(7, minOilPressRPMBits[1]);
            arrayFlags.Set(8, minOilPressRPMBits[0]);

            BitArray excessMAPBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            arrayFlags.Set(9, excessMAPBits[2]);
            arrayFlags.Set(10, excessMAPBits[1]);
            arrayFlags.Set(11, excessMAPBits[0]);

            BitArray highOilPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            arrayFlags.Set(12, highOilPressBits[2]);
            arrayFlags.Set(13, highOilPressBits[1]);
            arrayFlags.Set(14, highOilPressBits[0]);

            BitArray lowOilPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            arrayFlags.Set(15, lowOilPressBits[2]);
            arrayFlags.Set(16, lowOilPressBits[1]);
            arrayFlags.Set(17, lowOilPressBits[0]);

            BitArray lowFuelPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            arrayFlags.Set(18, lowFuelPressBits[2]);
            arrayFlags.Set(19, lowFuelPressBits[1]);
            arrayFlags.Set(20, lowFuelPressBits[0]);

            BitArray highEngineTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            arrayFlags.Set(21, highEngineTempBits[2]);
            arrayFlags.Set(22, highEngineTempBits[1]);
            arrayFlags.Set(23, highEngineTempBits[0]);

            BitArray diferentialFuelPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            arrayFlags.Set(24, diferentialFuelPressBits[2]);
            arrayFlags.Set(25, diferentialFuelPressBits[1]);
            arrayFlags.Set(26, diferentialFuelPressBits[0]);

            BitArray injectorsFailBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            arrayFlags.Set(27, injectorsFailBits[2]);
            arrayFlags.Set(28, injectorsFailBits[1]);
            arrayFlags.Set(29, injectorsFailBits[0]);

            // The jump from 29 to 32 leaves a two-bit hole, so EGT_HI, EGT_LO and MF_Limit sit at
            // 32 to 40 rather than at 30 to 38.
            BitArray egtHiBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            arrayFlags.Set(32, egtHiBits[2]);
            arrayFlags.Set(33, egtHiBits[1]);
            arrayFlags.Set(34, egtHiBits[0]);

            BitArray egtLoBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            arrayFlags.Set(35, egtLoBits[2]);
            arrayFlags.Set(36, egtLoBits[1]);
            arrayFlags.Set(37, egtLoBits[0]);

            BitArray mfLimitBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            arrayFlags.Set(38, mfLimitBits[2]);
            arrayFlags.Set(39, mfLimitBits[1]);
            arrayFlags.Set(40, mfLimitBits[0]);


            Byte[] array = BitMisc.FromReverseBitArray(arrayFlags);
            buffer.Add(array);

            return buffer;
        }

        /// <summary>
        /// Builds a 16-bit wheel settings word. Positions 6, 7, 14 and 15 are never set and stay
        /// false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray arrayFlags = new BitArray(16, false);

            // Each tire position is a single bit: true only for Slick and false for every other
            // tire type.
            arrayFlags.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            arrayFlags.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // Despite its name, bitsProgOut holds TractionType. Two bits are used, with the high
            // one first: value 2 gives position 2 true and position 3 false. Bits above bit 1 are
            // dropped.
            BitArray bitsProgOut = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            arrayFlags.Set(2, bitsProgOut[1]);
            arrayFlags.Set(3, bitsProgOut[0]);

            arrayFlags.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            arrayFlags.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // The 3-bit front data source starts at position 8, leaving positions 6 and 7 unused.
            BitArray bitsTireDataSource0 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            arrayFlags.Set(8, bitsTireDataSource0[2]);
            arrayFlags.Set(9, bitsTireDataSource0[1]);
            arrayFlags.Set(10, bitsTireDataSource0[0]);

            // The rear data source fills positions 11 to 13, right after the front one.
            BitArray bitsTireDataSource1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            arrayFlags.Set(11, bitsTireDataSource1[2]);
            arrayFlags.Set(12, bitsTireDataSource1[1]);
            arrayFlags.Set(13, bitsTireDataSource1[0]);


            Byte[] array = BitMisc.FromReverseBitArray(arrayFlags);
            buffer.Add(array);

            return buffer;
        }

        /// <summary>
        /// Writes two Int16 values per gear ramp entry and then pads the table up to
        /// GEARRAMPTABLECAPACITY. The result grows by four Add calls' worth of Int16 values per
        /// pair, and its length is fixed whenever Count does not exceed the capacity.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Reused for each entry in turn; only the current entry's values are written.
            Configuration.Gear.GearRampItem item = null;

            // Entries are written in the order that Table.Keys enumerates them. The keys
            // themselves are not written, so only their order decides each entry's slot.
            foreach (int index in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[index];

                // Scales the delay to tenths and the time to hundredths. For example, Atraso 1.5
                // gives 15 and Tempo 0.25 gives 25. Convert.ToInt16 rounds a fractional result to
                // the nearest value, with ties to even, and throws OverflowException above 32767.
                buffer.Add(Convert.ToInt16(item.Atraso * 10)); //resolução = 0.1s
                buffer.Add(Convert.ToInt16(item.Tempo * 100)); //resolução = 0.01s
            }

            // Pads the table to full capacity. If Count is already equal to or above
            // GEARRAMPTABLECAPACITY the bound is zero or negative, so the loop does not run and
            // the buffer holds only the real entries.
            for (int i = 0; i < Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // A fresh default item is built on every pass, so padding uses whatever values the
                // GearRampItem constructor sets.
                Configuration.Gear.GearRampItem nullItem = new Configuration.Gear.GearRampItem();
                buffer.Add(Convert.ToInt16(nullItem.Atraso * 10)); //resolução = 0.1s
                buffer.Add(Convert.ToInt16(nullItem.Tempo * 100)); //resolução = 0.01s
            }

            return buffer;
        }

        /// <summary>
        /// Builds a 16-bit word that uses only positions 0 to 3. The other twelve positions stay
        /// false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray arrayFlags = new BitArray(16, false);

            arrayFlags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // StartMode takes two bits, the high one first at position 1. Any higher bits of the
            // value are dropped.
            BitArray bitsStartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            arrayFlags.Set(1, bitsStartMode[1]);
            arrayFlags.Set(2, bitsStartMode[0]);

            // True only when the output mode is Invertida; every other mode writes false.
            arrayFlags.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false);


            Byte[] array = BitMisc.FromReverseBitArray(arrayFlags);
            buffer.Add(array);

            return buffer;
        }

        /// <summary>
        /// Fills all 64 positions of the second auxiliary-output word. Any new setting therefore
        /// needs a larger array, or must replace an existing position.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray arrayFlags = new BitArray(64, false);


            arrayFlags.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType uses three bits at positions 1 to 3, the high bit first: value 4 sets
            // only position 1.
            BitArray bitsAuxLambda = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            arrayFlags.Set(1, bitsAuxLambda[2]);
            arrayFlags.Set(2, bitsAuxLambda[1]);
            arrayFlags.Set(3, bitsAuxLambda[0]);

            arrayFlags.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);

            arrayFlags.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            // bitsPwrDrop carries TimeBasedOutputActivationMode. Its two bits go to positions 6
            // and 7, the high bit first.
            BitArray bitsPwrDrop = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            arrayFlags.Set(6, bitsPwrDrop[1]);
            arrayFlags.Set(7, bitsPwrDrop[0]);

            arrayFlags.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            arrayFlags.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            arrayFlags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            arrayFlags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            // bitsShiftIgnition carries MapOutputMode, not an ignition setting. Two bits go to
            // positions 12 and 13.
            BitArray bitsShiftIgnition = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            arrayFlags.Set(12, bitsShiftIgnition[1]);
            arrayFlags.Set(13, bitsShiftIgnition[0]);

            arrayFlags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            arrayFlags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);

            arrayFlags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            arrayFlags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            // NitroSwitchMode keeps only its low two bits, at positions 18 and 19.
            BitArray bitsNitroDlySwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            arrayFlags.Set(18, bitsNitroDlySwitchMode[1]);
            arrayFlags.Set(19, bitsNitroDlySwitchMode[0]);

            arrayFlags.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);

            arrayFlags.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            arrayFlags.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            arrayFlags.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            arrayFlags.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            arrayFlags.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);

            arrayFlags.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            arrayFlags.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            arrayFlags.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            arrayFlags.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            // The wheelie stages mode fills positions 30 and 31, which closes the first 32-bit
            // half of the array.
            BitArray bitsWheelieStageMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            arrayFlags.Set(30, bitsWheelieStageMode[1]);
            arrayFlags.Set(31, bitsWheelieStageMode[0]);

            // The second half starts here with the closed-loop-on-cut mode at positions 32 and 33.
            BitArray bitsLambdaClsLpOnCutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            arrayFlags.Set(32, bitsLambdaClsLpOnCutMode[1]);
            arrayFlags.Set(33, bitsLambdaClsLpOnCutMode[0]);

            arrayFlags.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            BitArray bitsBurnoutSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            arrayFlags.Set(35, bitsBurnoutSwitchMode[1]);
            arrayFlags.Set(36, bitsBurnoutSwitchMode[0]);

            // The fuel-flow quantities for banks A and B each get two bits, at 37 to 38 and at 39
            // to 40. Values above 3 lose their higher bits.
            BitArray bitsInj_BankA_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            arrayFlags.Set(37, bitsInj_BankA_FuelFlow_DecQtty[1]);
            arrayFlags.Set(38, bitsInj_BankA_FuelFlow_DecQtty[0]);

            BitArray bitsInj_BankB_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            arrayFlags.Set(39, bitsInj_BankB_FuelFlow_DecQtty[1]);
            arrayFlags.Set(40, bitsInj_BankB_FuelFlow_DecQtty[0]);

            BitArray bitsGearChangeOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            arrayFlags.Set(41, bitsGearChangeOutMode[1]);
            arrayFlags.Set(42, bitsGearChangeOutMode[0]);

            arrayFlags.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            // The reset source takes two bits at 44 and 45. Positions 46 and 47 carry the 12 V
            // button activation flags.
            BitArray bitsGearChangeOutResetSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            arrayFlags.Set(44, bitsGearChangeOutResetSource[1]);
            arrayFlags.Set(45, bitsGearChangeOutResetSource[0]);
            arrayFlags.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            arrayFlags.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray bitsGearChangeOutMultiOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            arrayFlags.Set(48, bitsGearChangeOutMultiOutMode[1]);
            arrayFlags.Set(49, bitsGearChangeOutMultiOutMode[0]);
            // True only for KeepActive; every other duration mode writes false.
            arrayFlags.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? true : false);
            arrayFlags.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            arrayFlags.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            arrayFlags.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);
            // The shifter type is the one 3-bit field in this word, at positions 54 to 56, with
            // bit 2 first.
            BitArray bitsGearCtrlSTGage_Shifter_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            arrayFlags.Set(54, bitsGearCtrlSTGage_Shifter_Type[2]);
            arrayFlags.Set(55, bitsGearCtrlSTGage_Shifter_Type[1]);
            arrayFlags.Set(56, bitsGearCtrlSTGage_Shifter_Type[0]);
            arrayFlags.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);

            arrayFlags.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            arrayFlags.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            arrayFlags.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);

            arrayFlags.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);

            // Positions 62 and 63 are the last two bits of the 64-bit array.
            arrayFlags.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            arrayFlags.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);


            Byte[] array = BitMisc.FromReverseBitArray(arrayFlags);
            buffer.Add(array);

            return buffer;
        }

        /// <summary>
        /// Sets one bit per cylinder sensor at positions 0 to 15, then the left bank, right bank
        /// and exhaust at 16 to 18. Positions 19 to 31 stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray arrayFlags = new BitArray(32, false);

            arrayFlags.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            arrayFlags.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            arrayFlags.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            arrayFlags.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            arrayFlags.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            arrayFlags.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            arrayFlags.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            arrayFlags.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            arrayFlags.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            arrayFlags.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            arrayFlags.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            arrayFlags.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            arrayFlags.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            arrayFlags.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            arrayFlags.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            arrayFlags.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            arrayFlags.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            arrayFlags.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            arrayFlags.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // 32 bits divided by 8 gives 4 bytes. BitArray.CopyTo packs index 0 into the least
            // significant bit of byte 0, index 8 into bit 0 of byte 1, and so on. For example, if
            // only Cil9 is set, the bytes are 0x00, 0x01, 0x00, 0x00. Unlike the other groups,
            // this one does not go through BitMisc.FromReverseBitArray.
            Byte[] array = new Byte[arrayFlags.Count / 8];
            arrayFlags.CopyTo(array, 0);

            buffer.Add(array);

            return buffer;
        }

        /// <summary>
        /// Builds a 32-bit word from the WstgtFlags settings. Positions 16 to 19 and 29 to 31 are
        /// never set and stay false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray arrayFlags = new BitArray(32, false);


            arrayFlags.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes three bits at positions 1 to 3, the high bit first. Values above 7 lose
            // their higher bits.
            BitArray bitsWstgtMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            arrayFlags.Set(1, bitsWstgtMode[2]);
            arrayFlags.Set(2, bitsWstgtMode[1]);
            arrayFlags.Set(3, bitsWstgtMode[0]);

            arrayFlags.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            arrayFlags.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);

            arrayFlags.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            arrayFlags.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);

            arrayFlags.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            arrayFlags.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // SystemPressure, ValveType and ValveSpeed each take two bits, in consecutive pairs
            // from position 10 to 15.
            BitArray bitsSystemPressure = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            arrayFlags.Set(10, bitsSystemPressure[1]);
            arrayFlags.Set(11, bitsSystemPressure[0]);

            BitArray bitsValveType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            arrayFlags.Set(12, bitsValveType[1]);
            arrayFlags.Set(13, bitsValveType[0]);

            BitArray bitsValveSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            arrayFlags.Set(14, bitsValveSpeed[1]);
            arrayFlags.Set(15, bitsValveSpeed[0]);

            // Position 20 is true only when ControlType is PID; every other control type writes
            // false.
            arrayFlags.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            arrayFlags.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            arrayFlags.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction takes six bits, bit 5 first, so values from 0 to 63 fit. For
            // example, 37 (binary 100101) gives positions 23 to 28 the values true, false, false,
            // true, false, true. Values of 64 or more lose their higher bits.
            BitArray bitControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            arrayFlags.Set(23, bitControlReaction[5]);
            arrayFlags.Set(24, bitControlReaction[4]);
            arrayFlags.Set(25, bitControlReaction[3]);
            arrayFlags.Set(26, bitControlReaction[2]);
            arrayFlags.Set(27, bitControlReaction[1]);
            arrayFlags.Set(28, bitControlReaction[0]);


            Byte[] array = BitMisc.FromReverseBitArray(arrayFlags);
            buffer.Add(array);

            return buffer;
        }

        /// <summary>
        /// Fills all 64 positions of the third auxiliary-output word, mostly with single enable and
        /// invert flags plus a few 2-bit and 3-bit enum fields.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray arrayFlags = new BitArray(64, false);


            arrayFlags.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            arrayFlags.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            arrayFlags.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);

            arrayFlags.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            // GearController_SensorType takes three bits at positions 4 to 6, bit 2 first.
            BitArray bitsGearController_SensorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            arrayFlags.Set(4, bitsGearController_SensorType[2]);
            arrayFlags.Set(5, bitsGearController_SensorType[1]);
            arrayFlags.Set(6, bitsGearController_SensorType[0]);

            arrayFlags.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            arrayFlags.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            arrayFlags.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            arrayFlags.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            arrayFlags.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);

            arrayFlags.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            arrayFlags.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            arrayFlags.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // The wheelie cut stages mode spans positions 15 and 16.
            BitArray bitsWheelieStages_CutStages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            arrayFlags.Set(15, bitsWheelieStages_CutStages_Mode[1]);
            arrayFlags.Set(16, bitsWheelieStages_CutStages_Mode[0]);

            arrayFlags.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            arrayFlags.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            arrayFlags.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            arrayFlags.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            arrayFlags.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            arrayFlags.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            arrayFlags.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            arrayFlags.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);

            arrayFlags.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
            // DiffCtrl_BtnMode and DiffCtrl_HBridgeMode each take two bits, at 26 to 27 and at 28
            // to 29.
            BitArray bitsDiffCtrlBtnMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            arrayFlags.Set(26, bitsDiffCtrlBtnMode[1]);
            arrayFlags.Set(27, bitsDiffCtrlBtnMode[0]);
            BitArray bitsDiffCtrlHBridgeMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            arrayFlags.Set(28, bitsDiffCtrlHBridgeMode[1]);
            arrayFlags.Set(29, bitsDiffCtrlHBridgeMode[0]);

            arrayFlags.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            arrayFlags.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            arrayFlags.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            arrayFlags.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            arrayFlags.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            // The two-step CAN source takes two bits at 35 and 36. Values above 3 lose their
            // higher bits.
            BitArray bitsTwoStep_CANSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            arrayFlags.Set(35, bitsTwoStep_CANSource[1]);
            arrayFlags.Set(36, bitsTwoStep_CANSource[0]);

            arrayFlags.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            arrayFlags.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            arrayFlags.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            arrayFlags.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            arrayFlags.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            arrayFlags.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            arrayFlags.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);

            arrayFlags.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            arrayFlags.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            // The adjust changer mode takes two bits at 46 and 47, followed by six button invert
            // flags and the enable flag at 48 to 54.
            BitArray bitsAdjust_Changer_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            arrayFlags.Set(46, bitsAdjust_Changer_Mode[1]);
            arrayFlags.Set(47, bitsAdjust_Changer_Mode[0]);
            arrayFlags.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            arrayFlags.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            arrayFlags.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            arrayFlags.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            arrayFlags.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            arrayFlags.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            arrayFlags.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            arrayFlags.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);
            // The pit limit switch mode takes two bits at 56 and 57, after the pit limit enable
            // flag at 55.
            BitArray bitsPitLimit_SwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            arrayFlags.Set(56, bitsPitLimit_SwitchMode[1]);
            arrayFlags.Set(57, bitsPitLimit_SwitchMode[0]);
            arrayFlags.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);

            arrayFlags.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);

            arrayFlags.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            arrayFlags.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            arrayFlags.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            arrayFlags.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // Converted the same way as the other flag groups. The result is 8 bytes, assuming
            // BitMisc.FromReverseBitArray makes one byte per 8 bits.
            Byte[] array = BitMisc.FromReverseBitArray(arrayFlags);
            buffer.Add(array);

            return buffer;
        }

        #endregion
    }
}
