/*
 * Unpacks raw configuration buffers into the automatic gearbox, lockup, auxiliary output, gear
 * change manager, E-Gate and output sensor settings. Most methods turn the buffer into a BitArray
 * with ToReverseBitArray, reject it if it has too few bits, and then copy single bits into boolean
 * properties. Small groups of bits are combined with BitsToInt and mapped through TryParseEnum.
 * The flag methods write into Ajuste.Config, while the output config, map, transbrake and sensor
 * methods fill the object passed in, so the caller decides which instance is loaded. The output
 * methods move through the buffer with a shared ref index, so the order of reads fixes the byte
 * layout.
 */
using System;
using System.Collections;
using System.Linq;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.EGateFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_167 : IConverter
    {
        #region Funções auxiliares - Métodos de conversão privados.

        
        /// <summary>
        /// Requires at least 16 bits but reads only indexes 0 to 4, so positions 5 and up are
        /// ignored.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            // The whole buffer is converted rather than a slice, so every index below counts from
            // the start of the buffer as passed in.
            BitArray reverseBitArray = buffer.ToArray().ToReverseBitArray();
            // The throw happens before any property is written, so a buffer that is too short
            // leaves AutoGearboxFlags exactly as it was.
            if (reverseBitArray.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.Config.AutoGearboxFlags.Enabled = reverseBitArray[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = reverseBitArray[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = reverseBitArray[2];

            // A one-element array goes to BitsToInt, so the drive mode is chosen from the single
            // flag bit at index 3.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = Extensions.TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>(
                new bool[] { reverseBitArray[3] }.BitsToInt());
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = reverseBitArray[4];
        }

        /// <summary>
        /// Reads a two-element flag slice, then two shorts, all from one running index into the
        /// buffer. The results go into the object passed in.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int refIdx = 0;
            // refIdx is passed by ref here and to the ToShort calls below. The Frequency and
            // RampTime reads continue from wherever this slice call leaves the index.
            BitArray reverseBitArray = buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray().ToReverseBitArray();
            // This checks the two-element slice, not the whole buffer. Only indexes 0 and 1 of it
            // are used.
            if (reverseBitArray.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            autoGearboxOutConfig.Enabled = reverseBitArray[0];
            autoGearboxOutConfig.Inverted = reverseBitArray[1];
            // Frequency keeps the raw short as read, with no scaling.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref refIdx);
            // The raw short is scaled by 0.001, so a stored 250 becomes 0.25 and 1500 becomes 1.5.
            // Negative shorts give negative ramp times.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
        }

        /// <summary>
        /// Walks the buffer one slice of length 2 per map item, in item order. Items.Length alone
        /// decides how many slices are requested. Unlike the flag methods, there is no bit-count
        /// check before the reads.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int refIdx = 0;

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // Only bits 0 to 7 of each slice are read, mapped in order to Solenoid_1 through
                // Solenoid_8. Any remaining bits of the slice are not looked at.
                BitArray reverseBitArray = buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray().ToReverseBitArray();
                autoGearboxOutMap.Items[i].Solenoid_1 = reverseBitArray[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = reverseBitArray[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = reverseBitArray[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = reverseBitArray[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = reverseBitArray[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = reverseBitArray[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = reverseBitArray[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = reverseBitArray[7];
            }
        }

        /// <summary>
        /// Same per-item layout and loop as AutoGearboxOutMap_SetData, but it fills the items of an
        /// AutoGearboxOutTransbreak. A change to one layout may need the same change here.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int refIdx = 0;

            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                // Each pass asks for the next length-2 slice through the shared refIdx, so item i
                // reads the i-th slice.
                BitArray reverseBitArray = buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray().ToReverseBitArray();
                autoGearboxOutTransb.Items[i].Solenoid_1 = reverseBitArray[0];
                autoGearboxOutTransb.Items[i].Solenoid_2 = reverseBitArray[1];
                autoGearboxOutTransb.Items[i].Solenoid_3 = reverseBitArray[2];
                autoGearboxOutTransb.Items[i].Solenoid_4 = reverseBitArray[3];
                autoGearboxOutTransb.Items[i].Solenoid_5 = reverseBitArray[4];
                autoGearboxOutTransb.Items[i].Solenoid_6 = reverseBitArray[5];
                autoGearboxOutTransb.Items[i].Solenoid_7 = reverseBitArray[6];
                autoGearboxOutTransb.Items[i].Solenoid_8 = reverseBitArray[7];
            }
        }

        /// <summary>
        /// Needs at least 16 bits, of which only indexes 0 to 2 are read, into the three lockup
        /// flags.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            BitArray reverseBitArray = buffer.ToArray().ToReverseBitArray();
            if (reverseBitArray.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.Config.LockupFlags.Enabled = reverseBitArray[0];
            Ajuste.Config.LockupFlags.OutInverted = reverseBitArray[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = reverseBitArray[2];
        }

        /// <summary>
        /// Needs 64 bits and reads every index from 0 to 63, ending with the ALS clutch mode.
        /// Two-bit enum fields are passed to BitsToInt with the higher index first.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            BitArray reverseBitArray = buffer.ToArray().ToReverseBitArray();
            // The check comes before any assignment, so a short buffer throws without touching
            // AuxOutFlags5.
            if (reverseBitArray.Count < 64) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = reverseBitArray[0];
            // The map output mode takes bits 1 and 2, listed as index 2 then index 1. It is parsed
            // as an AuxOutFlags2Type mode enum even though it is stored in AuxOutFlags5.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = Extensions.TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(
                new bool[] { reverseBitArray[2], reverseBitArray[1] }.BitsToInt());

            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = reverseBitArray[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = reverseBitArray[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = reverseBitArray[5];

            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = reverseBitArray[6];
            // Single-bit enum fields such as this one pass a one-element array, so they can only
            // pick between the codes a single bit can give.
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = Extensions.TryParseEnum<TwoStepButtonModeEnum>(new bool[] { reverseBitArray[7] }.BitsToInt());
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = reverseBitArray[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = reverseBitArray[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = reverseBitArray[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = reverseBitArray[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = reverseBitArray[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = reverseBitArray[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = reverseBitArray[14];

            // Bits 15 and 16 pick the RPM source for the time-based cut and for the time-based
            // retard separately, both from TimeBasedRPMSourceEnum.
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = Extensions.TryParseEnum<TimeBasedRPMSourceEnum>(
                new bool[] { reverseBitArray[15] }.BitsToInt());
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = Extensions.TryParseEnum<TimeBasedRPMSourceEnum>(
                new bool[] { reverseBitArray[16] }.BitsToInt());
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = Extensions.TryParseEnum<EletroTempSourceEnum>(
                new bool[] { reverseBitArray[17] }.BitsToInt());

            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = Extensions.TryParseEnum<EletroTempSourceEnum>(
                new bool[] { reverseBitArray[18] }.BitsToInt());
            Ajuste.Config.AuxOutFlags5.AccSource = Extensions.TryParseEnum<AccSourceEnum>(
                new bool[] { reverseBitArray[19] }.BitsToInt());
            // Bits 20 and 21 give the gear change cut mode, and bits 22 and 23 give the gear
            // controller cut mode. Both use CutModeEnum with the higher index first.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = Extensions.TryParseEnum<CutModeEnum>(
                new bool[] { reverseBitArray[21], reverseBitArray[20] }.BitsToInt());

            Ajuste.Config.AuxOutFlags5.GearController_CutMode = Extensions.TryParseEnum<CutModeEnum>(
                new bool[] { reverseBitArray[23], reverseBitArray[22] }.BitsToInt());
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = Extensions.TryParseEnum<TwoStepCutModeEnum>(
                new bool[] { reverseBitArray[24] }.BitsToInt());

            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = reverseBitArray[25];

            // Bits 26 to 28 are three separate one-bit enum selections: the pitch source and the
            // on-error behaviour for height and for pitch.
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = Extensions.TryParseEnum<WheelieSourceEnum>(
                new bool[] { reverseBitArray[26] }.BitsToInt());
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = Extensions.TryParseEnum<WheelieOnErrorEnum>(
                new bool[] { reverseBitArray[27] }.BitsToInt());
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = Extensions.TryParseEnum<WheelieOnErrorEnum>(
                new bool[] { reverseBitArray[28] }.BitsToInt());

            // Bits 29 to 34 are the nitro activation flags: three per nitro stage, in the order
            // two-step, three-step, burnout.
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = reverseBitArray[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = reverseBitArray[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = reverseBitArray[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = reverseBitArray[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = reverseBitArray[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = reverseBitArray[34];

            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = Extensions.TryParseEnum<GearChangeOutRpmSrcEnum>(
                new bool[] { reverseBitArray[35] }.BitsToInt());
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = reverseBitArray[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = Extensions.TryParseEnum<BracketTimerRunModeEnum>(
                new bool[] { reverseBitArray[37] }.BitsToInt());
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = reverseBitArray[38];


            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = Extensions.TryParseEnum<EletroTempSourceEnum>(
                new bool[] { reverseBitArray[40], reverseBitArray[39] }.BitsToInt());

            // Bits 41 to 49 mix starter button options with the protection inputs (clutch, brake,
            // shift P and N).
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = reverseBitArray[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = reverseBitArray[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = reverseBitArray[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = reverseBitArray[44];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = reverseBitArray[45];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = reverseBitArray[46];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = reverseBitArray[47];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = reverseBitArray[48];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = reverseBitArray[49];
            Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = reverseBitArray[50];
            Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = reverseBitArray[51];
            Ajuste.Config.AuxOutFlags5.P2P_En = reverseBitArray[52];
            Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = reverseBitArray[53];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = reverseBitArray[54];
            // Bits 55 and 56 form a two-bit mode, passed as index 56 then index 55.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = Extensions.TryParseEnum<InjLambdaGearProtModeEnum>(
                new bool[] { reverseBitArray[56], reverseBitArray[55] }.BitsToInt());
            // Bits 57 to 63 hold the ALS block. Index 63 is the last one read, which is why the
            // check asks for 64 bits.
            Ajuste.Config.AuxOutFlags5.ALS_En = reverseBitArray[57];
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = Extensions.TryParseEnum<ALSEnModeEnum>(
                new bool[] { reverseBitArray[59], reverseBitArray[58] }.BitsToInt());
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = reverseBitArray[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = Extensions.TryParseEnum<ALSBrakeModeEnum>(
                new bool[] { reverseBitArray[61] }.BitsToInt());
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = reverseBitArray[62];
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = Extensions.TryParseEnum<ALSClutchModeEnum>(
                new bool[] { reverseBitArray[63] }.BitsToInt());
        }

        /// <summary>
        /// Needs 64 bits but reads only indexes 0 to 46. Two-bit enum fields are again passed with
        /// the higher index first.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            BitArray reverseBitArray = buffer.ToArray().ToReverseBitArray();
            if (reverseBitArray.Count < 64) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.Config.AuxOutFlags6.ALS_OnStart = reverseBitArray[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = reverseBitArray[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = reverseBitArray[2];
            // Bits 3 and 4 give the ALS opening mode, and bits 6 and 7 give the lambda ALS mode.
            // The single bit 5 between them picks the cutoff mode.
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = Extensions.TryParseEnum<ALSOpeninSourceEnum>(
                new bool[] { reverseBitArray[4], reverseBitArray[3] }.BitsToInt());
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = Extensions.TryParseEnum<ALSCutoffModeEnum>(
                new bool[] { reverseBitArray[5] }.BitsToInt());
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = Extensions.TryParseEnum<LambdaALSModeEnum>(
                new bool[] { reverseBitArray[7], reverseBitArray[6] }.BitsToInt());
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = reverseBitArray[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = reverseBitArray[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = Extensions.TryParseEnum<ALSButtonModeEnum>(
                new bool[] { reverseBitArray[10] }.BitsToInt());
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = Extensions.TryParseEnum<AccelECUPosEnum>(
                new bool[] { reverseBitArray[11] }.BitsToInt());
            Ajuste.Config.AuxOutFlags6.Accel_Direction = Extensions.TryParseEnum<AccelDirectionEnum>(
                new bool[] { reverseBitArray[12] }.BitsToInt());
            Ajuste.Config.AuxOutFlags6.Accel_Signal = Extensions.TryParseEnum<AccelSignalEnum>(
                new bool[] { reverseBitArray[13] }.BitsToInt());
            // Front and rear wheel selection use the same WheelCanSelectEnum, from bits 14–15 and
            // 16–17 respectively.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = Extensions.TryParseEnum<WheelCanSelectEnum>(
                new bool[] { reverseBitArray[15], reverseBitArray[14] }.BitsToInt());
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = Extensions.TryParseEnum<WheelCanSelectEnum>(
                new bool[] { reverseBitArray[17], reverseBitArray[16] }.BitsToInt());
            // Bits 18 and 19 choose the RPM source for the minimum oil pressure alert.
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = Extensions.TryParseEnum<AlertMinOilPressRpmSourceEnum>(
                new bool[] { reverseBitArray[19], reverseBitArray[18] }.BitsToInt());
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = reverseBitArray[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = reverseBitArray[21];
            // Bits 22 and 23 form the air compressor mode, set between its enable bit 21 and its
            // output invert bit 24.
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = Extensions.TryParseEnum<AirCompressorModeEnum>(
                new bool[] { reverseBitArray[23], reverseBitArray[22] }.BitsToInt());
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = reverseBitArray[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = reverseBitArray[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = reverseBitArray[26];
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = reverseBitArray[27];
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = reverseBitArray[28];
            Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = reverseBitArray[29];
            Ajuste.Config.AuxOutFlags6.TacoFunction_En = reverseBitArray[30];
            // ExtIgn_1_Inv sits at bit 31. ExtIgn_2_Inv through ExtIgn_8_Inv follow later at bits
            // 40 to 46, after the ExtCtrl flags at 32 to 39.
            Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = reverseBitArray[31];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_En = reverseBitArray[32];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En = reverseBitArray[33];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En = reverseBitArray[34];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En = reverseBitArray[35];
            Ajuste.Config.AuxOutFlags6.TacoMode = reverseBitArray[36];
            Ajuste.Config.AuxOutFlags6.BlipInputMode = reverseBitArray[37];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act = reverseBitArray[38];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act = reverseBitArray[39];
            Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv = reverseBitArray[40];
            Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv = reverseBitArray[41];
            Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv = reverseBitArray[42];
            Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv = reverseBitArray[43];
            Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv = reverseBitArray[44];
            Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv = reverseBitArray[45];
            Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv = reverseBitArray[46];
        }

        /// <summary>
        /// Needs 32 bits and reads indexes 0 to 23. The upshift settings use bits 5 to 11 and the
        /// downshift settings bits 12 to 23.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            BitArray reverseBitArray = buffer.ToArray().ToReverseBitArray();
            if (reverseBitArray.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.Config.Gearchgmngr_Flags.Enabled = reverseBitArray[0];

            // The mode is three bits, passed as indexes 3, 2, 1, so up to eight codes can reach
            // TryParseEnum.
            Ajuste.Config.Gearchgmngr_Flags.Mode = Extensions.TryParseEnum<GearChangeManagerModeEnum>(
                new bool[] { reverseBitArray[3], reverseBitArray[2], reverseBitArray[1] }.BitsToInt());

            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = reverseBitArray[4];

            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = reverseBitArray[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = reverseBitArray[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = reverseBitArray[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = reverseBitArray[8];

            // Power reduction mode and ignition mode are single bits each. Upshift reads them at 9
            // and 11, downshift at 16 and 18.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = Extensions.TryParseEnum<PwrRedModeEnum>(new bool[] { reverseBitArray[9] }.BitsToInt());

            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = reverseBitArray[10];

            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = Extensions.TryParseEnum<PwrRedIgnModeEnum>(new bool[] { reverseBitArray[11] }.BitsToInt());

            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = reverseBitArray[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = reverseBitArray[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = reverseBitArray[14];

            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = reverseBitArray[15];
            
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = Extensions.TryParseEnum<PwrRedModeEnum>(new bool[] { reverseBitArray[16] }.BitsToInt());

            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = reverseBitArray[17];

            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = Extensions.TryParseEnum<PwrRedIgnModeEnum>(new bool[] { reverseBitArray[18] }.BitsToInt());

            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = reverseBitArray[19];
            // Bits 20 and 21 are a second downshift power reduction stage with its own enable and
            // mode bit.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = reverseBitArray[20];

            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = Extensions.TryParseEnum<PwrRedIgnModeEnum>(new bool[] { reverseBitArray[21] }.BitsToInt());

            // Bits 22 and 23 enable the downshift schedule and its cancel on upshift.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = reverseBitArray[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = reverseBitArray[23];
        }

        /// <summary>
        /// Multi-bit fields here are packed with BitArray.CopyTo into a byte, not with BitsToInt.
        /// CopyTo puts element 0 of the new BitArray into the least significant bit. The
        /// TryParseEnum calls here also pass the property's present value as a second argument.
        /// </summary>
        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            BitArray reverseBitArray = buffer.ToArray().ToReverseBitArray();
            if (reverseBitArray.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            // Get(i) reads the same bit as the indexer used in the other methods.
            Ajuste.Config.EGateCtrl_Flags.Enabled = reverseBitArray.Get(0);

            byte[] eGateCtrl_Mode = new byte[1];
            // The array lists index 4 first, so bit 4 is worth 1 and bit 1 is worth 8. For
            // example, bits 1 and 4 set give 9, and bit 2 alone gives 4.
            BitArray eGateCtrl_ModeEnum = new BitArray(new bool[] { reverseBitArray.Get(4), reverseBitArray.Get(3), reverseBitArray.Get(2), reverseBitArray.Get(1) });
            eGateCtrl_ModeEnum.CopyTo(eGateCtrl_Mode, 0);
            Ajuste.Config.EGateCtrl_Flags.Mode = Extensions.TryParseEnum<EgateCtrlModeEnum>(eGateCtrl_Mode[0], Ajuste.Config.EGateCtrl_Flags.Mode);

            // A one-byte array is enough because no field packed here is wider than six bits.
            byte[] eGateCtrl_Type = new byte[1];
            // Same packing for the operation type: bit 8 is worth 1, bit 7 is 2, bit 6 is 4, bit 5
            // is 8.
            BitArray eGateCtrl_TypeEnum = new BitArray(new bool[] { reverseBitArray.Get(8), reverseBitArray.Get(7), reverseBitArray.Get(6), reverseBitArray.Get(5) });
            eGateCtrl_TypeEnum.CopyTo(eGateCtrl_Type, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType = Extensions.TryParseEnum<EgateCtrlOperationType>(eGateCtrl_Type[0], Ajuste.Config.EGateCtrl_Flags.OperationType);

            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = reverseBitArray.Get(9);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = reverseBitArray.Get(10);

            byte[] ControlReactionOut = new byte[1];
            // Six bits, 11 to 16, with bit 16 worth 1 and bit 11 worth 32, giving 0 to 63. For
            // example, bits 11 and 16 set give 33.
            BitArray eGateCtrl_ControlReactionOut = new BitArray(new bool[] { reverseBitArray.Get(16), reverseBitArray.Get(15), reverseBitArray.Get(14), reverseBitArray.Get(13), reverseBitArray.Get(12), reverseBitArray.Get(11) });
            eGateCtrl_ControlReactionOut.CopyTo(ControlReactionOut, 0);
            // The control reaction value is stored as the raw byte, with no enum mapping.
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = ControlReactionOut[0];

            Ajuste.Config.EGateCtrl_Flags.ALS_En = reverseBitArray.Get(17);

            Ajuste.Config.EGateCtrl_Flags.OffSet_En = reverseBitArray.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = reverseBitArray.Get(19);

            byte[] eGateCtrl_IdlePos_Mode = new byte[1];
            // Two bits: bit 21 is worth 1 and bit 20 is worth 2, so the idle position mode code is
            // 0 to 3.
            BitArray eGateCtrl_IdlePos_ModeEnum = new BitArray(new bool[] { reverseBitArray.Get(21), reverseBitArray.Get(20) });
            eGateCtrl_IdlePos_ModeEnum.CopyTo(eGateCtrl_IdlePos_Mode, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = Extensions.TryParseEnum<EgateIdlePosMode>(eGateCtrl_IdlePos_Mode[0], Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);
            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = reverseBitArray.Get(22);
            // Bits 23 and 24 carry the calibrated state of E-Gate 1 and E-Gate 2.
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = reverseBitArray.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = reverseBitArray.Get(24);

            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = reverseBitArray.Get(25);

            // Vago00 takes bit 26 as-is. Bit 27 is the last one read, so bits 28 to 31 of the
            // required 32 are ignored.
            Ajuste.Config.EGateCtrl_Flags.Vago00 = reverseBitArray.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = reverseBitArray.Get(27);
        }

        /// <summary>
        /// Reads from the start of the buffer in this order: the output function as a ushort, the
        /// output mode as a ushort, then PWMTimeBase as an Int32.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int refIdx = 0;
                // Both enum parses pass the sensor's present value along with the raw ushort. The
                // shared refIdx makes the mode read start after the function.
                outSensor.OutputFunction = Extensions.TryParseEnum<OutSensor.OutputFunctionEnum>(buffer.ToUShort(ref refIdx), outSensor.OutputFunction);
                outSensor.OutputMode = Extensions.TryParseEnum<OutSensor.OutputModeEnum>(buffer.ToUShort(ref refIdx), outSensor.OutputMode);
                // PWMTimeBase keeps the raw Int32, with no scaling.
                outSensor.PWMTimeBase = buffer.ToInt32(ref refIdx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
