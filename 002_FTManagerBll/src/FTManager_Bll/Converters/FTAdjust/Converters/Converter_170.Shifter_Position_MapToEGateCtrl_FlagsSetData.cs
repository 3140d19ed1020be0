/*
 * Decodes packed binary configuration blocks from ByteArray buffers into the fields of
 * Ajuste.Config, or into an object passed in, for Converter_170. Each method turns bytes into a
 * bit array with ToReverseBitArray. It then copies single bits into boolean flags, or groups
 * adjacent bits into small integers that TryParseEnum turns into enum values. The map methods walk
 * the buffer two bytes per item with a refIdx cursor. The flag methods read one fixed-size block
 * and throw InvalidOperationException when the buffer holds fewer bits than that block needs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_170 : IConverter
    {
        /// <summary>
        /// Fills every entry of Shifter_Position_Map.Items from consecutive 2-byte slices. refIdx
        /// is passed by ref so each SubArrayFromRefIdx call continues where the previous one
        /// stopped, meaning item i is taken from bytes 2i and 2i+1. Only the first four bits of
        /// each 16-bit slice are used, for sensors A to D. The item count comes from the existing
        /// Items array, not from the buffer, so the buffer must hold at least two bytes per item.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            int refIdx = 0;
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // Each slice is converted on its own, so bit indexes restart at 0 for every item
                // rather than running on across the buffer.
                var bits = buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray().ToReverseBitArray();

                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = (bits)[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = (bits)[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = (bits)[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = (bits)[3];
            }
        }

        /// <summary>
        /// Reads one 16-bit flag word. The whole buffer is converted, so Count is eight times the
        /// byte count, and a buffer shorter than two bytes is rejected before any field is written.
        /// Only bits 0 to 4 carry settings; the rest of the word is ignored.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = bits[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bits[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bits[2];

            // The drive mode is built from bit 3 alone, so it is a one-bit field even though it
            // goes through the enum conversion.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(
                bits[3]).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();

            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bits[4];
        }

        /// <summary>
        /// Decodes an output configuration block into the AutoGearboxOutConfig passed in rather
        /// than into Ajuste.Config. The layout is a 2-byte flag word, then Frequency and a raw ramp
        /// value as consecutive shorts, all read through the same refIdx cursor.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int refIdx = 0;
            var bits = buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray().ToReverseBitArray();

            // This check covers only the two-byte flag slice; the two shorts that follow are not
            // part of it.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            autoGearboxOutConfig.Enabled = bits[0];
            autoGearboxOutConfig.Inverted = bits[1];
            // Because refIdx has already moved past the flag word, Frequency is read from the
            // third and fourth bytes and the ramp value from the fifth and sixth.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref refIdx);
            // The raw ramp count is scaled by 0.001, so a stored 1500 becomes 1.5, and the largest
            // positive short, 32767, becomes 32.767.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
        }

        /// <summary>
        /// Uses the same two-bytes-per-item walk as the shifter map, but writes into the map passed
        /// in. Bits 0 to 7 of each slice become Solenoid_1 to Solenoid_8, and the upper eight bits
        /// of every slice are ignored.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int refIdx = 0;
            for (var i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var bits = buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray().ToReverseBitArray();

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
        /// Mirrors AutoGearboxOutMap_SetData bit for bit, writing into an AutoGearboxOutTransbreak
        /// instead. A change to the per-item layout has to be made in both methods to keep them in
        /// step.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int refIdx = 0;
            for (var i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var bits = buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray().ToReverseBitArray();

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
        /// Reads a 16-bit word in which only the first three bits are mapped and bits 3 to 15 are
        /// ignored. The length check still demands the full two bytes.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LockupFlags.Enabled = bits[0];
            Ajuste.Config.LockupFlags.OutInverted = bits[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = (bits)[2];
        }

        /// <summary>
        /// Unpacks a 64-bit, eight-byte flag block. Single-bit fields map one to one. Multi-bit
        /// fields are built with BitsToInt, whose arguments are listed from the highest bit index
        /// down, the same order the EGate method below spells out by hand. Every bit from 0 to 63
        /// is read, so no spare bits remain in this block.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = (bits)[0];
            // This is a two-bit mode from bits 1 and 2. Its enum comes from AuxOutFlags2Type even
            // though the target is AuxOutFlags5.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode =
                BitMisc.BitsToInt(bits[2], bits[1])
                    .TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = (bits)[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = (bits)[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = (bits)[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = (bits)[6];
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode =
                BitMisc.BitsToInt(bits[7])
                    .TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = (bits)[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = (bits)[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = (bits)[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = (bits)[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = (bits)[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = (bits)[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = (bits)[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source =
                BitMisc.BitsToInt(bits[15])
                    .TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source =
                BitMisc.BitsToInt(bits[16])
                    .TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source =
                BitMisc.BitsToInt(bits[17])
                    .TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            // Eletro2_Source_old2 is assigned here from bit 18 and again further down from bits 39
            // and 40. The later two-bit value overwrites this one, so bit 18 has no lasting effect
            // on the field.
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 =
                BitMisc.BitsToInt(bits[18])
                    .TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource =
                BitMisc.BitsToInt(bits[19])
                    .TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();
            // GearChange_CutMode (bits 20–21) and GearController_CutMode (bits 22–23) each take
            // two bits and share CutModeEnum.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode =
                BitMisc.BitsToInt(bits[21], bits[20])
                    .TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode =
                BitMisc.BitsToInt(bits[23], bits[22])
                    .TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode =
                BitMisc.BitsToInt(bits[24])
                    .TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = (bits)[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource =
                BitMisc.BitsToInt(bits[26])
                    .TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError =
                BitMisc.BitsToInt(bits[27])
                    .TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError =
                BitMisc.BitsToInt(bits[28])
                    .TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = (bits)[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = (bits)[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = (bits)[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = (bits)[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = (bits)[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = (bits)[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc =
                BitMisc.BitsToInt(bits[35])
                    .TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = (bits)[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode =
                BitMisc.BitsToInt(bits[37])
                    .TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = (bits)[38];
            // This second assignment to the same field uses two bits, so it can carry up to four
            // values where bit 18 alone carried two.
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 =
                BitMisc.BitsToInt(bits[40], bits[39])
                    .TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = (bits)[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = (bits)[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = (bits)[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = (bits)[44];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = (bits)[45];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = (bits)[46];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = (bits)[47];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = (bits)[48];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = (bits)[49];
            Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = (bits)[50];
            Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = (bits)[51];
            Ajuste.Config.AuxOutFlags5.P2P_En = (bits)[52];
            Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = (bits)[53];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = (bits)[54];
            // The lambda gear protection mode takes bits 55–56, and the ALS enable mode after it
            // takes bits 58–59. These are the last two-bit fields before the closing single-bit
            // ALS settings.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode =
                BitMisc.BitsToInt(bits[56], bits[55])
                    .TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_En = (bits)[57];
            Ajuste.Config.AuxOutFlags5.ALS_EnMode =
                BitMisc.BitsToInt(bits[59], bits[58])
                    .TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = (bits)[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode =
                BitMisc.BitsToInt(bits[61])
                    .TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = (bits)[62];
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode =
                BitMisc.BitsToInt(bits[63])
                    .TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>();
        }

        /// <summary>
        /// Unpacks the second 64-bit flag block. Bits 0 to 46 are read and bits 47 to 63 are
        /// ignored, though the length check still requires all eight bytes. Several two-bit enum
        /// fields sit between the single-bit flags, so widening or moving any one of them shifts
        /// every field after it.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags6.ALS_OnStart = (bits)[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = (bits)[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = (bits)[2];
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode =
                BitMisc.BitsToInt(bits[4], bits[3])
                    .TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode =
                BitMisc.BitsToInt(bits[5])
                    .TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>();
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode =
                BitMisc.BitsToInt(bits[7], bits[6])
                    .TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = (bits)[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = (bits)[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode =
                BitMisc.BitsToInt(bits[10])
                    .TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos =
                BitMisc.BitsToInt(bits[11])
                    .TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Direction =
                BitMisc.BitsToInt(bits[12])
                    .TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Signal =
                BitMisc.BitsToInt(bits[13])
                    .TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>();
            // The front and rear wheel selections each take two bits (14–15 and 16–17) and share
            // WheelCanSelectEnum.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected =
                BitMisc.BitsToInt(bits[15], bits[14])
                    .TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected =
                BitMisc.BitsToInt(bits[17], bits[16])
                    .TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource =
                BitMisc.BitsToInt(bits[19], bits[18])
                    .TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = (bits)[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = (bits)[21];
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode =
                BitMisc.BitsToInt(bits[23], bits[22])
                    .TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>();
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = (bits)[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = (bits)[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = (bits)[26];
            // VVT_Source_Select, and later TacoMode and BlipInputMode, are stored as raw booleans
            // with no enum conversion.
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = (bits)[27];
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = (bits)[28];
            Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = (bits)[29];
            Ajuste.Config.AuxOutFlags6.TacoFunction_En = (bits)[30];
            Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = (bits)[31];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_En = (bits)[32];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En = (bits)[33];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En = (bits)[34];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En = (bits)[35];
            Ajuste.Config.AuxOutFlags6.TacoMode = (bits)[36];
            Ajuste.Config.AuxOutFlags6.BlipInputMode = (bits)[37];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act = (bits)[38];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act = (bits)[39];
            Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv = (bits)[40];
            Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv = (bits)[41];
            Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv = (bits)[42];
            Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv = (bits)[43];
            Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv = (bits)[44];
            Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv = (bits)[45];
            Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv = (bits)[46];
        }

        /// <summary>
        /// Reads a 32-bit block in which bits 0 to 23 hold settings and bits 24 to 31 are ignored.
        /// Mode is the only three-bit field, at bits 1 to 3. The upshift group spans bits 5 to 11
        /// and the downshift group spans bits 12 to 23.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Gearchgmngr_Flags.Enabled = bits[0];
            Ajuste.Config.Gearchgmngr_Flags.Mode =
                BitMisc.BitsToInt(bits[3], bits[2], bits[1])
                    .TryParseEnum<GearChangeManagerFlagsType.GearChangeManagerModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = (bits)[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = (bits)[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = (bits)[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = (bits)[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = (bits)[8];
            // The one-bit mode fields reuse PwrRedModeEnum and PwrRedIgnModeEnum for both
            // directions. Downshift_PwrRed2_Mode also uses PwrRedIgnModeEnum.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode =
                BitMisc.BitsToInt(bits[9])
                    .TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = (bits)[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode =
                BitMisc.BitsToInt(bits[11])
                    .TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = (bits)[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = (bits)[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = (bits)[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = (bits)[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode =
                BitMisc.BitsToInt(bits[16])
                    .TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = (bits)[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode =
                BitMisc.BitsToInt(bits[18])
                    .TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = (bits)[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = (bits)[20];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode =
                BitMisc.BitsToInt(bits[21])
                    .TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = (bits)[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = (bits)[23];
        }

        /// <summary>
        /// Reads a 32-bit block in which bits 0 to 28 are used and bits 29 to 31 are ignored.
        /// Multi-bit fields are assembled by hand instead of with BitsToInt. The chosen bits go
        /// into a new BitArray, which CopyTo packs into a byte with element 0 in the least
        /// significant position.
        /// </summary>
        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Get(i) reads the same bit that the indexer reads in the other methods.
            Ajuste.Config.EGateCtrl_Flags.Enabled = (bits.Get(0));

            // Bits 4 down to 1 are listed, so bit 4 lands at weight 1 and bit 1 at weight 8. With
            // only bits 1 and 4 set, the byte is 9. A four-bit field ranges from 0 to 15 and
            // always fits in the one-byte array.
            byte[] controlMode = new byte[1];
            new BitArray(new[]
                {
                    bits.Get(4),
                    bits.Get(3),
                    bits.Get(2),
                    bits.Get(1)
                })
                .CopyTo(controlMode, 0);
            Ajuste.Config.EGateCtrl_Flags.Mode =
                ((int) controlMode[0])
                .TryParseEnum(Ajuste.Config.EGateCtrl_Flags.Mode);

            // The same packing is applied to bits 5 to 8, where bit 8 weighs 1 and bit 5 weighs 8.
            // With bits 5 and 6 set, the value is 12.
            byte[] operationType = new byte[1];
            new BitArray(new[]
                {
                    bits.Get(8),
                    bits.Get(7),
                    bits.Get(6),
                    bits.Get(5)
                })
                .CopyTo(operationType, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType =
                ((int) operationType[0])
                .TryParseEnum(Ajuste.Config.EGateCtrl_Flags.OperationType);

            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = (bits.Get(9));
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = (bits.Get(10));
            
            // Six bits, 11 to 16, give ControlReaction a raw value from 0 to 63. Bit 16 weighs 1
            // and bit 11 weighs 32, so bits 11 and 16 set give 33. Unlike the other packed fields,
            // this one is stored as a number with no enum conversion.
            byte[] controlReaction = new byte[1];
            new BitArray(new[]
                {
                    bits.Get(16),
                    bits.Get(15),
                    bits.Get(14),
                    bits.Get(13),
                    bits.Get(12),
                    bits.Get(11)
                })
                .CopyTo(controlReaction, 0);
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = (controlReaction[0]);

            Ajuste.Config.EGateCtrl_Flags.ALS_En = (bits.Get(17));
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = (bits.Get(18));
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = (bits.Get(19));

            // Two bits, where bit 21 weighs 1 and bit 20 weighs 2, give a value from 0 to 3. Only
            // bit 20 set yields 2.
            byte[] idlePosMode = new byte[1];
            new BitArray(new[]
                {
                    bits.Get(21),
                    bits.Get(20)
                })
                .CopyTo(idlePosMode, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode =
                ((int) idlePosMode[0])
                .TryParseEnum(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);

            // Bits 22 to 28 map one to one onto flags, Vago00 included, so every index up to 28 in
            // this block is taken.
            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = (bits.Get(22));
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = (bits.Get(23));
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = (bits.Get(24));
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = (bits.Get(25));
            Ajuste.Config.EGateCtrl_Flags.Vago00 = (bits.Get(26));
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = (bits.Get(27));
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = (bits.Get(28));
        }
    }
}
