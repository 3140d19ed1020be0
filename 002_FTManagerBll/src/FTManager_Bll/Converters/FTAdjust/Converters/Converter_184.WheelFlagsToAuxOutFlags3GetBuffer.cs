/*
 * Serializes the flag groups and the gear ramp table in Ajuste.Config into ByteArray buffers. Most
 * methods pack booleans and small enum values into a fixed-size BitArray of 16, 32 or 64 bits,
 * pass it through the FromReverseBitArray extension, and append the bytes to a new ByteArray.
 * Multi-bit enum fields are written most significant bit first, at the lowest index of their
 * range. InjLambdaSensorsFlags_GetBuffer uses BitArray.CopyTo instead, and GearRamps_GetBuffer
 * writes scaled Int16 pairs padded to the table capacity. None of these methods writes to
 * Ajuste.Config or to a field, so this code needs no call order among them.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;

using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {

        /// <summary>
        /// Packs WheelFlags into 16 bits: 0–1 front/rear slick, 2–3 traction type, 4 driveshaft
        /// speed enable, 5 driveshaft slick, 8–10 front data source, 11–13 rear data source. Bits
        /// 6, 7, 14 and 15 are never assigned and stay false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            var retbuffer = new ByteArray();
            // Each bit is true only when the tire type is Slick; any other enum value writes
            // false.
            BitArray arr = new BitArray(16)
            {
                [0] = (Ajuste.Config.WheelFlags.FrontWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick),
                [1] = (Ajuste.Config.WheelFlags.RearWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick)
            };
            // Convert.ToInt16 yields the enum's numeric value and throws OverflowException if it
            // does not fit Int16. Building a BitArray from a one-element Int32 array makes temp[0]
            // the least significant bit. Only the low two bits are kept: value 2 (binary 10) gives
            // arr[2]=true and arr[3]=false, while value 4 (100) encodes as 00.
            BitArray temp = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            arr[2] = temp[1];
            arr[3] = temp[0];
            arr[4] = Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN;
            arr[5] = Ajuste.Config.WheelFlags.DriveshaftWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick;
            // Three-bit field with its most significant bit at index 8. For example, value 5
            // (binary 101) gives arr[8]=true, arr[9]=false and arr[10]=true. For values above 7
            // the higher bits are dropped.
            Int32 val = Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource);
            temp = new BitArray(new Int32[] { val });
            arr[8] = temp[2];
            arr[9] = temp[1];
            arr[10] = temp[0];
            // temp is replaced with a fresh BitArray rather than modified, so no bits from the
            // front source carry over into the rear field at 11–13.
            val = Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource);
            temp = new BitArray(new Int32[] { val });
            arr[11] = temp[2];
            arr[12] = temp[1];
            arr[13] = temp[0];
            // The whole 16-bit array goes through FromReverseBitArray, and the resulting byte
            // array is added as one block.
            byte[] buffer = arr.FromReverseBitArray();
            retbuffer.Add(buffer);
            return retbuffer;
        }
        /// <summary>
        /// Writes two Int16 values per gear ramp entry, delay then time. It then pads the output
        /// with default entries until GEARRAMPTABLECAPACITY entries have been written.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            var retbuffer = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem item = null;
            // Entries are emitted in the order the Keys collection yields them. The keys
            // themselves are not written, so an entry's position in the output depends only on
            // that enumeration order.
            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[key];
                // Convert.ToInt16(double) rounds to the nearest integer, with ties going to the
                // even value. It throws OverflowException outside −32768..32767. For example,
                // Atraso 2.5 becomes 25 and Tempo 0.5 becomes 50, while Atraso 0.25 becomes 2.5
                // and rounds to 2. Delays therefore keep one decimal place and times keep two.
                retbuffer.Add(Convert.ToInt16(item.Atraso * 10.0));
                retbuffer.Add(Convert.ToInt16(item.Tempo * 100.0));
            }
            // The pad count is capacity minus Count. With 3 entries, capacity − 3 default pairs
            // follow. If Count already reaches or exceeds the capacity, the loop does not run, and
            // every table entry is still written.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // A new item is built on each pass, so the padding values are whatever the
                // GearRampItem constructor leaves in Atraso and Tempo. They go through the same
                // scaling as real entries.
                item = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
                retbuffer.Add(Convert.ToInt16(item.Atraso * 10.0));
                retbuffer.Add(Convert.ToInt16(item.Tempo * 100.0));
            }
            return retbuffer;
        }
        /// <summary>
        /// Packs ProNitroFlags into 16 bits: 0 enabled, 1–2 start mode with the most significant
        /// bit first, 3 output mode. Bits 4–15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            var retbuffer = new ByteArray();
            BitArray arr = new BitArray(16) { [0] = (Ajuste.Config.ProNitroFlags.Enabled) };
            // StartMode is kept to two bits. For example, value 1 gives arr[1]=false and
            // arr[2]=true, and value 4 would encode as 00.
            Int32 val = Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode);
            BitArray temp = new BitArray(new Int32[] { val });
            arr[1] = temp[1];
            arr[2] = temp[0];
            // True only for Invertida; the ternary gives the same result as the comparison alone.
            arr[3] = (Ajuste.Config.ProNitroFlags.OutputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false);
            byte[] buffer = arr.FromReverseBitArray();
            retbuffer.Add(buffer);
            return retbuffer;
        }
        /// <summary>
        /// Packs AuxOutFlags2 into 64 bits. Every index from 0 to 63 is assigned, so no spare bit
        /// remains in this array for another flag.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            var retbuffer = new ByteArray();
            BitArray arr = new BitArray(64) { [0] = (Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled) };
            // AuxLambdaType takes three bits at 1–3, with its most significant bit at index 1.
            // Values above 7 lose their higher bits.
            Int32 val = Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            BitArray temp = new BitArray(new Int32[] { val });
            arr[1] = temp[2];
            arr[2] = temp[1]; arr[3] = temp[0];
            arr[4] = Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN;
            arr[5] = Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN;
            // This and each later two-bit field in this method follows the same pattern: temp[1]
            // goes to the lower index and temp[0] to the next. For example, mode 3 sets both bits
            // and mode 2 sets only the lower index.
            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            temp = new BitArray(new Int32[] { val });
            arr[6] = temp[1];
            arr[7] = temp[0];
            arr[8] = Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN;
            arr[9] = Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN;
            arr[10] = Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN;
            arr[11] = Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN;
            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            temp = new BitArray(new Int32[] { val });
            arr[12] = temp[1];
            arr[13] = temp[0];
            arr[14] = Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN;
            arr[15] = Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN;
            arr[16] = Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN;
            arr[17] = Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS;
            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            temp = new BitArray(new Int32[] { val });
            arr[18] = temp[1];
            arr[19] = temp[0];
            arr[20] = Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN;
            arr[21] = Ajuste.Config.AuxOutFlags2.MapOutputInverted;
            arr[22] = Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN;
            arr[23] = Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs;
            arr[24] = Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN;
            arr[25] = Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN;
            arr[26] = Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN;
            arr[27] = Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs;
            arr[28] = Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN;
            arr[29] = Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN;
            // Wheelie_Stages_Mode fills indices 30–31, completing the first 32 bits. The fields
            // that follow continue from index 32.
            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            temp = new BitArray(new Int32[] { val });
            arr[30] = temp[1];
            arr[31] = temp[0];
            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            temp = new BitArray(new Int32[] { val });
            arr[32] = temp[1];
            arr[33] = temp[0];
            arr[34] = Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN;
            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            temp = new BitArray(new Int32[] { val });
            arr[35] = temp[1];
            arr[36] = temp[0];

            // The bank A and bank B quantities each take two bits, at 37–38 and 39–40. Values 0–3
            // are represented exactly; larger values keep only their low two bits.
            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty);
            temp = new BitArray(new Int32[] { val });
            arr[37] = temp[1];
            arr[38] = temp[0];

            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty);
            temp = new BitArray(new Int32[] { val });
            arr[39] = temp[1];
            arr[40] = temp[0];


            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            temp = new BitArray(new Int32[] { val });
            arr[41] = temp[1];
            arr[42] = temp[0];

            arr[43] = Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En;

            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            temp = new BitArray(new Int32[] { val });
            arr[44] = temp[1];
            arr[45] = temp[0];

            arr[46] = Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V;
            arr[47] = Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V;

            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            temp = new BitArray(new Int32[] { val });
            arr[48] = temp[1];
            arr[49] = temp[0];
            // Bit 50 is true only for KeepActive; every other duration mode writes false.
            arr[50] = (Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? true : false);
            arr[51] = Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V;
            arr[52] = Ajuste.Config.AuxOutFlags2.GearController_EN;
            arr[53] = Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN;

            // The shifter type takes three bits at 54–56, most significant bit first. Values 0–7
            // fit.
            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            temp = new BitArray(new Int32[] { val });
            arr[54] = temp[2];
            arr[55] = temp[1];
            arr[56] = temp[0];

            arr[57] = Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv;
            arr[58] = Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput;
            arr[59] = Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput;
            arr[60] = Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput;
            arr[61] = Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN;
            arr[62] = Ajuste.Config.AuxOutFlags2.TransbreakPulse_En;
            arr[63] = Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput;

            // All 64 bits are converted together and appended as one block.
            byte[] buffer = arr.FromReverseBitArray();
            retbuffer.Add(buffer);
            return retbuffer;
        }
        /// <summary>
        /// Packs the lambda sensor selection into 32 bits: cylinders 1–16 at bits 0–15, then left
        /// bank at 16, right bank at 17 and exhaust at 18. Bits 19–31 stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            var retbuffer = new ByteArray();
            BitArray arr = new BitArray(32)
            {
                [0] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1),
                [1] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2),
                [2] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3),
                [3] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4),
                [4] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5),
                [5] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6),
                [6] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7),
                [7] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8),
                [8] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9),
                [9] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10),
                [10] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11),
                [11] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12),
                [12] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13),
                [13] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14),
                [14] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15),
                [15] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16),
                [16] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank),
                [17] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank),
                [18] = (Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust)
            };
            // Count is fixed at 32, so the buffer holds exactly 4 bytes and no bits are lost.
            // BitArray.CopyTo puts bit 0 in the least significant bit of buffer[0], bit 8 in that
            // of buffer[1], and so on, without going through FromReverseBitArray as the other
            // methods do. With only Cil1 and Left_Bank set, the buffer is {0x01, 0x00, 0x01,
            // 0x00}.
            byte[] buffer = new byte[arr.Count / 8];
            arr.CopyTo(buffer, 0);
            retbuffer.Add(buffer);
            return retbuffer;
        }
        /// <summary>
        /// Packs WstgtFlags into 32 bits. Bits 16–19, 30 and 31 are never assigned and stay false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            var retbuffer = new ByteArray();
            BitArray arr = new BitArray(32) { [0] = (Ajuste.Config.WstgtFlags.Enabled) };

            // Mode takes three bits at 1–3, with its most significant bit at index 1. Values above
            // 7 lose their higher bits.
            Int32 val = Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode);
            BitArray temp = new BitArray(new Int32[] { val });
            arr[1] = temp[2];
            arr[2] = temp[1];
            arr[3] = temp[0];
            arr[4] = (Ajuste.Config.WstgtFlags.MinTPS_En);
            arr[5] = (Ajuste.Config.WstgtFlags.MinMAP_En);
            arr[6] = (Ajuste.Config.WstgtFlags.BoostPlus_En);
            arr[7] = (Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            arr[8] = (Ajuste.Config.WstgtFlags.InvertOutputs);
            arr[9] = (Ajuste.Config.WstgtFlags.ProgressiveOut_En);
            // SystemPressure, ValveType and ValveSpeed each take two bits, at 10–11, 12–13 and
            // 14–15. Each uses the same high-bit-first order as the other fields.
            val = Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure);
            temp = new BitArray(new Int32[] { val });
            arr[10] = temp[1];
            arr[11] = temp[0];
            val = Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType);
            temp = new BitArray(new Int32[] { val });
            arr[12] = temp[1];
            arr[13] = temp[0];
            val = Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed);
            temp = new BitArray(new Int32[] { val });
            arr[14] = temp[1];
            arr[15] = temp[0];
            // Indices 16–19 are skipped. Bit 20 is true only when ControlType is PID.
            arr[20] = (Ajuste.Config.WstgtFlags.ControlType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            arr[21] = (Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            arr[22] = (Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
            // ControlReaction takes six bits at 23–28, with its most significant bit at 23. For
            // example, value 37 (binary 100101) sets indices 23, 26 and 28 and clears 24, 25 and
            // 27. Values above 63 keep only their low six bits.
            val = Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction);
            temp = new BitArray(new Int32[] { val });
            arr[23] = temp[5];
            arr[24] = temp[4];
            arr[25] = temp[3];
            arr[26] = temp[2];
            arr[27] = temp[1];
            arr[28] = temp[0];
            // ALS_En is the last assigned bit; 30 and 31 remain false.
            arr[29] = (Ajuste.Config.WstgtFlags.ALS_En);

            byte[] buffer = arr.FromReverseBitArray();
            retbuffer.Add(buffer);
            return retbuffer;
        }
        /// <summary>
        /// Builds the same 32-bit layout as WstgtFlags_GetBuffer, position for position, but reads
        /// from Wstgt2Flags. A change to bit positions in one method does not carry over to the
        /// other.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            var retbuffer = new ByteArray();
            BitArray arr = new BitArray(32) { [0] = (Ajuste.Config.Wstgt2Flags.Enabled) };

            Int32 val = Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode);
            BitArray temp = new BitArray(new Int32[] { val });
            arr[1] = temp[2];
            arr[2] = temp[1];
            arr[3] = temp[0];
            arr[4] = (Ajuste.Config.Wstgt2Flags.MinTPS_En);
            arr[5] = (Ajuste.Config.Wstgt2Flags.MinMAP_En);
            arr[6] = (Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            arr[7] = (Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            arr[8] = (Ajuste.Config.Wstgt2Flags.InvertOutputs);
            arr[9] = (Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);
            val = Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure);
            temp = new BitArray(new Int32[] { val });
            arr[10] = temp[1];
            arr[11] = temp[0];
            val = Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType);
            temp = new BitArray(new Int32[] { val });
            arr[12] = temp[1];
            arr[13] = temp[0];
            val = Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed);
            temp = new BitArray(new Int32[] { val });
            arr[14] = temp[1];
            arr[15] = temp[0];
            // The comparison uses ControlTypeEnum from WstgtFlagsType, the same enum the first
            // group uses. Bit 20 is set only for PID.
            arr[20] = (Ajuste.Config.Wstgt2Flags.ControlType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            arr[21] = (Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            arr[22] = (Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);
            // Same six-bit encoding as the first group: value 37 yields true, false, false, true,
            // false, true at indices 23 to 28.
            val = Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction);
            temp = new BitArray(new Int32[] { val });
            arr[23] = temp[5];
            arr[24] = temp[4];
            arr[25] = temp[3];
            arr[26] = temp[2];
            arr[27] = temp[1];
            arr[28] = temp[0];
            arr[29] = (Ajuste.Config.Wstgt2Flags.ALS_En);

            byte[] buffer = arr.FromReverseBitArray();
            retbuffer.Add(buffer);
            return retbuffer;
        }

        /// <summary>
        /// Packs AuxOutFlags3 into 64 bits. Every index from 0 to 63 is assigned, so this array has
        /// no spare bit.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            var retbuffer = new ByteArray();
            BitArray arr = new BitArray(64) { [0] = (Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput) };

            arr[1] = (Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            arr[2] = (Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            arr[3] = (Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            // GearController_SensorType takes three bits at 4–6, with its most significant bit at
            // index 4. Values above 7 lose their higher bits.
            int val = Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            BitArray temp = new BitArray(new Int32[] { val });
            arr[4] = temp[2];
            arr[5] = temp[1];
            arr[6] = temp[0];
            arr[7] = Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled;
            arr[8] = Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On;
            arr[9] = Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On;
            arr[10] = Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv;
            arr[11] = Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput;
            arr[12] = Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN;
            arr[13] = Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En;
            arr[14] = Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput;

            // Wheelie_CutStages_Mode takes two bits at 15–16, so the field straddles the boundary
            // between the first and second 16 bits.
            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            temp = new BitArray(new Int32[] { val });
            arr[15] = temp[1];
            arr[16] = temp[0];
            arr[17] = Ajuste.Config.AuxOutFlags3.FuelPump_En;
            arr[18] = Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput;
            arr[19] = Ajuste.Config.AuxOutFlags3.AuxPump_En;
            arr[20] = Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput;
            arr[21] = Ajuste.Config.AuxOutFlags3.RPMBasedOut_En;
            arr[22] = Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput;
            arr[23] = Ajuste.Config.AuxOutFlags3.Eletro1_EN;
            arr[24] = Ajuste.Config.AuxOutFlags3.Eletro2_EN;
            arr[25] = Ajuste.Config.AuxOutFlags3.DiffCtrl_EN;

            // DiffCtrl_BtnMode and DiffCtrl_HBridgeMode take two bits each, at 26–27 and 28–29.
            // Both are written high bit first.
            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            temp = new BitArray(new Int32[] { val });
            arr[26] = temp[1];
            arr[27] = temp[0];

            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            temp = new BitArray(new Int32[] { val });
            arr[28] = temp[1];
            arr[29] = temp[0];
            arr[30] = Ajuste.Config.AuxOutFlags3.LineLock_EN;
            arr[31] = Ajuste.Config.AuxOutFlags3.LineLock_Burnout;
            arr[32] = Ajuste.Config.AuxOutFlags3.LineLock_TwoStep;
            arr[33] = Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep;
            arr[34] = Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN;

            // TwoStep_CANSource takes two bits at 35–36. Values above 3 lose their higher bits.
            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            temp = new BitArray(new Int32[] { val });
            arr[35] = temp[1];
            arr[36] = temp[0];

            arr[37] = Ajuste.Config.AuxOutFlags3.AC_EN;
            arr[38] = Ajuste.Config.AuxOutFlags3.AC_InvertOutput;
            arr[39] = Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput;
            arr[40] = Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput;
            arr[41] = Ajuste.Config.AuxOutFlags3.Nitro_InvertInput;
            arr[42] = Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput;
            arr[43] = Ajuste.Config.AuxOutFlags3.AC_InvertInput;
            arr[44] = Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En;
            arr[45] = Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En;

            // Adjust_Changer_Mode takes two bits at 46–47, followed by the six button inversion
            // bits at 48–53.
            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            temp = new BitArray(new Int32[] { val });
            arr[46] = temp[1];
            arr[47] = temp[0];
            arr[48] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv;
            arr[49] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv;
            arr[50] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv;
            arr[51] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv;
            arr[52] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv;
            arr[53] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv;
            arr[54] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_En;
            arr[55] = Ajuste.Config.AuxOutFlags3.PitLimit_En;
             
            // PitLimit_SwitchMode takes two bits at 56–57, with temp[1] at the lower index.
            val = Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            temp = new BitArray(new Int32[] { val });
            arr[56] = temp[1];
            arr[57] = temp[0];

            arr[58] = Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput;
            arr[59] = Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En;
            arr[60] = Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput;
            arr[61] = Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En;
            arr[62] = Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En;
            arr[63] = Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput;

            // All 64 bits are converted together through FromReverseBitArray and appended as one
            // block.
            byte[] buffer = arr.FromReverseBitArray();
            retbuffer.Add(buffer);
            return retbuffer;
        }
    }
}
