/*
 * Packs settings read from Ajuste.Config into ByteArray buffers, one private method per settings
 * group, each building and returning its own new buffer. Most methods write booleans and small
 * enum or numeric values into fixed positions of a BitArray. Each multi-bit value goes in most
 * significant bit first, at the lowest position of its field. The finished BitArray is passed to
 * BitMisc.FromReverseBitArray and the result appended, except in InjLambdaSensorsFlags_GetBuffer,
 * which copies the bits out with BitArray.CopyTo. GearRamps_GetBuffer instead writes scaled 16-bit
 * delay and time pairs, padded to the table's fixed capacity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using static FTManager_Bll.Util.BitMisc;
using AlertEnabledFlagsType = FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType;
using WheelFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using GearRampItem = FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem;
using GearRampTable = FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable;
using ProNitroFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;
using AuxOutFlags2Type = FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using WstgtFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_156 : IConverter
    {
        /// <summary>
        /// Writes the fifteen alert enable booleans to bit positions 0 through 14 of an array sized
        /// by AlertEnabledFlagsType.SIZE_BITS. Any positions past 14 stay false from the
        /// constructor. SIZE_BITS must be at least 15, or Set throws ArgumentOutOfRangeException.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray bitArray = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            bitArray.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            bitArray.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            bitArray.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            bitArray.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            bitArray.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            bitArray.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            bitArray.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            bitArray.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            bitArray.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            bitArray.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            bitArray.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            bitArray.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            bitArray.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            bitArray.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            bitArray.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            // The index in each Set call above fixes where a flag lands in the encoded output, so
            // renumbering any of them changes the buffer layout.
            var reverseArray = BitMisc.FromReverseBitArray(bitArray);
            array.Add(reverseArray);
            return array;
        }

        /// <summary>
        /// Gives each of the fifteen alert action values a three-bit field. The fields run
        /// contiguously over positions 0–29 and 32–46, so AlertActionsFlagsType.SIZE_BITS must be
        /// at least 47.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray bitArray = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);
            // The BitArray(int[]) constructor puts bit 0 of the integer at index 0, so
            // itemResult[0] is the least significant bit. Copying [2], [1], [0] into ascending
            // positions puts the most significant bit first: value 6 (110b) sets positions 0 and 1
            // and clears 2. Only the low three bits are read, so 9 (1001b) encodes the same as 1.
            // Convert.ToInt16 throws OverflowException for values outside the short range.
            var itemResult = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            bitArray.Set(0, itemResult[2]);
            bitArray.Set(1, itemResult[1]);
            bitArray.Set(2, itemResult[0]);

            itemResult = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            bitArray.Set(3, itemResult[2]);
            bitArray.Set(4, itemResult[1]);
            bitArray.Set(5, itemResult[0]);

            itemResult = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bitArray.Set(6, itemResult[2]);
            bitArray.Set(7, itemResult[1]);
            bitArray.Set(8, itemResult[0]);

            itemResult = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bitArray.Set(9, itemResult[2]);
            bitArray.Set(10, itemResult[1]);
            bitArray.Set(11, itemResult[0]);

            itemResult = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bitArray.Set(12, itemResult[2]);
            bitArray.Set(13, itemResult[1]);
            bitArray.Set(14, itemResult[0]);

            itemResult = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bitArray.Set(15, itemResult[2]);
            bitArray.Set(16, itemResult[1]);
            bitArray.Set(17, itemResult[0]);

            itemResult = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bitArray.Set(18, itemResult[2]);
            bitArray.Set(19, itemResult[1]);
            bitArray.Set(20, itemResult[0]);

            itemResult = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bitArray.Set(21, itemResult[2]);
            bitArray.Set(22, itemResult[1]);
            bitArray.Set(23, itemResult[0]);

            itemResult = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bitArray.Set(24, itemResult[2]);
            bitArray.Set(25, itemResult[1]);
            bitArray.Set(26, itemResult[0]);

            itemResult = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bitArray.Set(27, itemResult[2]);
            bitArray.Set(28, itemResult[1]);
            bitArray.Set(29, itemResult[0]);

            itemResult = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // Positions 30 and 31 are skipped and stay false, so the last five action fields start
            // at 32 instead of 30.
            bitArray.Set(32, itemResult[2]);
            bitArray.Set(33, itemResult[1]);
            bitArray.Set(34, itemResult[0]);

            itemResult = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            bitArray.Set(35, itemResult[2]);
            bitArray.Set(36, itemResult[1]);
            bitArray.Set(37, itemResult[0]);

            itemResult = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            bitArray.Set(38, itemResult[2]);
            bitArray.Set(39, itemResult[1]);
            bitArray.Set(40, itemResult[0]);

            itemResult = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            bitArray.Set(41, itemResult[2]);
            bitArray.Set(42, itemResult[1]);
            bitArray.Set(43, itemResult[0]);

            itemResult = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            bitArray.Set(44, itemResult[2]);
            bitArray.Set(45, itemResult[1]);
            bitArray.Set(46, itemResult[0]);

            var reverseArray = BitMisc.FromReverseBitArray(bitArray);
            array.Add(reverseArray);
            return array;
        }
        /// <summary>
        /// Packs wheel and tire settings into 16 bits. Positions 6, 7, 14 and 15 are never set and
        /// stay false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            // Only the Slick tire type sets the bit; every other WheelTireTypeEnum value encodes
            // as false. The same rule applies to the rear and driveshaft types.
            bitArray.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            bitArray.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType takes a two-bit field at positions 2–3, high bit first: value 2 (10b)
            // sets position 2 and clears position 3. Bits above bit 1 are dropped.
            var itemResult = new BitArray(new int[] { Convert.ToInt16((byte)Ajuste.Config.WheelFlags.TractionType) });
            bitArray.Set(2, itemResult[1]);
            bitArray.Set(3, itemResult[0]);

            bitArray.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            bitArray.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // The front and rear data sources each take three bits, high bit first, at 8–10 and
            // 11–13, leaving 6 and 7 unused.
            itemResult = new BitArray(new int[] { Convert.ToInt16((byte)Ajuste.Config.WheelFlags.FrontDataSource) });
            bitArray.Set(8, itemResult[2]);
            bitArray.Set(9, itemResult[1]);
            bitArray.Set(10, itemResult[0]);

            itemResult = new BitArray(new int[] { Convert.ToInt16((byte)Ajuste.Config.WheelFlags.RearDataSource) });
            bitArray.Set(11, itemResult[2]);
            bitArray.Set(12, itemResult[1]);
            bitArray.Set(13, itemResult[0]);

            var reverseArray = BitMisc.FromReverseBitArray(bitArray);
            array.Add(reverseArray);
            return array;
        }

        /// <summary>
        /// Emits one pair of 16-bit values per gear ramp entry and then pads with default entries.
        /// The output always holds at least GearRampTable.GEARRAMPTABLECAPACITY pairs.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray array = new ByteArray();
            GearRampItem gearRampItem = null;
            // Entries are written in the order the Keys collection enumerates them; nothing here
            // sorts the keys, so that enumeration order is the output order.
            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                gearRampItem = Ajuste.Config.GearRamps.Table[key];
                // Atraso is scaled by 10 and Tempo by 100 before conversion.
                // Convert.ToInt16(double) rounds to the nearest integer with ties to even, so
                // Atraso 3.2 becomes 32 and Tempo 0.125 becomes 12 (12.5 rounds to even). Any
                // scaled value outside −32768..32767 throws OverflowException.
                array.Add(Convert.ToInt16(gearRampItem.Atraso * 10.0));
                array.Add(Convert.ToInt16(gearRampItem.Tempo * 100.0));
            }
            // The loop adds capacity minus count filler pairs: three entries against a capacity of
            // eight give five fillers. If Count ever exceeds capacity, the bound is negative, no
            // fillers are added, and the buffer is longer than capacity.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // Filler values are whatever a newly constructed GearRampItem holds, scaled and
                // converted the same way as real entries.
                gearRampItem = new GearRampItem();
                array.Add(Convert.ToInt16(gearRampItem.Atraso * 10.0));
                array.Add(Convert.ToInt16(gearRampItem.Tempo * 100.0));
            }
            return array;
        }

        /// <summary>
        /// Uses only positions 0–3 of a 16-bit array; positions 4 through 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            // StartMode takes positions 1–2, high bit first: value 1 (01b) clears position 1 and
            // sets position 2. Values above 3 lose their upper bits.
            var resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            bitArray.Set(1, resultItem[1]);
            bitArray.Set(2, resultItem[0]);

            // Only the Invertida output mode sets position 3; every other mode leaves it false.
            bitArray.Set(3, (Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida) ? true : false);
            var reverseArray = BitMisc.FromReverseBitArray(bitArray);
            array.Add(reverseArray);
            return array;
        }

        /// <summary>
        /// Fills every one of the 64 positions, so this layout has no spare bits. A new field needs
        /// a wider array or must replace an existing one.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray bitArray = new BitArray(64, false);
            bitArray.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType takes three bits at 1–3, high bit first, so only values 0–7 survive
            // intact.
            var resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            bitArray.Set(1, resultItem[2]);
            bitArray.Set(2, resultItem[1]);
            bitArray.Set(3, resultItem[0]);

            bitArray.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bitArray.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // The two-bit mode fields in this method all hold values 0–3, stored high bit first;
            // value 3 sets both bits and value 4 encodes as 0.
            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bitArray.Set(6, resultItem[1]);
            bitArray.Set(7, resultItem[0]);

            bitArray.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bitArray.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bitArray.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bitArray.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bitArray.Set(12, resultItem[1]);
            bitArray.Set(13, resultItem[0]);

            bitArray.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bitArray.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            bitArray.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bitArray.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bitArray.Set(18, resultItem[1]);
            bitArray.Set(19, resultItem[0]);

            bitArray.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            bitArray.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            bitArray.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            bitArray.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            bitArray.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            bitArray.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            bitArray.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            bitArray.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            bitArray.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            bitArray.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bitArray.Set(30, resultItem[1]);
            bitArray.Set(31, resultItem[0]);

            // LambdaClosedLoopOnCutMode starts at position 32, the first position beyond the lower
            // 32 bits, immediately after Wheelie_Stages_Mode ends at 31.
            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            bitArray.Set(32, resultItem[1]);
            bitArray.Set(33, resultItem[0]);

            bitArray.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bitArray.Set(35, resultItem[1]);
            bitArray.Set(36, resultItem[0]);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            bitArray.Set(37, resultItem[1]);
            bitArray.Set(38, resultItem[0]);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bitArray.Set(39, resultItem[1]);
            bitArray.Set(40, resultItem[0]);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            bitArray.Set(41, resultItem[1]);
            bitArray.Set(42, resultItem[0]);

            bitArray.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            bitArray.Set(44, resultItem[1]);
            bitArray.Set(45, resultItem[0]);

            bitArray.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            bitArray.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            bitArray.Set(48, resultItem[1]);
            bitArray.Set(49, resultItem[0]);

            // Only the KeepActive duration mode sets position 50; any other
            // GearChangeOutDurationModeEnum value clears it.
            bitArray.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? true : false);
            bitArray.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            bitArray.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            bitArray.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type takes three bits at 54–56, high bit first: value 5 (101b) sets 54
            // and 56 and clears 55.
            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            bitArray.Set(54, resultItem[2]);
            bitArray.Set(55, resultItem[1]);
            bitArray.Set(56, resultItem[0]);

            bitArray.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            bitArray.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            bitArray.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            bitArray.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            bitArray.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            bitArray.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            bitArray.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            var reverseArray = BitMisc.FromReverseBitArray(bitArray);
            array.Add(reverseArray);

            return array;
        }
        /// <summary>
        /// Writes nineteen sensor booleans to positions 0–18 of a 32-bit array; positions 19–31
        /// stay false. Unlike the other flag methods, it skips BitMisc.FromReverseBitArray and
        /// copies the bits straight into bytes.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            bitArray.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            bitArray.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            bitArray.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            bitArray.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            bitArray.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            bitArray.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            bitArray.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            bitArray.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            bitArray.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            bitArray.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            bitArray.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            bitArray.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            bitArray.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            bitArray.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            bitArray.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            bitArray.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            bitArray.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            bitArray.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);
            // Count / 8 gives 4 bytes. BitArray.CopyTo fills each byte from its lowest bit, with
            // indices 0–7 going to byte 0 and 8–15 to byte 1. With only Cil1 and Cil9 set, the
            // bytes are 0x01, 0x01, 0x00, 0x00.
            byte[] array2 = new byte[bitArray.Count / 8];
            bitArray.CopyTo(array2, 0);
            array.Add(array2);
            return array;
        }
        /// <summary>
        /// Uses positions 0–15 and 20–28 of a 32-bit array; positions 16–19 and 29–31 are never set
        /// and stay false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes three bits at 1–3, high bit first, so values above 7 lose their upper
            // bits.
            var resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            bitArray.Set(1, resultItem[2]);
            bitArray.Set(2, resultItem[1]);
            bitArray.Set(3, resultItem[0]);

            bitArray.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            bitArray.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            bitArray.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            bitArray.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            bitArray.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            bitArray.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // SystemPressure, ValveType and ValveSpeed each take two bits, high bit first, filling
            // positions 10 through 15 in that order.
            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            bitArray.Set(10, resultItem[1]);
            bitArray.Set(11, resultItem[0]);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            bitArray.Set(12, resultItem[1]);
            bitArray.Set(13, resultItem[0]);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            bitArray.Set(14, resultItem[1]);
            bitArray.Set(15, resultItem[0]);

            // Only ControlTypeEnum.PID sets position 20; any other control type clears it.
            bitArray.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            bitArray.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            bitArray.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction takes six bits at 23–28, high bit first, so it holds 0–63. Value 37
            // (100101b) sets positions 23, 26 and 28 and clears 24, 25 and 27, while 64 encodes as
            // 0.
            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            bitArray.Set(23, resultItem[5]);
            bitArray.Set(24, resultItem[4]);
            bitArray.Set(25, resultItem[3]);
            bitArray.Set(26, resultItem[2]);
            bitArray.Set(27, resultItem[1]);
            bitArray.Set(28, resultItem[0]);

            var reverseArray = BitMisc.FromReverseBitArray(bitArray);
            array.Add(reverseArray);
            return array;
        }
        /// <summary>
        /// Like AuxOutFlags2_GetBuffer, it assigns all 64 positions, so the layout has no unused
        /// bits left.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray bitArray = new BitArray(64, false);
            bitArray.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            bitArray.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            bitArray.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            bitArray.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // The gear controller sensor type takes three bits at 4–6, high bit first; value 3
            // (011b) clears 4 and sets 5 and 6.
            var resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            bitArray.Set(4, resultItem[2]);
            bitArray.Set(5, resultItem[1]);
            bitArray.Set(6, resultItem[0]);

            bitArray.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            bitArray.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            bitArray.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            bitArray.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            bitArray.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            bitArray.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            bitArray.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            bitArray.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // The two-bit fields in this method (cut stages mode, button mode, H-bridge mode, CAN
            // source, changer mode, pit limit switch mode) are stored high bit first and keep only
            // values 0–3.
            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            bitArray.Set(15, resultItem[1]);
            bitArray.Set(16, resultItem[0]);

            bitArray.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            bitArray.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            bitArray.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            bitArray.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            bitArray.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            bitArray.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            bitArray.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            bitArray.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            bitArray.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            bitArray.Set(26, resultItem[1]);
            bitArray.Set(27, resultItem[0]);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            bitArray.Set(28, resultItem[1]);
            bitArray.Set(29, resultItem[0]);

            bitArray.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            bitArray.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            bitArray.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            bitArray.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            bitArray.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            bitArray.Set(35, resultItem[1]);
            bitArray.Set(36, resultItem[0]);

            bitArray.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            bitArray.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            bitArray.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            bitArray.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            bitArray.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            bitArray.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            bitArray.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            bitArray.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            bitArray.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            bitArray.Set(46, resultItem[1]);
            bitArray.Set(47, resultItem[0]);

            bitArray.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            bitArray.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            bitArray.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            bitArray.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            bitArray.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            bitArray.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            bitArray.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            bitArray.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            resultItem = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            bitArray.Set(56, resultItem[1]);
            bitArray.Set(57, resultItem[0]);

            bitArray.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            bitArray.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            bitArray.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            bitArray.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            bitArray.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            bitArray.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);
            // The whole 64-bit array passes through BitMisc.FromReverseBitArray in one call, so
            // all fields above end up in a single block of the returned buffer.
            var reverseArray = BitMisc.FromReverseBitArray(bitArray);
            array.Add(reverseArray);
            return array;
        }
    }
}
