/*
 * Decodes packed flag buffers into the boolean, enum and small-integer properties of the flag
 * groups under Ajuste.Config: AuxOutFlags2, InjLambdaSensorsFlags, WstgtFlags, Wstgt2Flags and
 * AuxOutFlags3. Each method turns its buffer into a BitArray and checks the bit count, throwing
 * InvalidOperationException before any property is written if the count is too small. It then
 * copies single bits straight into flags and packs runs of adjacent bits into integers. Those
 * integers go to Extensions.TryParseEnum together with the property's current value, or are stored
 * raw. The two wastegate methods read the same bit layout into different targets.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using static FTManager_Bll.Util.BitMisc;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_166 : IConverter
    {

        /// <summary>
        /// Unpacks AUX output flags 2 from the bits returned by BitMisc.ToReverseBitArray into
        /// Ajuste.Config.AuxOutFlags2. Every bit index used below, from 0 to 63, refers to that
        /// array's order.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check runs before the first assignment, so a buffer with fewer than 64 bits
            // leaves AuxOutFlags2 unchanged and raises the size error instead.
            if (bits.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];

            // Each multi-bit field is decoded through a fresh one-byte array, which the language
            // zero-initialises, so the field's value comes only from the bits copied into it.
            byte[] dump = new byte[1];

            // Bits 1 to 3 are listed highest index first. BitArray.CopyTo places element 0 in the
            // least significant bit, so bit 3 has weight 1, bit 2 weight 2 and bit 1 weight 4. For
            // example, bit 1 clear with bits 2 and 3 set gives 1 + 2 = 3.
            BitArray bitDump = new BitArray(new bool[] {
                bits.Get(3), bits.Get(2), bits.Get(1)
            });

            bitDump.CopyTo(dump, 0);
            // The decoded byte, 0 to 7, is handed to TryParseEnum together with the current
            // AuxLambdaType as its second argument.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = Extensions.TryParseEnum<AuxLambdaTypeEnum>(dump[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];

            dump = new byte[1];

            // A two-bit field from bits 6 and 7, with bit 6 as the high bit, so the value is 0 to
            // 3. Bit 7 alone gives 1 and bit 6 alone gives 2.
            BitArray bitDump1 = new BitArray(new bool[] {
                bits.Get(7), bits.Get(6)
            });

            bitDump1.CopyTo(dump, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Extensions.TryParseEnum<TimeBasedOutputActivationModeEnum>(dump[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            // Bits 8 to 11 are independent enable flags for the time-based output conditions.
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];

            dump = new byte[1];

            // MapOutputMode comes from bits 12 and 13, with bit 12 as the high bit, following the
            // same highest-index-first pattern as the other two-bit fields.
            BitArray bitDump2 = new BitArray(new bool[] {
                bits.Get(13), bits.Get(12)
            });

            bitDump2.CopyTo(dump, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = Extensions.TryParseEnum<MapOutputModeEnum>(dump[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];

            dump = new byte[1];

            // NitroSwitchMode comes from bits 18 and 19, with bit 18 as the high bit.
            BitArray bitDump3 = new BitArray(new bool[] {
                bits.Get(19), bits.Get(18)
            });

            bitDump3.CopyTo(dump, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Extensions.TryParseEnum<NitroSwitchModeEnum>(dump[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            // Bits 20 to 29 map one to one onto the following boolean properties.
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

            dump = new byte[1];

            // Wheelie_Stages_Mode packs bits 30 and 31, with bit 30 as the high bit. It uses the
            // same enum type that AuxOutFlags3_SetData uses for Wheelie_CutStages_Mode.
            BitArray bitDump4 = new BitArray(new bool[] {
                bits.Get(31), bits.Get(30)
            });

            bitDump4.CopyTo(dump, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Extensions.TryParseEnum<WheelieStagesModeEnum>(dump[0], Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            dump = new byte[1];

            // LambdaClosedLoopOnCutMode comes from bits 32 and 33, with bit 32 as the high bit.
            BitArray bitDump5 = new BitArray(new bool[] {
                bits.Get(33), bits.Get(32)
            });

            bitDump5.CopyTo(dump, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Extensions.TryParseEnum<LambdaClosedLoopCutModeEnum>(dump[0], Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];

            dump = new byte[1];

            // BurnoutSwitchMode comes from bits 35 and 36, with bit 35 as the high bit.
            BitArray bitDump6 = new BitArray(new bool[] {
                bits.Get(36), bits.Get(35)
            });

            bitDump6.CopyTo(dump, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Extensions.TryParseEnum<BurnoutSwitchModeEnum>(dump[0], Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            dump = new byte[1];

            // Bits 37 and 38 form a plain number that is stored without enum parsing. It ranges
            // from 0 to 3; for example, bit 37 set and bit 38 clear gives 2.
            BitArray bitDump7 = new BitArray(new bool[] {
                bits.Get(38), bits.Get(37)
            });

            bitDump7.CopyTo(dump, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = dump[0];

            dump = new byte[1];

            // Bank B's quantity uses the next pair of bits, 39 and 40, decoded the same way as
            // bank A's.
            BitArray bitDump8 = new BitArray(new bool[] {
                bits.Get(40), bits.Get(39)
            });

            bitDump8.CopyTo(dump, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = dump[0];

            dump = new byte[1];

            // GearChangeOut_Mode comes from bits 41 and 42, with bit 41 as the high bit.
            BitArray bitDump9 = new BitArray(new bool[] {
                bits.Get(42), bits.Get(41)
            });

            bitDump9.CopyTo(dump, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = Extensions.TryParseEnum<GearChangeOutModeEnum>(dump[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            // From here on, bits are read with Get instead of the indexer. Both return the same
            // bit.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);

            dump = new byte[1];

            // GearChangeOut_ResetSource comes from bits 44 and 45, with bit 45 as the low bit.
            BitArray bitDump10 = new BitArray(new bool[] {
                bits.Get(45), bits.Get(44)
            });

            bitDump10.CopyTo(dump, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = Extensions.TryParseEnum<GearChangeResetSourceEnum>(dump[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);

            dump = new byte[1];

            // GearChangeOut_MultiOutMode comes from bits 48 and 49, with bit 48 as the high bit.
            BitArray bitDump11 = new BitArray(new bool[] {
                bits.Get(49), bits.Get(48)
            });

            bitDump11.CopyTo(dump, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = Extensions.TryParseEnum<GearChangeMultiOutModeEnum>(dump[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // This single bit is cast straight to the enum as 0 or 1, without going through
            // TryParseEnum.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (GearChangeOutDurationModeEnum)(bits.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = bits.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits.Get(53);

            dump = new byte[1];

            // A three-bit field with bit 54 as the most significant bit, giving 0 to 7. For
            // example, bits 54 and 56 set with bit 55 clear gives 4 + 1 = 5.
            BitArray bitDump12 = new BitArray(new bool[] {
                bits.Get(56), bits.Get(55), bits.Get(54)
            });

            bitDump12.CopyTo(dump, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = Extensions.TryParseEnum<StGageShifterTypeEnum>(dump[0], Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            // Bits 57 to 63 are single flags. Bit 63 is the last index that the 64-bit check
            // guarantees.
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);
        }

        /// <summary>
        /// Flags: Inj Lambda Sensors Flags
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // Unlike the other methods here, this one uses the BitArray constructor directly. Bit
            // 0 is the least significant bit of the first byte, and Count is eight times the byte
            // count.
            BitArray bits = new BitArray(buffer.ToArray());

            // Because Count grows in steps of eight, at least 3 bytes are needed. A 2-byte buffer
            // gives 16 bits and throws, while a 3-byte buffer gives 24 bits, of which only bits 0
            // to 18 are read.
            if (bits.Count < 19)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            // Bits 0 to 15 are the per-cylinder flags, in order: bit 0 is cylinder 1 and bit 15 is
            // cylinder 16.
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
            // Bits 16 to 18 follow the cylinder flags: left bank, right bank, then exhaust.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];

        }

        /// <summary>
        /// Flags: Wastegate Flags
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            // Converts the buffer the same way as the AUX flag methods, so the indices follow
            // BitMisc.ToReverseBitArray's order. The check below requires at least 32 bits before
            // anything is written.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);

            byte[] dump = new byte[1];

            // Mode packs bits 1 to 3, with bit 1 as the high bit. Bits 2 and 3 set and bit 1 clear
            // give 3.
            BitArray bitDump = new BitArray(new bool[] {
                bits.Get(3), bits.Get(2), bits.Get(1)
            });

            bitDump.CopyTo(dump, 0);
            Ajuste.Config.WstgtFlags.Mode = Extensions.TryParseEnum<WastegateCtrlModeEnum>(dump[0], Ajuste.Config.WstgtFlags.Mode);
            // Bits 4 to 9 are independent boolean settings.
            Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);

            dump = new byte[1];

            // SystemPressure comes from bits 10 and 11, with bit 10 as the high bit.
            BitArray bitDump1 = new BitArray(new bool[] {
                bits.Get(11), bits.Get(10)
            });

            bitDump1.CopyTo(dump, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = Extensions.TryParseEnum<SystemPressureEnum>(dump[0], Ajuste.Config.WstgtFlags.SystemPressure);

            dump = new byte[1];

            // ValveType comes from bits 12 and 13, with bit 12 as the high bit.
            BitArray bitDump2 = new BitArray(new bool[] {
                bits.Get(13), bits.Get(12)
            });

            bitDump2.CopyTo(dump, 0);
            Ajuste.Config.WstgtFlags.ValveType = Extensions.TryParseEnum<ValveTypeEnum>(dump[0], Ajuste.Config.WstgtFlags.ValveType);

            dump = new byte[1];

            // ValveSpeed comes from bits 14 and 15, with bit 14 as the high bit.
            BitArray bitDump3 = new BitArray(new bool[] {
                bits.Get(15), bits.Get(14)
            });

            bitDump3.CopyTo(dump, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = Extensions.TryParseEnum<ValveSpeedEnum>(dump[0], Ajuste.Config.WstgtFlags.ValveSpeed);

            // ControlType is taken from bit 20 and cast directly as 0 or 1, without TryParseEnum.
            Ajuste.Config.WstgtFlags.ControlType = (ControlTypeEnum)(bits.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits.Get(22);

            dump = new byte[1];

            // A six-bit field running from bit 23 (weight 32) down to bit 28 (weight 1), so the
            // value is 0 to 63. Bits 23 and 28 set give 33, and all six set give 63.
            BitArray bitDump4 = new BitArray(new bool[] {
                bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23)
            });

            bitDump4.CopyTo(dump, 0);
            // ControlReaction keeps the raw 0 to 63 number rather than an enum.
            Ajuste.Config.WstgtFlags.ControlReaction = dump[0];
            Ajuste.Config.WstgtFlags.ALS_En = bits.Get(29);
        }

        /// <summary>
        /// Flags: Wastegate Flags - II
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            // Uses the same conversion, 32-bit minimum and bit positions as WstgtFlags_SetData.
            // Only the target, Ajuste.Config.Wstgt2Flags, differs.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.Wstgt2Flags.Enabled = bits.Get(0);

            byte[] dump = new byte[1];

            // Bits 1 to 3 give Mode, with bit 1 as the most significant bit, exactly as for the
            // first wastegate.
            BitArray bitDump = new BitArray(new bool[] {
                bits.Get(3), bits.Get(2), bits.Get(1)
            });

            bitDump.CopyTo(dump, 0);
            Ajuste.Config.Wstgt2Flags.Mode = Extensions.TryParseEnum<WastegateCtrlModeEnum>(dump[0], Ajuste.Config.Wstgt2Flags.Mode);

            Ajuste.Config.Wstgt2Flags.MinTPS_En = bits.Get(4);
            Ajuste.Config.Wstgt2Flags.MinMAP_En = bits.Get(5);
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = bits.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = bits.Get(8);
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = bits.Get(9);

            dump = new byte[1];

            BitArray bitDump1 = new BitArray(new bool[] {
                bits.Get(11), bits.Get(10)
            });

            bitDump1.CopyTo(dump, 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = Extensions.TryParseEnum<SystemPressureEnum>(dump[0], Ajuste.Config.Wstgt2Flags.SystemPressure);

            dump = new byte[1];

            BitArray bitDump2 = new BitArray(new bool[] {
                bits.Get(13), bits.Get(12)
            });

            bitDump2.CopyTo(dump, 0);
            Ajuste.Config.Wstgt2Flags.ValveType = Extensions.TryParseEnum<ValveTypeEnum>(dump[0], Ajuste.Config.Wstgt2Flags.ValveType);

            dump = new byte[1];

            BitArray bitDump3 = new BitArray(new bool[] {
                bits.Get(15), bits.Get(14)
            });

            bitDump3.CopyTo(dump, 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = Extensions.TryParseEnum<ValveSpeedEnum>(dump[0], Ajuste.Config.Wstgt2Flags.ValveSpeed);

            // Bit 20 is cast directly to ControlTypeEnum, and bits 21 and 22 are plain flags,
            // matching the first wastegate's layout.
            Ajuste.Config.Wstgt2Flags.ControlType = (ControlTypeEnum)(bits.Get(20) ? 1 : 0);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = bits.Get(22);

            dump = new byte[1];

            // Bits 23 to 28 form the 0 to 63 ControlReaction value, with bit 23 weighted 32 and
            // bit 28 weighted 1.
            BitArray bitDump4 = new BitArray(new bool[] {
                bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23)
            });

            bitDump4.CopyTo(dump, 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = dump[0];
            Ajuste.Config.Wstgt2Flags.ALS_En = bits.Get(29);
        }

        /// <summary>
        /// AUX Output Flags 3
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            // Unpacks AUX output flags 3 after the same conversion and 64-bit minimum as
            // AuxOutFlags2_SetData. Multi-bit fields here go through BitMisc.BitsToInt instead of
            // BitArray.CopyTo.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            // Bits 0 to 3 are single flags read with the indexer.
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];
            // The sensor type packs bits 4 to 6, listed highest index first like the three-bit
            // fields decoded with CopyTo. The resulting integer and the current value are passed
            // to TryParseEnum.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = Extensions.TryParseEnum<GearControllerSensorTypeEnum>(BitMisc.BitsToInt(new bool[] {
                bits.Get(6), bits.Get(5), bits.Get(4)}), Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];
            // Bits 15 and 16 are parsed with the qualified AuxOutFlags2Type.WheelieStagesModeEnum,
            // the same enum used for AuxOutFlags2.Wheelie_Stages_Mode.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = Extensions.TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(BitMisc.BitsToInt(new bool[] {
                                                                                        bits.Get(16), bits.Get(15)}), Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            // Bits 17 to 25 are the pump, RPM-based output, Eletro and differential enable flags,
            // each a single bit.
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bits.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bits.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits.Get(25);
            // The differential button mode uses bits 26 and 27, and the H-bridge mode on the next
            // line uses bits 28 and 29. Each pair is listed with its higher index first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = Extensions.TryParseEnum<DiffCtrlButtonModeEnum>(BitMisc.BitsToInt(new bool[] {
                                                                                        bits.Get(27), bits.Get(26)}), Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = Extensions.TryParseEnum<DiffCtrlHBridgeModeEnum>(BitMisc.BitsToInt(new bool[] {
                                                                                        bits.Get(29), bits.Get(28)}), Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            // Bits 30 to 34 are the line-lock settings.
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bits.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits.Get(34);
            // TwoStep_CANSource packs bits 35 and 36, listed with bit 36 first.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = Extensions.TryParseEnum<TwoStep_CANSourceEnum>(BitMisc.BitsToInt(new bool[] {
                                                                                        bits.Get(36), bits.Get(35)}), Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            // Bits 37 to 45 are single enable and input/output inversion flags.
            Ajuste.Config.AuxOutFlags3.AC_EN = bits.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bits.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bits.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bits.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bits.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bits.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bits.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bits.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bits.Get(45);
            // Adjust_Changer_Mode packs bits 46 and 47. The button inversion flags follow at bits
            // 48 to 53, and the enable flag is at bit 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = Extensions.TryParseEnum<AdjustChangerModeEnum>(BitMisc.BitsToInt(new bool[] {
                                                                                        bits.Get(47), bits.Get(46)}), Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits.Get(54);

            // The pit limiter uses bit 55 for enable, bits 56 and 57 for the switch mode, and bit
            // 58 for input inversion.
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bits.Get(55);
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = Extensions.TryParseEnum<PitLimitSwitchModeEnum>(BitMisc.BitsToInt(new bool[] {
                                                                                               bits.Get(57), bits.Get(56)}), Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits.Get(58);

            // Bits 59 to 63 are the last single flags. Bit 63 is the highest index the 64-bit
            // check allows.
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits.Get(62);
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits.Get(63);
        }
    }
}
