/*
 * Serializes parts of the Ajuste.Config settings into ByteArray buffers, one private method per
 * settings group. Every method starts from a new ByteArray and, except GearRamps_GetBuffer, a
 * BitArray of fixed length with all bits false. Each boolean setting goes to one fixed bit
 * position, and each multi-bit enum setting is copied into consecutive positions with its most
 * significant bit first. All but InjLambdaSensorsFlags_GetBuffer then pass the BitArray to
 * BitMisc.FromReverseBitArray. The methods only read Ajuste.Config and keep no state of their own,
 * so they can be called in any order and each call returns a new buffer.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using static FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_146 : IConverter
    {

        /// <summary>
        /// Packs the thirteen alert enable switches into bits 0 to 12, one setting per bit, in the
        /// order listed; any further bits up to SIZE_BITS stay false.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray Result = new ByteArray();
            // SIZE_BITS must be at least 13 here, because BitArray.Set throws
            // ArgumentOutOfRangeException for an index at or past the array length.
            var Buffer = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);
            Buffer.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            Buffer.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            Buffer.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            Buffer.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            Buffer.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            Buffer.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            Buffer.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            Buffer.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            Buffer.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            Buffer.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            Buffer.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            Buffer.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            Buffer.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);

            // The finished bit pattern goes through BitMisc.FromReverseBitArray before it is
            // appended, so the bit-to-byte ordering of the output is decided there and not by
            // BitArray itself.
            Result.Add(BitMisc.FromReverseBitArray(Buffer));

            return Result;
        }

        /// <summary>
        /// Stores the same thirteen alerts as the enable flags, but as 3-bit action codes, so the
        /// buffer holds 13 x 3 = 39 used bits. SIZE_BITS must be at least 41, since the last field
        /// ends at index 40.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray Result = new ByteArray();
            var Buffer = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);

            // Wrapping the converted value in an int array gives a 32-bit BitArray where index i
            // holds bit i of the value, least significant first. Reading indices 2, 1, 0 writes
            // the code most significant bit first: the value 6 (binary 110) puts true at 0, true
            // at 1 and false at 2. Bits above index 2 are not copied, so only the low three bits
            // of the code reach the buffer. Convert.ToInt16 throws OverflowException if the enum's
            // numeric value does not fit in a short.
            var field1 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            Buffer.Set(0, field1[2]); Buffer.Set(1, field1[1]); Buffer.Set(2, field1[0]);

            var field2 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            Buffer.Set(3, field2[2]); Buffer.Set(4, field2[1]); Buffer.Set(5, field2[0]);

            var field3 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            Buffer.Set(6, field3[2]); Buffer.Set(7, field3[1]); Buffer.Set(8, field3[0]);

            var field4 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            Buffer.Set(9, field4[2]); Buffer.Set(10, field4[1]); Buffer.Set(11, field4[0]);

            var field5 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            Buffer.Set(12, field5[2]); Buffer.Set(13, field5[1]); Buffer.Set(14, field5[0]);

            var field6 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            Buffer.Set(15, field6[2]); Buffer.Set(16, field6[1]); Buffer.Set(17, field6[0]);

            var field7 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            Buffer.Set(18, field7[2]); Buffer.Set(19, field7[1]); Buffer.Set(20, field7[0]);

            var field8 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            Buffer.Set(21, field8[2]); Buffer.Set(22, field8[1]); Buffer.Set(23, field8[0]);

            var field9 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            Buffer.Set(24, field9[2]); Buffer.Set(25, field9[1]); Buffer.Set(26, field9[0]);

            var field10 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            Buffer.Set(27, field10[2]); Buffer.Set(28, field10[1]); Buffer.Set(29, field10[0]);

            // The first ten action fields fill indices 0 to 29. The EGT_HI field starts at 32, so
            // indices 30 and 31 are never set and stay false.
            var field11 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            Buffer.Set(32, field11[2]); Buffer.Set(33, field11[1]); Buffer.Set(34, field11[0]);

            var field12 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            Buffer.Set(35, field12[2]); Buffer.Set(36, field12[1]); Buffer.Set(37, field12[0]);

            var field13 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            Buffer.Set(38, field13[2]); Buffer.Set(39, field13[1]); Buffer.Set(40, field13[0]);

            Result.Add(BitMisc.FromReverseBitArray(Buffer));

            return Result;

        }

        /// <summary>
        /// Builds a 16-bit word of wheel settings. Indices 6, 7, 14 and 15 are never set and stay
        /// false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray Result = new ByteArray();
            var Buffer = new BitArray(16, false);

            // The tire type becomes one bit: true only for Slick and false for every other enum
            // value. The same rule applies to the driveshaft wheel type at index 5.
            Buffer.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelTireTypeEnum.Slick);
            Buffer.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelTireTypeEnum.Slick);

            // TractionType takes two bits, high bit at index 2 and low bit at index 3. For
            // example, a value of 1 gives false at 2 and true at 3.
            var field1 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            Buffer.Set(2, field1[1]);
            Buffer.Set(3, field1[0]);

            Buffer.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            Buffer.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelTireTypeEnum.Slick);

            // The front and rear data sources are 3-bit codes at indices 8 to 10 and 11 to 13,
            // each written most significant bit first.
            var field2 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            Buffer.Set(8, field2[2]); Buffer.Set(9, field2[1]); Buffer.Set(10, field2[0]);

            var field3 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            Buffer.Set(11, field3[2]); Buffer.Set(12, field3[1]); Buffer.Set(13, field3[0]);

            Result.Add(BitMisc.FromReverseBitArray(Buffer));

            return Result;
        }

        /// <summary>
        /// Writes the gear ramp table as pairs of 16-bit integers, Atraso then Tempo, one pair per
        /// entry. It then pads with default entries until GEARRAMPTABLECAPACITY pairs have been
        /// written.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray Result = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem item = null;

            // Entries are written in the order the Table's Keys enumerate; the key values
            // themselves are not written, only each entry's two scaled values.
            foreach(int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[key];
                // Atraso is stored in tenths and Tempo in hundredths, so Atraso 1.5 gives 15 and
                // Tempo 0.25 gives 25. Convert.ToInt16 on a double rounds to the nearest integer
                // and picks the even one on a tie, so a Tempo of 0.125 (12.5) becomes 12. A scaled
                // value outside -32768 to 32767, such as an Atraso of 3300, throws
                // OverflowException.
                Result.Add(Convert.ToInt16(item.Atraso * 10d));
                Result.Add(Convert.ToInt16(item.Tempo * 100d));
            }

            // The loop runs GEARRAMPTABLECAPACITY minus Count times. For example, a capacity of 10
            // with 7 entries adds 3 default pairs. If Count equals or exceeds the capacity, the
            // condition is false at once and nothing is padded, so the output then holds exactly
            // Count pairs.
            for(int i = 0; i < GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // Padding pairs come from a newly constructed GearRampItem, so their values are
                // whatever that type's defaults are, scaled the same way as real entries.
                item = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
                Result.Add(Convert.ToInt16(item.Atraso * 10d));
                Result.Add(Convert.ToInt16(item.Tempo * 100d));
            }

            return Result;
        }

        /// <summary>
        /// Packs the nitro settings into a 16-bit word. Only indices 0 to 3 are used: the enable
        /// bit, a 2-bit StartMode with high bit at 1 and low bit at 2, and one bit that is true
        /// only when OutputMode is Invertida. Indices 4 to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray Result = new ByteArray();
            var Buffer = new BitArray(16, false);

            Buffer.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            var field1 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            Buffer.Set(1, field1[1]);
            Buffer.Set(2, field1[0]);

            Buffer.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroOutputModeEnum.Invertida);

            Result.Add(BitMisc.FromReverseBitArray(Buffer));

            return Result;
        }

        /// <summary>
        /// Every one of the 64 bit positions is assigned exactly once, so adding a new setting to
        /// this group needs a position taken from elsewhere or a longer BitArray.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray Result = new ByteArray();
            var Buffer = new BitArray(64, false);

            Buffer.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType is a 3-bit code at indices 1 to 3, most significant bit first. Values
            // above 7 lose their upper bits.
            var field1 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            Buffer.Set(1, field1[2]);
            Buffer.Set(2, field1[1]);
            Buffer.Set(3, field1[0]);

            Buffer.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            Buffer.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);


            var field2 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            Buffer.Set(6, field2[1]);
            Buffer.Set(7, field2[0]);

            Buffer.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            Buffer.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            Buffer.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            Buffer.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            var field3 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            Buffer.Set(12, field3[1]);
            Buffer.Set(13, field3[0]);

            Buffer.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            Buffer.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            Buffer.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            Buffer.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            var field4 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            Buffer.Set(18, field4[1]);
            Buffer.Set(19, field4[0]);

            Buffer.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            Buffer.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            Buffer.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            Buffer.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            Buffer.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            Buffer.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            Buffer.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            Buffer.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            Buffer.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            Buffer.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            var field5 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            Buffer.Set(30, field5[1]);
            Buffer.Set(31, field5[0]);

            var field6 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            Buffer.Set(32, field6[1]);
            Buffer.Set(33, field6[0]);


            Buffer.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            var field7 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            Buffer.Set(35, field7[1]);
            Buffer.Set(36, field7[0]);

            var field8 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            Buffer.Set(37, field8[1]);
            Buffer.Set(38, field8[0]);

            var field9 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            Buffer.Set(39, field9[1]);
            Buffer.Set(40, field9[0]);

            var field10 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            Buffer.Set(41, field10[1]);
            Buffer.Set(42, field10[0]);

            Buffer.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            var field11 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            Buffer.Set(44, field11[1]);
            Buffer.Set(45, field11[0]);

            Buffer.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            Buffer.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            var field12 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            Buffer.Set(48, field12[1]);
            Buffer.Set(49, field12[0]);

            // The duration mode is reduced to one bit, true only for KeepActive; any other enum
            // value writes false.
            Buffer.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == GearChangeOutDurationModeEnum.KeepActive);
            Buffer.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            Buffer.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            Buffer.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type uses three bits, 54 to 56, unlike the 2-bit mode fields around it.
            var field13 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            Buffer.Set(54, field13[2]);
            Buffer.Set(55, field13[1]);
            Buffer.Set(56, field13[0]);

            Buffer.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            Buffer.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            Buffer.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            Buffer.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            Buffer.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            Buffer.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            Buffer.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            Result.Add(BitMisc.FromReverseBitArray(Buffer));

            return Result;
        }

        /// <summary>
        /// Maps 19 lambda sensor switches to indices 0 to 18 of a 32-bit array: one per cylinder
        /// from 1 to 16, then left bank, right bank and exhaust. Indices 19 to 31 stay false.
        /// Unlike the other flag groups, it does not use BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray Result = new ByteArray();
            var Buffer = new BitArray(32, false);
            Buffer.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            Buffer.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            Buffer.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            Buffer.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            Buffer.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            Buffer.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            Buffer.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            Buffer.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            Buffer.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            Buffer.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            Buffer.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            Buffer.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            Buffer.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            Buffer.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            Buffer.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            Buffer.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            Buffer.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            Buffer.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            Buffer.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);
            // BitArray.CopyTo fills the 4-byte array least significant bit first: index 0 becomes
            // bit 0 of byte 0 and index 8 becomes bit 0 of byte 1. With only Cil1 and Cil9 set,
            // the bytes are 0x01, 0x01, 0x00, 0x00.
            byte[] Bytes_bits = new byte[Buffer.Count / 8];
            Buffer.CopyTo(Bytes_bits, 0);
            Result.Add(Bytes_bits);

            return Result;
        }

        /// <summary>
        /// Builds a 32-bit word of settings from WstgtFlags. Indices 16 to 19 and 29 to 31 are
        /// never set and stay false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray Result = new ByteArray();
            var Buffer = new BitArray(32, false);

            Buffer.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes three bits at indices 1 to 3. SystemPressure, ValveType and ValveSpeed
            // below take two bits each at 10 to 15, all written most significant bit first.
            var field1 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            Buffer.Set(1, field1[2]);
            Buffer.Set(2, field1[1]);
            Buffer.Set(3, field1[0]);

            Buffer.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            Buffer.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            Buffer.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            Buffer.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            Buffer.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            Buffer.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            var field2 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            Buffer.Set(10, field2[1]);
            Buffer.Set(11, field2[0]);

            var field3 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            Buffer.Set(12, field3[1]);
            Buffer.Set(13, field3[0]);

            var field4 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            Buffer.Set(14, field4[1]);
            Buffer.Set(15, field4[0]);

            // ControlType becomes one bit, true only for PID, placed after the unused indices 16
            // to 19.
            Buffer.Set(20, Ajuste.Config.WstgtFlags.ControlType == ControlTypeEnum.PID);
            Buffer.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            Buffer.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction is the widest field in this file: six bits at indices 23 to 28, most
            // significant bit first. A value of 37 (binary 100101) sets 23, 26 and 28. Values of
            // 64 or more lose their upper bits.
            var field5 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            Buffer.Set(23, field5[5]);
            Buffer.Set(24, field5[4]);
            Buffer.Set(25, field5[3]);
            Buffer.Set(26, field5[2]);
            Buffer.Set(27, field5[1]);
            Buffer.Set(28, field5[0]);

            Result.Add(BitMisc.FromReverseBitArray(Buffer));

            return Result;
        }

        /// <summary>
        /// Like AuxOutFlags2, this 64-bit word has every position from 0 to 63 assigned, mixing
        /// single flags with 3-bit and 2-bit codes written most significant bit first.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray Result = new ByteArray();
            var Buffer = new BitArray(64, false);

            Buffer.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            Buffer.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            Buffer.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            Buffer.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            var field1 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            Buffer.Set(4, field1[2]);
            Buffer.Set(5, field1[1]);
            Buffer.Set(6, field1[0]);

            Buffer.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            Buffer.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            Buffer.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            Buffer.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            Buffer.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            Buffer.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            Buffer.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            Buffer.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            var field2 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            Buffer.Set(15, field2[1]);
            Buffer.Set(16, field2[0]);

            Buffer.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            Buffer.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            Buffer.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            Buffer.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            Buffer.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            Buffer.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            Buffer.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            Buffer.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            Buffer.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            var field3 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            Buffer.Set(26, field3[1]);
            Buffer.Set(27, field3[0]);

            var field4 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            Buffer.Set(28, field4[1]);
            Buffer.Set(29, field4[0]);

            Buffer.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            Buffer.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            Buffer.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            Buffer.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            Buffer.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            var field5 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            Buffer.Set(35, field5[1]);
            Buffer.Set(36, field5[0]);

            Buffer.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            Buffer.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            Buffer.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            Buffer.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            Buffer.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            Buffer.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            Buffer.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            Buffer.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            Buffer.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            var field6 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            Buffer.Set(46, field6[1]);
            Buffer.Set(47, field6[0]);

            Buffer.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            Buffer.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            Buffer.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            Buffer.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            Buffer.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            Buffer.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            Buffer.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            Buffer.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            var field7 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            Buffer.Set(56, field7[1]);
            Buffer.Set(57, field7[0]);

            Buffer.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            Buffer.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            Buffer.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            Buffer.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            Buffer.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            Buffer.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            Result.Add(BitMisc.FromReverseBitArray(Buffer));

            return Result;
        }

        /// <summary>
        /// Only indices 0 to 9 of the 64-bit array are assigned; indices 10 to 63 stay false.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray Result = new ByteArray();
            var Buffer = new BitArray(64, false);

            // Inj_Lambda_FastProt_Mode is a 2-bit code with its high bit at index 0 and low bit at
            // index 1. For example, the value 2 gives true at 0 and false at 1.
            var field1 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            Buffer.Set(0, field1[1]);
            Buffer.Set(1, field1[0]);
            Buffer.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            Buffer.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            Buffer.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            Buffer.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            Buffer.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            Buffer.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            Buffer.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            Buffer.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);

            Result.Add(BitMisc.FromReverseBitArray(Buffer));

            return Result;
        }
    }
}
