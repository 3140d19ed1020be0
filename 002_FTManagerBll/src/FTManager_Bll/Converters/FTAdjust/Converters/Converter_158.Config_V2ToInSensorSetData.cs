/*
 * Decodes a binary configuration block into Ajuste.Config, and decodes single input- and
 * output-sensor records into the objects passed in. Config_V2_SetData walks one buffer with a
 * single cursor: it reads scalar values, scales them to doubles, and hands fixed-width slices to
 * the flag and map helpers. Each helper then reads its own slice from offset zero. The order of
 * the reads is the byte layout, so moving, adding or removing one read shifts every field after
 * it. Malformed flag slices raise InvalidOperationException, which propagates to the caller.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using AutoGearbox = FTManager_Bll.FTAdjust.Configuration.AutoGearbox;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_158 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config in place, one field at a time, from a single buffer. Whatever ran
        /// before a failing read stays written, so an exception can leave the config partly
        /// updated. Arrays are filled element by element. Slices go to helpers that write into
        /// Ajuste.Config or into the sub-object they are given.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            try
            {
                // Shared cursor. Every ToUShort/ToShort call and every SubArrayFromRefIdx slice
                // moves it forward, so each read starts where the previous one ended.
                int index = 0;
                // The loop bounds are the lengths of the arrays already held by the config, so
                // those lengths decide how many bytes this section takes. Resizing an array
                // changes where every later field is read from. These values are stored raw with
                // no scaling.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                    Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref index);
                // Unsigned raw value scaled by 0.01, for example 250 becomes 2.5.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                    Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref index) * 0.01;
                for(int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                    Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref index)) * 0.01;
                // From here most fields use ToShort, so raw values are signed and can produce
                // negative results.
                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                    Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));
                // Scaled by 0.1, for example a raw -25 becomes -2.5.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));
                // Scaled by 0.001, for example a raw 1500 becomes 1.5.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                    Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));
                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                    Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref index));
                // The two brake pressure thresholds are single values, each scaled by 0.1 and read
                // back to back.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // SubArrayFromRefIdx takes the given number of bytes and advances the shared
                // cursor past them. The widths passed here (4, 18, 2, 6, 26, 8) must match what
                // each helper expects, or later fields become misaligned.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                    Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // The 18-byte slice holds nine two-byte entries for Shifter_Position_Map_SetData.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref index, 18));
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                // Ten 6-byte output configs are decoded in a fixed order: solenoids 1 to 8, then
                // PRESS, then ACC. The helper writes into the config object passed as the first
                // argument.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref index, 6));
                // The up and down shift maps take 26 bytes each, which is thirteen two-byte
                // entries per map.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref index, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref index, 26));
                for(int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref index));
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                    Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref index));
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref index);
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The 8-byte slice gives the 64 bits that AuxOutFlags5_SetData checks for.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // The length of Shifter_PWM_Duty sets how many values are read. Each is scaled by
                // 0.1.
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                    Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // The 4-byte slice holds two two-byte transbrake entries.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref index, 4));
                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Last field read. Any bytes left in the buffer after this point are ignored.
                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Decodes the shifter mode and the per-position and per-input flags from a 4-byte slice
        /// after BitMisc.ToReverseBitArray has turned it into bits.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Requires at least 32 bits even though only bits 0 to 15 are read.
            if (data.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 1 and 0 are passed to BitsToInt in that order. The resulting integer is mapped
            // onto ShifterModeEnum by TryParseEnum.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(new bool[] { data.Get(1), data.Get(0) })
                .TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            Ajuste.Config.ShifterFlags.Pos_P_En = data.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = data.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = data.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = data.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = data.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = data.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = data.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = data.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = data.Get(10);
            Ajuste.Config.ShifterFlags.In_A_Inv = data.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = data.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = data.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = data.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = data.Get(15);
        }
        /// <summary>
        /// Fills every item of Shifter_Position_Map. A local cursor over the slice takes two bytes
        /// per item.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            int index = 0;

            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // Each entry is converted separately, so its bits 0 to 3 always refer to that
                // entry's own two bytes.
                var data = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray());

                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = data[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = data[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = data[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = data[3];
            }
        }
        /// <summary>
        /// Reads the automatic gearbox flags from a 2-byte slice. Only bits 0 to 3 are used.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (data.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = data[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = data[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = data[2];
            // A single bit becomes the integer 0 or 1, which is then mapped onto
            // Drive1to4ModeEnum.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(new bool[] { data[3] })
                .TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
        }
        /// <summary>
        /// Writes into the supplied output-config object, not into Ajuste.Config directly. The
        /// slice is a 2-byte flag word followed by two ToShort values.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearbox.AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            // Local cursor starting at the beginning of this 6-byte slice.
            int index = 0;

            // Config Flags
            var data = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray());

            if (data.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            autoGearboxOutConfig.Enabled = data[0];
            autoGearboxOutConfig.Inverted = data[1];
            // The flag slice has already advanced the cursor past the first two bytes, so
            // Frequency is read right after them.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref index);
            // Ramp time is scaled by 0.001, for example a raw 250 becomes 0.25.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
        }
        /// <summary>
        /// Fills every item of the given shift map, two bytes per item. Bits 0 to 7 of each entry
        /// switch solenoids 1 to 8.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearbox.AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int index = 0;

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // The bit check here is only by index. An entry shorter than expected fails on
                // data[n], not with the size message used elsewhere.
                var data = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray());

                autoGearboxOutMap.Items[i].Solenoid_1 = data[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = data[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = data[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = data[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = data[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = data[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = data[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = data[7];
            }
        }
        /// <summary>
        /// Same two-bytes-per-item solenoid layout as AutoGearboxOutMap_SetData, applied to the
        /// transbrake map.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearbox.AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int index = 0;

            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var data = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray());

                autoGearboxOutTransb.Items[i].Solenoid_1 = data[0];
                autoGearboxOutTransb.Items[i].Solenoid_2 = data[1];
                autoGearboxOutTransb.Items[i].Solenoid_3 = data[2];
                autoGearboxOutTransb.Items[i].Solenoid_4 = data[3];
                autoGearboxOutTransb.Items[i].Solenoid_5 = data[4];
                autoGearboxOutTransb.Items[i].Solenoid_6 = data[5];
                autoGearboxOutTransb.Items[i].Solenoid_7 = data[6];
                autoGearboxOutTransb.Items[i].Solenoid_8 = data[7];
            }
        }
        /// <summary>
        /// Reads the lockup enable, output-inversion and lockup-on-brake bits from a 2-byte slice.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (data.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LockupFlags.Enabled = data[0];
            Ajuste.Config.LockupFlags.OutInverted = data[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = data[2];
        }
        /// <summary>
        /// Decodes the AuxOutFlags5 word from an 8-byte slice. Bits 0 to 36 are read, with one-bit
        /// and two-bit fields mapped onto their enums.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());

            // All 64 bits of the slice must be present before any field is written.
            if (data.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = data[0];
            // Two-bit field: bits 2 and 1 are passed to BitsToInt in that order.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = BitMisc.BitsToInt(new bool[] { data[2], data[1] })
                .TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();

            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = data[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = data[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = data[5];

            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = data[6];
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = BitMisc.BitsToInt(new bool[] { data[7] })
                .TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = data[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = data[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = data[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = data[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = data[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = data[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = data[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = BitMisc.BitsToInt(new bool[] { data[15] })
                .TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = BitMisc.BitsToInt(new bool[] { data[16] })
                .TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = BitMisc.BitsToInt(new bool[] { data[17] })
                .TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            // The decoded value is written to the member named Eletro2_Source_old2.
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[] { data[18] })
                .TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = BitMisc.BitsToInt(new bool[] { data[19] })
                .TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();

            // The gear-change and gear-controller cut modes are each two bits wide, taken from
            // bits 21/20 and 23/22, with the higher index passed first.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = BitMisc.BitsToInt(new bool[] { data[21], data[20] })
                .TryParseEnum<AuxOutFlags5Type.CutModeEnum>();

            Ajuste.Config.AuxOutFlags5.GearController_CutMode = BitMisc.BitsToInt(new bool[] { data[23], data[22] })
                .TryParseEnum<AuxOutFlags5Type.CutModeEnum>();

            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = BitMisc.BitsToInt(new bool[] { data[24] })
                .TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = data[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = BitMisc.BitsToInt(new bool[] { data[26] })
                .TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = BitMisc.BitsToInt(new bool[] { data[27] })
                .TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = BitMisc.BitsToInt(new bool[] { data[28] })
                .TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            // Bits 29 to 34 are the stage enables for the two nitro outputs, three bits each.
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = data[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = data[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = data[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = data[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = data[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = data[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = BitMisc.BitsToInt(new bool[] { data[35] })
                .TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();

            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = data[36];
        }

        /// <summary>
        /// Decodes one output sensor's function, mode and PWM time base from its buffer into the
        /// given OutSensor. The name argument is not read.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int index = 0;

                // The raw unsigned value is cast to int and passed to TryParseEnum together with
                // the property's current value.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref index)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref index)).TryParseEnum(outSensor.OutputMode);
                // PWMTimeBase is read with ToInt32, not with the 16-bit readers used for the two
                // fields before it.
                outSensor.PWMTimeBase = buffer.ToInt32(ref index);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Decodes one input-sensor record into the given InSensor by walking its buffer with a
        /// local cursor. The field order below is the record's byte layout.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int index = 0;

                inSensor.SensorType = ((int)buffer.ToUShort(ref index)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref index)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref index);

                // The 2-byte channel configuration slice is handed to ChConfig_SetData, and the
                // cursor moves past it.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref index, 2));

                inSensor.Maximum = buffer.ToShort(ref index);
                inSensor.Minimum = buffer.ToShort(ref index);

                // The 128-byte linearisation table is passed whole to LineaTable_SetData.
                // LineaTableSize is read after the table, not before it.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref index, 128));

                inSensor.LineaTableSize = buffer.ToShort(ref index);
                // These two fields are single bytes read through the indexer. The post-increment
                // moves the cursor by one each time.
                inSensor.AvrgPoints = buffer[index++];
                inSensor.DeltaPercentSamples = buffer[index++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref index);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref index);
                inSensor.FreqMult = buffer.ToUShort(ref index);
                inSensor.FreqDiv = buffer.ToUShort(ref index);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref index)).TryParseEnum(inSensor.DigitalConfig);

                // Fixed-width text fields of 3, 21 and 8 bytes. Every NUL is removed, so a 3-byte
                // unit field holding two characters and a padding NUL yields a two-character
                // string.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 8).ToArray()).Replace("\0", "");

                inSensor.SensorDivider = buffer.ToUShort(ref index);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref index));
                // DigFilterQ is scaled by 0.01, for example a raw 70 becomes 0.7.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref index));

                inSensor.Vago_01 = buffer.ToUShort(ref index);

                // Runs after all reads, so a zero divider from the buffer is stored as 1 and never
                // reaches the sensor object as zero.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
