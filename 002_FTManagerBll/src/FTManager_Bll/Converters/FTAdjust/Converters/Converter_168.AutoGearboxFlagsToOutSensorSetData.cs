/*
 * Unpacks configuration blocks received as raw byte buffers into the tuning model. Flag words go
 * into sub-objects of Ajuste.Config, and output records fill the objects the caller passes in.
 * Each flag decoder works the same way: it turns the whole buffer into a BitArray with
 * BitMisc.ToReverseBitArray and throws InvalidOperationException if the bit count is below its
 * minimum. It then copies single bits to booleans and maps groups of bits onto enum types with
 * TryParseEnum. The record decoders instead walk the buffer with a local offset passed by ref to
 * each reader, and each method writes only its own target.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {
        #region Properties

        #endregion

        #region Private Methods

        /// <summary>
        /// Decodes the automatic gearbox flag word. The buffer must yield at least 16 bits even
        /// though only bits 0 to 4 are read, and a shorter buffer throws before any field is
        /// changed.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = bits[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bits[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bits[2];
            // A single bit still goes through BitsToInt and TryParseEnum, so the drive mode is
            // stored as a Drive1to4ModeEnum value rather than a bool.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode =
                BitMisc.BitsToInt(new[] { bits[3] }).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bits[4];
        }

        /// <summary>
        /// Reads one output's configuration record: a two-byte flag word, then Frequency and
        /// RampTime as shorts. The shared idx is handed by ref to every reader, so each field is
        /// taken from where the previous read stopped.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            var idx = 0;
            BitArray bitArray =
                BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());

            // Only the first two bytes feed this check, so it guards the flag word alone; the two
            // shorts that follow have no separate length test here.
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            autoGearboxOutConfig.Enabled = bitArray[0];
            autoGearboxOutConfig.Inverted = bitArray[1];
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref idx);
            // The raw short is scaled by one thousandth, so a stored 250 becomes a RampTime of
            // 0.25.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref idx)) * .001;
        }


        /// <summary>
        /// Fills every entry of the table from consecutive two-byte words, one word per item, so 10
        /// items consume 20 bytes. Only bit positions 0 to 7 of each word are used, one per
        /// solenoid, and unlike the flag decoders there is no bit-count check before indexing.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            var idx = 0;
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // idx is carried across iterations, so item i starts at byte offset 2 × i; item 3,
                // for example, reads bytes 6 and 7.
                BitArray bitArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());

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
        /// Uses the same word layout as AutoGearboxOutMap_SetData for the transbrake table: bits 0
        /// to 7 of each two-byte word go to Solenoid_1 through Solenoid_8. If the word format
        /// changes, both methods have to change together.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            var idx = 0;
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                BitArray bitArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());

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
        /// Decodes the lockup flag word. At least 16 bits are required, and only bits 0 to 2 are
        /// used.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LockupFlags.Enabled = bits[0];
            Ajuste.Config.LockupFlags.OutInverted = bits[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = bits[2];
        }

        /// <summary>
        /// Decodes the fifth auxiliary output flag block, which needs 64 bits and reads every
        /// position from 0 to 63. Multi-bit modes are built by passing their bits to BitsToInt with
        /// the higher index first, for example bits 2 then 1 for MapOut_2_Mode, before TryParseEnum
        /// maps the number onto the enum. Each field's bit position is part of the packed layout,
        /// so moving one shifts the meaning of the block.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bits[0];

            // This mode is parsed with AuxOutFlags2Type's enum rather than one from
            // AuxOutFlags5Type, so its allowed values come from that type.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode =
                BitMisc.BitsToInt(new[] { bits[2], bits[1] })
                    .TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();


            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bits[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bits[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bits[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bits[6];
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode =
                BitMisc.BitsToInt(new[] { bits[7] })
                    .TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bits[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bits[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bits[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bits[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bits[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bits[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bits[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source =
                BitMisc.BitsToInt(new[] { bits[15] })
                    .TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();

            // The cut source and the return source are both single-bit fields that share
            // TimeBasedRPMSourceEnum.
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source =
                BitMisc.BitsToInt(new[] { bits[16] })
                    .TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();

            Ajuste.Config.AuxOutFlags5.Eletro1_Source =
                BitMisc.BitsToInt(new[] { bits[17] })
                    .TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();

            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 =
                BitMisc.BitsToInt(new[] { bits[18] })
                    .TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();

            Ajuste.Config.AuxOutFlags5.AccSource =
                BitMisc.BitsToInt(new[] { bits[19] })
                    .TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();

            // Bits 20 and 21, then 22 and 23, each form one two-bit cut mode, so the single-bit
            // fields resume at bit 24.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode =
                BitMisc.BitsToInt(new[] { bits[21], bits[20] })
                    .TryParseEnum<AuxOutFlags5Type.CutModeEnum>();

            Ajuste.Config.AuxOutFlags5.GearController_CutMode =
                BitMisc.BitsToInt(new[] { bits[23], bits[22] })
                    .TryParseEnum<AuxOutFlags5Type.CutModeEnum>();

            Ajuste.Config.AuxOutFlags5.TwoStepCutMode =
                BitMisc.BitsToInt(new[] { bits[24] })
                    .TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();

            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bits[25];

            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource =
                BitMisc.BitsToInt(new[] { bits[26] })
                    .TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();

            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError =
                BitMisc.BitsToInt(new[] { bits[27] })
                    .TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();

            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError =
                BitMisc.BitsToInt(new[] { bits[28] })
                    .TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();

            // Bits 29 to 34 map in order to the TwoStep, ThreeStep and Burnout switches of Nitro1
            // and then Nitro2.
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bits[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bits[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bits[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bits[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bits[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bits[34];

            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc =
                BitMisc.BitsToInt(new[] { bits[35] })
                    .TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();

            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bits[36];

            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode =
                BitMisc.BitsToInt(new[] { bits[37] })
                    .TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();

            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bits[38];

            // This two-bit value from bits 40 and 39 is written to the same field that was set
            // from bit 18 above, so this later value is the one kept when the method returns.
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 =
                BitMisc.BitsToInt(new[] { bits[40], bits[39] })
                    .TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();

            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = bits[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = bits[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = bits[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = bits[44];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = bits[45];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = bits[46];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = bits[47];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = bits[48];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = bits[49];
            Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = bits[50];
            Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = bits[51];
            Ajuste.Config.AuxOutFlags5.P2P_En = bits[52];
            Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = bits[53];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = bits[54];

            // Bits 56 and 55 give the lambda gear-protection mode, next to its enable flag at bit
            // 54.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode =
                BitMisc.BitsToInt(new[] { bits[56], bits[55] })
                    .TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>();

            Ajuste.Config.AuxOutFlags5.ALS_En = bits[57];

            // ALS_EnMode spans bits 59 and 58. The last four bits pair the brake and clutch
            // enables with a one-bit mode each.
            Ajuste.Config.AuxOutFlags5.ALS_EnMode =
                BitMisc.BitsToInt(new[] { bits[59], bits[58] })
                    .TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>();


            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = bits[60];

            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode =
                BitMisc.BitsToInt(new[] { bits[61] })
                    .TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>();

            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = bits[62];

            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode =
                BitMisc.BitsToInt(new[] { bits[63] })
                    .TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>();
        }

        /// <summary>
        /// Decodes the sixth auxiliary output flag block. It requires 64 bits, but the last
        /// position read is 46, so bits 47 to 63 are ignored. Two-bit selections such as the wheel
        /// side and air compressor fields pass the higher index first, as in AuxOutFlags5_SetData.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags6.ALS_OnStart = bits[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = bits[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = bits[2];

            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode =
                BitMisc.BitsToInt(new[] { bits[4], bits[3] })
                    .TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>();

            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode =
                BitMisc.BitsToInt(new[] { bits[5] })
                    .TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>();

            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode =
                BitMisc.BitsToInt(new[] { bits[7], bits[6] })
                    .TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>();


            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = bits[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = bits[9];

            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode =
                BitMisc.BitsToInt(new[] { bits[10] })
                    .TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>();


            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos =
                BitMisc.BitsToInt(new[] { bits[11] })
                    .TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>();

            Ajuste.Config.AuxOutFlags6.Accel_Direction =
                BitMisc.BitsToInt(new[] { bits[12] })
                    .TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>();

            Ajuste.Config.AuxOutFlags6.Accel_Signal =
                BitMisc.BitsToInt(new[] { bits[13] })
                    .TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>();

            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected =
                BitMisc.BitsToInt(new[] { bits[15], bits[14] })
                    .TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();

            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected =
                BitMisc.BitsToInt(new[] { bits[17], bits[16] })
                    .TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();

            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource =
                BitMisc.BitsToInt(new[] { bits[19], bits[18] })
                    .TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();


            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = bits[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = bits[21];

            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode =
                BitMisc.BitsToInt(new[] { bits[23], bits[22] })
                    .TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>();


            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = bits[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = bits[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = bits[26];
            // VVT_Source_Select, TacoMode and BlipInputMode are stored as plain booleans, not
            // parsed into enums, so each holds only two states.
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = bits[27];
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = bits[28];
            Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = bits[29];
            Ajuste.Config.AuxOutFlags6.TacoFunction_En = bits[30];
            Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = bits[31];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_En = bits[32];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En = bits[33];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En = bits[34];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En = bits[35];
            Ajuste.Config.AuxOutFlags6.TacoMode = bits[36];
            Ajuste.Config.AuxOutFlags6.BlipInputMode = bits[37];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act = bits[38];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act = bits[39];
            Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv = bits[40];
            Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv = bits[41];
            Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv = bits[42];
            Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv = bits[43];
            Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv = bits[44];
            Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv = bits[45];
            Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv = bits[46];
        }


        /// <summary>
        /// Decodes the gear change manager flags. It requires 32 bits and reads positions 0 to 23.
        /// Mode is the only three-bit field, built from bits 3, 2 and 1 in that order.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Gearchgmngr_Flags.Enabled = bits[0];

            Ajuste.Config.Gearchgmngr_Flags.Mode =
                BitMisc.BitsToInt(new[] { bits[3], bits[2], bits[1] })
                    .TryParseEnum<GearChangeManagerFlagsType.GearChangeManagerModeEnum>();

            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = bits[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = bits[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = bits[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = bits[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = bits[8];

            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode =
                BitMisc.BitsToInt(new[] { bits[9] })
                    .TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();

            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = bits[10];

            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode =
                BitMisc.BitsToInt(new[] { bits[11] })
                    .TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();

            // Bits 12 to 18 repeat the upshift sequence from bits 5 to 11 field for field, so
            // matching upshift and downshift settings are always seven positions apart.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = bits[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = bits[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = bits[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = bits[15];

            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode =
                BitMisc.BitsToInt(new[] { bits[16] })
                    .TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();

            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = bits[17];

            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode =
                BitMisc.BitsToInt(new[] { bits[18] })
                    .TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();

            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = bits[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = bits[20];

            // The second downshift reduction mode is parsed with PwrRedIgnModeEnum, not
            // PwrRedModeEnum.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode =
                BitMisc.BitsToInt(new[] { bits[21] })
                    .TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();

            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = bits[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = bits[23];
        }

        /// <summary>
        /// Decodes the EGateCtrl flag word. It requires 32 bits and reads bits 0 to 27. Its
        /// multi-bit fields are built by hand instead of through BitsToInt: the bits go into a new
        /// BitArray, highest index first, and BitArray.CopyTo packs them into a byte with element 0
        /// as the lowest bit.
        /// </summary>
        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EGateCtrl_Flags.Enabled = bits.Get(0);

            byte[] ctrlM_B = new byte[1];
            // Element order sets the weights. bits[4] lands in the lowest bit and bits[1] in the
            // fourth, so bits[1] alone gives Mode 8 and bits[4] alone gives 1, within a range of 0
            // to 15.
            var ctrlM_BA = new BitArray(new[]
            {
                    bits.Get(4), bits.Get(3), bits.Get(2), bits.Get(1)
            });
            ctrlM_BA.CopyTo(ctrlM_B, 0);
            Ajuste.Config.EGateCtrl_Flags.Mode =
                ((int)ctrlM_B[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.Mode);

            byte[] ctrlOpType_B = new byte[1];
            // Bits 8 down to 5 form OperationType in the same way, so bits[8] weighs 1, bits[5]
            // weighs 8, and the value is between 0 and 15.
            var ctrlOpType = new BitArray(new[]
            {
                    bits.Get(8), bits.Get(7), bits.Get(6), bits.Get(5)
            });
            ctrlOpType.CopyTo(ctrlOpType_B, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType =
                ((int)ctrlOpType_B[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.OperationType);

            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = bits.Get(9);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = bits.Get(10);

            byte[] ctrlReactionType = new byte[1];
            // Bits 16 down to 11 form ControlReaction, with bits[16] worth 1 and bits[11] worth
            // 32. The byte ranges from 0 to 63 and is stored as a plain number without enum
            // parsing.
            var ctrlReactionTypeBA = new BitArray(new[]
            {
                   bits.Get(16), bits.Get(15), bits.Get(14), bits.Get(13), bits.Get(12), bits.Get(11)
            });

            ctrlReactionTypeBA.CopyTo(ctrlReactionType, 0);
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = ctrlReactionType[0];

            Ajuste.Config.EGateCtrl_Flags.ALS_En = bits.Get(17);
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = bits.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = bits.Get(19);

            byte[] ctrlEgateIdle = new byte[1];
            // bits[21] is the low bit and bits[20] the high bit, so IdlePos_Mode starts from a
            // value between 0 and 3; with only bit 20 set, the value is 2.
            var ctrlEgateIdleBA = new BitArray(new[]
            {
                bits.Get(21), bits.Get(20)
            });
            ctrlEgateIdleBA.CopyTo(ctrlEgateIdle, 0);

            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = ((int)ctrlEgateIdle[0]).TryParseEnum(
                Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);

            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = bits.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = bits.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = bits.Get(24);
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = bits.Get(25);
            Ajuste.Config.EGateCtrl_Flags.Vago00 = bits.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = bits.Get(27);
        }

        /// <summary>
        /// Reads an output sensor record: OutputFunction and OutputMode as unsigned 16-bit values,
        /// then PWMTimeBase as a 32-bit integer. Each read starts where the shared ofs was left by
        /// the one before it. An exception from any reader or parse is rethrown to the caller.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                var ofs = 0;

                // The raw ushort is widened to int before TryParseEnum. The current OutputFunction
                // value is passed along with it, and the same is done for OutputMode on the next
                // line.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref ofs)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref ofs)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref ofs);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
