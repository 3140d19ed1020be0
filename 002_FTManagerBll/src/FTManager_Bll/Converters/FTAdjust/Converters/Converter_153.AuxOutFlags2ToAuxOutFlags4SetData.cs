/*
 * Decodes packed flag words from a byte buffer into the boolean, enum and small-integer properties
 * of Ajuste.Config, with one method per flag group: AuxOutFlags2, InjLambdaSensorsFlags,
 * WstgtFlags, AuxOutFlags3 and AuxOutFlags4. Each method turns the ByteArray into a BitArray and
 * throws InvalidOperationException when it holds too few bits. It then reads bits by fixed index:
 * single bits go straight to booleans, and runs of two, three or six bits are packed into a small
 * integer that is either stored raw or converted to an enum. All but the injector-lambda method
 * build their bits through BitMisc.ToReverseBitArray, so their indexes follow that helper's order.
 * Each method writes only its own group within Ajuste.Config, so the methods can run in any order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_153 : IConverter
    {

        /// <summary>
        /// Unpacks the 64-bit AuxOutFlags2 word. Every index from 0 to 63 is read exactly once,
        /// most as single booleans and the rest as two- or three-bit fields, so moving one field
        /// shifts no other.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Indexes below refer to the order of the array returned by BitMisc.ToReverseBitArray,
            // not directly to the raw byte layout of the buffer.
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check runs before any property is assigned, so a short buffer throws and leaves
            // AuxOutFlags2 unchanged; bits past index 63 are ignored.
            if (flags.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = flags[0];

            {
                // Three-bit field from indexes 1 to 3. The bools are listed highest index first,
                // and BitArray.CopyTo writes element 0 into the lowest bit of the byte, so
                // flags[3] becomes bit 0 and flags[1] becomes bit 2. Example: flags[1]=true,
                // flags[2]=false, flags[3]=true gives {true,false,true}, which is 0b101 = 5;
                // results range from 0 to 7.
                byte[] value = new byte[1];
                BitArray auxLambdaType = new BitArray(new bool[] { flags.Get(3), flags.Get(2), flags.Get(1) });
                auxLambdaType.CopyTo(value, 0);

                // The decoded byte and the property's current value are both passed to
                // Extensions.TryParseEnum, and its result replaces the property.
                Ajuste.Config.AuxOutFlags2.AuxLambdaType = Extensions.TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>(value[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            }

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = flags[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = flags[5];

            {
                byte[] value = new byte[1];
                // Two-bit field with the same ordering: flags[7] is the low bit and flags[6] the
                // high bit, so flags[6]=true with flags[7]=false decodes to 2.
                BitArray timeBasedOutputActivationMode = new BitArray(new bool[] { flags.Get(7), flags.Get(6) });
                timeBasedOutputActivationMode.CopyTo(value, 0);

                Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Extensions.TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(value[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            }
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = flags[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = flags[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = flags[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = flags[11];
            {
                byte[] value = new byte[1];
                BitArray mapOutputMode = new BitArray(new bool[] { flags.Get(13), flags.Get(12) });
                mapOutputMode.CopyTo(value, 0);

                Ajuste.Config.AuxOutFlags2.MapOutputMode = Extensions.TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(value[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);
            }
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = flags[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = flags[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = flags[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = flags[17];
            {
                byte[] value = new byte[1];
                BitArray nitroSwitchMode = new BitArray(new bool[] { flags.Get(19), flags.Get(18) });
                nitroSwitchMode.CopyTo(value, 0);

                Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Extensions.TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(value[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            }
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = flags[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = flags[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = flags[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = flags[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = flags[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = flags[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = flags[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = flags[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = flags[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = flags[29];
            {
                byte[] value = new byte[1];
                BitArray wheelieStagessMode = new BitArray(new bool[] { flags.Get(31), flags.Get(30) });
                wheelieStagessMode.CopyTo(value, 0);

                Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = value[0].TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            }

            {
                byte[] value = new byte[1];
                // Indexes 32 and 33 lie in the second half of the word, which is why the 64-bit
                // check above is needed; flags[33] is the low bit here.
                BitArray LambdaClosedLoopOnCutModebits = new BitArray(new bool[] { flags.Get(33), flags.Get(32) });
                LambdaClosedLoopOnCutModebits.CopyTo(value, 0);
                Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = value[0].TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            }
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = flags[34];

            {
                byte[] value = new byte[1];
                BitArray input_LambdaClosedLoopOnCutModebits = new BitArray(new bool[] { flags.Get(36), flags.Get(35) });
                input_LambdaClosedLoopOnCutModebits.CopyTo(value, 0);

                Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = value[0].TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            }

            {
                byte[] value = new byte[1];
                BitArray AuxOutFlags2Inj_BankA_FuelFlow_DecQtty_bits = new BitArray(new bool[] { flags.Get(38), flags.Get(37) });
                AuxOutFlags2Inj_BankA_FuelFlow_DecQtty_bits.CopyTo(value, 0);

                // These two bits are stored as a raw byte, not an enum, so the property receives a
                // number from 0 to 3, with flags[38] as the low bit and flags[37] as the high bit.
                Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = value[0];
            }

            {
                byte[] value = new byte[1];
                BitArray AuxOutFlags2Inj_BankB_FuelFlow_DecQtty_bits = new BitArray(new bool[] { flags.Get(40), flags.Get(39) });
                AuxOutFlags2Inj_BankB_FuelFlow_DecQtty_bits.CopyTo(value, 0);

                // Bank B uses indexes 39 and 40 in the same way; flags[39] and flags[40] both set
                // give 0b11 = 3.
                Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = value[0];
            }

            {
                byte[] value = new byte[1];
                BitArray AuxOutFlags2GearChangeOut_ModeBits = new BitArray(new bool[] { flags.Get(42), flags.Get(41) });
                AuxOutFlags2GearChangeOut_ModeBits.CopyTo(value, 0);

                Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = value[0].TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            }
            // From here the method reads with flags.Get(i), which returns the same value as the
            // indexer flags[i].
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = flags.Get(43);

            {
                byte[] value = new byte[1];
                BitArray AuxOutFlags2GearChangeOut_ResetSource_Bits = new BitArray(new bool[] { flags.Get(45), flags.Get(44) });
                AuxOutFlags2GearChangeOut_ResetSource_Bits.CopyTo(value, 0);

                Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = value[0].TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            }

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = flags.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = flags.Get(47);

            {
                byte[] value = new byte[1];
                BitArray AuxOutFlags2GearChangeOut_MultiOutMode_bits = new BitArray(new bool[] { flags.Get(49), flags.Get(48) });
                AuxOutFlags2GearChangeOut_MultiOutMode_bits.CopyTo(value, 0);

                Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = value[0].TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            }
            // A single bit picks one of two enum members directly, with no TryParseEnum call: set
            // gives KeepActive, clear gives Pulse.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = flags.Get(50) ? AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive : AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse;
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = flags.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = flags.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = flags.Get(53);


            {
                byte[] value = new byte[1];
                // Three-bit field over indexes 54 to 56 with flags[56] as the low bit, so only
                // flags[54] set decodes to 4 and all three set decode to 7.
                BitArray AuxOutFlags2GearController_StGage_Shifter_Type_bits = new BitArray(new bool[] { flags.Get(56), flags.Get(55), flags.Get(54) });
                AuxOutFlags2GearController_StGage_Shifter_Type_bits.CopyTo(value, 0);

                Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = value[0].TryParseEnum<AuxOutFlags2Type.StGageShifterTypeEnum>(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            }
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = flags.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = flags.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = flags.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = flags.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = flags.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = flags.Get(62);
            // Index 63 is the last bit the 64-bit length check guarantees to exist.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = flags.Get(63);
        }

        /// <summary>
        /// Unpacks the injector lambda sensor selection: sixteen per-cylinder bits, then the
        /// left-bank, right-bank and exhaust bits, 19 booleans in all.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // Unlike the other methods, this one uses the BitArray(byte[]) constructor, so index 0
            // is the least significant bit of the first byte and index 8 is the least significant
            // bit of the second byte.
            var flags = new BitArray(buffer.ToArray());

            // A BitArray built from bytes holds eight bits per byte, so at least three bytes are
            // needed. A two-byte buffer gives 16 bits and throws; a three-byte buffer gives 24
            // bits, and indexes 19 to 23 are ignored.
            if (flags.Count < 19)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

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
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = flags[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = flags[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = flags[18];
        }

        /// <summary>
        /// Unpacks the wastegate flags into WstgtFlags: booleans, one three-bit mode, three two-bit
        /// enum fields, a one-bit control type and a six-bit reaction value.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least 32 bits are required before any assignment, so a shorter buffer throws and
            // leaves WstgtFlags unchanged.
            if (flags.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = flags.Get(0);
            {
                byte[] value = new byte[1];
                // Mode uses indexes 1 to 3 with flags[3] as the low bit. With flags[1] clear and
                // flags[2] and flags[3] set, the list is {true,true,false}, which is 0b011 = 3
                // before TryParseEnum converts it.
                BitArray Mode_bits = new BitArray(new bool[] { flags.Get(3), flags.Get(2), flags.Get(1) });
                Mode_bits.CopyTo(value, 0);

                Ajuste.Config.WstgtFlags.Mode = value[0].TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.WstgtFlags.Mode);
            }

            Ajuste.Config.WstgtFlags.MinTPS_En = flags.Get(4);

            Ajuste.Config.WstgtFlags.MinMAP_En = flags.Get(5);

            Ajuste.Config.WstgtFlags.BoostPlus_En = flags.Get(6);

            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = flags.Get(7);

            Ajuste.Config.WstgtFlags.InvertOutputs = flags.Get(8);

            Ajuste.Config.WstgtFlags.ProgressiveOut_En = flags.Get(9);
            {
                byte[] value = new byte[1];
                // System pressure, valve type and valve speed each take a pair of indexes, listed
                // higher index first, so the higher index becomes the low bit of the decoded 0 to
                // 3 value.
                BitArray SystemPressure_bits = new BitArray(new bool[] { flags.Get(11), flags.Get(10) });
                SystemPressure_bits.CopyTo(value, 0);

                Ajuste.Config.WstgtFlags.SystemPressure = value[0].TryParseEnum<WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.WstgtFlags.SystemPressure);
            }
            {
                byte[] value = new byte[1];
                BitArray ValveType_bits = new BitArray(new bool[] { flags.Get(13), flags.Get(12) });
                ValveType_bits.CopyTo(value, 0);

                Ajuste.Config.WstgtFlags.ValveType = value[0].TryParseEnum<WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.WstgtFlags.ValveType);
            }
            {
                byte[] value = new byte[1];
                BitArray ValveSpeed_bits = new BitArray(new bool[] { flags.Get(15), flags.Get(14) });
                ValveSpeed_bits.CopyTo(value, 0);

                Ajuste.Config.WstgtFlags.ValveSpeed = value[0].TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.WstgtFlags.ValveSpeed);
            }

            // Bit 20 alone selects the control type: set gives PID, clear gives Aproximacao.
            Ajuste.Config.WstgtFlags.ControlType = flags.Get(20) ? WstgtFlagsType.ControlTypeEnum.PID : WstgtFlagsType.ControlTypeEnum.Aproximacao;

            Ajuste.Config.WstgtFlags.Max_MapPressure_En = flags.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = flags.Get(22);

            {
                byte[] value = new byte[1];
                // Six-bit field over indexes 23 to 28, listed highest index first, so flags[28] is
                // bit 0 and flags[23] is bit 5. The value fits one byte and ranges from 0 to 63.
                // For example, only flags[23] and flags[28] set gives 32 + 1 = 33.
                BitArray bits = new BitArray(new bool[] { flags.Get(28), flags.Get(27), flags.Get(26), flags.Get(25), flags.Get(24), flags.Get(23) });
                bits.CopyTo(value, 0);

                // ControlReaction receives the raw number, with no enum conversion; its range
                // comes only from the six bits it is built from.
                Ajuste.Config.WstgtFlags.ControlReaction = value[0];
            }
        }

        /// <summary>
        /// Unpacks the 64-bit AuxOutFlags3 word. Multi-bit fields here are converted with
        /// BitMisc.BitsToInt instead of BitArray.CopyTo, and the bools are passed in the same
        /// highest-index-first order used elsewhere in this document.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The method throws before any assignment when fewer than 64 bits are present; every
            // index from 0 to 63 is then read exactly once.
            if (flags.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = flags[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = flags[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = flags[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = flags[3];

            // Indexes 6, 5 and 4 are handed to BitsToInt in that order. The resulting integer goes
            // to TryParseEnum, with the current sensor type as the second argument.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = Extensions.TryParseEnum<AuxOutFlags3Type.GearControllerSensorTypeEnum>(BitMisc.BitsToInt(new bool[] { flags.Get(6), flags.Get(5), flags.Get(4) }), Ajuste.Config.AuxOutFlags3.GearController_SensorType);

            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = flags[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = flags[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = flags[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = flags[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = flags[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = flags[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = flags[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = flags[14];
            // This AuxOutFlags3 property is parsed with AuxOutFlags2Type.WheelieStagesModeEnum,
            // the same enum used for AuxOutFlags2.Wheelie_Stages_Mode, so both fields share one
            // set of values.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = Extensions.TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(BitMisc.BitsToInt(new bool[] { flags.Get(16), flags.Get(15) }), Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = flags.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = flags.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = flags.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = flags.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = flags.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = flags.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = flags.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = flags.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = flags.Get(25);

            // Two adjacent two-bit fields: indexes 26 and 27 give the button mode and indexes 28
            // and 29 give the H-bridge mode, each passed higher index first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = Extensions.TryParseEnum<AuxOutFlags3Type.DiffCtrlButtonModeEnum>(BitMisc.BitsToInt(new bool[] { flags.Get(27), flags.Get(26) }), Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);

            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = Extensions.TryParseEnum<AuxOutFlags3Type.DiffCtrlHBridgeModeEnum>(BitMisc.BitsToInt(new bool[] { flags.Get(29), flags.Get(28) }), Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);

            Ajuste.Config.AuxOutFlags3.LineLock_EN = flags.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = flags.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = flags.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = flags.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = flags.Get(34);

            // The CAN source for two-step comes from indexes 35 and 36, passed with the current
            // value like the other BitsToInt fields in this method.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = Extensions.TryParseEnum<AuxOutFlags3Type.TwoStep_CANSourceEnum>(BitMisc.BitsToInt(new bool[] { flags.Get(36), flags.Get(35) }), Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = flags.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = flags.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = flags.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = flags.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = flags.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = flags.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = flags.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = flags.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = flags.Get(45);

            // The adjust-changer mode uses indexes 46 and 47. The button inversion flags for BtnA
            // and Btn1 to Btn5 follow at 48 to 53, and the enable bit at 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = Extensions.TryParseEnum<AuxOutFlags3Type.AdjustChangerModeEnum>(BitMisc.BitsToInt(new bool[] { flags.Get(47), flags.Get(46) }), Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = flags.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = flags.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = flags.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = flags.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = flags.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = flags.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = flags.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = flags.Get(55);

            // The pit-limit switch mode uses indexes 56 and 57, higher first, with the current
            // value as the second argument.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = Extensions.TryParseEnum<AuxOutFlags3Type.PitLimitSwitchModeEnum>(BitMisc.BitsToInt(new bool[] { flags.Get(57), flags.Get(56) }), Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = flags.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = flags.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = flags.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = flags.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = flags.Get(62);
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = flags.Get(63);
        }

        /// <summary>
        /// Unpacks the AuxOutFlags4 word after the same 64-bit length check used for AuxOutFlags2
        /// and AuxOutFlags3.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Unlike the earlier groups, TryParseEnum is called here with only the decoded integer
            // from indexes 0 and 1, with no current value as a second argument.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = Extensions.TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>(BitMisc.BitsToInt(new bool[] { flags.Get(1), flags.Get(0) }));

            Ajuste.Config.AuxOutFlags4.GPS_En = flags[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = flags[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = flags[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = flags[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = flags[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = flags[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = flags[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = flags[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = flags[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = flags[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = flags[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = flags[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = flags[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = flags[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = flags[16];
            // Bit 17 maps straight onto the two-member enum: set gives ON, clear gives OFF.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = flags[17] ? AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON : AuxOutFlags4Type.Burnout_Initialization_ModeEnum.OFF;
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = flags[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = flags[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = flags[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = flags[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = flags[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = flags[23];

            // Two-bit field at indexes 24 and 25, passed higher index first like the other fields,
            // and again parsed without a current value.
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = Extensions.TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>(BitMisc.BitsToInt(new bool[] { flags.Get(25), flags.Get(24) }));
        }
    }
}
