/*
 * Decodes fixed-layout flag buffers into the settings held by Ajuste.Config. Each private SetData
 * method turns its ByteArray into a BitArray, rejects a buffer with fewer bits than its layout
 * needs, and copies single bits straight into boolean properties. Multi-bit fields are gathered
 * into a small bool array listed from the highest index down and packed into one byte through
 * BitArray.CopyTo, or passed to BitMisc.BitsToInt. That number is then either stored raw or handed
 * to TryParseEnum together with the property's current value. Each method writes only properties
 * of its own Config member.
 */
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust;

#pragma warning disable CS0675

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {
        /// <summary>
        /// Reads a 64-bit layout that consumes every index from 0 to 63, so inserting or moving one
        /// field shifts the meaning of every field after it.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Every index used below refers to the array returned by BitMisc.ToReverseBitArray,
            // not to the order the plain BitArray(byte[]) constructor would give.
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Only a lower bound is checked. A longer buffer passes and its bits beyond index 63
            // are ignored, while a shorter one throws before any property is assigned, leaving the
            // whole config unchanged.
            if (data.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = data[0];

            // BitArray.CopyTo puts element 0 into the lowest bit of the byte, so listing indexes
            // in descending order makes data[1] the most significant bit. For example, data[1]=1,
            // data[2]=0, data[3]=1 gives 4+0+1 = 5, and the field ranges from 0 to 7.
            byte[] auxLambdaTypeValue = new byte[1];
            BitArray auxLambdaTypeBits = new BitArray(new bool[] { data.Get(3), data.Get(2), data.Get(1) });
            auxLambdaTypeBits.CopyTo(auxLambdaTypeValue, 0);
            // The property's current value goes to TryParseEnum as its second argument, so what
            // happens for a byte that matches no enum member is decided by that extension, not
            // here.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = auxLambdaTypeValue[0].TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            // Bits 4 and 5 sit between two multi-bit fields and are read on their own.
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = data[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = data[5];

            // Two-bit field using the same packing: data[6] is the high bit and data[7] the low
            // bit. For example, data[6]=1 and data[7]=0 gives 2, within the range 0 to 3.
            byte[] timeBasedOutputActivationModeValue = new byte[1];
            BitArray timeBasedOutputActivationModeBits = new BitArray(new bool[] { data.Get(7), data.Get(6) });
            timeBasedOutputActivationModeBits.CopyTo(timeBasedOutputActivationModeValue, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = timeBasedOutputActivationModeValue[0].TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            // Bits 8 to 11 are independent enable flags, one per input.
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = data[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = data[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = data[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = data[11];

            // data[12] is the high bit and data[13] the low bit of the map output mode.
            byte[] mapOutputModeValue = new byte[1];
            BitArray mapOutputModeBits = new BitArray(new bool[] { data.Get(13), data.Get(12) });
            mapOutputModeBits.CopyTo(mapOutputModeValue, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = mapOutputModeValue[0].TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(Ajuste.Config.AuxOutFlags2.MapOutputMode);

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = data[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = data[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = data[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = data[17];

            // data[18] is the high bit and data[19] the low bit. Both set gives 3.
            byte[] nitroSwitchModeValue = new byte[1];
            BitArray nitroSwitchModeBits = new BitArray(new bool[] { data.Get(19), data.Get(18) });
            nitroSwitchModeBits.CopyTo(nitroSwitchModeValue, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = nitroSwitchModeValue[0].TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = data[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = data[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = data[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = data[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = data[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = data[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = data[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = data[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = data[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = data[29];

            // Bits 30 and 31 close the first 32-bit half, with data[30] as the high bit.
            byte[] wheelieStagesModeValue = new byte[1];
            BitArray wheelieStagesModeBits = new BitArray(new bool[] { data.Get(31), data.Get(30) });
            wheelieStagesModeBits.CopyTo(wheelieStagesModeValue, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = wheelieStagesModeValue[0].TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            // This field starts the second half at bits 32 and 33, with data[32] as the high bit.
            byte[] lambdaClosedLoopOnCutModeValue = new byte[1];
            BitArray lambdaClosedLoopOnCutModeBits = new BitArray(new bool[] { data.Get(33), data.Get(32) });
            lambdaClosedLoopOnCutModeBits.CopyTo(lambdaClosedLoopOnCutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = lambdaClosedLoopOnCutModeValue[0].TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = data[34];

            // data[35] is the high bit and data[36] the low bit.
            byte[] burnoutSwitchModeValue = new byte[1];
            BitArray burnoutSwitchModeBits = new BitArray(new bool[] { data.Get(36), data.Get(35) });
            burnoutSwitchModeBits.CopyTo(burnoutSwitchModeValue, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = burnoutSwitchModeValue[0].TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            // Unlike its neighbours, this two-bit quantity is stored as the raw byte without enum
            // parsing, so all four patterns 0 to 3 are accepted as they are.
            byte[] injBankAFuelFlowDecQttyValue = new byte[1];
            BitArray injBankAFuelFlowDecQttyBits = new BitArray(new bool[] { data.Get(38), data.Get(37) });
            injBankAFuelFlowDecQttyBits.CopyTo(injBankAFuelFlowDecQttyValue, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = injBankAFuelFlowDecQttyValue[0];

            // Same raw two-bit storage for bank B, taken from bits 39 (high) and 40 (low). For
            // example, both set gives 3.
            byte[] injBankBFuelFlowDecQttyValue = new byte[1];
            BitArray injBankBFuelFlowDecQttyBits = new BitArray(new bool[] { data.Get(40), data.Get(39) });
            injBankBFuelFlowDecQttyBits.CopyTo(injBankBFuelFlowDecQttyValue, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = injBankBFuelFlowDecQttyValue[0];
           
            // data[41] is the high bit and data[42] the low bit of the gear change output mode.
            byte[] gearChangeOutModeValue = new byte[1];
            BitArray gearChangeOutModeBits = new BitArray(new bool[] { data.Get(42), data.Get(41) });
            gearChangeOutModeBits.CopyTo(gearChangeOutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = gearChangeOutModeValue[0].TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = data.Get(43);

            // data[44] is the high bit and data[45] the low bit of the reset source.
            byte[] gearChangeOutResetSourceValue = new byte[1];
            BitArray gearChangeOutResetSourceBits = new BitArray(new bool[] { data.Get(45), data.Get(44) });
            gearChangeOutResetSourceBits.CopyTo(gearChangeOutResetSourceValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = gearChangeOutResetSourceValue[0].TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = data.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = data.Get(47);

            // data[48] is the high bit and data[49] the low bit.
            byte[] gearChangeOutMultiOutModeValue = new byte[1];
            BitArray gearChangeOutMultiOutModeBits = new BitArray(new bool[] { data.Get(49), data.Get(48) });
            gearChangeOutMultiOutModeBits.CopyTo(gearChangeOutMultiOutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = gearChangeOutMultiOutModeValue[0].TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // A single-bit mode is cast straight from 0 or 1 instead of going through
            // TryParseEnum, so the bit's value becomes the enum's numeric value unchecked.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)(data.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = data.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = data.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = data.Get(53);

            byte[] gearControllerStGageShifterTypeValue = new byte[1];
            // Three-bit field: data[54] becomes bit 2, data[55] bit 1 and data[56] bit 0. For
            // example, only data[54] set gives 4.
            BitArray gearControllerStGageShifterTypeBits = new BitArray(new bool[] { data.Get(56), data.Get(55), data.Get(54) });
            gearControllerStGageShifterTypeBits.CopyTo(gearControllerStGageShifterTypeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = gearControllerStGageShifterTypeValue[0].TryParseEnum<AuxOutFlags2Type.StGageShifterTypeEnum>(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = data.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = data.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = data.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = data.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = data.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = data.Get(62);
            // Bit 63 is the last index the 64-bit check guarantees.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = data.Get(63);
        }

        /// <summary>
        /// Unlike the other methods, this one builds the BitArray straight from the bytes. Index 0
        /// is therefore the least significant bit of the first byte and index 8 the least
        /// significant bit of the second.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            BitArray data = new BitArray(buffer.ToArray());
            // The constructor yields 8 bits per byte, so this check requires at least three bytes:
            // a two-byte buffer gives 16 bits and throws, while three bytes give 24 and pass.
            if (data.Count < 24) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 0 to 15 map in order to the per-cylinder flags, cylinder n taking index n-1.
            // For example, bit 3 of the second byte is index 11, which is cylinder 12.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = data[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = data[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = data[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = data[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = data[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = data[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = data[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = data[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = data[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = data[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = data[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = data[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = data[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = data[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = data[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = data[15];
            // The bank and exhaust flags take the three lowest bits of the third byte. Its bits 19
            // to 23 are required by the size check but are not read.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = data[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank= data[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = data[18];
        }
        /// <summary>
        /// 32-bit layout with gaps: indexes 16 to 19 and 30 to 31 are never read, so their values
        /// have no effect on the result.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());
            // As in the other methods, only a minimum length is enforced; extra bits beyond index
            // 31 are ignored.
            if (data.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = data.Get(0);
            
            byte[] modeValue = new byte[1];
            // Three-bit mode: data[1] is the most significant bit and data[3] the least. For
            // example, data[1]=0, data[2]=1, data[3]=1 gives 3.
            BitArray modeBits = new BitArray(new bool[] { data.Get(3), data.Get(2), data.Get(1) });
            modeBits.CopyTo(modeValue, 0);
            Ajuste.Config.WstgtFlags.Mode = modeValue[0].TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En = data.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = data.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = data.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = data.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = data.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = data.Get(9);

            byte[] systemPressureValue = new byte[1];
            // data[10] is the high bit and data[11] the low bit of the system pressure.
            BitArray systemPressureBits = new BitArray(new bool[] { data.Get(11), data.Get(10) });
            systemPressureBits.CopyTo(systemPressureValue, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = systemPressureValue[0].TryParseEnum<WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.WstgtFlags.SystemPressure);

            byte[] valveTypeValue = new byte[1];
            // Valve type comes from bits 12 (high) and 13 (low).
            BitArray valveTypeBits = new BitArray(new bool[] { data.Get(13), data.Get(12) });
            valveTypeBits.CopyTo(valveTypeValue, 0);
            Ajuste.Config.WstgtFlags.ValveType = valveTypeValue[0].TryParseEnum<WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.WstgtFlags.ValveType);

            byte[] valveSpeedValue = new byte[1];
            // Valve speed comes from bits 14 (high) and 15 (low). Decoding then jumps to index 20,
            // skipping 16 to 19.
            BitArray valveSpeedBits = new BitArray(new bool[] { data.Get(15), data.Get(14) });
            valveSpeedBits.CopyTo(valveSpeedValue, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = valveSpeedValue[0].TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.WstgtFlags.ValveSpeed);

            // Cast directly from the single bit rather than parsed, as in the gear change duration
            // mode.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)(data.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = data.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = data.Get(22);

            byte[] controlReactionValue = new byte[1];
            // Six-bit value: data[23] becomes bit 5 and data[28] bit 0, giving a range of 0 to 63.
            // For example, only data[23] set gives 32, and only data[28] set gives 1.
            BitArray controlReactionBits = new BitArray(new bool[] { data.Get(28), data.Get(27), data.Get(26), data.Get(25), 
                                                            data.Get(24), data.Get(23)});                    
            controlReactionBits.CopyTo(controlReactionValue, 0);
            // Stored as the raw byte with no enum check; the two unused high bits of the byte stay
            // zero because the BitArray has only six elements.
            Ajuste.Config.WstgtFlags.ControlReaction = controlReactionValue[0];

            // Bit 29 is the last index read, so bits 30 and 31 are ignored.
            Ajuste.Config.WstgtFlags.ALS_En = data.Get(29);
        }
        /// <summary>
        /// The body matches WstgtFlags_SetData apart from the target object, including the enum
        /// types from WstgtFlagsType. The same buffer therefore decodes to the same values in both.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (data.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = data.Get(0);
            
            byte[] modeValue = new byte[1];
            BitArray modeBits = new BitArray(new bool[] { data.Get(3), data.Get(2), data.Get(1) });
            modeBits.CopyTo(modeValue, 0);
            // Mode uses data[1] as the high bit and data[3] as the low bit, as in the first
            // wastegate block.
            Ajuste.Config.Wstgt2Flags.Mode = modeValue[0].TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.Wstgt2Flags.Mode);

            Ajuste.Config.Wstgt2Flags.MinTPS_En = data.Get(4);
            Ajuste.Config.Wstgt2Flags.MinMAP_En = data.Get(5);
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = data.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = data.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = data.Get(8);
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = data.Get(9);

            byte[] systemPressureValue = new byte[1];
            BitArray systemPressureBits = new BitArray(new bool[] { data.Get(11), data.Get(10) });
            systemPressureBits.CopyTo(systemPressureValue, 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = systemPressureValue[0].TryParseEnum<WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.Wstgt2Flags.SystemPressure);

            byte[] valveTypeValue = new byte[1];
            BitArray valveTypeBits = new BitArray(new bool[] { data.Get(13), data.Get(12) });
            valveTypeBits.CopyTo(valveTypeValue, 0);
            Ajuste.Config.Wstgt2Flags.ValveType = valveTypeValue[0].TryParseEnum<WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.Wstgt2Flags.ValveType);

            byte[] valveSpeedValue = new byte[1];
            BitArray valveSpeedBits = new BitArray(new bool[] { data.Get(15), data.Get(14) });
            valveSpeedBits.CopyTo(valveSpeedValue, 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = valveSpeedValue[0].TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.Wstgt2Flags.ValveSpeed);

            // As in the first block, indexes 16 to 19 are skipped before this bit.
            Ajuste.Config.Wstgt2Flags.ControlType = (WstgtFlagsType.ControlTypeEnum)(data.Get(20) ? 1 : 0);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = data.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = data.Get(22);

            byte[] controlReactionValue = new byte[1];
            // Same six-bit packing as the first block: data[23] is bit 5 and data[28] is bit 0,
            // giving 0 to 63, stored raw.
            BitArray controlReactionBits = new BitArray(new bool[] { data.Get(28), data.Get(27), data.Get(26), data.Get(25), 
                                                            data.Get(24), data.Get(23)});                    
            controlReactionBits.CopyTo(controlReactionValue, 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = controlReactionValue[0];

            // Bit 29 is the last one read; bits 30 and 31 are ignored.
            Ajuste.Config.Wstgt2Flags.ALS_En = data.Get(29);
        }
        /// <summary>
        /// 64-bit layout that reads every index from 0 to 63. Multi-bit fields here go through
        /// BitMisc.BitsToInt rather than BitArray.CopyTo. Their bool arrays still list the highest
        /// index first, as in the byte-packing fields above.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Only a lower bound is checked, so a short buffer throws before any AuxOutFlags3
            // property changes.
            if (data.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = data[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = data[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = data[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = data[3];

            // Three-bit sensor type from indexes 6, 5 and 4 in that array order. The int and the
            // property's current value are passed to Extensions.TryParseEnum.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType =
                Extensions.TryParseEnum
                (BitMisc.BitsToInt(new bool[] { data.Get(6), data.Get(5), data.Get(4) }),
                Ajuste.Config.AuxOutFlags3.GearController_SensorType);

            // Bits 7 to 14 are independent flags that follow the three-bit sensor type.
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled  = data[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On  = data[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On  = data[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv  = data[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput  = data[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN  = data[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En  = data[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput  = data[14];

            // Two-bit mode from bits 15 and 16; the flags that follow resume at index 17.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode =
                Extensions.TryParseEnum
                (BitMisc.BitsToInt(new bool[] { data.Get(16), data.Get(15) }),
                Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);

            Ajuste.Config.AuxOutFlags3.FuelPump_En = data.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = data.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = data.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = data.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = data.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = data.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = data.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = data.Get(24);
            // Bit 25 enables the feature whose two-bit modes occupy bits 26 to 29 below.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = data.Get(25);

            // Button mode from bits 26 and 27, listed with index 27 first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = 
                Extensions.TryParseEnum
                (BitMisc.BitsToInt(new bool[] { data.Get(27), data.Get(26) }),
                Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);

            // H-bridge mode from bits 28 and 29, which directly follow the button mode.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode =
                Extensions.TryParseEnum
                (BitMisc.BitsToInt(new bool[] { data.Get(29), data.Get(28) }),
                Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);

            // Bits 30 to 34 span the boundary between the first and second 32-bit halves.
            Ajuste.Config.AuxOutFlags3.LineLock_EN = data.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = data.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = data.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = data.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = data.Get(34);

            // Two-bit source from bits 35 and 36.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource =
                Extensions.TryParseEnum
                (BitMisc.BitsToInt(new bool[] { data.Get(36), data.Get(35) }),
                Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);

            Ajuste.Config.AuxOutFlags3.AC_EN = data.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = data.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = data.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = data.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = data.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = data.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = data.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = data.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = data.Get(45);

            // Two-bit mode from bits 46 and 47, followed by six inversion flags and an enable flag
            // at bits 48 to 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode =
                Extensions.TryParseEnum
                (BitMisc.BitsToInt(new bool[] { data.Get(47), data.Get(46) }),
                Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = data.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = data.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = data.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = data.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = data.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = data.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = data.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = data.Get(55);
            
            // Two-bit switch mode from bits 56 and 57, passed to TryParseEnum with the current
            // value like the other multi-bit fields.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = 
                Extensions.TryParseEnum
                (BitMisc.BitsToInt(new bool[] { data.Get(57), data.Get(56) }),
                Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);

            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = data.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = data.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = data.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = data.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = data.Get(62);
            // Bit 63 is the last index covered by the 64-bit check, so this layout has no spare
            // bits.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = data.Get(63);
        }
    }
}
