/*
 * Decodes a positional binary configuration block into the fields of Ajuste.Config, and fills
 * input and output sensor objects from their own byte buffers. Config_V2_SetData walks its buffer
 * with one shared offset, idx, that every read advances. Fixed-size slices are cut off with
 * SubArrayFromRefIdx and handed to helper methods, which decode bit flags or per-item maps using
 * their own local offset that starts at zero. Raw 16-bit integers are turned into doubles by fixed
 * factors (0.1, 0.01, 0.001). Because nothing in the data names its fields, the order of reads and
 * the lengths of the Ajuste.Config arrays decide which bytes land in which field.
 */
using System;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ShifterFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AutoGearboxFlagsType;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_160 : IConverter
    {
        #region Métodos privados

        /// <summary>
        /// Converte e inicializa os campos da aba de configurações do ajuste de acordo com os dados informados.
        /// </summary>
        /// <param name="buffer">Buffer de dados com o conteúdo da aba de configurações do ajuste.</param>
        private void Config_V2_SetData(ByteArray buffer)
        {
            try
            {
                // Single cursor for the whole block: each ToUShort/ToShort(ref idx) and each
                // SubArrayFromRefIdx(ref idx, n) moves it forward, so every later read depends on
                // the exact count of bytes consumed before it.
                int idx = 0;

                // Each loop's count comes from the length of the target array in Ajuste.Config, so
                // changing the size of any of these arrays shifts the position of every field read
                // after it.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                    Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref idx);

                // Read unsigned and scaled to hundredths, e.g. raw 250 becomes 2.50.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                    Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref idx) * 0.01;

                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                    Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.01;

                // From here most values are read as signed 16-bit numbers, so raw 0xFFFF gives -1
                // rather than the 65535 that ToUShort would give.
                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                    Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));

                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));

                // Scaled to tenths, e.g. raw 125 becomes 12.5.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));

                // Scaled to thousandths, e.g. raw 1500 becomes 1.5.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));

                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                    Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));

                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                    Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref idx));

                // Both brake pressures are single 16-bit values scaled to tenths, read in the
                // order On then Off.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The 4-byte slice is taken before the call, so idx moves past the flags no matter
                // how much of the slice the helper uses.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                    Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // Passes an 18-byte slice and the helper uses 2 bytes per item, so the slice holds
                // at most nine items.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref idx, 18));
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // Ten 6-byte output blocks follow in fixed order: solenoids 1 to 8, then PRESS,
                // then ACC. Each block is 2 flag bytes, then frequency, then ramp time.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref idx, 6));
                // Each 26-byte map is read at 2 bytes per item, which is room for at most 13
                // items. The Up map comes before the Down map.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref idx, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref idx, 26));
                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                    Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                // Lockup flags take 2 bytes, so they sit between the brake RPM and the output
                // frequency.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref idx);
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The 8-byte slice yields 64 bits, which is the minimum that AuxOutFlags5_SetData
                // checks for.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                    Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // A 4-byte slice at 2 bytes per item covers at most two transbrake items.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Decodes the 4-byte shifter flag word: a two-bit mode, nine position enables and five
        /// input inversion bits. Bits 16 to 31 are read but not assigned.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            var arrayBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Requires at least 32 bits, i.e. the full 4 bytes. A shorter slice throws before any
            // flag is changed.
            if (arrayBits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // The mode is built from bits 1 and 0, with bit 1 passed first. AuxOutFlags5_SetData
            // builds its two-bit fields with the same argument order.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(arrayBits.Get(1), arrayBits.Get(0)).TryParseEnum<ShifterModeEnum>();
            Ajuste.Config.ShifterFlags.Pos_P_En = arrayBits.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = arrayBits.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = arrayBits.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = arrayBits.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = arrayBits.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = arrayBits.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = arrayBits.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = arrayBits.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = arrayBits.Get(10);
            Ajuste.Config.ShifterFlags.In_A_Inv = arrayBits.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = arrayBits.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = arrayBits.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = arrayBits.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = arrayBits.Get(15);
        }

        /// <summary>
        /// Fills each shifter position entry from its own 2-byte word. Only bits 0 to 3 are used,
        /// one per position sensor input A to D.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            int idx = 0;
            // There is no length check here. The number of words read comes from Items.Length, not
            // from the size of the slice.
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // The local idx advances 2 bytes per item, so item i reads bytes 2i and 2i+1 of
                // the slice.
                var arrayBits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = arrayBits[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = arrayBits[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = arrayBits[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = arrayBits[3];
            }
        }

        /// <summary>
        /// Decodes the 2-byte gearbox flag word. Bits 0 to 2 are booleans and bit 3 selects the
        /// Drive1to4 mode.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            var arrayBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (arrayBits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AutoGearboxFlags.Enabled = arrayBits[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = arrayBits[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = arrayBits[2];
            // A single bit is passed to BitsToInt, so only the values 0 and 1 can reach
            // TryParseEnum here.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(arrayBits[3]).TryParseEnum<Drive1to4ModeEnum>();
        }

        /// <summary>
        /// Decodes one 6-byte output block into the object passed in, rather than into a fixed
        /// field of Ajuste.Config.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int idx = 0;
            // Reading the first 2 bytes as a slice through the local idx leaves idx at 2, so the
            // frequency read below starts at byte 2 and the ramp time at byte 4.
            var arrayBits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());
            if (arrayBits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Only bits 0 and 1 of the 16-bit flag word are used: enable and inversion.
            autoGearboxOutConfig.Enabled = arrayBits[0];
            autoGearboxOutConfig.Inverted = arrayBits[1];
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref idx);
            // The ramp time is scaled to thousandths, e.g. raw 250 becomes 0.25.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
        }

        /// <summary>
        /// Each map item is a 2-byte word. Bits 0 to 7 set solenoids 1 to 8, and the remaining bits
        /// of the word are not read.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int idx = 0;
            // The item count comes from Items.Length, so the 26-byte slice given by the caller
            // must cover Items.Length × 2 bytes.
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var arrayBits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());
                autoGearboxOutMap.Items[i].Solenoid_1 = arrayBits[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = arrayBits[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = arrayBits[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = arrayBits[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = arrayBits[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = arrayBits[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = arrayBits[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = arrayBits[7];
            }
        }

        /// <summary>
        /// Uses the same per-item layout as AutoGearboxOutMap_SetData: 2 bytes per item, with the
        /// low 8 bits mapped to solenoids 1 to 8.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int idx = 0;
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var arrayBits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());
                autoGearboxOutTransb.Items[i].Solenoid_1 = arrayBits[0];
                autoGearboxOutTransb.Items[i].Solenoid_2 = arrayBits[1];
                autoGearboxOutTransb.Items[i].Solenoid_3 = arrayBits[2];
                autoGearboxOutTransb.Items[i].Solenoid_4 = arrayBits[3];
                autoGearboxOutTransb.Items[i].Solenoid_5 = arrayBits[4];
                autoGearboxOutTransb.Items[i].Solenoid_6 = arrayBits[5];
                autoGearboxOutTransb.Items[i].Solenoid_7 = arrayBits[6];
                autoGearboxOutTransb.Items[i].Solenoid_8 = arrayBits[7];
            }
        }

        /// <summary>
        /// Decodes the 2-byte lockup flag word. Only bits 0 to 2 are assigned, and the check below
        /// still requires the full 16 bits.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            var arrayBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (arrayBits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.LockupFlags.Enabled = arrayBits[0];
            Ajuste.Config.LockupFlags.OutInverted = arrayBits[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = arrayBits[2];
        }

        /// <summary>
        /// Decodes the 8-byte auxiliary flag block. Bits 0 to 37 are assigned, and the two-bit
        /// fields sit at bits 1–2, 20–21 and 22–23.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            var arrayBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Fewer than 64 bits throws before any field is changed, so a short slice leaves
            // AuxOutFlags5 untouched.
            if (arrayBits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags5.MapOut_2_En = arrayBits[0];
            // A two-bit field with the higher-numbered bit passed first, the same as ShifterMode
            // and the two cut-mode fields below.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = BitMisc.BitsToInt(arrayBits[2], arrayBits[1]).TryParseEnum<MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = arrayBits[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = arrayBits[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = arrayBits[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = arrayBits[6];
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = BitMisc.BitsToInt(arrayBits[7]).TryParseEnum<TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = arrayBits[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = arrayBits[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = arrayBits[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = arrayBits[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = arrayBits[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = arrayBits[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = arrayBits[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = BitMisc.BitsToInt(arrayBits[15]).TryParseEnum<TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = BitMisc.BitsToInt(arrayBits[16]).TryParseEnum<TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = BitMisc.BitsToInt(arrayBits[17]).TryParseEnum<EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(arrayBits[18]).TryParseEnum<EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = BitMisc.BitsToInt(arrayBits[19]).TryParseEnum<AccSourceEnum>();
            // The two cut modes use adjacent bit pairs: 21/20 for gear change and 23/22 for the
            // gear controller.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = BitMisc.BitsToInt(arrayBits[21], arrayBits[20]).TryParseEnum<CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = BitMisc.BitsToInt(arrayBits[23], arrayBits[22]).TryParseEnum<CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = BitMisc.BitsToInt(arrayBits[24]).TryParseEnum<TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = arrayBits[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = BitMisc.BitsToInt(arrayBits[26]).TryParseEnum<WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = BitMisc.BitsToInt(arrayBits[27]).TryParseEnum<WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = BitMisc.BitsToInt(arrayBits[28]).TryParseEnum<WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = arrayBits[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = arrayBits[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = arrayBits[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = arrayBits[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = arrayBits[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = arrayBits[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = BitMisc.BitsToInt(arrayBits[35]).TryParseEnum<GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = arrayBits[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = BitMisc.BitsToInt(arrayBits[37]).TryParseEnum<BracketTimerRunModeEnum>();
        }

        /// <summary>
        /// Fills an output sensor from an 8-byte layout: function at bytes 0–1, mode at bytes 2–3,
        /// then the PWM time base as a 32-bit value at bytes 4–7.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int idx = 0;
                // The raw unsigned value is cast to int before the enum conversion, and the
                // field's current value is given to TryParseEnum as its second argument.
                outSensor.OutputFunction = ((int) buffer.ToUShort(ref idx)).TryParseEnum<OutSensor.OutputFunctionEnum>(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref idx)).TryParseEnum<OutSensor.OutputModeEnum>(outSensor.OutputMode);
                // ToInt32 reads four bytes, unlike the 16-bit reads used everywhere else in this
                // method.
                outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Fills an input sensor from a fixed layout. Taking each 16-bit value as 2 bytes, it runs
        /// from offset 0 (sensor type) through a 128-byte table at 12–139 and text fields at
        /// 154–185, ending with the last word at 194–195, for 196 bytes in all.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int idx = 0;
                // Like the output sensor enums, these conversions receive the current field value
                // as a second argument to TryParseEnum.
                inSensor.SensorType = ((int) buffer.ToUShort(ref idx)).TryParseEnum<InSensor.SensorTypeEnum>(inSensor.SensorType);
                inSensor.MeasureType = ((int) buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idx);
                // The 2-byte channel config slice sits between Offset and Maximum, so idx moves
                // from 6 to 8 across this call.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));
                inSensor.Maximum = buffer.ToShort(ref idx);
                inSensor.Minimum = buffer.ToShort(ref idx);
                // The 128-byte linearization table comes before its size field. LineaTableSize is
                // read from bytes 140–141, after the table.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref idx);
                // Two single-byte fields are read by plain indexing, and idx++ moves the cursor
                // one byte for each.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.FreqMult = buffer.ToUShort(ref idx);
                inSensor.FreqDiv = buffer.ToUShort(ref idx);
                inSensor.DigitalConfig = ((int) buffer.ToUShort(ref idx)).TryParseEnum<InSensor.DigitalConfigEnum>(inSensor.DigitalConfig);
                // The text fields have fixed widths of 3, 21 and 8 bytes. Embedded NUL characters
                // are stripped, so a shorter name keeps no padding.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref idx);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
                // The filter Q is scaled to hundredths, e.g. raw 70 becomes 0.70. Fc and the
                // calibration constant keep their raw values.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));
                inSensor.Vago_01 = buffer.ToUShort(ref idx);
                // A zero divider read from the buffer is stored as 1, so SensorDivider never holds
                // 0 once this method returns.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
