/*
 * Decodes a flat byte buffer into the settings held in Ajuste.Config, one field at a time, in a
 * fixed order that is itself the record layout. A single cursor, i, is passed by reference to
 * every read so that the fields are consumed one after another. Scalar values are read as 16-bit
 * integers and most are multiplied by a decimal factor to give engineering units. Packed sections
 * such as flag words, maps and output settings are cut out as fixed-size sub-buffers and handed to
 * the matching *_SetData helper. ShifterFlags_SetData, shown at the end, unpacks one such 4-byte
 * section into individual shifter flags.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_169 : IConverter
    {
        /// <summary>
        /// Fills the gearbox, shifter, lockup, boost-control, electronic-gate and related settings
        /// from one contiguous buffer. The position of every value is set only by how many bytes
        /// the earlier reads took. Adding, removing or reordering a read, or changing the length of
        /// any Config array used as a loop bound, shifts every field after it.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            // The whole sequence runs inside one try block, so a failure at any read ends the
            // decode at that point.
            try
            {
                // Byte cursor shared by every read below. Each call takes it by ref, and the
                // sequence depends on the call leaving i just past the bytes it consumed.
                int i = 0;
                // Array loops take their count from the Config array's Length, not from the
                // buffer. The number of entries read therefore follows whatever size these arrays
                // already have.
                for (int x = 0; x < Ajuste.Config.GearRPMDrop_NEW.Length; x++)
                    Ajuste.Config.GearRPMDrop_NEW[x] = buffer.ToUShort(ref i);
                // Unsigned read scaled by 0.01: a raw 250 becomes a ratio of 2.5. Multiplying the
                // ushort by a double gives a double without an explicit conversion.
                for (int x = 0; x < Ajuste.Config.GearSpeedRatio_NEW.Length; x++)
                    Ajuste.Config.GearSpeedRatio_NEW[x] = buffer.ToUShort(ref i) * 0.01;
                // Unsigned read scaled by 0.001, for example a raw 4500 becomes 4.5.
                for (int x = 0; x < Ajuste.Config.GearAnalogLevels_NEW.Length; x++)
                    Ajuste.Config.GearAnalogLevels_NEW[x] = Convert.ToDouble(buffer.ToUShort(ref i)) * 0.001;
                // From here on nearly every value is read with ToShort, which is signed, so raw
                // values from 32768 to 65535 come out negative.
                for (int x = 0; x < Ajuste.Config.GearChangeOutRpm_NEW.Length; x++)
                    Ajuste.Config.GearChangeOutRpm_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i));
                for (int x = 0; x < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; x++)
                    Ajuste.Config.ShiftAlertRpmGear_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i));
                for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; x++)
                    Ajuste.Config.GearCtrl_Cut_Duration_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i));
                // Signed read scaled by 0.1. A raw 125 gives 12.5, and a raw 0xFFF6 reads as -10
                // and gives -1.0, so negative values survive the scaling.
                for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; x++)
                    Ajuste.Config.GearCtrl_Cut_Ign_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; x++)
                    Ajuste.Config.GearCtrl_Cut_Level_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i));
                for (int x = 0; x < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; x++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                for (int x = 0; x < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; x++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i));
                for (int x = 0; x < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; x++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                for (int x = 0; x < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; x++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i));
                for (int x = 0; x < Ajuste.Config.GearDetect_Delay_NEW.Length; x++)
                    Ajuste.Config.GearDetect_Delay_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i));
                // This map is read signed and unscaled, in the same way as the _NEW arrays just
                // before it.
                for (int x = 0; x < Ajuste.Config.TractionCtrl_Gear_Map.Length; x++)
                    Ajuste.Config.TractionCtrl_Gear_Map[x] = Convert.ToDouble(buffer.ToShort(ref i));
                // Both brake pressure values are scaled by 0.1, and On is read before Off.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // A 4-byte flag block for the shifter. ShifterFlags_SetData rejects it unless it
                // yields at least 32 bits.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                // One voltage per entry, scaled by 0.001, so a raw 2750 becomes 2.75.
                for (int x = 0; x < Ajuste.Config.Shifter_Analog_Volts.Length; x++)
                    Ajuste.Config.Shifter_Analog_Volts[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The shifter position map occupies 18 bytes, followed by a 2-byte
                // automatic-gearbox flag block.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref i, 18));
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                // Ten output configurations of 6 bytes each, 60 bytes in all, read in the order
                // solenoids 1 to 8, then PRESS, then ACC. Each helper receives the target Config
                // object along with its slice.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref i, 6));
                // The upshift map comes before the downshift map, and each takes 26 bytes.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref i, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref i, 26));
                // Per-entry maximum RPM and minimum speed arrays, both signed and unscaled.
                for (int x = 0; x < Ajuste.Config.AutoGearbox_RPM_Max.Length; x++)
                    Ajuste.Config.AutoGearbox_RPM_Max[x] = Convert.ToDouble(buffer.ToShort(ref i));
                for (int x = 0; x < Ajuste.Config.AutoGearbox_Speed_Min.Length; x++)
                    Ajuste.Config.AutoGearbox_Speed_Min[x] = Convert.ToDouble(buffer.ToShort(ref i));
                // The lockup group mixes scales by field: duty cycle and temperatures use ×0.1,
                // ramps and disable times use ×0.001, and gear and RPM values are left unscaled.
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                // A 2-byte lockup flag block sits between the brake RPM and the output frequency.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref i);
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Auxiliary output flags, set 5, take an 8-byte block.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                // The high and low values use ×0.001, RPM is unscaled and TPS uses ×0.1. A raw
                // 1000 therefore gives 1.0 for HiVal but 100.0 for TPS.
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // PWM duty entries are scaled by 0.1, so a raw 505 becomes 50.5.
                for (int x = 0; x < Ajuste.Config.Shifter_PWM_Duty.Length; x++)
                    Ajuste.Config.Shifter_PWM_Duty[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // A 4-byte transb map block is written into AutoGearboxOut_Map_Transb.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                for (int x = 0; x < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; x++)
                    Ajuste.Config.AutoGearbox_Downshift_Speed_Max[x] = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref i);
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // These two values are stored inside the AlertasFlags sub-object rather than
                // directly on Config. They still use the same cursor and the same 16-bit format.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The off delay uses ×0.01, while the Wstgt2 targets around it use ×0.001.
                Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The output frequency is stored raw, like the lockup frequency. The gains that
                // follow are scaled by 0.001.
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref i);
                Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // A 4-byte Wstgt2 flag block is followed by the maximum-pressure and target
                // scalars.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                for (int x = 0; x < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; x++)
                    Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // Auxiliary output flags, set 6, take an 8-byte block ahead of the ALS group.
                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The ALS timeout, delay and ramp time use ×0.01, so a raw 150 becomes 1.5. The
                // lambda and boost targets use ×0.001.
                Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The lock time is read just before the 4-byte gear-change-manager flag block.
                Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                // The upshift group is four arrays (RPM unscaled, duration ×0.001, ignition ×0.1,
                // cut unscaled) followed by a delay and an output pulse. The downshift group below
                // repeats this layout before adding its own extra fields.
                for (int x = 0; x < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; x++)
                    Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[x] = Convert.ToDouble(buffer.ToShort(ref i));
                for (int x = 0; x < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; x++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                for (int x = 0; x < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; x++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                for (int x = 0; x < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; x++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[x] = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // Downshift arrays in the same order and with the same scales as the upshift
                // group.
                for (int x = 0; x < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; x++)
                    Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[x] = Convert.ToDouble(buffer.ToShort(ref i));
                for (int x = 0; x < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; x++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                for (int x = 0; x < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; x++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                for (int x = 0; x < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; x++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[x] = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // Fields that exist only for downshift come next. The ETC opening, RPM and TPS
                // limits are unscaled, unlike the ×0.1 TPS values used elsewhere.
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The compressor pressures use ×0.001 and the minimum on and off times use ×0.01.
                Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // A 4-byte electronic-gate flag block precedes the gate idle-position and target
                // settings.
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref i);
                Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref i);
                Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // The map-control gains are unscaled, unlike the Wstgt2 gains, which are scaled by
                // 0.001.
                Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The per-entry fast targets use ×0.001 and are counted by the existing array
                // length.
                for (int x = 0; x < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; x++)
                    Ajuste.Config.EGateCtrl_Target_Fast_Gear[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref i));
                // External control thresholds: RPM is unscaled, MAP uses ×0.001 and TPS uses ×0.1.
                Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref i));
                // External ignition positions are signed and scaled by 0.1, so a raw -50 gives
                // -5.0.
                for (int x = 0; x < Ajuste.Config.ExtIgn_Position.Length; x++)
                    Ajuste.Config.ExtIgn_Position[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EgateControlReactionAdv_Value = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // This is the last read. Any bytes left in the buffer after this point are
                // ignored, and nothing compares i with the buffer length.
                Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            }
            catch (Exception ex)
            {
                // The caught exception propagates to the caller. Fields assigned before the
                // failing read keep their new values, so Config can be left partly updated.
                throw ex;
            }
        }

        /// <summary>
        /// Unpacks a 4-byte shifter flag block into a mode value and individual booleans. Only bit
        /// indexes 0 to 15 of the resulting bit array are used.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            // The bit numbering used below is whatever order ToReverseBitArray produces, so the
            // Get indexes only line up with the buffer if this call is kept unchanged.
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 32 bits are required, which matches the 4 bytes the caller slices. A
            // shorter slice throws before any flag is assigned, so the shifter flags keep their
            // previous values.
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // The mode is formed from two bits, listing bit 1 first and bit 0 second. Swapping
            // them changes the integer passed to TryParseEnum and so the resulting mode.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(new bool[2] {
                bitArray.Get(1),
                bitArray.Get(0)
            }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            // Bits 2 to 10 enable the shift positions P, N, R, D, S, 1, 2, 3 and 4 in that order.
            Ajuste.Config.ShifterFlags.Pos_P_En = bitArray.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = bitArray.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = bitArray.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = bitArray.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = bitArray.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = bitArray.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = bitArray.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = bitArray.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = bitArray.Get(10);
            // Bits 11 to 15 mark inputs A, B, C, D and the PWM input as inverted. Bits 16 to 31
            // are present in the block but are not read.
            Ajuste.Config.ShifterFlags.In_A_Inv = bitArray.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bitArray.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bitArray.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bitArray.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bitArray.Get(15);
        }
    }
}
