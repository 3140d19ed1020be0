/*
 * Unpacks packed flag words from a byte buffer into the boolean, enum and small-number properties
 * of five flag groups in Ajuste.Config: AuxOutFlags2, InjLambdaSensorsFlags, WstgtFlags,
 * Wstgt2Flags and AuxOutFlags3. Each method turns the buffer into an indexable bit sequence and
 * throws InvalidOperationException if it is too short. It then writes the group's properties field
 * by field in ascending bit order. Multi-bit fields are rebuilt by listing their bits highest
 * index first. The methods share no state apart from Ajuste.Config, which they overwrite in place.
 */
using FTManager_Bll.Util;
using System;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags2 from a 64-bit flag word in which every position from 0
        /// to 63 goes to some property. Single bits go straight to booleans. Groups of two or three
        /// adjacent bits are packed into a byte and then either parsed into an enum through
        /// TryParseEnum or stored as a plain number.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();
            // The highest index read below is 63, so 64 bits is the minimum. The check runs before
            // any property is written, so a short buffer throws without touching the
            // configuration.
            if (flags.Count < (64))
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 stands alone; bits 1 to 3 form the next field.
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = flags[0];

            {
                var tmpBuffer = new byte[1];
                // new BitArray(bool[]) puts the first element at index 0, and CopyTo packs index 0
                // into the least significant bit of tmpBuffer[0]. Listing bits 3, 2, 1 therefore
                // makes bit 3 the lowest and bit 1 the highest value bit. Example: flags[1] and
                // flags[3] set with flags[2] clear gives 0b101 = 5; flags[1] alone gives 4; the
                // range is 0 to 7.
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(3),
                flags.Get(2),
                flags.Get(1)
            });
                // tmpBuffer is a fresh single zeroed byte, so the bits not supplied by tmpBits
                // stay zero and the value never exceeds the field width.
                tmpBits.CopyTo(tmpBuffer, 0);
                Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            }
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = flags[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = flags[5];

            {
                var tmpBuffer = new byte[1];
                // Two-bit fields use the same packing: bit 7 becomes the low bit and bit 6 the
                // high bit. So flags[6] set with flags[7] clear yields 2, within a range of 0 to
                // 3.
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(7),
                flags.Get(6)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            }
            // Bits 8 to 11 are four independent enable flags for the time-based output, in the
            // order RPM, TPS, DriveShaft, Speed.
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = flags[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = flags[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = flags[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = flags[11];

            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(13),
                flags.Get(12)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                // MapOutputMode takes bit 12 as its high bit and bit 13 as its low bit.
                Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            }

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = flags[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = flags[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = flags[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = flags[17];


            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(19),
                flags.Get(18)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                // NitroSwitchMode takes bit 18 as its high bit and bit 19 as its low bit.
                Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            }
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = flags[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = flags[21];
            // Bits 22 to 29 hold two parallel groups of four flags: the retard stage at 22 to 25
            // and the cut stage at 26 to 29. Both groups use the same order: enable, invert
            // outputs, height, yaw rate.
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = flags[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = flags[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = flags[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = flags[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = flags[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = flags[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = flags[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = flags[29];


            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(31),
                flags.Get(30)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                // Wheelie_Stages_Mode occupies bits 30 (high) and 31 (low).
                Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            }

            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(33),
                flags.Get(32)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                // LambdaClosedLoopOnCutMode occupies bits 32 (high) and 33 (low).
                Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            }

            // A single bit at 34 sits between two-bit fields, so the following field starts at the
            // odd index 35.
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = flags[34];

            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
               {
                flags.Get(36),
                flags.Get(35)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            }

            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(38),
                flags.Get(37)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                // Unlike its neighbours, this field is stored as a raw byte with no enum parsing,
                // so it holds 0 to 3. For example, flags[37] and flags[38] both set give 3.
                Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = tmpBuffer[0];
            }

            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(40),
                flags.Get(39)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                // Bank B uses the same raw two-bit packing as bank A, from bits 39 (high) and 40
                // (low).
                Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = tmpBuffer[0];
            }

            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(42),
                flags.Get(41)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            }

            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = flags.Get(43);

            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(45),
                flags.Get(44)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                // The reset source comes from bits 44 (high) and 45 (low).
                Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            }

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = flags.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = flags.Get(47);

            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(49),
                flags.Get(48)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            }

            // A single bit is cast straight to the enum, skipping TryParseEnum: a clear bit gives
            // the member with value 0 and a set bit gives value 1.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum)(flags.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = flags.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = flags.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = flags.Get(53);

            {
                var tmpBuffer = new byte[1];
                // A three-bit field running from bit 54 (high) to bit 56 (low), giving 0 to 7. For
                // example, only flags[55] set yields 2.
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(56),
                flags.Get(55),
                flags.Get(54)
            });
                tmpBits.CopyTo(tmpBuffer, 0);

                Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            }

            // From bit 57 through 63 every position is a single boolean, which closes the 64-bit
            // word.
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = flags.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = flags.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = flags.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = flags.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = flags.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = flags.Get(62);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = flags.Get(63);
        }


        /// <summary>
        /// Uses a plain BitArray rather than ToReverseBitArray. Index 0 is therefore the least
        /// significant bit of the first byte, and index 8 the least significant bit of the second
        /// byte. For example, a first byte of 0x05 sets cylinders 1 and 3.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            var flags = new System.Collections.BitArray(buffer.ToArray());
            // Each byte gives 8 bits, so this check needs at least 3 bytes.
            if (flags.Count < (24))
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 0 to 15 map to cylinders 1 to 16 in order, each cylinder number being the bit
            // index plus one.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = flags[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = flags[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = flags[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = flags[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = flags[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = flags[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = flags[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = flags[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = flags[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = flags[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = flags[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = flags[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = flags[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = flags[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = flags[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = flags[15];
            // Under BitArray ordering, bits 16 to 18 are the three lowest bits of the third byte.
            // They hold the left bank, right bank and exhaust flags.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = flags[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = flags[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = flags[18];
        }

        /// <summary>
        /// Fills Ajuste.Config.WstgtFlags from a 32-bit flag word. Wstgt2Flags_SetData below uses
        /// the same bit positions and packing and differs only in the group it writes.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();
            // The highest index read is 29, but the check still demands 32 bits before anything is
            // written.
            if (flags.Count < (32))
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = flags.Get(0);

            {
                // Mode is a three-bit field with bit 1 as the high bit and bit 3 as the low bit,
                // giving 0 to 7.
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(3),
                flags.Get(2),
                flags.Get(1)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                Ajuste.Config.WstgtFlags.Mode = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);
            }
            Ajuste.Config.WstgtFlags.MinTPS_En = flags.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = flags.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = flags.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = flags.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = flags.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = flags.Get(9);

            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(11),
                flags.Get(10)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                // SystemPressure, ValveType and ValveSpeed are consecutive two-bit fields at
                // 10–11, 12–13 and 14–15, each with the lower index as the high bit.
                Ajuste.Config.WstgtFlags.SystemPressure = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);
            }

            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
               {
                flags.Get(13),
                flags.Get(12)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                Ajuste.Config.WstgtFlags.ValveType = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);
            }

            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(15),
                flags.Get(14)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                Ajuste.Config.WstgtFlags.ValveSpeed = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
            }

            // After bit 15 the next bit read is 20. ControlType comes from that single bit, cast
            // directly to value 0 or 1.
            Ajuste.Config.WstgtFlags.ControlType = (Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum)(flags.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = flags.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = flags.Get(22);

            {
                var tmpBuffer = new byte[1];
                // Six bits from 23 to 28 are packed with bit 28 as the lowest and bit 23 as the
                // highest value bit, giving 0 to 63, stored as a plain number. For example, only
                // flags[23] set yields 32, and flags[27] plus flags[28] yields 3.
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(28),
                flags.Get(27),
                flags.Get(26),
                flags.Get(25),
                flags.Get(24),
                flags.Get(23)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                Ajuste.Config.WstgtFlags.ControlReaction = tmpBuffer[0];
            }
            // Bit 29 is the last position this method reads.
            Ajuste.Config.WstgtFlags.ALS_En = flags.Get(29);
        }


        /// <summary>
        /// Same layout as WstgtFlags_SetData, written into Ajuste.Config.Wstgt2Flags. It also
        /// requires 32 bits and checks the length before writing anything.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();
            if (flags.Count < (32))
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = flags.Get(0);

            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(3),
                flags.Get(2),
                flags.Get(1)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                Ajuste.Config.Wstgt2Flags.Mode = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.Mode);
            }
            Ajuste.Config.Wstgt2Flags.MinTPS_En = flags.Get(4);
            Ajuste.Config.Wstgt2Flags.MinMAP_En = flags.Get(5);
            Ajuste.Config.Wstgt2Flags.BoostPlus_En = flags.Get(6);
            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = flags.Get(7);
            Ajuste.Config.Wstgt2Flags.InvertOutputs = flags.Get(8);
            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = flags.Get(9);

            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(11),
                flags.Get(10)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                Ajuste.Config.Wstgt2Flags.SystemPressure = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.SystemPressure);
            }

            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(13),
                flags.Get(12)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                Ajuste.Config.Wstgt2Flags.ValveType = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveType);
            }


            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(15),
                flags.Get(14)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                Ajuste.Config.Wstgt2Flags.ValveSpeed = ((int)tmpBuffer[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveSpeed);
            }

            // The cast uses the enum declared under WstgtFlagsType, so both wastegate groups share
            // one ControlType enum.
            Ajuste.Config.Wstgt2Flags.ControlType = (Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum)(flags.Get(20) ? 1 : 0);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = flags.Get(21);
            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = flags.Get(22);

            {
                var tmpBuffer = new byte[1];
                var tmpBits = new System.Collections.BitArray(new[]
                {
                flags.Get(28),
                flags.Get(27),
                flags.Get(26),
                flags.Get(25),
                flags.Get(24),
                flags.Get(23)
            });
                tmpBits.CopyTo(tmpBuffer, 0);
                // Same six-bit packing as the first group: bit 23 is the high bit and bit 28 the
                // low bit, for a range of 0 to 63.
                Ajuste.Config.Wstgt2Flags.ControlReaction = tmpBuffer[0];
            }
            Ajuste.Config.Wstgt2Flags.ALS_En = flags.Get(29);
        }

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags3 from a 64-bit flag word in which every index from 0 to
        /// 63 goes to some property. Multi-bit fields here go through BitMisc.BitsToInt instead of
        /// BitArray and CopyTo. Their bits are still passed highest index first, and the resulting
        /// integer is handed to TryParseEnum.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();
            if (flags.Count < (64))
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = flags[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = flags[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = flags[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = flags[3];

            // The sensor type spans bits 4 to 6, passed in the order 6, 5, 4.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType =
                BitMisc.BitsToInt(new[] {
                    flags.Get(6),
                    flags.Get(5),
                    flags.Get(4),
                })
                .TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);

            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = flags[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = flags[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = flags[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = flags[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = flags[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = flags[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = flags[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = flags[14];

            // Wheelie_CutStages_Mode spans bits 15 and 16, passed as 16 then 15.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode =
                BitMisc.BitsToInt(new[] {
                     flags.Get(16),
                     flags.Get(15),
                })
                .TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);

            Ajuste.Config.AuxOutFlags3.FuelPump_En = flags.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = flags.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = flags.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = flags.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = flags.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = flags.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = flags.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = flags.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = flags.Get(25);

            // Two adjacent two-bit fields: the button mode at 26–27 and the H-bridge mode at
            // 28–29.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode =
                BitMisc.BitsToInt(new[] {
                     flags.Get(27),
                     flags.Get(26),
                })
                .TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);

            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode =
                BitMisc.BitsToInt(new[] {
                     flags.Get(29),
                     flags.Get(28),
                })
                .TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);

            // Bits 30 to 34 hold the line lock flags: enable, burnout, two-step, three-step and
            // pressure control.
            Ajuste.Config.AuxOutFlags3.LineLock_EN = flags.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = flags.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = flags.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = flags.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = flags.Get(34);

            // The two-step CAN source spans bits 35 and 36, passed as 36 then 35.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new[] {
                     flags.Get(36),
                     flags.Get(35),
                })
                .TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);

            Ajuste.Config.AuxOutFlags3.AC_EN = flags.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = flags.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = flags.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = flags.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = flags.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = flags.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = flags.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = flags.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = flags.Get(45);

            // The adjust changer mode spans bits 46–47. It is followed by invert flags for BtnA
            // and Btn1 to Btn5 at bits 48 to 53, then its enable flag at 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new[] {
                     flags.Get(47),
                     flags.Get(46)
                })
                .TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = flags.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = flags.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = flags.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = flags.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = flags.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = flags.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = flags.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = flags.Get(55);

            // The pit limit switch mode spans bits 56 and 57, passed as 57 then 56.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new[] {
                     flags.Get(57),
                     flags.Get(56),
                })
                .TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);

            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = flags.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = flags.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = flags.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = flags.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = flags.Get(62);
            // Bit 63 is the last position, and the 64-bit check at the top ensures it exists.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = flags[63];
        }
    }
}
