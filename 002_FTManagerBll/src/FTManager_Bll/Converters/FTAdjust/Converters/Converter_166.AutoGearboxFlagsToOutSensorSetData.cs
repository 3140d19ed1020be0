/*
 * Decodes packed byte buffers from a device adjustment image into the configuration model held in
 * Ajuste.Config, and into output objects passed in by the caller. Most methods expand the buffer
 * into bits with BitMisc.ToReverseBitArray and check a minimum bit count. They then copy single
 * bits into boolean flags and turn groups of bits into enum values. The configuration and
 * output-sensor readers walk the buffer with a local cursor and read 16-bit and 32-bit numbers.
 * The Ajuste.Config methods each write their own sub-object, and the others write only the object
 * they are handed.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_166 : IConverter
    {
        /// <summary>
        /// Auto Gearbox -> Flags
        /// </summary>
        /// <param name="buffer">Byte Data</param>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            // Every index below refers to the order produced by ToReverseBitArray, so a change to
            // that helper shifts every flag in this method.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Requires at least 16 bits (two bytes) even though only positions 0 to 4 are read. A
            // shorter buffer throws before any field is assigned, so the existing AutoGearboxFlags
            // values are left as they were.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = bits[0];

            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bits[1];

            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bits[2];

            // A one-element array is passed to BitsToInt, so the number handed to TryParseEnum can
            // only come from that single bit.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode =
                BitMisc.BitsToInt(new bool[] { bits[3] }).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();

            // Bits 5 and up of the buffer are not read by this method.
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bits[4];
        }

        /// <summary>
        /// Auto Gearbox -> Out Config
        /// </summary>
        /// <param name="buffer">Byte Data</param>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            // The cursor is passed by reference to each read, so the flag bytes, Frequency and
            // RampTime are taken one after another from offset 0.
            int i = 0;

            // Only the first two bytes are expanded into bits here; the numeric fields that follow
            // are read from the original buffer at the advanced cursor.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref i, 2).ToArray());

            // The check covers only the two-byte slice, so a buffer with fewer than two bytes
            // fails here. A buffer too short for the later numeric reads is not caught by this
            // check.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Only bits 0 and 1 of the flag word are used; bits 2 to 15 are ignored.
            autoGearboxOutConfig.Enabled = bits[0];
            autoGearboxOutConfig.Inverted = bits[1];
            // Frequency is the 16-bit value that comes right after the two flag bytes.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref i);
            // The raw 16-bit value is scaled by 0.001, so a stored 1500 becomes a RampTime of 1.5
            // and a stored 250 becomes 0.25.
            autoGearboxOutConfig.RampTime = (Convert.ToDouble(buffer.ToShort(ref i)) * 0.001);
        }

        /// <summary>
        /// Auto-gearbox -> Out Map
        /// </summary>
        /// <param name="buffer">Byte Data</param>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            // A shared cursor lets each loop pass take the next two bytes of the buffer.
            int i = 0;

            // Each item uses two bytes and there is no length check, so the buffer must hold 2 ×
            // Items.Length bytes. For example, 6 items need 12 bytes, and item x reads bytes 2x
            // and 2x+1.
            for (int x = 0; x < autoGearboxOutMap.Items.Length; x++)
            {
                // Only positions 0 to 7 of each two-byte word are read. If the slice gives fewer
                // than 8 bits, the BitArray indexer throws ArgumentOutOfRangeException partway
                // through the loop, and earlier items have already been updated.
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref i, 2).ToArray());

                // Solenoids 1 to 8 map in order to bit positions 0 to 7 of the item's word.
                autoGearboxOutMap.Items[x].Solenoid_1 = bits[0];
                autoGearboxOutMap.Items[x].Solenoid_2 = bits[1];
                autoGearboxOutMap.Items[x].Solenoid_3 = bits[2];
                autoGearboxOutMap.Items[x].Solenoid_4 = bits[3];
                autoGearboxOutMap.Items[x].Solenoid_5 = bits[4];
                autoGearboxOutMap.Items[x].Solenoid_6 = bits[5];
                autoGearboxOutMap.Items[x].Solenoid_7 = bits[6];
                autoGearboxOutMap.Items[x].Solenoid_8 = bits[7];
            }
        }

        /// <summary>
        /// Auto Gearbox -> Out Transbreak
        /// </summary>
        /// <param name="buffer">Byte Data</param>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int i = 0;

            // Uses the same two-bytes-per-item layout as the out map, applied to the transbrake
            // items, so the buffer must again hold 2 × Items.Length bytes.
            for (int x = 0; x < autoGearboxOutTransb.Items.Length; x++)
            {
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref i, 2).ToArray());

                // Solenoid order matches the out map: solenoid n is bit position n-1.
                autoGearboxOutTransb.Items[x].Solenoid_1 = bits[0];
                autoGearboxOutTransb.Items[x].Solenoid_2 = bits[1];
                autoGearboxOutTransb.Items[x].Solenoid_3 = bits[2];
                autoGearboxOutTransb.Items[x].Solenoid_4 = bits[3];
                autoGearboxOutTransb.Items[x].Solenoid_5 = bits[4];
                autoGearboxOutTransb.Items[x].Solenoid_6 = bits[5];
                autoGearboxOutTransb.Items[x].Solenoid_7 = bits[6];
                autoGearboxOutTransb.Items[x].Solenoid_8 = bits[7];
            }
        }

        /// <summary>
        /// Lockup -> Flags
        /// </summary>
        /// <param name="buffer">Byte Data</param>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Needs 16 bits but reads only positions 0 to 2.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LockupFlags.Enabled = bits[0];

            Ajuste.Config.LockupFlags.OutInverted = bits[1];

            Ajuste.Config.LockupFlags.LockupOnBrake = bits[2];
        }

        /// <summary>
        /// Outflags 5
        /// </summary>
        /// <param name="buffer">Byte Data</param>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The 64-bit minimum guarantees that every position read below, up to bits[63],
            // exists.
            if (bits.Count < 64) // 8 byte * 8 bit
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bits[0];

            // Two-bit field built from bits[2] followed by bits[1], so up to four distinct values
            // reach TryParseEnum. The other two-bit fields in this method list their higher index
            // first in the same way.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode =
                BitMisc.BitsToInt(new bool[] { bits[2], bits[1] }).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();

            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bits[3];

            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bits[4];

            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bits[5];

            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bits[6];

            // Bit 7 is used alone here, so this mode has only two possible encodings.
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode =
                BitMisc.BitsToInt(new bool[] { bits[7] }).TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();

            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bits[8];

            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bits[9];

            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bits[10];

            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bits[11];

            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bits[12];

            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bits[13];

            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bits[14];

            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source =
                BitMisc.BitsToInt(new bool[] { bits[15] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();

            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source =
                BitMisc.BitsToInt(new bool[] { bits[16] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();

            Ajuste.Config.AuxOutFlags5.Eletro1_Source =
                BitMisc.BitsToInt(new bool[] { bits[17] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();

            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 =
                BitMisc.BitsToInt(new bool[] { bits[18] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();

            Ajuste.Config.AuxOutFlags5.AccSource =
                BitMisc.BitsToInt(new bool[] { bits[19] }).TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();

            // The two cut-mode fields use neighbouring bit pairs, 20–21 and 22–23, and share one
            // enum type.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode =
                BitMisc.BitsToInt(new bool[] { bits[21], bits[20] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();

            Ajuste.Config.AuxOutFlags5.GearController_CutMode =
                BitMisc.BitsToInt(new bool[] { bits[23], bits[22] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();

            Ajuste.Config.AuxOutFlags5.TwoStepCutMode =
                BitMisc.BitsToInt(new bool[] { bits[24] }).TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();

            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bits[25];

            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource =
                BitMisc.BitsToInt(new bool[] { bits[26] }).TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();

            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError =
                BitMisc.BitsToInt(new bool[] { bits[27] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();

            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError =
                BitMisc.BitsToInt(new bool[] { bits[28] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();

            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bits[29];

            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bits[30];

            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bits[31];

            // Bits 32 to 34 mirror the Nitro1 flags at 29 to 31 for the second channel.
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bits[32];

            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bits[33];

            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bits[34];

            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc =
                BitMisc.BitsToInt(new bool[] { bits[35] }).TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();

            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bits[36];

            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode =
                BitMisc.BitsToInt(new bool[] { bits[37] }).TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();

            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bits[38];

            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 =
                BitMisc.BitsToInt(new bool[] { bits[40], bits[39] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();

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

            // Two-bit field from positions 55 and 56, passed with the higher index first.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode =
                BitMisc.BitsToInt(new bool[] { bits[56], bits[55] }).TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>();

            Ajuste.Config.AuxOutFlags5.ALS_En = bits[57];

            // Two-bit field from positions 58 and 59.
            Ajuste.Config.AuxOutFlags5.ALS_EnMode =
                BitMisc.BitsToInt(new bool[] { bits[59], bits[58] }).TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>();

            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = bits[60];

            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode =
                BitMisc.BitsToInt(new bool[] { bits[61] }).TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>();

            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = bits[62];

            // Position 63 is the last bit, so this method reads the whole 64-bit buffer.
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode =
                BitMisc.BitsToInt(new bool[] { bits[63] }).TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>();
        }

        /// <summary>
        /// Outflags 6
        /// </summary>
        /// <param name="buffer">Byte Data</param>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Needs 64 bits but reads only positions 0 to 28; the rest are ignored.
            if (bits.Count < 64) // 8 byte * 8 bit
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags6.ALS_OnStart = bits[0];

            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = bits[1];

            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = bits[2];

            // Two-bit field from positions 3 and 4, with the higher index listed first like the
            // other multi-bit fields here.
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode =
                BitMisc.BitsToInt(new bool[] { bits[4], bits[3] }).TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>();

            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode =
                BitMisc.BitsToInt(new bool[] { bits[5] }).TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>();

            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode =
                BitMisc.BitsToInt(new bool[] { bits[7], bits[6] }).TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>();

            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = bits[8];

            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = bits[9];

            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode =
                BitMisc.BitsToInt(new bool[] { bits[10] }).TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>();

            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos =
                BitMisc.BitsToInt(new bool[] { bits[11] }).TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>();

            Ajuste.Config.AuxOutFlags6.Accel_Direction =
                BitMisc.BitsToInt(new bool[] { bits[12] }).TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>();

            Ajuste.Config.AuxOutFlags6.Accel_Signal =
                BitMisc.BitsToInt(new bool[] { bits[13] }).TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>();

            // The front and rear selections are adjacent two-bit fields, 14–15 and 16–17, decoded
            // with the same enum type.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected =
                BitMisc.BitsToInt(new bool[] { bits[15], bits[14] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();

            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected =
                BitMisc.BitsToInt(new bool[] { bits[17], bits[16] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();

            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource =
                BitMisc.BitsToInt(new bool[] { bits[19], bits[18] }).TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();

            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = bits[20];

            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = bits[21];

            // Two-bit field from positions 22 and 23.
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode =
                BitMisc.BitsToInt(new bool[] { bits[23], bits[22] }).TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>();

            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = bits[24];

            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = bits[25];

            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = bits[26];

            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = bits[27];

            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = bits[28];
        }

        /// <summary>
        /// Gearchgmngr -> Flags
        /// </summary>
        /// <param name="buffer">Byte Data</param>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Needs 32 bits although the last position read is 23.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Gearchgmngr_Flags.Enabled = bits[0];

            // Three-bit field from positions 3, 2 and 1 in that order, so up to eight values reach
            // TryParseEnum.
            Ajuste.Config.Gearchgmngr_Flags.Mode =
                BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }).TryParseEnum<GearChangeManagerFlagsType.GearChangeManagerModeEnum>();

            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = bits[4];

            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = bits[5];

            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = bits[6];

            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = bits[7];

            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = bits[8];

            // The upshift and downshift reductions use the same layout shifted by seven positions.
            // For example, the enable flag is at 8 versus 15, and the mode is at 9 versus 16.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode =
                BitMisc.BitsToInt(new bool[] { bits[9] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();

            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = bits[10];

            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode =
                BitMisc.BitsToInt(new bool[] { bits[11] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();

            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = bits[12];

            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = bits[13];

            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = bits[14];

            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = bits[15];

            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode =
                BitMisc.BitsToInt(new bool[] { bits[16] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();

            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = bits[17];

            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode =
                BitMisc.BitsToInt(new bool[] { bits[18] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();

            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = bits[19];

            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = bits[20];

            // This second downshift reduction mode is decoded with PwrRedIgnModeEnum, not
            // PwrRedModeEnum.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode =
                BitMisc.BitsToInt(new bool[] { bits[21] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();

            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = bits[22];

            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = bits[23];
        }

        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            // Unlike the other methods, multi-bit groups here are packed through
            // System.Collections.BitArray.CopyTo instead of BitMisc.BitsToInt.
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EGateCtrl_Flags.Enabled = flags.Get(0);

            // A fresh one-byte buffer is made before each group, so each packed value starts from
            // zero.
            byte[] temp = new byte[1];

            // CopyTo puts element 0 of a BitArray into the lowest bit of the byte, so flags 4, 3,
            // 2 and 1 get weights 1, 2, 4 and 8. For example, only flag 1 set gives 8, and flags 4
            // and 2 set give 5.
            BitArray mode = new BitArray(new bool[] { flags.Get(4), flags.Get(3), flags.Get(2), flags.Get(1) });

            mode.CopyTo(temp, 0);

            // Here, and for OperationType and IdlePos_Mode, the current property value is passed
            // as a second argument to TryParseEnum, which the earlier methods do not do.
            Ajuste.Config.EGateCtrl_Flags.Mode = ((int)temp[0]).TryParseEnum<EGateFlagsType.EgateCtrlModeEnum>(Ajuste.Config.EGateCtrl_Flags.Mode);

            temp = new byte[1];

            // Same packing as Mode for bits 5 to 8: flag 8 has weight 1 and flag 5 has weight 8,
            // giving a range of 0 to 15.
            BitArray operationType = new BitArray(new bool[] { flags.Get(8), flags.Get(7), flags.Get(6), flags.Get(5) });

            operationType.CopyTo(temp, 0);

            Ajuste.Config.EGateCtrl_Flags.OperationType = ((int)temp[0]).TryParseEnum<EGateFlagsType.EgateCtrlOperationType>(Ajuste.Config.EGateCtrl_Flags.OperationType);

            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = flags.Get(9);

            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = flags.Get(10);

            temp = new byte[1];

            // Six bits packed into a value from 0 to 63, with flag 16 weighted 1 up to flag 11
            // weighted 32. For example, flags 11 and 16 set give 33. The number is stored as is,
            // not as an enum.
            BitArray controlReaction = new BitArray(new bool[] { flags.Get(16), flags.Get(15), flags.Get(14), flags.Get(13), flags.Get(12), flags.Get(11) });

            controlReaction.CopyTo(temp, 0);

            Ajuste.Config.EGateCtrl_Flags.ControlReaction = temp[0];

            Ajuste.Config.EGateCtrl_Flags.ALS_En = flags.Get(17);

            Ajuste.Config.EGateCtrl_Flags.OffSet_En = flags.Get(18);

            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = flags.Get(19);

            temp = new byte[1];

            // Two bits give a value from 0 to 3: flag 21 has weight 1 and flag 20 has weight 2, so
            // only flag 20 set gives 2.
            BitArray idlePosMode = new BitArray(new bool[] { flags.Get(21), flags.Get(20) });

            idlePosMode.CopyTo(temp, 0);

            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = ((int)temp[0]).TryParseEnum<EGateFlagsType.EgateIdlePosMode>(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);

            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = flags.Get(22);

            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = flags.Get(23);

            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = flags.Get(24);

            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = flags.Get(25);

            // Positions 27 to 31 of the 32-bit word are not read.
            Ajuste.Config.EGateCtrl_Flags.Vago00 = flags.Get(26);
        }

        /// <summary>
        /// Output Sensor
        /// </summary>
        /// <param name="outSensor">Output Sensor</param>
        /// <param name="name">Nome do parâmetro</param>
        /// <param name="buffer">Byte Data</param>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // The cursor walks a fixed layout: two 16-bit values at offsets 0 and 2, then a
                // 32-bit value at offset 4, so eight bytes in all.
                int i = 0;

                // The unsigned 16-bit value is widened to int before the enum lookup, and the
                // current OutputFunction is passed as the second argument.
                outSensor.OutputFunction =
                    ((int)buffer.ToUShort(ref i)).TryParseEnum<OutSensor.OutputFunctionEnum>(outSensor.OutputFunction);

                outSensor.OutputMode =
                    ((int)buffer.ToUShort(ref i)).TryParseEnum<OutSensor.OutputModeEnum>(outSensor.OutputMode);

                // PWMTimeBase is taken as a 32-bit integer from the bytes after the two 16-bit
                // fields.
                outSensor.PWMTimeBase = buffer.ToInt32(ref i);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
