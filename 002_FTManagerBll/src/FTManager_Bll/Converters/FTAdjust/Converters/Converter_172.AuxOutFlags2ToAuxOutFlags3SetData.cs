/*
 * Unpacks packed flag words into the matching flag groups of Ajuste.Config: AuxOutFlags2,
 * InjLambdaSensorsFlags, WstgtFlags, Wstgt2Flags and AuxOutFlags3. Each method turns its ByteArray
 * into a bit array, then checks its length and throws InvalidOperationException before writing
 * anything if it is too short. It then copies single bits straight into boolean properties and
 * packs runs of two to six bits into integers for enum or numeric properties. The methods share
 * only the Ajuste.Config object they write to, and none of them reads another's output, so they
 * can be called in any order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_172 : IConverter
    {

        /// <summary>
        /// Decodes a 64-bit flag word into AuxOutFlags2. Bit positions are fixed, so moving any
        /// read shifts the meaning of every field that is decoded after it.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // ToReverseBitArray is used here, not the plain BitArray constructor that
            // InjLambdaSensorsFlags_SetData uses, so bit indices in this method follow that
            // helper's ordering rather than BitArray's least-significant-bit-first layout.
            var array = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Reads run up to index 63, so at least 64 bits are needed; any bits past 63 in a
            // longer buffer are ignored.
            if (array.Count < sizeof(Int64) * 8) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = array[0];

            Byte[] value1 = new byte[1];
            // The bits are listed from the highest index down because BitArray.CopyTo puts element
            // 0 into the lowest bit of the byte, which makes index 1 the most significant. For
            // example, only bit 1 set gives 4, only bit 3 set gives 1, and bits 1 and 3 both set
            // give 5.
            var bits1 = new BitArray(new bool[] { array.Get(3), array.Get(2), array.Get(1) });
            bits1.CopyTo(value1, 0);
            // The current property value is passed as the second argument to TryParseEnum along
            // with the decoded integer.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)value1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = array[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = array[5];

            Byte[] value2 = new byte[1];
            // Two-bit fields follow the same reversed order: bit 6 has weight 2 and bit 7 has
            // weight 1, so bit 6 set and bit 7 clear gives 2.
            var bits2 = new BitArray(new bool[] { array.Get(7), array.Get(6) });
            bits2.CopyTo(value2, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)value2[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = array[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = array[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = array[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = array[11];

            Byte[] value3 = new byte[1];
            var bits3 = new BitArray(new bool[] { array.Get(13), array.Get(12) });
            bits3.CopyTo(value3, 0);
            // Bits 12 and 13 form a value from 0 to 3, with bit 12 as the high bit.
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)value3[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = array[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = array[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = array[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = array[17];

            Byte[] value4 = new byte[1];
            var bits4 = new BitArray(new bool[] { array.Get(19), array.Get(18) });
            bits4.CopyTo(value4, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)value4[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = array[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = array[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = array[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = array[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = array[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = array[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = array[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = array[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = array[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = array[29];

            Byte[] value5 = new byte[1];
            var bits5 = new BitArray(new bool[] { array.Get(31), array.Get(30) });
            bits5.CopyTo(value5, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)value5[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            Byte[] value6 = new byte[1];
            var bits6 = new BitArray(new bool[] { array.Get(33), array.Get(32) });
            bits6.CopyTo(value6, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)value6[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = array[34];

            Byte[] value7 = new byte[1];
            var bits7 = new BitArray(new bool[] { array.Get(36), array.Get(35) });
            bits7.CopyTo(value7, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)value7[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            Byte[] value8 = new byte[1];
            var bits8 = new BitArray(new bool[] { array.Get(38), array.Get(37) });
            bits8.CopyTo(value8, 0);
            // This value is stored as a raw byte from 0 to 3 and does not go through TryParseEnum,
            // so the property receives the number exactly as decoded.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = value8[0];

            Byte[] value9 = new byte[1];
            var bits9 = new BitArray(new bool[] { array.Get(40), array.Get(39) });
            bits9.CopyTo(value9, 0);
            // Bank B uses the next pair, bits 39 and 40, decoded the same way as bank A.
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = value9[0];

            Byte[] value10 = new byte[1];
            var bits10 = new BitArray(new bool[] { array.Get(42), array.Get(41) });
            bits10.CopyTo(value10, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)value10[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            // From here on the method reads bits with array.Get instead of the indexer; both
            // return the same bit.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = array.Get(43);

            Byte[] value11 = new byte[1];
            var bits11 = new BitArray(new bool[] { array.Get(45), array.Get(44) });
            bits11.CopyTo(value11, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)value11[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = array.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = array.Get(47);

            Byte[] value12 = new byte[1];
            var bits12 = new BitArray(new bool[] { array.Get(49), array.Get(48) });
            bits12.CopyTo(value12, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)value12[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // A single bit becomes 0 or 1 and is cast straight to the enum without TryParseEnum,
            // so the enum's members at 0 and 1 are the only results.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)(array.Get(50) ? Byte.Parse("1") : Byte.Parse("0"));

            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = array.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = array.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = array.Get(53);

            Byte[] value13 = new byte[1];
            // This three-bit field covers bits 54 to 56, with bit 54 as the high bit (weight 4).
            // For example, bits 54 and 56 set give 5.
            var bits13 = new BitArray(new bool[] { array.Get(56), array.Get(55), array.Get(54) });
            bits13.CopyTo(value13, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)value13[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = array.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = array.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = array.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = array.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = array.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = array.Get(62);
            // Bit 63 is the last bit of the 64-bit word, so every position the length check allows
            // is read.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = array.Get(63);
        }

        /// <summary>
        /// Decodes per-cylinder, per-bank and exhaust lambda sensor flags. Every field here is a
        /// single boolean bit, so no integer packing is done.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // Unlike the other methods, this one builds a plain BitArray, so index 0 is the lowest
            // bit of the first byte and index 8 is the lowest bit of the second byte.
            var array = new BitArray(buffer.ToArray());
            // The reads below go up to index 18, so the length check requires three bytes.
            if (array.Count < 24) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Indices 0 to 15 map to cylinders 1 to 16 in order, so the first byte holds cylinders
            // 1 to 8 and the second holds cylinders 9 to 16.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = array[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = array[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = array[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = array[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = array[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = array[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = array[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = array[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = array[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = array[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = array[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = array[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = array[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = array[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = array[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = array[15];
            // Index 16 is the lowest bit of the third byte, which is why a two-byte buffer fails
            // the length check.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = array[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = array[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = array[18];
        }

        /// <summary>
        /// Decodes a 32-bit flag word into WstgtFlags, using the same reversed ordering and packing
        /// scheme as AuxOutFlags2_SetData.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var array = BitMisc.ToReverseBitArray(buffer.ToArray());
            // sizeof(UInt32) * 8 is 32 bits, so the reads, which go no higher than index 29, stay
            // inside the checked range.
            if (array.Count < sizeof(UInt32) * 8) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = array.Get(0);

            Byte[] value1 = new byte[1];
            // Bits 1 to 3 form the mode value, with bit 1 as the high bit; for example, bits 2 and
            // 3 set give 3.
            var bits1 = new BitArray(new bool[] { array.Get(3), array.Get(2), array.Get(1) });
            bits1.CopyTo(value1, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)value1[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En = array.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = array.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = array.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = array.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = array.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = array.Get(9);

            Byte[] value2 = new byte[1];
            var bits2 = new BitArray(new bool[] { array.Get(11), array.Get(10) });
            bits2.CopyTo(value2, 0);
            // Bits 10 and 11 give SystemPressure a value from 0 to 3, with bit 10 as the high bit.
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)value2[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);

            Byte[] value3 = new byte[1];
            var bits3 = new BitArray(new bool[] { array.Get(13), array.Get(12) });
            bits3.CopyTo(value3, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)value3[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);

            Byte[] value4 = new byte[1];
            var bits4 = new BitArray(new bool[] { array.Get(15), array.Get(14) });
            bits4.CopyTo(value4, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)value4[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);

            // ControlType is a single bit cast directly to 0 or 1 of
            // WstgtFlagsType.ControlTypeEnum.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)(array.Get(20) ? Byte.Parse("1") : Byte.Parse("0"));
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = array.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = array.Get(22);

            Byte[] value5 = new byte[1];
            // Six bits from index 23 to 28 form a byte from 0 to 63, with bit 23 as the high bit
            // (weight 32) and bit 28 as the low bit (weight 1). For example, bits 23 and 28 set
            // give 33.
            var bits5 = new BitArray(new bool[] { array.Get(28), array.Get(27), array.Get(26), array.Get(25), array.Get(24), array.Get(23) });
            bits5.CopyTo(value5, 0);
            // ControlReaction keeps the raw 0 to 63 value without enum parsing.
            Ajuste.Config.WstgtFlags.ControlReaction = value5[0];

            Ajuste.Config.WstgtFlags.ALS_En = array.Get(29);
        }

        /// <summary>
        /// Uses the same bit layout and the same length rule as WstgtFlags_SetData, but writes to
        /// Wstgt2Flags, so a layout change has to be made in both methods to keep them matched.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            var array = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (array.Count < sizeof(UInt32) * 8) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = array.Get(0);

            Byte[] value1 = new byte[1];
            var bits1 = new BitArray(new bool[] { array.Get(3), array.Get(2), array.Get(1) });
            bits1.CopyTo(value1, 0);
            Ajuste.Config.Wstgt2Flags.Mode = ((int)value1[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.Mode);

            Ajuste.Config.Wstgt2Flags.MinTPS_En = array.Get(4);
            Ajuste.Config.Wstgt2Flags.MinMAP_En = array.Get(5);
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = array.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = array.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = array.Get(8);
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = array.Get(9);

            Byte[] value2 = new byte[1];
            var bits2 = new BitArray(new bool[] { array.Get(11), array.Get(10) });
            bits2.CopyTo(value2, 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = ((int)value2[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.SystemPressure);

            Byte[] value3 = new byte[1];
            var bits3 = new BitArray(new bool[] { array.Get(13), array.Get(12) });
            bits3.CopyTo(value3, 0);
            Ajuste.Config.Wstgt2Flags.ValveType = ((int)value3[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveType);

            Byte[] value4 = new byte[1];
            var bits4 = new BitArray(new bool[] { array.Get(15), array.Get(14) });
            bits4.CopyTo(value4, 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = ((int)value4[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveSpeed);

            // The cast uses WstgtFlagsType.ControlTypeEnum here too, so both flag groups share one
            // enum type for this field.
            Ajuste.Config.Wstgt2Flags.ControlType = (WstgtFlagsType.ControlTypeEnum)(array.Get(20) ? Byte.Parse("1") : Byte.Parse("0"));
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = array.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = array.Get(22);

            Byte[] value5 = new byte[1];
            // Same six-bit packing as in WstgtFlags_SetData: bits 23 to 28 give a value from 0 to
            // 63, with bit 23 as the high bit.
            var bits5 = new BitArray(new bool[] { array.Get(28), array.Get(27), array.Get(26), array.Get(25), array.Get(24), array.Get(23) });
            bits5.CopyTo(value5, 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = value5[0];

            Ajuste.Config.Wstgt2Flags.ALS_En = array.Get(29);
        }

        /// <summary>
        /// Decodes a second 64-bit flag word into AuxOutFlags3, with the same ordering and length
        /// rule as AuxOutFlags2_SetData.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var array = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (array.Count < sizeof(Int64) * 8) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The first field in this word sits at bit 0, separate from
            // TransbreakPulse_InvertInput, which AuxOutFlags2_SetData reads from bit 63 of its own
            // word.
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = array[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = array[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = array[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = array[3];
            // Multi-bit fields here go through BitMisc.BitsToInt instead of the BitArray and
            // CopyTo pattern, but the bits are still passed from the highest index down, matching
            // the order used in the other methods.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new bool[] { array.Get(6), array.Get(5), array.Get(4) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = array[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = array[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = array[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = array[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = array[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = array[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = array[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = array[14];
            // Bits 15 and 16 form this two-bit mode, with bit 15 passed last.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new bool[] { array.Get(16), array.Get(15) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = array.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = array.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = array.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = array.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = array.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = array.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = array.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = array.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = array.Get(25);
            // Two adjacent two-bit fields sit back to back: bits 26 and 27 go to the button mode
            // and bits 28 and 29 go to the H-bridge mode.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new bool[] { array.Get(27), array.Get(26) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new bool[] { array.Get(29), array.Get(28) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = array.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = array.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = array.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = array.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = array.Get(34);
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new bool[] { array.Get(36), array.Get(35) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = array.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = array.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = array.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = array.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = array.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = array.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = array.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = array.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = array.Get(45);
            // Bits 46 and 47 form the changer mode, and bits 48 to 53 then hold one inversion flag
            // per button.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new bool[] { array.Get(47), array.Get(46) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = array.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = array.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = array.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = array.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = array.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = array.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = array.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = array.Get(55);
            // Bits 56 and 57 form the pit-limit switch mode, with 57 passed first, as in the other
            // pairs.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new bool[] { array.Get(57), array.Get(56) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = array.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = array.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = array.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = array.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = array.Get(62);
            // Bit 63 is the last position allowed by the 64-bit length check.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = array.Get(63);
        }
    }
}
