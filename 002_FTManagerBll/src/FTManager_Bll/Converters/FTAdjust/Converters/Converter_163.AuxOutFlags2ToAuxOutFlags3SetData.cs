/*
 * Decodes packed flag words from a buffer into individual settings under Ajuste.Config. Each
 * *_SetData method turns its ByteArray into a BitArray and throws if it holds too few bits. It
 * then copies single bits into bool properties and groups of adjacent bits into small numbers,
 * which become enum or byte values. Multi-bit fields list the highest bit index first in a new
 * BitArray and copy it into one byte, so the highest index becomes the least significant bit. Each
 * method writes only its own flags object and checks the size before any write, so a short buffer
 * changes nothing.
 */
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;

#pragma warning disable IDE1006

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor de mapa usado para retirar duplicidade de varíaveis de IO.
    /// 
    /// FW 1.99.5 - DATA 22/07/2019
    ///
    /// Mover os estágios de control cut de AuxOutFlags2 para AuxOutFlags3 - Pag. 64 e 65.
    /// </summary>
    public partial class Converter_163 : IConverter
    {
        /// <summary>
        /// Unpacks a 64-bit word into Ajuste.Config.AuxOutFlags2. BitMisc.ToReverseBitArray turns
        /// the buffer into bits, and its ordering decides which physical bit each index names.
        /// Every index read below, up to 63, assumes that order.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            var bits = BitMisc
                       .ToReverseBitArray(buffer.ToArray());

            // The check runs before the first property is written. A buffer too short to reach
            // index 63 throws here and leaves AuxOutFlags2 as it was, rather than failing partway
            // and leaving it half updated.
            if(bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];

            byte[] converStub1;
            
            // This is a three-bit field at indices 1 to 3. BitArray.CopyTo into a byte array puts
            // element 0 in the least significant bit, and element 0 here is index 3. The value is
            // therefore bits[3] + 2*bits[2] + 4*bits[1]. For example, bits 1 and 3 set with bit 2
            // clear gives 4 + 1 = 5.
            var stub1Bits = new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            stub1Bits.CopyTo(converStub1 = new byte[1], 0);
            // The byte is widened to int and passed to TryParseEnum together with the property's
            // current value. That extension decides how a number is mapped onto the enum.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)converStub1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];

            byte[] conversTub2;
            
            // Two-bit fields follow the same pattern, with the higher index as the low bit. With
            // bits[7] set and bits[6] clear the result is 1, and with both set it is 3.
            var stub2Bits = new BitArray(new[] { bits.Get(7), bits.Get(6) });
            stub2Bits.CopyTo(conversTub2 = new byte[1], 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)conversTub2[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];

            byte[] conversTub3;
            
            var stub3Bits = new BitArray(new[] { bits.Get(13), bits.Get(12) });
            stub3Bits.CopyTo(conversTub3 = new byte[1], 0);
            // MapOutputMode sits at indices 12 and 13, between the TimeBasedOutput enables and the
            // MapOutput enables.
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)conversTub3[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];

            byte[] conversTub4;

            var stub4Bits = new BitArray(new[] { bits.Get(19), bits.Get(18) });
            stub4Bits.CopyTo(conversTub4 = new byte[1], 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)conversTub4[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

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

            byte[] conversTub5;

            var stub5Bits = new BitArray(new[] { bits.Get(31), bits.Get(30) });
            stub5Bits.CopyTo(conversTub5 = new byte[1], 0);
            // Wheelie_Stages_Mode closes the block of wheelie retard and cut flags at indices 22
            // to 31.
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)conversTub5[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            byte[] conversTub6;

            var stub6Bits = new BitArray(new[] { bits.Get(33), bits.Get(32) });
            stub6Bits.CopyTo(conversTub6 = new byte[1], 0);
            // LambdaClosedLoopOnCutMode is read from indices 32 and 33, the first two bits past
            // the 32-bit midpoint of the word.
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)conversTub6[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];

            byte[] conversTub4a;

            var stub4aBits = new BitArray(new[] { bits.Get(36), bits.Get(35) });
            stub4aBits.CopyTo(conversTub4a = new byte[1], 0);
            // BurnoutSwitchMode uses the same two-bit assembly as NitroSwitchMode but sits at
            // indices 35 and 36.
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)conversTub4a[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            byte[] conversTub7;

            var stub7Bits = new BitArray(new[] { bits.Get(38), bits.Get(37) });
            stub7Bits.CopyTo(conversTub7 = new byte[1], 0);
            // This value is stored as a raw number, not an enum. bits[38] is worth 1 and bits[37]
            // is worth 2, so the result is always 0 to 3; for example, only bits[37] set gives 2.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = conversTub7[0];

            byte[] conversTub8;

            var stub8Bits = new BitArray(new[] { bits.Get(40), bits.Get(39) });
            stub8Bits.CopyTo(conversTub8 = new byte[1], 0);
            // This is the same raw 0 to 3 count for bank B, taken from indices 39 and 40 with
            // bits[40] as the low bit.
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = conversTub8[0];

            byte[] conversTubG2;

            var stubG2_9Bits = new BitArray(new[] { bits.Get(42), bits.Get(41) });
            stubG2_9Bits.CopyTo(conversTubG2 = new byte[1], 0);
            // GearChangeOut_Mode, GearChangeOut_ResetSource and GearChangeOut_MultiOutMode are
            // two-bit fields at 41-42, 44-45 and 48-49. Each uses the higher index as the low bit,
            // and single-bit flags sit between them.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)conversTubG2[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);

            byte[] convesTubG3;

            var stubG3Bits = new BitArray(new[] { bits.Get(45), bits.Get(44) });
            stubG3Bits.CopyTo(convesTubG3 = new byte[1], 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)convesTubG3[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);

            byte[] conversTubG4;

            var stubG4Bits = new BitArray(new[] { bits.Get(49), bits.Get(48) });
            stubG4Bits.CopyTo(conversTubG4 = new byte[1], 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)conversTubG4[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // One bit becomes the enum through a direct cast, without TryParseEnum. A set bit
            // gives underlying value 1 and a clear bit gives 0.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (GearChangeOutDurationModeEnum)(bits.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = bits.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits.Get(53);

            byte[] convertG5Sub01;
            
            // This is a three-bit shifter type at indices 54 to 56. bits[56] is worth 1, bits[55]
            // is worth 2 and bits[54] is worth 4, so the number ranges from 0 to 7 before
            // TryParseEnum.
            var stubG501Bits = new BitArray(new[] { bits.Get(56), bits.Get(55), bits.Get(54) });
            stubG501Bits.CopyTo(convertG5Sub01 = new byte[1], 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)convertG5Sub01[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);
            // Index 63 is the highest position the size check guarantees, so this is the last read
            // in the word.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);

        }

        /// <summary>
        /// Unpacks the lambda-sensor assignment word into InjLambdaSensorsFlags, one bool per bit.
        /// Unlike the other methods, it builds a plain BitArray. Index 0 is therefore the least
        /// significant bit of the first byte, and index 8 is the least significant bit of the
        /// second byte.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            var bits = new BitArray(buffer.ToArray());
            // A plain BitArray has eight bits per byte, so this check needs at least three bytes.
            // A two-byte buffer gives 16 bits and throws before any sensor flag changes.
            if (bits.Count < 24)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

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
            // Indices 16 to 18 are the low three bits of the third byte. They hold the bank and
            // exhaust sensors rather than a cylinder.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];

        }

        /// <summary>
        /// Unpacks a 32-bit wastegate word into WstgtFlags. It uses the same reversed bit order and
        /// highest-index-first field assembly as AuxOutFlags2_SetData. Wstgt2Flags_SetData decodes
        /// the same positions into the same properties for the second wastegate.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc
                .ToReverseBitArray(buffer.ToArray());

            // The highest index read is 29, which lies inside the 32 bits required here. A shorter
            // buffer throws before Enabled is set.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);

            byte[] convertStub0;

            // Mode occupies indices 1 to 3, with bits[3] as the low bit. If only bits[1] is set,
            // the value is 4.
            var stub0bits = new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            stub0bits.CopyTo(convertStub0 = new byte[1], 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)convertStub0[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);


            Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);

            byte[] convertStub1;
            
            // SystemPressure, ValveType and ValveSpeed are consecutive two-bit fields at 10-11,
            // 12-13 and 14-15. Each takes the higher index as its low bit and is parsed with the
            // property's current value passed along.
            var stub1bits = new BitArray(new[] { bits.Get(11), bits.Get(10) });
            stub1bits.CopyTo(convertStub1 = new byte[1], 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)convertStub1[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);

            byte[] convertStub2;
            
            var stub2bits = new BitArray(new[] { bits.Get(13), bits.Get(12) });
            stub2bits.CopyTo(convertStub2 = new byte[1], 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)convertStub2[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);

            byte[] convertStub3;
            
            var stub3Bits = new BitArray(new[] { bits.Get(15), bits.Get(14) });
            stub3Bits.CopyTo(convertStub3 = new byte[1], 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)convertStub3[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);


            // ControlType comes from index 20 alone and is cast straight to ControlTypeEnum: 1
            // when the bit is set and 0 when it is clear.
            Ajuste.Config.WstgtFlags.ControlType = (ControlTypeEnum)(bits.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits.Get(22);

            byte[] convertStub4;
            
            // ControlReaction is a six-bit field at indices 23 to 28. bits[28] is worth 1 and each
            // lower index doubles the weight, up to bits[23] at 32, so the result is 0 to 63. For
            // example, bits 23 and 28 set give 32 + 1 = 33.
            var stub4Bits =
                new BitArray(new[] {
                    bits.Get(28), bits.Get(27), bits.Get(26),
                    bits.Get(25), bits.Get(24), bits.Get(23) });
            stub4Bits.CopyTo(convertStub4 = new byte[1], 0);
            // The byte is assigned as is, with no enum parsing, so any value from 0 to 63 reaches
            // the configuration.
            Ajuste.Config.WstgtFlags.ControlReaction = convertStub4[0];

            Ajuste.Config.WstgtFlags.ALS_En = bits.Get(29);
        }

        /// <summary>
        /// Decodes the second wastegate word with exactly the layout of WstgtFlags_SetData, but
        /// writes Wstgt2Flags. ControlTypeEnum is shared with the first wastegate through the
        /// static import of WstgtFlagsType.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            var bits = BitMisc
                .ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = bits.Get(0);

            byte[] convertStub0;


            // Mode again takes indices 1 to 3 with bits[3] as the low bit. Both wastegate objects
            // therefore get the same number from the same bits.
            var stub0bits = new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            stub0bits.CopyTo(convertStub0 = new byte[1], 0);
            Ajuste.Config.Wstgt2Flags.Mode = ((int)convertStub0[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.Mode);


            Ajuste.Config.Wstgt2Flags.MinTPS_En = bits.Get(4);
            Ajuste.Config.Wstgt2Flags.MinMAP_En = bits.Get(5);
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = bits.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = bits.Get(8);
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = bits.Get(9);

            byte[] convertStub1;

            var stub1bits = new BitArray(new[] { bits.Get(11), bits.Get(10) });
            stub1bits.CopyTo(convertStub1 = new byte[1], 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = ((int)convertStub1[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.SystemPressure);

            byte[] convertStub2;

            var stub2bits = new BitArray(new[] { bits.Get(13), bits.Get(12) });
            stub2bits.CopyTo(convertStub2 = new byte[1], 0);
            Ajuste.Config.Wstgt2Flags.ValveType = ((int)convertStub2[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveType);

            byte[] convertStub3;

            var stub3Bits = new BitArray(new[] { bits.Get(15), bits.Get(14) });
            stub3Bits.CopyTo(convertStub3 = new byte[1], 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = ((int)convertStub3[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveSpeed);


            // This is the same single-bit cast as the first wastegate: bit 20 set gives
            // ControlTypeEnum value 1.
            Ajuste.Config.Wstgt2Flags.ControlType = (ControlTypeEnum)(bits.Get(20) ? 1 : 0);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = bits.Get(22);

            byte[] convertStub4;

            // This is the same six-bit assembly as the first wastegate: bits[28] is worth 1,
            // bits[23] is worth 32, and the range is 0 to 63.
            var stub4Bits =
                new BitArray(new[] {
                    bits.Get(28), bits.Get(27), bits.Get(26),
                    bits.Get(25), bits.Get(24), bits.Get(23) });
            stub4Bits.CopyTo(convertStub4 = new byte[1], 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = convertStub4[0];

            Ajuste.Config.Wstgt2Flags.ALS_En = bits.Get(29);
        }

        /// <summary>
        /// Unpacks the 64-bit AuxOutFlags3 word using the reversed bit order of the other words.
        /// Multi-bit fields here go through BitMisc.BitsToInt instead of BitArray.CopyTo. They are
        /// still listed highest index first, as in the CopyTo fields, but BitsToInt sets the weight
        /// of each position.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {

            var bits = BitMisc
                .ToReverseBitArray(buffer.ToArray());

            // Index 63 is read last, so fewer than 64 bits throws before any AuxOutFlags3 property
            // is touched.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Index 0 holds the TransbreakPulse output inversion. This sits next to the
            // TransbreakPulse enable and input flags at AuxOutFlags2 indices 62 and 63.
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];

            // The three-bit sensor type spans indices 4 to 6, passed in the order 6, 5, 4. The
            // resulting int is then given to TryParseEnum with the current value.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new[] { bits.Get(6), bits.Get(5), bits.Get(4) })
                                                                          .TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);

            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];

            // Wheelie_CutStages_Mode is read from indices 15 and 16 here. The separate
            // Wheelie_Stages_Mode in AuxOutFlags2 comes from indices 30 and 31.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new[] { bits.Get(16), bits.Get(15) })
                                                                          .TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);

            Ajuste.Config.AuxOutFlags3.FuelPump_En = bits.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bits.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits.Get(25);

            // DiffCtrl_BtnMode and DiffCtrl_HBridgeMode are adjacent two-bit fields at 26-27 and
            // 28-29. Each passes its higher index first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new[] { bits.Get(27), bits.Get(26) })
                                                                   .TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);

            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new[] { bits.Get(29), bits.Get(28) })
                                                                     .TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);

            Ajuste.Config.AuxOutFlags3.LineLock_EN = bits.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits.Get(34);

            // TwoStep_CANSource takes indices 35 and 36, between the LineLock flags and the AC
            // flags.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new[] { bits.Get(36), bits.Get(35) })
                                                                  .TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);

            Ajuste.Config.AuxOutFlags3.AC_EN = bits.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bits.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bits.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bits.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bits.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bits.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bits.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bits.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bits.Get(45);

            // Adjust_Changer_Mode comes from indices 46 and 47. Its button inversions and enable
            // follow at 48 to 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new[] { bits.Get(47), bits.Get(46) })
                                                                    .TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bits.Get(55);

            // PitLimit_SwitchMode reads indices 56 and 57, immediately after the PitLimit enable
            // at 55.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new[] { bits.Get(57), bits.Get(56) })
                                                                     .TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);

            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits.Get(62);
            // Index 63 ends the word, at the limit the size check allows.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits.Get(63);

        }


    }
}
