/*
 * Unpacks packed flag words from a byte buffer into the AuxOutFlags2, InjLambdaSensorsFlags,
 * WstgtFlags and AuxOutFlags3 groups of Ajuste.Config, with one private method per group. Each
 * method first turns the buffer into a BitArray and checks that it holds enough positions,
 * throwing InvalidOperationException before any config value is written, so a short buffer leaves
 * that group unchanged. Single flags are copied straight from one bit position. Multi-bit fields
 * are rebuilt from a run of adjacent positions and either stored as a small integer or mapped onto
 * an enum. Each method writes only its own group, so the methods do not depend on one another's
 * call order.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_162 : IConverter
    {
        /// <summary>
        /// Decodes positions 0 to 63 of the reversed bit array into AuxOutFlags2, and any positions
        /// past 63 are ignored. Multi-bit fields treat the higher-numbered position as the least
        /// significant bit. For example, AuxLambdaType with positions 1, 2 and 3 equal to 1, 0 and
        /// 1 gives 4 + 0 + 1 = 5.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            #region Prepare: Checkings

            // Position numbering here follows ToReverseBitArray, whereas
            // InjLambdaSensorsFlags_SetData uses the BitArray constructor's order directly, so
            // indices from one method cannot be copied into the other.
            var bits = buffer.ToArray().ToReverseBitArray();

            // The length check comes before any assignment, so a buffer that is too short throws
            // without writing any AuxOutFlags2 field.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            #endregion

            #region Calibration: Set config data

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];

            {
                // BitArray.CopyTo puts element 0 into the lowest bit of the byte. Listing position
                // 3 first therefore makes it bit 0 and makes position 1 bit 2, giving a value from
                // 0 to 7 before the enum conversion.
                var bits_AuxLambdaType = new BitArray(new[] {bits.Get(3), bits.Get(2), bits.Get(1)});
                var bytes_AuxLambdaType = new byte[1];
                bits_AuxLambdaType.CopyTo(bytes_AuxLambdaType, 0);
                // TryParseEnum also receives the property's current value; what it yields for a
                // number with no matching enum member is decided by that helper.
                Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int) bytes_AuxLambdaType[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            }

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];

            {
                // This is a two-bit field in which position 7 is the low bit and position 6 the
                // high bit, so 6 set and 7 clear yields 2.
                var bits_TimeBasedOutputActivationMode = new BitArray(new[] { bits.Get(7), bits.Get(6) });
                var bytes_TimeBasedOutputActivationMode = new byte[1];
                bits_TimeBasedOutputActivationMode.CopyTo(bytes_TimeBasedOutputActivationMode, 0);
                Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)bytes_TimeBasedOutputActivationMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            }

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];

            {
                // The same two-bit layout is used at positions 12 and 13, with 13 as the low bit,
                // giving a value from 0 to 3.
                var bits_MapOutputMode = new BitArray(new[] {bits.Get(13), bits.Get(12)});
                var bytes_MapOutputMode = new byte[1];
                bits_MapOutputMode.CopyTo(bytes_MapOutputMode, 0);
                Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int) bytes_MapOutputMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            }

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];

            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];

            {
                var bits_NitroSwitchMode = new BitArray(new[] { bits.Get(19), bits.Get(18) });
                var bytes_NitroSwitchMode = new byte[1];
                bits_NitroSwitchMode.CopyTo(bytes_NitroSwitchMode, 0);
                Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int) bytes_NitroSwitchMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            }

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

            {
                // This Wheelie_Stages_Mode comes from positions 30 and 31 and is separate from
                // AuxOutFlags3.Wheelie_CutStages_Mode, which is decoded from the other buffer.
                var bits_Wheelie_Stages_Mode = new BitArray(new[] {bits.Get(31), bits.Get(30)});
                var bytes_Wheelie_Stages_Mode = new byte[1];
                bits_Wheelie_Stages_Mode.CopyTo(bytes_Wheelie_Stages_Mode, 0);
                Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)bytes_Wheelie_Stages_Mode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            }

            {
                var bits_LambdaClosedLoopOnCutMode = new BitArray(new[] {bits.Get(33), bits.Get(32)});
                var bytes_LambdaClosedLoopOnCutMode = new byte[1];
                bits_LambdaClosedLoopOnCutMode.CopyTo(bytes_LambdaClosedLoopOnCutMode, 0);
                Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)bytes_LambdaClosedLoopOnCutMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            }

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];

            {
                var bits_BurnoutSwitchMode = new BitArray(new[] {bits.Get(36), bits.Get(35)});
                var bytes_BurnoutSwitchMode = new byte[1];
                bits_BurnoutSwitchMode.CopyTo(bytes_BurnoutSwitchMode, 0);
                Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)bytes_BurnoutSwitchMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            }

            {
                var bits_Inj_BankA_FuelFlow_DecQtty = new BitArray(new[] {bits.Get(38), bits.Get(37)});
                var bytes_Inj_BankA_FuelFlow_DecQtty = new byte[1];
                bits_Inj_BankA_FuelFlow_DecQtty.CopyTo(bytes_Inj_BankA_FuelFlow_DecQtty, 0);
                // The value is stored as a raw integer from 0 to 3 rather than an enum. For
                // example, position 37 set and 38 clear gives 2.
                Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = bytes_Inj_BankA_FuelFlow_DecQtty[0];
            }

            {
                var bits_Inj_BankB_FuelFlow_DecQtty = new BitArray(new[] {bits.Get(40), bits.Get(39)});
                var bytes_Inj_BankB_FuelFlow_DecQtty = new byte[1];
                bits_Inj_BankB_FuelFlow_DecQtty.CopyTo(bytes_Inj_BankB_FuelFlow_DecQtty, 0);
                Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = bytes_Inj_BankB_FuelFlow_DecQtty[0];
            }

            {
                // GearChangeOut_Mode is a two-bit field with position 42 as the low bit; the
                // GearChangeOut fields continue through position 51.
                var bits_GearChangeOut_Mode = new BitArray(new[] { bits.Get(42), bits.Get(41) });
                var bytes_GearChangeOut_Mode = new byte[1];
                bits_GearChangeOut_Mode.CopyTo(bytes_GearChangeOut_Mode, 0);
                Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int) bytes_GearChangeOut_Mode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            }

            // From here the code uses bits.Get(n) instead of the indexer; both read the same
            // position.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);

            {
                var bits_GearChangeOut_ResetSource = new BitArray(new[] {bits.Get(45), bits.Get(44)});
                var bytes_GearChangeOut_ResetSource = new byte[1];
                bits_GearChangeOut_ResetSource.CopyTo(bytes_GearChangeOut_ResetSource, 0);
                Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource =
                    ((int) bytes_GearChangeOut_ResetSource[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            }

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);

            {
                var bits_GearChangeOut_MultiOutMode = new BitArray(new[] {bits.Get(49), bits.Get(48)});
                var bytes_GearChangeOut_MultiOutMode = new byte[1];
                bits_GearChangeOut_MultiOutMode.CopyTo(bytes_GearChangeOut_MultiOutMode, 0);
                Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int) bytes_GearChangeOut_MultiOutMode[0])
                   .TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            }

            // One bit chooses between two enum members with no TryParseEnum step: set gives
            // KeepActive and clear gives Pulse.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode =
                bits.Get(50)
                    ? GearChangeOutDurationModeEnum.KeepActive
                    : GearChangeOutDurationModeEnum.Pulse;

            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);

            Ajuste.Config.AuxOutFlags2.GearController_EN = bits.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits.Get(53);

            {
                // This is a three-bit field over positions 54 to 56, with position 56 as bit 0 and
                // position 54 as bit 2, so the value ranges from 0 to 7.
                var bits_GearController_StGage_Shifter_Type = new BitArray(new[] {bits.Get(56), bits.Get(55), bits.Get(54)});
                var bytes_GearController_StGage_Shifter_Type = new byte[1];
                bits_GearController_StGage_Shifter_Type.CopyTo(bytes_GearController_StGage_Shifter_Type, 0);
                Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type =
                    ((int) bytes_GearController_StGage_Shifter_Type[0])
                   .TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            }

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits.Get(59);

            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);

            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);
            // Position 63 is the last one read, which matches the 64-position minimum checked at
            // the top.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);

            #endregion
        }

        /// <summary>
        /// Copies the nineteen Inj_Lambda_O2 flags from positions 0 to 18. Unlike the other
        /// methods, it builds the BitArray with the constructor, which places the least significant
        /// bit of byte 0 at position 0 and the least significant bit of byte 1 at position 8.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            #region Prepare: Checkings

            var bits = new BitArray(buffer.ToArray());

            // The constructor gives eight positions per byte, so at least three bytes are needed:
            // two bytes give 16 positions, which is fewer than 19 and throws, while three bytes
            // give 24.
            if (bits.Count < 19)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            #endregion

            #region Calibration: Set config data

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
            // Positions 16 to 18 are the three lowest bits of the third byte, and that byte's
            // other five bits are not read.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];

            #endregion
        }

        /// <summary>
        /// Decodes WstgtFlags from the reversed bit array. Positions 16 to 19 and 29 to 31 are not
        /// read, so ControlType comes from position 20 and the last field ends at position 28.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            #region Prepare: Checkings

            var bits = buffer.ToArray().ToReverseBitArray();

            // At least 32 positions are required, and the check runs before any WstgtFlags
            // property is assigned.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            #endregion

            #region Calibration: Set config data

            Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);

            {
                // Mode is three bits with position 3 as bit 0 and position 1 as bit 2. For
                // example, positions 1, 2 and 3 equal to 1, 1 and 0 give 4 + 2 + 0 = 6.
                var bits_WstgtFlagsMode = new BitArray(new [] { bits.Get(3), bits.Get(2), bits.Get(1) });
                var bytes_WstgtFlagsMode = new byte[1];
                bits_WstgtFlagsMode.CopyTo(bytes_WstgtFlagsMode, 0);

                Ajuste.Config.WstgtFlags.Mode = ((int) bytes_WstgtFlagsMode[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);
            }

            Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);

            Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);

            Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);

            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);

            {
                // SystemPressure is a two-bit value with position 11 as the low bit, so 10 set and
                // 11 clear gives 2.
                var bits_SystemPressure = new BitArray(new[] {bits.Get(11), bits.Get(10)});
                var bytes_SystemPressure = new byte[1];
                bits_SystemPressure.CopyTo(bytes_SystemPressure, 0);

                Ajuste.Config.WstgtFlags.SystemPressure = ((int) bytes_SystemPressure[0])
                   .TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);
            }

            {
                // ValveType and the ValveSpeed field below use the same two-bit pattern, at
                // positions 12 to 13 and 14 to 15.
                var bits_ValveType = new BitArray(new[] {bits.Get(13), bits.Get(12)});
                var bytes_ValveType = new byte[1];
                bits_ValveType.CopyTo(bytes_ValveType, 0);

                Ajuste.Config.WstgtFlags.ValveType = ((int) bytes_ValveType[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);
            }

            {
                var bits_ValveSpeed = new BitArray(new[] {bits.Get(15), bits.Get(14)});
                var bytes_ValveSpeed = new byte[1];
                bits_ValveSpeed.CopyTo(bytes_ValveSpeed, 0);

                Ajuste.Config.WstgtFlags.ValveSpeed = ((int) bytes_ValveSpeed[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
            }

            // A single bit picks the enum directly: set gives PID and clear gives Aproximacao.
            Ajuste.Config.WstgtFlags.ControlType = bits.Get(20) ? ControlTypeEnum.PID : ControlTypeEnum.Aproximacao;

            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits.Get(22);

            {
                // This is a six-bit field in which position 28 becomes bit 0 and position 23
                // becomes bit 5, so the value ranges from 0 to 63. For example, positions 23 and
                // 28 set give 32 + 1 = 33.
                var bits_ControlReaction = new BitArray(new[] {bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23)});
                var bytes_ControlReaction = new byte[1];
                bits_ControlReaction.CopyTo(bytes_ControlReaction, 0);
                // ControlReaction keeps the raw byte instead of passing through TryParseEnum.
                Ajuste.Config.WstgtFlags.ControlReaction = bytes_ControlReaction[0];
            }

            #endregion
        }

        /// <summary>
        /// Decodes AuxOutFlags3 from positions 0 to 63. Multi-bit fields here go through
        /// BitMisc.BitsToInt instead of building a BitArray and copying it to a byte, but the
        /// position arrays are still listed highest index first.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            #region Prepare: Checkings

            var bits = buffer.ToArray().ToReverseBitArray();

            // The 64-position minimum is checked before the first assignment, so a short buffer
            // leaves AuxOutFlags3 untouched.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            #endregion

            #region Calibration: Set config data

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];

            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];

            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];

            // The three positions are passed highest index first, in the same order as the
            // BitArray blocks in the other methods; new fields should keep that order so they
            // decode the same way as their neighbours.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType =
                BitMisc.BitsToInt(new[] {bits.Get(6), bits.Get(5), bits.Get(4)})
                   .TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);

            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];

            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];

            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];

            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];

            // Positions 15 and 16 form this two-bit mode, and single flags resume at position 17.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode =
                BitMisc.BitsToInt(new[] {bits.Get(16), bits.Get(15)}).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);

            Ajuste.Config.AuxOutFlags3.FuelPump_En = bits.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bits.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits.Get(20);

            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits.Get(22);

            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits.Get(24);

            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits.Get(25);

            // DiffCtrl_BtnMode at positions 26 to 27 and DiffCtrl_HBridgeMode at 28 to 29 are
            // adjacent two-bit fields, so shifting one index would corrupt both.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode =
                BitMisc.BitsToInt(new[] {bits.Get(27), bits.Get(26)}).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);

            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode =
                BitMisc.BitsToInt(new[] {bits.Get(29), bits.Get(28)}).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);

            // The LineLock flags take the five consecutive positions 30 to 34.
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bits.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits.Get(34);

            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource =
                BitMisc.BitsToInt(new[] {bits.Get(36), bits.Get(35)}).TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);

            Ajuste.Config.AuxOutFlags3.AC_EN = bits.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bits.Get(38);

            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bits.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bits.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bits.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bits.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bits.Get(43);

            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bits.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bits.Get(45);

            // Adjust_Changer_Mode uses positions 46 and 47, followed by six button inversion flags
            // at positions 48 to 53 and the enable flag at 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode =
                BitMisc.BitsToInt(new[] {bits.Get(47), bits.Get(46)}).TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits.Get(53);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits.Get(54);

            Ajuste.Config.AuxOutFlags3.PitLimit_En = bits.Get(55);

            // PitLimit_SwitchMode sits between PitLimit_En at position 55 and PitLimit_InvertInput
            // at position 58.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode =
                BitMisc.BitsToInt(new[] {bits.Get(57), bits.Get(56)}).TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);

            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits.Get(58);

            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits.Get(60);

            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits.Get(62);

            // Position 63 is the final one read, so this method consumes every position that the
            // length check guarantees.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits.Get(63);

            #endregion
        }
    }
}
