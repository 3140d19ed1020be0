/*
 * Unpacks packed configuration flag words from byte buffers into the AuxOutFlags2,
 * InjLambdaSensorsFlags, WstgtFlags, Wstgt2Flags and AuxOutFlags3 objects of Ajuste.Config for
 * Converter_181. Each method turns its buffer into an indexed bit sequence and checks a minimum
 * bit count, throwing InvalidOperationException when the buffer is too short. It then assigns
 * single-bit booleans and multi-bit fields by fixed position. Multi-bit fields are rebuilt from
 * their bits listed from highest index to lowest, and most of them are then converted with
 * TryParseEnum. The methods share no state except the Ajuste.Config object they write into, and
 * nothing shown requires calling them in a particular order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {

        //Data

        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Bit positions here refer to the sequence returned by BitMisc.ToReverseBitArray, so
            // every index below depends on that helper's ordering. InjLambdaSensorsFlags_SetData
            // is the only method in this class that indexes a plain BitArray over the raw bytes
            // instead.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 64 bits are required because the last flag read is bit 63. The check runs
            // before any assignment, so a short buffer leaves AuxOutFlags2 untouched.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido."); //(64b/8b)
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];
            var bytes0 = new byte[1];
            // The BitArray(bool[]) constructor puts the first element in the lowest bit, and
            // CopyTo packs bits into the byte starting at its least significant bit. Bit 3
            // therefore becomes the value's bit 0 and bit 1 its bit 2. For example, bits 1, 2, 3 =
            // false, true, true give 0b011 = 3, within a range of 0 to 7.
            new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) }).CopyTo(bytes0, 0);
            // The decoded integer is handed to TryParseEnum together with the current
            // AuxLambdaType value; the same pattern is used for every enum field below.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)bytes0[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];
            var bytes1 = new byte[1];
            // Two-bit fields follow the same rule: bit 7 is the low bit and bit 6 the high bit. So
            // bit 6 set and bit 7 clear gives 2, within a range of 0 to 3.
            new BitArray(new[] { bits.Get(7), bits.Get(6) }).CopyTo(bytes1, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)bytes1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];
            var bytes2 = new byte[1];
            new BitArray(new[] { bits.Get(13), bits.Get(12) }).CopyTo(bytes2, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)bytes2[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];
            var bytes3 = new byte[1];
            new BitArray(new[] { bits.Get(19), bits.Get(18) }).CopyTo(bytes3, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)bytes3[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bits[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bits[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bits[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bits[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bits[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bits[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bits[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bits[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bits[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bits[29];
            var bytes4 = new byte[1];
            new BitArray(new[] { bits.Get(31), bits.Get(30) }).CopyTo(bytes4, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)bytes4[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            var bytes5 = new byte[1];
            new BitArray(new[] { bits.Get(33), bits.Get(32) }).CopyTo(bytes5, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)bytes5[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];
            var bytes6 = new byte[1];
            new BitArray(new[] { bits.Get(36), bits.Get(35) }).CopyTo(bytes6, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)bytes6[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            var bytes7 = new byte[1];
            new BitArray(new[] { bits.Get(38), bits.Get(37) }).CopyTo(bytes7, 0);
            // Unlike the neighbouring two-bit fields, this one is stored as the raw byte 0 to 3
            // without TryParseEnum. The same holds for Inj_BankB_FuelFlow_DecQtty, taken from bits
            // 39 and 40.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = bytes7[0];
            var bytes8 = new byte[1];
            new BitArray(new[] { bits.Get(40), bits.Get(39) }).CopyTo(bytes8, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = bytes8[0];
            var bytes9 = new byte[1];
            new BitArray(new[] { bits.Get(42), bits.Get(41) }).CopyTo(bytes9, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)bytes9[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            // From here on the code reads bits with Get instead of the indexer; on a BitArray both
            // return the same value.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);
            var bytes10 = new byte[1];
            new BitArray(new[] { bits.Get(45), bits.Get(44) }).CopyTo(bytes10, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)bytes10[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);
            var bytes11 = new byte[1];
            new BitArray(new[] { bits.Get(49), bits.Get(48) }).CopyTo(bytes11, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)bytes11[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // This one-bit mode is cast straight to the enum as 0 or 1 instead of going through
            // TryParseEnum, so bit 50 alone selects between the enum's 0 and 1 values.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)(bits.Get(50) ? 0x01 : 0x00);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = bits.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits.Get(53);
            var bytes12 = new byte[1];
            // Three bits, with bit 56 as the low bit and bit 54 as the high bit, give a shifter
            // type code from 0 to 7 before TryParseEnum.
            new BitArray(new[] { bits.Get(56), bits.Get(55), bits.Get(54) }).CopyTo(bytes12, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)bytes12[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);
            // Bit 63 is the last index of the 64 the length check demands, so every bit of the
            // word is assigned to some property or field.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);
        }

        /// <summary>
        /// Reads per-cylinder lambda sensor assignments: bits 0 to 15 map to cylinders 1 to 16, and
        /// bits 16 to 18 map to the left bank, the right bank and the exhaust.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // A plain BitArray over the bytes indexes bit 0 as the least significant bit of the
            // first byte, so bit 8 (cylinder 9) is the lowest bit of the second byte. This differs
            // from the ToReverseBitArray order used by the other methods.
            var bits = new BitArray(buffer.ToArray());
            // 24 bits means at least three bytes. Only bits 0 to 18 are read, so the top five bits
            // of the third byte and any further bytes do not affect the result.
            if (bits.Count < 24) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bits[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bits[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bits[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bits[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bits[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bits[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bits[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bits[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bits[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bits[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bits[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bits[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bits[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bits[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bits[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bits[15];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];
            // The exhaust flag at bit 18 is the highest position read by this method.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];
        }
        /// <summary>
        /// Decodes the first wastegate flag word. Its layout matches Wstgt2Flags_SetData bit for
        /// bit, so a layout change has to be made in both methods.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // 32 bits are required even though the highest bit read is 29; bits 16 to 19, 30 and
            // 31 are not read by this method.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);
            var bytes0 = new byte[1];
            new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) }).CopyTo(bytes0, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)bytes0[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);
            var bytes1 = new byte[1];
            new BitArray(new[] { bits.Get(11), bits.Get(10) }).CopyTo(bytes1, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)bytes1[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);
            var bytes2 = new byte[1];
            new BitArray(new[] { bits.Get(13), bits.Get(12) }).CopyTo(bytes2, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)bytes2[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);
            var bytes3 = new byte[1];
            new BitArray(new[] { bits.Get(15), bits.Get(14) }).CopyTo(bytes3, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)bytes3[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
            // ControlType is a single bit cast directly to WstgtFlagsType.ControlTypeEnum as 0 or
            // 1, without TryParseEnum.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)(bits.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits.Get(22);
            var ControlReaction = new byte[1];
            // Six bits from 23 to 28 form ControlReaction, with bit 28 as the least significant
            // and bit 23 as the most significant. For example, only bits 23 and 28 set give 32 + 1
            // = 33, within a range of 0 to 63.
            new BitArray(new[] { bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23) }).CopyTo(ControlReaction, 0);
            // Stored as a plain number rather than an enum, so every value from 0 to 63 is kept
            // exactly as decoded.
            Ajuste.Config.WstgtFlags.ControlReaction = ControlReaction[0];
            Ajuste.Config.WstgtFlags.ALS_En = bits.Get(29);
        }
        /// <summary>
        /// Decodes the second wastegate flag word into Wstgt2Flags using exactly the WstgtFlags
        /// layout, including the same 32-bit minimum and the WstgtFlagsType.ControlTypeEnum cast
        /// for bit 20.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.Wstgt2Flags.Enabled = bits.Get(0);
            var bytes0 = new byte[1];
            new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) }).CopyTo(bytes0, 0);
            Ajuste.Config.Wstgt2Flags.Mode = ((int)bytes0[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.Mode);
            Ajuste.Config.Wstgt2Flags.MinTPS_En = bits.Get(4);
            Ajuste.Config.Wstgt2Flags.MinMAP_En = bits.Get(5);
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = bits.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = bits.Get(8);
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = bits.Get(9);
            var bytes1 = new byte[1];
            new BitArray(new[] { bits.Get(11), bits.Get(10) }).CopyTo(bytes1, 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = ((int)bytes1[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.SystemPressure);
            var bytes2 = new byte[1];
            new BitArray(new[] { bits.Get(13), bits.Get(12) }).CopyTo(bytes2, 0);
            Ajuste.Config.Wstgt2Flags.ValveType = ((int)bytes2[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveType);
            var bytes3 = new byte[1];
            new BitArray(new[] { bits.Get(15), bits.Get(14) }).CopyTo(bytes3, 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = ((int)bytes3[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveSpeed);
            Ajuste.Config.Wstgt2Flags.ControlType = (WstgtFlagsType.ControlTypeEnum)(bits.Get(20) ? 1 : 0);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = bits.Get(22);
            var ControlReaction = new byte[1];
            // As in WstgtFlags_SetData, bits 23 to 28 are packed with bit 28 lowest, giving a raw
            // ControlReaction from 0 to 63.
            new BitArray(new[] { bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23) }).CopyTo(ControlReaction, 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = ControlReaction[0];
            Ajuste.Config.Wstgt2Flags.ALS_En = bits.Get(29);
        }

        /// <summary>
        /// Decodes the third auxiliary output word. Unlike the AuxOutFlags2 method, it assembles
        /// multi-bit fields with BitMisc.BitsToInt instead of BitArray and CopyTo, passing the bits
        /// from highest index to lowest as the other methods do.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            // Uses the same ToReverseBitArray ordering and 64-bit minimum as AuxOutFlags2_SetData,
            // and every index from 0 to 63 is read below.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido."); //(64b/8b)

            //OUTPUTS INVERTION
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];

            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];
            // Bits 4 to 6 form a three-bit sensor type, listed with bit 6 first in the same order
            // used for the three-bit fields of AuxOutFlags2.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new[] { bits.Get(6), bits.Get(5), bits.Get(4) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);

            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];

            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];

            // Bits 15 and 16 form a two-bit mode that is stored separately from
            // Wheelie_Stages_Mode, which AuxOutFlags2 takes from bits 30 and 31 of its own word.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new[] { bits.Get(16), bits.Get(15) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);

            Ajuste.Config.AuxOutFlags3.FuelPump_En = bits.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits.Get(18);

            Ajuste.Config.AuxOutFlags3.AuxPump_En = bits.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits.Get(20);

            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits.Get(22);

            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits.Get(24);

            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits.Get(25);
            // These are two consecutive two-bit fields: bits 26 and 27 give the button mode and
            // bits 28 and 29 give the H-bridge mode, each passed with the higher index first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new[] { bits.Get(27), bits.Get(26) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new[] { bits.Get(29), bits.Get(28) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);

            Ajuste.Config.AuxOutFlags3.LineLock_EN = bits.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits.Get(34);

            // The two-step CAN source takes bits 35 and 36, sitting between the LineLock flags and
            // the AC flags.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new[] { bits.Get(36), bits.Get(35) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);

            Ajuste.Config.AuxOutFlags3.AC_EN = bits.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bits.Get(38);

            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bits.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bits.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bits.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bits.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bits.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bits.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bits.Get(45);

            // The adjust changer mode takes bits 46 and 47. The enable flag for this group comes
            // after the six button inversion flags, at bit 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new[] { bits.Get(47), bits.Get(46) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits.Get(54);

            Ajuste.Config.AuxOutFlags3.PitLimit_En = bits.Get(55);
            // Bits 56 and 57 give the pit limiter switch mode, range 0 to 3 before TryParseEnum.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new[] { bits.Get(57), bits.Get(56) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits.Get(58);

            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits.Get(62);
            // Bit 63 is the last bit of the word, which is why the length check requires 64 bits.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits.Get(63);
        }
    }
}
