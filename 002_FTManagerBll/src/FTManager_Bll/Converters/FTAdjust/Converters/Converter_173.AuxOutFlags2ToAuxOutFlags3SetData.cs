/*
 * Decodes packed flag blocks from a byte buffer into the boolean, enum and small numeric settings
 * held in this.Ajuste.Config, with one private method per block. Each method turns the buffer into
 * a BitArray and throws InvalidOperationException when it has fewer bits than the block needs.
 * That check runs before any assignment, so a short buffer leaves that block's settings unchanged.
 * Single flags are read by index. Multi-bit fields are built from their bits listed highest index
 * first, then either passed through TryParseEnum along with the property's current value or stored
 * as plain numbers.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_173 : IConverter
    {

        /// <summary>
        /// Decodes a 64-bit block into AuxOutFlags2. Single flags and 2- or 3-bit fields are laid
        /// out one after another, up to index 63.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Every index below counts in the order that BitMisc.ToReverseBitArray produces.
            // Building the array with the plain BitArray constructor, as
            // InjLambdaSensorsFlags_SetData does, would move every field to a different position.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Indices 0 to 63 are all read below, so anything shorter would fail partway through.
            // Checking first means nothing is assigned before the throw.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];

            // BitArray.CopyTo puts element 0 in the least significant bit of the byte. Listing
            // bits 3, 2, 1 therefore makes bit 1 worth 4, bit 2 worth 2 and bit 3 worth 1, giving
            // values 0 to 7. Example: only bit 1 set gives the array {false, false, true}, so
            // tmp[0] is 4.
            var tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(3),
                bits.Get(2),
                bits.Get(1)
            }).CopyTo(tmp, 0);
            // TryParseEnum receives the decoded number together with the property's current value,
            // and whatever it returns becomes the new AuxLambdaType.
            this.Ajuste.Config.AuxOutFlags2.AuxLambdaType = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            this.Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
            this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];

            // A two-bit field in bits 6 and 7, where bit 6 is the high bit, so the range is 0 to
            // 3. Example: bit 6 set and bit 7 clear gives {false, true}, which is 2.
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(7),
                bits.Get(6)
            }).CopyTo(tmp, 0);

            this.Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
            this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
            this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
            this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];

            // MapOutputMode sits in bits 12 and 13, with bit 12 as the high bit, using the same
            // packing as the fields above.
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(13),
                bits.Get(12)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.AuxOutFlags2.MapOutputMode = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.AuxOutFlags2.MapOutputMode);
            this.Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
            this.Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
            this.Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
            this.Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];

            // NitroSwitchMode is taken from bits 18 and 19, with bit 18 worth 2.
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(19),
                bits.Get(18)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            this.Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bits[20];
            this.Ajuste.Config.AuxOutFlags2.MapOutputInverted = bits[21];
            this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bits[22];
            this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bits[23];
            this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bits[24];
            this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bits[25];
            this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bits[26];
            this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bits[27];
            this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bits[28];
            this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bits[29];

            // Wheelie_Stages_Mode closes the first 32 bits. The next field starts a new pair at
            // bits 32 and 33.
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(31),
                bits.Get(30)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(33),
                bits.Get(32)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];

            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(36),
                bits.Get(35)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            // Bits 37 and 38 go into Inj_BankA_FuelFlow_DecQtty as a raw number from 0 to 3. It is
            // not passed through TryParseEnum, so any of the four values is stored unchanged.
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(38),
                bits.Get(37)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = tmp[0];

            // Bank B uses the next pair, bits 39 and 40, and is stored as a raw 0 to 3 value in
            // the same way.
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(40),
                bits.Get(39)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = tmp[0];

            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(42),
                bits.Get(41)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            // From here on bits.Get(i) is used instead of the indexer. Both read the same element.
            this.Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);

            // GearChangeOut_ResetSource comes from bits 44 and 45, with bit 44 as the high bit.
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(45),
                bits.Get(44)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);
            this.Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);

            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(49),
                bits.Get(48)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // A single bit is cast straight to the enum: false becomes 0 and true becomes 1. No
            // TryParseEnum call is involved.
            this.Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)(bits.Get(50)
                ? 1
                : 0);
            this.Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);
            this.Ajuste.Config.AuxOutFlags2.GearController_EN = bits.Get(52);
            this.Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits.Get(53);

            // A three-bit field in bits 54 to 56, with bit 54 worth 4, so values run from 0 to 7.
            // Example: bits 54 and 56 set gives {true, false, true}, which is 5.
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(56),
                bits.Get(55),
                bits.Get(54)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            // Bits 57 to 63 are plain flags and fill out the 64 bits required by the check.
            this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits.Get(57);
            this.Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits.Get(58);
            this.Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits.Get(59);
            this.Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits.Get(60);
            this.Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);
            this.Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);
            this.Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);
        }

        /// <summary>
        /// Decodes the lambda sensor selection. Each cylinder, bank and exhaust position has its
        /// own bit, and there are no multi-bit fields.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // The plain constructor is used here, not the reversed one. Bit i is bit (i % 8) of
            // byte i / 8, counting from the least significant bit. Example: a first byte of 0x05
            // sets Cil1 and Cil3.
            BitArray bits = new BitArray(buffer.ToArray());

            // With this constructor each byte gives 8 bits, so at least 3 bytes are required, even
            // though only bits 0 to 18 are assigned below.
            if (bits.Count < 24)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bits[0];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bits[1];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bits[2];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bits[3];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bits[4];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bits[5];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bits[6];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bits[7];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bits[8];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bits[9];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bits[10];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bits[11];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bits[12];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bits[13];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bits[14];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bits[15];
            // Bits 16 to 18 follow the sixteen per-cylinder flags and select the left bank, the
            // right bank and the exhaust sensor.
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];
            this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];
        }

        /// <summary>
        /// Decodes a 32-bit block into WstgtFlags, using the reversed bit order and the same field
        /// packing as AuxOutFlags2_SetData.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The highest index read below is 29, and the block is rejected unless it has at least
            // 32 bits.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);
            // Mode is a three-bit field in bits 1 to 3, with bit 1 worth 4, so values run from 0
            // to 7 before TryParseEnum.
            byte[] tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(3),
                bits.Get(2),
                bits.Get(1)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.WstgtFlags.Mode = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.WstgtFlags.Mode);
            this.Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);
            this.Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);
            this.Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);
            this.Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);
            this.Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);
            this.Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);
            // SystemPressure, ValveType and ValveSpeed are consecutive two-bit fields at bits
            // 10-11, 12-13 and 14-15. In each pair the lower index is the high bit.
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(11),
                bits.Get(10)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.WstgtFlags.SystemPressure = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.WstgtFlags.SystemPressure);
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(13),
                bits.Get(12)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.WstgtFlags.ValveType = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.WstgtFlags.ValveType);
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(15),
                bits.Get(14)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.WstgtFlags.ValveSpeed = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.WstgtFlags.ValveSpeed);
            // ControlType is one bit cast directly to the enum as 0 or 1, without TryParseEnum.
            this.Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)(bits.Get(20) ? 1 : 0);
            this.Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits.Get(21);
            this.Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits.Get(22);
            // A six-bit field in bits 23 to 28. Bit 28 is worth 1 and bit 23 is worth 32, so
            // ControlReaction ranges from 0 to 63 and is stored as a raw byte. Example: bits 27
            // and 28 set gives {true, true, false, false, false, false}, which is 3.
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(28),
                bits.Get(27),
                bits.Get(26),
                bits.Get(25),
                bits.Get(24),
                bits.Get(23)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.WstgtFlags.ControlReaction = tmp[0];
            this.Ajuste.Config.WstgtFlags.ALS_En = bits.Get(29);
        }

        /// <summary>
        /// Reads the same bit positions as WstgtFlags_SetData but writes into Wstgt2Flags. Changing
        /// a position in one method does not change it in the other.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // This uses the same 32-bit minimum as the first wastegate block.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.Wstgt2Flags.Enabled = bits.Get(0);
            // Mode is three bits at positions 1 to 3, with bit 1 as the most significant.
            byte[] tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(3),
                bits.Get(2),
                bits.Get(1)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.Wstgt2Flags.Mode = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.Wstgt2Flags.Mode);
            this.Ajuste.Config.Wstgt2Flags.MinTPS_En = bits.Get(4);
            this.Ajuste.Config.Wstgt2Flags.MinMAP_En = bits.Get(5);
            this.Ajuste.Config.Wstgt2Flags.BoostPlus_En = bits.Get(6);
            this.Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = bits.Get(7);
            this.Ajuste.Config.Wstgt2Flags.InvertOutputs = bits.Get(8);
            this.Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = bits.Get(9);
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(11),
                bits.Get(10)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.Wstgt2Flags.SystemPressure = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.Wstgt2Flags.SystemPressure);
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(13),
                bits.Get(12)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.Wstgt2Flags.ValveType = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.Wstgt2Flags.ValveType);
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(15),
                bits.Get(14)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.Wstgt2Flags.ValveSpeed = Util.Extensions.TryParseEnum(
                tmp[0],
                this.Ajuste.Config.Wstgt2Flags.ValveSpeed);
            // The cast uses WstgtFlagsType.ControlTypeEnum even though the target is Wstgt2Flags.
            // Bit 20 gives 0 or 1.
            this.Ajuste.Config.Wstgt2Flags.ControlType = (WstgtFlagsType.ControlTypeEnum)(bits.Get(20) ? 1 : 0);
            this.Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = bits.Get(21);
            this.Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = bits.Get(22);
            // ControlReaction is again six bits, 23 to 28, with bit 28 as the least significant,
            // giving values 0 to 63.
            tmp = new byte[1];
            new BitArray(new[]
            {
                bits.Get(28),
                bits.Get(27),
                bits.Get(26),
                bits.Get(25),
                bits.Get(24),
                bits.Get(23)
            }).CopyTo(tmp, 0);
            this.Ajuste.Config.Wstgt2Flags.ControlReaction = tmp[0];
            this.Ajuste.Config.Wstgt2Flags.ALS_En = bits.Get(29);
        }

        /// <summary>
        /// Decodes a 64-bit block into AuxOutFlags3. Its multi-bit fields go through
        /// BitMisc.BitsToInt and the TryParseEnum extension instead of the byte copy used above.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Indices up to 63 are read, so the block must have at least 64 bits. The check runs
            // before any property is set.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];
            this.Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];
            this.Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];
            this.Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];
            // The bits are listed highest index first, as in the byte-copy fields. The integer
            // that BitsToInt builds from them is passed, together with the current
            // GearController_SensorType, to TryParseEnum.
            this.Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new[]
            {
                bits.Get(6),
                bits.Get(5),
                bits.Get(4)
            }).TryParseEnum(
                this.Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            this.Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];
            this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];
            this.Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];
            this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];
            this.Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];
            this.Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];
            this.Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];
            this.Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];
            // Wheelie_CutStages_Mode comes from bits 15 and 16, listed with bit 16 first.
            this.Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new[]
            {
                bits.Get(16),
                bits.Get(15)
            }).TryParseEnum(
                this.Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            // Bits 17 to 25 are independent enable and invert flags for the pumps, the RPM-based
            // output, the Eletro outputs and differential control.
            this.Ajuste.Config.AuxOutFlags3.FuelPump_En = bits.Get(17);
            this.Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits.Get(18);
            this.Ajuste.Config.AuxOutFlags3.AuxPump_En = bits.Get(19);
            this.Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits.Get(20);
            this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits.Get(21);
            this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits.Get(22);
            this.Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits.Get(23);
            this.Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits.Get(24);
            this.Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits.Get(25);
            // DiffCtrl_BtnMode and DiffCtrl_HBridgeMode are adjacent two-bit fields at bits 26-27
            // and 28-29.
            this.Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new[]
            {
                bits.Get(27),
                bits.Get(26)
            }).TryParseEnum(
                this.Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            this.Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new[]
            {
                bits.Get(29),
                bits.Get(28)
            }).TryParseEnum(
                this.Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            // The line lock flags span bits 30 to 34 and cross the boundary between the first and
            // second 32 bits.
            this.Ajuste.Config.AuxOutFlags3.LineLock_EN = bits.Get(30);
            this.Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits.Get(31);
            this.Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits.Get(32);
            this.Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits.Get(33);
            this.Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits.Get(34);
            // TwoStep_CANSource is read from bits 35 and 36 and decoded the same way as the other
            // two-bit fields.
            this.Ajuste.Config.AuxOutFlags3.TwoStep_CANSource =
                BitMisc.BitsToInt(new[]
                {
                    bits.Get(36),
                    bits.Get(35)
                }).TryParseEnum(
                    this.Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            this.Ajuste.Config.AuxOutFlags3.AC_EN = bits.Get(37);
            this.Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bits.Get(38);
            this.Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bits.Get(39);
            this.Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bits.Get(40);
            this.Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bits.Get(41);
            this.Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bits.Get(42);
            this.Ajuste.Config.AuxOutFlags3.AC_InvertInput = bits.Get(43);
            this.Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bits.Get(44);
            this.Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bits.Get(45);
            // Adjust_Changer_Mode is at bits 46 and 47. The button invert flags for A and 1 to 5
            // follow at bits 48 to 53, then the enable flag at bit 54.
            this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new[]
            {
                bits.Get(47),
                bits.Get(46)
            }).TryParseEnum(
                this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits.Get(48);
            this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits.Get(49);
            this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits.Get(50);
            this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits.Get(51);
            this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits.Get(52);
            this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits.Get(53);
            this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits.Get(54);
            this.Ajuste.Config.AuxOutFlags3.PitLimit_En = bits.Get(55);
            // PitLimit_SwitchMode takes bits 56 and 57, directly after the PitLimit_En flag at bit
            // 55.
            this.Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new[]
            {
                bits.Get(57),
                bits.Get(56)
            }).TryParseEnum(
                this.Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            this.Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits.Get(58);
            // Bits 59 to 63 are the last single flags in the block. Bit 63 is the highest index
            // the 64-bit check protects.
            this.Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits.Get(59);
            this.Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits.Get(60);
            this.Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits.Get(61);
            this.Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits.Get(62);
            this.Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits.Get(63);
        }
    }
}
