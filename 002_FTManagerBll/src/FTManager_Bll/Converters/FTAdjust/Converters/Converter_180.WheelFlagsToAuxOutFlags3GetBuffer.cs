/*
 * Serializes parts of Ajuste.Config into byte buffers, one method per block: wheel, pro-nitro, two
 * auxiliary-output blocks, injector lambda sensors, two wastegates, and the gear ramp table. Each
 * flag method fills a fixed-size BitArray position by position. Each enum field is spread over
 * two, three or six adjacent positions, with its highest bit at the lowest index. The array is
 * then handed to BitMisc.FromReverseBitArray, except in the lambda sensor method, which copies the
 * bits out with BitArray.CopyTo. The gear ramp method writes two scaled Int16 values per ramp and
 * pads to the table capacity. Each method builds and returns a new ByteArray.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {

        /// <summary>
        /// Packs the wheel settings into one 16-bit flag word, so the result always carries 16 bit
        /// positions no matter which options are set.
        /// </summary>
        ByteArray WheelFlags_GetBuffer()
        {
            ByteArray ByteSt_ = new ByteArray();
            // Positions 6, 7, 14 and 15 are never set below, so they stay false.
            BitArray bits = new System.Collections.BitArray(16, false);

            // A single bit stands for the tire type: true only for Slick, false for any other
            // WheelTireTypeEnum value.
            bits.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            bits.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            // The enum goes through Convert.ToInt16 and then into a one-int BitArray, which gives
            // 32 bits with bit 0 as the least significant bit. Only the two lowest are copied, so
            // a TractionType of 4 or more loses its upper bits here.
            BitArray tT = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            // The higher bit goes to the lower position. For example, TractionType 2 (binary 10)
            // sets position 2 true and position 3 false.
            bits.Set(2, tT[1]);
            bits.Set(3, tT[0]);
            bits.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            bits.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // Each data source takes three bits. For example, FrontDataSource 5 (binary 101) gives
            // positions 8, 9 and 10 = true, false, true; values of 8 or more lose their upper
            // bits.
            BitArray frontDataSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            BitArray rearDataSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            bits.Set(8, frontDataSourceBits[2]);
            bits.Set(9, frontDataSourceBits[1]);
            bits.Set(10, frontDataSourceBits[0]);
            bits.Set(11, rearDataSourceBits[2]);
            bits.Set(12, rearDataSourceBits[1]);
            bits.Set(13, rearDataSourceBits[0]);

            // The flag array becomes bytes through BitMisc.FromReverseBitArray, the same helper
            // used by every other flag method here except the lambda sensor one. Any change to the
            // bit layout above has to keep matching what that helper produces.
            ByteSt_.Add(BitMisc.FromReverseBitArray(bits));

            return ByteSt_;
        }
        /// <summary>
        /// Writes the gear ramp table as pairs of Int16 values, Atraso scaled by 10 then Tempo
        /// scaled by 100. It then pads with default ramps so the output always covers
        /// GEARRAMPTABLECAPACITY entries when the table holds no more than that.
        /// </summary>
        ByteArray GearRamps_GetBuffer()
        {
            ByteArray ByteSt_ = new ByteArray();

            // Reused for both the real entries and the padding entries.
            GearRampItem Ramp_ = null;

            // Entries are written in the order Table.Keys yields them; the key value itself is
            // never written, only the ramp it selects.
            foreach (int k in Ajuste.Config.GearRamps.Table.Keys)
            {
                Ramp_ = Ajuste.Config.GearRamps.Table[k];
                // Scaling keeps fractional values as integers. If Atraso is a floating-point or
                // decimal value, Convert.ToInt16 rounds rather than truncates, so 0.37 gives 3.7,
                // written as 4. A scaled result outside the Int16 range makes Convert.ToInt16
                // throw OverflowException.
                ByteSt_.Add(Convert.ToInt16(Ramp_.Atraso * 10));
                ByteSt_.Add(Convert.ToInt16(Ramp_.Tempo * 100));
            }

            // Runs capacity minus the entry count times. If the table already holds capacity
            // entries or more, the bound is zero or negative and no padding is added.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // Each padding slot gets a freshly constructed GearRampItem, so the padded values
                // are whatever its default construction leaves in Atraso and Tempo.
                Ramp_ = new GearRampItem();
                ByteSt_.Add(Convert.ToInt16(Ramp_.Atraso * 10));
                ByteSt_.Add(Convert.ToInt16(Ramp_.Tempo * 100));
            }

            return ByteSt_;
        }

        /// <summary>
        /// Packs the pro-nitro settings into a 16-bit flag word. Only positions 0 to 3 are used;
        /// the rest stay false.
        /// </summary>
        ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray ByteSt_ = new ByteArray();
            BitArray bits = new System.Collections.BitArray(16, false);

            bits.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            // StartMode takes two bits, high bit first. For example, StartMode 1 (binary 01) gives
            // position 1 false and position 2 true.
            BitArray startModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });

            bits.Set(1, startModeBits[1]);
            bits.Set(2, startModeBits[0]);
            // Output mode is a single bit: true only for Invertida, false for any other
            // ProNitroOutputModeEnum value.
            bits.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false);

            ByteSt_.Add(BitMisc.FromReverseBitArray(bits));

            return ByteSt_;
        }

        /// <summary>
        /// Packs the second auxiliary-output block into a 64-bit flag word. Every position from 0
        /// to 63 is assigned, so a new flag cannot be added here without enlarging the array and
        /// whatever reads it.
        /// </summary>
        ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray ByteSt_ = new ByteArray();
            BitArray bits = new System.Collections.BitArray(64, false);

            bits.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // A three-bit field at positions 1 to 3, highest bit first; AuxLambdaType values of 8
            // or more lose their upper bits.
            BitArray auxLambdaTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            bits.Set(1, auxLambdaTypeBits[2]);
            bits.Set(2, auxLambdaTypeBits[1]);
            bits.Set(3, auxLambdaTypeBits[0]);
            bits.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bits.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            // _T is reused for several two-bit fields; each reassignment replaces it with the bits
            // of the next enum before that enum's two positions are set.
            BitArray _T = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bits.Set(6, _T[1]);
            bits.Set(7, _T[0]);
            bits.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bits.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bits.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bits.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            _T = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bits.Set(12, _T[1]);
            bits.Set(13, _T[0]);
            bits.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bits.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            bits.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bits.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            _T = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bits.Set(18, _T[1]);
            bits.Set(19, _T[0]);
            bits.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            bits.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            bits.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            bits.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            bits.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            bits.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            bits.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            bits.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            bits.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            bits.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            _T = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bits.Set(30, _T[1]);
            bits.Set(31, _T[0]);
            _T = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            bits.Set(32, _T[1]);
            bits.Set(33, _T[0]);
            bits.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            _T = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bits.Set(35, _T[1]);
            bits.Set(36, _T[0]);

            // Both fuel flow fields take two bits each, bank A at positions 37 and 38 and bank B
            // at 39 and 40, again highest bit first.
            BitArray injBankAFuelFlowDecQttyBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            BitArray injBankBFuelFlowDecQttyBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bits.Set(37, injBankAFuelFlowDecQttyBits[1]);
            bits.Set(38, injBankAFuelFlowDecQttyBits[0]);
            bits.Set(39, injBankBFuelFlowDecQttyBits[1]);
            bits.Set(40, injBankBFuelFlowDecQttyBits[0]);
            // Mode, reset source and multi-output mode each occupy two adjacent positions, with
            // single flags between them, so positions 41 to 51 mix two-bit fields and single bits.
            BitArray gearChangeOutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            bits.Set(41, gearChangeOutModeBits[1]);
            bits.Set(42, gearChangeOutModeBits[0]);
            bits.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);
            BitArray gearChangeOutResetSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            bits.Set(44, gearChangeOutResetSourceBits[1]);
            bits.Set(45, gearChangeOutResetSourceBits[0]);
            bits.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            bits.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);
            BitArray gearChangeOutMultiOutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            bits.Set(48, gearChangeOutMultiOutModeBits[1]);
            bits.Set(49, gearChangeOutMultiOutModeBits[0]);
            // Duration mode is a single bit: true only for KeepActive, false for any other
            // GearChangeOutDurationModeEnum value.
            bits.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? true : false);
            bits.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            bits.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            bits.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);
            // The shifter type takes three bits at positions 54 to 56. For example, a value of 3
            // (binary 011) gives false, true, true.
            BitArray gearControllerStGageShifterTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            bits.Set(54, gearControllerStGageShifterTypeBits[2]);
            bits.Set(55, gearControllerStGageShifterTypeBits[1]);
            bits.Set(56, gearControllerStGageShifterTypeBits[0]);
            bits.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            bits.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            bits.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            bits.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            bits.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            bits.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            bits.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            ByteSt_.Add(BitMisc.FromReverseBitArray(bits));

            return ByteSt_;
        }

        /// <summary>
        /// Packs the lambda sensor assignments into 32 bits, one per sensor. Unlike the other flag
        /// methods, the bytes are produced by BitArray.CopyTo rather than
        /// BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray ByteSt_ = new ByteArray();
            // Positions 19 to 31 are never set, so they stay false in the output.
            BitArray bits = new System.Collections.BitArray(32, false);

            // Cylinders 1 to 16 take positions 0 to 15 in order, followed by the left bank, right
            // bank and exhaust sensors at 16, 17 and 18.
            bits.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            bits.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            bits.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            bits.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            bits.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            bits.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            bits.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            bits.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            bits.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            bits.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            bits.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            bits.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            bits.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            bits.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            bits.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            bits.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            bits.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            bits.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            bits.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // 32 bits divided by 8 gives a 4-byte array.
            byte[] byteArray = new byte[bits.Count / 8];
            // BitArray.CopyTo into a byte array puts position 0 in the least significant bit of
            // the first byte. So cylinder 1 alone yields bytes 01 00 00 00, and the left bank
            // sensor alone sets bit 0 of the third byte.
            bits.CopyTo(byteArray, 0);

            ByteSt_.Add(byteArray);

            return ByteSt_;
        }

        /// <summary>
        /// Packs the first wastegate block into a 32-bit flag word. Positions 16 to 19, 30 and 31
        /// are never set and stay false.
        /// </summary>
        ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray ByteSt_ = new ByteArray();
            BitArray bits = new System.Collections.BitArray(32, false);

            bits.Set(0, Ajuste.Config.WstgtFlags.Enabled);
            // Mode takes three bits at positions 1 to 3, highest bit first; values of 8 or more
            // lose their upper bits.
            BitArray modeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            bits.Set(1, modeBits[2]);
            bits.Set(2, modeBits[1]);
            bits.Set(3, modeBits[0]);
            bits.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            bits.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            bits.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            bits.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            bits.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            bits.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);
            // System pressure, valve type and valve speed each take two bits at positions 10 to
            // 15, all through the reused _T array.
            BitArray _T = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            bits.Set(10, _T[1]);
            bits.Set(11, _T[0]);
            _T = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            bits.Set(12, _T[1]);
            bits.Set(13, _T[0]);
            _T = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            bits.Set(14, _T[1]);
            bits.Set(15, _T[0]);
            // Control type is one bit: true only for PID, false for any other ControlTypeEnum
            // value.
            bits.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            bits.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            bits.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
            // Control reaction takes six bits at positions 23 to 28, highest bit first. For
            // example, ControlReaction 20 (binary 010100) gives false, true, false, true, false,
            // false. Values of 64 or more lose their upper bits.
            BitArray controlReactionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            bits.Set(23, controlReactionBits[5]);
            bits.Set(24, controlReactionBits[4]);
            bits.Set(25, controlReactionBits[3]);
            bits.Set(26, controlReactionBits[2]);
            bits.Set(27, controlReactionBits[1]);
            bits.Set(28, controlReactionBits[0]);
            bits.Set(29, Ajuste.Config.WstgtFlags.ALS_En);

            ByteSt_.Add(BitMisc.FromReverseBitArray(bits));

            return ByteSt_;
        }

        /// <summary>
        /// Uses the same bit positions as WstgtFlags_GetBuffer but reads Wstgt2Flags, so the two
        /// layouts match position for position.
        /// </summary>
        ByteArray Wstgt2Flags_GetBuffer()
        {
            ByteArray ByteSt_ = new ByteArray();
            BitArray bits = new System.Collections.BitArray(32, false);

            bits.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);
            BitArray modeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode) });
            bits.Set(1, modeBits[2]);
            bits.Set(2, modeBits[1]);
            bits.Set(3, modeBits[0]);
            bits.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);
            bits.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);
            bits.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            bits.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            bits.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);
            bits.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);
            BitArray _T = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) });
            bits.Set(10, _T[1]);
            bits.Set(11, _T[0]);
            _T = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
            bits.Set(12, _T[1]);
            bits.Set(13, _T[0]);
            _T = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            bits.Set(14, _T[1]);
            bits.Set(15, _T[0]);
            // The second wastegate's control type is compared against the same
            // WstgtFlagsType.ControlTypeEnum.PID value as the first.
            bits.Set(20, Ajuste.Config.Wstgt2Flags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            bits.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            bits.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);
            // Same six-bit, highest-bit-first placement at positions 23 to 28 as the first
            // wastegate block.
            BitArray controlReactionBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
            bits.Set(23, controlReactionBits[5]);
            bits.Set(24, controlReactionBits[4]);
            bits.Set(25, controlReactionBits[3]);
            bits.Set(26, controlReactionBits[2]);
            bits.Set(27, controlReactionBits[1]);
            bits.Set(28, controlReactionBits[0]);
            bits.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);

            ByteSt_.Add(BitMisc.FromReverseBitArray(bits));

            return ByteSt_;
        }

        /// <summary>
        /// Packs the third auxiliary-output block into a 64-bit flag word. As in
        /// AuxOutFlags2_GetBuffer, every position from 0 to 63 is assigned.
        /// </summary>
        ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray ByteSt_ = new ByteArray();
            BitArray bits = new System.Collections.BitArray(64, false);

            bits.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            bits.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            bits.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            bits.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // The sensor type takes three bits at positions 4 to 6, highest bit first. For
            // example, a value of 6 (binary 110) gives true, true, false.
            BitArray gearControllerSensorTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            bits.Set(4, gearControllerSensorTypeBits[2]);
            bits.Set(5, gearControllerSensorTypeBits[1]);
            bits.Set(6, gearControllerSensorTypeBits[0]);

            bits.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            bits.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            bits.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            bits.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            bits.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            bits.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            bits.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            bits.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // Two-bit field at positions 15 and 16. It is read from AuxOutFlags3, separate from
            // the Wheelie_Stages_Mode field packed in AuxOutFlags2.
            BitArray wheelieCutStagesModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            bits.Set(15, wheelieCutStagesModeBits[1]);
            bits.Set(16, wheelieCutStagesModeBits[0]);

            bits.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            bits.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            bits.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            bits.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            bits.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            bits.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            bits.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            bits.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            bits.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
            // The differential control button mode and H-bridge mode each take two bits, at 26–27
            // and 28–29, highest bit first.
            BitArray diffCtrlBtnModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            bits.Set(26, diffCtrlBtnModeBits[1]);
            bits.Set(27, diffCtrlBtnModeBits[0]);

            BitArray diffCtrlHBridgeModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            bits.Set(28, diffCtrlHBridgeModeBits[1]);
            bits.Set(29, diffCtrlHBridgeModeBits[0]);

            bits.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            bits.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            bits.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            bits.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            bits.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            // The CAN source takes two bits at positions 35 and 36; values of 4 or more lose their
            // upper bits.
            BitArray twoStepCANSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            bits.Set(35, twoStepCANSourceBits[1]);
            bits.Set(36, twoStepCANSourceBits[0]);
            bits.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            bits.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);

            bits.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            bits.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            bits.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            bits.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            bits.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            bits.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);

            bits.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            // The changer mode takes two bits at 46 and 47. It is followed by the six button
            // inversion flags and the enable flag at 48 to 54.
            BitArray adjustChangerModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            bits.Set(46, adjustChangerModeBits[1]);
            bits.Set(47, adjustChangerModeBits[0]);

            bits.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            bits.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            bits.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            bits.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            bits.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            bits.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            bits.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);

            bits.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);
            // The switch mode takes two bits at positions 56 and 57, between the pit limit enable
            // and invert flags.
            BitArray pitLimitSwitchModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            bits.Set(56, pitLimitSwitchModeBits[1]);
            bits.Set(57, pitLimitSwitchModeBits[0]);
            bits.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);

            bits.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            bits.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            bits.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            bits.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            bits.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // The full 64-bit word goes through BitMisc.FromReverseBitArray like the other flag
            // blocks, so byte order and bit order follow that helper.
            ByteSt_.Add(BitMisc.FromReverseBitArray(bits));

            return ByteSt_;
        }
    }
}
