/*
 * Decodes packed flag words from byte buffers into the flag groups held by Ajuste.Config, with one
 * private method per group that overwrites that group's properties in place. Each method turns the
 * buffer into a BitArray and rejects one with too few bits before writing anything. It then reads
 * single bits as booleans and runs of adjacent bits as small numbers. Multi-bit fields are built
 * by listing their bits from the highest index to the lowest, so within a field the lower bit
 * index is the more significant bit. Most decoded numbers go through TryParseEnum, a few are
 * stored as raw bytes, and the two Wstgt methods share one bit layout.
 */
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_174 : IConverter
    {

        /// <summary>
        /// Fills AuxOutFlags2 from the bit view returned by BitMisc.ToReverseBitArray, covering
        /// bits 0 to 63 with no gaps between fields.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            BitArray buff = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The 64-bit minimum covers the highest index read, 63. Without this check a short
            // buffer would make the indexer or Get throw ArgumentOutOfRangeException midway, after
            // some properties had already been overwritten.
            if (buff.Count < 64) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = buff[0];
            // This scratch byte is reused by every multi-bit field below. Each CopyTo rewrites
            // bytes[0] from a BitArray of at most 8 bits, so no value from an earlier field
            // carries over.
            byte[] bytes = new byte[1];

            // BitArray index 0 becomes the least significant bit of bytes[0], so listing bits 3,
            // 2, 1 makes bit 1 the high bit. For example, bit 1 set with bits 2 and 3 clear gives
            // [false, false, true], which is 4, and bits 1 and 3 set give 5. This three-bit field
            // spans 0 to 7.
            BitArray temp = new BitArray(new[] { buff.Get(3), buff.Get(2), buff.Get(1) });
            temp.CopyTo(bytes, 0);
            // The decoded number and the property's current value are both handed to TryParseEnum,
            // and its result is stored back into the same property.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = buff[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = buff[5];
            // This is a two-bit field spanning 0 to 3, with bit 6 as the high bit: bit 6 set and
            // bit 7 clear gives 2.
            temp = new BitArray(new[] { buff.Get(7), buff.Get(6) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = buff[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = buff[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = buff[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = buff[11];
            temp = new BitArray(new[] { buff.Get(13), buff.Get(12) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = buff[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = buff[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = buff[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = buff[17];
            temp = new BitArray(new[] { buff.Get(19), buff.Get(18) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = buff[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = buff[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = buff[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = buff[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = buff[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = buff[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = buff[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = buff[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = buff[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = buff[29];
            temp = new BitArray(new[] { buff.Get(31), buff.Get(30) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            temp = new BitArray(new[] { buff.Get(33), buff.Get(32) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = buff[34];
            temp = new BitArray(new[] { buff.Get(36), buff.Get(35) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            temp = new BitArray(new[] { buff.Get(38), buff.Get(37) });
            temp.CopyTo(bytes, 0);
            // This value is kept as a raw number from 0 to 3, not an enum. Bits 37 and 38 form the
            // count with bit 37 as the high bit, so 37 set and 38 clear gives 2.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = bytes[0];
            temp = new BitArray(new[] { buff.Get(40), buff.Get(39) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = bytes[0];
            temp = new BitArray(new[] { buff.Get(42), buff.Get(41) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            // From here on, fields are read with buff.Get(n), which returns the same bit as
            // buff[n].
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = buff.Get(43);
            temp = new BitArray(new[] { buff.Get(45), buff.Get(44) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = buff.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = buff.Get(47);
            temp = new BitArray(new[] { buff.Get(49), buff.Get(48) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // This one-bit mode is cast directly to the enum: a set bit 50 yields enum value 1 and
            // a clear bit yields 0.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)(buff.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = buff.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = buff.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = buff.Get(53);
            // This three-bit field comes from bits 54 to 56 with bit 54 as the high bit, giving 0
            // to 7 before TryParseEnum.
            temp = new BitArray(new[] { buff.Get(56), buff.Get(55), buff.Get(54) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = buff.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = buff.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = buff.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = buff.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = buff.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = buff.Get(62);
            // Bit 63 is the last bit of the 64 the method requires.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = buff.Get(63);
        }

        /// <summary>
        /// Unlike the other methods, this one builds the BitArray straight from the bytes, so bit 0
        /// is the least significant bit of the first byte and bit 8 the least significant bit of
        /// the second. It reads bits 0 to 18 as single flags, in order, with no multi-bit fields.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            BitArray buff = new BitArray(buffer.ToArray());
            // BitArray(byte[]) holds 8 bits per byte, so this check requires at least 3 bytes, and
            // bits 0 to 18 all fall inside them. The check runs before any flag is assigned, so a
            // short buffer leaves InjLambdaSensorsFlags unchanged.
            if (buff.Count < 24) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = buff[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = buff[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = buff[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = buff[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = buff[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = buff[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = buff[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = buff[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = buff[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = buff[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = buff[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = buff[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = buff[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = buff[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = buff[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = buff[15];
            // Bits 16 to 18 are the third byte's three lowest bits. For example, a third byte of
            // 0x05 sets Left_Bank and Exhaust and clears Right_Bank.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = buff[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = buff[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = buff[18];
        }

        /// <summary>
        /// Fills WstgtFlags from the bit view returned by BitMisc.ToReverseBitArray. The highest
        /// index read is 29, so the 32-bit check covers every read and stops a short buffer before
        /// any property changes.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray buff = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (buff.Count < 32) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = buff.Get(0);
            byte[] bytes = new byte[1];

            // Mode is a three-bit field from bits 1 to 3 with bit 1 as the high bit, so bits 1 and
            // 3 set give 5.
            BitArray temp = new BitArray(new[] { buff.Get(3), buff.Get(2), buff.Get(1) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = buff.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = buff.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = buff.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = buff.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = buff.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = buff.Get(9);
            // The next three two-bit fields (bits 10-11, 12-13 and 14-15) each span 0 to 3, with
            // the lower index as the high bit.
            temp = new BitArray(new[] { buff.Get(11), buff.Get(10) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)bytes[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);
            temp = new BitArray(new[] { buff.Get(13), buff.Get(12) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)bytes[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);
            temp = new BitArray(new[] { buff.Get(15), buff.Get(14) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)bytes[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
            // Reads resume at bit 20 after bits 14 and 15. ControlType is a single bit cast to the
            // enum as 0 or 1.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)(buff.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = buff.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = buff.Get(22);
            // ControlReaction is a six-bit field from bits 23 to 28 with bit 23 as the high bit,
            // and it is stored as a raw byte from 0 to 63. With bits 23 and 28 set, temp is [true,
            // false, false, false, false, true], which is 1 + 32 = 33.
            temp = new BitArray(new[] { buff.Get(28), buff.Get(27), buff.Get(26), buff.Get(25), buff.Get(24), buff.Get(23) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.WstgtFlags.ControlReaction = bytes[0];
            // ALS_En at bit 29 is the last bit read; bits 30 and 31 of the required 32 are not
            // assigned here.
            Ajuste.Config.WstgtFlags.ALS_En = buff.Get(29);
        }

        /// <summary>
        /// Uses the same bit positions and decoding as WstgtFlags_SetData but writes Wstgt2Flags.
        /// Its ControlType also uses WstgtFlagsType.ControlTypeEnum, so a change to the layout has
        /// to be made in both methods to keep them matching.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            BitArray buff = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (buff.Count < 32) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = buff.Get(0);
            byte[] bytes = new byte[1];

            BitArray temp = new BitArray(new[] { buff.Get(3), buff.Get(2), buff.Get(1) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.Wstgt2Flags.Mode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.Mode);
            Ajuste.Config.Wstgt2Flags.MinTPS_En = buff.Get(4);
            Ajuste.Config.Wstgt2Flags.MinMAP_En = buff.Get(5);
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = buff.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = buff.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = buff.Get(8);
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = buff.Get(9);
            temp = new BitArray(new[] { buff.Get(11), buff.Get(10) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = ((int)bytes[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.SystemPressure);
            temp = new BitArray(new[] { buff.Get(13), buff.Get(12) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.Wstgt2Flags.ValveType = ((int)bytes[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveType);
            temp = new BitArray(new[] { buff.Get(15), buff.Get(14) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = ((int)bytes[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveSpeed);
            Ajuste.Config.Wstgt2Flags.ControlType = (WstgtFlagsType.ControlTypeEnum)(buff.Get(20) ? 1 : 0);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = buff.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = buff.Get(22);
            // The six-bit ControlReaction works as in WstgtFlags_SetData: bit 23 is worth 32 and
            // bit 28 is worth 1.
            temp = new BitArray(new[] { buff.Get(28), buff.Get(27), buff.Get(26), buff.Get(25), buff.Get(24), buff.Get(23) });
            temp.CopyTo(bytes, 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = bytes[0];
            Ajuste.Config.Wstgt2Flags.ALS_En = buff.Get(29);
        }

        /// <summary>
        /// Fills AuxOutFlags3 with the same reversed bit view and 64-bit check as AuxOutFlags2. Its
        /// multi-bit fields go through BitMisc.BitsToInt instead of a scratch byte, with bits
        /// passed highest index first in the same order the other methods give to BitArray.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray buff = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (buff.Count < 64) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = buff[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = buff[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = buff[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = buff[3];
            // Bits 6, 5 and 4 are passed to BitsToInt, and that integer, together with the current
            // value, goes to TryParseEnum.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(
                new[] { buff.Get(6), buff.Get(5), buff.Get(4) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = buff[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = buff[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = buff[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = buff[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = buff[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = buff[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = buff[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = buff[14];
            // This two-bit field comes from bits 15 and 16, passed as 16 then 15, and sits between
            // the single flags at bits 14 and 17.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(
                new[] { buff.Get(16), buff.Get(15) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = buff.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = buff.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = buff.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = buff.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = buff.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = buff.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = buff.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = buff.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = buff.Get(25);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(
                new[] { buff.Get(27), buff.Get(26) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(
                new[] { buff.Get(29), buff.Get(28) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = buff.Get(30);
            // Bit 31 closes the first 32 bits; the LineLock flags continue straight into bit 32
            // with no gap.
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = buff.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = buff.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = buff.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = buff.Get(34);
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(
                new[] { buff.Get(36), buff.Get(35) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = buff.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = buff.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = buff.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = buff.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = buff.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = buff.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = buff.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = buff.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = buff.Get(45);
            // Adjust_Changer_Mode takes bits 46 and 47. The five button inversion flags then
            // follow at bits 49 to 53, after BtnA at bit 48.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(
                new[] { buff.Get(47), buff.Get(46) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = buff.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = buff.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = buff.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = buff.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = buff.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = buff.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = buff.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = buff.Get(55);
            // PitLimit_SwitchMode is a two-bit field from bits 56 and 57, passed as 57 then 56.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(
                new[] { buff.Get(57), buff.Get(56) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = buff.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = buff.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = buff.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = buff.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = buff.Get(62);
            // Bit 63 is the last bit read, which is why the check above demands at least 64 bits.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = buff.Get(63);
        }
    }
}
