/*
 * Decodes packed flag buffers into five sections of Ajuste.Config: AuxOutFlags2,
 * InjLambdaSensorsFlags, WstgtFlags, Wstgt2Flags and AuxOutFlags3. Each method turns its ByteArray
 * into a BitArray, rejects it with InvalidOperationException if it holds too few bits, and then
 * assigns fields in place. Single bits go straight into boolean properties. Runs of adjacent bits
 * are packed into a small integer, which then becomes an enum value or a raw byte. The methods
 * share no state with each other beyond Ajuste.Config, and each writes only its own section, so
 * they can be called in any order. WstgtFlags and Wstgt2Flags are read with an identical bit
 * layout.
 */
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_164 : IConverter
    {
        /// <summary>
        /// Reads a 64-bit flag word into Ajuste.Config.AuxOutFlags2. Positions are indices into the
        /// array made by ToReverseBitArray, not raw byte bits. Bits are assigned one field at a
        /// time, so if an exception occurs partway, the earlier fields keep their new values.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Every index used below refers to this converted array. InjLambdaSensorsFlags_SetData
            // is the exception, since it builds a plain BitArray without this conversion.
            var bitBuffer = buffer.ToArray().ToReverseBitArray();
            // The highest index read is 63 (TransbreakPulse_InvertInput), so a shorter array is
            // rejected here before any field of AuxOutFlags2 is changed.
            if (bitBuffer.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 is a plain on/off flag; the three bits after it form the lambda type field.
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bitBuffer[0];
            var v = new byte[1];
            // A BitArray built from a bool array keeps its order, and CopyTo into a byte puts
            // element 0 in the least significant bit. Bit 3 therefore weighs 1, bit 2 weighs 2 and
            // bit 1 weighs 4. For example, bit1=false, bit2=true, bit3=true gives 1+2 = 3.
            new BitArray(new[] { bitBuffer.Get(3), bitBuffer.Get(2), bitBuffer.Get(1) }).CopyTo(v, 0);
            // The packed value (0–7 for three bits) is passed together with the property's present
            // value to TryParseEnum, and the result is assigned back to the same property.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = Extensions.TryParseEnum<AuxLambdaTypeEnum>((int)v[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bitBuffer[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bitBuffer[5];
            var j = new byte[1];
            // This two-bit field follows the same rule, with the lower index as the high bit. Bit
            // 6 set and bit 7 clear gives 2; both set gives 3.
            new BitArray(new[] { bitBuffer.Get(7), bitBuffer.Get(6) }).CopyTo(j, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Extensions.TryParseEnum<TimeBasedOutputActivationModeEnum>((int)j[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bitBuffer[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bitBuffer[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bitBuffer[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bitBuffer[11];
            var k = new byte[1];
            new BitArray(new[] { bitBuffer.Get(13), bitBuffer.Get(12) }).CopyTo(k, 0);
            // Bits 12–13 hold MapOutputMode, with bit 12 as the high bit, in the same way as the
            // field above.
            Ajuste.Config.AuxOutFlags2.MapOutputMode = Extensions.TryParseEnum<MapOutputModeEnum>((int)k[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bitBuffer[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bitBuffer[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bitBuffer[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bitBuffer[17];
            var l = new byte[1];
            new BitArray(new[] { bitBuffer.Get(19), bitBuffer.Get(18) }).CopyTo(l, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Extensions.TryParseEnum<NitroSwitchModeEnum>((int)l[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bitBuffer[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bitBuffer[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bitBuffer[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bitBuffer[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bitBuffer[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bitBuffer[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bitBuffer[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bitBuffer[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bitBuffer[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bitBuffer[29];
            var m = new byte[1];
            new BitArray(new[] { bitBuffer.Get(31), bitBuffer.Get(30) }).CopyTo(m, 0);
            // Bits 30–31 close the first 32 bits. LambdaClosedLoopOnCutMode starts the second half
            // at bits 32–33.
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Extensions.TryParseEnum<WheelieStagesModeEnum>((int)m[0], Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            var n = new byte[1];
            new BitArray(new[] { bitBuffer.Get(33), bitBuffer.Get(32) }).CopyTo(n, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Extensions.TryParseEnum<LambdaClosedLoopCutModeEnum>((int)n[0], Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bitBuffer[34];
            var o = new byte[1];
            new BitArray(new[] { bitBuffer.Get(36), bitBuffer.Get(35) }).CopyTo(o, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Extensions.TryParseEnum<BurnoutSwitchModeEnum>((int)o[0], Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            var p = new byte[1];
            new BitArray(new[] { bitBuffer.Get(38), bitBuffer.Get(37) }).CopyTo(p, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = p[0];
            var q = new byte[1];
            new BitArray(new[] { bitBuffer.Get(40), bitBuffer.Get(39) }).CopyTo(q, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = q[0];
            var r = new byte[1];
            new BitArray(new[] { bitBuffer.Get(42), bitBuffer.Get(41) }).CopyTo(r, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = Extensions.TryParseEnum<GearChangeOutModeEnum>((int)r[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            // From here on, bits are read with Get(i) instead of the indexer. The two return the
            // same bit, so mixing them does not change the mapping.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bitBuffer.Get(43);
            var s = new byte[1];
            new BitArray(new[] { bitBuffer.Get(45), bitBuffer.Get(44) }).CopyTo(s, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = Extensions.TryParseEnum<GearChangeResetSourceEnum>((int)s[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bitBuffer.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bitBuffer.Get(47);
            var t = new byte[1];
            new BitArray(new[] { bitBuffer.Get(49), bitBuffer.Get(48) }).CopyTo(t, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = Extensions.TryParseEnum<GearChangeMultiOutModeEnum>((int)t[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // This single bit is cast straight to the enum without TryParseEnum: clear gives value
            // 0, set gives value 1.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (GearChangeOutDurationModeEnum)(bitBuffer.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bitBuffer.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = bitBuffer.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bitBuffer.Get(53);
            var u = new byte[1];
            // The only three-bit field in the upper half uses bits 54–56, with bit 54 as the high
            // bit. Only bit 54 set gives 4, and only bit 56 set gives 1.
            new BitArray(new[] { bitBuffer.Get(56), bitBuffer.Get(55), bitBuffer.Get(54) }).CopyTo(u, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = Extensions.TryParseEnum<StGageShifterTypeEnum>((int)u[0], Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bitBuffer.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bitBuffer.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bitBuffer.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bitBuffer.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bitBuffer.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bitBuffer.Get(62);
            // Index 63 is the last bit read, which is why the length check requires 64.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bitBuffer.Get(63);

            return;
        }

        /// <summary>
        /// Reads lambda sensor assignment flags into Ajuste.Config.InjLambdaSensorsFlags. Unlike
        /// the other methods, it uses the BitArray(byte[]) constructor directly, so index i is bit
        /// (i mod 8) of byte i/8, counted from the least significant bit.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // With this layout, a third byte of 0x05 (binary 00000101) sets indices 16 and 18.
            // That maps to Left_Bank and Exhaust, while Right_Bank stays false.
            var bitBuffer = new BitArray(buffer.ToArray());

            // Indices up to 18 are read below, so a buffer of fewer than 3 bytes fails at this
            // check.
            if (bitBuffer.Count < 24) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The first byte maps to cylinders 1–8 and the second byte to cylinders 9–16, in the
            // order of this list.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bitBuffer[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bitBuffer[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bitBuffer[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bitBuffer[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bitBuffer[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bitBuffer[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bitBuffer[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bitBuffer[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bitBuffer[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bitBuffer[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bitBuffer[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bitBuffer[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bitBuffer[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bitBuffer[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bitBuffer[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bitBuffer[15];
            // Only three bits of the third byte are used. Indices 19–23 are covered by the length
            // check but are not assigned to anything.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bitBuffer[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bitBuffer[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bitBuffer[18];

            return;
        }

        /// <summary>
        /// Reads the wastegate flag word into Ajuste.Config.WstgtFlags. It uses the same reversed
        /// bit array and field packing as AuxOutFlags2_SetData; the highest index read is 29.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var bitBuffer = buffer.ToArray().ToReverseBitArray();

            // A 32-bit minimum is required even though bits 16–19, 30 and 31 are never read.
            if (bitBuffer.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bitBuffer.Get(0);
            var v = new byte[1];
            // The control mode takes three bits, 1–3, with bit 1 as the high bit, giving values
            // 0–7 before TryParseEnum.
            new BitArray(new[] { bitBuffer.Get(3), bitBuffer.Get(2), bitBuffer.Get(1) }).CopyTo(v, 0);
            Ajuste.Config.WstgtFlags.Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.WastegateCtrlModeEnum>((int)v[0], Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = bitBuffer.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bitBuffer.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bitBuffer.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bitBuffer.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bitBuffer.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bitBuffer.Get(9);
            var j = new byte[1];
            new BitArray(new[] { bitBuffer.Get(11), bitBuffer.Get(10) }).CopyTo(j, 0);
            // SystemPressure, ValveType and ValveSpeed each take two bits (10–11, 12–13 and
            // 14–15), with the lower index as the high bit.
            Ajuste.Config.WstgtFlags.SystemPressure = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.SystemPressureEnum>((int)j[0], Ajuste.Config.WstgtFlags.SystemPressure);
            var k = new byte[1];
            new BitArray(new[] { bitBuffer.Get(13), bitBuffer.Get(12) }).CopyTo(k, 0);
            Ajuste.Config.WstgtFlags.ValveType = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ValveTypeEnum>((int)k[0], Ajuste.Config.WstgtFlags.ValveType);
            var l = new byte[1];
            new BitArray(new[] { bitBuffer.Get(15), bitBuffer.Get(14) }).CopyTo(l, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ValveSpeedEnum>((int)l[0], Ajuste.Config.WstgtFlags.ValveSpeed);
            // Bits 16–19 are skipped. ControlType is a single bit, 20, cast directly: clear gives
            // 0, set gives 1.
            Ajuste.Config.WstgtFlags.ControlType = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum)(bitBuffer.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bitBuffer.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bitBuffer.Get(22);
            var m = new byte[1];
            // ControlReaction is a six-bit field spanning bits 23–28, with bit 23 as the most
            // significant. Only bit 23 set gives 32, only bit 28 set gives 1, and all six set
            // gives 63.
            new BitArray(new[] { bitBuffer.Get(28), bitBuffer.Get(27), bitBuffer.Get(26), bitBuffer.Get(25), bitBuffer.Get(24), bitBuffer.Get(23) }).CopyTo(m, 0);
            // The result is stored as a raw byte in the range 0–63, with no enum check.
            Ajuste.Config.WstgtFlags.ControlReaction = m[0];
            Ajuste.Config.WstgtFlags.ALS_En = bitBuffer.Get(29);

            return;
        }

        /// <summary>
        /// Reads the second wastegate's flag word into Ajuste.Config.Wstgt2Flags. The bit
        /// positions, widths and enum types match WstgtFlags_SetData exactly, so a layout change
        /// made in one method needs to be repeated in the other.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            var bitBuffer = buffer.ToArray().ToReverseBitArray();

            if (bitBuffer.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = bitBuffer.Get(0);
            var v = new byte[1];
            new BitArray(new[] { bitBuffer.Get(3), bitBuffer.Get(2), bitBuffer.Get(1) }).CopyTo(v, 0);
            Ajuste.Config.Wstgt2Flags.Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.WastegateCtrlModeEnum>((int)v[0], Ajuste.Config.Wstgt2Flags.Mode);
            Ajuste.Config.Wstgt2Flags.MinTPS_En = bitBuffer.Get(4);
            Ajuste.Config.Wstgt2Flags.MinMAP_En = bitBuffer.Get(5);
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = bitBuffer.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = bitBuffer.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = bitBuffer.Get(8);
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = bitBuffer.Get(9);
            var j = new byte[1];
            new BitArray(new[] { bitBuffer.Get(11), bitBuffer.Get(10) }).CopyTo(j, 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.SystemPressureEnum>((int)j[0], Ajuste.Config.Wstgt2Flags.SystemPressure);
            var k = new byte[1];
            new BitArray(new[] { bitBuffer.Get(13), bitBuffer.Get(12) }).CopyTo(k, 0);
            Ajuste.Config.Wstgt2Flags.ValveType = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ValveTypeEnum>((int)k[0], Ajuste.Config.Wstgt2Flags.ValveType);
            var l = new byte[1];
            new BitArray(new[] { bitBuffer.Get(15), bitBuffer.Get(14) }).CopyTo(l, 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ValveSpeedEnum>((int)l[0], Ajuste.Config.Wstgt2Flags.ValveSpeed);
            Ajuste.Config.Wstgt2Flags.ControlType = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum)(bitBuffer.Get(20) ? 1 : 0);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = bitBuffer.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = bitBuffer.Get(22);
            var m = new byte[1];
            // Like the first wastegate, this gives ControlReaction 0–63 from bits 23–28, with bit
            // 23 as the high bit.
            new BitArray(new[] { bitBuffer.Get(28), bitBuffer.Get(27), bitBuffer.Get(26), bitBuffer.Get(25), bitBuffer.Get(24), bitBuffer.Get(23) }).CopyTo(m, 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = m[0];
            Ajuste.Config.Wstgt2Flags.ALS_En = bitBuffer.Get(29);

            return;
        }

        /// <summary>
        /// Reads a 64-bit flag word into Ajuste.Config.AuxOutFlags3. Multi-bit fields here are
        /// built with BitMisc.BitsToInt instead of a BitArray and CopyTo. The bits are still passed
        /// with the highest index first, the same order used for the BitArray fields above.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var bitBuffer = buffer.ToArray().ToReverseBitArray();

            // Indices 0–63 are all assigned below, so the array must hold at least 64 bits.
            if (bitBuffer.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bitBuffer[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bitBuffer[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bitBuffer[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bitBuffer[3];
            // The sensor type takes three bits, 4–6, passed as 6, 5, 4. The result goes through
            // TryParseEnum with the current value, as in the other methods.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type.GearControllerSensorTypeEnum>(BitMisc.BitsToInt(new[] { bitBuffer.Get(6), bitBuffer.Get(5), bitBuffer.Get(4) }), Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bitBuffer[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bitBuffer[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bitBuffer[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bitBuffer[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bitBuffer[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bitBuffer[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bitBuffer[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bitBuffer[14];
            // This field uses the WheelieStagesModeEnum type from AuxOutFlags2Type, the same type
            // AuxOutFlags2_SetData uses for Wheelie_Stages_Mode.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.WheelieStagesModeEnum>(BitMisc.BitsToInt(new[] { bitBuffer.Get(16), bitBuffer.Get(15) }), Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bitBuffer.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bitBuffer.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bitBuffer.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bitBuffer.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bitBuffer.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bitBuffer.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bitBuffer.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bitBuffer.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bitBuffer.Get(25);
            // The two differential-control modes occupy adjacent pairs, 26–27 and 28–29, each
            // passed with the higher index first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type.DiffCtrlButtonModeEnum>(BitMisc.BitsToInt(new[] { bitBuffer.Get(27), bitBuffer.Get(26) }), Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type.DiffCtrlHBridgeModeEnum>(BitMisc.BitsToInt(new[] { bitBuffer.Get(29), bitBuffer.Get(28) }), Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bitBuffer.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bitBuffer.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bitBuffer.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bitBuffer.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bitBuffer.Get(34);
            // TwoStep_CANSource takes bits 35–36. It sits between the single-bit line-lock flags
            // and the air-conditioning flags.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type.TwoStep_CANSourceEnum>(BitMisc.BitsToInt(new[] { bitBuffer.Get(36), bitBuffer.Get(35) }), Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = bitBuffer.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bitBuffer.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bitBuffer.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bitBuffer.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bitBuffer.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bitBuffer.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bitBuffer.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bitBuffer.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bitBuffer.Get(45);
            // Adjust_Changer_Mode uses bits 46–47. The next six bits are per-button input
            // inversions, and bit 54 is the changer's enable flag.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type.AdjustChangerModeEnum>(BitMisc.BitsToInt(new[] { bitBuffer.Get(47), bitBuffer.Get(46) }), Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bitBuffer.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bitBuffer.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bitBuffer.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bitBuffer.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bitBuffer.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bitBuffer.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bitBuffer.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bitBuffer.Get(55);
            // PitLimit_SwitchMode takes bits 56–57, right after the PitLimit enable at bit 55.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type.PitLimitSwitchModeEnum>(BitMisc.BitsToInt(new[] { bitBuffer.Get(57), bitBuffer.Get(56) }), Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bitBuffer.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bitBuffer.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bitBuffer.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bitBuffer.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bitBuffer.Get(62);
            // Bit 63 is the last one read. Unlike the other methods, this one ends without an
            // explicit return statement.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bitBuffer.Get(63);
        }
    }
}
