/*
 * Unpacks four packed flag blocks from raw configuration buffers into the Ajuste.Config settings
 * object: auxiliary-output flags 2 and 3, per-cylinder lambda-sensor flags and wastegate flags.
 * Each private method turns its buffer into a BitArray and throws InvalidOperationException if it
 * holds fewer bits than the block needs. It then copies single bits into boolean properties and
 * assembles runs of two to six bits into small integers, which become enum values or raw byte
 * fields. Three methods go through ToReverseBitArray, while InjLambdaSensorsFlags_SetData uses the
 * plain BitArray byte constructor, so bit numbering is not the same across them. Each method
 * writes only its own group under Ajuste.Config, so none depends on another having run first.
 */
using FTManager_Bll.FTAdjust;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_156 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags2 from a 64-bit block, reading indices 0 through 63 in
        /// order with no gaps. Single bits go straight to boolean properties. Multi-bit fields are
        /// rebuilt through a temporary BitArray and one-byte array, then either converted with
        /// TryParseEnum or stored as plain numbers.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            BitArray bitArray;

            // Every index used below refers to the array returned here, not to the raw byte order
            // of the buffer.
            bitArray = buffer.ToArray().ToReverseBitArray();

            // The length check runs before any property is assigned, so a short buffer leaves
            // AuxOutFlags2 unchanged. Bits past index 63 in a longer buffer are ignored.
            if (bitArray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled    = (bitArray[0]);

            // BitArray.CopyTo puts the first bool into the lowest bit of the byte, so listing bit
            // 3 first makes bit 1 the most significant. For example, bit1 = 1, bit2 = 0, bit3 = 1
            // gives 1·1 + 0·2 + 1·4 = 5. Every multi-bit field in this file is assembled in this
            // same reversed order.
            var AuxLambdaType_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(3), bitArray.Get(2), bitArray.Get(1)
            }).CopyTo(AuxLambdaType_bytes, 0);

            // The int goes to TryParseEnum together with the property's current value as the
            // second argument. The three-bit field spans 0 to 7.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)AuxLambdaType_bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN       = (bitArray[4]);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN          = (bitArray[5]);

            // This two-bit field uses bit 6 as the high bit and bit 7 as the low bit, giving
            // values 0 to 3. For example, bit6 = 1 and bit7 = 0 yields 2.
            var TimeBasedOutputActivationMode_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(7), bitArray.Get(6)
            }).CopyTo(TimeBasedOutputActivationMode_bytes, 0);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)TimeBasedOutputActivationMode_bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);


            // Four independent enables occupy bits 8 to 11, between the two-bit fields at 6–7 and
            // 12–13.
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN         = (bitArray[8]);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN         = (bitArray[9]);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN  = (bitArray[10]);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN       = (bitArray[11]);
            

            var MapOutputMode_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(13), bitArray.Get(12)
            }).CopyTo(MapOutputMode_bytes, 0);

            // Bit 12 is the high bit of this field and bit 13 the low bit.
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)MapOutputMode_bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);


            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN                = (bitArray[14]);
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN                = (bitArray[15]);
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN             = (bitArray[16]);
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS         = (bitArray[17]);

            var NitroSwitchMode_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(19), bitArray.Get(18)
            }).CopyTo(NitroSwitchMode_bytes, 0);

            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)NitroSwitchMode_bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN            = (bitArray[20]);
            Ajuste.Config.AuxOutFlags2.MapOutputInverted               = (bitArray[21]);
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN          = (bitArray[22]);
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = (bitArray[23]);
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN   = (bitArray[24]);
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN  = (bitArray[25]);
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = (bitArray[26]);
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = (bitArray[27]);
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = (bitArray[28]);
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = (bitArray[29]);

            var Wheelie_Stages_Mode_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(31), bitArray.Get(30)
            }).CopyTo(Wheelie_Stages_Mode_bytes, 0);

            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)Wheelie_Stages_Mode_bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            // Bits 32 and 33 are the first reads beyond index 31, so the 64-entry length check
            // above is what keeps this and later indexing in range.
            var LambdaClosedLoopOnCutModerBytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(33), bitArray.Get(32)
            }).CopyTo(LambdaClosedLoopOnCutModerBytes, 0);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)LambdaClosedLoopOnCutModerBytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = (bitArray[34]);

            var BurnoutSwitchMode_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(36), bitArray.Get(35)
            }).CopyTo(BurnoutSwitchMode_bytes, 0);

            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)BurnoutSwitchMode_bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            // This field is assembled like the enum fields but is stored as a plain number from 0
            // to 3, with no TryParseEnum conversion.
            var Inj_BankA_FuelFlow_DecQtty_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(38), bitArray.Get(37)
            }).CopyTo(Inj_BankA_FuelFlow_DecQtty_bytes, 0);

            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = Inj_BankA_FuelFlow_DecQtty_bytes[0];

            // Same two-bit raw number as bank A, taken from bits 39 (high) and 40 (low).
            var Inj_BankB_FuelFlow_DecQtty_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(40), bitArray.Get(39)
            }).CopyTo(Inj_BankB_FuelFlow_DecQtty_bytes, 0);

            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = Inj_BankB_FuelFlow_DecQtty_bytes[0];

            var GearChangeOut_Mode_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(42), bitArray.Get(41)
            }).CopyTo(GearChangeOut_Mode_bytes, 0);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)GearChangeOut_Mode_bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            // Bit 43 sits between the two-bit fields at 41–42 and 44–45.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bitArray.Get(43);

            var GearChangeOut_ResetSource_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(45), bitArray.Get(44)
            }).CopyTo(GearChangeOut_ResetSource_bytes, 0);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)GearChangeOut_ResetSource_bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V    = (bitArray.Get(46));
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V  = (bitArray.Get(47));

            var GearChangeOut_MultiOutMode_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(49), bitArray.Get(48)
            }).CopyTo(GearChangeOut_MultiOutMode_bytes, 0);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)GearChangeOut_MultiOutMode_bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // Converts this single bit by direct cast rather than TryParseEnum: a set bit becomes
            // enum value 1 and a clear bit becomes 0.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (GearChangeOutDurationModeEnum)(bitArray.Get(50) == true ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = (bitArray.Get(51));
            Ajuste.Config.AuxOutFlags2.GearController_EN           = (bitArray.Get(52));
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN    = (bitArray.Get(53));

            // The second three-bit field in this block, with bit 54 as the most significant. For
            // example, bits 54,55,56 = 0,1,1 gives 1 + 2 = 3.
            var GearController_StGage_Shifter_Type_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(56), bitArray.Get(55), bitArray.Get(54)
            }).CopyTo(GearController_StGage_Shifter_Type_bytes, 0);

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)GearController_StGage_Shifter_Type_bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv    = (bitArray.Get(57));
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput            = (bitArray.Get(58));
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput         = (bitArray.Get(59));
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput         = (bitArray.Get(60));
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN               = (bitArray.Get(61));
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En                    = (bitArray.Get(62));
            // Bit 63 is the last index the length check guarantees.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput           = (bitArray.Get(63));
        }

        /// <summary>
        /// Fills Ajuste.Config.InjLambdaSensorsFlags with one boolean per bit. It uses the BitArray
        /// byte constructor directly rather than ToReverseBitArray, so numbering follows that
        /// constructor's convention.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray;

            // With this constructor, index 0 is the least significant bit of the first byte, and
            // index 8 is the least significant bit of the second byte.
            bitArray = new BitArray(buffer.ToArray());

            // At least 24 bits, that is three bytes, are required even though only indices 0 to 18
            // are read below. A shorter buffer throws before any flag is changed.
            if (bitArray.Count < 24) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Sixteen per-cylinder flags fill the first two bytes, indices 0 to 15, one cylinder
            // per bit.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bitArray[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bitArray[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bitArray[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bitArray[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bitArray[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bitArray[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bitArray[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bitArray[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bitArray[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bitArray[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bitArray[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bitArray[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bitArray[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bitArray[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bitArray[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bitArray[15];


            // The three bank/exhaust flags come from the low three bits of the third byte, indices
            // 16 to 18.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank  = bitArray[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bitArray[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust    = bitArray[18];
        }


        /// <summary>
        /// Fills Ajuste.Config.WstgtFlags from a 32-bit block. It mixes single-bit booleans, small
        /// enum fields, a one-bit enum cast and a six-bit raw number. Indices 16 to 19 and 29 to 31
        /// are not read.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray;

            // Uses the same ToReverseBitArray path as the AuxOutFlags methods, so each index below
            // counts in that array's order.
            bitArray = buffer.ToArray().ToReverseBitArray();

            // Throws before any wastegate property is assigned if fewer than 32 bits are present.
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bitArray.Get(0);

            // Three-bit mode with bit 1 as the high bit. For example, bits 1,2,3 = 0,1,0 gives 2.
            var mode_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(3), bitArray.Get(2), bitArray.Get(1)
            }).CopyTo(mode_bytes, 0);

            Ajuste.Config.WstgtFlags.Mode = ((int)mode_bytes[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En           = bitArray.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En           = bitArray.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En        = bitArray.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bitArray.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs       = bitArray.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En   = bitArray.Get(9);

            // Three consecutive two-bit enum fields follow, at bits 10–11, 12–13 and 14–15, each
            // with the lower index as its high bit.
            var SystemPressure_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(11), bitArray.Get(10)
            }).CopyTo(SystemPressure_bytes, 0);

            Ajuste.Config.WstgtFlags.SystemPressure = ((int)SystemPressure_bytes[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);

            var ValveType_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(13), bitArray.Get(12)
            }).CopyTo(ValveType_bytes, 0);

            Ajuste.Config.WstgtFlags.ValveType = ((int)ValveType_bytes[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);

            var ValveSpeed_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(15), bitArray.Get(14)
            }).CopyTo(ValveSpeed_bytes, 0);

            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)ValveSpeed_bytes[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);


            // As with GearChangeOut_DurationMode, a set bit casts to enum value 1 and a clear bit
            // to 0, bypassing TryParseEnum.
            Ajuste.Config.WstgtFlags.ControlType = (ControlTypeEnum)(bitArray.Get(20) == true ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bitArray.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bitArray.Get(22);

            // Six bits, 23 to 28, are packed with bit 23 as the most significant, so the result
            // ranges from 0 to 63. For example, only bits 23 and 28 set gives 32 + 1 = 33.
            var ControlReaction_bytes = new byte[1];
            new BitArray(new bool[] {
                bitArray.Get(28), bitArray.Get(27), bitArray.Get(26), bitArray.Get(25), bitArray.Get(24), bitArray.Get(23)
            }).CopyTo(ControlReaction_bytes, 0);

            // Stored as a raw number with no enum conversion, so any value from 0 to 63 passes
            // through.
            Ajuste.Config.WstgtFlags.ControlReaction = ControlReaction_bytes[0];

        }


        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags3 from a 64-bit block covering indices 0 to 63 with no
        /// gaps. Multi-bit fields are built with BitMisc.BitsToInt instead of the BitArray/CopyTo
        /// idiom used elsewhere in this file. Each result is then passed to TryParseEnum.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray bitArray;

            // Indices below are positions in the array returned here, as in AuxOutFlags2_SetData.
            bitArray = buffer.ToArray().ToReverseBitArray();

            // A buffer shorter than 64 bits throws before any AuxOutFlags3 property is touched.
            if (bitArray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput         = bitArray[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput                 = bitArray[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput                  = bitArray[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En           = bitArray[3];
            // Three bits, 4 to 6, are passed to BitsToInt with the highest index first, the same
            // listing order the CopyTo-based fields use. The property's current value goes to
            // TryParseEnum as its second argument.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = 
                BitMisc.BitsToInt(new bool[] { bitArray[6], bitArray[5], bitArray[4] }).TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled                   = bitArray[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On        = bitArray[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On            = bitArray[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv       = bitArray[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput              = bitArray[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN          = bitArray[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En                  = bitArray[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput                  = bitArray[14];
            // Two-bit field from bits 15 and 16, listed highest index first.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = 
                BitMisc.BitsToInt(new bool[] { bitArray[16], bitArray[15] }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            // From here on, single bits are read with Get instead of the indexer, which returns
            // the same value.
            Ajuste.Config.AuxOutFlags3.FuelPump_En                          = bitArray.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput                 = bitArray.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En                           = bitArray.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput                  = bitArray.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En                       = bitArray.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput              = bitArray.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN                           = bitArray.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN                           = bitArray.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN                          = bitArray.Get(25);
            // Two adjacent two-bit fields follow, at bits 26–27 and 28–29.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = 
                BitMisc.BitsToInt(new bool[] { bitArray[27], bitArray[26] }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = 
                BitMisc.BitsToInt(new bool[] { bitArray[29], bitArray[28] }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN                          = bitArray.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout                     = bitArray.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep                     = bitArray.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep                   = bitArray.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN                = bitArray.Get(34);
            // Two-bit field at bits 35–36, placed between the line-lock flags ending at 34 and the
            // AC flags starting at 37.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource                    =
                BitMisc.BitsToInt(new bool[] { bitArray[36], bitArray[35] }).TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN                                = bitArray.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput                      = bitArray.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput                = bitArray.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput                 = bitArray.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput                    = bitArray.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput                  = bitArray.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput                       = bitArray.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En               = bitArray.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En                    = bitArray.Get(45);
            // Two-bit field at bits 46–47. It is followed by six button-inversion flags and an
            // enable at bits 48 to 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode             = 
                BitMisc.BitsToInt(new bool[] { bitArray[47], bitArray[46] }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv              = bitArray.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv              = bitArray.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv              = bitArray.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv              = bitArray.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv              = bitArray.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv              = bitArray.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En                    = bitArray.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En                          = bitArray.Get(55);
            // Two-bit field at bits 56–57, the last multi-bit field in this block.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode                  =
                BitMisc.BitsToInt(new bool[] { bitArray[57], bitArray[56] }).TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput                 = bitArray.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En                     = bitArray.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput            = bitArray.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En                = bitArray.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En             = bitArray.Get(62);
            // Bit 63 is the highest index the length check guarantees.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput                 = bitArray.Get(63);
        }
    }
}
