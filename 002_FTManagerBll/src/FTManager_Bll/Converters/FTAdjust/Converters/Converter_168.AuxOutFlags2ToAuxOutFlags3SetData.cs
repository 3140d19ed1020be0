/*
 * Decodes packed flag buffers into the flag groups held on Ajuste.Config. Each method turns a
 * ByteArray into a BitArray, checks that it holds enough bits, then walks the bits in index order
 * and writes each field to its property. Single bits become booleans. Runs of two, three or six
 * bits are rebuilt into a small integer, which is either stored as a byte or converted to an enum
 * through TryParseEnum with the property's current value passed alongside. Four methods build
 * their bits through BitMisc.ToReverseBitArray; InjLambdaSensorsFlags_SetData uses the plain
 * BitArray constructor instead. The methods share no state other than the Ajuste.Config object
 * they write into, and none calls another.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags2 from a 64-bit layout in which each index from 0 to 63
        /// is read exactly once. Multi-bit fields are built by listing their bits from highest
        /// index to lowest, so within a field the lowest index carries the most significant bit.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Every index below refers to the array returned here, so the whole field layout
            // depends on the bit ordering this helper produces.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check runs before any property is written, so a short buffer throws
            // without leaving AuxOutFlags2 partly updated; indices up to 63 are read, hence the
            // limit of 64.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];

            //-------------------------------
            byte[] buff_AuxLambdaType = new byte[1];
            // The BitArray constructor puts its first element at index 0, and CopyTo packs index 0
            // into the least significant bit of the byte, so bits[3] is worth 1, bits[2] worth 2
            // and bits[1] worth 4. Example: bits 1, 2, 3 = true, false, true gives 4 + 1 = 5,
            // while false, true, true gives 3; the range is 0 to 7.
            var barr_AuxLambdaType = new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            // A one-byte destination holds up to eight bits, which covers every field assembled
            // this way in the file, the widest being six bits.
            barr_AuxLambdaType.CopyTo(buff_AuxLambdaType, 0);
            // The 0 to 7 number is handed to the TryParseEnum extension on int together with the
            // property's present value, and the result replaces AuxLambdaType.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)buff_AuxLambdaType[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = (bits[4]);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];

            //-------------------------------
            byte[] buff_TimeBasedOutputActivationMode = new byte[1];
            // Two-bit field at indices 6 and 7: bits[7] is the low bit and bits[6] the high bit,
            // so bits 6, 7 = true, false gives 2, false, true gives 1; range 0 to 3.
            var barr_TimeBasedOutputActivationMode = new BitArray(new[] { bits.Get(7), bits.Get(6) });
            barr_TimeBasedOutputActivationMode.CopyTo(buff_TimeBasedOutputActivationMode, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)buff_TimeBasedOutputActivationMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = (bits[8]);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = (bits[11]);

            //-------------------------------
            byte[] buff_MapOutputMode = new byte[1];
            // Same two-bit pattern for MapOutputMode: value = 2 × bits[12] + bits[13].
            var barr_MapOutputMode = new BitArray(new[] { bits.Get(13), bits.Get(12) });
            barr_MapOutputMode.CopyTo(buff_MapOutputMode, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)buff_MapOutputMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = (bits[17]);

            //-------------------------------
            byte[] buff_NitroSwitchMode = new byte[1];
            // NitroSwitchMode = 2 × bits[18] + bits[19], range 0 to 3.
            var barr_NitroSwitchMode = new BitArray(new[] { bits.Get(19), bits.Get(18) });
            barr_NitroSwitchMode.CopyTo(buff_NitroSwitchMode, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)buff_NitroSwitchMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = (bits[20]);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = (bits[21]);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bits[22];

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bits[23];

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bits[24];

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bits[25];

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = (bits[26]);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bits[27];

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bits[28];

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bits[29];

            //-------------------------------
            byte[] buff_Wheelie_Stages_Mode = new byte[1];
            // Wheelie_Stages_Mode from indices 30 and 31; with both bits set the value is 3.
            var barr_Wheelie_Stages_Mode = new BitArray(new[] { bits.Get(31), bits.Get(30) });
            barr_Wheelie_Stages_Mode.CopyTo(buff_Wheelie_Stages_Mode, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)buff_Wheelie_Stages_Mode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            //-------------------------------
            byte[] buff_LambdaClosedLoopOnCutMode = new byte[1];
            // LambdaClosedLoopOnCutMode = 2 × bits[32] + bits[33]; this is the first field past
            // index 31, which the 64-bit check above already guarantees exists.
            var barr_LambdaClosedLoopOnCutMode = new BitArray(new[] { bits.Get(33), bits.Get(32) });
            barr_LambdaClosedLoopOnCutMode.CopyTo(buff_LambdaClosedLoopOnCutMode, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)buff_LambdaClosedLoopOnCutMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];

            //-------------------------------
            byte[] buff_BurnoutSwitchMode = new byte[1];
            // BurnoutSwitchMode spans indices 35 and 36, a pair that starts on an odd index, so
            // field boundaries in this layout do not follow byte or nibble alignment.
            var barr_BurnoutSwitchMode = new BitArray(new[] { bits.Get(36), bits.Get(35) });
            barr_BurnoutSwitchMode.CopyTo(buff_BurnoutSwitchMode, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)buff_BurnoutSwitchMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            //-------------------------------
            // Inj_BankA_FuelFlow_DecQtty
            byte[] buff_Inj_BankA_FuelFlow_DecQtty = new byte[1];
            // Unlike the mode fields, this two-bit value is stored as the raw byte, 0 to 3, with
            // no enum conversion; for example bits 37, 38 = true, true stores 3.
            var barr_Inj_BankA_FuelFlow_DecQtty = new BitArray(new[] { bits.Get(38), bits.Get(37) });
            barr_Inj_BankA_FuelFlow_DecQtty.CopyTo(buff_Inj_BankA_FuelFlow_DecQtty, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = buff_Inj_BankA_FuelFlow_DecQtty[0];

            //-------------------------------
            // Inj_BankB_FuelFlow_DecQtty
            byte[] buff_Inj_BankB_FuelFlow_DecQtty = new byte[1];
            // Same raw 0 to 3 byte for bank B, from bits[39] (worth 2) and bits[40] (worth 1).
            var barr_Inj_BankB_FuelFlow_DecQtty = new BitArray(new[] { bits.Get(40), bits.Get(39) });
            barr_Inj_BankB_FuelFlow_DecQtty.CopyTo(buff_Inj_BankB_FuelFlow_DecQtty, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = buff_Inj_BankB_FuelFlow_DecQtty[0];

            //-------------------------------
            byte[] buff_GearChangeOut_Mode = new byte[1];
            // GearChangeOut_Mode = 2 × bits[41] + bits[42].
            var barr_GearChangeOut_Mode = new BitArray(new[] { bits.Get(42), bits.Get(41) });
            barr_GearChangeOut_Mode.CopyTo(buff_GearChangeOut_Mode, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)buff_GearChangeOut_Mode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = (bits.Get(43));

            //-------------------------------
            byte[] buff_GearChangeOut_ResetSource = new byte[1];
            // GearChangeOut_ResetSource = 2 × bits[44] + bits[45].
            var barr_GearChangeOut_ResetSource = new BitArray(new[] { bits.Get(45), bits.Get(44) });
            barr_GearChangeOut_ResetSource.CopyTo(buff_GearChangeOut_ResetSource, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)buff_GearChangeOut_ResetSource[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = (bits.Get(46));

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = (bits.Get(47));

            //-------------------------------
            byte[] buff_GearChangeOut_MultiOutMode = new byte[1];
            // GearChangeOut_MultiOutMode = 2 × bits[48] + bits[49].
            var barr_GearChangeOut_MultiOutMode = new BitArray(new[] { bits.Get(49), bits.Get(48) });
            barr_GearChangeOut_MultiOutMode.CopyTo(buff_GearChangeOut_MultiOutMode, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)buff_GearChangeOut_MultiOutMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (bits.Get(50) == true ? FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive :
                FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = (bits.Get(51));

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.GearController_EN = (bits.Get(52));

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = (bits.Get(53));

            //-------------------------------
            byte[] buff_GearController_StGage_Shifter_Type = new byte[1];
            // Three-bit field at indices 54 to 56: bits[54] is worth 4, bits[55] 2 and bits[56] 1,
            // so true, true, false gives 6.
            var barr_GearController_StGage_Shifter_Type = new BitArray(new[] { bits.Get(56), bits.Get(55), bits.Get(54) });
            barr_GearController_StGage_Shifter_Type.CopyTo(buff_GearController_StGage_Shifter_Type, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)buff_GearController_StGage_Shifter_Type[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = (bits.Get(57));

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = (bits.Get(58));

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = (bits.Get(59));

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = (bits.Get(60));

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);

            //-------------------------------
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);

        }

        /// <summary>
        /// Fills Ajuste.Config.InjLambdaSensorsFlags, one boolean per bit, from a buffer read with
        /// plain BitArray numbering rather than the reversed helper used by the other methods.
        /// Index 0 is the least significant bit of the first byte, so cylinders 1 to 8 come from
        /// byte 0, lowest bit first, and cylinders 9 to 16 from byte 1.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // The BitArray(byte[]) constructor yields eight bits per byte, so Count is eight times
            // the buffer length.
            BitArray bits = new BitArray(buffer.ToArray());
            // 24 bits means at least three bytes; only indices 0 to 18 are read, so the top five
            // bits of the third byte do not affect the result, nor do any bytes beyond the third.
            if (bits.Count < 24)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Example: a first byte of 0x05 sets cylinders 1 and 3 and clears cylinders 2 and 4
            // through 8.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = (bits[0]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = (bits[1]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = (bits[2]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = (bits[3]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = (bits[4]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = (bits[5]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = (bits[6]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = (bits[7]);
            // Cylinder 9 takes the lowest bit of the second byte, bits[8].
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = (bits[8]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = (bits[9]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = (bits[10]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = (bits[11]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = (bits[12]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = (bits[13]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = (bits[14]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = (bits[15]);

            // The bank and exhaust sensors come from the three lowest bits of the third byte,
            // indices 16 to 18.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = (bits[16]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = (bits[17]);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = (bits[18]);
        }

        /// <summary>
        /// Fills Ajuste.Config.WstgtFlags from the reversed bit array; the next method decodes the
        /// same layout into Wstgt2Flags, so a layout change has to be made in both. Indices 0 to 15
        /// and 20 to 29 are read; 16 to 19, 30 and 31 are not.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Checked before the first write, so an undersized buffer throws and WstgtFlags keeps
            // all its previous values; the highest index read is 29, within the 32 required.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 alone is the enable flag; the three-bit Mode field starts right after it at
            // index 1.
            Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);
            byte[] modeValue = new byte[1];
            // Mode = 4 × bits[1] + 2 × bits[2] + bits[3], range 0 to 7; for example true, false,
            // false gives 4.
            var modeBits = new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            // CopyTo writes index 0 of modeBits, which holds bits[3], into the lowest bit of
            // modeValue[0].
            modeBits.CopyTo(modeValue, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)modeValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = (bits.Get(4));
            Ajuste.Config.WstgtFlags.MinMAP_En = (bits.Get(5));
            Ajuste.Config.WstgtFlags.BoostPlus_En = (bits.Get(6));
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = (bits.Get(7));
            Ajuste.Config.WstgtFlags.InvertOutputs = (bits.Get(8));
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = (bits.Get(9));
            byte[] systemPressureValue = new byte[1];
            // SystemPressure = 2 × bits[10] + bits[11].
            var systemPressureBits = new BitArray(new[] { bits.Get(11), bits.Get(10) });
            systemPressureBits.CopyTo(systemPressureValue, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)systemPressureValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);
            byte[] valveTypeValue = new byte[1];
            // ValveType = 2 × bits[12] + bits[13].
            var valveTypeBits = new BitArray(new[] { bits.Get(13), bits.Get(12) });
            valveTypeBits.CopyTo(valveTypeValue, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)valveTypeValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);
            byte[] valveSpeedValue = new byte[1];
            // ValveSpeed = 2 × bits[14] + bits[15].
            var valveSpeedBits = new BitArray(new[] { bits.Get(15), bits.Get(14) });
            valveSpeedBits.CopyTo(valveSpeedValue, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valveSpeedValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
            // A single bit chooses between two enum members: set selects PID, clear selects
            // Aproximacao.
            Ajuste.Config.WstgtFlags.ControlType = (bits.Get(20) == true ? FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID : FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.Aproximacao);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = (bits.Get(21));
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = (bits.Get(22));

            //-------------------------------
            byte[] controlReactionValue = new byte[1];
            // Six-bit field over indices 23 to 28 with bits[23] as the most significant bit (worth
            // 32) and bits[28] as the least (worth 1), giving 0 to 63. Example: only bits[23] and
            // bits[28] set gives 33.
            var controlReactionBits = new BitArray(new[] { bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23) });
            controlReactionBits.CopyTo(controlReactionValue, 0);
            // ControlReaction receives the number as a raw byte, with no enum conversion.
            Ajuste.Config.WstgtFlags.ControlReaction = controlReactionValue[0];

            //-------------------------------
            Ajuste.Config.WstgtFlags.ALS_En = (bits.Get(29));

        }

        /// <summary>
        /// Decodes the same bit layout as WstgtFlags_SetData into Ajuste.Config.Wstgt2Flags, field
        /// for field, with the same 32-bit length check made before any write.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // As in the first wastegate group, bit 0 is the enable flag and Mode occupies indices
            // 1 to 3, with bits[1] worth 4.
            Ajuste.Config.Wstgt2Flags.Enabled = bits.Get(0);
            byte[] modeValue = new byte[1];
            var modeBits = new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            modeBits.CopyTo(modeValue, 0);
            Ajuste.Config.Wstgt2Flags.Mode = ((int)modeValue[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.Mode);
            Ajuste.Config.Wstgt2Flags.MinTPS_En = (bits.Get(4));
            Ajuste.Config.Wstgt2Flags.MinMAP_En = (bits.Get(5));
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = (bits.Get(6));
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = (bits.Get(7));
            Ajuste.Config.Wstgt2Flags.InvertOutputs = (bits.Get(8));
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = (bits.Get(9));
            byte[] systemPressureValue = new byte[1];
            var systemPressureBits = new BitArray(new[] { bits.Get(11), bits.Get(10) });
            systemPressureBits.CopyTo(systemPressureValue, 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = ((int)systemPressureValue[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.SystemPressure);
            byte[] valveTypeValue = new byte[1];
            var valveTypeBits = new BitArray(new[] { bits.Get(13), bits.Get(12) });
            valveTypeBits.CopyTo(valveTypeValue, 0);
            Ajuste.Config.Wstgt2Flags.ValveType = ((int)valveTypeValue[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveType);
            byte[] valveSpeedValue = new byte[1];
            var valveSpeedBits = new BitArray(new[] { bits.Get(15), bits.Get(14) });
            valveSpeedBits.CopyTo(valveSpeedValue, 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = ((int)valveSpeedValue[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveSpeed);
            // ControlType here uses the enum declared under WstgtFlagsType, the same type as the
            // first wastegate, so both groups share one set of control-type values.
            Ajuste.Config.Wstgt2Flags.ControlType = (bits.Get(20) == true ? FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID : FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.Aproximacao);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = (bits.Get(21));
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = (bits.Get(22));

            //-------------------------------
            byte[] controlReactionValue = new byte[1];
            // Same six-bit ControlReaction: value = 32 × bits[23] + 16 × bits[24] + 8 × bits[25] +
            // 4 × bits[26] + 2 × bits[27] + bits[28].
            var controlReactionBits = new BitArray(new[] { bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23) });
            controlReactionBits.CopyTo(controlReactionValue, 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = controlReactionValue[0];

            //-------------------------------

            Ajuste.Config.Wstgt2Flags.ALS_En = (bits.Get(29));
        }

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags3 from a 64-bit layout that reads each index from 0 to 63
        /// exactly once. Multi-bit fields go through BitMisc.BitsToInt instead of the BitArray and
        /// CopyTo steps used elsewhere, with the arguments listed from highest index to lowest, in
        /// the same order those steps use; the three-bit GearController_SensorType takes indices 4
        /// to 6, and the two-bit modes take adjacent pairs such as 15 and 16, 26 and 27, 28 and 29,
        /// 35 and 36, 46 and 47, and 56 and 57.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            // Uses the same reversed conversion as AuxOutFlags2_SetData, so index numbering
            // matches between the two 64-bit groups.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // As in the other methods, the check precedes every write, so a short buffer throws
            // and leaves AuxOutFlags3 unchanged.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //---------------------------
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];

            //---------------------------
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];

            //---------------------------
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(bits[6], bits[5], bits[4]).TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            
            //---------------------------
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];

            //---------------------------
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];

            //---------------------------
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];

            //---------------------------
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];

            //---------------------------
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];

            //---------------------------
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];

            //---------------------------
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];

            //---------------------------
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(bits[16], bits[15]).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bits.Get(17);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits.Get(18);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bits.Get(19);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits.Get(20);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits.Get(21);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits.Get(22);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits.Get(23);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits.Get(24);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits.Get(25);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(bits[27], bits[26]).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(bits[29], bits[28]).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bits.Get(30);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits.Get(31);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits.Get(32);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits.Get(33);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits.Get(34);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(bits[36], bits[35]).TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.AC_EN = bits.Get(37);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bits.Get(38);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bits.Get(39);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bits.Get(40);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bits.Get(41);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bits.Get(42);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bits.Get(43);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bits.Get(44);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bits.Get(45);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(bits[47], bits[46]).TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits.Get(48);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits.Get(49);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits.Get(50);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits.Get(51);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits.Get(52);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits.Get(53);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits.Get(54);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bits.Get(55);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(bits[57], bits[56]).TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits.Get(58);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits.Get(59);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits.Get(60);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits.Get(61);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits.Get(62);

            //---------------------------
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits.Get(63);


        }
    }
}
