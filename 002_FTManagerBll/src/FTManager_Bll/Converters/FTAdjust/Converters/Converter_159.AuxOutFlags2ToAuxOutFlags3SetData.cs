/*
 * Unpacks bit-packed flag buffers into the AuxOutFlags2, InjLambdaSensorsFlags, WstgtFlags and
 * AuxOutFlags3 sections of Ajuste.Config. Each method turns the buffer's bytes into a bit array
 * and throws InvalidOperationException when it holds too few bits. It then assigns single bits to
 * boolean flags and short runs of bits to enum or numeric fields. Multi-bit fields are rebuilt by
 * listing their bits from highest index to lowest and packing them into one number. Each method
 * writes a different config section and shares nothing else, so they can run in any order.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_159 : IConverter
    {
        /// <summary>
        /// Sets output flags data
        /// </summary>
        /// <param name="buffer">Data buffer</param>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Bit positions below refer to the array built by ToReverseBitArray from the buffer
            // bytes, not to raw byte offsets; WstgtFlags_SetData and AuxOutFlags3_SetData use the
            // same conversion, so their indices are read the same way.
            var bits = buffer.ToArray().ToReverseBitArray();

            // The 64-bit minimum matches the highest index read, 63. The check runs before any
            // assignment, so a short buffer throws and leaves AuxOutFlags2 unchanged, while extra
            // bits in a longer buffer are ignored.
            if (bits.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];
            var outNumber1 = new byte[1];
            // AuxLambdaType is a three-bit field at indices 1 to 3. Bit 3 is listed first, so it
            // becomes index 0 of the new BitArray, and CopyTo puts index 0 in the least
            // significant bit of the byte. Bit 3 therefore weighs 1, bit 2 weighs 2 and bit 1
            // weighs 4, so bits 1 and 3 set with bit 2 clear give 5.
            var bytes1 = new BitArray(new[]
                {bits.Get(3), bits.Get(2), bits.Get(1)});
            bytes1.CopyTo(outNumber1, 0);
            // The raw number, 0 to 7 here, is cast to int and handed to TryParseEnum together with
            // the property's current value; TryParseEnum decides how the number maps onto the
            // enum.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)outNumber1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];
            var outNumber2 = new byte[1];
            // Two-bit fields follow the same pattern, with the higher index as the low bit: bit 6
            // set and bit 7 clear give 2, and the range is 0 to 3.
            var bytes2 = new BitArray(new[]
                {bits.Get(7), bits.Get(6)});
            bytes2.CopyTo(outNumber2, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)outNumber2[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];
            var outNumber3 = new byte[1];
            var bytes3 = new BitArray(new[]
                {bits.Get(13), bits.Get(12)});
            bytes3.CopyTo(outNumber3, 0);
            // MapOutputMode uses bits 12 and 13, and NitroSwitchMode below uses 18 and 19, each
            // with the higher index weighing 1.
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)outNumber3[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];
            var outNumber4 = new byte[1];
            var bytes4 = new BitArray(new[]
                {bits.Get(19), bits.Get(18)});
            bytes4.CopyTo(outNumber4, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)outNumber4[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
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
            var outNumber5 = new byte[1];
            var bytes5 = new BitArray(new[]
                {bits.Get(31), bits.Get(30)});
            bytes5.CopyTo(outNumber5, 0);
            // Wheelie_Stages_Mode fills bits 30 and 31, so LambdaClosedLoopOnCutMode at 32 and 33
            // is the first field in the upper half of the 64 bits.
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)outNumber5[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            var outNumber6 = new byte[1];
            var bytes6 = new BitArray(new[]
                {bits.Get(33), bits.Get(32)});
            bytes6.CopyTo(outNumber6, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)outNumber6[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];
            var outNumber7 = new byte[1];
            var bytes7 = new BitArray(new[]
                {bits.Get(36), bits.Get(35)});
            bytes7.CopyTo(outNumber7, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)outNumber7[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            var outNumber8 = new byte[1];
            var bytes8 = new BitArray(new[]
                {bits.Get(38), bits.Get(37)});
            bytes8.CopyTo(outNumber8, 0);
            // Unlike its neighbours, this two-bit value is stored as the raw byte, 0 to 3, with no
            // enum conversion; Inj_BankB_FuelFlow_DecQtty below does the same with bits 39 and 40.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = outNumber8[0];
            var outNumber9 = new byte[1];
            var bytes9 = new BitArray(new[]
                {bits.Get(40), bits.Get(39)});
            bytes9.CopyTo(outNumber9, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = outNumber9[0];

            var outNumber10 = new byte[1];
            var bytes10 = new BitArray(new[]
                {bits.Get(42), bits.Get(41)});
            bytes10.CopyTo(outNumber10, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)outNumber10[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            // From here on single flags are read with bits.Get, which returns the same value as
            // the indexer used above.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);
            var outNumber11 = new byte[1];
            var bytes11 = new BitArray(new[]
                {bits.Get(45), bits.Get(44)});
            bytes11.CopyTo(outNumber11, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)outNumber11[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);
            var outNumber12 = new byte[1];
            var bytes12 = new BitArray(new[]
                {bits.Get(49), bits.Get(48)});
            bytes12.CopyTo(outNumber12, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)outNumber12[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // A single bit picks enum value 0 or 1 by a direct cast, without going through
            // TryParseEnum.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)(bits.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = bits.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits.Get(53);
            var outNumber13 = new byte[1];
            var bytes13 = new BitArray(new[]
                {bits.Get(56), bits.Get(55), bits.Get(54)});
            bytes13.CopyTo(outNumber13, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)outNumber13[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);
            // Bit 63 is the last bit the length check guarantees.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);
        }

        /// <summary>
        /// Sets Injecter Sensor flags
        /// </summary>
        /// <param name="buffer">Data buffer</param>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // Unlike the other three methods, this one builds the BitArray straight from the
            // bytes. Index 0 is therefore the least significant bit of the first byte, so the
            // sixteen cylinder flags fill the first two bytes and the bank and exhaust flags are
            // the three lowest bits of the third byte. Because Count is eight times the byte
            // count, the length check in practice needs at least three bytes.
            var bits = new BitArray(buffer.ToArray());

            // Two bytes give the 16 cylinder flags, and the bank and exhaust flags need a third
            // byte, so fewer than 19 bits are rejected before any flag is assigned.
            if (bits.Count < 19)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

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
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];
        }

        /// <summary>
        /// Sets WstgtFlags flags
        /// </summary>
        /// <param name="buffer">Data buffer</param>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            // This uses the same ToReverseBitArray conversion as AuxOutFlags2_SetData. The check
            // below requires 32 bits, although the highest index this method reads is 28.
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);
            var outWstgtFlagsMode = new byte[1];
            var bytes = new BitArray(new[]
                {bits.Get(3), bits.Get(2), bits.Get(1)});
            bytes.CopyTo(outWstgtFlagsMode, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)outWstgtFlagsMode[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);
            var outSystemPressure = new byte[1];
            var bytes2 = new BitArray(new[]
                {bits.Get(11), bits.Get(10)});
            bytes2.CopyTo(outSystemPressure, 0);
            // SystemPressure, ValveType and ValveSpeed are consecutive two-bit fields at 10–11,
            // 12–13 and 14–15, each read with its higher index as the low bit.
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)outSystemPressure[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);
            var outValveType = new byte[1];
            var bytes3 = new BitArray(new[]
                {bits.Get(13), bits.Get(12)});
            bytes3.CopyTo(outValveType, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)outValveType[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);
            var outValveSpeed = new byte[1];
            var bytes4 = new BitArray(new[]
                {bits.Get(15), bits.Get(14)});
            bytes4.CopyTo(outValveSpeed, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)outValveSpeed[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
            // Reading resumes at bit 20, so bits 16 to 19 are not assigned by this method.
            // ControlType gets enum value 0 or 1 by a direct cast.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)(bits.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits.Get(22);
            var outControlReaction = new byte[1];
            var bytes5 = new BitArray(new[]
                {bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23)});
            bytes5.CopyTo(outControlReaction, 0);
            // The byte is stored as is, with no enum conversion.
            Ajuste.Config.WstgtFlags.ControlReaction = outControlReaction[0];
        }

        /// <summary>
        /// Sets output flags data
        /// </summary>
        /// <param name="buffer">Data buffer</param>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            // This uses the same conversion and 64-bit minimum as AuxOutFlags2_SetData, and all 64
            // indices are assigned. As there, the check runs before any AuxOutFlags3 field
            // changes.
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];
            // Multi-bit fields here go through BitsToInt instead of the BitArray and CopyTo steps.
            // The bits are still listed from the highest index down, and the resulting int goes to
            // TryParseEnum with the current value.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = new[] { bits.Get(6), bits.Get(5), bits.Get(4) }.BitsToInt()
                .TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];
            // Wheelie_CutStages_Mode is a two-bit field at 15 and 16. The same two-bit form
            // repeats for DiffCtrl_BtnMode, DiffCtrl_HBridgeMode, TwoStep_CANSource,
            // Adjust_Changer_Mode and PitLimit_SwitchMode.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = new[] { bits.Get(16), bits.Get(15) }.BitsToInt()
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
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = new[] { bits.Get(27), bits.Get(26) }.BitsToInt()
                .TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = new[] { bits.Get(29), bits.Get(28) }.BitsToInt()
                .TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bits.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits.Get(34);
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = new[] { bits.Get(36), bits.Get(35) }.BitsToInt()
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
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = new[] { bits.Get(47), bits.Get(46) }.BitsToInt()
                .TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            // Six inversion flags for the adjust-changer buttons sit at 48 to 53 in the order A,
            // 1, 2, 3, 4, 5, and the enable flag follows at 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bits.Get(55);
            // PitLimit_SwitchMode takes bits 56 and 57, with 57 as the low bit, right after the
            // PitLimit_En flag at 55.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = new[] { bits.Get(57), bits.Get(56) }.BitsToInt()
                .TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits.Get(62);
            // Bit 63 is the final bit the length check guarantees.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits.Get(63);
        }

    }
}
