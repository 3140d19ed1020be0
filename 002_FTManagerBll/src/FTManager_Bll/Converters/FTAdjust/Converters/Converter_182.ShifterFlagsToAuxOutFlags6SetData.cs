/*
 * Unpacks fixed-layout binary configuration blocks into the configuration model, one method per
 * block. Single-block methods write into the shared Ajuste.Config, so Ajuste and its Config must
 * be set before they run; the four AutoGearboxOut methods write into the object passed to them.
 * Each method turns the bytes into a BitArray with ToReverseBitArray and reads flags by bit index.
 * Multi-bit fields are packed into an int with BitMisc.BitsToInt and mapped to an enum through
 * TryParseEnum. The map methods walk the buffer in two-byte records, using a running index that
 * SubArrayFromRefIdx advances.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {

        /// <summary>
        /// Decodes the shifter flag block into Ajuste.Config.ShifterFlags, requiring at least 32
        /// bits even though only bits 0 to 19 are read. The old and current shifter modes are both
        /// decoded into the same enum type, from bits 1..0 and bits 19..16.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            // Every later bit index refers to positions in this reversed bit array, not to raw
            // byte offsets, so a layout change must be expressed in these indices.
            BitArray bit = buffer.ToArray().ToReverseBitArray();
            // Rejects a short buffer before any field is written, so the config is never left
            // partly updated by this method.
            if (bit.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The bit array is built with the higher index first, here bit 1 then bit 0; every
            // multi-bit field in these methods follows this order and new ones should keep it.
            Ajuste.Config.ShifterFlags.ShifterMode_Old = BitMisc.BitsToInt(new bool[] { bit.Get(1), bit.Get(0) }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            Ajuste.Config.ShifterFlags.Pos_P_En = bit.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = bit.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = bit.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = bit.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = bit.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = bit.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = bit.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = bit.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = bit.Get(10);
            Ajuste.Config.ShifterFlags.In_A_Inv = bit.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bit.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bit.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bit.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bit.Get(15);
            // Four-bit field read from bits 19 down to 16, listed in the same high-to-low order as
            // the two-bit field above.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(new bool[] { bit.Get(19), bit.Get(18), bit.Get(17), bit.Get(16) }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
        }
        /// <summary>
        /// Fills each shifter position entry from a two-byte record; the number of records read
        /// comes from the existing Items length, not from the buffer size. No bit-count check is
        /// done here. Only the four low bits of each record are used.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            // Byte offset shared across iterations; record i starts at byte 2*i, so the fourth
            // record (i = 3) reads bytes 6 and 7.
            int idxBuffer = 0;
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // Reads two bytes and moves idxBuffer past them, so the loop steps through the
                // records in order.
                BitArray bit = buffer.SubArrayFromRefIdx(ref idxBuffer, 2).ToArray().ToReverseBitArray();
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = bit[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = bit[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = bit[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = bit[3];
            }
        }

        /// <summary>
        /// Decodes the automatic gearbox flags, requiring 16 bits but reading only bits 0 to 4.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            BitArray bit = buffer.ToArray().ToReverseBitArray();
            if (bit.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = bit[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bit[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bit[2];
            // A one-element array still goes through BitsToInt so that a single bit maps onto a
            // two-valued enum in the same way as the wider fields.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(new bool[] { bit[3] }).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bit[4];
        }
        /// <summary>
        /// Decodes one output configuration from a six-byte sequence: two flag bytes, then
        /// Frequency, then RampTime. One idxBuffer is passed by ref to SubArrayFromRefIdx and to
        /// both ToShort calls, so the reads must stay in this order or each field would come from
        /// the wrong bytes.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int idxBuffer = 0;
            BitArray bit = buffer.SubArrayFromRefIdx(ref idxBuffer, 2).ToArray().ToReverseBitArray();
            // The length check covers only the two flag bytes taken above, not the two short
            // values that follow.
            if (bit.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            autoGearboxOutConfig.Enabled = bit[0];
            autoGearboxOutConfig.Inverted = bit[1];
            // Reads the short at the offset left after the flag bytes and advances idxBuffer for
            // the next read.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref idxBuffer);
            // The raw count is scaled by 0.001, so a stored value of 1500 becomes a RampTime of
            // 1.5.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;
        }
        /// <summary>
        /// Fills each output map entry with eight solenoid states from bits 0 to 7 of its own
        /// two-byte record; the upper byte of each record is not read. As in the shifter map, the
        /// item count comes from the target object and the buffer length is not checked.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int idxBuffer = 0;
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray bit = buffer.SubArrayFromRefIdx(ref idxBuffer, 2).ToArray().ToReverseBitArray();
                autoGearboxOutMap.Items[i].Solenoid_1 = bit[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = bit[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = bit[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = bit[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = bit[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = bit[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = bit[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = bit[7];
            }
        }
        /// <summary>
        /// Same two-byte, eight-solenoid record layout as the output map method above, applied to
        /// the intermediate map type; a change to one record layout may need to be mirrored in the
        /// other two.
        /// </summary>
        private void AutoGearboxOutIntermMap_SetData(AutoGearboxOutIntermMap autoGearboxOutMap, ByteArray buffer)
        {
            int idxBuffer = 0;
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray bit = buffer.SubArrayFromRefIdx(ref idxBuffer, 2).ToArray().ToReverseBitArray();
                autoGearboxOutMap.Items[i].Solenoid_1 = bit[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = bit[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = bit[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = bit[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = bit[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = bit[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = bit[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = bit[7];
            }
        }
        /// <summary>
        /// Same record layout again, applied to the transbrake output entries.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int idxBuffer = 0;
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                BitArray bit = buffer.SubArrayFromRefIdx(ref idxBuffer, 2).ToArray().ToReverseBitArray();
                autoGearboxOutTransb.Items[i].Solenoid_1 = bit[0];
                autoGearboxOutTransb.Items[i].Solenoid_2 = bit[1];
                autoGearboxOutTransb.Items[i].Solenoid_3 = bit[2];
                autoGearboxOutTransb.Items[i].Solenoid_4 = bit[3];
                autoGearboxOutTransb.Items[i].Solenoid_5 = bit[4];
                autoGearboxOutTransb.Items[i].Solenoid_6 = bit[5];
                autoGearboxOutTransb.Items[i].Solenoid_7 = bit[6];
                autoGearboxOutTransb.Items[i].Solenoid_8 = bit[7];
            }
        }

        /// <summary>
        /// Decodes the lockup flags from the first three bits, after requiring at least 16 bits.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            BitArray bit = buffer.ToArray().ToReverseBitArray();
            if (bit.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LockupFlags.Enabled = bit[0];
            Ajuste.Config.LockupFlags.OutInverted = bit[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = bit[2];
        }
        /// <summary>
        /// Decodes the 64-bit auxiliary output flag block into Ajuste.Config.AuxOutFlags5, using
        /// every bit from 0 to 63. Fields are read in increasing bit order, and each multi-bit
        /// field takes adjacent bits, listed high index first.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            BitArray bit = buffer.ToArray().ToReverseBitArray();
            if (bit.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bit[0];
            // This two-bit mode is parsed with the mode enum from AuxOutFlags2Type, not from
            // AuxOutFlags5Type.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = BitMisc.BitsToInt(new bool[] { bit[2], bit[1] }).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bit[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bit[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bit[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bit[6];
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = BitMisc.BitsToInt(new bool[] { bit[7] }).TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bit[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bit[9];

            // Bits 10 to 13 hold the invert flags for the bracket inputs and the pre-launch
            // output.
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bit[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bit[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bit[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bit[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bit[14];
            // The cut and retard source selections are separate single-bit fields in bits 15 and
            // 16, both parsed with the same source enum.
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = BitMisc.BitsToInt(new bool[] { bit[15] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = BitMisc.BitsToInt(new bool[] { bit[16] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = BitMisc.BitsToInt(new bool[] { bit[17] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            // Eletro2_Source_old2 is assigned again further down from bits 40 and 39, so the value
            // read here from bit 18 is overwritten before the method returns.
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[] { bit[18] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = BitMisc.BitsToInt(new bool[] { bit[19] }).TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();
            // The gear change and gear controller cut modes are two-bit fields in bits 21..20 and
            // 23..22, both parsed with CutModeEnum.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = BitMisc.BitsToInt(new bool[] { bit[21], bit[20] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = BitMisc.BitsToInt(new bool[] { bit[23], bit[22] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = BitMisc.BitsToInt(new bool[] { bit[24] }).TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bit[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = BitMisc.BitsToInt(new bool[] { bit[26] }).TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = BitMisc.BitsToInt(new bool[] { bit[27] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = BitMisc.BitsToInt(new bool[] { bit[28] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            // Bits 29 to 34 hold six nitro triggers, three for each of the two nitro stages, in
            // the same order for each stage.
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bit[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bit[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bit[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bit[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bit[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bit[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = BitMisc.BitsToInt(new bool[] { bit[35] }).TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bit[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = BitMisc.BitsToInt(new bool[] { bit[37] }).TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bit[38];
            // This later assignment determines the final Eletro2_Source_old2 value, using the
            // two-bit field at bits 40..39.
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[] { bit[40], bit[39] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = bit[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = bit[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = bit[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = bit[44];
            // Bits 45 to 49 are the starter button protection switch and its four interlock
            // conditions.
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = bit[45];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = bit[46];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = bit[47];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = bit[48];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = bit[49];
            Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = bit[50];
            Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = bit[51];
            Ajuste.Config.AuxOutFlags5.P2P_En = bit[52];
            Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = bit[53];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = bit[54];
            // Two-bit mode read from bits 56..55, right after its enable flag at bit 54.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = BitMisc.BitsToInt(new bool[] { bit[56], bit[55] }).TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_En = bit[57];
            // The ALS settings take bits 57 to 63: an enable, a two-bit mode, then brake and
            // clutch enable and mode pairs.
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = BitMisc.BitsToInt(new bool[] { bit[59], bit[58] }).TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = bit[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = BitMisc.BitsToInt(new bool[] { bit[61] }).TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = bit[62];
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = BitMisc.BitsToInt(new bool[] { bit[63] }).TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>();
        }
        /// <summary>
        /// Decodes the second 64-bit auxiliary flag block into Ajuste.Config.AuxOutFlags6, again
        /// using every bit from 0 to 63 after requiring at least 64 bits.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            BitArray bit = buffer.ToArray().ToReverseBitArray();
            if (bit.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags6.ALS_OnStart = bit[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = bit[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = bit[2];
            // Two-bit opening mode from bits 4..3, listed high index first.
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = BitMisc.BitsToInt(new bool[] { bit[4], bit[3] }).TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = BitMisc.BitsToInt(new bool[] { bit[5] }).TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>();
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = BitMisc.BitsToInt(new bool[] { bit[7], bit[6] }).TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = bit[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = bit[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = BitMisc.BitsToInt(new bool[] { bit[10] }).TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = BitMisc.BitsToInt(new bool[] { bit[11] }).TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Direction = BitMisc.BitsToInt(new bool[] { bit[12] }).TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Signal = BitMisc.BitsToInt(new bool[] { bit[13] }).TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>();
            // Front and rear wheel side selections are two-bit fields in bits 15..14 and 17..16
            // and share one enum.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = BitMisc.BitsToInt(new bool[] { bit[15], bit[14] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = BitMisc.BitsToInt(new bool[] { bit[17], bit[16] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();

            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = BitMisc.BitsToInt(new bool[] { bit[19], bit[18] }).TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = bit[20];

            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = bit[21];
            // Two-bit compressor mode sits between its enable flag at bit 21 and its invert flag
            // at bit 24.
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = BitMisc.BitsToInt(new bool[] { bit[23], bit[22] }).TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>();
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = bit[24];

            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = bit[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = bit[26];
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = bit[27];
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = bit[28];
            Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = bit[29];
            Ajuste.Config.AuxOutFlags6.TacoFunction_En = bit[30];

            // The first external ignition invert flag is at bit 31, separate from flags 2 to 8 at
            // bits 40 to 46, because the external control bits 32 to 39 sit between them.
            Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = bit[31];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_En = bit[32];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En = bit[33];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En = bit[34];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En = bit[35];
            Ajuste.Config.AuxOutFlags6.TacoMode = bit[36];
            Ajuste.Config.AuxOutFlags6.BlipInputMode = bit[37];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act = bit[38];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act = bit[39];
            Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv = bit[40];
            Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv = bit[41];
            Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv = bit[42];
            Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv = bit[43];
            Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv = bit[44];
            Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv = bit[45];
            Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv = bit[46];

            Ajuste.Config.AuxOutFlags6.Alert_Out_Inv = bit[47];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN = bit[48];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN = bit[49];
            Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset = bit[50];

            Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En = bit[51];
            Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En = bit[52];
            // Two-bit mode from bits 54..53.
            Ajuste.Config.AuxOutFlags6.AC_Mode = BitMisc.BitsToInt(new bool[] { bit[54], bit[53] }).TryParseEnum<AuxOutFlags6Type.AC_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.Shift_Out_Inv = bit[55];

            // Two-bit consumption mode from bits 57..56; the level mode at bit 58 is read as a
            // plain bool.
            Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode = BitMisc.BitsToInt(new bool[] { bit[57], bit[56] }).TryParseEnum<AuxOutFlags6Type.FuelCalc_Cons_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode = bit[58];
            Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv = bit[59];

            // The last four bits, 63 down to 60, form a single mode field parsed with an enum from
            // AuxOutFlagsType.
            Ajuste.Config.AuxOutFlags6.Nitro2_Mode = BitMisc.BitsToInt(new bool[] { bit[63], bit[62], bit[61], bit[60] }).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
        }
    }
}
