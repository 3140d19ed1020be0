/*
 * Decodes raw byte buffers into gearbox, shifter, lockup and auxiliary-output settings. Each
 * method turns its ByteArray into bits with ToReverseBitArray, then copies single bits into
 * boolean fields or turns small groups of bits into enum values with BitMisc.BitsToInt and
 * TryParseEnum. The flag methods write into sections of the shared Ajuste.Config. The
 * AutoGearboxOut methods write into whatever object the caller passes, so one decoder can serve
 * several instances. The map methods walk the buffer in two-byte steps with a running index that
 * is passed by ref, and fill one item per step.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTManager_Bll.FTAdjust;
    using FTManager_Bll.FTAdjust.Configuration;
    using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
    using FTManager_Bll.FTAdjust.Configuration.FlagsType;
    using FTManager_Bll.Util;

    public partial class Converter_177 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.ShifterFlags from a single flag word. The length check demands 32
        /// bits even though only bits 0 to 15 are read, so a buffer that yields fewer than 32 bits
        /// is rejected.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            // The check runs before any assignment, so a rejected buffer leaves ShifterFlags
            // exactly as it was.
            if (bits.Count < 32)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // The two-bit shifter mode passes bit 1 before bit 0 to BitsToInt, and every multi-bit
            // field in this class lists its higher index first. Two bits allow four raw
            // combinations for TryParseEnum to map.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(new[] { bits.Get(1), bits.Get(0) })
                .TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            // Bits 2 to 10 each enable one lever position, in the order P, N, R, D, S, 1, 2, 3, 4.
            Ajuste.Config.ShifterFlags.Pos_P_En = bits.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = bits.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = bits.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = bits.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = bits.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = bits.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = bits.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = bits.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = bits.Get(10);
            // Bits 11 to 15 invert the four sensor inputs A to D and the PWM input.
            Ajuste.Config.ShifterFlags.In_A_Inv = bits.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bits.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bits.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bits.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bits.Get(15);
        }

        /// <summary>
        /// Fills every entry of Shifter_Position_Map.Items, one two-byte record per entry, in array
        /// order. The number of records read comes from the length of the existing Items array, not
        /// from the buffer.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            // idx is the read position shared by the loop. SubArrayFromRefIdx takes it by ref and
            // moves it forward, so each pass reads the next two bytes.
            int idx = 0;

            for (int j = 0; j < Ajuste.Config.Shifter_Position_Map.Items.Length; j++)
            {
                // Only bits 0 to 3 of each two-byte record are used. They set which of the sensors
                // A to D are active for that position.
                var bits = buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().ToReverseBitArray();
                Ajuste.Config.Shifter_Position_Map.Items[j].PosSensor_A = bits[0];
                Ajuste.Config.Shifter_Position_Map.Items[j].PosSensor_B = bits[1];
                Ajuste.Config.Shifter_Position_Map.Items[j].PosSensor_C = bits[2];
                Ajuste.Config.Shifter_Position_Map.Items[j].PosSensor_D = bits[3];
            }
        }

        /// <summary>
        /// Fills Ajuste.Config.AutoGearboxFlags. At least 16 bits are required, although only bits
        /// 0 to 4 are read.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = bits[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bits[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bits[2];
            // Drive1to4_Mode comes from the single bit 3, so it has only two raw values, 0 or 1,
            // before TryParseEnum maps it.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(new[] { bits[3] }).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bits[4];
        }

        /// <summary>
        /// Decodes one output channel into the object passed in. The layout is a two-byte flag
        /// word, then Frequency, then RampTime, read in that order with the same running index.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int idx = 0;

            // Only the first two bytes are turned into bits here. Bits 0 and 1 hold Enabled and
            // Inverted.
            var bits = buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().ToReverseBitArray();

            // This check sees only the two bytes taken above, not the whole buffer, so it does not
            // validate the bytes that Frequency and RampTime are read from.
            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            autoGearboxOutConfig.Enabled = bits[0];
            autoGearboxOutConfig.Inverted = bits[1];
            // ToShort reads at idx and takes it by ref, so Frequency is read from the bytes that
            // follow the two-byte flag word, and RampTime from the bytes after that.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref idx);
            // RampTime is stored raw in thousandths and scaled here. For example, a raw value of
            // 1500 becomes 1.5, and 250 becomes 0.25.
            autoGearboxOutConfig.RampTime = System.Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
        }

        /// <summary>
        /// For each entry of the passed map, reads a two-byte record and copies bits 0 to 7 into
        /// Solenoid_1 to Solenoid_8. The map's existing Items length decides how many records are
        /// consumed.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int idx = 0;

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // Each record is two bytes wide, but only its first eight bits are read. The
                // remaining bits of each record are skipped along with it.
                var bits = buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().ToReverseBitArray();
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
        /// Uses the same two-byte-per-entry solenoid layout as AutoGearboxOut_SetData, but fills an
        /// AutoGearboxOutIntermMap. Its parameter keeps the name autoGearboxOutMap.
        /// </summary>
        private void AutoGearboxOutIntermMap_SetData(AutoGearboxOutIntermMap autoGearboxOutMap, ByteArray buffer)
        {
            int idx = 0;

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var bits = buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().ToReverseBitArray();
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
        /// Uses the same solenoid record layout again, for the AutoGearboxOutTransbreak table. The
        /// entry count comes from that object's Items array.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int idx = 0;

            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var bits = buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().ToReverseBitArray();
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
        /// Fills Ajuste.Config.LockupFlags from bits 0 to 2. A buffer that yields fewer than 16
        /// bits throws before anything is written.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LockupFlags.Enabled = bits[0];
            Ajuste.Config.LockupFlags.OutInverted = bits[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = bits[2];
        }

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags5 from a 64-bit flag word. Every bit index from 0 to 63
        /// is read by some field, so the length check guards the highest index used.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 64)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bits[0];
            // Bits 1 and 2 together select the mode, with bit 2 passed first. Bit 0 is the
            // separate enable flag.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = BitMisc.BitsToInt(new[] { bits[2], bits[1] }).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bits[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bits[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bits[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bits[6];
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = BitMisc.BitsToInt(new[] { bits[7] }).TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bits[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bits[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bits[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bits[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bits[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bits[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bits[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = BitMisc.BitsToInt(new[] { bits[15] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = BitMisc.BitsToInt(new[] { bits[16] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = BitMisc.BitsToInt(new[] { bits[17] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new[] { bits[18] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = BitMisc.BitsToInt(new[] { bits[19] }).TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();
            // GearChange_CutMode and GearController_CutMode both use CutModeEnum, each from its
            // own pair of bits: 20–21 and 22–23.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = BitMisc.BitsToInt(new[] { bits[21], bits[20] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = BitMisc.BitsToInt(new[] { bits[23], bits[22] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = BitMisc.BitsToInt(new[] { bits[24] }).TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bits[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = BitMisc.BitsToInt(new[] { bits[26] }).TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = BitMisc.BitsToInt(new[] { bits[27] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = BitMisc.BitsToInt(new[] { bits[28] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            // Bits 29 to 34 are grouped as two sets of three, TwoStep, ThreeStep and Burnout, one
            // set for each nitro stage.
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bits[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bits[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bits[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bits[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bits[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bits[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = BitMisc.BitsToInt(new[] { bits[35] }).TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bits[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = BitMisc.BitsToInt(new[] { bits[37] }).TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bits[38];
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new[] { bits[40], bits[39] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = bits[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = bits[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = bits[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = bits[44];
            // Bits 45 to 49 form the starter-button protection group. Bit 45 enables it, and bits
            // 46 to 49 each add a condition: clutch, brake, shifter in P, shifter in N.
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
            // This mode and the ALS_EnMode below each take two bits, passed in descending order:
            // 56, 55 and then 59, 58.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = BitMisc.BitsToInt(new[] { bits[56], bits[55] }).TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_En = bits[57];
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = BitMisc.BitsToInt(new[] { bits[59], bits[58] }).TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = bits[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = BitMisc.BitsToInt(new[] { bits[61] }).TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = bits[62];
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = BitMisc.BitsToInt(new[] { bits[63] }).TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>();
        }

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags6 from a 64-bit flag word, using every bit index from 0
        /// to 63. It throws before writing anything if fewer than 64 bits are available.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 64)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags6.ALS_OnStart = bits[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = bits[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = bits[2];
            // Two-bit fields here pass their higher bit first. For example, ALS_Opening_Mode takes
            // bit 4, then bit 3.
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = BitMisc.BitsToInt(new[] { bits[4], bits[3] }).TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = BitMisc.BitsToInt(new[] { bits[5] }).TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>();
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = BitMisc.BitsToInt(new[] { bits[7], bits[6] }).TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = bits[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = bits[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = BitMisc.BitsToInt(new[] { bits[10] }).TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = BitMisc.BitsToInt(new[] { bits[11] }).TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Direction = BitMisc.BitsToInt(new[] { bits[12] }).TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Signal = BitMisc.BitsToInt(new[] { bits[13] }).TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>();
            // The front and rear wheel selections use the same WheelCanSelectEnum, from bits 14–15
            // and 16–17.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = BitMisc.BitsToInt(new[] { bits[15], bits[14] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = BitMisc.BitsToInt(new[] { bits[17], bits[16] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = BitMisc.BitsToInt(new[] { bits[19], bits[18] }).TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = bits[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = bits[21];
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = BitMisc.BitsToInt(new[] { bits[23], bits[22] }).TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>();
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = bits[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = bits[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = bits[26];
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = bits[27];
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = bits[28];
            Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = bits[29];
            Ajuste.Config.AuxOutFlags6.TacoFunction_En = bits[30];
            // The inversion flag for external ignition 1 sits at bit 31. Those for external
            // ignition 2 to 8 are at bits 40 to 46, so the group is not contiguous.
            Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = bits[31];
            // Bit 32 is the master enable for ExtCtrl, and bits 33 to 35 enable its RPM, MAP and
            // TPS inputs.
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
            Ajuste.Config.AuxOutFlags6.Alert_Out_Inv = bits[47];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN = bits[48];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN = bits[49];
            Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset = bits[50];
            Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En = bits[51];
            Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En = bits[52];
            // AC_Mode takes bits 54 and 53. The fuel-consumption mode below uses the same
            // descending pairing with bits 57 and 56.
            Ajuste.Config.AuxOutFlags6.AC_Mode = BitMisc.BitsToInt(new[] { bits[54], bits[53] }).TryParseEnum<AuxOutFlags6Type.AC_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.Shift_Out_Inv = bits[55];
            Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode = BitMisc.BitsToInt(new[] { bits[57], bits[56] }).TryParseEnum<AuxOutFlags6Type.FuelCalc_Cons_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode = bits[58];
            Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv = bits[59];
            // Nitro2_Mode is the only four-bit field. It takes bits 63 down to 60, allowing 16 raw
            // combinations, and is mapped with an enum from AuxOutFlagsType rather than
            // AuxOutFlags6Type.
            Ajuste.Config.AuxOutFlags6.Nitro2_Mode = BitMisc.BitsToInt(new[] { bits.Get(63), bits.Get(62), bits.Get(61), bits.Get(60) }).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
        }
    }
}
