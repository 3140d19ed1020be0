/*
 * Decodes packed configuration flag buffers into the boolean and enum properties of several flag
 * groups under Ajuste.Config: AuxOutFlags2, InjLambdaSensorsFlags, WstgtFlags, Wstgt2Flags and
 * AuxOutFlags3. Each method turns its ByteArray into a BitArray and throws
 * InvalidOperationException if there are too few bits. Only then does it write any property.
 * Single bits become booleans by index. Runs of two, three or six adjacent bits are packed into a
 * small integer, and most of those are handed to TryParseEnum. The methods do not call one
 * another, and the only state they share is the Ajuste.Config object they write into, so nothing
 * shown needs them to run in a particular order.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {

        #region Flags

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags2 from a 64-bit layout, and every index from 0 to 63 is
        /// read exactly once. Multi-bit fields are decoded through a throwaway BitArray plus a
        /// one-byte array. Shifting any field's indices changes which bits every later field reads,
        /// so the whole table has to be checked after an edit.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Bit indices follow whatever order BitMisc.ToReverseBitArray produces.
            // InjLambdaSensorsFlags_SetData uses the plain BitArray constructor instead, so the
            // two kinds of index table are not interchangeable.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // This check runs before any assignment, so a short buffer throws and leaves
            // AuxOutFlags2 exactly as it was. Buffers with more than 64 bits are accepted, and the
            // extra bits are ignored.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];

            #region AuxLambdaType
            byte[] auxOutFlags2_AuxLambdaType = new byte[1];
            // The temporary array lists the field's bits from highest index to lowest. Element 0
            // becomes the least significant bit of the result. For example, with bits[1]=1,
            // bits[2]=0 and bits[3]=0 the temp array is {false,false,true}, which gives the value
            // 4. So the lowest buffer index in a field is its most significant bit.
            BitArray auxOutFlags2_AuxLambdaType_TempBitArray = new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            // BitArray.CopyTo into a byte array packs element 0 into bit 0 of the first byte. A
            // field of at most eight bits therefore fits in the single byte allocated above.
            auxOutFlags2_AuxLambdaType_TempBitArray.CopyTo(auxOutFlags2_AuxLambdaType, 0);
            // The packed byte is widened to int and passed to TryParseEnum together with the
            // property's current value. The conversion to the enum type is done by that extension,
            // not here.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)auxOutFlags2_AuxLambdaType[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.AuxLambdaTypeEnum>(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            #endregion

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];

            #region TimeBasedOutputActivationMode
            byte[] auxOutFlags2_TimeBasedOutputActivationMode = new byte[1];
            // This is a two-bit field with values 0 to 3. For example, bits[6]=1 and bits[7]=0
            // give the temp array {false,true}, which is the value 2. The same highest-index-first
            // pattern repeats for every two-bit block below.
            BitArray auxOutFlags2_TimeBasedOutputActivationMode_TempBitArray = new BitArray(new[] { bits.Get(7), bits.Get(6) });
            auxOutFlags2_TimeBasedOutputActivationMode_TempBitArray.CopyTo(auxOutFlags2_TimeBasedOutputActivationMode, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)auxOutFlags2_TimeBasedOutputActivationMode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            #endregion

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];

            #region MapOutputMode
            byte[] auxOutFlags2_MapOutputMode = new byte[1];
            BitArray auxOutFlags2_MapOutputMode_TempBitArray = new BitArray(new[] { bits.Get(13), bits.Get(12) });
            auxOutFlags2_MapOutputMode_TempBitArray.CopyTo(auxOutFlags2_MapOutputMode, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)auxOutFlags2_MapOutputMode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.MapOutputModeEnum>(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            #endregion

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];

            #region NitroSwitchMode
            byte[] auxOutFlags2_NitroSwitchMode = new byte[1];
            BitArray auxOutFlags2_NitroSwitchMode_TempBitArray = new BitArray(new[] { bits.Get(19), bits.Get(18) });
            auxOutFlags2_NitroSwitchMode_TempBitArray.CopyTo(auxOutFlags2_NitroSwitchMode, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)auxOutFlags2_NitroSwitchMode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.NitroSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            #endregion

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

            #region Wheelie_Stages_Mode
            byte[] auxOutFlags2_Wheelie_Stages_Mode = new byte[1];
            BitArray auxOutFlags2_Wheelie_Stages_Mode_TempBitArray = new BitArray(new[] { bits.Get(31), bits.Get(30) });
            auxOutFlags2_Wheelie_Stages_Mode_TempBitArray.CopyTo(auxOutFlags2_Wheelie_Stages_Mode, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)auxOutFlags2_Wheelie_Stages_Mode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            #endregion

            #region LambdaClosedLoopOnCutMode
            byte[] auxOutFlags2_LambdaClosedLoopOnCutMode = new byte[1];
            BitArray auxOutFlags2_LambdaClosedLoopOnCutMode_TempBitArray = new BitArray(new[] { bits.Get(33), bits.Get(32) });
            auxOutFlags2_LambdaClosedLoopOnCutMode_TempBitArray.CopyTo(auxOutFlags2_LambdaClosedLoopOnCutMode, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)auxOutFlags2_LambdaClosedLoopOnCutMode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            #endregion

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];

            #region BurnoutSwitchMode
            byte[] auxOutFlags2_BurnoutSwitchMode = new byte[1];
            BitArray auxOutFlags2_BurnoutSwitchMode_TempBitArray = new BitArray(new[] { bits.Get(36), bits.Get(35) });
            auxOutFlags2_BurnoutSwitchMode_TempBitArray.CopyTo(auxOutFlags2_BurnoutSwitchMode, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)auxOutFlags2_BurnoutSwitchMode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            #endregion

            #region Inj_BankA_FuelFlow_DecQtty
            byte[] auxOutFlags2_Inj_BankA_FuelFlow_DecQtty = new byte[1];
            BitArray auxOutFlags2_Inj_BankA_FuelFlow_DecQtty_TempBitArray = new BitArray(new[] { bits.Get(38), bits.Get(37) });
            auxOutFlags2_Inj_BankA_FuelFlow_DecQtty_TempBitArray.CopyTo(auxOutFlags2_Inj_BankA_FuelFlow_DecQtty, 0);
            // Unlike the neighbouring fields, this two-bit value (0 to 3) is stored as the raw
            // byte without any enum conversion. Whatever range the property accepts is not checked
            // here.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = auxOutFlags2_Inj_BankA_FuelFlow_DecQtty[0];
            #endregion

            #region Inj_BankB_FuelFlow_DecQtty
            byte[] auxOutFlags2_Inj_BankB_FuelFlow_DecQtty = new byte[1];
            BitArray auxOutFlags2_Inj_BankB_FuelFlow_DecQtty_TempBitArray = new BitArray(new[] { bits.Get(40), bits.Get(39) });
            auxOutFlags2_Inj_BankB_FuelFlow_DecQtty_TempBitArray.CopyTo(auxOutFlags2_Inj_BankB_FuelFlow_DecQtty, 0);
            // The Bank B quantity uses the same raw two-bit encoding as Bank A, taken from bits 39
            // and 40. For example, bits[39]=1 and bits[40]=0 store 2.
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = auxOutFlags2_Inj_BankB_FuelFlow_DecQtty[0];
            #endregion

            #region GearChangeOut_Mode
            byte[] auxOutFlags2_GearChangeOut_Mode = new byte[1];
            BitArray auxOutFlags2_GearChangeOut_Mode_TempBitArray = new BitArray(new[] { bits.Get(42), bits.Get(41) });
            auxOutFlags2_GearChangeOut_Mode_TempBitArray.CopyTo(auxOutFlags2_GearChangeOut_Mode, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)auxOutFlags2_GearChangeOut_Mode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.GearChangeOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            #endregion

            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);

            #region GearChangeOut_ResetSource
            byte[] auxOutFlags2_GearChangeOut_ResetSource = new byte[1];
            BitArray auxOutFlags2_GearChangeOut_ResetSource_TempBitArray = new BitArray(new[] { bits.Get(45), bits.Get(44) });
            auxOutFlags2_GearChangeOut_ResetSource_TempBitArray.CopyTo(auxOutFlags2_GearChangeOut_ResetSource, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)auxOutFlags2_GearChangeOut_ResetSource[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.GearChangeResetSourceEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            #endregion

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);

            #region GearChangeOut_MultiOutMode
            byte[] auxOutFlags2_GearChangeOut_MultiOutMode = new byte[1];
            BitArray auxOutFlags2_GearChangeOut_MultiOutMode_TempBitArray = new BitArray(new[] { bits.Get(49), bits.Get(48) });
            auxOutFlags2_GearChangeOut_MultiOutMode_TempBitArray.CopyTo(auxOutFlags2_GearChangeOut_MultiOutMode, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)auxOutFlags2_GearChangeOut_MultiOutMode[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.GearChangeMultiOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            #endregion

            // A single bit is cast straight to the enum as 0 or 1, bypassing TryParseEnum. The
            // enum type is therefore expected to accept both of those numbers.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum)(bits.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);

            Ajuste.Config.AuxOutFlags2.GearController_EN = bits.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits.Get(53);

            #region GearController_StGage_Shifter_Type
            byte[] auxOutFlags2_GearController_StGage_Shifter_Type = new byte[1];
            // This is a three-bit field at indices 54 to 56, so values run from 0 to 7. For
            // example, only bits[54] set gives the temp array {false,false,true}, which is the
            // value 4.
            BitArray auxOutFlags2_GearController_StGage_Shifter_Type_TempBitArray = new BitArray(new[] { bits.Get(56), bits.Get(55), bits.Get(54) });
            auxOutFlags2_GearController_StGage_Shifter_Type_TempBitArray.CopyTo(auxOutFlags2_GearController_StGage_Shifter_Type, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)auxOutFlags2_GearController_StGage_Shifter_Type[0]).TryParseEnum<FlagsType.AuxOutFlags2Type.StGageShifterTypeEnum>(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            #endregion

            // From here to the end of the method each remaining bit, 57 through 63, maps
            // one-to-one to a boolean.
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);
        }

        /// <summary>
        /// Fills Ajuste.Config.InjLambdaSensorsFlags, with one boolean per cylinder followed by
        /// bank and exhaust flags. Unlike the other methods, it builds the BitArray with the
        /// standard constructor. That constructor puts bit i at bit i%8 of byte i/8, least
        /// significant bit first, so bits[0] is the lowest bit of the first byte.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(buffer.ToArray());
            // A BitArray built from bytes has eight bits per byte, so this check needs at least
            // three bytes. As elsewhere, nothing is written if it fails.
            if (bits.Count < 24) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The sixteen cylinder flags fill the first two bytes. Cylinder n is bit (n-1)%8 of
            // byte (n-1)/8, so cylinder 9 is the lowest bit of the second byte.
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
            // The left-bank, right-bank and exhaust flags are the three lowest bits of the third
            // byte.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];

        }

        /// <summary>
        /// Fills Ajuste.Config.WstgtFlags from a buffer read through BitMisc.ToReverseBitArray. It
        /// uses booleans for single bits, enums for the two- and three-bit fields, a direct cast
        /// for ControlType and a raw six-bit number for ControlReaction.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Needs at least 32 bits before anything is assigned. Extra bits are ignored.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);

            #region Mode
            byte[] wstgtFlags_Mode = new byte[1];
            // The three-bit mode lives at indices 1 to 3 and is ordered the same way as in
            // AuxOutFlags2, with values 0 to 7. For example, bits[2]=1 alone gives the temp array
            // {false,true,false}, which is the value 2.
            BitArray wstgtFlags_Mode_TempBitArray = new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            wstgtFlags_Mode_TempBitArray.CopyTo(wstgtFlags_Mode, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)wstgtFlags_Mode[0]).TryParseEnum<FlagsType.WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.WstgtFlags.Mode);
            #endregion

            Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);

            #region SystemPressure
            byte[] wstgtFlags_SystemPressure = new byte[1];
            // SystemPressure, ValveType and ValveSpeed are consecutive two-bit fields at 10–11,
            // 12–13 and 14–15. Each is ordered highest index first and parsed into its own
            // WstgtFlagsType enum.
            BitArray wstgtFlags_SystemPressure_TempBitArray = new BitArray(new[] { bits.Get(11), bits.Get(10) });
            wstgtFlags_SystemPressure_TempBitArray.CopyTo(wstgtFlags_SystemPressure, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)wstgtFlags_SystemPressure[0]).TryParseEnum<FlagsType.WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.WstgtFlags.SystemPressure);
            #endregion

            #region ValveType
            byte[] wstgtFlags_ValveType = new byte[1];
            BitArray wstgtFlags_ValveType_TempBitArray = new BitArray(new[] { bits.Get(13), bits.Get(12) });
            wstgtFlags_ValveType_TempBitArray.CopyTo(wstgtFlags_ValveType, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)wstgtFlags_ValveType[0]).TryParseEnum<FlagsType.WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.WstgtFlags.ValveType);
            #endregion

            #region ValveSpeed
            byte[] wstgtFlags_ValveSpeed = new byte[1];
            BitArray wstgtFlags_ValveSpeed_TempBitArray = new BitArray(new[] { bits.Get(15), bits.Get(14) });
            wstgtFlags_ValveSpeed_TempBitArray.CopyTo(wstgtFlags_ValveSpeed, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)wstgtFlags_ValveSpeed[0]).TryParseEnum<FlagsType.WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.WstgtFlags.ValveSpeed);
            #endregion

            // The control type is a single bit cast directly to the enum as 0 or 1, with no
            // TryParseEnum fallback.
            Ajuste.Config.WstgtFlags.ControlType = (FlagsType.WstgtFlagsType.ControlTypeEnum)(bits.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits.Get(22);

            #region ControlReaction
            byte[] wstgtFlags_ControlReaction = new byte[1];
            // This six-bit field spans indices 23 to 28, with bits[28] as the least significant
            // bit. Values range from 0 to 63. For example, only bits[23] set gives 32, and only
            // bits[28] set gives 1. The six bits still fit in the one-byte array, and the result
            // is stored as a plain number rather than an enum.
            BitArray wstgtFlags_ControlReaction_TempBitArray = new BitArray(new[] { bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23) });
            wstgtFlags_ControlReaction_TempBitArray.CopyTo(wstgtFlags_ControlReaction, 0);
            Ajuste.Config.WstgtFlags.ControlReaction = wstgtFlags_ControlReaction[0];
            #endregion
            // The ALS flag sits right after the six-bit reaction field, so widening that field
            // would move this index as well.
            Ajuste.Config.WstgtFlags.ALS_En = bits.Get(29);
        }

        /// <summary>
        /// Fills Ajuste.Config.Wstgt2Flags using the same bit layout and the same WstgtFlagsType
        /// enums as WstgtFlags_SetData. The two methods differ only in their target object, so a
        /// layout change made in one is not applied to the other.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The same 32-bit minimum as the first wastegate block applies, checked before any
            // write.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = bits.Get(0);

            #region Mode
            byte[] wstgt2Flags_Mode = new byte[1];
            BitArray wstgt2Flags_Mode_TempBitArray = new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            wstgt2Flags_Mode_TempBitArray.CopyTo(wstgt2Flags_Mode, 0);
            Ajuste.Config.Wstgt2Flags.Mode = ((int)wstgt2Flags_Mode[0]).TryParseEnum<FlagsType.WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.Wstgt2Flags.Mode);
            #endregion

            Ajuste.Config.Wstgt2Flags.MinTPS_En = bits.Get(4);
            Ajuste.Config.Wstgt2Flags.MinMAP_En = bits.Get(5);
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = bits.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = bits.Get(8);
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = bits.Get(9);

            #region SystemPressure
            byte[] wstgt2Flags_SystemPressure = new byte[1];
            BitArray wstgt2Flags_SystemPressure_TempBitArray = new BitArray(new[] { bits.Get(11), bits.Get(10) });
            wstgt2Flags_SystemPressure_TempBitArray.CopyTo(wstgt2Flags_SystemPressure, 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = ((int)wstgt2Flags_SystemPressure[0]).TryParseEnum<FlagsType.WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.Wstgt2Flags.SystemPressure);
            #endregion

            #region ValveType
            byte[] wstgt2Flags_ValveType = new byte[1];
            BitArray wstgt2Flags_ValveType_TempBitArray = new BitArray(new[] { bits.Get(13), bits.Get(12) });
            wstgt2Flags_ValveType_TempBitArray.CopyTo(wstgt2Flags_ValveType, 0);
            Ajuste.Config.Wstgt2Flags.ValveType = ((int)wstgt2Flags_ValveType[0]).TryParseEnum<FlagsType.WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.Wstgt2Flags.ValveType);
            #endregion

            #region ValveSpeed
            byte[] wstgt2Flags_ValveSpeed = new byte[1];
            BitArray wstgt2Flags_ValveSpeed_TempBitArray = new BitArray(new[] { bits.Get(15), bits.Get(14) });
            wstgt2Flags_ValveSpeed_TempBitArray.CopyTo(wstgt2Flags_ValveSpeed, 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = ((int)wstgt2Flags_ValveSpeed[0]).TryParseEnum<FlagsType.WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.Wstgt2Flags.ValveSpeed);
            #endregion

            Ajuste.Config.Wstgt2Flags.ControlType = (FlagsType.WstgtFlagsType.ControlTypeEnum)(bits.Get(20) ? 1 : 0);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = bits.Get(22);

            #region ControlReaction
            byte[] wstgt2Flags_ControlReaction = new byte[1];
            // The six-bit reaction field has the same ordering as in WstgtFlags: bits[28] is the
            // lowest bit and bits[23] is worth 32.
            BitArray wstgt2Flags_ControlReaction_TempBitArray = new BitArray(new[] { bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23) });
            wstgt2Flags_ControlReaction_TempBitArray.CopyTo(wstgt2Flags_ControlReaction, 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = wstgt2Flags_ControlReaction[0];
            #endregion
            Ajuste.Config.Wstgt2Flags.ALS_En = bits.Get(29);
        }

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags3 from 64 bits, and each index from 0 to 63 is read once.
        /// Multi-bit fields go through BitMisc.BitsToInt instead of the temporary BitArray and
        /// byte-array pattern used in the other methods.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // A buffer that yields fewer than 64 bits throws before AuxOutFlags3 is touched.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];

            #region GearController_SensorType
            // BitsToInt receives the field's bits listed from highest index down, the same
            // argument order the BitArray blocks use. How it weights them is defined in BitMisc.
            // Its integer result is then passed to TryParseEnum with the current value.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new[] { bits.Get(6), bits.Get(5), bits.Get(4) }).TryParseEnum<FlagsType.AuxOutFlags3Type.GearControllerSensorTypeEnum>(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            #endregion

            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];

            #region Wheelie_CutStages_Mode
            // This field is parsed with AuxOutFlags2Type.WheelieStagesModeEnum, the same enum
            // AuxOutFlags2.Wheelie_Stages_Mode uses, even though it is stored in AuxOutFlags3.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new[] { bits.Get(16), bits.Get(15) }).TryParseEnum<FlagsType.AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            #endregion

            Ajuste.Config.AuxOutFlags3.FuelPump_En = bits.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bits.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits.Get(25);

            #region DiffCtrl_BtnMode
            // The differential button mode and H-bridge mode are adjacent two-bit fields at 26–27
            // and 28–29, each converted to its own AuxOutFlags3Type enum.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new[] { bits.Get(27), bits.Get(26) }).TryParseEnum<FlagsType.AuxOutFlags3Type.DiffCtrlButtonModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            #endregion

            #region DiffCtrl_HBridgeMode
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new[] { bits.Get(29), bits.Get(28) }).TryParseEnum<FlagsType.AuxOutFlags3Type.DiffCtrlHBridgeModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            #endregion

            Ajuste.Config.AuxOutFlags3.LineLock_EN = bits.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits.Get(31);
            // The line-lock flags occupy five consecutive bits, 30 to 34, with the two-step and
            // three-step options sitting just past the 32-bit mark.
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits.Get(34);

            #region TwoStep_CANSource
            // The CAN source for two-step is a two-bit field at 35–36 and is parsed into
            // TwoStep_CANSourceEnum.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new[] { bits.Get(36), bits.Get(35) }).TryParseEnum<FlagsType.AuxOutFlags3Type.TwoStep_CANSourceEnum>(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            #endregion

            Ajuste.Config.AuxOutFlags3.AC_EN = bits.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bits.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bits.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bits.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bits.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bits.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bits.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bits.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bits.Get(45);

            #region Adjust_Changer_Mode
            // The adjust changer mode is a two-bit field at 46–47. It is followed by six
            // single-bit button inversion flags and the enable bit at 48 to 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new[] { bits.Get(47), bits.Get(46) }).TryParseEnum<FlagsType.AuxOutFlags3Type.AdjustChangerModeEnum>(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            #endregion

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bits.Get(55);

            #region PitLimit_SwitchMode
            // The pit limit switch mode is a two-bit field at 56–57. The remaining bits, 58 to 63,
            // are independent booleans that end the layout.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new[] { bits.Get(57), bits.Get(56) }).TryParseEnum<FlagsType.AuxOutFlags3Type.PitLimitSwitchModeEnum>(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            #endregion

            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits.Get(62);
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits.Get(63);
        }

        #endregion
    }
}
