/*
 * Unpacks raw configuration bytes into the settings held in Ajuste.Config and into automatic
 * gearbox and output-sensor objects passed in by the caller. Most methods turn their buffer into a
 * BitArray with BitMisc.ToReverseBitArray and throw InvalidOperationException when it holds fewer
 * bits than the block needs. They then copy single bits to boolean properties, and groups of
 * adjacent bits to enum or byte properties. The structured readers walk the buffer with a local
 * refIdx passed by reference, so their reads must stay in the order shown. The methods only assign
 * properties and return nothing.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config.AutoGearboxFlags from one flag word; bit positions below index the
        /// array produced by ToReverseBitArray.
        /// </summary>
        private void AutoGearboxFlags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            System.Collections.BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits are required although only positions 0 to 4 are read. The check
            // runs before any assignment, so a short buffer leaves the flags unchanged.
            if (bitArray.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AutoGearboxFlags.Enabled = bitArray[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bitArray[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bitArray[2];
            // The single bit 3 is wrapped in a one-element array so BitsToInt produces the enum's
            // numeric value from that bit alone.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AutoGearboxFlagsType.Drive1to4ModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[3] }));
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bitArray[4];
        }

        /// <summary>
        /// Reads an output configuration laid out as a two-byte flag word, then a short frequency,
        /// then a short ramp time, into the object passed in.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutConfig autoGearboxOutConfig, FTManager_Bll.Util.ByteArray buffer)
        {
            // The same refIdx goes by reference to every read, so the slice, frequency and ramp
            // time are taken in this sequence and reordering the statements changes which bytes
            // each property gets.
            int refIdx = 0;
            // Only the first two bytes are turned into bits; the later fields are read as numbers
            // from the same buffer.
            System.Collections.BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray());
            // This check covers only the two-byte flag slice; it says nothing about whether the
            // frequency and ramp-time bytes are present.
            if (bitArray.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            autoGearboxOutConfig.Enabled = bitArray[0];
            autoGearboxOutConfig.Inverted = bitArray[1];
            // Frequency is stored as the raw short, with no scaling.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref refIdx);
            // The raw short is multiplied by 0.001, so a stored 1500 becomes a RampTime of 1.5,
            // and a negative short gives a negative time because the value is signed.
            autoGearboxOutConfig.RampTime = System.Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
        }
        
        /// <summary>
        /// Decodes one two-byte word per map item, with no length check. The map object's Items
        /// length, not the buffer, decides how much is read; for example, 8 items consume 16 bytes.
        /// </summary>
        private void AutoGearboxOutMap_SetData(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutMap autoGearboxOutMap, FTManager_Bll.Util.ByteArray buffer)
        {
            int refIdx = 0;
            // Items must already be allocated to its final length before this call, because the
            // loop writes into existing elements.
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // Each pass takes the next two bytes through refIdx, so item i comes from bytes 2i
                // and 2i+1.
                System.Collections.BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(
                    buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray());
                // Bit positions 0 to 7 map to Solenoid_1 to Solenoid_8 in order; positions 8 to 15
                // of each word are ignored.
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
        /// Uses the same per-item layout as AutoGearboxOutMap_SetData, two bytes per item with
        /// solenoids in bits 0 to 7, applied to the transbrake output object; a layout change in
        /// one should be matched in the other.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutTransbreak autoGearboxOutTransb, FTManager_Bll.Util.ByteArray buffer)
        {
            int refIdx = 0;
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                System.Collections.BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(
                    buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray());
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
        /// Fills Ajuste.Config.LockupFlags. It needs 16 bits but reads only positions 0 to 2, and
        /// it writes nothing if the check fails.
        /// </summary>
        private void LockupFlags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            System.Collections.BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.LockupFlags.Enabled = bitArray[0];
            Ajuste.Config.LockupFlags.OutInverted = bitArray[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = bitArray[2];
        }
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags5 from a 64-bit block in which every position from 0 to
        /// 63 is read, so the size check matches the highest index used.
        /// </summary>
        private void AuxOutFlags5_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            System.Collections.BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 64)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bitArray[0];
            // Two-bit fields pass the higher position first, here bit 2 then bit 1. The enum type
            // for this field comes from AuxOutFlags2Type, not AuxOutFlags5Type.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.MapOutputModeEnum>( FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[2], bitArray[1] }));
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bitArray[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bitArray[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bitArray[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bitArray[6];
            // Single-bit enum fields like this one select between the enum's two lowest values
            // through BitsToInt on a one-element array.
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.TwoStepButtonModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[7] }));
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bitArray[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bitArray[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bitArray[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bitArray[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bitArray[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bitArray[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bitArray[14];
            // The cut source (bit 15) and the return source (bit 16) share TimeBasedRPMSourceEnum
            // but are set independently.
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.TimeBasedRPMSourceEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[15] }));
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.TimeBasedRPMSourceEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[16] }));
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.EletroTempSourceEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[17] }));
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.EletroTempSourceEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[18] }));
            Ajuste.Config.AuxOutFlags5.AccSource = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.AccSourceEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[19] }));
            // Gear change cut mode takes bits 21 and 20 and gear controller cut mode takes bits 23
            // and 22, both as CutModeEnum with the higher bit passed first.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.CutModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[21], bitArray[20] }));
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.CutModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[23], bitArray[22] }));
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.TwoStepCutModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[24] }));
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bitArray[25];
            // The wheelie pitch source and the two on-error behaviours (bits 27 and 28) are
            // separate one-bit enums; height and pitch share WheelieOnErrorEnum.
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.WheelieSourceEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[26] }));
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.WheelieOnErrorEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[27] }));
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.WheelieOnErrorEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[28] }));
            // Positions 29 to 34 hold three nitro activation flags per stage, first stage 1 and
            // then stage 2, in the same two-step, three-step, burnout order.
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bitArray[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bitArray[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bitArray[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bitArray[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bitArray[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bitArray[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.GearChangeOutRpmSrcEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[35] }));
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bitArray[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.BracketTimerRunModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[37] }));
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bitArray[38];
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.EletroTempSourceEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[40], bitArray[39] }));
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = bitArray[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = bitArray[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = bitArray[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = bitArray[44];
            // Starter button protection uses five consecutive bits: a master enable at 45 and
            // conditions at 46 to 49.
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = bitArray[45];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = bitArray[46];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = bitArray[47];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = bitArray[48];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = bitArray[49];
            Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = bitArray[50];
            Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = bitArray[51];
            Ajuste.Config.AuxOutFlags5.P2P_En = bitArray[52];
            Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = bitArray[53];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = bitArray[54];
            // Bits 56 and 55 form the two-bit lambda gear protection mode that goes with the
            // enable at bit 54.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.InjLambdaGearProtModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[56], bitArray[55] }));
            Ajuste.Config.AuxOutFlags5.ALS_En = bitArray[57];
            // The ALS block spans bits 57 to 63: enable, a two-bit mode at 59 and 58, then an
            // enable and a one-bit mode each for brake and clutch.
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.ALSEnModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[59], bitArray[58] }));
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = bitArray[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.ALSBrakeModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[61] }));
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = bitArray[62];
            // Bit 63 is the last position of the 64-bit block.
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.ALSClutchModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[63] }));
        }
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags6. It needs 64 bits but reads positions 0 to 28; higher
        /// positions are ignored.
        /// </summary>
        private void AuxOutFlags6_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            System.Collections.BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 64)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags6.ALS_OnStart = bitArray[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = bitArray[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = bitArray[2];
            // The ALS opening mode is the two-bit value from bits 4 and 3, with the higher
            // position passed first as in the other multi-bit fields.
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.ALSOpeninSourceEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[4], bitArray[3] }));
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.ALSCutoffModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[5] }));
            // The lambda ALS mode uses bits 7 and 6, which makes bits 0 to 10 the ALS-related
            // group together with the button settings at 8 to 10.
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.LambdaALSModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[7], bitArray[6] }));
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = bitArray[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = bitArray[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.ALSButtonModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[10] }));
            // Accelerometer placement, direction and signal are three independent one-bit enums at
            // positions 11 to 13.
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.AccelECUPosEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[11] }));
            Ajuste.Config.AuxOutFlags6.Accel_Direction = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.AccelDirectionEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[12] }));
            Ajuste.Config.AuxOutFlags6.Accel_Signal = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.AccelSignalEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[13] }));
            // Front wheel side uses bits 15 and 14 and rear wheel side uses bits 17 and 16, both
            // decoded with WheelCanSelectEnum.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.WheelCanSelectEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[15], bitArray[14] }));
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.WheelCanSelectEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[17], bitArray[16] }));
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[19], bitArray[18] }));
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = bitArray[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = bitArray[21];
            // The air compressor mode is the two-bit value from bits 23 and 22, between its enable
            // at 21 and its output inversion at 24.
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.AirCompressorModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[23], bitArray[22] }));
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = bitArray[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = bitArray[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = bitArray[26];
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = bitArray[27];
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = bitArray[28];
        }
        /// <summary>
        /// Fills Ajuste.Config.Gearchgmngr_Flags. It needs 32 bits but reads positions 0 to 23.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            System.Collections.BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.Gearchgmngr_Flags.Enabled = bitArray[0];
            // Mode is the only three-bit field here, built from bits 3, 2 and 1 in that order.
            Ajuste.Config.Gearchgmngr_Flags.Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType.GearChangeManagerModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[3], bitArray[2], bitArray[1] }));
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = bitArray[4];
            // Upshift settings occupy bits 5 to 11 and downshift settings repeat the same sequence
            // at 12 to 18: auto, output enable, output inversion, power reduction enable, mode,
            // closed loop, ignition mode.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = bitArray[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = bitArray[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = bitArray[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = bitArray[8];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType.PwrRedModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[9] }));
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = bitArray[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType.PwrRedIgnModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[11] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = bitArray[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = bitArray[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = bitArray[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = bitArray[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType.PwrRedModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[16] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = bitArray[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType.PwrRedIgnModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[18] }));
            // Bits 19 to 23 hold downshift-only settings that have no upshift counterpart.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = bitArray[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = bitArray[20];
            // Downshift_PwrRed2_Mode is decoded with PwrRedIgnModeEnum, the same enum as the
            // ignition mode fields, not PwrRedModeEnum.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType.PwrRedIgnModeEnum>(FTManager_Bll.Util.BitMisc.BitsToInt( new bool[] { bitArray[21] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = bitArray[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = bitArray[23];
        }
        /// <summary>
        /// Fills Ajuste.Config.EGateCtrl_Flags from a 32-bit block. Instead of BitsToInt, each
        /// multi-bit field is packed into a single byte with BitArray.CopyTo.
        /// </summary>
        private void EGateCtrl_Flags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            System.Collections.BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EGateCtrl_Flags.Enabled = bitArray.Get(0);
            // One byte suffices for every group in this method because the widest group has six
            // bits.
            byte[] vecByteEgateCtrlMode = new byte[1];
            // A BitArray built from a bool array puts element 0 in the lowest bit of the byte
            // after CopyTo, so bit 4 has weight 1 and bit 1 has weight 8. With only bits 3 and 4
            // set the byte is 3; with only bit 1 set it is 8.
            System.Collections.BitArray buffEgateCtrlMode = new System.Collections.BitArray( new bool[] { bitArray.Get(4), bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) });
            buffEgateCtrlMode.CopyTo(vecByteEgateCtrlMode, 0);
            // The current Mode is passed as the second argument to TryParseEnum, unlike the
            // single-argument calls used in the other methods.
            Ajuste.Config.EGateCtrl_Flags.Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.EGateFlagsType.EgateCtrlModeEnum>(vecByteEgateCtrlMode[0], Ajuste.Config.EGateCtrl_Flags.Mode);
            byte[] vecByteEgateCtrlOpType = new byte[1];
            // Operation type packs bits 8 down to 5 in the same way, so bit 8 has weight 1 and bit
            // 5 has weight 8, giving a value from 0 to 15.
            System.Collections.BitArray buffEgateCtrlOpType = new System.Collections.BitArray( new bool[] { bitArray.Get(8), bitArray.Get(7), bitArray.Get(6), bitArray.Get(5) });
            buffEgateCtrlOpType.CopyTo(vecByteEgateCtrlOpType, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.EGateFlagsType.EgateCtrlOperationType>(vecByteEgateCtrlOpType[0], Ajuste.Config.EGateCtrl_Flags.OperationType);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = bitArray.Get(9);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = bitArray.Get(10);
            byte[] vecByteEgateCtrlReaction = new byte[1];
            // Six bits pack as bit 16 with weight 1 up to bit 11 with weight 32, so the value
            // ranges from 0 to 63; with only bits 11 and 16 set it is 33.
            System.Collections.BitArray buffEgateCtrlReaction = new System.Collections.BitArray( new bool[] { bitArray.Get(16), bitArray.Get(15), bitArray.Get(14), bitArray.Get(13), bitArray.Get(12), bitArray.Get(11) });
            buffEgateCtrlReaction.CopyTo(vecByteEgateCtrlReaction, 0);
            // ControlReaction takes the packed byte directly with no enum conversion, so any value
            // from 0 to 63 is kept.
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = vecByteEgateCtrlReaction[0];
            Ajuste.Config.EGateCtrl_Flags.ALS_En = bitArray.Get(17);
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = bitArray.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = bitArray.Get(19);
            byte[] vecByteEGgateIdlePosMode = new byte[1];
            // The idle position mode packs bit 21 with weight 1 and bit 20 with weight 2, giving a
            // value from 0 to 3.
            System.Collections.BitArray buffEGateIdlePosMode = new System.Collections.BitArray( new bool[] { bitArray.Get(21), bitArray.Get(20) });
            buffEGateIdlePosMode.CopyTo(vecByteEGgateIdlePosMode, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.EGateFlagsType.EgateIdlePosMode>(vecByteEGgateIdlePosMode[0], Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);
            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = bitArray.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = bitArray.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = bitArray.Get(24);
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = bitArray.Get(25);
            // Bit 26 is the last position read; positions 27 to 31 are ignored.
            Ajuste.Config.EGateCtrl_Flags.Vago00 = bitArray.Get(26);
        }
        /// <summary>
        /// Reads an output sensor record: a ushort function, a ushort mode, then a 32-bit PWM time
        /// base, read one after another through refIdx.
        /// </summary>
        private void OutSensorSetData(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name, FTManager_Bll.Util.ByteArray buffer)
        {
            try
            {
                // With two-byte ushorts and a four-byte Int32 the record spans eight bytes, and
                // the sequence of the three reads fixes each field's offset.
                int refIdx = 0;
                // Function and mode each pass the sensor's current value as the second argument to
                // TryParseEnum.
                outSensor.OutputFunction = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor.OutputFunctionEnum>(buffer.ToUShort(ref refIdx), outSensor.OutputFunction);
                outSensor.OutputMode = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor.OutputModeEnum>(buffer.ToUShort(ref refIdx), outSensor.OutputMode);
                // PWMTimeBase is stored as the raw 32-bit integer with no scaling.
                outSensor.PWMTimeBase = buffer.ToInt32(ref refIdx);
            }
            catch (System.Exception ex) { throw ex; }
        }
    }
}
