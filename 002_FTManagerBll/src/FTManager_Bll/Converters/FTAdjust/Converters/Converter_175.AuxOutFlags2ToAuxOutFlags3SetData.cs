/*
 * Unpacks fixed-layout flag words from a ByteArray into the settings held in Ajuste.Config, one
 * private method per settings group. Each method turns the buffer into a BitArray and checks that
 * it has enough bits, throwing InvalidOperationException otherwise. It then copies single bits
 * into boolean properties and packs runs of two, three or six bits into small numbers, which
 * become enum values through Extensions.TryParseEnum or are stored as raw bytes. Every method
 * except InjLambdaSensorsFlags_SetData builds its bits through BitMisc.ToReverseBitArray, so a
 * maintainer must know which bit source a layout is indexed against. The methods share no state
 * other than Ajuste.Config.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using FTManager_Bll.Util;

// ReSharper disable InconsistentNaming

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_175: IConverter {

        /// <summary>
        /// Decodes the 64-bit AuxOutFlags2 block into Ajuste.Config.AuxOutFlags2. Each property is
        /// tied to a hard-coded bit index, so moving a field means renumbering every read after it.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer) {
            var cidx0 = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check runs before any property is assigned, so a short buffer raises the
            // exception and leaves AuxOutFlags2 exactly as it was. Longer buffers are accepted,
            // and bits past index 63 are simply not read.
            if (cidx0.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            #region Buffer[0]
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = cidx0[0];
            {
                var cidx1 = new byte[1];
                // A BitArray built from a bool array puts its first element at bit 0, and CopyTo
                // fills the byte starting from its lowest bit. That gives bit 3 a weight of 1, bit
                // 2 a weight of 2 and bit 1 a weight of 4, so the lowest index in a field is its
                // most significant bit. For example, bits 1, 2, 3 = false, true, true decode to 2
                // + 1 = 3, and any three-bit field yields 0 to 7.
                new BitArray(new[] { cidx0.Get(3), cidx0.Get(2), cidx0.Get(1) }).CopyTo(cidx1, 0);
                // TryParseEnum receives both the decoded number and the property's current value.
                Ajuste.Config.AuxOutFlags2.AuxLambdaType = Extensions.TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>(cidx1[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            }
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = cidx0[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = cidx0[5];
            {
                var cidx1 = new byte[1];
                // Two-bit field built the same way: bit 7 weighs 1 and bit 6 weighs 2, giving 0 to
                // 3. For example, bit 6 set and bit 7 clear gives 2.
                new BitArray(new[] { cidx0.Get(7), cidx0.Get(6) }).CopyTo(cidx1, 0);
                Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Extensions.TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(cidx1[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            }
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = cidx0[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = cidx0[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = cidx0[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = cidx0[11];
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(13), cidx0.Get(12) }).CopyTo(cidx1, 0);
                Ajuste.Config.AuxOutFlags2.MapOutputMode = Extensions.TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(cidx1[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);
            }
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = cidx0[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = cidx0[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = cidx0[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = cidx0[17];
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(19), cidx0.Get(18) }).CopyTo(cidx1, 0);
                Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Extensions.TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(cidx1[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            }
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = cidx0[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = cidx0[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = cidx0[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = cidx0[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = cidx0[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = cidx0[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = cidx0[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = cidx0[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = cidx0[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = cidx0[29];
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(31), cidx0.Get(30) }).CopyTo(cidx1, 0);
                Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Extensions.TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(cidx1[0], Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            }
            #endregion
            #region Buffer[1]
            {
                var cidx1 = new byte[1];
                // Bit 32 starts the second 32-bit half of the block. The same
                // most-significant-first rule applies, so bit 32 weighs 2 and bit 33 weighs 1.
                new BitArray(new[] { cidx0.Get(33), cidx0.Get(32) }).CopyTo(cidx1, 0);
                Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Extensions.TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(cidx1[0], Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            }
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = cidx0[34];
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(36), cidx0.Get(35) }).CopyTo(cidx1, 0);
                Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Extensions.TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>(cidx1[0], Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            }
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(38), cidx0.Get(37) }).CopyTo(cidx1, 0);
                // This two-bit count is stored as a plain byte without enum validation, so every
                // value from 0 to 3 is kept. For example, bit 37 set and bit 38 clear stores 2.
                Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = cidx1[0];
            }
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(40), cidx0.Get(39) }).CopyTo(cidx1, 0);
                Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = cidx1[0];
            }
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(42), cidx0.Get(41) }).CopyTo(cidx1, 0);
                Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>(cidx1[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            }
            // cidx0.Get(n) and cidx0[n] read the same bit; from here on the code uses Get.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = cidx0.Get(43);
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(45), cidx0.Get(44) }).CopyTo(cidx1, 0);
                Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>(cidx1[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            }
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = cidx0.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = cidx0.Get(47);
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(49), cidx0.Get(48) }).CopyTo(cidx1, 0);
                Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>(cidx1[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            }
            // A single bit is cast straight to the enum with no TryParseEnum call. A set bit gives
            // member value 1 and a clear bit gives 0, whatever those members are named.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)(cidx0.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = cidx0.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = cidx0.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = cidx0.Get(53);
            {
                var cidx1 = new byte[1];
                // Three-bit field spanning bits 54 to 56: bit 56 weighs 1, bit 55 weighs 2 and bit
                // 54 weighs 4. For example, only bit 54 set gives 4.
                new BitArray(new[] { cidx0.Get(56), cidx0.Get(55), cidx0.Get(54) }).CopyTo(cidx1, 0);
                Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = Extensions.TryParseEnum<AuxOutFlags2Type.StGageShifterTypeEnum>(cidx1[0], Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            }
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = cidx0.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = cidx0.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = cidx0.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = cidx0.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = cidx0.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = cidx0.Get(62);
            // Bit 63 is the last index read, which is why the check above demands at least 64
            // bits.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = cidx0.Get(63);
            #endregion
        }

        /// <summary>
        /// Decodes the lambda sensor assignment block into Ajuste.Config.InjLambdaSensorsFlags,
        /// using only single-bit booleans.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer) {
            // Unlike the other methods here, this builds the bits with the plain BitArray byte
            // constructor. Index 0 is therefore the lowest bit of the first byte, and index 8 is
            // the lowest bit of the second byte.
            var cidx0 = new BitArray(buffer.ToArray());
            // The byte constructor yields eight bits per byte, so 24 bits means at least three
            // bytes. Only indices 0 to 18 are then read.
            if (cidx0.Count < 24) throw new InvalidOperationException("Buffer de tamanho inválido.");
            #region Buffer[0]
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = cidx0[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = cidx0[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = cidx0[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = cidx0[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = cidx0[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = cidx0[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = cidx0[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = cidx0[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = cidx0[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = cidx0[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = cidx0[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = cidx0[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = cidx0[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = cidx0[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = cidx0[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = cidx0[15];
            // After the sixteen per-cylinder bits (0 to 15), bits 16 to 18 hold the left bank,
            // right bank and exhaust sensor flags.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = cidx0[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = cidx0[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = cidx0[18];
            #endregion
        }

        /// <summary>
        /// Decodes the 32-bit wastegate block into Ajuste.Config.WstgtFlags. Wstgt2Flags_SetData
        /// reads the identical layout.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer) {
            var cidx0 = BitMisc.ToReverseBitArray(buffer.ToArray());
            // As in the other methods, this check comes before any assignment, so a short buffer
            // changes nothing in WstgtFlags.
            if (cidx0.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            #region Buffer[0]
            Ajuste.Config.WstgtFlags.Enabled = cidx0.Get(0);
            {
                var cidx1 = new byte[1];
                // The three-bit Mode field follows the same weighting as the three-bit fields in
                // AuxOutFlags2_SetData: bit 3 weighs 1, bit 2 weighs 2 and bit 1 weighs 4.
                new BitArray(new[] { cidx0.Get(3), cidx0.Get(2), cidx0.Get(1) }).CopyTo(cidx1, 0);
                Ajuste.Config.WstgtFlags.Mode = Extensions.TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(cidx1[0], Ajuste.Config.WstgtFlags.Mode);
            }
            Ajuste.Config.WstgtFlags.MinTPS_En = cidx0.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = cidx0.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = cidx0.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = cidx0.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = cidx0.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = cidx0.Get(9);
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(11), cidx0.Get(10) }).CopyTo(cidx1, 0);
                Ajuste.Config.WstgtFlags.SystemPressure = Extensions.TryParseEnum<WstgtFlagsType.SystemPressureEnum>(cidx1[0], Ajuste.Config.WstgtFlags.SystemPressure);
            }
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(13), cidx0.Get(12) }).CopyTo(cidx1, 0);
                Ajuste.Config.WstgtFlags.ValveType = Extensions.TryParseEnum<WstgtFlagsType.ValveTypeEnum>(cidx1[0], Ajuste.Config.WstgtFlags.ValveType);
            }
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(15), cidx0.Get(14) }).CopyTo(cidx1, 0);
                Ajuste.Config.WstgtFlags.ValveSpeed = Extensions.TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(cidx1[0], Ajuste.Config.WstgtFlags.ValveSpeed);
            }
            // Bits 16 to 19 are not read by this method. ControlType is taken from bit 20 by a
            // direct cast, so a clear bit gives member value 0 and a set bit gives 1.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)(cidx0.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = cidx0.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = cidx0.Get(22);
            {
                var cidx1 = new byte[1];
                // Six-bit field spanning bits 23 to 28, with bit 28 weighing 1 up to bit 23
                // weighing 32, giving 0 to 63. For example, only bits 23 and 28 set gives 32 + 1 =
                // 33. The result is stored as a raw byte.
                new BitArray(new[] { cidx0.Get(28), cidx0.Get(27), cidx0.Get(26), cidx0.Get(25), cidx0.Get(24), cidx0.Get(23) }).CopyTo(cidx1, 0);
                Ajuste.Config.WstgtFlags.ControlReaction = cidx1[0];
            }
            // Bit 29 is the last index read here, so the 32-bit minimum covers every access.
            Ajuste.Config.WstgtFlags.ALS_En = cidx0.Get(29);
            #endregion
        }

        /// <summary>
        /// Same bit layout and enum types as WstgtFlags_SetData, written into Wstgt2Flags instead.
        /// Editing one method without the other makes the two wastegate blocks decode differently.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer) {
            var cidx0 = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (cidx0.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            #region Buffer[0]
            Ajuste.Config.Wstgt2Flags.Enabled = cidx0.Get(0);
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(3), cidx0.Get(2), cidx0.Get(1) }).CopyTo(cidx1, 0);
                Ajuste.Config.Wstgt2Flags.Mode = Extensions.TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(cidx1[0], Ajuste.Config.Wstgt2Flags.Mode);
            }
            Ajuste.Config.Wstgt2Flags.MinTPS_En = cidx0.Get(4);
            Ajuste.Config.Wstgt2Flags.MinMAP_En = cidx0.Get(5);
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = cidx0.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = cidx0.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = cidx0.Get(8);
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = cidx0.Get(9);
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(11), cidx0.Get(10) }).CopyTo(cidx1, 0);
                Ajuste.Config.Wstgt2Flags.SystemPressure = Extensions.TryParseEnum<WstgtFlagsType.SystemPressureEnum>(cidx1[0], Ajuste.Config.Wstgt2Flags.SystemPressure);
            }
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(13), cidx0.Get(12) }).CopyTo(cidx1, 0);
                Ajuste.Config.Wstgt2Flags.ValveType = Extensions.TryParseEnum<WstgtFlagsType.ValveTypeEnum>(cidx1[0], Ajuste.Config.Wstgt2Flags.ValveType);
            }
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(15), cidx0.Get(14) }).CopyTo(cidx1, 0);
                Ajuste.Config.Wstgt2Flags.ValveSpeed = Extensions.TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(cidx1[0], Ajuste.Config.Wstgt2Flags.ValveSpeed);
            }
            Ajuste.Config.Wstgt2Flags.ControlType = (WstgtFlagsType.ControlTypeEnum)(cidx0.Get(20) ? 1 : 0);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = cidx0.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = cidx0.Get(22);
            {
                var cidx1 = new byte[1];
                new BitArray(new[] { cidx0.Get(28), cidx0.Get(27), cidx0.Get(26), cidx0.Get(25), cidx0.Get(24), cidx0.Get(23) }).CopyTo(cidx1, 0);
                Ajuste.Config.Wstgt2Flags.ControlReaction = cidx1[0];
            }
            Ajuste.Config.Wstgt2Flags.ALS_En = cidx0.Get(29);
            #endregion
        }
       
        /// <summary>
        /// Decodes the 64-bit AuxOutFlags3 block into Ajuste.Config.AuxOutFlags3. Multi-bit fields
        /// here go through BitMisc.BitsToInt rather than the BitArray-to-byte blocks used above.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer) {
            var cidx0 = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Index 63 is read at the end of the method, so this check guards every access. As
            // elsewhere, it fires before any property changes.
            if (cidx0.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            #region Buffer[0]
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = cidx0[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = cidx0[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = cidx0[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = cidx0[3];
            // BitsToInt is given bits 6, 5 and 4 with the highest index first, the same ordering
            // used when building the byte fields in the methods above. The combined number and the
            // current value are then passed to TryParseEnum.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = Extensions.TryParseEnum<AuxOutFlags3Type.GearControllerSensorTypeEnum>(BitMisc.BitsToInt(new[] { cidx0.Get(6), cidx0.Get(5), cidx0.Get(4) }), Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = cidx0[7];
            #endregion
            #region Buffer[1]
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = cidx0[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = cidx0[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = cidx0[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = cidx0[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = cidx0[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = cidx0[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = cidx0[14];
            // This reuses AuxOutFlags2Type.WheelieStagesModeEnum, the same enum
            // AuxOutFlags2_SetData fills from bits 30 and 31 of its own block.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = Extensions.TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(BitMisc.BitsToInt(new[] { cidx0.Get(16), cidx0.Get(15) }), Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = cidx0.Get(17);
            #endregion
            #region Buffer[2]
            // The Buffer[n] region labels only group the assignments. The bit index in each call
            // alone decides which position is read.
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = cidx0.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = cidx0.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = cidx0.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = cidx0.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = cidx0.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = cidx0.Get(23);
            #endregion
            #region Buffer[3]
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = cidx0.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = cidx0.Get(25);
            // Two adjacent two-bit fields: bits 26 and 27 select the button mode, and bits 28 and
            // 29 select the H-bridge mode. Each is passed with its higher index first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = Extensions.TryParseEnum<AuxOutFlags3Type.DiffCtrlButtonModeEnum>(BitMisc.BitsToInt(new[] { cidx0.Get(27), cidx0.Get(26) }), Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = Extensions.TryParseEnum<AuxOutFlags3Type.DiffCtrlHBridgeModeEnum>(BitMisc.BitsToInt(new[] { cidx0.Get(29), cidx0.Get(28) }), Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = cidx0.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = cidx0.Get(31);
            #endregion
            #region Buffer[4]
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = cidx0.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = cidx0.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = cidx0.Get(34);
            // Two-bit field from bits 35 and 36, passed in the same higher-index-first order as
            // the other fields.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = Extensions.TryParseEnum<AuxOutFlags3Type.TwoStep_CANSourceEnum>(BitMisc.BitsToInt(new[] { cidx0.Get(36), cidx0.Get(35) }), Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = cidx0.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = cidx0.Get(38);
            #endregion
            #region Buffer[5]
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = cidx0.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = cidx0.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = cidx0.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = cidx0.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = cidx0.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = cidx0.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = cidx0.Get(45);
            // The changer mode takes bits 46 and 47. The button inversion flags that follow occupy
            // bits 48 to 53, with the enable bit at 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = Extensions.TryParseEnum<AuxOutFlags3Type.AdjustChangerModeEnum>(BitMisc.BitsToInt(new[] { cidx0.Get(47), cidx0.Get(46) }), Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            #endregion
            #region Buffer[6]
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = cidx0.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = cidx0.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = cidx0.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = cidx0.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = cidx0.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = cidx0.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = cidx0.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = cidx0.Get(55);
            #endregion
            #region Buffer[7]
            // Two-bit switch mode from bits 56 and 57, converted through BitsToInt and
            // TryParseEnum like the other multi-bit fields in this method.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = Extensions.TryParseEnum<AuxOutFlags3Type.PitLimitSwitchModeEnum>(BitMisc.BitsToInt(new[] { cidx0.Get(57), cidx0.Get(56) }), Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = cidx0.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = cidx0.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = cidx0.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = cidx0.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = cidx0.Get(62);
            // Bit 63 is the final flag of the block.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = cidx0.Get(63);
            #endregion
        }
    }
}
