/*
 * Decodes packed flag buffers into the flag groups of Ajuste.Config. Each private method turns a
 * ByteArray into a BitArray and throws InvalidOperationException if it holds too few bits. It then
 * copies single bits into boolean properties and short runs of bits into enum or byte properties
 * of one sub-object. Each method writes a different sub-object and none reads what another writes,
 * so they can run in any order. Multi-bit fields always list their source bits from the highest
 * index to the lowest.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_150 : IConverter
    {

        /// <summary>
        /// Unpacks AuxOutFlags2 from 64 bits. Every index from 0 to 63 is consumed by exactly one
        /// property, either as a single bit or as part of a 2- or 3-bit field.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // How an index maps to a byte and bit of the buffer is decided by
            // BitMisc.ToReverseBitArray, not by BitArray's own byte order; all index positions
            // below assume that helper's layout.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check runs before any assignment, so a buffer yielding fewer than 64 bits leaves
            // AuxOutFlags2 exactly as it was.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];
            byte[] auxLambdaTypeValue = new byte[1];
            // BitArray.CopyTo into a byte array puts element 0 in the least significant bit, so
            // bits[3] weighs 1, bits[2] weighs 2 and bits[1] weighs 4. For example, bits[1]=true,
            // bits[2]=false and bits[3]=true give 4+0+1 = 5, which is in the range 0 to 7.
            BitArray auxLambdaTypeBits = new BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            auxLambdaTypeBits.CopyTo(auxLambdaTypeValue, 0);
            // The raw number goes through the TryParseEnum extension, which also receives the
            // property's current value; the same pattern is used for every enum field below.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)auxLambdaTypeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType); // AuxLambda: Type  
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];
            byte[] timeBasedOutputActivationModeValue = new byte[1];
            // Two-bit field with bits[7] as the low bit. For example, bits[6]=true and
            // bits[7]=false give the value 2, and the result is always between 0 and 3.
            BitArray timeBasedOutputActivationModeBits = new BitArray(new bool[] { bits.Get(7), bits.Get(6) });
            timeBasedOutputActivationModeBits.CopyTo(timeBasedOutputActivationModeValue, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)timeBasedOutputActivationModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode); // Time-Based OUTPUT Activation Mode
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];
            byte[] mapOutputModeValue = new byte[1];
            // Same two-bit layout as above, taken from bits 12 and 13 with bits[13] as the low
            // bit.
            BitArray mapOutputModeBits = new BitArray(new bool[] { bits.Get(13), bits.Get(12) });
            mapOutputModeBits.CopyTo(mapOutputModeValue, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)mapOutputModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode); // MAP OUTPUT MODE
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];
            byte[] nitroSwitchModeValue = new byte[1];
            // Bits 18 and 19 form this mode, with bits[19] as the low bit.
            BitArray nitroSwitchModeBits = new BitArray(new bool[] { bits.Get(19), bits.Get(18) });
            nitroSwitchModeBits.CopyTo(nitroSwitchModeValue, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)nitroSwitchModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode); // NITRO Switch ON Mode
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
            byte[] wheelieStagesModeValue = new byte[1];
            // Bits 30 and 31 complete the first 32 bits; the fields that follow start at index 32.
            BitArray wheelieStagesModeBits = new BitArray(new bool[] { bits.Get(31), bits.Get(30) });
            wheelieStagesModeBits.CopyTo(wheelieStagesModeValue, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)wheelieStagesModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode); // Wheelie Stages Mode
            byte[] lambdaClosedLoopOnCutModeValue = new byte[1];
            // The mode spans bits 32 and 33. It is built the same way, with bits[33] as the low
            // bit.
            BitArray lambdaClosedLoopOnCutModeBits = new BitArray(new bool[] { bits.Get(33), bits.Get(32) });
            lambdaClosedLoopOnCutModeBits.CopyTo(lambdaClosedLoopOnCutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)lambdaClosedLoopOnCutModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode); // Lambda Closed Loop ON Cut Mode
            // bits.Get(i) and bits[i] return the same value; from this point the method reads with
            // Get, which makes no difference to the result.
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits.Get(34);
            byte[] burnoutSwitchModeValue = new byte[1];
            // Bits 35 and 36 give the burnout switch mode, with bits[36] as the low bit.
            BitArray burnoutSwitchModeBits = new BitArray(new bool[] { bits.Get(36), bits.Get(35) });
            burnoutSwitchModeBits.CopyTo(burnoutSwitchModeValue, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)burnoutSwitchModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            byte[] injBankAFuelFlowDecQttyValue = new byte[1];
            // Unlike the enum fields, this 2-bit quantity is stored as the raw byte with no
            // TryParseEnum step. For example, bits[37] and bits[38] both true give 3, the largest
            // value it can take.
            BitArray injBankAFuelFlowDecQttyBits = new BitArray(new bool[] { bits.Get(38), bits.Get(37) });
            injBankAFuelFlowDecQttyBits.CopyTo(injBankAFuelFlowDecQttyValue, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = injBankAFuelFlowDecQttyValue[0];
            byte[] injBankBFuelFlowDecQttyValue = new byte[1];
            // Same raw 2-bit decoding as bank A, but from bits 39 and 40, so the value is also
            // limited to 0 to 3.
            BitArray injBankBFuelFlowDecQttyBits = new BitArray(new bool[] { bits.Get(40), bits.Get(39) });
            injBankBFuelFlowDecQttyBits.CopyTo(injBankBFuelFlowDecQttyValue, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = injBankBFuelFlowDecQttyValue[0]; // Inj BankB: Fuel Flow Decrease Quantity
            byte[] gearChangeOutModeValue = new byte[1];
            BitArray gearChangeOutModeBits = new BitArray(new bool[] { bits.Get(42), bits.Get(41) });
            gearChangeOutModeBits.CopyTo(gearChangeOutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)gearChangeOutModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);  // Gear Change OUT Mode
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);
            byte[] gearChangeOutResetSourceValue = new byte[1];
            // Reset source is read from bits 44 and 45, with bits[45] as the low bit.
            BitArray gearChangeOutResetSourceBits = new BitArray(new bool[] { bits.Get(45), bits.Get(44) });
            gearChangeOutResetSourceBits.CopyTo(gearChangeOutResetSourceValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)gearChangeOutResetSourceValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource); // Gear Change: Reset Source  
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);
            byte[] gearChangeOutMultiOutModeValue = new byte[1];
            // Bits 48 and 49 form the multi-out mode, with bits[49] as the low bit.
            BitArray gearChangeOutMultiOutModeBits = new BitArray(new bool[] { bits.Get(49), bits.Get(48) });
            gearChangeOutMultiOutModeBits.CopyTo(gearChangeOutMultiOutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)gearChangeOutMultiOutModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);   // Gear Change: Multi-Out Mode
            // A single bit is cast straight to the enum, so the stored value is always 0 or 1 and
            // TryParseEnum is not involved.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)((bits.Get(50)) ? 1 : 0); // Gear Change: Duration Mode
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = bits.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits.Get(53);
            byte[] gearControllerStGageShifterTypeValue = new byte[1];
            // Three-bit field in which bits[56] weighs 1, bits[55] weighs 2 and bits[54] weighs 4.
            // For example, only bits[55] set gives 2.
            BitArray gearControllerStGageShifterTypeBits = new BitArray(new bool[] { bits.Get(56), bits.Get(55), bits.Get(54) });
            gearControllerStGageShifterTypeBits.CopyTo(gearControllerStGageShifterTypeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)gearControllerStGageShifterTypeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type); // Shifter Type
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);
            // Bit 63 is the last index that the length check guarantees.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);
        }

        /// <summary>
        /// Unpacks the per-cylinder, bank and exhaust lambda sensor flags into
        /// InjLambdaSensorsFlags.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // This method builds a plain BitArray instead of using BitMisc.ToReverseBitArray.
            // Index 0 is therefore the least significant bit of the first byte and index 8 is the
            // least significant bit of the second byte.
            var bits = new BitArray(buffer.ToArray());
            // With a plain BitArray, Count is eight times the byte count, so a buffer shorter than
            // two bytes is rejected before any flag is written.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Cylinders 1 to 16 take bits 0 to 15 in order. The cylinder number is always the bit
            // index plus one.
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
            // The bank and exhaust flags come from bits 16 to 18, which are the three lowest bits
            // of the third byte.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];
        }

        /// <summary>
        /// Unpacks the WstgtFlags group from at least 32 bits. Indexes 16 to 19 and 29 to 31 are
        /// not read here, so their values have no effect on the configuration.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Rejects the buffer before any assignment, so WstgtFlags stays unchanged on a short
            // input.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);
            byte[] modeValue = new byte[1];
            // Three-bit mode with bits[3] as the low bit. For example, bits[1], bits[2] and
            // bits[3] all true give 7.
            BitArray modeBits = new BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            modeBits.CopyTo(modeValue, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)modeValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode); // Wastegate Controller: Mode
            Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);
            byte[] systemPressureValue = new byte[1];
            // Two-bit field from bits 10 and 11, with bits[11] as the low bit.
            BitArray systemPressureBits = new BitArray(new bool[] { bits.Get(11), bits.Get(10) });
            systemPressureBits.CopyTo(systemPressureValue, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)systemPressureValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure); // Battery/Supply Pressure
            byte[] valveTypeValue = new byte[1];
            // Valve type comes from bits 12 and 13, with bits[13] as the low bit.
            BitArray valveTypeBits = new BitArray(new bool[] { bits.Get(13), bits.Get(12) });
            valveTypeBits.CopyTo(valveTypeValue, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)valveTypeValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType); // Valve Type
            byte[] valveSpeedValue = new byte[1];
            // Valve speed comes from bits 14 and 15, with bits[15] as the low bit.
            BitArray valveSpeedBits = new BitArray(new bool[] { bits.Get(15), bits.Get(14) });
            valveSpeedBits.CopyTo(valveSpeedValue, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valveSpeedValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed); // Valve Speed  
            // Bit 20 is cast straight to the enum, so ControlType is always 0 or 1.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)((bits.Get(20)) ? 1 : 0); // Control Type
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits.Get(22);
            byte[] controlReactionValue = new byte[1];
            // A six-bit field in which bits[28] weighs 1 and bits[23] weighs 32. It is stored as a
            // raw byte between 0 and 63. For example, bits[23] and bits[28] set give 32+1 = 33.
            BitArray controlReactionBits = new BitArray(new bool[] { bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23) });
            controlReactionBits.CopyTo(controlReactionValue, 0);
            Ajuste.Config.WstgtFlags.ControlReaction = controlReactionValue[0]; // Control Reaction
        }

        /// <summary>
        /// Unpacks AuxOutFlags3 from 64 bits and reads every index from 0 to 63. Multi-bit fields
        /// are decoded by BitMisc.BitsToInt instead of BitArray.CopyTo, with arguments in the same
        /// descending index order as the other methods.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check runs before the first assignment, so a short buffer leaves AuxOutFlags3
            // untouched.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];
            // Three bits from index 6 down to 4 are packed into one integer and then mapped to the
            // enum through TryParseEnum with the current value.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new bool[] { bits[6], bits[5], bits[4] }).TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];
            // Two-bit cut-stages mode from bits 15 and 16, listed highest index first.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new bool[] { bits[16], bits[15] }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bits[17];
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits[18];
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bits[19];
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits[20];
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits[21];
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits[22];
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits[23];
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits[24];
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits[25];
            // The two differential-control modes use neighbouring bit pairs, 26–27 and 28–29, each
            // listed highest index first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new bool[] { bits[27], bits[26] }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new bool[] { bits[29], bits[28] }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bits[30];
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits[31];
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits[32];
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits[33];
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits[34];
            // CAN source for two-step comes from bits 35 and 36.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new bool[] { bits[36], bits[35] }).TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = bits[37];
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bits[38];
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bits[39];
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bits[40];
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bits[41];
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bits[42];
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bits[43];
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bits[44];
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bits[45];
            // Adjust changer mode comes from bits 46 and 47. The inversion flags for its buttons
            // follow in bits 48 to 53, and the enable flag comes after them at 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new bool[] { bits[47], bits[46] }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits[48];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits[49];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits[50];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits[51];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits[52];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits[53];
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits[54];
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bits[55];
            // Pit limit switch mode comes from bits 56 and 57, listed highest index first.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new bool[] { bits[57], bits[56] }).TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits[58];
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits[59];
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits[60];
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits[61];
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits[62];
            // Bit 63 is the last index the length check guarantees and the final flag of this
            // group.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits[63];
        }

        /// <summary>
        /// Unpacks AuxOutFlags4. At least 64 bits are required, but only indexes 0 to 19 are read,
        /// so bits 20 to 63 do not affect the configuration.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check runs before any assignment, so a rejected buffer changes nothing.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The fast-protection mode is a two-bit field from bits 0 and 1, with bits[1] listed
            // first, as in the other multi-bit fields.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new bool[] { bits[1], bits[0] }).TryParseEnum(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode);
            Ajuste.Config.AuxOutFlags4.GPS_En = bits[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = bits[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = bits[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = bits[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = bits[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = bits[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = bits[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = bits[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = bits[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = bits[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = bits[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = bits[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = bits[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = bits[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = bits[16];
            // A single bit is cast directly to the enum, so the initialization mode is always 0 or
            // 1.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (AuxOutFlags4Type.Burnout_Initialization_ModeEnum)((bits[17]) ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bits[18];
            // Bits 18 and 19 are the last indexes this method reads.
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bits[19];
        }

        /// <summary>
        /// Unpacks TractionCtrlFlags. At least 64 bits are required, but only indexes 0 to 27 are
        /// read, so bits 28 to 63 do not affect the configuration.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check runs before any assignment, so TractionCtrlFlags stays unchanged on
            // a short buffer.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bits[0];
            // Three-bit activation mode from bits 1 to 3, listed highest index first and converted
            // through TryParseEnum.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bits[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bits[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bits[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bits[7];
            // Two-bit initialization mode from bits 8 and 9. Selection mode then takes three bits,
            // 10 to 12, directly after it.
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new bool[] { bits[9], bits[8] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new bool[] { bits[12], bits[11], bits[10] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            // Tables 1 to 6 take the inversion flags in bits 13 to 18. The up and down inputs
            // follow at 19 and 20.
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bits[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bits[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bits[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bits[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bits[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bits[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bits[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bits[20];
            // Three-bit control mode from bits 21 to 23. The actuator choices that follow take one
            // bit each.
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new bool[] { bits[23], bits[22], bits[21] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bits[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bits[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bits[26];
            // Bit 27 is the last index this method reads.
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bits[27];
        }
    }
}
