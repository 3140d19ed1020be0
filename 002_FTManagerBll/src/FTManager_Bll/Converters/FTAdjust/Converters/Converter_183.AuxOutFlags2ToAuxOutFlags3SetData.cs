/*
 * Decodes packed flag words from ByteArray buffers into the boolean, enum and small-integer
 * properties of the AuxOutFlags2, InjLambdaSensorsFlags, WstgtFlags, Wstgt2Flags and AuxOutFlags3
 * sections of Ajuste.Config. Each private SetData method turns its buffer into a BitArray and
 * throws InvalidOperationException when the array holds fewer bits than its layout needs. It then
 * copies single bits into booleans and rebuilds multi-bit fields from runs of adjacent bits. Apart
 * from reading each enum property's current value, the methods only write Ajuste.Config, and each
 * writes a single section, so their call order does not matter.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {

        /// <summary>
        /// Unpacks the 64-bit AuxOutFlags2 word. Single flags are read straight from their index.
        /// Two- and three-bit fields are rebuilt so that the highest-numbered bit of the run is the
        /// least significant, and most of them are then mapped to enums.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Bit positions below are indices into the array returned by
            // BitMisc.ToReverseBitArray, not raw byte bit numbers. InjLambdaSensorsFlags_SetData
            // builds a plain BitArray instead, so its indices need not line up with these.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check runs before any property is written, so a short buffer throws without
            // leaving AuxOutFlags2 partly updated. A longer buffer is accepted, and bits past
            // index 63 are never read.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];
            var _auxLambdaType = new byte[1];
            // The BitArray(bool[]) constructor puts the first element at position 0, and CopyTo
            // into a byte makes position 0 the least significant bit. Bit 3 therefore weighs 1,
            // bit 2 weighs 2 and bit 1 weighs 4. With bit 1 set and bits 2 and 3 clear, the array
            // is {false,false,true}, which gives 4.
            new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) }).CopyTo(_auxLambdaType, 0);
            // The decoded number goes to Extensions.TryParseEnum together with the property's
            // current value. Mapping onto the enum happens there, not here.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = Extensions.TryParseEnum((int)_auxLambdaType[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];
            var _tbActivationMode = new byte[1];
            // Two-bit field: bit 7 weighs 1 and bit 6 weighs 2, giving values 0 to 3. Bit 6 set
            // alone yields 2.
            new BitArray(new[] { bits.Get(7), bits.Get(6) }).CopyTo(_tbActivationMode, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Extensions.TryParseEnum((int)_tbActivationMode[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];
            var _mapOutMode = new byte[1];
            new BitArray(new[] { bits.Get(13), bits.Get(12) }).CopyTo(_mapOutMode, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = Extensions.TryParseEnum((int)_mapOutMode[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];
            var _nitroSwitchMode = new byte[1];
            new BitArray(new[] { bits.Get(19), bits.Get(18) }).CopyTo(_nitroSwitchMode, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Extensions.TryParseEnum((int)_nitroSwitchMode[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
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
            var _wheelieStagesMode = new byte[1];
            new BitArray(new[] { bits.Get(31), bits.Get(30) }).CopyTo(_wheelieStagesMode, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Extensions.TryParseEnum((int)_wheelieStagesMode[0], Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            var _lambdaClosedLoopcutMode = new byte[1];
            // This field crosses from the first 32 bits into the second half of the word. It keeps
            // the same high-index-as-least-significant rule, so bit 33 weighs 1 and bit 32 weighs
            // 2.
            new BitArray(new[] { bits.Get(33), bits.Get(32) }).CopyTo(_lambdaClosedLoopcutMode, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Extensions.TryParseEnum((int)_lambdaClosedLoopcutMode[0], Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];
            var _burnoutSwitchMode = new byte[1];
            new BitArray(new[] { bits.Get(36), bits.Get(35) }).CopyTo(_burnoutSwitchMode, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Extensions.TryParseEnum((int)_burnoutSwitchMode[0], Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            var _bankAFuelFlowDecQtty = new byte[1];
            new BitArray(new[] { bits.Get(38), bits.Get(37) }).CopyTo(_bankAFuelFlowDecQtty, 0);
            // The fuel-flow decrement quantities are stored as raw numbers from 0 to 3, with no
            // enum step. With bit 37 set and bit 38 clear, the array is {false,true}, which gives
            // 2.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = _bankAFuelFlowDecQtty[0];
            var _bankBFuelFlowDecQtty = new byte[1];
            new BitArray(new[] { bits.Get(40), bits.Get(39) }).CopyTo(_bankBFuelFlowDecQtty, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = _bankBFuelFlowDecQtty[0];
            var _gearChangeOutMode = new byte[1];
            new BitArray(new[] { bits.Get(42), bits.Get(41) }).CopyTo(_gearChangeOutMode, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = Extensions.TryParseEnum((int)_gearChangeOutMode[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            // From here on bits.Get(i) is used instead of bits[i]. Both read the same element, so
            // the switch changes nothing.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);
            var _gearChangeOutResetSource = new byte[1];
            new BitArray(new[] { bits.Get(45), bits.Get(44) }).CopyTo(_gearChangeOutResetSource, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = Extensions.TryParseEnum((int)_gearChangeOutResetSource[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);
            var _gearChangeMultiOutMode = new byte[1];
            new BitArray(new[] { bits.Get(49), bits.Get(48) }).CopyTo(_gearChangeMultiOutMode, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = Extensions.TryParseEnum((int)_gearChangeMultiOutMode[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // GearChangeOut_DurationMode has only one bit, so it is cast directly without
            // TryParseEnum: a clear bit gives enum value 0 and a set bit gives 1.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (GearChangeOutDurationModeEnum)(bits.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = bits.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits.Get(53);
            var _stGageShifterType = new byte[1];
            // Three-bit field over bits 54 to 56: bit 56 weighs 1, bit 55 weighs 2 and bit 54
            // weighs 4, giving 0 to 7. Bits 54 and 56 both set give 5.
            new BitArray(new[] { bits.Get(56), bits.Get(55), bits.Get(54) }).CopyTo(_stGageShifterType, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = Extensions.TryParseEnum((int)_stGageShifterType[0], Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);
            // Bit 63 is the last index of the 64-bit word. The AuxOutFlags2 flags that follow on
            // continue in AuxOutFlags3_SetData.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);
        }

        /// <summary>
        /// Unpacks the per-cylinder, bank and exhaust lambda sensor assignments. Unlike the other
        /// methods, it builds the BitArray straight from the bytes, where index 0 is the least
        /// significant bit of the first byte and index 8 the least significant bit of the second.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(buffer.ToArray());

            // A BitArray built from bytes holds eight bits per byte, so 24 bits means at least
            // three bytes. The highest index read, 18, then lies within range.
            if (bits.Count < 24) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Cylinders 1 to 8 come from the first byte, least significant bit first.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bits[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bits[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bits[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bits[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bits[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bits[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bits[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bits[7];
            // Cylinders 9 to 16 come from the second byte, and index 8 is that byte's lowest bit.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bits[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bits[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bits[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bits[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bits[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bits[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bits[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bits[15];
            // The left bank, right bank and exhaust flags occupy the three lowest bits of the
            // third byte.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];
        }

        /// <summary>
        /// Unpacks the 32-bit WstgtFlags word with the same reversed-array indexing and the same
        /// higher-index-first rule for multi-bit fields as AuxOutFlags2_SetData.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);
            var _mode = new byte[1];
            // Mode is three bits: bit 3 weighs 1, bit 2 weighs 2 and bit 1 weighs 4, so bits 2 and
            // 3 set give 3.
            new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) }).CopyTo(_mode, 0);
            Ajuste.Config.WstgtFlags.Mode = Extensions.TryParseEnum((int)_mode[0], Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);
            var _systemPressure = new byte[1];
            // SystemPressure, ValveType and ValveSpeed are consecutive two-bit fields covering
            // bits 10 to 15, each valued 0 to 3 before enum mapping.
            new BitArray(new[] { bits.Get(11), bits.Get(10) }).CopyTo(_systemPressure, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = Extensions.TryParseEnum((int)_systemPressure[0], Ajuste.Config.WstgtFlags.SystemPressure);
            var _valveType = new byte[1];
            new BitArray(new[] { bits.Get(13), bits.Get(12) }).CopyTo(_valveType, 0);
            Ajuste.Config.WstgtFlags.ValveType = Extensions.TryParseEnum((int)_valveType[0], Ajuste.Config.WstgtFlags.ValveType);
            var _valveSpeed = new byte[1];
            new BitArray(new[] { bits.Get(15), bits.Get(14) }).CopyTo(_valveSpeed, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = Extensions.TryParseEnum((int)_valveSpeed[0], Ajuste.Config.WstgtFlags.ValveSpeed);
            // ControlType is a single bit cast straight to ControlTypeEnum: 0 when clear, 1 when
            // set.
            Ajuste.Config.WstgtFlags.ControlType = (ControlTypeEnum)(bits.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits.Get(22);
            var _controlReaction = new byte[1];
            // ControlReaction spans six bits, 23 to 28, with bit 28 weighing 1 and bit 23 weighing
            // 32, so it ranges from 0 to 63. Bit 23 set alone gives 32, bit 28 alone gives 1, and
            // both together give 33.
            new BitArray(new[] { bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23) }).CopyTo(_controlReaction, 0);
            // ControlReaction is kept as a plain number rather than passed through TryParseEnum,
            // so any value from 0 to 63 is stored as decoded.
            Ajuste.Config.WstgtFlags.ControlReaction = _controlReaction[0];
            Ajuste.Config.WstgtFlags.ALS_En = bits.Get(29);
        }

        /// <summary>
        /// Decodes exactly the same bit positions as WstgtFlags_SetData but writes them into
        /// Wstgt2Flags. A layout change made in one of these two methods has to be repeated in the
        /// other to keep them matching.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // As in the other methods, the length check comes before any write, so a short buffer
            // leaves Wstgt2Flags untouched.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = bits.Get(0);
            var _mode = new byte[1];
            new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) }).CopyTo(_mode, 0);
            Ajuste.Config.Wstgt2Flags.Mode = Extensions.TryParseEnum((int)_mode[0], Ajuste.Config.Wstgt2Flags.Mode);
            Ajuste.Config.Wstgt2Flags.MinTPS_En = bits.Get(4);
            Ajuste.Config.Wstgt2Flags.MinMAP_En = bits.Get(5);
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = bits.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = bits.Get(8);
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = bits.Get(9);
            var _systemPressure = new byte[1];
            new BitArray(new[] { bits.Get(11), bits.Get(10) }).CopyTo(_systemPressure, 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = Extensions.TryParseEnum((int)_systemPressure[0], Ajuste.Config.Wstgt2Flags.SystemPressure);
            var _valveType = new byte[1];
            new BitArray(new[] { bits.Get(13), bits.Get(12) }).CopyTo(_valveType, 0);
            Ajuste.Config.Wstgt2Flags.ValveType = Extensions.TryParseEnum((int)_valveType[0], Ajuste.Config.Wstgt2Flags.ValveType);
            var _valveSpeed = new byte[1];
            new BitArray(new[] { bits.Get(15), bits.Get(14) }).CopyTo(_valveSpeed, 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = Extensions.TryParseEnum((int)_valveSpeed[0], Ajuste.Config.Wstgt2Flags.ValveSpeed);
            Ajuste.Config.Wstgt2Flags.ControlType = (ControlTypeEnum)(bits.Get(20) ? 1 : 0);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = bits.Get(22);
            var _controlReaction = new byte[1];
            new BitArray(new[] { bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23) }).CopyTo(_controlReaction, 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = _controlReaction[0];
            Ajuste.Config.Wstgt2Flags.ALS_En = bits.Get(29);
        }

        /// <summary>
        /// Unpacks the 64-bit AuxOutFlags3 word. Multi-bit fields are handed to BitMisc.BitsToInt
        /// in the same higher-index-first order the other methods pass to the BitArray constructor,
        /// instead of going through a one-byte buffer and CopyTo.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Checked before any write, so a buffer under 64 bits throws and AuxOutFlags3 keeps
            // its previous values.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];
            // GearController_SensorType takes three bits, 4 to 6, listed as 6, 5, 4 to match the
            // ordering used for the three-bit fields elsewhere in this class.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { bits.Get(6), bits.Get(5), bits.Get(4) }), Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];
            // This is AuxOutFlags3's own Wheelie_CutStages_Mode, a separate property from
            // AuxOutFlags2.Wheelie_Stages_Mode, which is read from bits 30 and 31 of the other
            // word.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { bits.Get(16), bits.Get(15) }), Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bits.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bits.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits.Get(25);
            // DiffCtrl_BtnMode and DiffCtrl_HBridgeMode are adjacent two-bit fields on bits 26 and
            // 27 and bits 28 and 29. Both pass their current value to TryParseEnum, as every enum
            // field here does.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { bits.Get(27), bits.Get(26) }), Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { bits.Get(29), bits.Get(28) }), Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bits.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits.Get(34);
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { bits.Get(36), bits.Get(35) }), Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = bits.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bits.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bits.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bits.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bits.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bits.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bits.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bits.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bits.Get(45);
            // Adjust_Changer_Mode uses bits 46 and 47, followed by the six Adjust_Changer flags on
            // bits 48 to 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { bits.Get(47), bits.Get(46) }), Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bits.Get(55);
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { bits.Get(57), bits.Get(56) }), Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits.Get(62);
            // Index 63 is the final bit of the word, so every position from 0 to 63 in
            // AuxOutFlags3 is consumed.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits.Get(63);
        }
    }
}
