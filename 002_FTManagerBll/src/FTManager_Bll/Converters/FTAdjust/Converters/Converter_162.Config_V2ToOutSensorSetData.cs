/*
 * Decodes a binary configuration block into the shared Ajuste.Config object, reading fields in a
 * fixed order. Config_V2_SetData walks the whole buffer with one running index passed by ref. It
 * reads scalar fields as short or ushort values and scales them, and it cuts packed sections off
 * as fixed-size slices for the *_SetData helpers. Each helper keeps its own local index starting
 * at zero and turns its slice into a bit array. It then copies single bits, or bit pairs converted
 * to enums, into flag and map objects. OutSensorSetData decodes a separate sensor record the same
 * way.
 */
#pragma warning disable IDE1006
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using static FTManager_Bll.Util.Extensions;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using System.Collections;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.IOSensors;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_162 : IConverter
    {
        /// <summary>
        /// The layout comes entirely from the order of reads here and from the lengths of the
        /// Ajuste.Config arrays. Each loop consumes one value per element, so resizing any array or
        /// reordering any statement shifts every later field. Nothing is cleared first, so fields
        /// written before a failure keep their new values.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            try
            {
                // Running byte position shared by every read below. Each ToUShort, ToShort and
                // SubArrayFromRefIdx call moves it forward, so the next read starts where the
                // previous one stopped.
                int startIdx = 0;
                //------------------------------------ GEAR CONTROL ------------------------------------
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                {
                    // Stored as the raw ushort with no scale factor, unlike the next two arrays.
                    Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref startIdx);
                }
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                {
                    // Unsigned value scaled by 0.01, so the stored range is 0 to 655.35; a raw 250
                    // becomes 2.5.
                    Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref startIdx) * 0.01;
                }
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                {
                    // Same 0.01 scale as the ratios: a raw 1234 is stored as 12.34.
                    Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref startIdx)) * 0.01;
                }
                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                {
                    // From here on most values are read with ToShort as signed shorts, so the raw
                    // range is -32768 to 32767 before any scaling.
                    Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIdx));
                }
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                {
                    Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIdx));
                }
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                {
                    Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIdx));
                }
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                {
                    // Scaled by 0.1: a raw 155 is stored as 15.5, and the signed range becomes
                    // -3276.8 to 3276.7.
                    Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                }
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                {
                    Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIdx));
                }
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                {
                    // Scaled by 0.001: a raw 1200 becomes 1.2.
                    Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                }
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                {
                    Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIdx));
                }
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                {
                    // Same 0.1 scale as the cut ignition values above, while the duration and cut
                    // arrays either side stay raw.
                    Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                }
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                {
                    Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIdx));
                }
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                {
                    Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIdx));
                }
                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                {
                    Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref startIdx));
                }
                // On and off thresholds are read back to back, each scaled by 0.1, so a raw 35
                // becomes 3.5.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                // The next 4 bytes hold the shifter flag word; this length has to agree with the
                // 32-bit check inside ShifterFlags_SetData.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref startIdx, 4));
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                {
                    // Scaled by 0.001: a raw 2500 becomes 2.5, one value per array element.
                    Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                }
                // 18 bytes that Shifter_Position_Map_SetData decodes 2 bytes per item, which
                // covers 9 items.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref startIdx, 18));
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref startIdx, 2));
                // Ten 6-byte output records follow in a fixed order: solenoids 1 to 8, then PRESS,
                // then ACC. Each helper call fills the object passed in rather than returning a
                // new one.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref startIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref startIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref startIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref startIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref startIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref startIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref startIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref startIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref startIdx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref startIdx, 6));
                // The up and down maps take 26 bytes each at 2 bytes per item, so each covers 13
                // items.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref startIdx, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref startIdx, 26));
                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                {
                    Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref startIdx));
                }
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                {
                    Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref startIdx));
                }
                // In the lockup block, duty-cycle and temperature values use a 0.1 scale and ramp
                // and disable times use 0.001. The minimum gear and brake RPM stay raw.
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref startIdx));
                // A raw 850 here is stored as 85.0.
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref startIdx));
                // The 2-byte lockup flag word sits between the scalar lockup values and the output
                // frequency, so its position in this sequence must not move.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref startIdx, 2));
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref startIdx);
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref startIdx));
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                // An 8-byte flag block (64 bits) that AuxOutFlags5_SetData consumes whole.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref startIdx, 8));
                // MapOut2 high and low values use a 0.001 scale, RPM stays raw and TPS uses 0.1.
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref startIdx));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref startIdx));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                // One short per element, each scaled by 0.1; the array length sets how many bytes
                // are consumed.
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                {
                    Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                }
                // 4 bytes for the transbrake map at 2 bytes per item, which covers 2 items.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref startIdx, 4));
                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                {
                    Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref startIdx));
                }
                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = Convert.ToDouble(buffer.ToShort(ref startIdx));
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref startIdx));
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref startIdx));
                Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref startIdx));
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
                // Last field of the block; any bytes in the buffer after this point are not read.
                Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.1;
            }
            catch (Exception ex)
            {
                // Any read or decode failure propagates to the caller; the catch adds no handling
                // of its own.
                throw ex;
            }
        }


        /// <summary>
        /// Rejects a slice that yields fewer than 32 bits before any flag is touched, so a short
        /// slice leaves ShifterFlags unchanged. Bit positions follow the order that
        /// ToReverseBitArray produces.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            var bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // The mode is two bits combined into an integer, with bit 1 passed ahead of bit 0 to
            // BitsToInt, then converted to ShifterModeEnum by TryParseEnum.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(new bool[] { bitArray.Get(1), bitArray.Get(0) }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            // Bits 2 to 10 enable the selector positions in the order P, N, R, D, S, 1, 2, 3, 4.
            // Bits 11 to 15 invert inputs A to D and the PWM input.
            Ajuste.Config.ShifterFlags.Pos_P_En = bitArray.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = bitArray.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = bitArray.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = bitArray.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = bitArray.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = bitArray.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = bitArray.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = bitArray.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = bitArray.Get(10);
            Ajuste.Config.ShifterFlags.In_A_Inv = bitArray.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bitArray.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bitArray.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bitArray.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bitArray.Get(15);
        }

        /// <summary>
        /// Each item takes its own 2-byte slice from the local index, so Items.Length times 2 bytes
        /// are consumed; with the 18-byte slice passed in, that is 9 items. Unlike the flag
        /// helpers, there is no bit-count check here. Bits 0 to 3 of each word go to position
        /// sensors A to D.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            int startIdx = 0;
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                var BitArray = buffer.SubArrayFromRefIdx(ref startIdx, 2).ToArray().ToReverseBitArray();
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = BitArray[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = BitArray[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = BitArray[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = BitArray[3];
            }
        }

        /// <summary>
        /// Requires at least 16 bits from the 2-byte slice. Bits 0 to 4 fill the gearbox flags, and
        /// bit 3 alone is converted to the Drive1to4 mode enum.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            var bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AutoGearboxFlags.Enabled = bitArray[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bitArray[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bitArray[2];
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(new bool[] { bitArray[3] }).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bitArray[4];
        }

        /// <summary>
        /// Decodes one 6-byte output record: a 2-byte flag word (bit 0 enabled, bit 1 inverted),
        /// then frequency and ramp time as shorts. Slicing leaves the local index at 2, so the two
        /// ToShort calls read from byte 2 onward of the same buffer. The ramp time is scaled by
        /// 0.001, so a raw 500 becomes 0.5.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int startIdx = 0;
            var bitArray = buffer.SubArrayFromRefIdx(ref startIdx, 2).ToArray().ToReverseBitArray();
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            autoGearboxOutConfig.Enabled = bitArray[0];
            autoGearboxOutConfig.Inverted = bitArray[1];
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref startIdx);
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref startIdx)) * 0.001;
        }


        /// <summary>
        /// The map is a run of 2-byte items, and bits 0 to 7 of each item set solenoids 1 to 8. The
        /// 26-byte slice from the caller covers 13 items. No bit-count check is made before
        /// indexing.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int startIdx = 0;
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var bitArray = buffer.SubArrayFromRefIdx(ref startIdx, 2).ToArray().ToReverseBitArray();
                autoGearboxOutMap.Items[i].Solenoid_1 = bitArray[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = bitArray[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = bitArray[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = bitArray[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = bitArray[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = bitArray[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = bitArray[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = bitArray[7];
            }
        }

        /// <summary>
        /// Uses the same per-item layout as the output maps, applied to the transbrake map; the
        /// 4-byte slice from the caller covers 2 items.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int startIdx = 0;
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var bitArray = buffer.SubArrayFromRefIdx(ref startIdx, 2).ToArray().ToReverseBitArray();
                autoGearboxOutTransb.Items[i].Solenoid_1 = bitArray[0];
                autoGearboxOutTransb.Items[i].Solenoid_2 = bitArray[1];
                autoGearboxOutTransb.Items[i].Solenoid_3 = bitArray[2];
                autoGearboxOutTransb.Items[i].Solenoid_4 = bitArray[3];
                autoGearboxOutTransb.Items[i].Solenoid_5 = bitArray[4];
                autoGearboxOutTransb.Items[i].Solenoid_6 = bitArray[5];
                autoGearboxOutTransb.Items[i].Solenoid_7 = bitArray[6];
                autoGearboxOutTransb.Items[i].Solenoid_8 = bitArray[7];
            }
        }

        /// <summary>
        /// Checks for 16 bits, then maps bits 0 to 2 to enabled, inverted output and
        /// lockup-on-brake.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            var bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.LockupFlags.Enabled = bitArray[0];
            Ajuste.Config.LockupFlags.OutInverted = bitArray[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = bitArray[2];
        }


        /// <summary>
        /// Needs the full 64 bits from the 8-byte slice. Single bits become booleans, and enum
        /// fields come from one bit or from two adjacent bits. The two-bit fields pass the higher
        /// index first, as in bits 2 and 1 for MapOut_2_Mode.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            var bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bitArray[0];
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = BitMisc.BitsToInt(new bool[] { bitArray[2], bitArray[1] }).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bitArray[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bitArray[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bitArray[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bitArray[6];
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = BitMisc.BitsToInt(new bool[] { bitArray[7] }).TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bitArray[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bitArray[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bitArray[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bitArray[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bitArray[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bitArray[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bitArray[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = BitMisc.BitsToInt(new bool[] { bitArray[15] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = BitMisc.BitsToInt(new bool[] { bitArray[16] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = BitMisc.BitsToInt(new bool[] { bitArray[17] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = BitMisc.BitsToInt(new bool[] { bitArray[19] }).TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();
            // The gear-change and gear-controller cut modes each take a two-bit pair, 21/20 and
            // 23/22, decoded to the same CutModeEnum.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = BitMisc.BitsToInt(new bool[] { bitArray[21], bitArray[20] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = BitMisc.BitsToInt(new bool[] { bitArray[23], bitArray[22] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = BitMisc.BitsToInt(new bool[] { bitArray[24] }).TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bitArray[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = BitMisc.BitsToInt(new bool[] { bitArray[26] }).TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = BitMisc.BitsToInt(new bool[] { bitArray[27] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = BitMisc.BitsToInt(new bool[] { bitArray[28] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bitArray[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bitArray[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bitArray[31];
            // Bits 32 to 34 repeat, for the second nitro stage, the three switches that bits 29 to
            // 31 set for the first.
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bitArray[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bitArray[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bitArray[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = BitMisc.BitsToInt(new bool[] { bitArray[35] }).TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bitArray[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = BitMisc.BitsToInt(new bool[] { bitArray[37] }).TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bitArray[38];
            // A two-bit field from bits 40 and 39, whereas Eletro1_Source uses the single bit 17
            // with the same enum.
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[] { bitArray[40], bitArray[39] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = bitArray[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = bitArray[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = bitArray[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = bitArray[44];
        }

        /// <summary>
        /// Reads a sensor record from offset 0: two ushort enum codes, then a time base read with
        /// ToInt32. Each code is widened to int and passed to TryParseEnum together with the
        /// sensor's current value of that field.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int startIdx = 0;
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref startIdx)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref startIdx)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref startIdx);
            }
            catch (Exception ex)
            {
                // Failures reach the caller with no handling here, and fields already assigned
                // keep their new values.
                throw ex;
            }
        }
    }
}
