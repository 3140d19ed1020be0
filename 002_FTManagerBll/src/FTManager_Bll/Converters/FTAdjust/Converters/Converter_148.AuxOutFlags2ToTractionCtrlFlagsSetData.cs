/*
 * Decodes packed flag words from a byte buffer into the flag groups on Ajuste.Config:
 * AuxOutFlags2, InjLambdaSensorsFlags, WstgtFlags, AuxOutFlags3, AuxOutFlags4 and
 * TractionCtrlFlags. Each method handles one group. It turns the bytes into a bit sequence,
 * rejects a sequence shorter than the group's width, and then writes fields in place on the shared
 * Ajuste.Config object. Single bits become booleans. Runs of adjacent bits are packed into small
 * integers, which are then mapped to enums or stored as raw numbers. The methods share no state
 * except Ajuste.Config, so they do not depend on each other's call order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_148 : IConverter
    {

        /// <summary>
        /// Expects a 64-bit word and writes it field by field into Ajuste.Config.AuxOutFlags2. It
        /// mixes single-bit booleans, 2- and 3-bit enum fields, and two raw 2-bit quantities, and
        /// every index from 0 to 63 is assigned to some field.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Every index used below is a position in the sequence ToReverseBitArray produces, so
            // the field layout depends on that method's bit ordering.
            var boolBuffer = buffer.ToArray().ToReverseBitArray();
            // The check runs before any assignment, so a buffer that is too short throws and
            // leaves AuxOutFlags2 exactly as it was.
            if (boolBuffer.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = boolBuffer[0];
            {
                // The BitArray is built with the highest index first, and CopyTo puts element 0 in
                // the lowest bit of the byte, so bit 3 has weight 1, bit 2 weight 2 and bit 1
                // weight 4. For example, only bit 1 set gives {false,false,true}, which is 4.
                var result = new BitArray(new[] {
                    boolBuffer.Get(3),
                    boolBuffer.Get(2),
                    boolBuffer.Get(1),
                });
                // A one-byte target is enough because at most six bits are packed in any block
                // here, so b[0] stays between 0 and 63.
                var b = new byte[1];
                result.CopyTo(b, 0);
                // The packed value is widened to int and handed to TryParseEnum together with the
                // field's current value as its second argument.
                Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)b[0])
                    .TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            }
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = boolBuffer[4];

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = boolBuffer[5];

            {
                // Same packing for a 2-bit field: bit 6 has weight 2 and bit 7 weight 1, so bit 6
                // alone gives 2 and both bits give 3.
                var result = new BitArray(new[] {
                    boolBuffer.Get(7),
                    boolBuffer.Get(6),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);

                Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)b[0])
                    .TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            }
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = boolBuffer[8];

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = boolBuffer[9];

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = boolBuffer[10];

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = boolBuffer[11];

            {
                // Bits 12 and 13 form the map output mode, with bit 12 as the high bit.
                var result = new BitArray(new[] {
                    boolBuffer.Get(13),
                    boolBuffer.Get(12),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);

                Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)b[0])
                    .TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            }

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = boolBuffer[14];

            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = boolBuffer[15];

            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = boolBuffer[16];

            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = boolBuffer[17];

            {
                // Bits 18 and 19 select the nitro switch mode, with bit 18 as the high bit.
                var result = new BitArray(new[] {
                    boolBuffer.Get(19),
                    boolBuffer.Get(18),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);

                Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)b[0])
                    .TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            }

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = boolBuffer[20];

            Ajuste.Config.AuxOutFlags2.MapOutputInverted = boolBuffer[21];

            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = boolBuffer[22];

            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = boolBuffer[23];

            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = boolBuffer[24];

            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = boolBuffer[25];

            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = boolBuffer[26];

            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = boolBuffer[27];

            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = boolBuffer[28];

            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = boolBuffer[29];

            {
                // Bits 30 and 31 close the first 32 bits and give the wheelie stage mode, with bit
                // 30 as the high bit.
                var result = new BitArray(new[] {
                    boolBuffer.Get(31),
                    boolBuffer.Get(30),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);

                Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)b[0])
                    .TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            }

            {
                // The second half of the word starts here: bits 32 and 33 give the lambda
                // closed-loop on-cut mode, with bit 32 as the high bit.
                var result = new BitArray(new[] {
                    boolBuffer.Get(33),
                    boolBuffer.Get(32),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);

                Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)b[0])
                    .TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            }

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = boolBuffer[34];

            {
                // Bits 35 and 36 give the burnout switch mode, with bit 35 carrying weight 2.
                var result = new BitArray(new[] {
                    boolBuffer.Get(36),
                    boolBuffer.Get(35),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);

                Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)b[0])
                    .TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            }

            {
                // Unlike the enum fields, this 2-bit value from bits 37 and 38 is stored as a
                // plain number from 0 to 3. For example, bit 37 set and bit 38 clear stores 2.
                var result = new BitArray(new[] {
                    boolBuffer.Get(38),
                    boolBuffer.Get(37),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);
                Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = b[0];
            }

            {
                // Bank B's quantity uses the same encoding from bits 39 and 40, with bit 39 as the
                // high bit, and also ranges from 0 to 3.
                var result = new BitArray(new[] {
                    boolBuffer.Get(40),
                    boolBuffer.Get(39),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);
                Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = b[0];
            }

            {
                var result = new BitArray(new[] {
                    boolBuffer.Get(42),
                    boolBuffer.Get(41),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);

                Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)b[0])
                    .TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            }

            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = boolBuffer.Get(43);

            {
                // Bits 44 and 45 give the reset source, with bit 44 carrying weight 2.
                var result = new BitArray(new[] {
                    boolBuffer.Get(45),
                    boolBuffer.Get(44),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);

                Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)b[0])
                    .TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            }

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = boolBuffer.Get(46);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = boolBuffer.Get(47);

            {
                // Bits 48 and 49 give the multi-output mode, with bit 48 as the high bit.
                var result = new BitArray(new[] {
                    boolBuffer.Get(49),
                    boolBuffer.Get(48),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);

                Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)b[0])
                    .TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            }

            // This single bit picks between two enum members directly instead of going through
            // TryParseEnum: set means KeepActive, clear means Pulse.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = boolBuffer.Get(50)
                ? AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive
                : AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse;

            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = boolBuffer.Get(51);

            Ajuste.Config.AuxOutFlags2.GearController_EN = boolBuffer.Get(52);

            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = boolBuffer.Get(53);

            {
                // A 3-bit field from bits 54 to 56, where bit 54 has weight 4, bit 55 weight 2 and
                // bit 56 weight 1. For example, bits 54 and 56 set give 5.
                var result = new BitArray(new[] {
                    boolBuffer.Get(56),
                    boolBuffer.Get(55),
                    boolBuffer.Get(54),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);

                Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)b[0])
                    .TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            }

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = boolBuffer.Get(57);

            // Bits 58 to 63 are independent booleans for the two-step and transbrake inputs and
            // outputs, each read from its own position.
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = boolBuffer.Get(58);

            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = boolBuffer.Get(59);

            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = boolBuffer.Get(60);

            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = boolBuffer.Get(61);

            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = boolBuffer.Get(62);

            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = boolBuffer.Get(63);
        }

        /// <summary>
        /// Unlike the other methods, this one builds the bit sequence with the plain BitArray
        /// constructor, so index 0 is the lowest bit of the first byte and index 8 the lowest bit
        /// of the second byte.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // The constructor yields eight entries per byte, so Count is eight times the buffer
            // length.
            var boolBuffer = new BitArray(buffer.ToArray());
            // A threshold of 16 means any buffer of at least two bytes passes this check.
            if (boolBuffer.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            // Bits 0 to 15 map one-to-one to cylinders, with bit n setting the flag for cylinder n
            // + 1. For example, bit 0 of the second byte is index 8 and sets Cil9.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = boolBuffer[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = boolBuffer[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = boolBuffer[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = boolBuffer[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = boolBuffer[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = boolBuffer[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = boolBuffer[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = boolBuffer[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = boolBuffer[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = boolBuffer[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = boolBuffer[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = boolBuffer[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = boolBuffer[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = boolBuffer[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = boolBuffer[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = boolBuffer[15];

            // These three flags come from bits 0 to 2 of the third byte, at indices 16, 17 and 18.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = boolBuffer[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = boolBuffer[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = boolBuffer[18];
        }

        /// <summary>
        /// Expects a 32-bit word and writes it into Ajuste.Config.WstgtFlags, going through the
        /// same length check and high-index-first packing as AuxOutFlags2_SetData.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var boolBuffer = buffer.ToArray().ToReverseBitArray();
            if (boolBuffer.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.WstgtFlags.Enabled = boolBuffer.Get(0);
            {
                // The mode is a 3-bit field from bits 1 to 3, with bit 1 carrying weight 4, so its
                // raw value ranges from 0 to 7 before enum mapping.
                var result = new BitArray(new[] {
                    boolBuffer.Get(3),
                    boolBuffer.Get(2),
                    boolBuffer.Get(1),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);

                Ajuste.Config.WstgtFlags.Mode = ((int)b[0])
                    .TryParseEnum(Ajuste.Config.WstgtFlags.Mode);
            }

            Ajuste.Config.WstgtFlags.MinTPS_En = boolBuffer.Get(4);

            Ajuste.Config.WstgtFlags.MinMAP_En = boolBuffer.Get(5);

            Ajuste.Config.WstgtFlags.BoostPlus_En = boolBuffer.Get(6);

            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = boolBuffer.Get(7);

            Ajuste.Config.WstgtFlags.InvertOutputs = boolBuffer.Get(8);

            Ajuste.Config.WstgtFlags.ProgressiveOut_En = boolBuffer.Get(9);

            {
                // Bits 10 and 11 give the system pressure selection, with bit 10 as the high bit.
                var result = new BitArray(new[] {
                    boolBuffer.Get(11),
                    boolBuffer.Get(10),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);

                Ajuste.Config.WstgtFlags.SystemPressure = ((int) b[0])
                    .TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);
            }

            {
                // Bits 12 and 13 give the valve type.
                var result = new BitArray(new[] {
                    boolBuffer.Get(13),
                    boolBuffer.Get(12),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);

                Ajuste.Config.WstgtFlags.ValveType = ((int)b[0])
                    .TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);
            }

            {
                // Bits 14 and 15 give the valve speed.
                var result = new BitArray(new[] {
                    boolBuffer.Get(15),
                    boolBuffer.Get(14),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);

                Ajuste.Config.WstgtFlags.ValveSpeed = ((int)b[0])
                    .TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
            }

            // The next read after the valve speed field is bit 20, which chooses the control type:
            // set means PID, clear means Aproximacao.
            Ajuste.Config.WstgtFlags.ControlType = boolBuffer.Get(20)
                ? WstgtFlagsType.ControlTypeEnum.PID
                : WstgtFlagsType.ControlTypeEnum.Aproximacao;

            Ajuste.Config.WstgtFlags.Max_MapPressure_En = boolBuffer.Get(21);

            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = boolBuffer.Get(22);

            {
                // Six bits from 23 to 28 pack into ControlReaction, with bit 23 carrying weight 32
                // and bit 28 weight 1. For example, bits 23 and 28 set give 33, and all six set
                // give 63.
                var result = new BitArray (new[] {
                    boolBuffer.Get(28),
                    boolBuffer.Get(27),
                    boolBuffer.Get(26),
                    boolBuffer.Get(25),
                    boolBuffer.Get(24),
                    boolBuffer.Get(23),
                });
                var b = new byte[1];
                result.CopyTo(b, 0);

                // ControlReaction is stored as the raw byte from 0 to 63, without enum mapping.
                Ajuste.Config.WstgtFlags.ControlReaction = b[0];
            }
        }

        /// <summary>
        /// Expects a 64-bit word for Ajuste.Config.AuxOutFlags3. Every index from 0 to 63 is
        /// assigned, and multi-bit fields go through BitMisc.BitsToInt instead of BitArray.CopyTo.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var boolBuffer = buffer.ToArray().ToReverseBitArray();
            if (boolBuffer.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = boolBuffer[0];

            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = boolBuffer[1];

            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = boolBuffer[2];

            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = boolBuffer[3];

            // BitsToInt receives the bits in the same highest-index-first order the BitArray
            // blocks use. The generic TryParseEnum names the target enum type explicitly and
            // receives the current value as its second argument.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new[]
            {
                boolBuffer.Get(6),
                boolBuffer.Get(5),
                boolBuffer.Get(4),
            }).TryParseEnum<AuxOutFlags3Type.GearControllerSensorTypeEnum>(Ajuste.Config.AuxOutFlags3.GearController_SensorType);

            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = boolBuffer[7];

            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = boolBuffer[8];

            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = boolBuffer[9];

            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = boolBuffer[10];

            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = boolBuffer[11];

            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = boolBuffer[12];

            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = boolBuffer[13];

            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = boolBuffer[14];

            // This AuxOutFlags3 field is parsed with the wheelie stages enum declared on
            // AuxOutFlags2Type, read from bits 15 and 16 with bit 15 first.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new[]
            {
                boolBuffer.Get(16),
                boolBuffer.Get(15),
            }).TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);

            Ajuste.Config.AuxOutFlags3.FuelPump_En = boolBuffer.Get(17);

            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = boolBuffer.Get(18);

            Ajuste.Config.AuxOutFlags3.AuxPump_En = boolBuffer.Get(19);

            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = boolBuffer.Get(20);

            // Bits 21 to 25 are five independent enable or invert flags for the RPM-based output,
            // the two Eletro outputs and differential control.
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = boolBuffer.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = boolBuffer.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = boolBuffer.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = boolBuffer.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = boolBuffer.Get(25);

            // Differential control takes two 2-bit fields from consecutive bit pairs: button mode
            // from bits 26 and 27, and H-bridge mode from bits 28 and 29.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new[]
            {
                boolBuffer.Get(27),
                boolBuffer.Get(26),
            }).TryParseEnum<AuxOutFlags3Type.DiffCtrlButtonModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);

            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new[]
            {
                boolBuffer.Get(29),
                boolBuffer.Get(28),
            }).TryParseEnum<AuxOutFlags3Type.DiffCtrlHBridgeModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);

            // Bits 30 to 34 are separate line lock flags, so several activation sources can be
            // enabled at once.
            Ajuste.Config.AuxOutFlags3.LineLock_EN = boolBuffer.Get(30);

            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = boolBuffer.Get(31);

            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = boolBuffer.Get(32);

            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = boolBuffer.Get(33);

            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = boolBuffer.Get(34);

            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new[]
            {
                boolBuffer.Get(36),
                boolBuffer.Get(35),
            }).TryParseEnum<AuxOutFlags3Type.TwoStep_CANSourceEnum>(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);

            Ajuste.Config.AuxOutFlags3.AC_EN = boolBuffer.Get(37);

            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = boolBuffer.Get(38);

            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = boolBuffer.Get(39);

            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = boolBuffer.Get(40);

            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = boolBuffer.Get(41);

            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = boolBuffer.Get(42);

            Ajuste.Config.AuxOutFlags3.AC_InvertInput = boolBuffer.Get(43);

            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = boolBuffer.Get(44);

            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = boolBuffer.Get(45);

            // The adjust changer mode comes from bits 46 and 47. Bits 48 to 54 then hold six
            // button inversion flags followed by the enable flag.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new[]
            {
                boolBuffer.Get(47),
                boolBuffer.Get(46),
            }).TryParseEnum<AuxOutFlags3Type.AdjustChangerModeEnum>(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = boolBuffer.Get(48);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = boolBuffer.Get(49);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = boolBuffer.Get(50);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = boolBuffer.Get(51);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = boolBuffer.Get(52);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = boolBuffer.Get(53);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = boolBuffer.Get(54);

            Ajuste.Config.AuxOutFlags3.PitLimit_En = boolBuffer.Get(55);

            // The pit limit switch mode is read from bits 56 and 57, with bit 56 passed first.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new[]
            {
                boolBuffer.Get(57),
                boolBuffer.Get(56),
            }).TryParseEnum<AuxOutFlags3Type.PitLimitSwitchModeEnum>(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);

            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = boolBuffer.Get(58);

            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = boolBuffer.Get(59);

            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = boolBuffer.Get(60);

            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = boolBuffer.Get(61);

            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = boolBuffer.Get(62);

            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = boolBuffer.Get(63);
        }

        /// <summary>
        /// Assigns AuxOutFlags4 fields from bits 0 to 13 of a bit sequence that must hold at least
        /// 64 entries.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var boolBuffer = buffer.ToArray().ToReverseBitArray();
            if (boolBuffer.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            // The fast protection mode is a 2-bit field at the very start of the word, with bit 0
            // as the high bit. For example, bit 0 set alone gives 2.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new[]
            {
                boolBuffer.Get(1),
                boolBuffer.Get(0),
            }).TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode);

            // Bits 2 to 9 are independent enable flags for GPS, speed sources, wheel speed lock
            // and idle speed.
            Ajuste.Config.AuxOutFlags4.GPS_En = boolBuffer[2];

            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = boolBuffer[3];

            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = boolBuffer[4];

            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = boolBuffer[5];

            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = boolBuffer[6];

            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = boolBuffer[7];

            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = boolBuffer[8];

            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = boolBuffer[9];

            // Bits 10 to 13 invert the four light and turn signal inputs, one bit each.
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = boolBuffer[10];

            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = boolBuffer[11];

            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = boolBuffer[12];

            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = boolBuffer[13];
        }

        /// <summary>
        /// Writes Ajuste.Config.TractionCtrlFlags from bits 0 to 27 of a sequence that must hold at
        /// least 64 entries, passing multi-bit fields to BitsToInt with the highest index first.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var boolBuffer = buffer.ToArray().ToReverseBitArray();
            if (boolBuffer.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.TractionCtrlFlags.Enabled = boolBuffer[0];
            // The activation mode uses bits 1 to 3, with bit 1 most significant. For example, only
            // bit 2 set is passed as {false,true,false}.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new[]
            {
                boolBuffer[3],
                boolBuffer[2],
                boolBuffer[1],
            }).TryParseEnum<TractionCtrlFlagsType.ACT_ActivationModeEnum>(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = boolBuffer[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = boolBuffer[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = boolBuffer[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = boolBuffer[7];

            // The initialization mode comes from bits 8 and 9, with bit 8 passed first.
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new[]
            {
                boolBuffer[9],
                boolBuffer[8],
            }).TryParseEnum<TractionCtrlFlagsType.ACT_InitializationModeEnum>(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);

            // The selection mode is a 3-bit field from bits 10 to 12, with bit 10 passed first.
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new[]
            {
                boolBuffer[12],
                boolBuffer[11],
                boolBuffer[10],
            }).TryParseEnum<TractionCtrlFlagsType.ACT_SelectionModeEnum>(Ajuste.Config.TractionCtrlFlags.Selection_Mode);

            // Bits 13 to 20 are eight input inversion flags: six per-table inputs, then table up
            // and table down.
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = boolBuffer[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = boolBuffer[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = boolBuffer[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = boolBuffer[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = boolBuffer[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = boolBuffer[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = boolBuffer[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = boolBuffer[20];

            // The control mode occupies bits 21 to 23, with bit 21 passed first.
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new[]
            {
                boolBuffer[23],
                boolBuffer[22],
                boolBuffer[21],
            }).TryParseEnum<TractionCtrlFlagsType.ACT_ControlModeEnum>(Ajuste.Config.TractionCtrlFlags.Control_Mode);

            // Bits 24 to 26 are separate booleans, so retard, cut and ETC actuation can be enabled
            // in any combination.
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = boolBuffer[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = boolBuffer[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = boolBuffer[26];
            // Bit 27 inverts the traction control output.
            Ajuste.Config.TractionCtrlFlags.Output_Inv = boolBuffer[27];
        }
    }
}
