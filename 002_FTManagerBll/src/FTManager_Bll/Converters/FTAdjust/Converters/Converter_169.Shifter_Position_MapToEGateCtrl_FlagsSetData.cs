/*
 * Unpacks raw configuration buffers into Ajuste.Config settings: Shifter_Position_Map, the
 * AutoGearbox flags and outputs, lockup, AuxOutFlags5 and AuxOutFlags6, the gear-change manager
 * flags and the EGateCtrl flags. Each private method takes a ByteArray and turns it, or a two-byte
 * slice of it, into a bit list with ToReverseBitArray. It then copies single bits into boolean
 * properties and groups of neighbouring bits into enum or byte values. The flag methods and
 * AutoGearboxOutConfig_SetData check the bit count and throw InvalidOperationException before any
 * property is written. The per-item map methods read two-byte slices through a shared cursor.
 * Three methods write into an object the caller passes in, and the rest write into fixed members
 * of Ajuste.Config.
 */
using System;
using System.Collections.Generic;
using FTManager_Bll.Util;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_169 : IConverter
    {
        #region Funcoes de Conversao GetData

        #region Shifter_Position_Map
        /// <summary>
        /// Fills each entry of Ajuste.Config.Shifter_Position_Map from one two-byte slice per item.
        /// The number of items read comes from the map's own Items length, not from the buffer
        /// length. Unlike the flag methods below, nothing here compares the buffer size with the
        /// item count.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            // This read cursor is shared by every loop iteration. It is passed by reference, so
            // each SubArrayFromRefIdx call can move it on to the next item's two bytes.
            int bufferIdx = 0;

            for (int idx = 0; idx < Ajuste.Config.Shifter_Position_Map.Items.Length; idx++)
            {
                // Only the first four bits of each slice are used, one for each of PosSensor_A to
                // PosSensor_D.
                var values = buffer.SubArrayFromRefIdx(ref bufferIdx, 2).ToArray().ToReverseBitArray();

                Ajuste.Config.Shifter_Position_Map.Items[idx].PosSensor_A = values[0];
                Ajuste.Config.Shifter_Position_Map.Items[idx].PosSensor_B = values[1];
                Ajuste.Config.Shifter_Position_Map.Items[idx].PosSensor_C = values[2];
                Ajuste.Config.Shifter_Position_Map.Items[idx].PosSensor_D = values[3];
            }
        }
        #endregion

        #region AutoGearboxFlags
        /// <summary>
        /// Reads the whole buffer as one flag word. It requires at least 16 bits, although only
        /// bits 0 to 4 are assigned.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            var signalGenetatorFlagsArray = buffer.ToArray().ToReverseBitArray();

            // The check runs before any property is written, so a short buffer leaves
            // AutoGearboxFlags unchanged.
            if (signalGenetatorFlagsArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = signalGenetatorFlagsArray[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = signalGenetatorFlagsArray[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = signalGenetatorFlagsArray[2];
            // Wrapping a single bit in BitsToInt gives 0 or 1, which is then converted to
            // Drive1to4ModeEnum.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(new bool[] { signalGenetatorFlagsArray[3] }).TryParseEnum<FlagsType.AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = signalGenetatorFlagsArray[4];
        }
        #endregion

        #region AutoGearboxOutConfig
        /// <summary>
        /// Writes into whichever AutoGearboxOutConfig instance the caller supplies, not into a
        /// fixed Ajuste member. The buffer holds two flag bytes followed by Frequency and RampTime,
        /// each read as a short through the same cursor.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int bufferIdx = 0;

            // The first two bytes are decoded as flags. After this call bufferIdx points past
            // them, ready for the ToShort reads.
            var values = buffer.SubArrayFromRefIdx(ref bufferIdx, 2).ToArray().ToReverseBitArray();
            if (values.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            autoGearboxOutConfig.Enabled = values[0];
            autoGearboxOutConfig.Inverted = values[1];
            // Frequency is stored as the raw short value, with no scaling.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref bufferIdx);
            // RampTime is scaled by 0.001, so a stored 250 becomes 0.25 and a stored 1000 becomes
            // 1.0.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref bufferIdx))*0.001;
        }
        #endregion

        #region AutoGearboxOutMap
        /// <summary>
        /// Uses the same two-bytes-per-item walk as Shifter_Position_Map_SetData, but reads eight
        /// bits per item, one per solenoid. The number of items read is set by
        /// autoGearboxOutMap.Items.Length.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int bufferIdx = 0;

            for (int idx = 0; idx < autoGearboxOutMap.Items.Length; idx++)
            {
                // Bits 0 to 7 of each slice map to Solenoid_1 to Solenoid_8, in order.
                var values = buffer.SubArrayFromRefIdx(ref bufferIdx, 2).ToArray().ToReverseBitArray();

                autoGearboxOutMap.Items[idx].Solenoid_1 = values[0];
                autoGearboxOutMap.Items[idx].Solenoid_2 = values[1];
                autoGearboxOutMap.Items[idx].Solenoid_3 = values[2];
                autoGearboxOutMap.Items[idx].Solenoid_4 = values[3];
                autoGearboxOutMap.Items[idx].Solenoid_5 = values[4];
                autoGearboxOutMap.Items[idx].Solenoid_6 = values[5];
                autoGearboxOutMap.Items[idx].Solenoid_7 = values[6];
                autoGearboxOutMap.Items[idx].Solenoid_8 = values[7];
            }
        }
        #endregion

        #region AutoGearboxOutTransb
        /// <summary>
        /// Decodes exactly like AutoGearboxOutMap_SetData, item by item and bit for bit, but writes
        /// into the AutoGearboxOutTransbreak instance passed in.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int bufferIdx = 0;

            for (int idx = 0; idx < autoGearboxOutTransb.Items.Length ; idx++)
            {
                var values = buffer.SubArrayFromRefIdx(ref bufferIdx, 2).ToArray().ToReverseBitArray();

                autoGearboxOutTransb.Items[idx].Solenoid_1 = values[0];
                autoGearboxOutTransb.Items[idx].Solenoid_2 = values[1];
                autoGearboxOutTransb.Items[idx].Solenoid_3 = values[2];
                autoGearboxOutTransb.Items[idx].Solenoid_4 = values[3];
                autoGearboxOutTransb.Items[idx].Solenoid_5 = values[4];
                autoGearboxOutTransb.Items[idx].Solenoid_6 = values[5];
                autoGearboxOutTransb.Items[idx].Solenoid_7 = values[6];
                autoGearboxOutTransb.Items[idx].Solenoid_8 = values[7];
            }
        }
        #endregion

        #region Lockup
        /// <summary>
        /// Requires at least 16 bits, but uses only bits 0 to 2: Enabled, OutInverted and
        /// LockupOnBrake.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            var lockupFlagsArray = buffer.ToArray().ToReverseBitArray();

            // As in AutoGearboxFlags_SetData, this throws before any write, so LockupFlags keeps
            // its earlier values when the buffer is too short.
            if (lockupFlagsArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LockupFlags.Enabled = lockupFlagsArray[0];
            Ajuste.Config.LockupFlags.OutInverted = lockupFlagsArray[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = lockupFlagsArray[2];
        }

        #endregion Lockup

        #region AuxOutFlags5
        /// <summary>
        /// Decodes a 64-bit flag word in which every index from 0 to 63 is assigned. The count
        /// check therefore matches the highest bit read exactly.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            var auxOutFlagsArray = buffer.ToArray().ToReverseBitArray();

            if (auxOutFlagsArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Local alias, so every assignment below goes to the same Ajuste.Config.AuxOutFlags5
            // object.
            var Config = Ajuste.Config.AuxOutFlags5;

            Config.MapOut_2_En = auxOutFlagsArray[0];
            // Two-bit fields list the higher index first, here bit 2 and then bit 1. Keep that
            // order when adding fields so BitsToInt combines them the same way as the others.
            Config.MapOut_2_Mode = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[2], auxOutFlagsArray[1] }).TryParseEnum<FlagsType.AuxOutFlags2Type.MapOutputModeEnum>();
            Config.MapOut_2_RPM_En = auxOutFlagsArray[3];

            Config.MapOut_2_TPS_En = auxOutFlagsArray[4];
            Config.MapOut_2_InvertOuput = auxOutFlagsArray[5];
            Config.Bracket_Delay2_En = auxOutFlagsArray[6];

            // One-bit enum fields also go through BitsToInt, giving 0 or 1 before the enum
            // conversion.
            Config.TwoStep_ButtonMode = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[7] }).TryParseEnum<FlagsType.AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Config.TwoStep_CutRPM2_En = auxOutFlagsArray[8];
            Config.Bracket_Delay2Override = auxOutFlagsArray[9];

            Config.Bracket_BumpUp_Inv = auxOutFlagsArray[10];
            Config.Bracket_BumpDn_Inv = auxOutFlagsArray[11];
            Config.Bracket_SuperBump_Inv = auxOutFlagsArray[12];

            Config.Bracket_PreLauchOut_Inv = auxOutFlagsArray[13];
            Config.Bracket_Dial_En = auxOutFlagsArray[14];
            Config.TimeBased_RPM_Cut_Source = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[15] }).TryParseEnum<FlagsType.AuxOutFlags5Type.TimeBasedRPMSourceEnum>();

            Config.TimeBased_RPM_Ret_Source = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[16] }).TryParseEnum<FlagsType.AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Config.Eletro1_Source = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[17] }).TryParseEnum<FlagsType.AuxOutFlags5Type.EletroTempSourceEnum>();
            Config.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[18] }).TryParseEnum<FlagsType.AuxOutFlags5Type.EletroTempSourceEnum>();
            Config.AccSource = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[19] }).TryParseEnum<FlagsType.AuxOutFlags5Type.AccSourceEnum>();
            // Bits 20 and 21, and bits 22 and 23, give two separate two-bit values of the same
            // CutModeEnum: one for GearChange and one for GearController.
            Config.GearChange_CutMode = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[21], auxOutFlagsArray[20] }).TryParseEnum<FlagsType.AuxOutFlags5Type.CutModeEnum>();
            Config.GearController_CutMode = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[23], auxOutFlagsArray[22] }).TryParseEnum<FlagsType.AuxOutFlags5Type.CutModeEnum>();
            Config.TwoStepCutMode = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[24] }).TryParseEnum<FlagsType.AuxOutFlags5Type.TwoStepCutModeEnum>();
            Config.LineLock_MultFncBtn_En = auxOutFlagsArray[25];
            Config.Wheelie_PitchSource = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[26] }).TryParseEnum<FlagsType.AuxOutFlags5Type.WheelieSourceEnum>();
            Config.Wheelie_HeightOnError = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[27] }).TryParseEnum<FlagsType.AuxOutFlags5Type.WheelieOnErrorEnum>();
            Config.Wheelie_PitchOnError = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[28] }).TryParseEnum<FlagsType.AuxOutFlags5Type.WheelieOnErrorEnum>();
            
            // Bits 29 to 31 and 32 to 34 repeat the same three flags, TwoStep, ThreeStep and
            // Burnout, first for Nitro1 and then for Nitro2.
            Config.Nitro1_TwoStep_On = auxOutFlagsArray[29];
            Config.Nitro1_ThreeStep_On = auxOutFlagsArray[30];
            Config.Nitro1_Burnout_On = auxOutFlagsArray[31];

            Config.Nitro2_TwoStep_On = auxOutFlagsArray[32];
            Config.Nitro2_ThreeStep_On = auxOutFlagsArray[33];
            Config.Nitro2_Burnout_On = auxOutFlagsArray[34];
            Config.GearChangeOutRpmSrc = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[35] }).TryParseEnum<FlagsType.AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Config.Linelock_TPS_Min_En = auxOutFlagsArray[36];
            Config.Bracket_TimerRunMode = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[37] }).TryParseEnum<FlagsType.AuxOutFlags5Type.BracketTimerRunModeEnum>();
            
            Config.VVTI_AcionarAcimaDeEN = auxOutFlagsArray[38];

            // This assignment replaces the one made from bit 18 earlier. When the method returns,
            // Eletro2_Source_old2 therefore holds the value decoded from bits 39 and 40.
            Config.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[40], auxOutFlagsArray[39] }).TryParseEnum<FlagsType.AuxOutFlags5Type.EletroTempSourceEnum>();

            Config.StarterBtnTimeoutEn = auxOutFlagsArray[41];
            Config.StarterBtnAutoStartEn = auxOutFlagsArray[42];
            Config.LineLock_TwoStepBurnout = auxOutFlagsArray[43];
            Config.GearChangeOut_Out_TPS_MinEn = auxOutFlagsArray[44];
            Config.StarterBtnProtectEn = auxOutFlagsArray[45];
            Config.StarterBtnProtectClutch = auxOutFlagsArray[46];
            Config.StarterBtnProtectBrake = auxOutFlagsArray[47];
            Config.StarterBtnProtectShiftP = auxOutFlagsArray[48];
            Config.StarterBtnProtectShiftN = auxOutFlagsArray[49];
            Config.ETC_EngineOffTimeoutEn = auxOutFlagsArray[50]; 
            Config.Idle_EngineOffTimeoutEn = auxOutFlagsArray[51];
            Config.P2P_En = auxOutFlagsArray[52];
            Config.P2P_Button_Inv = auxOutFlagsArray[53];
            Config.Inj_Lambda_GearProt_En = auxOutFlagsArray[54];
            // Bits 55 and 56 form one two-bit mode, and bit 54 on its own is its enable flag.
            Config.Inj_Lambda_GearProt_Mode = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[56], auxOutFlagsArray[55] }).TryParseEnum<FlagsType.AuxOutFlags5Type.InjLambdaGearProtModeEnum>();

            Config.ALS_En = auxOutFlagsArray[57];
            // The ALS fields fill the top of the word. Bit 57 enables ALS and bits 58 and 59 pick
            // its mode. Bits 60 to 63 pair an enable bit with a one-bit mode, first for the brake
            // and then for the clutch.
            Config.ALS_EnMode = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[59], auxOutFlagsArray[58] }).TryParseEnum<FlagsType.AuxOutFlags5Type.ALSEnModeEnum>();
            Config.ALS_BrakeEn = auxOutFlagsArray[60];
            Config.ALS_BrakeMode = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[61] }).TryParseEnum<FlagsType.AuxOutFlags5Type.ALSBrakeModeEnum>();
            Config.ALS_ClutchEn = auxOutFlagsArray[62];
            Config.ALS_ClutchMode = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[63] }).TryParseEnum<FlagsType.AuxOutFlags5Type.ALSClutchModeEnum>();
        }
        #endregion

        #region AuxOutFlags6
        /// <summary>
        /// Uses the same 64-bit length check as AuxOutFlags5, but only bits 0 to 46 are assigned
        /// here.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            var auxOutFlagsArray = buffer.ToArray().ToReverseBitArray();

            // Throws before the alias is taken or any property is written.
            if (auxOutFlagsArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var Config = Ajuste.Config.AuxOutFlags6;

            Config.ALS_OnStart = auxOutFlagsArray[0];
            Config.ALS_Ign_Timing_En = auxOutFlagsArray[1];
            Config.ALS_Ign_Cut_En = auxOutFlagsArray[2];
            // The two-bit ALS opening mode comes from bits 3 and 4, with the higher index listed
            // first.
            Config.ALS_Opening_Mode = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[4], auxOutFlagsArray[3] }).TryParseEnum<FlagsType.AuxOutFlags6Type.ALSOpeninSourceEnum>();

            Config.ALS_Cutoff_Mode = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[5] }).TryParseEnum<FlagsType.AuxOutFlags6Type.ALSCutoffModeEnum>();
            Config.Lambda_ALS_Mode = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[7], auxOutFlagsArray[6] }).TryParseEnum<FlagsType.AuxOutFlags6Type.LambdaALSModeEnum>();
            Config.ALS_Button_Inv = auxOutFlagsArray[8];
            Config.ALS_AuxOut_Inv = auxOutFlagsArray[9];
            Config.ALS_Button_Mode = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[10] }).TryParseEnum<FlagsType.AuxOutFlags6Type.ALSButtonModeEnum>();

            Config.Accel_ECU_Pos = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[11] }).TryParseEnum<FlagsType.AuxOutFlags6Type.AccelECUPosEnum>();
            Config.Accel_Direction = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[12] }).TryParseEnum<FlagsType.AuxOutFlags6Type.AccelDirectionEnum>();
            Config.Accel_Signal = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[13] }).TryParseEnum<FlagsType.AuxOutFlags6Type.AccelSignalEnum>();

            // The front and rear wheel selections each take two bits and share WheelCanSelectEnum.
            Config.FrontWheelSideSelected = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[15], auxOutFlagsArray[14] }).TryParseEnum<FlagsType.AuxOutFlags6Type.WheelCanSelectEnum>();
            Config.RearWheelSideSelected = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[17], auxOutFlagsArray[16] }).TryParseEnum<FlagsType.AuxOutFlags6Type.WheelCanSelectEnum>();
            
            Config.AlertMinOilPressRpmSource = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[19], auxOutFlagsArray[18] }).TryParseEnum<FlagsType.AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();

            Config.Interlock_Button_Inv = auxOutFlagsArray[20];
            Config.AirCompressor_EN = auxOutFlagsArray[21];
            Config.AirCompressor_Mode = BitMisc.BitsToInt(new bool[] { auxOutFlagsArray[23], auxOutFlagsArray[22] }).TryParseEnum<FlagsType.AuxOutFlags6Type.AirCompressorModeEnum>();
            Config.AirCompressor_Out_Inv = auxOutFlagsArray[24];
            Config.P2P_Timeout_EN = auxOutFlagsArray[25];
            Config.VVT_Independent_Source_En = auxOutFlagsArray[26];
            // VVT_Source_Select, like TacoMode and BlipInputMode further down, is copied as a raw
            // bit and not converted to an enum.
            Config.VVT_Source_Select = auxOutFlagsArray[27];
            Config.DynamicGapTreshold = auxOutFlagsArray[28];
            Config.StepMotorOffOnTarget_En = auxOutFlagsArray[29];
            Config.TacoFunction_En = auxOutFlagsArray[30];
            Config.ExtIgn_1_Inv = auxOutFlagsArray[31];

            // Bits 32 to 39 hold the ExtCtrl enables and actions, with TacoMode and BlipInputMode
            // placed between them.
            Config.ExtCtrl_En = auxOutFlagsArray[32];
            Config.ExtCtrl_RPM_En = auxOutFlagsArray[33];
            Config.ExtCtrl_MAP_En = auxOutFlagsArray[34];
            Config.ExtCtrl_TPS_En = auxOutFlagsArray[35];
            Config.TacoMode = auxOutFlagsArray[36];
            Config.BlipInputMode = auxOutFlagsArray[37];
            Config.ExtCtrl_ETC_Act = auxOutFlagsArray[38];
            Config.ExtCtrl_IGN_Act = auxOutFlagsArray[39];

            // ExtIgn_1_Inv is at bit 31, while ExtIgn_2_Inv to ExtIgn_8_Inv occupy bits 40 to 46,
            // so the inversion flags are not contiguous.
            Config.ExtIgn_2_Inv = auxOutFlagsArray[40];
            Config.ExtIgn_3_Inv = auxOutFlagsArray[41];
            Config.ExtIgn_4_Inv = auxOutFlagsArray[42];
            Config.ExtIgn_5_Inv = auxOutFlagsArray[43];
            Config.ExtIgn_6_Inv = auxOutFlagsArray[44];
            Config.ExtIgn_7_Inv = auxOutFlagsArray[45];
            Config.ExtIgn_8_Inv = auxOutFlagsArray[46];
        }
        #endregion

        #region GearchgmngrFlags
        /// <summary>
        /// Requires 32 bits but assigns only bits 0 to 23.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            var gearchgmngrFlagsArray = buffer.ToArray().ToReverseBitArray();

            if (gearchgmngrFlagsArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var Config = Ajuste.Config.Gearchgmngr_Flags;

            Config.Enabled = gearchgmngrFlagsArray[0];
            // The only three-bit field decoded through BitsToInt in this file. Bits 3, 2 and 1 are
            // passed in that order, which allows up to eight Mode values.
            Config.Mode =
                            BitMisc.BitsToInt(new bool[] { gearchgmngrFlagsArray[3],
                                              gearchgmngrFlagsArray[2],
                                              gearchgmngrFlagsArray[1] }).TryParseEnum<FlagsType.GearChangeManagerFlagsType.GearChangeManagerModeEnum>();
            Config.LockTime_EN = gearchgmngrFlagsArray[4];
            Config.Upshift_Auto_En = gearchgmngrFlagsArray[5];
            Config.Upshift_Out_En = gearchgmngrFlagsArray[6];
            Config.Upshift_Out_Inv = gearchgmngrFlagsArray[7];
            Config.Upshift_PwrRed_En = gearchgmngrFlagsArray[8];
            // The upshift power-reduction block (bits 8 to 11) is repeated for downshift seven
            // bits later (bits 15 to 18). Each block holds an enable, a mode, a closed-loop enable
            // and an ignition mode.
            Config.Upshift_PwrRed_Mode =
                                            BitMisc.BitsToInt(new bool[] { gearchgmngrFlagsArray[9] }).TryParseEnum<FlagsType.GearChangeManagerFlagsType.PwrRedModeEnum>();
            Config.Upshift_PwrRed_CL_En = gearchgmngrFlagsArray[10];
            Config.Upshift_PwrRed_Ign_Mode =
                                                BitMisc.BitsToInt(new bool[] { gearchgmngrFlagsArray[11] }).TryParseEnum<FlagsType.GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Config.Downshift_Auto_En = gearchgmngrFlagsArray[12];
            Config.Downshift_Out_En = gearchgmngrFlagsArray[13];
            Config.Downshift_Out_Inv = gearchgmngrFlagsArray[14];
            Config.Downshift_PwrRed_En = gearchgmngrFlagsArray[15];
            Config.Downshift_PwrRed_Mode =
                                                BitMisc.BitsToInt(new bool[] { gearchgmngrFlagsArray[16] }).TryParseEnum<FlagsType.GearChangeManagerFlagsType.PwrRedModeEnum>();
            Config.Downshift_PwrRed_CL_En = gearchgmngrFlagsArray[17];

            Config.Downshift_PwrRed_Ign_Mode =
                                                BitMisc.BitsToInt(new bool[] { gearchgmngrFlagsArray[18] }).TryParseEnum<FlagsType.GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Config.Downshift_ETC_En = gearchgmngrFlagsArray[19];
            // Bit 20 enables the second downshift power reduction, and bit 21 selects its mode.
            Config.Downshift_PwrRed2_En = gearchgmngrFlagsArray[20];

            Config.Downshift_PwrRed2_Mode =
                                                BitMisc.BitsToInt(new bool[] { gearchgmngrFlagsArray[21] }).TryParseEnum<FlagsType.GearChangeManagerFlagsType.PwrRedIgnModeEnum>();

            Config.Downshift_Schedule_En = gearchgmngrFlagsArray[22];
            Config.Downshift_Schedule_UpCancel = gearchgmngrFlagsArray[23];
        }
        #endregion

        #region EGateCtrl_Flags
        /// <summary>
        /// Unlike the other flag methods, the multi-bit fields here are packed with
        /// System.Collections.BitArray and copied into a byte, not combined through BitsToInt. The
        /// method requires 32 bits and reads bits 0 to 28.
        /// </summary>
        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            var egateFlagsArray = buffer.ToArray().ToReverseBitArray();

            if (egateFlagsArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var Config = Ajuste.Config.EGateCtrl_Flags;

            Config.Enabled = egateFlagsArray.Get(0);

            byte[] byteEGateCtrlMode = new byte[1];
            
            // BitArray.CopyTo puts element 0 into the lowest bit of the byte. Bit 4 is therefore
            // worth 1 and bit 1 is worth 8. With only bits 1 and 3 set the byte is 8 + 2 = 10, and
            // the range is 0 to 15.
            var egateFlagsArray2 = new System.Collections.BitArray(
                new bool[] { egateFlagsArray.Get(4), egateFlagsArray.Get(3), egateFlagsArray.Get(2), egateFlagsArray.Get(1) });

            egateFlagsArray2.CopyTo(byteEGateCtrlMode, 0);

            // Unlike the BitsToInt fields, the current Mode is passed to TryParseEnum as a second
            // argument.
            Config.Mode = ((int)byteEGateCtrlMode[0]).TryParseEnum<FlagsType.EGateFlagsType.EgateCtrlModeEnum>(Config.Mode);
            
            byte[] byteOperationType = new byte[1];
            
            // OperationType is packed the same way from bits 5 to 8, with bit 8 lowest. Bits 5 and
            // 8 set give 8 + 1 = 9.
            var egateFlagsArray3 = new System.Collections.BitArray(
                new bool[] { egateFlagsArray.Get(8), egateFlagsArray.Get(7), egateFlagsArray.Get(6), egateFlagsArray.Get(5) });

            egateFlagsArray3.CopyTo(byteOperationType, 0);

            Config.OperationType = ((int)byteOperationType[0]).TryParseEnum<FlagsType.EGateFlagsType.EgateCtrlOperationType>(Config.OperationType);
            
            Config.BoostPlus_En = egateFlagsArray.Get(9);
            Config.BoostPlus_BtnAct_12V = egateFlagsArray.Get(10);

            byte[] byteControlReaction = new byte[1];
            
            // Six bits, 11 to 16, are packed with bit 16 lowest and bit 11 worth 32. Bits 11 and
            // 16 set give 33, and the range is 0 to 63.
            var egateFlagsArray4 = new System.Collections.BitArray(
                new bool[] { egateFlagsArray.Get(16), egateFlagsArray.Get(15), egateFlagsArray.Get(14), egateFlagsArray.Get(13), egateFlagsArray.Get(12), egateFlagsArray.Get(11) });

            egateFlagsArray4.CopyTo(byteControlReaction, 0);

            // ControlReaction keeps the packed byte as a number, with no enum conversion.
            Config.ControlReaction = byteControlReaction[0];

            Config.ALS_En = egateFlagsArray.Get(17);
            Config.OffSet_En = egateFlagsArray.Get(18);
            Config.IdlePos_En = egateFlagsArray.Get(19);

            byte[] byteIdlePosMode = new byte[1];

            // Two bits are packed with bit 21 lowest and bit 20 worth 2, so the IdlePos_Mode input
            // ranges from 0 to 3.
            var egateFlagsArray5 = new System.Collections.BitArray(
                new bool[] { egateFlagsArray.Get(21), egateFlagsArray.Get(20) });

            egateFlagsArray5.CopyTo(byteIdlePosMode, 0);

            // As with Mode and OperationType, the current IdlePos_Mode is passed along as the
            // second argument.
            Config.IdlePos_Mode = ((int)byteIdlePosMode[0]).TryParseEnum<FlagsType.EGateFlagsType.EgateIdlePosMode>(Config.IdlePos_Mode);
            
            Config.Map_PosCtrl = egateFlagsArray.Get(22);

            // Bits 23 to 28 are read as single flags.
            Config.EGate1_Calibrated = egateFlagsArray.Get(23);
            Config.EGate2_Calibrated = egateFlagsArray.Get(24);
            Config.IntegralWindUp_En = egateFlagsArray.Get(25);
            Config.Vago00 = egateFlagsArray.Get(26);
            Config.PosProtect_Off = egateFlagsArray.Get(27);

            Config.EGatePreLoadClosed_En = egateFlagsArray.Get(28);
        }
        #endregion

        #endregion Funcoes de Conversao

    }
}
