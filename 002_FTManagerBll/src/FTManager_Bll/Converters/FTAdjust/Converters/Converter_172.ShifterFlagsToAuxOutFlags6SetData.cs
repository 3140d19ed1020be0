/*
 * Decodes raw configuration buffers into the fields of Ajuste.Config: shifter flags and position
 * map, automatic gearbox flags, output configs and solenoid maps, lockup flags, and two 64-bit
 * auxiliary output flag blocks. Every method first turns its bytes into a BitArray through
 * BitMisc.ToReverseBitArray, then copies fixed bit positions either straight into boolean
 * properties or, for multi-bit fields, through BitMisc.BitsToInt and TryParseEnum into enum
 * properties. Flag methods read the whole buffer and check its bit count before writing anything.
 * Map methods instead walk the buffer in two-byte slices with a shared index passed by ref. All
 * methods write into the configuration object reached through Ajuste or passed in by the caller.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_172 : IConverter   // CONVERTE O AJUSTE 172 PARA O TIPO Adjust.cs
    {

        /// <summary>
        /// Fills Ajuste.Config.ShifterFlags from the whole buffer. The bit positions used here are
        /// the layout of this block, so moving any index changes which setting a stored bit lands
        /// in.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            BitArray l_bits;

            l_bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 32 bits are required even though only bits 0 to 15 are read. Because the
            // throw comes before the first assignment, a short buffer leaves ShifterFlags exactly
            // as it was instead of half-updated.
            if (l_bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // ShifterMode is the only multi-bit field in this block. Bits 1 and 0 go to BitsToInt
            // with the higher index first, the same descending order used for every multi-bit
            // field in this file, and the resulting integer is mapped to ShifterModeEnum.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(new[] { l_bits.Get(1), l_bits.Get(0) }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            // From here to bit 15, each bit is copied to one boolean in ascending order: bits 2 to
            // 10 for the Pos_*_En flags, then bits 11 to 15 for the input inversion flags.
            Ajuste.Config.ShifterFlags.Pos_P_En = l_bits[02];
            Ajuste.Config.ShifterFlags.Pos_N_En = l_bits[03];
            Ajuste.Config.ShifterFlags.Pos_R_En = l_bits[04];
            Ajuste.Config.ShifterFlags.Pos_D_En = l_bits[05];
            Ajuste.Config.ShifterFlags.Pos_S_En = l_bits[06];
            Ajuste.Config.ShifterFlags.Pos_1_En = l_bits[07];
            Ajuste.Config.ShifterFlags.Pos_2_En = l_bits[08];
            Ajuste.Config.ShifterFlags.Pos_3_En = l_bits[09];
            Ajuste.Config.ShifterFlags.Pos_4_En = l_bits[10];
            Ajuste.Config.ShifterFlags.In_A_Inv = l_bits[11];
            Ajuste.Config.ShifterFlags.In_B_Inv = l_bits[12];
            Ajuste.Config.ShifterFlags.In_C_Inv = l_bits[13];
            Ajuste.Config.ShifterFlags.In_D_Inv = l_bits[14];
            Ajuste.Config.ShifterFlags.In_PWM_Inv = l_bits[15];
        }

        /// <summary>
        /// Fills every item of Shifter_Position_Map, one two-byte slice per item. The item count
        /// comes from the existing map, not from the buffer, so the buffer must supply two bytes
        /// for each item already present. There is no bit-count guard here.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            int l_idx = 0;
            BitArray l_bits;

            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // l_idx is passed by ref, so the slicing call carries the read position from one
                // item to the next. Item i takes the two bytes that follow those of item i-1, for
                // example bytes 6 and 7 for item 3.
                l_bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref l_idx, 2).ToArray());
                // Only the low four bits of each slice are used, as the PosSensor_A to PosSensor_D
                // values for that position. The remaining bits of the slice are ignored.
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = l_bits[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = l_bits[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = l_bits[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = l_bits[3];
            }
        }

        /// <summary>
        /// Fills AutoGearboxFlags from the whole buffer. It requires at least 16 bits, but only
        /// bits 0 to 4 are read. The check runs before any assignment, so a short buffer changes
        /// nothing.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            BitArray l_bits;

            l_bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (l_bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AutoGearboxFlags.Enabled = l_bits[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = l_bits[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = l_bits[2];
            // Drive1to4_Mode is a one-bit field. Only two raw values, 0 and 1, can reach
            // TryParseEnum here.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(new[] { l_bits[3] }).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = l_bits[4];
        }

        /// <summary>
        /// Decodes one output configuration record into the object the caller passes in. The record
        /// is two flag bytes, then a short for Frequency, then a short for RampTime. A single l_idx
        /// runs through the slice and both ToShort calls, so the order of these three reads defines
        /// the byte layout.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int l_idx = 0;
            BitArray l_bits;

            l_bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref l_idx, 2).ToArray());
            // The guard checks only the two-byte flag slice, not the whole buffer. It fires before
            // any property of autoGearboxOutConfig is set.
            if (l_bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Only bits 0 and 1 of the flag word are meaningful: Enabled and Inverted.
            autoGearboxOutConfig.Enabled = l_bits[0];
            autoGearboxOutConfig.Inverted = l_bits[1];
            // Frequency is read from the short that follows the flag bytes and is stored without
            // scaling.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref l_idx);
            // The raw short is converted to double before scaling, so the fraction is kept. For
            // example, a stored 250 becomes a RampTime of 0.25 and 1500 becomes 1.5.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref l_idx)) * 0.001;
        }

        /// <summary>
        /// Fills each item of the given solenoid map from consecutive two-byte slices. The caller
        /// chooses which map instance is written, and the item count comes from that instance.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int l_idx = 0;
            BitArray l_bits;

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // In each slice, bits 0 to 7 become Solenoid_1 to Solenoid_8. The upper eight bits
                // are not read. Item i uses the two bytes after those of item i-1, through the
                // shared ref index.
                l_bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref l_idx, 2).ToArray());
                autoGearboxOutMap.Items[i].Solenoid_1 = l_bits[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = l_bits[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = l_bits[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = l_bits[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = l_bits[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = l_bits[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = l_bits[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = l_bits[7];
            }
        }

        /// <summary>
        /// Uses the same two-bytes-per-item layout and bit mapping as AutoGearboxOutMap_SetData.
        /// Only the parameter type differs.
        /// </summary>
        private void AutoGearboxOutIntermMap_SetData(AutoGearboxOutIntermMap autoGearboxOutMap, ByteArray buffer)
        {
            int l_idx = 0;
            BitArray l_bits;

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // Each item reads its own two-byte slice; bits 0 to 7 go to Solenoid_1 to
                // Solenoid_8 and the upper byte is ignored.
                l_bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref l_idx, 2).ToArray());
                autoGearboxOutMap.Items[i].Solenoid_1 = l_bits[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = l_bits[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = l_bits[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = l_bits[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = l_bits[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = l_bits[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = l_bits[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = l_bits[7];
            }
        }

        /// <summary>
        /// Decodes the transbrake solenoid pattern with the same two-bytes-per-item layout.
        /// Solenoid_1 to Solenoid_8 come from bits 0 to 7 of each slice.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int l_idx = 0;
            BitArray l_bits;

            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                // The read position advances by one slice per item, so the buffer must hold two
                // bytes for every existing item of autoGearboxOutTransb.
                l_bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref l_idx, 2).ToArray());
                autoGearboxOutTransb.Items[i].Solenoid_1 = l_bits[0];
                autoGearboxOutTransb.Items[i].Solenoid_2 = l_bits[1];
                autoGearboxOutTransb.Items[i].Solenoid_3 = l_bits[2];
                autoGearboxOutTransb.Items[i].Solenoid_4 = l_bits[3];
                autoGearboxOutTransb.Items[i].Solenoid_5 = l_bits[4];
                autoGearboxOutTransb.Items[i].Solenoid_6 = l_bits[5];
                autoGearboxOutTransb.Items[i].Solenoid_7 = l_bits[6];
                autoGearboxOutTransb.Items[i].Solenoid_8 = l_bits[7];
            }
        }

        /// <summary>
        /// Fills LockupFlags from the whole buffer. It requires 16 bits but reads only bits 0 to 2.
        /// Nothing is written if the check fails.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            BitArray l_bits;

            l_bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (l_bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.LockupFlags.Enabled = l_bits[0];
            Ajuste.Config.LockupFlags.OutInverted = l_bits[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = l_bits[2];
        }

        /// <summary>
        /// Decodes a 64-bit block in which every bit from 0 to 63 is assigned. Most bits are single
        /// booleans. Enum fields are one or two bits wide, and each enum takes its raw value from
        /// its own bit range only.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            BitArray l_bits;

            l_bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The guard matches the highest index read, bit 63. Without it, the indexer would fail
            // partway through and leave AuxOutFlags5 partly updated.
            if (l_bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags5.MapOut_2_En = l_bits[0];
            // MapOut_2_Mode takes bits 2 and 1, higher index first, and maps them through
            // AuxOutFlags2Type's enum rather than an AuxOutFlags5Type one.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = BitMisc.BitsToInt(new[] { l_bits[02], l_bits[01] }).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = l_bits[03];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = l_bits[04];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = l_bits[05];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = l_bits[06];
            // Single-bit enum fields such as TwoStep_ButtonMode pass a one-element array, so the
            // raw value can only be 0 or 1.
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = BitMisc.BitsToInt(new[] { l_bits[07] }).TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = l_bits[08];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = l_bits[09];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = l_bits[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = l_bits[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = l_bits[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = l_bits[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = l_bits[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = BitMisc.BitsToInt(new[] { l_bits[15] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = BitMisc.BitsToInt(new[] { l_bits[16] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = BitMisc.BitsToInt(new[] { l_bits[17] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new[] { l_bits[18] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = BitMisc.BitsToInt(new[] { l_bits[19] }).TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();
            // GearChange_CutMode (bits 21 and 20) and GearController_CutMode (bits 23 and 22)
            // share CutModeEnum. The same raw two-bit value therefore means the same mode in both
            // fields.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = BitMisc.BitsToInt(new[] { l_bits[21], l_bits[20] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = BitMisc.BitsToInt(new[] { l_bits[23], l_bits[22] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = BitMisc.BitsToInt(new[] { l_bits[24] }).TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = l_bits[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = BitMisc.BitsToInt(new[] { l_bits[26] }).TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = BitMisc.BitsToInt(new[] { l_bits[27] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = BitMisc.BitsToInt(new[] { l_bits[28] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            // Bits 29 to 34 are the per-stage Nitro1 and Nitro2 switches, in the order two-step,
            // three-step, burnout for each.
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = l_bits[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = l_bits[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = l_bits[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = l_bits[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = l_bits[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = l_bits[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = BitMisc.BitsToInt(new[] { l_bits[35] }).TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = l_bits[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = BitMisc.BitsToInt(new[] { l_bits[37] }).TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = l_bits[38];
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new[] { l_bits[40], l_bits[39] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = l_bits[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = l_bits[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = l_bits[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = l_bits[44];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = l_bits[45];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = l_bits[46];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = l_bits[47];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = l_bits[48];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = l_bits[49];
            Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = l_bits[50];
            Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = l_bits[51];
            Ajuste.Config.AuxOutFlags5.P2P_En = l_bits[52];
            Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = l_bits[53];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = l_bits[54];
            // Inj_Lambda_GearProt_Mode uses bits 56 and 55. ALS_EnMode below uses bits 59 and 58.
            // Both are passed higher index first.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = BitMisc.BitsToInt(new[] { l_bits[56], l_bits[55] }).TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_En = l_bits[57];
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = BitMisc.BitsToInt(new[] { l_bits[59], l_bits[58] }).TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = l_bits[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = BitMisc.BitsToInt(new[] { l_bits[61] }).TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = l_bits[62];
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = BitMisc.BitsToInt(new[] { l_bits[63] }).TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>();
        }

        /// <summary>
        /// Decodes the second 64-bit auxiliary block, again assigning every bit from 0 to 63. Enum
        /// fields here are one, two or four bits wide.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            BitArray l_bits;

            l_bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // As in AuxOutFlags5_SetData, a buffer under 64 bits throws before AuxOutFlags6 is
            // modified.
            if (l_bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags6.ALS_OnStart = l_bits[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = l_bits[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = l_bits[2];
            // The two-bit ALS fields sit next to each other: ALS_Opening_Mode takes bits 4 and 3,
            // ALS_Cutoff_Mode takes bit 5, and Lambda_ALS_Mode takes bits 7 and 6.
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = BitMisc.BitsToInt(new[] { l_bits[04], l_bits[03] }).TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = BitMisc.BitsToInt(new[] { l_bits[05] }).TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>();
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = BitMisc.BitsToInt(new[] { l_bits[07], l_bits[06] }).TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = l_bits[08];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = l_bits[09];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = BitMisc.BitsToInt(new[] { l_bits[10] }).TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = BitMisc.BitsToInt(new[] { l_bits[11] }).TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Direction = BitMisc.BitsToInt(new[] { l_bits[12] }).TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Signal = BitMisc.BitsToInt(new[] { l_bits[13] }).TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>();
            // FrontWheelSideSelected (bits 15 and 14) and RearWheelSideSelected (bits 17 and 16)
            // use the same WheelCanSelectEnum. The same raw value selects the same option for
            // either axle.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = BitMisc.BitsToInt(new[] { l_bits[15], l_bits[14] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = BitMisc.BitsToInt(new[] { l_bits[17], l_bits[16] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = BitMisc.BitsToInt(new[] { l_bits[19], l_bits[18] }).TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = l_bits[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = l_bits[21];
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = BitMisc.BitsToInt(new[] { l_bits[23], l_bits[22] }).TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>();
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = l_bits[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = l_bits[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = l_bits[26];
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = l_bits[27];
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = l_bits[28];
            Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = l_bits[29];
            Ajuste.Config.AuxOutFlags6.TacoFunction_En = l_bits[30];
            // ExtIgn_1_Inv is at bit 31, while ExtIgn_2_Inv to ExtIgn_8_Inv are at bits 40 to 46.
            // Bits 32 to 39 between them belong to ExtCtrl, taco and blip settings.
            Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = l_bits[31];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_En = l_bits[32];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En = l_bits[33];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En = l_bits[34];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En = l_bits[35];
            // TacoMode and BlipInputMode are stored as plain booleans from one bit each, not
            // through an enum.
            Ajuste.Config.AuxOutFlags6.TacoMode = l_bits[36];
            Ajuste.Config.AuxOutFlags6.BlipInputMode = l_bits[37];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act = l_bits[38];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act = l_bits[39];
            Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv = l_bits[40];
            Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv = l_bits[41];
            Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv = l_bits[42];
            Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv = l_bits[43];
            Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv = l_bits[44];
            Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv = l_bits[45];
            Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv = l_bits[46];
            Ajuste.Config.AuxOutFlags6.Alert_Out_Inv = l_bits[47];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN = l_bits[48];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN = l_bits[49];
            Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset = l_bits[50];
            Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En = l_bits[51];
            Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En = l_bits[52];
            // AC_Mode (bits 54 and 53) and FuelCalc_Cons_Mode (bits 57 and 56) are two-bit fields,
            // so each can carry raw values 0 to 3.
            Ajuste.Config.AuxOutFlags6.AC_Mode = BitMisc.BitsToInt(new[] { l_bits[54], l_bits[53] }).TryParseEnum<AuxOutFlags6Type.AC_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.Shift_Out_Inv = l_bits[55];
            Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode = BitMisc.BitsToInt(new[] { l_bits[57], l_bits[56] }).TryParseEnum<AuxOutFlags6Type.FuelCalc_Cons_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode = l_bits[58];
            Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv = l_bits[59];
            // Nitro2_Mode is the only four-bit field, taking bits 63 down to 60. Its raw value can
            // range from 0 to 15, and it is mapped through AuxOutFlagsType's enum rather than an
            // AuxOutFlags6Type one.
            Ajuste.Config.AuxOutFlags6.Nitro2_Mode = BitMisc.BitsToInt(new[] { l_bits[63], l_bits[62], l_bits[61], l_bits[60] }).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
        }
    }
}
