/*
 * Decodes packed flag buffers into four settings groups on Ajuste.Config: AuxOutFlags2,
 * InjLambdaSensorsFlags, WstgtFlags and AuxOutFlags3. Each method turns its ByteArray into a
 * BitArray and throws InvalidOperationException if there are too few bits, before it assigns
 * anything. It then copies single bits into boolean properties. Runs of two to six bits become a
 * number, which goes through TryParseEnum for enum properties or is stored directly for numeric
 * ones. Three methods number bits through BitMisc.ToReverseBitArray, while
 * InjLambdaSensorsFlags_SetData uses the plain BitArray constructor. The methods share no state
 * beyond the Ajuste.Config object they write into, and each writes only its own group.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_158 : IConverter
    {
        /// <summary>
        /// Fills AuxOutFlags2 from the first 64 bits of the buffer. Every index from 0 to 63 is
        /// read exactly once, and any bits past index 63 in a longer buffer are ignored.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // All indices in this method refer to the array returned by BitMisc.ToReverseBitArray.
            // InjLambdaSensorsFlags_SetData numbers its bits with the plain BitArray constructor
            // instead, so positions cannot be carried between the two methods without checking the
            // helper.
            BitArray RawData = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The size check runs before the first assignment, so a buffer that is too short
            // leaves every AuxOutFlags2 property at its previous value.
            if (RawData.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = RawData[0];

            {
                byte[] AuxLambdaType = new byte[1];
                // A bool-array BitArray copies its element 0 into the lowest bit of the byte, so
                // listing the highest index first makes the lowest index the most significant bit.
                // For example, bits 1 and 3 set and bit 2 clear give {true, false, true}, which is
                // 1 + 4 = 5, and bit 1 alone gives 4.
                new BitArray(new bool[] { RawData.Get(3), RawData.Get(2), RawData.Get(1) }).CopyTo(AuxLambdaType, 0);
                // TryParseEnum receives the property's current value as its second argument, and
                // whatever it returns is stored.
                Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)AuxLambdaType[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            }

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = RawData[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = RawData[5];

            {
                byte[] TimeBasedOutputActivationMode = new byte[1];
                // Two-bit field with bit 6 as the high bit and bit 7 as the low bit, so the value
                // is in the range 0 to 3 before enum conversion.
                new BitArray(new bool[] { RawData.Get(7), RawData.Get(6) }).CopyTo(TimeBasedOutputActivationMode, 0);
                Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)TimeBasedOutputActivationMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            }

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = RawData[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = RawData[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = RawData[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = RawData[11];

            {
                byte[] MapOutputMode = new byte[1];
                // Bits 12 and 13 form the mode, with bit 12 high. Bit 14 onward starts the
                // separate enable flags.
                new BitArray(new bool[] { RawData.Get(13), RawData.Get(12) }).CopyTo(MapOutputMode, 0);
                Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)MapOutputMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            }

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = RawData[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = RawData[15];

            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = RawData[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = RawData[17];

            {
                byte[] NitroSwitchMode = new byte[1];
                // Same two-bit layout: bit 18 is worth 2 and bit 19 is worth 1.
                new BitArray(new bool[] { RawData.Get(19), RawData.Get(18) }).CopyTo(NitroSwitchMode, 0);
                Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)NitroSwitchMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            }

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = RawData[20];

            Ajuste.Config.AuxOutFlags2.MapOutputInverted = RawData[21];

            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = RawData[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = RawData[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = RawData[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = RawData[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = RawData[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = RawData[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = RawData[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = RawData[29];
            {
                // Each block sits in its own braces so its temporary byte array is scoped there,
                // which lets the same local name be declared again in the next block. Bits 30 and
                // 31 feed Wheelie_Stages_Mode, with bit 30 high.
                byte[] AuxLambdaType = new byte[1];
                new BitArray(new bool[] { RawData.Get(31), RawData.Get(30) }).CopyTo(AuxLambdaType, 0);
                Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)AuxLambdaType[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            }

            {
                byte[] AuxLambdaType = new byte[1];
                // Bits 32 and 33 decode LambdaClosedLoopOnCutMode, with bit 32 as the high bit.
                new BitArray(new bool[] { RawData.Get(33), RawData.Get(32) }).CopyTo(AuxLambdaType, 0);
                Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)AuxLambdaType[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            }
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = RawData[34];

            {
                byte[] BurnoutSwitchMode = new byte[1];
                // Bits 35 and 36 form BurnoutSwitchMode, with bit 35 high.
                new BitArray(new bool[] { RawData.Get(36), RawData.Get(35) }).CopyTo(BurnoutSwitchMode, 0);
                Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)BurnoutSwitchMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            }

            {
                byte[] Inj_BankA_FuelFlow_DecQtty = new byte[1];
                // Bits 37 and 38 form a two-bit quantity, with bit 37 high.
                new BitArray(new bool[] { RawData.Get(38), RawData.Get(37) }).CopyTo(Inj_BankA_FuelFlow_DecQtty, 0);
                // Stored as a raw byte without enum conversion, so the property can only receive 0
                // to 3 from this decode.
                Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = Inj_BankA_FuelFlow_DecQtty[0];
            }

            {
                byte[] Inj_BankA_FuelFlow_DecQtty = new byte[1];
                // Same layout for bank B, taken from bits 39 and 40 with bit 39 as the high bit,
                // and also stored as a raw 0 to 3 value.
                new BitArray(new bool[] { RawData.Get(40), RawData.Get(39) }).CopyTo(Inj_BankA_FuelFlow_DecQtty, 0);
                Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = Inj_BankA_FuelFlow_DecQtty[0];
            }

            {
                byte[] GearChangeOut_Mode = new byte[1];
                new BitArray(new bool[] { RawData.Get(42), RawData.Get(41) }).CopyTo(GearChangeOut_Mode, 0);
                Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)GearChangeOut_Mode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            }
            // Bit 43 sits between the two-bit GearChangeOut fields at 41–42 and 44–45.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = RawData.Get(43);

            {
                byte[] GearChangeOut_ResetSource = new byte[1];
                new BitArray(new bool[] { RawData.Get(45), RawData.Get(44) }).CopyTo(GearChangeOut_ResetSource, 0);
                Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)GearChangeOut_ResetSource[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            }

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = RawData.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = RawData.Get(47);

            {
                byte[] GearChangeOut_MultiOutMode = new byte[1];
                new BitArray(new bool[] { RawData.Get(49), RawData.Get(48) }).CopyTo(GearChangeOut_MultiOutMode, 0);
                Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)GearChangeOut_MultiOutMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            }

            // A single bit is cast straight to the enum without TryParseEnum, so the stored value
            // is always 0 or 1, whatever members the enum defines.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)((RawData.Get(50)) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = RawData.Get(51);

            Ajuste.Config.AuxOutFlags2.GearController_EN = RawData.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = RawData.Get(53);
            {
                byte[] GearController_StGage_Shifter_Type = new byte[1];
                // Three-bit field with bit 54 as the most significant, giving 0 to 7. For example,
                // bits 54 and 56 set with 55 clear give {true, false, true}, which is 5.
                new BitArray(new bool[] { RawData.Get(56), RawData.Get(55), RawData.Get(54) }).CopyTo(GearController_StGage_Shifter_Type, 0);
                Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)GearController_StGage_Shifter_Type[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            }
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = RawData.Get(57);

            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = RawData.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = RawData.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = RawData.Get(60);
            // Bits 58 to 61 are four independent TwoStep flags, read in index order.
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = RawData.Get(61);

            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = RawData.Get(62);
            // Bit 63 is the last index that the 64-bit size check guarantees.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = RawData.Get(63);
        }
        /// <summary>
        /// Fills InjLambdaSensorsFlags with 19 booleans from the first 24 bits. Bits 19 to 23 are
        /// not read here, and bytes beyond the third are ignored.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // The plain BitArray constructor puts the lowest bit of byte 0 at index 0 and the
            // lowest bit of byte 1 at index 8. So Cil1 is bit 0 of the first byte, Cil9 is bit 0
            // of the second byte, and Left_Bank is bit 0 of the third byte.
            BitArray RawData = new BitArray(buffer.ToArray());
            // 24 bits means at least three bytes. Anything shorter throws before any cylinder flag
            // is assigned.
            if (RawData.Count < 24)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Indices 0 to 15 map one-to-one onto cylinders 1 to 16, so cylinder n is index n - 1.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = RawData[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = RawData[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = RawData[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = RawData[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = RawData[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = RawData[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = RawData[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = RawData[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = RawData[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = RawData[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = RawData[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = RawData[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = RawData[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = RawData[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = RawData[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = RawData[15];

            // The bank and exhaust flags are the three lowest bits of the third byte.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = RawData[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = RawData[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = RawData[18];
        }
        /// <summary>
        /// Decodes WstgtFlags from the first 32 bits of the reversed bit array. Indices 16 to 19
        /// and 29 to 31 are read nowhere in this method.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray RawData = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The size check precedes every assignment, so a short buffer changes no WstgtFlags
            // property.
            if (RawData.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.WstgtFlags.Enabled = RawData.Get(0);

            {
                byte[] Mode = new byte[1];
                // Three-bit Mode with bit 1 as the most significant, giving 0 to 7 before
                // TryParseEnum.
                new BitArray(new bool[] { RawData.Get(3), RawData.Get(2), RawData.Get(1) }).CopyTo(Mode, 0);
                Ajuste.Config.WstgtFlags.Mode = ((int)Mode[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);
            }

            Ajuste.Config.WstgtFlags.MinTPS_En = RawData.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = RawData.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = RawData.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = RawData.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = RawData.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = RawData.Get(9);

            {
                byte[] SystemPressure = new byte[1];
                // SystemPressure, ValveType and ValveSpeed are consecutive two-bit fields at
                // 10–11, 12–13 and 14–15, each with its lower index as the high bit.
                new BitArray(new bool[] { RawData.Get(11), RawData.Get(10) }).CopyTo(SystemPressure, 0);
                Ajuste.Config.WstgtFlags.SystemPressure = ((int)SystemPressure[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);
            }

            {
                byte[] ValveType = new byte[1];
                new BitArray(new bool[] { RawData.Get(13), RawData.Get(12) }).CopyTo(ValveType, 0);
                Ajuste.Config.WstgtFlags.ValveType = ((int)ValveType[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);
            }

            {
                byte[] ValveSpeed = new byte[1];
                new BitArray(new bool[] { RawData.Get(15), RawData.Get(14) }).CopyTo(ValveSpeed, 0);
                Ajuste.Config.WstgtFlags.ValveSpeed = ((int)ValveSpeed[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
            }

            // Bit 20 is cast directly to ControlTypeEnum, yielding 0 or 1 with no TryParseEnum
            // step.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)((RawData.Get(20)) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = RawData.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = RawData.Get(22);

            {
                byte[] ControlReaction = new byte[1];
                // Six bits, 23 to 28, listed highest index first, so bit 23 is worth 32 and bit 28
                // is worth 1. For example, only bit 24 set gives 16, and bits 23 and 28 set give
                // 33.
                new BitArray(new bool[] { RawData.Get(28), RawData.Get(27), RawData.Get(26), RawData.Get(25), RawData.Get(24), RawData.Get(23) }).CopyTo(ControlReaction, 0);
                // Kept as a plain number from 0 to 63 rather than an enum.
                Ajuste.Config.WstgtFlags.ControlReaction = ControlReaction[0];
            }
        }
        /// <summary>
        /// Fills AuxOutFlags3 from 64 bits of the reversed bit array, reading every index from 0 to
        /// 63 once. Multi-bit fields go through BitMisc.BitsToInt instead of a BitArray copied into
        /// a byte.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray RawData = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Checked before any AuxOutFlags3 property is written, so a short buffer leaves the
            // group unchanged.
            if (RawData.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = RawData[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = RawData[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = RawData[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = RawData[3];
            // Bits 4 to 6 are passed highest index first, the same listing order the CopyTo blocks
            // in the other methods use. The integer from BitsToInt then goes through TryParseEnum
            // with the current value.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new bool[] { RawData.Get(6), RawData.Get(5), RawData.Get(4) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);

            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = RawData[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = RawData[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = RawData[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = RawData[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = RawData[11];

            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = RawData[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = RawData[13];

            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = RawData[14];
            // This Wheelie_CutStages_Mode belongs to AuxOutFlags3 and comes from bits 15 and 16.
            // It is separate from Wheelie_Stages_Mode, which AuxOutFlags2 reads from its own bits
            // 30 and 31.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new bool[] { RawData.Get(16), RawData.Get(15) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);

            Ajuste.Config.AuxOutFlags3.FuelPump_En = RawData.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = RawData.Get(18);

            Ajuste.Config.AuxOutFlags3.AuxPump_En = RawData.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = RawData.Get(20);

            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = RawData.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = RawData.Get(22);

            Ajuste.Config.AuxOutFlags3.Eletro1_EN = RawData.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = RawData.Get(24);

            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = RawData.Get(25);
            // Two adjacent two-bit fields: bits 26–27 for the button mode and bits 28–29 for the
            // H-bridge mode.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new bool[] { RawData.Get(27), RawData.Get(26) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new bool[] { RawData.Get(29), RawData.Get(28) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);

            Ajuste.Config.AuxOutFlags3.LineLock_EN = RawData.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = RawData.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = RawData.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = RawData.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = RawData.Get(34);
            // Bits 35 and 36 give TwoStep_CANSource, between the LineLock flags ending at 34 and
            // the AC flags starting at 37.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new bool[] { RawData.Get(36), RawData.Get(35) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);

            Ajuste.Config.AuxOutFlags3.AC_EN = RawData.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = RawData.Get(38);

            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = RawData.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = RawData.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = RawData.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = RawData.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = RawData.Get(43);

            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = RawData.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = RawData.Get(45);
            // Bits 46 and 47 decode the changer mode. The button inversion flags for BtnA and Btn1
            // to Btn5 follow at 48 to 53, and the enable flag is at 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new bool[] { RawData.Get(47), RawData.Get(46) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = RawData.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = RawData.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = RawData.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = RawData.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = RawData.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = RawData.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = RawData.Get(54);

            Ajuste.Config.AuxOutFlags3.PitLimit_En = RawData.Get(55);
            // Bits 56 and 57 give PitLimit_SwitchMode, directly after the PitLimit enable bit at
            // 55.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new bool[] { RawData.Get(57), RawData.Get(56) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);

            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = RawData.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = RawData.Get(59);

            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = RawData.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = RawData.Get(61);

            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = RawData.Get(62);

            // Bit 63 is the final bit of the 64 that the size check requires.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = RawData.Get(63);
        }
    }
}
