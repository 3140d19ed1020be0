/*
 * Unpacks raw flag buffers for firmware version 169 into five option groups of Ajuste.Config:
 * AuxOutFlags2, InjLambdaSensorsFlags, WstgtFlags, Wstgt2Flags and AuxOutFlags3. Each private
 * method turns its ByteArray into a bit array and throws InvalidOperationException if it holds too
 * few bits. It then assigns every field from a fixed bit position. Single bits go straight to bool
 * properties, while fields spanning several bits are rebuilt into a small number and either stored
 * raw or passed to Extensions.TryParseEnum together with the property's present value. The methods
 * share no state besides Ajuste.Config, each writes only its own group, and none depends on
 * another having run first.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Firmware Version: 169
    /// </summary>
    public partial class Converter_169 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags2 from a buffer that must yield at least 64 bits. Every
        /// position from 0 through 63 is consumed, mixing one-bit switches with 2- and 3-bit mode
        /// fields.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Positions below are indexes into the array BitMisc.ToReverseBitArray returns, not
            // into the plain BitArray byte layout that InjLambdaSensorsFlags_SetData uses, so the
            // two numberings cannot be compared directly.
            var data = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check runs before any assignment, so a short buffer leaves every
            // AuxOutFlags2 property as it was rather than half updated. A count of 64 is exactly
            // what index 63, the highest read, needs.
            if (data.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");


            // Each bool property takes its bit directly and is true when that bit is set.
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = data[0];
            var auxLambdaTypeValue = new byte[1];
            // Multi-bit fields are rebuilt by listing the source bits from highest index to
            // lowest. BitArray(bool[]) makes the first element bit 0 of the byte that CopyTo
            // writes, so data[3] becomes the least significant bit and data[1] the most
            // significant. Example: data[1]=true, data[2]=false, data[3]=true gives 1 + 4 = 5, and
            // the field ranges from 0 to 7.
            var auxLambdaTypeBits = new System.Collections.BitArray(new[] { data.Get(3), data.Get(2), data.Get(1) });
            auxLambdaTypeBits.CopyTo(auxLambdaTypeValue, 0);
            // The raw number and the property's current value both go to Extensions.TryParseEnum,
            // and its result replaces the property.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = Extensions.TryParseEnum(auxLambdaTypeValue[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = data[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = data[5];
            var timeBasedOutputActivationModeValue = new byte[1];
            // Two-bit fields follow the same rule: data[7] is the low bit and data[6] the high
            // bit, giving 0 to 3. For example, data[6]=true with data[7]=false yields 2.
            var timeBasedOutputActivationModeBits = new System.Collections.BitArray(new[] { data.Get(7), data.Get(6) });
            timeBasedOutputActivationModeBits.CopyTo(timeBasedOutputActivationModeValue, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Extensions.TryParseEnum(timeBasedOutputActivationModeValue[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = data[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = data[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = data[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = data[11];
            var mapOutputModeValue = new byte[1];
            var mapOutputModeBits = new System.Collections.BitArray(new[] { data.Get(13), data.Get(12) });
            mapOutputModeBits.CopyTo(mapOutputModeValue, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = Extensions.TryParseEnum(mapOutputModeValue[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = data[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = data[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = data[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = data[17];
            var nitroSwitchModeValue = new byte[1];
            var nitroSwitchModeBits = new System.Collections.BitArray(new[] { data.Get(19), data.Get(18) });
            nitroSwitchModeBits.CopyTo(nitroSwitchModeValue, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Extensions.TryParseEnum(nitroSwitchModeValue[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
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
            var wheelieStagesModeValue = new byte[1];
            var wheelieStagesModeBits = new System.Collections.BitArray(new[] { data.Get(31), data.Get(30) });
            wheelieStagesModeBits.CopyTo(wheelieStagesModeValue, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Extensions.TryParseEnum(wheelieStagesModeValue[0], Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            var lambdaClosedLoopOnCutModeValue = new byte[1];
            // The closed-loop-on-cut mode spans positions 32 and 33, so it is the first field
            // taken from the upper half of the 64 bits.
            var lambdaClosedLoopOnCutModeBits = new System.Collections.BitArray(new[] { data.Get(33), data.Get(32) });
            lambdaClosedLoopOnCutModeBits.CopyTo(lambdaClosedLoopOnCutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Extensions.TryParseEnum(lambdaClosedLoopOnCutModeValue[0], Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = data[34];
            var burnoutSwitchModeValue = new byte[1];
            var burnoutSwitchModeBits = new System.Collections.BitArray(new[] { data.Get(36), data.Get(35) });
            burnoutSwitchModeBits.CopyTo(burnoutSwitchModeValue, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Extensions.TryParseEnum(burnoutSwitchModeValue[0], Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            var injBankAFuelFlowDecQttyValue = new byte[1];
            var injBankAFuelFlowDecQttyBits = new System.Collections.BitArray(new[] { data.Get(38), data.Get(37) });
            injBankAFuelFlowDecQttyBits.CopyTo(injBankAFuelFlowDecQttyValue, 0);
            // The bank A fuel flow quantity is kept as the raw 2-bit number, 0 to 3, with no enum
            // conversion, unlike the mode fields around it. Bank B below is handled the same way
            // at positions 39 and 40.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = injBankAFuelFlowDecQttyValue[0];
            var injBankBFuelFlowDecQttyValue = new byte[1];
            var injBankBFuelFlowDecQttyBits = new System.Collections.BitArray(new[] { data.Get(40), data.Get(39) });
            injBankBFuelFlowDecQttyBits.CopyTo(injBankBFuelFlowDecQttyValue, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = injBankBFuelFlowDecQttyValue[0];
            var gearChangeOutModeValue = new byte[1];
            var gearChangeOutModeBits = new System.Collections.BitArray(new[] { data.Get(42), data.Get(41) });
            gearChangeOutModeBits.CopyTo(gearChangeOutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = Extensions.TryParseEnum(gearChangeOutModeValue[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            // From here the code reads with data.Get(i), which returns the same bit as the data[i]
            // indexer used above.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = data.Get(43);
            var gearChangeOutResetSourceValue = new byte[1];
            var gearChangeOutResetSourceBits = new System.Collections.BitArray(new[] { data.Get(45), data.Get(44) });
            gearChangeOutResetSourceBits.CopyTo(gearChangeOutResetSourceValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = Extensions.TryParseEnum(gearChangeOutResetSourceValue[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = data.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = data.Get(47);
            var gearChangeOutMultiOutModeValue = new byte[1];
            var gearChangeOutMultiOutModeBits = new System.Collections.BitArray(new[] { data.Get(49), data.Get(48) });
            gearChangeOutMultiOutModeBits.CopyTo(gearChangeOutMultiOutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = Extensions.TryParseEnum(gearChangeOutMultiOutModeValue[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // This one-bit mode is cast straight to the enum without the TryParseEnum step. A set
            // data[50] gives value 1 and a clear one gives 0.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum)(data.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = data.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = data.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = data.Get(53);
            var gearControllerStGageShifterTypeValue = new byte[1];
            // The shifter type is a 3-bit field with data[56] as the low bit and data[54] as the
            // high bit, so it ranges from 0 to 7.
            var gearControllerStGageShifterTypeBits = new System.Collections.BitArray(new[] { data.Get(56), data.Get(55), data.Get(54) });
            gearControllerStGageShifterTypeBits.CopyTo(gearControllerStGageShifterTypeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = Extensions.TryParseEnum(gearControllerStGageShifterTypeValue[0], Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = data.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = data.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = data.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = data.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = data.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = data.Get(62);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = data.Get(63);
        }

        /// <summary>
        /// Fills Ajuste.Config.InjLambdaSensorsFlags from the plain System.Collections.BitArray of
        /// the buffer. That BitArray numbers bits byte by byte, starting from each byte's least
        /// significant bit. The buffer must be at least three bytes long, and indexes 0 to 18 are
        /// read.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // Index 0 here is bit 0x01 of the first byte and index 8 is bit 0x01 of the second
            // byte, so cylinder 9's flag comes from the low bit of the second byte.
            var data = new System.Collections.BitArray(buffer.ToArray());
            // The BitArray holds eight bits per byte, so requiring 24 bits rejects any buffer
            // shorter than three bytes before any property changes.
            if (data.Count < 24) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Positions 0 to 15 map to cylinders 1 to 16 in order, with position n holding
            // cylinder n+1.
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
            // Positions 16, 17 and 18 are the low three bits of the third byte and hold the left
            // bank, right bank and exhaust sensor flags.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = data[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = data[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = data[18];
        }

        /// <summary>
        /// Fills Ajuste.Config.WstgtFlags from a buffer that must yield at least 32 bits after
        /// BitMisc.ToReverseBitArray. The bit layout is the same as in Wstgt2Flags_SetData, which
        /// reads the same positions into Wstgt2Flags.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var data = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check comes before the first assignment, so WstgtFlags is left unchanged when
            // the buffer is too short.
            if (data.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = data.Get(0);
            var b1 = new byte[4];
            // Mode is a 3-bit field with data[3] as the low bit and data[1] as the high bit,
            // giving 0 to 7. The three bits fit in b1[0], which is the byte handed to
            // TryParseEnum.
            var ba1 = new System.Collections.BitArray(new[] { data.Get(3), data.Get(2), data.Get(1) });
            ba1.CopyTo(b1, 0);
            Ajuste.Config.WstgtFlags.Mode = Extensions.TryParseEnum(b1[0], Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = data.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = data.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = data.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = data.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = data.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = data.Get(9);
            var systemPressureValue = new byte[1];
            // System pressure, valve type and valve speed are consecutive 2-bit fields at 10–11,
            // 12–13 and 14–15. In each one the higher index is the low bit.
            var systemPressureBits = new System.Collections.BitArray(new[] { data.Get(11), data.Get(10) });
            systemPressureBits.CopyTo(systemPressureValue, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = Extensions.TryParseEnum(systemPressureValue[0], Ajuste.Config.WstgtFlags.SystemPressure);
            var valveTypeValue = new byte[1];
            var valveTypeBits = new System.Collections.BitArray(new[] { data.Get(13), data.Get(12) });
            valveTypeBits.CopyTo(valveTypeValue, 0);
            Ajuste.Config.WstgtFlags.ValveType = Extensions.TryParseEnum(valveTypeValue[0], Ajuste.Config.WstgtFlags.ValveType);
            var valveSpeedValue = new byte[1];
            var valveSpeedBits = new System.Collections.BitArray(new[] { data.Get(15), data.Get(14) });
            valveSpeedBits.CopyTo(valveSpeedValue, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = Extensions.TryParseEnum(valveSpeedValue[0], Ajuste.Config.WstgtFlags.ValveSpeed);
            // The single-bit control type is cast directly: a set data[20] gives enum value 1 and
            // a clear one gives 0.
            Ajuste.Config.WstgtFlags.ControlType = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum)(data.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = data.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = data.Get(22);
            var controlReactionValue = new byte[1];
            // Six bits form a number from 0 to 63, with data[28] as bit 0 up to data[23] as bit 5.
            // Example: with only data[23] and data[28] set, the value is 32 + 1 = 33.
            var controlReactionBits = new System.Collections.BitArray(new[] { data.Get(28), data.Get(27), data.Get(26), data.Get(25), data.Get(24), data.Get(23) });
            controlReactionBits.CopyTo(controlReactionValue, 0);
            // ControlReaction stores that number as it is, without enum conversion.
            Ajuste.Config.WstgtFlags.ControlReaction = controlReactionValue[0];
            Ajuste.Config.WstgtFlags.ALS_En = data.Get(29);
        }

        /// <summary>
        /// Applies the same layout as WstgtFlags_SetData to Ajuste.Config.Wstgt2Flags. Here too the
        /// length check runs before any write.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            var data = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (data.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = data.Get(0);
            var b1 = new byte[4];
            var ba1 = new System.Collections.BitArray(new[] { data.Get(3), data.Get(2), data.Get(1)});
            ba1.CopyTo(b1, 0);
            Ajuste.Config.Wstgt2Flags.Mode = Extensions.TryParseEnum(b1[0], Ajuste.Config.Wstgt2Flags.Mode);
            Ajuste.Config.Wstgt2Flags.MinTPS_En = data.Get(4);
            Ajuste.Config.Wstgt2Flags.MinMAP_En = data.Get(5);
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = data.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = data.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = data.Get(8);
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = data.Get(9);
            var systemPressureValue = new byte[1];
            var systemPressureBits = new System.Collections.BitArray(new[] { data.Get(11), data.Get(10) });
            systemPressureBits.CopyTo(systemPressureValue, 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = Extensions.TryParseEnum(systemPressureValue[0], Ajuste.Config.Wstgt2Flags.SystemPressure);
            var valveTypeValue = new byte[1];
            var valveTypeBits = new System.Collections.BitArray(new[] { data.Get(13), data.Get(12) });
            valveTypeBits.CopyTo(valveTypeValue, 0);
            Ajuste.Config.Wstgt2Flags.ValveType = Extensions.TryParseEnum(valveTypeValue[0], Ajuste.Config.Wstgt2Flags.ValveType);
            var valveSpeedValue = new byte[1];
            var valveSpeedBits = new System.Collections.BitArray(new[] { data.Get(15), data.Get(14)});
            valveSpeedBits.CopyTo(valveSpeedValue, 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = Extensions.TryParseEnum(valveSpeedValue[0], Ajuste.Config.Wstgt2Flags.ValveSpeed);
            // The control type uses WstgtFlagsType.ControlTypeEnum, the same enum type as the
            // first wastegate group, and is again a direct cast of one bit.
            Ajuste.Config.Wstgt2Flags.ControlType = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum)(data.Get(20) ? 1 : 0);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = data.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = data.Get(22);
            var controlReactionValue = new byte[1];
            // Same 6-bit rebuild as in WstgtFlags_SetData, giving a value from 0 to 63 with
            // data[28] as the low bit.
            var controlReactionBits = new System.Collections.BitArray(new[] { data.Get(28), data.Get(27), data.Get(26), data.Get(25), data.Get(24), data.Get(23) });
            controlReactionBits.CopyTo(controlReactionValue, 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = controlReactionValue[0];
            Ajuste.Config.Wstgt2Flags.ALS_En = data.Get(29);
        }
        
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags3 from a buffer yielding at least 64 bits, and reads
        /// every position from 0 to 63. Multi-bit fields here go through BitMisc.BitsToInt rather
        /// than a BitArray and CopyTo. The bits are still listed highest index first, as in the
        /// other methods.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var data = BitMisc.ToReverseBitArray(buffer.ToArray());
            // A short buffer throws before any AuxOutFlags3 property is written.
            if (data.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = data[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = data[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = data[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = data[3];
            // The sensor type is a 3-bit field over positions 4 to 6, passed to BitsToInt as
            // data[6], data[5], data[4], and the result goes through TryParseEnum with the current
            // value.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { data.Get(6), data.Get(5), data.Get(4) }), Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = data[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = data[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = data[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = data[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = data[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = data[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = data[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = data[14];
            // The cut stage mode reads positions 15 and 16. It is a separate property from the
            // Wheelie_Stages_Mode that AuxOutFlags2_SetData reads from its own buffer.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { data.Get(16), data.Get(15) }), Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = data.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = data.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = data.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = data.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = data.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = data.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = data.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = data.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = data.Get(25);
            // The button mode and the H-bridge mode are adjacent 2-bit fields at 26–27 and 28–29,
            // each converted through TryParseEnum.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { data.Get(27), data.Get(26) }), Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { data.Get(29), data.Get(28) }), Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = data.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = data.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = data.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = data.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = data.Get(34);
            // The CAN source is a 2-bit field at positions 35 and 36, sitting between the line
            // lock flags and the A/C flags.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { data.Get(36), data.Get(35) }), Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = data.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = data.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = data.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = data.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = data.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = data.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = data.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = data.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = data.Get(45);
            // The adjust changer mode takes positions 46 and 47. It is followed by six button
            // inversion flags at 48 to 53 and the enable bit at 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { data.Get(47), data.Get(46) }), Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = data.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = data.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = data.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = data.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = data.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = data.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = data.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = data.Get(55);
            // The pit limit switch mode is a 2-bit field at positions 56 and 57, read in the same
            // descending order.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { data.Get(57), data.Get(56) } ), Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = data.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = data.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = data.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = data.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = data.Get(62);
            // Position 63 is the last bit read, and it is the one the 64-bit length check above
            // guarantees is present.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = data.Get(63);
        }
    }
}
