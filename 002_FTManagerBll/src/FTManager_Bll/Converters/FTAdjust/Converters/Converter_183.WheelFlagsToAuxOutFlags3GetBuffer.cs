/*
 * Packs the tuning settings read from Ajuste.Config into byte buffers, one private method per flag
 * group plus one for the gear ramp table. Each flag method sets booleans and the low bits of enum
 * values at fixed positions in a fixed-size BitArray, then turns that BitArray into bytes with
 * BitMisc.FromReverseBitArray. The lambda sensor group is the exception: it copies its bits
 * straight into a byte array. The gear ramp method writes scaled numbers instead of bits and pads
 * the table to a fixed capacity. Each method only reads Ajuste.Config and builds a new ByteArray,
 * so they do not depend on one another and can be called in any order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {

        /// <summary>
        /// Builds the wheel flag group: three tire-type booleans, a 2-bit traction type, a
        /// driveshaft speed enable and two 3-bit data-source fields.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray bArr = new ByteArray();

            // 16 positions are allocated but only 0–5 and 8–13 are assigned, so positions 6, 7, 14
            // and 15 always stay false.
            BitArray bits = new BitArray(16, false);
            // True only for Slick; any other tire type gives false, so only two tire kinds can be
            // told apart here.
            bits.Set(0, (Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick));
            bits.Set(1, (Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick));
            // A BitArray built from an int array holds 32 bits, with index 0 as the least
            // significant bit. The enum is converted with Convert.ToInt16 and then widened, and
            // only its two low bits are read below. A value of 4 or more therefore loses its upper
            // bits.
            BitArray tractionTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            // The higher bit of the enum goes to the lower position. For example, TractionType 2
            // (binary 10) sets position 2 true and position 3 false.
            bits.Set(2, tractionTypeBits[1]);
            bits.Set(3, tractionTypeBits[0]);
            bits.Set(4, (Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN));
            bits.Set(5, (Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick));
            // Same pattern with three bits, highest first. FrontDataSource 5 (binary 101) sets
            // position 8 true, position 9 false and position 10 true. Values above 7 are cut to
            // their three low bits.
            BitArray WheelFlags_Front = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            bits.Set(8, WheelFlags_Front[2]);
            bits.Set(9, WheelFlags_Front[1]);
            bits.Set(10, WheelFlags_Front[0]);
            // The rear source uses the same 3-bit, highest-first layout in positions 11–13.
            BitArray WheelFlags_Rear = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            bits.Set(11, WheelFlags_Rear[2]);
            bits.Set(12, WheelFlags_Rear[1]);
            bits.Set(13, WheelFlags_Rear[0]);

            // The output bytes depend only on the positions chosen above. Moving any Set call to
            // another index changes the buffer.
            bArr.Add(BitMisc.FromReverseBitArray(bits));

            return bArr;
        }

        /// <summary>
        /// Writes every gear ramp entry as two scaled Int16 values, delay then time. It then pads
        /// the buffer so it always covers GearRampTable.GEARRAMPTABLECAPACITY entries.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray bArr = new ByteArray();

            // One variable is reused for both the configured entries and the padding entries.
            GearRampItem gr12 = null;
            // Entries are written in whatever order the Table's Keys yield. The key values
            // themselves are not written, only the entries they look up.
            foreach (int i in Ajuste.Config.GearRamps.Table.Keys)
            {
                gr12 = Ajuste.Config.GearRamps.Table[i];
                // The delay is stored in tenths, so Atraso 1.5 becomes 15. Convert.ToInt16 rounds
                // a fractional product to the nearest whole number, with ties going to the even
                // value: 1.25 gives 12.5, which becomes 12. A product outside −32768..32767 throws
                // OverflowException.
                bArr.Add(Convert.ToInt16(gr12.Atraso * 10)); //need mulpiply for 10
                // The time is stored in hundredths, so Tempo 0.25 becomes 25. Anything above
                // 327.67 overflows Int16 and throws.
                bArr.Add(Convert.ToInt16(gr12.Tempo * 100));  //need mulpiply for 100
            }
            // Writes one default pair for each unused slot. With 3 configured entries, capacity −
            // 3 pairs follow. If Count equals or exceeds the capacity, the bound is zero or
            // negative, the loop does not run and nothing is trimmed.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // A fresh default item is created each pass and scaled the same way, so the
                // padding uses the same units as the real entries.
                gr12 = new GearRampItem();
                bArr.Add(Convert.ToInt16(gr12.Atraso * 10)); //need mulpiply for 10
                bArr.Add(Convert.ToInt16(gr12.Tempo * 100));  //need mulpiply for 100
            }

            return bArr;
        }

        /// <summary>
        /// Builds the ProNitro flag group from an enable flag, a 2-bit start mode and an
        /// output-mode boolean.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray bArr = new ByteArray();

            // Only positions 0–3 are assigned, so positions 4–15 stay false.
            BitArray bits = new BitArray(16, false);
            bits.Set(0, (Ajuste.Config.ProNitroFlags.Enabled));
            // StartMode uses two bits, highest first. A value of 1 (binary 01) leaves position 1
            // false and sets position 2 true.
            BitArray StartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            bits.Set(1, StartMode[1]);
            bits.Set(2, StartMode[0]);
            // True only when OutputMode is Invertida; every other mode writes false.
            bits.Set(3, (Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida));
            bArr.Add(BitMisc.FromReverseBitArray(bits));

            return bArr;
        }

        /// <summary>
        /// Builds the 64-position AuxOutFlags2 group. Every position from 0 to 63 is assigned, so
        /// there is no spare bit for a new flag.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray bArr = new ByteArray();

            BitArray bits = new BitArray(64, false);
            bits.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // AuxLambdaType fills positions 1–3, highest bit first. Values above 7 keep only their
            // three low bits.
            BitArray AuxLambdaType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            bits.Set(1, AuxLambdaType[2]);
            bits.Set(2, AuxLambdaType[1]);
            bits.Set(3, AuxLambdaType[0]);
            bits.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bits.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            // Every 2-bit enum in this method follows the same rule: bit 1 of the value goes to
            // the lower position and bit 0 to the next one. TimeBasedOutputActivationMode 3 sets
            // both positions 6 and 7.
            BitArray timeBasedOutputActivationModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bits.Set(6, timeBasedOutputActivationModeBits[1]);
            bits.Set(7, timeBasedOutputActivationModeBits[0]);
            bits.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bits.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bits.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bits.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            BitArray mapOutputModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bits.Set(12, mapOutputModeBits[1]);
            bits.Set(13, mapOutputModeBits[0]);
            bits.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bits.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            bits.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bits.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            BitArray NitroSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bits.Set(18, NitroSwitchMode[1]);
            bits.Set(19, NitroSwitchMode[0]);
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
            // Wheelie_Stages_Mode takes positions 30–31, and LambdaClosedLoopOnCutMode continues
            // straight on at positions 32–33.
            BitArray Wheelie_Stages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bits.Set(30, Wheelie_Stages_Mode[1]);
            bits.Set(31, Wheelie_Stages_Mode[0]);
            BitArray lambdaClosedLoopOnCutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            bits.Set(32, lambdaClosedLoopOnCutModeBits[1]);
            bits.Set(33, lambdaClosedLoopOnCutModeBits[0]);
            bits.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            BitArray Burnoout_SwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bits.Set(35, Burnoout_SwitchMode[1]);
            bits.Set(36, Burnoout_SwitchMode[0]);
            // Both injector bank settings use the same 2-bit layout, bank A at 37–38 and bank B at
            // 39–40.
            BitArray Inj_BankA_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            bits.Set(37, Inj_BankA_FuelFlow_DecQtty[1]);
            bits.Set(38, Inj_BankA_FuelFlow_DecQtty[0]);
            BitArray Inj_BankB_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bits.Set(39, Inj_BankB_FuelFlow_DecQtty[1]);
            bits.Set(40, Inj_BankB_FuelFlow_DecQtty[0]);
            BitArray GearChangeOut_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            bits.Set(41, GearChangeOut_Mode[1]);
            bits.Set(42, GearChangeOut_Mode[0]);
            bits.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);
            BitArray GearChangeOut_ResetSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            bits.Set(44, GearChangeOut_ResetSource[1]);
            bits.Set(45, GearChangeOut_ResetSource[0]);
            bits.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            bits.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);
            BitArray GearChangeOut_MultiOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            bits.Set(48, GearChangeOut_MultiOutMode[1]);
            bits.Set(49, GearChangeOut_MultiOutMode[0]);
            // True only for KeepActive; any other duration mode writes false.
            bits.Set(50, (Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive));
            bits.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            bits.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            bits.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);
            // The shifter type is the only 3-bit field here, at positions 54–56, highest bit
            // first. A value of 4 (binary 100) sets only position 54.
            BitArray GearController_StGage_Shifter_Type1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            bits.Set(54, GearController_StGage_Shifter_Type1[2]);
            bits.Set(55, GearController_StGage_Shifter_Type1[1]);
            bits.Set(56, GearController_StGage_Shifter_Type1[0]);
            bits.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            bits.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            bits.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            bits.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            bits.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            bits.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            bits.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // All 64 positions go to BitMisc.FromReverseBitArray in one call.
            bArr.Add(BitMisc.FromReverseBitArray(bits));

            return bArr;
        }

        /// <summary>
        /// Builds the lambda sensor group: sixteen per-cylinder flags and three bank or exhaust
        /// flags.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray bArr = new ByteArray();

            // 32 positions are allocated and 19 are set, so positions 19–31 stay false.
            BitArray lambdaBits = new BitArray(32, false);
            lambdaBits.Set(00, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            lambdaBits.Set(01, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            lambdaBits.Set(02, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            lambdaBits.Set(03, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            lambdaBits.Set(04, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            lambdaBits.Set(05, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            lambdaBits.Set(06, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            lambdaBits.Set(07, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            lambdaBits.Set(08, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            lambdaBits.Set(09, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            lambdaBits.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            lambdaBits.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            lambdaBits.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            lambdaBits.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            lambdaBits.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            lambdaBits.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            lambdaBits.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            lambdaBits.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            lambdaBits.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // 32 / 8 gives a 4-byte array. BitArray.CopyTo puts index 0 in the lowest bit of byte
            // 0, index 8 in the lowest bit of byte 1, and so on. Cil1 alone gives byte 0 = 0x01.
            // Cil9 alone gives byte 1 = 0x01. Exhaust (index 18) alone gives byte 2 = 0x04.
            var gg = new byte[(lambdaBits.Count / 8)];
            lambdaBits.CopyTo(gg, 0);
            // These bytes do not go through BitMisc.FromReverseBitArray as the other groups do.
            // Switching this method to that call could change the byte layout it produces.
            bArr.Add(gg);

            return bArr;
        }

        /// <summary>
        /// Builds the first wastegate flag group: enables, a 3-bit mode, 2-bit pressure and valve
        /// settings, a PID control flag and a 6-bit control reaction.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray bArr = new ByteArray();
            BitArray bits = new BitArray(32, false);
            bits.Set(0, Ajuste.Config.WstgtFlags.Enabled);
            // Mode fills positions 1–3, highest bit first. Mode 6 (binary 110) sets positions 1
            // and 2 and clears position 3.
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
            // SystemPressure, ValveType and ValveSpeed each take two consecutive positions,
            // highest bit first, covering 10–15.
            BitArray sysPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            bits.Set(10, sysPress[1]);
            bits.Set(11, sysPress[0]);
            BitArray valveTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            bits.Set(12, valveTypeBits[1]);
            bits.Set(13, valveTypeBits[0]);
            BitArray valveSpeedBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            bits.Set(14, valveSpeedBits[1]);
            bits.Set(15, valveSpeedBits[0]);

            // Positions 16–19 are never set and stay false. Position 20 is true only when
            // ControlType is PID.
            bits.Set(20, (Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID));
            bits.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            bits.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction keeps its six low bits in positions 23–28, highest first.
            // ControlReaction 5 (binary 000101) sets positions 26 and 28 only. A value of 64 or
            // more loses its upper bits.
            System.Collections.BitArray controlReactionBits = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            bits.Set(23, controlReactionBits[5]);
            bits.Set(24, controlReactionBits[4]);
            bits.Set(25, controlReactionBits[3]);
            bits.Set(26, controlReactionBits[2]);
            bits.Set(27, controlReactionBits[1]);
            bits.Set(28, controlReactionBits[0]);
            // ALS_En is the last flag set, so positions 30 and 31 stay false.
            bits.Set(29, Ajuste.Config.WstgtFlags.ALS_En);

            bArr.Add(BitMisc.FromReverseBitArray(bits));

            return bArr;
        }

        /// <summary>
        /// Uses the same layout as WstgtFlags_GetBuffer but reads Wstgt2Flags. It also compares
        /// ControlType against the WstgtFlagsType enum. A position change in one method needs the
        /// same change in the other to keep both groups alike.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            ByteArray bArr = new ByteArray();
            BitArray bits = new BitArray(32, false);
            bits.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);
            // Mode uses the same 3-bit, highest-first placement as in the first wastegate group.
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
            BitArray sysPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) });
            bits.Set(10, sysPress[1]);
            bits.Set(11, sysPress[0]);
            BitArray valveTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
            bits.Set(12, valveTypeBits[1]);
            bits.Set(13, valveTypeBits[0]);
            BitArray valveSpeedBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            bits.Set(14, valveSpeedBits[1]);
            bits.Set(15, valveSpeedBits[0]);

            // Positions 16–19 again stay false. PID is the only control type that sets position
            // 20.
            bits.Set(20, (Ajuste.Config.Wstgt2Flags.ControlType == WstgtFlagsType.ControlTypeEnum.PID));
            bits.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            bits.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

            // The same 6-bit control reaction placement applies: bit 5 goes to position 23 and bit
            // 0 to position 28.
            System.Collections.BitArray controlReactionBits = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
            bits.Set(23, controlReactionBits[5]);
            bits.Set(24, controlReactionBits[4]);
            bits.Set(25, controlReactionBits[3]);
            bits.Set(26, controlReactionBits[2]);
            bits.Set(27, controlReactionBits[1]);
            bits.Set(28, controlReactionBits[0]);
            bits.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);

            bArr.Add(BitMisc.FromReverseBitArray(bits));

            return bArr;
        }

        /// <summary>
        /// Builds the 64-position AuxOutFlags3 group. Every position is assigned, and the enum
        /// fields are mixed in among the booleans.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray bArr = new ByteArray();

            BitArray bits = new BitArray(64, false);
            bits.Set(0, (Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput));
            bits.Set(1, (Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput));
            bits.Set(2, (Ajuste.Config.AuxOutFlags3.Burnout_InvertInput));
            bits.Set(3, (Ajuste.Config.AuxOutFlags3.GearController_Ignition_En));

            // The sensor type fills positions 4–6, highest bit first. A value of 3 (binary 011)
            // sets positions 5 and 6.
            BitArray GearController_SensorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            bits.Set(4, GearController_SensorType[2]);
            bits.Set(5, GearController_SensorType[1]);
            bits.Set(6, GearController_SensorType[0]);
            bits.Set(7, (Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled));
            bits.Set(8, (Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On));
            bits.Set(9, (Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On));
            bits.Set(10, (Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv));
            bits.Set(11, (Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput));
            bits.Set(12, (Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN));
            bits.Set(13, (Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En));
            bits.Set(14, (Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput));
            // Wheelie_CutStages_Mode takes positions 15 and 16, with its higher bit at 15.
            BitArray Wheelie_CutStages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            bits.Set(15, Wheelie_CutStages_Mode[1]);
            bits.Set(16, Wheelie_CutStages_Mode[0]);
            bits.Set(17, (Ajuste.Config.AuxOutFlags3.FuelPump_En));
            bits.Set(18, (Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput));
            bits.Set(19, (Ajuste.Config.AuxOutFlags3.AuxPump_En));
            bits.Set(20, (Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput));
            bits.Set(21, (Ajuste.Config.AuxOutFlags3.RPMBasedOut_En));
            bits.Set(22, (Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput));
            bits.Set(23, (Ajuste.Config.AuxOutFlags3.Eletro1_EN));
            bits.Set(24, (Ajuste.Config.AuxOutFlags3.Eletro2_EN));
            bits.Set(25, (Ajuste.Config.AuxOutFlags3.DiffCtrl_EN));
            // The two differential settings sit back to back: button mode at 26–27 and H-bridge
            // mode at 28–29, each highest bit first.
            BitArray DiffCtrl_BtnMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            bits.Set(26, DiffCtrl_BtnMode[1]);
            bits.Set(27, DiffCtrl_BtnMode[0]);
            BitArray DiffCtrl_HBridgeMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            bits.Set(28, DiffCtrl_HBridgeMode[1]);
            bits.Set(29, DiffCtrl_HBridgeMode[0]);
            bits.Set(30, (Ajuste.Config.AuxOutFlags3.LineLock_EN));
            bits.Set(31, (Ajuste.Config.AuxOutFlags3.LineLock_Burnout));
            bits.Set(32, (Ajuste.Config.AuxOutFlags3.LineLock_TwoStep));
            bits.Set(33, (Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep));
            bits.Set(34, (Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN));
            // TwoStep_CANSource takes positions 35–36. A value of 2 sets 35 and clears 36.
            BitArray TwoStep_CANSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            bits.Set(35, TwoStep_CANSource[1]);
            bits.Set(36, TwoStep_CANSource[0]);
            bits.Set(37, (Ajuste.Config.AuxOutFlags3.AC_EN));
            bits.Set(38, (Ajuste.Config.AuxOutFlags3.AC_InvertOutput));
            bits.Set(39, (Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput));
            bits.Set(40, (Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput));
            bits.Set(41, (Ajuste.Config.AuxOutFlags3.Nitro_InvertInput));
            bits.Set(42, (Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput));
            bits.Set(43, (Ajuste.Config.AuxOutFlags3.AC_InvertInput));
            bits.Set(44, (Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En));
            bits.Set(45, (Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En));
            // Adjust_Changer_Mode takes positions 46–47. The button inversion flags that follow
            // run from BtnA at 48 through Btn5 at 53.
            BitArray Adjust_Changer_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            bits.Set(46, Adjust_Changer_Mode[1]);
            bits.Set(47, Adjust_Changer_Mode[0]);
            bits.Set(48, (Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv));
            bits.Set(49, (Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv));
            bits.Set(50, (Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv));
            bits.Set(51, (Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv));
            bits.Set(52, (Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv));
            bits.Set(53, (Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv));
            bits.Set(54, (Ajuste.Config.AuxOutFlags3.Adjust_Changer_En));
            bits.Set(55, (Ajuste.Config.AuxOutFlags3.PitLimit_En));
            // PitLimit_SwitchMode takes positions 56–57, highest bit first.
            BitArray PitLimit_SwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            bits.Set(56, PitLimit_SwitchMode[1]);
            bits.Set(57, PitLimit_SwitchMode[0]);
            bits.Set(58, (Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput));
            bits.Set(59, (Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En));
            bits.Set(60, (Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput));
            bits.Set(61, (Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En));
            bits.Set(62, (Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En));
            bits.Set(63, (Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput));

            // Position 63 is filled by Eletro1_InvertOutput, so all 64 positions are in use when
            // the group is turned into bytes.
            bArr.Add(BitMisc.FromReverseBitArray(bits));

            return bArr;
        }

    }
}
