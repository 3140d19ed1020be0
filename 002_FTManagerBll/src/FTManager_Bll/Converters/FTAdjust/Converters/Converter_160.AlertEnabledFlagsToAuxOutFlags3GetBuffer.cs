/*
 * Turns sections of Ajuste.Config into byte buffers: fixed-width flag words and a padded gear ramp
 * table. Each flag method fills a BitArray of set length, writes one boolean per index and each
 * multi-bit setting into consecutive indices with its most significant bit at the lowest index,
 * then turns the bits into bytes and appends them to a new ByteArray. The bit positions are the
 * layout, so changing an index or a field width here changes the meaning of the bytes produced.
 * Each method reads Ajuste.Config and builds its own buffer, returning it to the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Adjust Conversor
    /// </summary>
    public partial class Converter_160 : IConverter
    {
        /// <summary>
        /// Formats whole Alerts flags in a byte sequency.
        /// </summary>
        /// <returns>Returns whole formated alerts as byte array.</returns>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            // A fresh buffer per call, so repeated calls never accumulate bytes from earlier
            // conversions.
            ByteArray buffer = new ByteArray();

            // AlertEnabledFlagsType.SIZE_BITS must be at least 16, or BitArray.Set throws
            // ArgumentOutOfRangeException at index 15. Any positions above 15 keep the false they
            // start with.
            BitArray bitArray = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            //0
            bitArray.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);

            //1
            bitArray.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);

            //2
            bitArray.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);

            //3
            bitArray.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);

            //4
            bitArray.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);

            //5
            bitArray.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);

            //6
            bitArray.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);

            //7
            bitArray.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);

            //8
            bitArray.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);

            //9
            bitArray.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);

            //10
            bitArray.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);

            //11
            bitArray.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);

            //12
            bitArray.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);

            //13
            bitArray.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);

            //14
            bitArray.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);

            //15
            bitArray.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);


            // BitMisc.FromReverseBitArray produces the bytes. The other flag words in this class
            // use the same helper, except InjLambdaSensorsFlags_GetBuffer, so their bit-to-byte
            // layouts match.
            byte[] bitArrayValue = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bitArrayValue);

            return buffer;
        }


        /// <summary>
        /// Formats the alerts actions in a byte sequency..
        /// </summary>
        /// <returns>Returns the formated alert actions as byte array.</returns>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Fifteen 3-bit action codes fill indices 0 to 29 and 32 to 49. Indices 30 and 31 are
            // never set and stay false. SIZE_BITS must therefore be at least 50, or the last Set
            // calls throw ArgumentOutOfRangeException.
            BitArray bitArray = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            //0, 1, 2
            BitArray itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // new BitArray(int[]) puts the least significant bit of the value at index 0, so
            // itemArray[2] is the high bit of a 3-bit field and lands at the lowest target index.
            // Example: ExcessRPM converts to 5 (binary 101), giving bits 0=true, 1=false, 2=true.
            // With 6 (binary 110) the result is 0=true, 1=true, 2=false. Bits above bit 2 are
            // dropped, so 9 (binary 1001) is written as 001.
            bitArray.Set(0, itemArray[2]);
            bitArray.Set(1, itemArray[1]);
            bitArray.Set(2, itemArray[0]);

            //3, 4, 5
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            bitArray.Set(3, itemArray[2]);
            bitArray.Set(4, itemArray[1]);
            bitArray.Set(5, itemArray[0]);

            //6, 7, 8
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bitArray.Set(6, itemArray[2]);
            bitArray.Set(7, itemArray[1]);
            bitArray.Set(8, itemArray[0]);

            //9, 10, 11
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bitArray.Set(9, itemArray[2]);
            bitArray.Set(10, itemArray[1]);
            bitArray.Set(11, itemArray[0]);

            //12, 13, 14
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bitArray.Set(12, itemArray[2]);
            bitArray.Set(13, itemArray[1]);
            bitArray.Set(14, itemArray[0]);

            //15, 16, 17
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bitArray.Set(15, itemArray[2]);
            bitArray.Set(16, itemArray[1]);
            bitArray.Set(17, itemArray[0]);

            //18, 19, 20
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bitArray.Set(18, itemArray[2]);
            bitArray.Set(19, itemArray[1]);
            bitArray.Set(20, itemArray[0]);

            //21, 22, 23
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bitArray.Set(21, itemArray[2]);
            bitArray.Set(22, itemArray[1]);
            bitArray.Set(23, itemArray[0]);

            //24, 25, 26
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bitArray.Set(24, itemArray[2]);
            bitArray.Set(25, itemArray[1]);
            bitArray.Set(26, itemArray[0]);

            //27, 28, 29
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bitArray.Set(27, itemArray[2]);
            bitArray.Set(28, itemArray[1]);
            bitArray.Set(29, itemArray[0]);

            //32, 33, 34
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // The action codes resume at 32 after the two-bit gap, so EGT_HI and every later
            // action sit two positions past where a contiguous layout would put them.
            bitArray.Set(32, itemArray[2]);
            bitArray.Set(33, itemArray[1]);
            bitArray.Set(34, itemArray[0]);

            //35, 36, 37
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            bitArray.Set(35, itemArray[2]);
            bitArray.Set(36, itemArray[1]);
            bitArray.Set(37, itemArray[0]);

            //38, 39, 40
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            bitArray.Set(38, itemArray[2]);
            bitArray.Set(39, itemArray[1]);
            bitArray.Set(40, itemArray[0]);

            //41, 42, 43
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            bitArray.Set(41, itemArray[2]);
            bitArray.Set(42, itemArray[1]);
            bitArray.Set(43, itemArray[0]);

            //44, 45, 46
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            bitArray.Set(44, itemArray[2]);
            bitArray.Set(45, itemArray[1]);
            bitArray.Set(46, itemArray[0]);

            //47, 48, 49
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            // RPMReadError occupies 47 to 49, the highest indices written in this word.
            bitArray.Set(47, itemArray[2]);
            bitArray.Set(48, itemArray[1]);
            bitArray.Set(49, itemArray[0]);


            // Same conversion as the enabled-flags word. Its byte count follows from SIZE_BITS,
            // not from the 50 positions actually used.
            byte[] bitArrayValue = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bitArrayValue);

            return buffer;
        }

        /// <summary>
        /// Formats whole Wheel Flags in a byte sequency.
        /// </summary>
        /// <returns>Returns whole formated Wheel Flags as byte array.</returns>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The length is fixed at 16 here, not taken from a SIZE_BITS constant. Indices 0, 1
            // and 5 are true only when the tire type equals Slick, so any other type writes 0.
            // Indices 6, 7, 14 and 15 are never set and stay false.
            BitArray bitArray = new BitArray(16, false);
            //0
            bitArray.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            //1
            bitArray.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            //2,3
            BitArray itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            // TractionType is a 2-bit field with the high bit at index 2. For example, a value of
            // 2 (binary 10) sets index 2 and clears index 3. Values of 4 or more lose their upper
            // bits.
            bitArray.Set(2, itemArray[1]);
            bitArray.Set(3, itemArray[0]);

            //4
            bitArray.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);

            //5
            bitArray.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            //8, 9, 10
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            // FrontDataSource starts at 8, leaving 6 and 7 zero. itemArray is reused, but each new
            // BitArray replaces it, so no bits carry over from TractionType.
            bitArray.Set(8, itemArray[2]);
            bitArray.Set(9, itemArray[1]);
            bitArray.Set(10, itemArray[0]);

            //11, 12, 13
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            // RearDataSource follows directly at 11 to 13, again with the high bit first.
            bitArray.Set(11, itemArray[2]);
            bitArray.Set(12, itemArray[1]);
            bitArray.Set(13, itemArray[0]);


            // Conversion is the same as in the other flag words. The 16 positions give a two-byte
            // result.
            byte[] bitArrayValue = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bitArrayValue);

            return buffer;
        }

        /// <summary>
        /// Writes two Int16 values per gear ramp, scaled from doubles, and pads the table to
        /// GearRampTable.GEARRAMPTABLECAPACITY entries. The output length stays fixed while the
        /// configured count is at or below capacity.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Holds the current entry in both loops. It is reassigned each pass and never carries
            // a value from one slot to the next.
            GearRampItem item = null;

            // Entries are written in whatever order Table.Keys enumerates. The key itself is not
            // written, only the item it maps to.
            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[key];

                // Atraso is stored in tenths. Convert.ToInt16(double) rounds to the nearest
                // integer with ties to even, and throws OverflowException outside -32768 to 32767.
                // Example: Atraso 2.5 becomes 25, and 1.25 becomes 12.5, which rounds to 12.
                // Values above about 3276.7 overflow.
                buffer.Add(Convert.ToInt16(item.Atraso * 10d));
                // Tempo is stored in hundredths with the same rounding. For example, 0.456 gives
                // 45.6, which rounds to 46. The limit is about 327.67 before OverflowException.
                buffer.Add(Convert.ToInt16(item.Tempo * 100d));
            }

            // This fills the remaining slots up to capacity. With 3 configured entries, capacity
            // minus 3 default entries are appended. When Count is equal to or greater than
            // capacity, the loop body never runs and no padding is added.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // Each padding slot takes its values from a newly constructed GearRampItem, so the
                // padding holds whatever the constructor defaults are.
                item = new GearRampItem();

                // Padding goes through the same scaling and rounding as real entries, so default
                // values are encoded exactly as a configured item with those values would be.
                buffer.Add(Convert.ToInt16(item.Atraso * 10d));
                buffer.Add(Convert.ToInt16(item.Tempo * 100d));
            }

            // The result holds two Int16 values per slot: capacity times two when Count is within
            // capacity.
            return buffer;
        }

        /// <summary>
        /// Packs the ProNitro settings into a 16-bit word. Only indices 0 to 3 are assigned, and 4
        /// to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Fixed at 16 bits, so the result is two bytes even though four bits carry data.
            BitArray bitArray = new BitArray(16, false);
            //0
            bitArray.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            //1, 2
            BitArray itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            // StartMode is a 2-bit field at indices 1 and 2, with the high bit at 1. Index 3 is
            // true only when OutputMode is Invertida.
            bitArray.Set(1, itemArray[1]);
            bitArray.Set(2, itemArray[0]);

            //3
            bitArray.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            // Converted with the same helper as the other flag words.
            byte[] bitArrayValue = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bitArrayValue);

            return buffer;
        }

        /// <summary>
        /// Packs the AuxOutFlags2 settings into a 64-bit word of booleans and 2- or 3-bit fields.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Every index from 0 to 63 is assigned below, so there is no spare position left in
            // this word.
            BitArray bitArray = new BitArray(64, false);
            //0
            bitArray.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            //1, 2, 3
            BitArray itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            // AuxLambdaType is a 3-bit field at 1 to 3, with the high bit at 1.
            bitArray.Set(1, itemArray[2]);
            bitArray.Set(2, itemArray[1]);
            bitArray.Set(3, itemArray[0]);

            //4
            bitArray.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);

            //5
            bitArray.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            //6, 7
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            // The 2-bit fields in this method follow the same rule: itemArray[1] goes to the lower
            // index and itemArray[0] to the next. For example, a value of 1 writes false then
            // true.
            bitArray.Set(6, itemArray[1]);
            bitArray.Set(7, itemArray[0]);

            //8
            bitArray.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);

            //9
            bitArray.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);

            //10
            bitArray.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);

            //11
            bitArray.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            
            //12, 13
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bitArray.Set(12, itemArray[1]);
            bitArray.Set(13, itemArray[0]);

            //14
            bitArray.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);

            //15
            bitArray.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);

            //16
            bitArray.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);

            //17
            bitArray.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            //18, 19
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bitArray.Set(18, itemArray[1]);
            bitArray.Set(19, itemArray[0]);

            //20
            bitArray.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);

            //21
            bitArray.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            //22
            bitArray.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);

            //23
            bitArray.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);

            //24
            bitArray.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);

            //25
            bitArray.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);

            //26
            bitArray.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);

            //27
            bitArray.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);

            //28
            bitArray.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);

            //29
            bitArray.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            //30, 31
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bitArray.Set(30, itemArray[1]);
            bitArray.Set(31, itemArray[0]);

            //32, 33
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            // LambdaClosedLoopOnCutMode starts at 32, directly after Wheelie_Stages_Mode at 30 and
            // 31, in the upper half of the word.
            bitArray.Set(32, itemArray[1]);
            bitArray.Set(33, itemArray[0]);

            //34
            bitArray.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            //35, 36
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bitArray.Set(35, itemArray[1]);
            bitArray.Set(36, itemArray[0]);

            //37, 38
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            bitArray.Set(37, itemArray[1]);
            bitArray.Set(38, itemArray[0]);

            //39, 40
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bitArray.Set(39, itemArray[1]);
            bitArray.Set(40, itemArray[0]);

            //41, 42
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            bitArray.Set(41, itemArray[1]);
            bitArray.Set(42, itemArray[0]);

            //43
            bitArray.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            //44, 45
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            bitArray.Set(44, itemArray[1]);
            bitArray.Set(45, itemArray[0]);

            //46
            bitArray.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);

            //47
            bitArray.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            //48, 49
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            bitArray.Set(48, itemArray[1]);
            bitArray.Set(49, itemArray[0]);

            //50
            bitArray.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);

            //51
            bitArray.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            //52
            bitArray.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);

            //53
            bitArray.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            //54, 55, 56
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            // GearController_StGage_Shifter_Type is the only 3-bit field in the upper half, at 54
            // to 56. Index 50 is true only for the KeepActive duration mode.
            bitArray.Set(54, itemArray[2]);
            bitArray.Set(55, itemArray[1]);
            bitArray.Set(56, itemArray[0]);

            //57
            bitArray.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);

            //58
            bitArray.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);

            //59
            bitArray.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);

            //60
            bitArray.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);

            //61
            bitArray.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);

            //62
            bitArray.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);

            //63
            bitArray.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);
            
            // All 64 positions are converted together by BitMisc.FromReverseBitArray.
            byte[] bitArrayValue = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bitArrayValue);

            return buffer;
        }


        /// <summary>
        /// Packs the per-cylinder, bank and exhaust lambda sensor selections into 32 bits. It uses
        /// BitArray.CopyTo instead of BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //Bits
            BitArray bitArray = new BitArray(32, false);
            //0
            bitArray.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);

            //1
            bitArray.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);

            //2
            bitArray.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);

            //3
            bitArray.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);

            //4
            bitArray.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);

            //5
            bitArray.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);

            //6
            bitArray.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);

            //7
            bitArray.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);

            //8
            bitArray.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);

            //9
            bitArray.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);

            //10
            bitArray.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);

            //11
            bitArray.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);

            //12
            bitArray.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);

            //13
            bitArray.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);

            //14
            bitArray.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);

            //15
            bitArray.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);

            //16
            bitArray.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);

            //17
            bitArray.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);

            //18
            bitArray.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // The array length is Count / 8 = 4 bytes. BitArray.CopyTo puts bit i into byte i / 8
            // at bit i % 8, least significant first. For example, Cil1 (0) is 0x01 in byte 0, Cil9
            // (8) is 0x01 in byte 1, Left_Bank (16) is 0x01 in byte 2, and Exhaust (18) is 0x04 in
            // byte 2. Bits 19 to 31 stay zero.
            byte[] bitArrayValue = new byte[bitArray.Count / 8];
            // This packing comes from the framework, not from BitMisc.FromReverseBitArray, so the
            // two cannot be assumed interchangeable when this word's layout is changed.
            bitArray.CopyTo(bitArrayValue, 0);

            // The whole four-byte array is appended, including the unused upper bits.
            buffer.Add(bitArrayValue);
            return buffer;
        }

        /// <summary>
        /// Packs the WstgtFlags settings into 32 bits, mixing booleans with 2-, 3- and 6-bit
        /// fields.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Indices 16 to 19 and 29 to 31 are never set and stay false. Index 20 is true only
            // when ControlType is PID.
            BitArray bitArray = new BitArray(32, false);
            //0
            bitArray.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            //1,2,3
            BitArray itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            // Mode is a 3-bit field at 1 to 3, with the high bit at 1. Values of 8 or more lose
            // their upper bits.
            bitArray.Set(1, itemArray[2]);
            bitArray.Set(2, itemArray[1]);
            bitArray.Set(3, itemArray[0]);

            //4
            bitArray.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);

            //5
            bitArray.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);

            //6
            bitArray.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);

            //7
            bitArray.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            
            //8
            bitArray.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);

            //9
            bitArray.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            //10, 11
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            // SystemPressure, ValveType and ValveSpeed are three consecutive 2-bit fields filling
            // 10 to 15, each with the high bit first.
            bitArray.Set(10, itemArray[1]);
            bitArray.Set(11, itemArray[0]);

            //12, 13
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            bitArray.Set(12, itemArray[1]);
            bitArray.Set(13, itemArray[0]);
            
            //14, 15
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            bitArray.Set(14, itemArray[1]);
            bitArray.Set(15, itemArray[0]);

            //20
            bitArray.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);

            //21
            bitArray.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);

            //22
            bitArray.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            //Int16
            //23 a 28
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            // ControlReaction takes six bits, 23 to 28, with bit 5 of the value at 23. Example: 37
            // (binary 100101) writes 23=1, 24=0, 25=0, 26=1, 27=0, 28=1. A value of 64 or more
            // loses its upper bits, so 64 writes all zeros.
            bitArray.Set(23, itemArray[5]);
            bitArray.Set(24, itemArray[4]);
            bitArray.Set(25, itemArray[3]);
            bitArray.Set(26, itemArray[2]);
            bitArray.Set(27, itemArray[1]);
            bitArray.Set(28, itemArray[0]);

            // Same conversion helper as the other flag words.
            byte[] bitArrayValue = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bitArrayValue);

            return buffer;
        }

        /// <summary>
        /// Packs the AuxOutFlags3 settings into a second 64-bit auxiliary-output word.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Every index from 0 to 63 is assigned below, as in AuxOutFlags2, so this word is also
            // full.
            BitArray bitArray = new BitArray(64, false);
            //0
            bitArray.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);

            //1
            bitArray.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);

            //2
            bitArray.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);

            //3
            bitArray.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            //4, 5, 6
            BitArray itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            // GearController_SensorType is a 3-bit field at 4 to 6, with the high bit at 4.
            bitArray.Set(4, itemArray[2]);
            bitArray.Set(5, itemArray[1]);
            bitArray.Set(6, itemArray[0]);

            //7
            bitArray.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);

            //8
            bitArray.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);

            //9
            bitArray.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);

            //10
            bitArray.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);

            //11
            bitArray.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);

            //12
            bitArray.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);

            //13
            bitArray.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);

            //14
            bitArray.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
            
            //15, 16
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            // Wheelie_CutStages_Mode occupies 15 and 16, with the high bit at 15. This is a
            // separate setting from AuxOutFlags2.Wheelie_Stages_Mode.
            bitArray.Set(15, itemArray[1]);
            bitArray.Set(16, itemArray[0]);
            
            //17
            bitArray.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);

            //18
            bitArray.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);

            //19
            bitArray.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);

            //20
            bitArray.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);

            //21
            bitArray.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);

            //22
            bitArray.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);

            //23
            bitArray.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);

            //24
            bitArray.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);

            //25
            bitArray.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            //26, 27
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            // DiffCtrl_BtnMode and DiffCtrl_HBridgeMode are back-to-back 2-bit fields at 26 to 29.
            bitArray.Set(26, itemArray[1]);
            bitArray.Set(27, itemArray[0]);

            //28, 29
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            bitArray.Set(28, itemArray[1]);
            bitArray.Set(29, itemArray[0]);

            //30
            bitArray.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);

            //31
            bitArray.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);

            //32
            bitArray.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);

            //33
            bitArray.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);

            //34
            bitArray.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            //35, 36
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            // TwoStep_CANSource is a 2-bit field at 35 and 36. Values of 4 or more keep only their
            // low two bits.
            bitArray.Set(35, itemArray[1]);
            bitArray.Set(36, itemArray[0]);

            //37
            bitArray.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);

            //38
            bitArray.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);

            //39
            bitArray.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);

            //40
            bitArray.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);

            //41
            bitArray.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);

            //42
            bitArray.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);

            //43
            bitArray.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);

            //44
            bitArray.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);

            //45
            bitArray.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            //46, 47
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            // Adjust_Changer_Mode is a 2-bit field at 46 and 47. The button inversion flags that
            // follow fill 48 to 53.
            bitArray.Set(46, itemArray[1]);
            bitArray.Set(47, itemArray[0]);

            //48
            bitArray.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);

            //49
            bitArray.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);

            //50
            bitArray.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);

            //51
            bitArray.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);

            //52
            bitArray.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);

            //53
            bitArray.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);

            //54
            bitArray.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);

            //55
            bitArray.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            //56, 57
            itemArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            // PitLimit_SwitchMode is a 2-bit field at 56 and 57, with the high bit at 56.
            bitArray.Set(56, itemArray[1]);
            bitArray.Set(57, itemArray[0]);

            //58
            bitArray.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);

            //59
            bitArray.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);

            //60
            bitArray.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);

            //61
            bitArray.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);

            //62
            bitArray.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);

            //63
            bitArray.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // All 64 positions are converted with BitMisc.FromReverseBitArray, as in
            // AuxOutFlags2_GetBuffer.
            byte[] bitArrayValue = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bitArrayValue);

            // The returned buffer holds only this word's bytes.
            return buffer;
        }
    }
}
