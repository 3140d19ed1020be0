/*
 * Decodes packed configuration bytes into the settings held by Ajuste.Config. Each SetData method
 * turns its ByteArray into a bit array with BitMisc.ToReverseBitArray. It then copies single bits
 * onto boolean properties, or passes small groups of bits through BitMisc.BitsToInt and
 * Extensions.TryParseEnum to get enum values. Flag-block methods read the whole buffer and throw
 * InvalidOperationException when it yields fewer bits than the layout needs. Map methods walk the
 * buffer two bytes per item through a cursor shared with SubArrayFromRefIdx. The auto-gearbox
 * output methods fill the object the caller passes in, and the others write straight into
 * Ajuste.Config.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_171 : IConverter {
        #region Properties 


        #endregion


        #region Flags

        /// <summary>
        /// Fills Ajuste.Config.ShifterFlags from one flag block. The buffer must yield at least 32
        /// bits, and bits 0 to 15 are the ones mapped here.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer) {
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check runs before any assignment, so a short buffer throws here and leaves
            // ShifterFlags exactly as it was.
            if (bitarray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // This two-bit mode field passes bits 1 and 0 with the higher index first. Every
            // multi-bit field in this file uses that order, so keep it when adding fields so
            // BitsToInt sees the bits the same way.
            Ajuste.Config.ShifterFlags.ShifterMode =
                Extensions.TryParseEnum<ShifterFlagsType.ShifterModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray.Get(1), bitarray.Get(0) }));
            // Bits 2 to 10 hold one enable flag per selector position, in the order P, N, R, D, S,
            // 1, 2, 3, 4.
            Ajuste.Config.ShifterFlags.Pos_P_En = bitarray.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = bitarray.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = bitarray.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = bitarray.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = bitarray.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = bitarray.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = bitarray.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = bitarray.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = bitarray.Get(10);
            // Bits 11 to 15 are the inversion flags for inputs A to D and then the PWM input.
            Ajuste.Config.ShifterFlags.In_A_Inv = bitarray.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bitarray.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bitarray.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bitarray.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bitarray.Get(15);

        }

        /// <summary>
        /// Fills every Shifter_Position_Map item from its own 2-byte word. Items.Length, not the
        /// buffer size, decides how much is read, so 8 items consume 16 bytes and the buffer must
        /// be at least that long.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer) {
            // The cursor is passed by ref so each SubArrayFromRefIdx call continues where the
            // previous item's slice stopped.
            var idx = 0;
            for (var i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++) {
                // There is no bit-count check in this method. Each item's 16 bits are decoded, but
                // only bits 0 to 3 are read, as the A to D sensor states for that position.
                var bitarray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());

                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = bitarray[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = bitarray[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = bitarray[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = bitarray[3];
            }
        }

        /// <summary>
        /// Fills Ajuste.Config.AutoGearboxFlags from a buffer of at least 16 bits, using bits 0 to
        /// 4. The guard runs before any property is written.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer) {
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitarray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = bitarray[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bitarray[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bitarray[2];
            // Drive1to4_Mode is a one-bit selector, so BitsToInt over the single bit 3 gives 0 or
            // 1 before the enum conversion.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode =
                Extensions.TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[3] }));
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bitarray[4];
        }

        /// <summary>
        /// Reads one output's settings into the object supplied by the caller. The layout is a
        /// 2-byte flag word, then a 16-bit frequency, then a 16-bit ramp time, 6 bytes in all. All
        /// three are consumed in that order through one shared index.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer) {
            var index = 0;
            // Taking the flag word through index moves the cursor past it. The following ToShort
            // calls therefore start at byte 2 instead of re-reading the flags.
            var bitarray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray());
            // The check runs after slicing, so it confirms the 2-byte flag word produced 16 bits.
            // If it fails, Enabled, Inverted, Frequency and RampTime all keep their old values.
            if (bitarray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            autoGearboxOutConfig.Enabled = bitarray[0];
            autoGearboxOutConfig.Inverted = bitarray[1];
            // Frequency keeps the raw 16-bit value with no scaling.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref index);
            // The raw ramp value is scaled by 0.001, so a stored 250 becomes 0.25 and a stored 0
            // stays 0.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
        }

        /// <summary>
        /// Each map item takes 2 bytes from the buffer, and bits 0 to 7 become Solenoid_1 to
        /// Solenoid_8. Bits 8 to 15 of each word are not read. The buffer must hold 2 ×
        /// Items.Length bytes, because no bit-count check is made.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer) {
            var idx = 0;
            for (var i = 0; i < autoGearboxOutMap.Items.Length; i++) {
                var bitarray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());
                autoGearboxOutMap.Items[i].Solenoid_1 = bitarray[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = bitarray[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = bitarray[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = bitarray[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = bitarray[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = bitarray[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = bitarray[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = bitarray[7];
            }
        }
        /// <summary>
        /// Uses the same 2-byte-per-item layout as AutoGearboxOutMap_SetData, applied to the
        /// intermediate map object the caller passes in.
        /// </summary>
        private void AutoGearboxOutIntermMap_SetData(AutoGearboxOutIntermMap autoGearboxOutMap, ByteArray buffer) {
            var idx = 0;
            for (var i = 0; i < autoGearboxOutMap.Items.Length; i++) {
                var bitarray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());

                autoGearboxOutMap.Items[i].Solenoid_1 = bitarray[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = bitarray[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = bitarray[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = bitarray[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = bitarray[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = bitarray[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = bitarray[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = bitarray[7];
            }
        }
        /// <summary>
        /// Uses the same per-item solenoid layout again for the transbrake table. The caller
        /// supplies the target, so this method keeps no state between calls.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer) {
            var idx = 0;
            for (var i = 0; i < autoGearboxOutTransb.Items.Length; i++) {
                var bitarray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());

                autoGearboxOutTransb.Items[i].Solenoid_1 = bitarray[0];
                autoGearboxOutTransb.Items[i].Solenoid_2 = bitarray[1];
                autoGearboxOutTransb.Items[i].Solenoid_3 = bitarray[2];
                autoGearboxOutTransb.Items[i].Solenoid_4 = bitarray[3];
                autoGearboxOutTransb.Items[i].Solenoid_5 = bitarray[4];
                autoGearboxOutTransb.Items[i].Solenoid_6 = bitarray[5];
                autoGearboxOutTransb.Items[i].Solenoid_7 = bitarray[6];
                autoGearboxOutTransb.Items[i].Solenoid_8 = bitarray[7];
            }
        }

        /// <summary>
        /// Fills Ajuste.Config.LockupFlags from a buffer of at least 16 bits, reading only bits 0
        /// to 2. A short buffer throws before any flag changes.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer) {
            var barray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (barray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LockupFlags.Enabled = barray[0];
            Ajuste.Config.LockupFlags.OutInverted = barray[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = barray[2];
        }

        /// <summary>
        /// Decodes the 64-bit AuxOutFlags5 block. Bits 0 through 63 are all read here, so the
        /// 64-bit guard matches the highest index used and prevents an out-of-range bit read.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer) {
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitarray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bitarray[0];
            // MapOut_2_Mode is a two-bit field taken from bits 2 and 1, converted with the mode
            // enum declared on AuxOutFlags2Type.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode =
                Extensions.TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[2], bitarray[1] }));
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bitarray[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bitarray[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bitarray[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bitarray[6];
            // The two-step button mode is a one-bit selector at bit 7. The same single-bit pattern
            // is used for bits 15 to 19 and bit 24.
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode =
                Extensions.TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[7] }));
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bitarray[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bitarray[9];

            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bitarray[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bitarray[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bitarray[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bitarray[13];

            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bitarray[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source =
                Extensions.TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[15] }));
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source =
                Extensions.TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[16] }));
            Ajuste.Config.AuxOutFlags5.Eletro1_Source =
                Extensions.TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[17] }));
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 =
                Extensions.TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[18] }));
            Ajuste.Config.AuxOutFlags5.AccSource =
                Extensions.TryParseEnum<AuxOutFlags5Type.AccSourceEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[19] }));
            // The two cut-mode fields share CutModeEnum and take two bits each: bits 21 and 20 for
            // GearChange, then bits 23 and 22 for GearController.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode =
                Extensions.TryParseEnum<AuxOutFlags5Type.CutModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[21], bitarray[20] }));
            Ajuste.Config.AuxOutFlags5.GearController_CutMode =
                Extensions.TryParseEnum<AuxOutFlags5Type.CutModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[23], bitarray[22] }));
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode =
                Extensions.TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[24] }));

            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bitarray[25];
            // The wheelie pitch source and the two wheelie on-error selectors are one-bit enums at
            // bits 26, 27 and 28.
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource =
                Extensions.TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[26] }));

            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError =
                Extensions.TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[27] }));
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError =
                Extensions.TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[28] }));

            // Bits 29 to 34 are six activation flags: three for Nitro1, then three for Nitro2,
            // each set in the order TwoStep, ThreeStep, Burnout.
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bitarray[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bitarray[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bitarray[31];

            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bitarray[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bitarray[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bitarray[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc =
                Extensions.TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[35] }));
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bitarray[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode =
                Extensions.TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[37] }));

            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bitarray[38];
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 =
                Extensions.TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[40], bitarray[39] }));
            // The starter button flags are not contiguous. Timeout and auto-start are at bits 41
            // and 42, and the protection enable and its clutch, brake, P and N conditions are at
            // bits 45 to 49.
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = bitarray[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = bitarray[42];

            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = bitarray[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = bitarray[44];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = bitarray[45];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = bitarray[46];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = bitarray[47];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = bitarray[48];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = bitarray[49];
            Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = bitarray[50];
            Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = bitarray[51];
            Ajuste.Config.AuxOutFlags5.P2P_En = bitarray[52];
            Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = bitarray[53];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = bitarray[54];
            // This two-bit protection mode is read from bits 56 and 55, immediately after its
            // enable flag at bit 54.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode =
                Extensions.TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[56], bitarray[55] }));
            Ajuste.Config.AuxOutFlags5.ALS_En = bitarray[57];
            // The ALS enable mode is two bits from 59 and 58. The brake and clutch settings that
            // follow are each an enable bit plus a one-bit mode, ending at bit 63.
            Ajuste.Config.AuxOutFlags5.ALS_EnMode =
                Extensions.TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[59], bitarray[58] }));
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = bitarray[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode =
                Extensions.TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[61] }));
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = bitarray[62];
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode =
                Extensions.TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[63] }));

        }

        /// <summary>
        /// Decodes the 64-bit AuxOutFlags6 block into Ajuste.Config.AuxOutFlags6. The guard runs
        /// before any assignment, so a short buffer leaves every property unchanged.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer) {
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitarray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags6.ALS_OnStart = bitarray[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = bitarray[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = bitarray[2];
            // ALS_Opening_Mode uses bits 4 and 3, and Lambda_ALS_Mode uses bits 7 and 6. Each is
            // two bits, passed higher index first.
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode =
                Extensions.TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[4], bitarray[3] }));
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode =
                Extensions.TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[5] }));
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode =
                Extensions.TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[7], bitarray[6] }));
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = bitarray[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = bitarray[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode =
                Extensions.TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[10] }));
            // Accelerator position, direction and signal type are one-bit selectors at bits 11, 12
            // and 13.
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos =
                Extensions.TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[11] }));
            Ajuste.Config.AuxOutFlags6.Accel_Direction =
                Extensions.TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[12] }));
            Ajuste.Config.AuxOutFlags6.Accel_Signal =
                Extensions.TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[13] }));
            // Front and rear side selection both use WheelCanSelectEnum with two bits each: bits
            // 15 and 14 for the front, bits 17 and 16 for the rear.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected =
                Extensions.TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[15], bitarray[14] }));
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected =
                Extensions.TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[17], bitarray[16] }));
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource =
                Extensions.TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[19], bitarray[18] }));
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = bitarray[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = bitarray[21];
            // The air compressor mode is two bits at 23 and 22, placed between its enable at bit
            // 21 and its output inversion at bit 24.
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode =
                Extensions.TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[23], bitarray[22] }));
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = bitarray[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = bitarray[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = bitarray[26];
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = bitarray[27];
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = bitarray[28];
            Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = bitarray[29];
            Ajuste.Config.AuxOutFlags6.TacoFunction_En = bitarray[30];
            // ExtIgn_1_Inv is at bit 31, while ExtIgn_2_Inv to ExtIgn_8_Inv are at bits 40 to 46.
            // The eight ignition inversion flags are therefore not one contiguous run.
            Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = bitarray[31];
            // Bits 32 to 35 are the external control enable followed by its RPM, MAP and TPS
            // enables. Bits 38 and 39 hold its ETC and IGN actions.
            Ajuste.Config.AuxOutFlags6.ExtCtrl_En = bitarray[32];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En = bitarray[33];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En = bitarray[34];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En = bitarray[35];
            Ajuste.Config.AuxOutFlags6.TacoMode = bitarray[36];
            Ajuste.Config.AuxOutFlags6.BlipInputMode = bitarray[37];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act = bitarray[38];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act = bitarray[39];

            Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv = bitarray[40];
            Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv = bitarray[41];
            Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv = bitarray[42];
            Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv = bitarray[43];
            Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv = bitarray[44];
            Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv = bitarray[45];
            Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv = bitarray[46];

            Ajuste.Config.AuxOutFlags6.Alert_Out_Inv = bitarray[47];

            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN = bitarray[48];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN = bitarray[49];
            Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset = bitarray[50];

            Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En = bitarray[51];
            Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En = bitarray[52];
            // AC_Mode is two bits from 54 and 53. FuelCalc_Cons_Mode below follows the same
            // pattern at bits 57 and 56.
            Ajuste.Config.AuxOutFlags6.AC_Mode =
                Extensions.TryParseEnum<AuxOutFlags6Type.AC_ModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[54], bitarray[53] }));
            Ajuste.Config.AuxOutFlags6.Shift_Out_Inv = bitarray[55];

            Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode =
                Extensions.TryParseEnum<AuxOutFlags6Type.FuelCalc_Cons_ModeEnum>(
                    BitMisc.BitsToInt(new[] { bitarray[57], bitarray[56] }));
            Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode = bitarray[58];
            Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv = bitarray[59];

            // Nitro2_Mode is the only four-bit field in the file: bits 63, 62, 61 and 60 are
            // passed highest first and converted with the enum declared on AuxOutFlagsType. It
            // ends at bit 63, the last index the 64-bit guard allows.
            Ajuste.Config.AuxOutFlags6.Nitro2_Mode =
                Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(
                    BitMisc.BitsToInt(new[] {
                        bitarray.Get(63), bitarray.Get(62), bitarray.Get(61), bitarray.Get(60)
                    }));
        }


        #endregion

    }

}
