/*
 * Decodes packed configuration buffers into the flag groups and gearbox maps of Ajuste.Config, or
 * into a map or config object the caller passes in. Each method turns its buffer into a bit array
 * with BitMisc.ToReverseBitArray and reads bits by fixed index. A single bit becomes a bool.
 * Groups of one to four bits go through BitMisc.BitsToInt and TryParseEnum to become enum values.
 * The map methods walk their Items array with a shared byte cursor and take two bytes per item. No
 * method calls another, so their relative order does not matter, but each overwrites every field
 * it maps.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {

        /// <summary>
        /// Needs a buffer of at least 4 bytes (32 bits), although only bit indices 0 to 19 are
        /// read. Bits 20 to 31 are accepted and ignored.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            // Converts the whole buffer at once. All indices below refer to positions in this
            // converted array, not to raw byte offsets.
            var flag = BitMisc.ToReverseBitArray(buffer.ToArray());
            // This check runs before any assignment. A short buffer therefore leaves ShifterFlags
            // untouched instead of partly updated.
            if (flag.Count < 8 * 4) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // This is a two-bit field with index 1 passed before index 0, the same
            // higher-index-first order used for every multi-bit field in this file. Reversing the
            // array order would change the decoded value whenever the two bits differ.
            Ajuste.Config.ShifterFlags.ShifterMode_Old = BitMisc.BitsToInt(new[] { flag.Get(1), flag.Get(0) }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            Ajuste.Config.ShifterFlags.Pos_P_En = flag.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = flag.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = flag.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = flag.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = flag.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = flag.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = flag.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = flag.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = flag.Get(10);
            Ajuste.Config.ShifterFlags.In_A_Inv = flag.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = flag.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = flag.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = flag.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = flag.Get(15);
            // A four-bit field taken from indices 19 down to 16, decoded into the same enum type
            // as ShifterMode_Old. Both fields are written from one buffer, so the mode is stored
            // once in each layout.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(new[] { flag.Get(19), flag.Get(18), flag.Get(17), flag.Get(16) }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
        }

        /// <summary>
        /// Fills one entry per element of Shifter_Position_Map.Items, so the map's length decides
        /// how many bytes are consumed. For example, 8 items consume 16 bytes. There is no length
        /// check here, so the buffer must hold at least twice as many bytes as there are items.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            // Byte cursor shared by every SubArrayFromRefIdx call in the loop. It is passed by ref
            // so that each item continues where the previous one stopped.
            int pos = 0;

            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // Each item is converted on its own, so bit index 0 below is relative to that
                // item's two bytes, not to the start of the buffer.
                var flag = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, 2).ToArray());
                // Only the first four bits of each two-byte item are used, one per sensor input.
                // The other 12 bits are skipped.
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = flag[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = flag[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = flag[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = flag[3];
            }
        }

        /// <summary>
        /// Requires at least 2 bytes, but only bit indices 0 to 4 carry data.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            var flag = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Checked before any field is written, so a rejected buffer leaves AutoGearboxFlags
            // unchanged.
            if (flag.Count < 8 * 2) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = flag[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = flag[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = flag[2];
            // A single-bit field is still routed through BitsToInt and TryParseEnum, which gives
            // an enum value from a one-element array.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(new[] { flag[3] }).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = flag[4];
        }

        /// <summary>
        /// Writes into the autoGearboxOutConfig passed by the caller rather than Ajuste.Config, so
        /// one decoder serves every output config instance. The layout is 2 flag bytes, then a
        /// short for Frequency, then a short for RampTime, which is at least 6 bytes.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int pos = 0;
            // Only the first two bytes are converted to bits. Taking them through the cursor moves
            // pos past them, so the later ToShort calls start at byte 2.
            var flag = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, 2).ToArray());
            // Only the flag slice is length-checked. The two shorts that follow are read without a
            // check here.
            if (flag.Count < 8 * 2) throw new InvalidOperationException("Buffer de tamanho inválido.");

            autoGearboxOutConfig.Enabled = flag[0];
            autoGearboxOutConfig.Inverted = flag[1];
            // Reads at the cursor left by the flag slice, and moves the cursor forward for the
            // RampTime read that follows.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref pos);
            // The raw value is scaled by 0.001. For example, a stored 1500 becomes a RampTime of
            // 1.5, and 0 stays 0.0.
            autoGearboxOutConfig.RampTime = (Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001);
        }

        /// <summary>
        /// Writes into the caller's map. Each item takes two bytes and uses the low eight bit
        /// positions of the converted pair, one per solenoid. Byte use is twice the item count,
        /// with no length check.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int pos = 0;

            // The loop bound comes from the target map, not from the buffer size. The caller's
            // buffer must match the map's item count.
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // Each item is converted separately, so Solenoid_1 always comes from index 0 of
                // that item's own two-byte slice.
                var flag = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, 2).ToArray());
                autoGearboxOutMap.Items[i].Solenoid_1 = flag[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = flag[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = flag[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = flag[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = flag[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = flag[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = flag[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = flag[7];
            }
        }

        /// <summary>
        /// Follows the same two-bytes-per-item, eight-solenoid layout as AutoGearboxOutMap_SetData,
        /// but targets the AutoGearboxOutIntermMap type. The parameter keeps the name
        /// autoGearboxOutMap.
        /// </summary>
        private void AutoGearboxOutIntermMap_SetData(AutoGearboxOutIntermMap autoGearboxOutMap, ByteArray buffer)
        {
            int pos = 0;

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var flag = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, 2).ToArray());
                autoGearboxOutMap.Items[i].Solenoid_1 = flag[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = flag[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = flag[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = flag[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = flag[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = flag[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = flag[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = flag[7];
            }
        }

        /// <summary>
        /// Follows the same per-item solenoid layout again, applied to the AutoGearboxOutTransbreak
        /// items passed in by the caller.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int pos = 0;

            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var flag = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, 2).ToArray());
                autoGearboxOutTransb.Items[i].Solenoid_1 = flag[0];
                autoGearboxOutTransb.Items[i].Solenoid_2 = flag[1];
                autoGearboxOutTransb.Items[i].Solenoid_3 = flag[2];
                autoGearboxOutTransb.Items[i].Solenoid_4 = flag[3];
                autoGearboxOutTransb.Items[i].Solenoid_5 = flag[4];
                autoGearboxOutTransb.Items[i].Solenoid_6 = flag[5];
                autoGearboxOutTransb.Items[i].Solenoid_7 = flag[6];
                autoGearboxOutTransb.Items[i].Solenoid_8 = flag[7];
            }
        }

        /// <summary>
        /// Requires at least 2 bytes, and only bit indices 0 to 2 are mapped.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            var flag = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Throws before any assignment, so LockupFlags keeps its previous values on a short
            // buffer.
            if (flag.Count < 8 * 2) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LockupFlags.Enabled = flag[0];
            Ajuste.Config.LockupFlags.OutInverted = flag[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = flag[2];
        }

        /// <summary>
        /// Requires at least 8 bytes and maps every one of the 64 bit positions. Single bits, pairs
        /// and one-bit enum fields are packed back to back, so moving one field shifts the meaning
        /// of every index after it.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            var flag = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The full 64-bit length is needed because the last fields read index 63. A shorter
            // buffer would fail partway through the assignments without this check.
            if (flag.Count < 8 * 8) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = flag[0];
            // A two-bit mode at indices 2 and 1, which sits between the enable bit at 0 and the
            // RPM bit at 3. It uses an enum type from AuxOutFlags2Type even though the target is
            // AuxOutFlags5.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = BitMisc.BitsToInt(new[] { flag[2], flag[1] }).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = flag[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = flag[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = flag[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = flag[6];
            // A one-bit enum. Its value can only come from 0 or 1 passed to BitsToInt, so only the
            // first two members of TwoStepButtonModeEnum can ever be selected.
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = BitMisc.BitsToInt(new[] { flag[7] }).TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = flag[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = flag[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = flag[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = flag[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = flag[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = flag[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = flag[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = BitMisc.BitsToInt(new[] { flag[15] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = BitMisc.BitsToInt(new[] { flag[16] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = BitMisc.BitsToInt(new[] { flag[17] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new[] { flag[18] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = BitMisc.BitsToInt(new[] { flag[19] }).TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();
            // GearChange_CutMode and GearController_CutMode both decode two-bit pairs (21,20 and
            // 23,22) into the same CutModeEnum, so up to four cut modes each.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = BitMisc.BitsToInt(new[] { flag[21], flag[20] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = BitMisc.BitsToInt(new[] { flag[23], flag[22] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = BitMisc.BitsToInt(new[] { flag[24] }).TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = flag[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = BitMisc.BitsToInt(new[] { flag[26] }).TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = BitMisc.BitsToInt(new[] { flag[27] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = BitMisc.BitsToInt(new[] { flag[28] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = flag[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = flag[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = flag[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = flag[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = flag[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = flag[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = BitMisc.BitsToInt(new[] { flag[35] }).TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = flag[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = BitMisc.BitsToInt(new[] { flag[37] }).TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = flag[38];
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new[] { flag[40], flag[39] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = flag[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = flag[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = flag[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = flag[44];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = flag[45];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = flag[46];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = flag[47];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = flag[48];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = flag[49];
            Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = flag[50];
            Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = flag[51];
            Ajuste.Config.AuxOutFlags5.P2P_En = flag[52];
            Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = flag[53];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = flag[54];
            // A two-bit mode at indices 56 and 55, placed right after its enable bit at 54.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = BitMisc.BitsToInt(new[] { flag[56], flag[55] }).TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_En = flag[57];
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = BitMisc.BitsToInt(new[] { flag[59], flag[58] }).TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = flag[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = BitMisc.BitsToInt(new[] { flag[61] }).TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = flag[62];
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = BitMisc.BitsToInt(new[] { flag[63] }).TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>();
        }

        /// <summary>
        /// Requires at least 8 bytes and maps all 64 bit positions of AuxOutFlags6, in the same
        /// single-bit and higher-index-first multi-bit convention as AuxOutFlags5_SetData.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            var flag = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check comes before any write, so a short buffer raises the exception and
            // AuxOutFlags6 is left as it was.
            if (flag.Count < 8 * 8) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags6.ALS_OnStart = flag[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = flag[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = flag[2];
            // A two-bit source field at indices 4 and 3, which follows the three single ALS flags
            // at 0 to 2.
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = BitMisc.BitsToInt(new[] { flag[4], flag[3] }).TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = BitMisc.BitsToInt(new[] { flag[5] }).TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>();
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = BitMisc.BitsToInt(new[] { flag[7], flag[6] }).TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = flag[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = flag[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = BitMisc.BitsToInt(new[] { flag[10] }).TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = BitMisc.BitsToInt(new[] { flag[11] }).TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Direction = BitMisc.BitsToInt(new[] { flag[12] }).TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Signal = BitMisc.BitsToInt(new[] { flag[13] }).TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>();
            // The front and rear wheel selections use adjacent two-bit pairs (15,14 and 17,16)
            // decoded into the same WheelCanSelectEnum.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = BitMisc.BitsToInt(new[] { flag[15], flag[14] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = BitMisc.BitsToInt(new[] { flag[17], flag[16] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = BitMisc.BitsToInt(new[] { flag[19], flag[18] }).TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = flag[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = flag[21];
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = BitMisc.BitsToInt(new[] { flag[23], flag[22] }).TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>();
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = flag[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = flag[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = flag[26];
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = flag[27];
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = flag[28];
            Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = flag[29];
            Ajuste.Config.AuxOutFlags6.TacoFunction_En = flag[30];
            Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = flag[31];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_En = flag[32];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En = flag[33];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En = flag[34];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En = flag[35];
            Ajuste.Config.AuxOutFlags6.TacoMode = flag[36];
            Ajuste.Config.AuxOutFlags6.BlipInputMode = flag[37];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act = flag[38];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act = flag[39];
            Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv = flag[40];
            Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv = flag[41];
            Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv = flag[42];
            Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv = flag[43];
            Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv = flag[44];
            Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv = flag[45];
            Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv = flag[46];
            Ajuste.Config.AuxOutFlags6.Alert_Out_Inv = flag[47];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN = flag[48];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN = flag[49];
            Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset = flag[50];
            Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En = flag[51];
            Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En = flag[52];
            Ajuste.Config.AuxOutFlags6.AC_Mode = BitMisc.BitsToInt(new[] { flag[54], flag[53] }).TryParseEnum<AuxOutFlags6Type.AC_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.Shift_Out_Inv = flag[55];
            Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode = BitMisc.BitsToInt(new[] { flag[57], flag[56] }).TryParseEnum<AuxOutFlags6Type.FuelCalc_Cons_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode = flag[58];
            Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv = flag[59];
            // The only four-bit field in this method, at indices 63 down to 60, so its value can
            // range from 0 to 15 before TryParseEnum. It decodes into
            // AuxOutFlagsType.BOOST_NITRO_ModeEnum rather than an AuxOutFlags6Type enum.
            Ajuste.Config.AuxOutFlags6.Nitro2_Mode = BitMisc.BitsToInt(new[] { flag[ 63 ], flag[ 62 ], flag[ 61 ], flag[ 60 ] }).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
        }
    }
}
