/*
 * Decodes a flat byte block into the shared Ajuste.Config settings object and fills an OutSensor
 * from its own buffer. Config_V2_SetData moves one ref cursor through the block in a fixed order.
 * It reads arrays and scalars as 16-bit integers, turns many of them into scaled doubles, and
 * passes fixed-size slices to helper methods. Those helpers unpack bit flags, per-entry solenoid
 * maps and per-output settings, each starting its own cursor at zero inside its slice. The order
 * of the reads and the Length of each config array together set the byte layout, so they have to
 * match the producer of the buffer.
 */
using FTManager_Bll.FTAdjust;
using System;
using System.Linq;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;

namespace
    FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class
        Converter_161 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config in place from the buffer, field by field, and writes nothing back
        /// into the buffer. The position of each field comes only from how much the earlier reads
        /// consumed, so there are no tags or offsets to check against.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            try
            {
                // Shared cursor for the whole block; each ToUShort, ToShort and SubArrayFromRefIdx
                // call moves it forward. If any config array below changes Length, every field
                // read after it shifts.
                int idx = 0;
                // These values are stored as read, with no scaling, and are unsigned, so a raw
                // 0xFFFF stays 65535 and does not become -1.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                    Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref idx);
                // Divides by 100 to get two decimals, for example a raw 250 becomes 2.5.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                    Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref idx) * 0.01;
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                    Ajuste.Config.GearAnalogLevels_NEW[i] = buffer.ToUShort(ref idx) * 0.01;
                // From here on most fields are read with ToShort, which is signed: the same bytes
                // that give 65535 through ToUShort give -1 here.
                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                    Ajuste.Config.GearChangeOutRpm_NEW[i] = buffer.ToShort(ref idx);
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear_NEW[i] = buffer.ToShort(ref idx);
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = buffer.ToShort(ref idx);
                // Scales by 0.1, so a raw -55 becomes -5.5; a signed read lets negative values
                // through.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = buffer.ToShort(ref idx) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = buffer.ToShort(ref idx);
                // Scales by 0.001, so a raw 1250 becomes 1.25.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = buffer.ToShort(ref idx) * 0.001;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = buffer.ToShort(ref idx);
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = buffer.ToShort(ref idx) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = buffer.ToShort(ref idx);
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                    Ajuste.Config.GearDetect_Delay_NEW[i] = buffer.ToShort(ref idx);
                // The traction map values are kept as raw integers.
                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                    Ajuste.Config.TractionCtrl_Gear_Map[i] = buffer.ToShort(ref idx);
                // The two brake pressure values are read back to back with 0.1 scaling, for
                // example a raw 123 becomes 12.3.
                Ajuste.Config.BrakePressureOn = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.BrakePressureOff = buffer.ToShort(ref idx) * 0.1;
                // Four bytes of shifter flags; ShifterFlags_SetData throws unless the slice yields
                // at least 32 bits.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                // Shifter voltages come after the flag bytes, scaled by 0.001, so a raw 2500
                // becomes 2.5.
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                    Ajuste.Config.Shifter_Analog_Volts[i] = buffer.ToShort(ref idx) * 0.001;
                // Eighteen bytes at two bytes per entry; the helper reads
                // Shifter_Position_Map.Items.Length entries from this slice.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref idx, 18));
                // Two bytes of gearbox flags, checked for 16 bits inside the helper.
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // Each output gets a 6-byte record: two flag bytes, a frequency and a ramp time.
                // The ten calls below, from Sol_1 to Sol_8 and then PRESS and ACC, have to stay in
                // this order.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                // The up and down maps each take 26 bytes, which is two bytes per entry across
                // Items.Length entries.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref idx, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down,
                    buffer.SubArrayFromRefIdx(ref idx, 26));
                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_RPM_Max[i] = buffer.ToShort(ref idx);
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                    Ajuste.Config.AutoGearbox_Speed_Min[i] = buffer.ToShort(ref idx);
                // A run of lockup scalars; the 0.1 fields are read as tenths and the 0.001 fields
                // as thousandths.
                Ajuste.Config.Lockup_DC_Min = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Lockup_DC_Max = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Lockup_Ramp_On = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = buffer.ToShort(ref idx) * 0.001;
                // Minimum lockup gear is kept unscaled.
                Ajuste.Config.Lockup_Gear_Min = buffer.ToShort(ref idx);
                Ajuste.Config.Lockup_EngTemp_Min = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM = buffer.ToShort(ref idx);
                // Two bytes of lockup flags between Lockup_Brake_RPM and Lockup_Out_Frequency.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref idx);
                Ajuste.Config.AutoGearbox_Change_MinTmr = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = buffer.ToShort(ref idx);
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = buffer.ToShort(ref idx) * 0.1;
                // Eight bytes, or 64 bits, of auxiliary flags; the helper throws on fewer bits.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // MapOut2 high and low values are thousandths, RPM is raw, and TPS is tenths, so a
                // raw 455 becomes 45.5.
                Ajuste.Config.MapOut2_HiVal = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.MapOut2_LoVal = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.MapOut2_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.MapOut2_TPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Bracket_Bump_UP = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Bracket_Bump_DN = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Bracket_SuperBump = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TwoStep_Launch_Delay_2 = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Bracket_Self_Time = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = buffer.ToShort(ref idx) * 0.001;
                // One duty value per array entry in tenths, so a raw 500 becomes 50.0.
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                    Ajuste.Config.Shifter_PWM_Duty[i] = buffer.ToShort(ref idx) * 0.1;
                // Four bytes, two per transbrake entry.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.Idle_AutoGearbox_Corr = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = buffer.ToShort(ref idx) * 0.1;
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStep_Cut_P_Gain = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.Nitro1_PedalingReturnPerc = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.LineLock_Tps_Min = buffer.ToShort(ref idx) * 0.1;
                // The VVTI delay is raw, and the temperature threshold that follows is in tenths.
                Ajuste.Config.VVTI_InitialDelay = buffer.ToShort(ref idx);
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Starter_Btn_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.Starter_Btn_Timeout = buffer.ToShort(ref idx);
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = buffer.ToShort(ref idx) * 0.1;
                // This is the last field decoded. Any bytes left after it are ignored, and a
                // buffer that is too short fails in whichever read first runs past its end.
                Ajuste.Config.GearChange_Out_TPS_Min = buffer.ToShort(ref idx) * 0.1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reverses the 4-byte slice into a BitArray with ToReverseBitArray and maps bits 0 to 15
        /// to shifter settings. The length check needs the full 32 bits even though only the first
        /// 16 are read.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Bits 1 and 0 are passed to BitMisc.BitsToInt in that order to build a two-bit mode
            // code, which TryParseEnum turns into ShifterModeEnum.
            Ajuste.Config.ShifterFlags.ShifterMode =
                BitMisc.BitsToInt(bits.Get(1), bits.Get(0)).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            // Bits 2 to 10 enable the P, N, R, D, S and 1 to 4 positions, one bit each, in that
            // order.
            Ajuste.Config.ShifterFlags.Pos_P_En = bits.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = bits.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = bits.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = bits.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = bits.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = bits.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = bits.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = bits.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = bits.Get(10);
            // Bits 11 to 15 invert the A to D inputs and the PWM input.
            Ajuste.Config.ShifterFlags.In_A_Inv = bits.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bits.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bits.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bits.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bits.Get(15);
        }


        /// <summary>
        /// Writes into the existing Items entries, with no length check. Each entry reads two bytes
        /// from its own cursor and uses only bits 0 to 3 as sensor states A to D.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            int idx = 0;
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // The cursor moves two bytes per entry, so entry i reads bytes 2i and 2i+1 of the
                // slice; for example, entry 3 reads bytes 6 and 7.
                BitArray bits = buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().ToReverseBitArray();
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = bits[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = bits[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = bits[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = bits[3];
            }
        }

        /// <summary>
        /// Checks for 16 bits, then reads bits 0 to 4. Bit 3 alone is the Drive1to4 mode, a one-bit
        /// value parsed into its enum.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AutoGearboxFlags.Enabled = bits[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bits[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bits[2];
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode =
                BitMisc.BitsToInt(bits[3]).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bits[4];
        }

        /// <summary>
        /// Mutates the config object passed by the caller, so the same routine serves every
        /// solenoid, pressure and ACC output.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int idx = 0;
            // Takes only the first two bytes for flags and leaves idx at 2, so the 16-bit check
            // applies to that sub-slice and not to the whole 6-byte record.
            BitArray bits = buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().ToReverseBitArray();
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            autoGearboxOutConfig.Enabled = bits[0];
            autoGearboxOutConfig.Inverted = bits[1];
            // Frequency is the raw value at offset 2, and ramp time at offset 4 is scaled by
            // 0.001, so a raw 500 gives 0.5.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref idx);
            autoGearboxOutConfig.RampTime = buffer.ToShort(ref idx) * 0.001;
        }

        /// <summary>
        /// For each map entry, reads a 2-byte word and takes bits 0 to 7 as the on or off state of
        /// solenoids 1 to 8. The upper eight bits are not read.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int idx = 0;
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray bits = buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().ToReverseBitArray();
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
        /// Uses the same 2-byte, eight-solenoid layout as AutoGearboxOutMap_SetData, applied to the
        /// transbrake map entries.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int idx = 0;
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                BitArray bits = buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().ToReverseBitArray();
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
        /// Needs 16 bits but uses only bits 0 to 2: enable, invert output, and lockup on brake.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.LockupFlags.Enabled = bits[0];
            Ajuste.Config.LockupFlags.OutInverted = bits[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = bits[2];
        }

        /// <summary>
        /// Needs 64 bits and assigns AuxOutFlags5 from bits 0 to 44. Single bits go straight to
        /// booleans, and one- or two-bit groups go through BitsToInt and TryParseEnum.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bits[0];
            // Two-bit map output mode, built from bits 2 and 1 with the higher-numbered bit passed
            // first, as in the other two-bit fields.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode =
                BitMisc.BitsToInt(bits[2], bits[1]).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bits[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bits[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bits[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bits[6];
            // A single bit gives the two-step button mode; BitsToInt with one argument yields the
            // code 0 or 1 for the enum.
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode =
                BitMisc.BitsToInt(bits[7]).TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bits[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bits[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bits[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bits[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bits[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bits[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bits[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source =
                BitMisc.BitsToInt(bits[15]).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source =
                BitMisc.BitsToInt(bits[16]).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source =
                BitMisc.BitsToInt(bits[17]).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = BitMisc.BitsToInt(bits[19]).TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();
            // Gear change cut mode is bits 21 and 20, and the gear controller cut mode just below
            // uses bits 23 and 22. Both parse into the same CutModeEnum.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode =
                BitMisc.BitsToInt(bits[21], bits[20]).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode =
                BitMisc.BitsToInt(bits[23], bits[22]).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode =
                BitMisc.BitsToInt(bits[24]).TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bits[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource =
                BitMisc.BitsToInt(bits[26]).TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError =
                BitMisc.BitsToInt(bits[27]).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError =
                BitMisc.BitsToInt(bits[28]).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            // Bits 29 to 34 are six Nitro booleans: TwoStep, ThreeStep and Burnout for Nitro1,
            // then the same three for Nitro2.
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bits[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bits[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bits[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bits[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bits[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bits[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc =
                BitMisc.BitsToInt(bits[35]).TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bits[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode =
                BitMisc.BitsToInt(bits[37]).TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bits[38];
            // Another two-bit source field, from bits 40 and 39, parsed with the same
            // EletroTempSourceEnum as Eletro1_Source.
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 =
                BitMisc.BitsToInt(bits[40], bits[39]).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            // Bits 41 to 44 close the block with starter button and line lock switches and the
            // gear change TPS minimum enable.
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = bits[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = bits[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = bits[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = bits[44];
        }

        /// <summary>
        /// Reads a small fixed record from the start of the buffer into the given OutSensor: two
        /// unsigned codes for function and mode, then a 32-bit time base.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int idx = 0;
                // The ushort is widened to int before TryParseEnum, and the property's current
                // value is passed in as well. This differs from the flag helpers, which pass no
                // second argument.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref idx)).TryParseEnum<OutSensor.OutputFunctionEnum>(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref idx)).TryParseEnum<OutSensor.OutputModeEnum>(outSensor.OutputMode);
                // PWMTimeBase starts at offset 4, after the two 2-byte codes, and is read as a
                // 32-bit integer.
                outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
