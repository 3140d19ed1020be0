/*
 * Decodes packed configuration buffers into the tuning object's Config fields and into input and
 * output sensor objects. Config_V2_SetData walks one buffer with a single running offset. It reads
 * 16-bit values in a fixed order, scales many of them by 0.1, 0.01 or 0.001, and hands
 * fixed-length slices to the flag and map helpers. Each helper restarts at offset 0 on its slice
 * and unpacks bits into booleans or enum values. Because each field's position depends on the
 * length of everything read before it, the read order and slice lengths define the layout.
 * InSensorSetData and OutSensorSetData decode one sensor record the same way into the object they
 * are given, and failures are rethrown after any earlier assignments have already taken effect.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_159 : IConverter {

        /// <summary>
        /// Fills Ajuste.Config from one V2 configuration buffer. The length of each Config array
        /// decides how many values its loop reads, so resizing any of those arrays shifts the
        /// position of every later field.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer) {
            try {
                // Running offset into buffer, passed by ref to every read and slice so each one
                // continues where the previous stopped.
                int refIdx = 0;
                // Unsigned 16-bit values stored unscaled, one per element of GearRPMDrop_NEW.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++) Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref refIdx);
                // Unsigned raw value times 0.01, e.g. raw 250 becomes 2.5; being read as unsigned,
                // the result cannot be negative.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++) Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref refIdx) * 0.01;
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++) Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref refIdx)) * 0.01;
                // From here most fields are read as signed 16-bit, so negative raw values stay
                // negative after conversion, e.g. raw -1200 becomes -1200.0.
                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++) Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++) Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Scaled by 0.1: raw 125 gives 12.5.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Scaled by 0.001: raw 1500 gives 1.5.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++) Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++) Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++) Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Two single signed values scaled by 0.1, read between the traction map and the
                // shifter flags.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // A 4-byte slice goes to the shifter flag parser, and the slice call moves refIdx
                // 4 bytes on so Shifter_Analog_Volts starts right after it.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++) Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                // 18 bytes at 2 bytes per entry covers a 9-item position map; the helper reads as
                // many entries as the map holds.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 18));
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                // Ten output configs of 6 bytes each (2 flag bytes, frequency, ramp time) are laid
                // out back to back in this fixed order: solenoids 1 to 8, then PRESS, then ACC.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref refIdx, 6));
                // Upshift and downshift maps of 26 bytes each, i.e. 13 two-byte entries per map.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref refIdx, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref refIdx, 26));
                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++) Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++) Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Lockup parameters follow as single signed values, each with its own scaling of
                // 0.1, 0.001 or none.
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // 2-byte flag slice placed between Lockup_Brake_RPM and the output frequency.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                // Stored as the raw signed value, without conversion to double or scaling, unlike
                // its neighbours.
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref refIdx);
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // 8-byte (64-bit) flag block, of which only the first 38 bits are decoded.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++) Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // 4 bytes holding two 2-byte transbrake solenoid entries.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref refIdx, 4));
                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++) Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref refIdx);
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // Last field consumed; any bytes after it in the buffer are not read.
                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
            } catch (Exception ex) {
                // Any failure propagates to the caller, and fields assigned before the failure
                // keep their new values.
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the 4-byte shifter flag slice into Ajuste.Config.ShifterFlags. The bit array
        /// must hold at least 32 bits or an InvalidOperationException is raised before any flag
        /// changes; only bits 0 to 15 are read.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer) {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException($"Buffer de tamanho inválido.");
            // Bits 1 and 0 are passed to BitsToInt in that order, and the combined two-bit value
            // is converted to ShifterModeEnum.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(new bool[] { bits.Get(1), bits.Get(0) }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            // Bits 2 to 10 enable the individual shifter positions, and bits 11 to 15 invert
            // inputs A to D and the PWM input.
            Ajuste.Config.ShifterFlags.Pos_P_En = bits.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = bits.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = bits.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = bits.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = bits.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = bits.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = bits.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = bits.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = bits.Get(10);
            Ajuste.Config.ShifterFlags.In_A_Inv = bits.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bits.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bits.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bits.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bits.Get(15);
        }

        /// <summary>
        /// Decodes one 2-byte entry per position-map item, using its own offset starting at 0 on
        /// the slice. Bits 0 to 3 of each entry become sensors A to D, and the remaining bits of
        /// the entry are not read.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer) {
            int refIdx = 0;
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++) {
                // Slicing 2 bytes advances the local offset, so the next item reads the next pair.
                var bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray());
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = bits[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = bits[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = bits[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = bits[3];
            }
        }

        /// <summary>
        /// Decodes the 2-byte gearbox flag slice. It requires 16 bits and reads bits 0 to 3, with
        /// bit 3 alone selecting Drive1to4ModeEnum.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer) {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException($"Buffer de tamanho inválido.");
            Ajuste.Config.AutoGearboxFlags.Enabled = bits[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bits[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bits[2];
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(new bool[] { bits[3] }).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
        }

        /// <summary>
        /// Fills one solenoid or output config object from a 6-byte slice. Bytes 0-1 are flags (bit
        /// 0 enabled, bit 1 inverted), followed by a raw signed frequency and a ramp time scaled by
        /// 0.001, e.g. raw 250 gives 0.25.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer) {
            int refIdx = 0;
            // Taking the flag bytes through SubArrayFromRefIdx moves the local offset to 2, so the
            // two shorts below start after the flags.
            var bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray());
            if (bits.Count < 16) throw new InvalidOperationException($"Buffer de tamanho inválido.");
            autoGearboxOutConfig.Enabled = bits[0];
            autoGearboxOutConfig.Inverted = bits[1];
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref refIdx);
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
        }

        /// <summary>
        /// Each map item takes 2 bytes, whose bits 0 to 7 switch solenoids 1 to 8; a 26-byte slice
        /// therefore covers 13 items.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer) {
            int refIdx = 0;
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++) {
                var bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray());
                autoGearboxOutMap.Items[i].Solenoid_1 = bits[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = bits[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = bits[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = bits[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = bits[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = bits[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = bits[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = bits[7];
            }
        }

        /// <summary>
        /// Uses the same 2-byte-per-item solenoid layout as the gear maps, applied to the
        /// transbrake map; the 4-byte slice covers two items.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer) {
            int refIdx = 0;
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++) {
                var bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray());
                autoGearboxOutTransb.Items[i].Solenoid_1 = bits[0];
                autoGearboxOutTransb.Items[i].Solenoid_2 = bits[1];
                autoGearboxOutTransb.Items[i].Solenoid_3 = bits[2];
                autoGearboxOutTransb.Items[i].Solenoid_4 = bits[3];
                autoGearboxOutTransb.Items[i].Solenoid_5 = bits[4];
                autoGearboxOutTransb.Items[i].Solenoid_6 = bits[5];
                autoGearboxOutTransb.Items[i].Solenoid_7 = bits[6];
                autoGearboxOutTransb.Items[i].Solenoid_8 = bits[7];
            }
        }

        /// <summary>
        /// Requires 16 bits and uses only bits 0 to 2: enabled, inverted output and lockup while
        /// braking.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer) {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException($"Buffer de tamanho inválido.");
            Ajuste.Config.LockupFlags.Enabled = bits[0];
            Ajuste.Config.LockupFlags.OutInverted = bits[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = bits[2];
        }

        /// <summary>
        /// Decodes the 8-byte block into AuxOutFlags5; it needs 64 bits and reads bits 0 to 37 in
        /// order.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer) {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64) throw new InvalidOperationException($"Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bits[0];
            // Bits 2 and 1 are combined in that order into the map output mode.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = BitMisc.BitsToInt(new bool[] { bits[2], bits[1] }).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bits[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bits[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bits[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bits[6];
            // Single-bit fields like this one pass a one-element array to BitsToInt, so the enum
            // value comes from that bit alone.
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = BitMisc.BitsToInt(new bool[] { bits[7] }).TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bits[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bits[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bits[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bits[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bits[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bits[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bits[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = BitMisc.BitsToInt(new bool[] { bits[15] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = BitMisc.BitsToInt(new bool[] { bits[16] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = BitMisc.BitsToInt(new bool[] { bits[17] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[] { bits[18] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = BitMisc.BitsToInt(new bool[] { bits[19] }).TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();
            // Two two-bit cut modes: bits 21 and 20 for gear change, and bits 23 and 22 for the
            // gear controller.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = BitMisc.BitsToInt(new bool[] { bits[21], bits[20] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = BitMisc.BitsToInt(new bool[] { bits[23], bits[22] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = BitMisc.BitsToInt(new bool[] { bits[24] }).TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bits[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = BitMisc.BitsToInt(new bool[] { bits[26] }).TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = BitMisc.BitsToInt(new bool[] { bits[27] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = BitMisc.BitsToInt(new bool[] { bits[28] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            // Bits 29 to 34 enable the two nitro stages for two-step, three-step and burnout,
            // three bits per stage.
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bits[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bits[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bits[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bits[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bits[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bits[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = BitMisc.BitsToInt(new bool[] { bits[35] }).TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bits[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = BitMisc.BitsToInt(new bool[] { bits[37] }).TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();
        }

        /// <summary>
        /// Decodes an output sensor record of two unsigned 16-bit enum codes followed by a 32-bit
        /// time base. The current OutputFunction and OutputMode are handed to TryParseEnum together
        /// with each raw code.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer) {
            try {
                int refIdx = 0;
                outSensor.OutputFunction = Extensions.TryParseEnum<OutSensor.OutputFunctionEnum>(buffer.ToUShort(ref refIdx), outSensor.OutputFunction);
                outSensor.OutputMode = Extensions.TryParseEnum<OutSensor.OutputModeEnum>(buffer.ToUShort(ref refIdx), outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref refIdx);
            } catch (Exception ex) {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes one input sensor record in a fixed order, handing the 2-byte channel config and
        /// the 128-byte linearization table to their own parsers by slice. Fields are written into
        /// inSensor as they are read, so a failure part way through leaves earlier fields updated.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer) {
            try {
                int refIdx = 0;
                inSensor.SensorType = Extensions.TryParseEnum<InSensor.SensorTypeEnum>(buffer.ToUShort(ref refIdx), inSensor.SensorType);
                inSensor.MeasureType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref refIdx), inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref refIdx);
                // The channel config takes 2 bytes between the offset and the limits.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref refIdx, 2));
                inSensor.Maximum = buffer.ToShort(ref refIdx);
                inSensor.Minimum = buffer.ToShort(ref refIdx);
                // 128-byte linearization table; LineaTableSize is read after the table, not before
                // it.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref refIdx, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref refIdx);
                // Two single bytes are read by index, and the offset is advanced by hand, one byte
                // each.
                inSensor.AvrgPoints = buffer[refIdx++];
                inSensor.DeltaPercentSamples = buffer[refIdx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref refIdx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref refIdx);
                inSensor.FreqMult = buffer.ToUShort(ref refIdx);
                inSensor.FreqDiv = buffer.ToUShort(ref refIdx);
                inSensor.DigitalConfig = Extensions.TryParseEnum<InSensor.DigitalConfigEnum>(buffer.ToUShort(ref refIdx), inSensor.DigitalConfig);
                // Text fields have fixed widths of 3, 21 and 8 bytes, and NUL characters are
                // removed, so text padded with zeros comes out without the padding.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref refIdx);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Raw value times 0.01: raw 70 gives Q = 0.7.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref refIdx));
                inSensor.Vago_01 = buffer.ToUShort(ref refIdx);
                // Runs after every field is read, so a zero divider from the buffer ends up stored
                // as 1.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            } catch (Exception ex) {
                throw ex;
            }
        }
    }
}
