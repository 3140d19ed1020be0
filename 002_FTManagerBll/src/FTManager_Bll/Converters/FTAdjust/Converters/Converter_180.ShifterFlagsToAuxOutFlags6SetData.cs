/*
 * Decodes packed flag blocks from an adjust-map buffer into the Ajuste.Config model: shifter,
 * automatic gearbox, lockup and auxiliary output flag sets 5 and 6. Each method turns its
 * ByteArray into a bit sequence with BitMisc.ToReverseBitArray and works by bit index. Lone bits
 * go straight to boolean properties. Adjacent bits are combined through BitMisc.BitsToInt and
 * TryParseEnum into enum properties. The fixed-size flag blocks throw InvalidOperationException
 * when too few bits arrive, while the per-item map readers walk the buffer two bytes at a time
 * with a shared cursor. Every method starts reading at the start of the buffer it receives, so
 * each needs a buffer already cut to its own block.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor do Mapa de Adjust, para leitura e gravação.
    /// </summary>
    public partial class Converter_180 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.ShifterFlags from a block of at least 32 bits, reading bits 0 to 19.
        /// The gear-position enables are on bits 2–10, the input inversions on bits 11–15, and two
        /// mode fields sit at either end of that range.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            // Get Buffer
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Limite de Tamanho
            if (flags.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Two-bit mode built from bits 1 and 0, with the higher index passed first. Every
            // multi-bit field in this file follows that order, so any new field should keep it.
            Ajuste.Config.ShifterFlags.ShifterMode_Old =
                BitMisc.BitsToInt(new bool[] { flags.Get(1), flags.Get(0) }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            // Bits 2 to 10 each enable one selector position, in the order P, N, R, D, S, 1, 2, 3,
            // 4.
            Ajuste.Config.ShifterFlags.Pos_P_En = flags.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = flags.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = flags.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = flags.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = flags.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = flags.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = flags.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = flags.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = flags.Get(10);
            // Bits 11 to 15 invert inputs A, B, C, D and the PWM input, in that order.
            Ajuste.Config.ShifterFlags.In_A_Inv = flags.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = flags.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = flags.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = flags.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = flags.Get(15);
            // Four-bit field from bits 19 down to 16, parsed with the same ShifterModeEnum as
            // ShifterMode_Old, so each call sets both properties from their own bit ranges.
            Ajuste.Config.ShifterFlags.ShifterMode =
                BitMisc.BitsToInt(new bool[] {
                    flags.Get(19),
                    flags.Get(18),
                    flags.Get(17),
                    flags.Get(16)
                }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
        }

        /// <summary>
        /// Reads one two-byte word per map item into Ajuste.Config.Shifter_Position_Map, with no
        /// length check. The item count comes from the existing Items array, so the buffer is
        /// expected to hold 2 × Items.Length bytes; for 8 items, that is 16 bytes.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            // Cursor passed by reference to each slice call, which moves it past the bytes it
            // took, so item i reads bytes 2i and 2i+1.
            int pos = 0;

            // Map Items
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // Each word gets its own bit sequence, so bit indexes restart at 0 for every item.
                var flags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, sizeof(short)).ToArray());

                // Bits 0 to 3 of the word map to position sensors A to D, in order.
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = flags[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = flags[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = flags[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = flags[3];
            }
        }

        /// <summary>
        /// Fills Ajuste.Config.AutoGearboxFlags from a block of at least 16 bits, reading bits 0 to
        /// 4.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            // Get Buffer
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Limite de Tamanho
            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = flags[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = flags[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = flags[2];
            // A single bit still goes through BitsToInt, so it can use the same enum parse as the
            // wider fields; this enum can only take the values of one bit.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode =
                BitMisc.BitsToInt(new bool[] { flags[3] }).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = flags[4];
        }

        /// <summary>
        /// Decodes one output's settings into the object the caller passes, not into Ajuste.Config,
        /// so the same routine can fill several outputs. Layout: a two-byte flag word, then a
        /// two-byte frequency, then a two-byte ramp time, six bytes in all. The reads share one
        /// cursor, so their order must match the layout.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            // Cursor starts at 0. After the flag word is sliced it points at byte 2, where
            // Frequency is read, and then at byte 4 for the ramp time.
            int pos = 0;
            // Get Buffer
            var flags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, sizeof(short)).ToArray());

            // Limite de Tamanho
            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 0 and 1 of the flag word; the 16-bit check above applies to that two-byte
            // slice, not to the whole buffer.
            autoGearboxOutConfig.Enabled = flags[0];
            autoGearboxOutConfig.Inverted = flags[1];
            // Frequency is stored as the raw short, without scaling.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref pos);
            // Ramp time is a raw short scaled by 0.001; for example, a raw 1500 becomes 1.5 and a
            // raw 250 becomes 0.25.
            autoGearboxOutConfig.RampTime = (Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001);
        }

        /// <summary>
        /// Solenoid pattern map for the caller-supplied object: one two-byte word per item, bits 0
        /// to 7 setting solenoids 1 to 8. Like the shifter map, it has no length check and expects
        /// 2 × Items.Length bytes.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            // Shared cursor, moved two bytes per item by the slice call in the loop.
            int pos = 0;

            // Map Items
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // Bits restart at index 0 for each item's word.
                var flags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, sizeof(short)).ToArray());

                autoGearboxOutMap.Items[i].Solenoid_1 = flags[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = flags[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = flags[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = flags[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = flags[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = flags[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = flags[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = flags[7];
            }
        }

        /// <summary>
        /// Same two-bytes-per-item layout and solenoid bit order as AutoGearboxOutMap_SetData,
        /// applied to an AutoGearboxOutIntermMap; the parameter name stays autoGearboxOutMap.
        /// </summary>
        private void AutoGearboxOutIntermMap_SetData(AutoGearboxOutIntermMap autoGearboxOutMap, ByteArray buffer)
        {
            int pos = 0;

            // Map Items
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // One word per item, taken at the cursor, which then advances by two bytes.
                var flags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, sizeof(short)).ToArray());

                autoGearboxOutMap.Items[i].Solenoid_1 = flags[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = flags[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = flags[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = flags[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = flags[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = flags[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = flags[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = flags[7];
            }
        }

        /// <summary>
        /// Same layout again for the AutoGearboxOutTransbreak item array: one word per item, bits 0
        /// to 7 for solenoids 1 to 8.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int pos = 0;

            // Map Items
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                // Item i reads bytes 2i and 2i+1 of the buffer.
                var flags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, sizeof(short)).ToArray());

                autoGearboxOutTransb.Items[i].Solenoid_1 = flags[0];
                autoGearboxOutTransb.Items[i].Solenoid_2 = flags[1];
                autoGearboxOutTransb.Items[i].Solenoid_3 = flags[2];
                autoGearboxOutTransb.Items[i].Solenoid_4 = flags[3];
                autoGearboxOutTransb.Items[i].Solenoid_5 = flags[4];
                autoGearboxOutTransb.Items[i].Solenoid_6 = flags[5];
                autoGearboxOutTransb.Items[i].Solenoid_7 = flags[6];
                autoGearboxOutTransb.Items[i].Solenoid_8 = flags[7];
            }
        }

        /// <summary>
        /// Fills Ajuste.Config.LockupFlags from a block of at least 16 bits. Only bits 0 to 2 are
        /// read: enable, output inversion and lockup on brake.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            // Get Buffer
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Limite de Tamanho
            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LockupFlags.Enabled = flags[0];
            Ajuste.Config.LockupFlags.OutInverted = flags[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = flags[2];
        }

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags5 from a block of at least 64 bits, since reads go up to
        /// index 63. It mixes plain booleans, one-bit enums and two-bit enums, each at a fixed
        /// index, so moving any index shifts the meaning of the stored configuration.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            // Get Buffer
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Limite de Tamanho
            if (flags.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = flags[0];
            // Two-bit mode from bits 2 and 1, parsed with the enum from AuxOutFlags2Type, although
            // the property lives in AuxOutFlags5.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = BitMisc.BitsToInt(new bool[] {
                        flags[2],
                        flags[1]
                    }).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = flags[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = flags[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = flags[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = flags[6];
            // One-bit enum on bit 7, placed between boolean bracket and two-step flags.
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode =
                BitMisc.BitsToInt(new bool[] { flags[7] }).TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = flags[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = flags[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = flags[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = flags[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = flags[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = flags[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = flags[14];
            // Bits 15 and 16 use the same TimeBasedRPMSourceEnum, one for the RPM cut source and
            // one for the retard source.
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source =
                BitMisc.BitsToInt(new bool[] { flags[15] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source =
                BitMisc.BitsToInt(new bool[] { flags[16] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            // Bits 17, 18 and 19 are each one-bit enum sources.
            Ajuste.Config.AuxOutFlags5.Eletro1_Source =
                BitMisc.BitsToInt(new bool[] { flags[17] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 =
                BitMisc.BitsToInt(new bool[] { flags[18] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource =
                BitMisc.BitsToInt(new bool[] { flags[19] }).TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();
            // GearChange_CutMode from bits 21 and 20, and GearController_CutMode from bits 23 and
            // 22, share CutModeEnum.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = BitMisc.BitsToInt(new bool[] {
                        flags[21],
                        flags[20]
                    }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = BitMisc.BitsToInt(new bool[] {
                        flags[23],
                        flags[22]
                    }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode =
                BitMisc.BitsToInt(new bool[] { flags[24] }).TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = flags[25];
            // Bits 26 to 28 are one-bit enums for the wheelie pitch source and the error behaviour
            // of height and pitch.
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource =
                BitMisc.BitsToInt(new bool[] { flags[26] }).TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError =
                BitMisc.BitsToInt(new bool[] { flags[27] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError =
                BitMisc.BitsToInt(new bool[] { flags[28] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            // Bits 29 to 31 hold the Nitro1 two-step, three-step and burnout enables; bits 32 to
            // 34 repeat them for Nitro2.
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = flags[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = flags[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = flags[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = flags[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = flags[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = flags[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc =
                BitMisc.BitsToInt(new bool[] { flags[35] }).TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = flags[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode =
                BitMisc.BitsToInt(new bool[] { flags[37] }).TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = flags[38];
            // Two-bit source from bits 40 and 39. It runs after the bit-18 read above, so this
            // value is the one left in the property when the method returns.
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[]
                {
                        flags[40],
                        flags[39]
                }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            // Bits 41 to 49 cover the starter button and its protection conditions: clutch, brake,
            // and shifter in P or N.
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = flags[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = flags[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = flags[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = flags[44];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = flags[45];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = flags[46];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = flags[47];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = flags[48];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = flags[49];
            Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = flags[50];
            Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = flags[51];
            Ajuste.Config.AuxOutFlags5.P2P_En = flags[52];
            Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = flags[53];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = flags[54];
            // Two-bit lambda gear protection mode from bits 56 and 55, following its enable on bit
            // 54.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = BitMisc.BitsToInt(new bool[] {
                        flags[56],
                        flags[55]
                    }).TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>();
            // ALS settings fill bits 57 to 63: enable, a two-bit enable mode from bits 59 and 58,
            // then brake and clutch each as an enable bit followed by a one-bit mode.
            Ajuste.Config.AuxOutFlags5.ALS_En = flags[57];
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = BitMisc.BitsToInt(new bool[] {
                        flags[59],
                        flags[58]
                    }).TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = flags[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode =
                BitMisc.BitsToInt(new bool[] { flags[61] }).TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = flags[62];
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode =
                BitMisc.BitsToInt(new bool[] { flags[63] }).TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>();
        }

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags6 from a block of at least 64 bits. Every index from 0 to
        /// 63 is read here, so the block has no spare bits for new fields.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            // Get Buffer
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Limite de Tamanho
            if (flags.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags6.ALS_OnStart = flags[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = flags[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = flags[2];
            // Two-bit opening mode from bits 4 and 3, after the three ALS booleans on bits 0 to 2.
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = BitMisc.BitsToInt(new bool[] {
                        flags[4],
                        flags[3]
                    }).TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode =
                BitMisc.BitsToInt(new bool[] { flags[5] }).TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>();
            // Two-bit lambda ALS mode from bits 7 and 6.
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = BitMisc.BitsToInt(new bool[] {
                        flags[7],
                        flags[6]
                    }).TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = flags[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = flags[9];
            // Bits 10 to 13 are one-bit enums: ALS button mode, then accelerator ECU position,
            // direction and signal.
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode =
                BitMisc.BitsToInt(new bool[] { flags[10] }).TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos =
                BitMisc.BitsToInt(new bool[] { flags[11] }).TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Direction =
                BitMisc.BitsToInt(new bool[] { flags[12] }).TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Signal =
                BitMisc.BitsToInt(new bool[] { flags[13] }).TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>();
            // Front wheel selection comes from bits 15 and 14, rear from bits 17 and 16; both
            // parse into WheelCanSelectEnum.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = BitMisc.BitsToInt(new bool[] {
                        flags[15],
                        flags[14]
                    }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = BitMisc.BitsToInt(new bool[] {
                        flags[17],
                        flags[16]
                    }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            // Two-bit RPM source for the minimum oil pressure alert, from bits 19 and 18.
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = BitMisc.BitsToInt(new bool[] {
                        flags[19],
                        flags[18]
                    }).TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = flags[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = flags[21];
            // Two-bit compressor mode from bits 23 and 22, placed between its enable on bit 21 and
            // its output inversion on bit 24.
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = BitMisc.BitsToInt(new bool[] {
                        flags[23],
                        flags[22]
                    }).TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>();
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = flags[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = flags[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = flags[26];
            // VVT_Source_Select, and TacoMode and BlipInputMode further down, take the raw bit as
            // a boolean rather than going through an enum parse.
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = flags[27];
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = flags[28];
            Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = flags[29];
            Ajuste.Config.AuxOutFlags6.TacoFunction_En = flags[30];
            // ExtIgn_1_Inv is on bit 31, while ExtIgn_2 to ExtIgn_8 follow on bits 40 to 46, so
            // the inversion bits for the external ignitions are not contiguous.
            Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = flags[31];
            // External control uses bits 32 to 35 for the enable and its RPM, MAP and TPS
            // conditions, and bits 38 and 39 for the ETC and ignition actions.
            Ajuste.Config.AuxOutFlags6.ExtCtrl_En = flags[32];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En = flags[33];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En = flags[34];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En = flags[35];
            Ajuste.Config.AuxOutFlags6.TacoMode = flags[36];
            Ajuste.Config.AuxOutFlags6.BlipInputMode = flags[37];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act = flags[38];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act = flags[39];
            Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv = flags[40];
            Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv = flags[41];
            Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv = flags[42];
            Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv = flags[43];
            Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv = flags[44];
            Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv = flags[45];
            Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv = flags[46];
            Ajuste.Config.AuxOutFlags6.Alert_Out_Inv = flags[47];
            // Bits 48 to 52 set the cylinder retard and enrichment enables, the alert hold, and
            // the after-engine-start enables for Eletro1 and Eletro2.
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN = flags[48];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN = flags[49];
            Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset = flags[50];
            Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En = flags[51];
            Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En = flags[52];
            // Two-bit AC mode from bits 54 and 53.
            Ajuste.Config.AuxOutFlags6.AC_Mode = BitMisc.BitsToInt(new bool[] {
                        flags[54],
                        flags[53]
                    }).TryParseEnum<AuxOutFlags6Type.AC_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.Shift_Out_Inv = flags[55];
            // Two-bit consumption mode from bits 57 and 56, followed by the level mode bit and the
            // reset button inversion on bits 58 and 59.
            Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode = BitMisc.BitsToInt(new bool[] {
                        flags[57],
                        flags[56]
                    }).TryParseEnum<AuxOutFlags6Type.FuelCalc_Cons_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode = flags[58];
            Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv = flags[59];
            // Four-bit mode from the top bits, 63 down to 60, parsed with the enum from
            // AuxOutFlagsType; like ShifterMode, it reads through Get instead of the indexer.
            Ajuste.Config.AuxOutFlags6.Nitro2_Mode = BitMisc.BitsToInt(new bool[] {
                        flags.Get(63),
                        flags.Get(62),
                        flags.Get(61),
                        flags.Get(60)
                    }).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
        }
    }
}
