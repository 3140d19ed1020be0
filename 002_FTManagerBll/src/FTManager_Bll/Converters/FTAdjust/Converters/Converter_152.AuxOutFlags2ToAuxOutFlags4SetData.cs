/*
 * Decodes packed flag buffers into five groups of Ajuste.Config settings: AuxOutFlags2,
 * InjLambdaSensorsFlags, WstgtFlags, AuxOutFlags3 and AuxOutFlags4. Each SetData method turns the
 * ByteArray into a BitArray, throws InvalidOperationException when it holds fewer bits than its
 * layout needs, and then copies fixed bit positions into properties. Single bits become booleans.
 * Multi-bit fields are built with BitsToByte or BitMisc.BitsToInt, with the highest bit index
 * passed first, and are then turned into enums through Extensions.TryParseEnum or a direct cast.
 * The methods share only Ajuste.Config, and each writes a different group, so they need no fixed
 * call order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_152 : IConverter
    {

        /// <summary>
        /// Packs up to eight booleans into one byte, with the first argument as the least
        /// significant bit. For example, BitsToByte(true, false, true) gives 0b101 = 5. Callers
        /// pass the highest buffer index first, so the lowest buffer index of a field becomes its
        /// most significant bit.
        /// </summary>
        private static byte BitsToByte(params bool[] bits)
        {
            // A single-byte target means at most eight bits fit; BitArray.CopyTo rejects a longer
            // bit array because the destination is too small.
            byte[] result = new byte[1];
            // BitArray keeps the bools in argument order and CopyTo fills each byte from its low
            // bit upward, which produces the little-endian packing described above.
            new BitArray(bits).CopyTo(result, 0);
            return result[0];
        }

        /// <summary>
        /// Maps a 64-bit flag word onto AuxOutFlags2. Every index from 0 to 63 is read, so the
        /// layout has no spare bits.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // The bits are numbered by BitMisc.ToReverseBitArray, not by the plain BitArray
            // constructor, so indices here do not follow InjLambdaSensorsFlags_SetData's
            // numbering.
            BitArray valueBits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any property is written, so a short buffer throws and
            // leaves AuxOutFlags2 exactly as it was.
            if (valueBits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = valueBits[0];

            // This is a three-bit field over bits 1–3, with bit 1 as the most significant bit. For
            // example, bits 1, 2 and 3 set to 1, 1 and 0 give BitsToByte(false, true, true) =
            // 0b110 = 6. The property's current value is passed to TryParseEnum as its second
            // argument.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = 
                Extensions.TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>(BitsToByte(
                    valueBits.Get(3), 
                    valueBits.Get(2), 
                    valueBits.Get(1) 
                ), Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = valueBits[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = valueBits[5];

            // A two-bit field where bit 6 is high and bit 7 is low. Bit 7 alone gives 1, bit 6
            // alone gives 2, and both give 3. The two-bit enum fields below follow the same
            // pattern, each with the higher index as its least significant bit.
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = 
                Extensions.TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(BitsToByte(
                    valueBits.Get(7), 
                    valueBits.Get(6) 
                ), Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = valueBits[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = valueBits[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = valueBits[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = valueBits[11];

            // Bits 12 and 13 form one field, with bit 13 as the low bit. The boolean flags on
            // either side of it are single bits and need no packing.
            Ajuste.Config.AuxOutFlags2.MapOutputMode = 
                Extensions.TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(BitsToByte(
                    valueBits.Get(13), 
                    valueBits.Get(12) 
                ), Ajuste.Config.AuxOutFlags2.MapOutputMode);

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = valueBits[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = valueBits[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = valueBits[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = valueBits[17];

            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = 
                Extensions.TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(BitsToByte(
                    valueBits.Get(19), 
                    valueBits.Get(18) 
                ), Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = valueBits[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = valueBits[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = valueBits[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = valueBits[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = valueBits[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = valueBits[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = valueBits[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = valueBits[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = valueBits[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = valueBits[29];

            // Wheelie_Stages_Mode uses bits 30 and 31, which end the first 32-bit half of the
            // word. Bit 32 starts LambdaClosedLoopOnCutMode.
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = 
                Extensions.TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(BitsToByte(
                    valueBits.Get(31), 
                    valueBits.Get(30) 
                ), Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = 
                Extensions.TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(BitsToByte(
                    valueBits.Get(33), 
                    valueBits.Get(32) 
                ), Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = valueBits[34];

            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = 
                Extensions.TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>(BitsToByte(
                    valueBits.Get(36), 
                    valueBits.Get(35) 
                ), Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            // This stores a raw number in the range 0–3 instead of an enum, so no value is
            // rejected or replaced. For example, bit 37 set and bit 38 clear gives
            // BitsToByte(false, true) = 2.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = BitsToByte(
                valueBits.Get(38),
                valueBits.Get(37)
            );

            // Bank B uses the same two-bit layout as bank A, moved up to bits 39 and 40.
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = BitsToByte(
                valueBits.Get(40),
                valueBits.Get(39)
            );

            // The gear-change output settings run from bit 41 to bit 51: mode, power-reduction
            // enable, reset source, button levels, multi-output mode, duration mode and output
            // level.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode =
                Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>(BitsToByte(
                    valueBits.Get(42),
                    valueBits.Get(41)
                ), Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = valueBits.Get(43);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource =
                Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>(BitsToByte(
                    valueBits.Get(45),
                    valueBits.Get(44)
                ), Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = valueBits.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = valueBits.Get(47);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode =
                Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>(BitsToByte(
                    valueBits.Get(49),
                    valueBits.Get(48)
                ), Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // A single bit is cast straight to the enum without TryParseEnum, so the only possible
            // values are 0 and 1.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = 
                (AuxOutFlags2Type.GearChangeOutDurationModeEnum)Convert.ToByte(valueBits.Get(50));

            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = valueBits.Get(51);

            Ajuste.Config.AuxOutFlags2.GearController_EN = valueBits.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = valueBits.Get(53);

            // The second three-bit field covers bits 54–56, with bit 54 as the most significant.
            // For example, only bit 54 set gives BitsToByte(false, false, true) = 4.
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type =
                Extensions.TryParseEnum<AuxOutFlags2Type.StGageShifterTypeEnum>(BitsToByte(
                    valueBits.Get(56),
                    valueBits.Get(55),
                    valueBits.Get(54)
                ), Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            // Bits 57–63 are independent booleans that end the 64-bit word.
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = valueBits.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = valueBits.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = valueBits.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = valueBits.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = valueBits.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = valueBits.Get(62);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = valueBits.Get(63);
        }

        /// <summary>
        /// Maps per-cylinder and bank lambda sensor enable bits onto InjLambdaSensorsFlags. Bits
        /// 0–15 are cylinders 1–16, and bits 16–18 are the left bank, right bank and exhaust.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // The plain BitArray(byte[]) constructor puts bit 0 at the least significant bit of
            // the first byte and bit 8 at the least significant bit of the second, unlike the
            // ToReverseBitArray numbering used by the other methods.
            BitArray valueBits = new BitArray(buffer.ToArray());

            // BitArray holds eight bits per byte, so at least three bytes are needed to reach bit
            // 18. A two-byte buffer has 16 bits and throws here.
            if (valueBits.Count < 19)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = valueBits[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = valueBits[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = valueBits[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = valueBits[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = valueBits[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = valueBits[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = valueBits[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = valueBits[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = valueBits[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = valueBits[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = valueBits[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = valueBits[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = valueBits[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = valueBits[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = valueBits[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = valueBits[15];
            // Bits 16–18 sit in the third byte, in its three lowest bit positions.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = valueBits[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = valueBits[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = valueBits[18];
        }

        /// <summary>
        /// Maps a 32-bit wastegate flag word onto WstgtFlags. Bits 16–19 and 29–31 are not read,
        /// and only bits 0–15 and 20–28 affect the configuration.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray valueBits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check requires 32 bits even though the highest index read is 28. The check runs
            // before any assignment, so a rejected buffer changes nothing.
            if (valueBits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = valueBits.Get(0);

            // The control mode is a three-bit field over bits 1–3, with bit 1 most significant, so
            // raw values from 0 to 7 reach TryParseEnum.
            Ajuste.Config.WstgtFlags.Mode =
                Extensions.TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(BitsToByte(
                    valueBits.Get(3),
                    valueBits.Get(2),
                    valueBits.Get(1)
                ), Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En = valueBits.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = valueBits.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = valueBits.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = valueBits.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = valueBits.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = valueBits.Get(9);

            // SystemPressure, ValveType and ValveSpeed are three adjacent two-bit fields over bits
            // 10–15, each with its lower index as the high bit.
            Ajuste.Config.WstgtFlags.SystemPressure =
                Extensions.TryParseEnum<WstgtFlagsType.SystemPressureEnum>(BitsToByte(
                    valueBits.Get(11),
                    valueBits.Get(10)
                ), Ajuste.Config.WstgtFlags.SystemPressure);

            Ajuste.Config.WstgtFlags.ValveType =
                Extensions.TryParseEnum<WstgtFlagsType.ValveTypeEnum>(BitsToByte(
                    valueBits.Get(13),
                    valueBits.Get(12)
                ), Ajuste.Config.WstgtFlags.ValveType);

            Ajuste.Config.WstgtFlags.ValveSpeed =
                Extensions.TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(BitsToByte(
                    valueBits.Get(15),
                    valueBits.Get(14)
                ), Ajuste.Config.WstgtFlags.ValveSpeed);

            // Bit 20 is cast directly to ControlTypeEnum through Convert.ToByte(bool), which gives
            // only 0 or 1.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)Convert.ToByte(valueBits.Get(20));
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = valueBits.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = valueBits.Get(22);

            // A six-bit raw number from 0 to 63, with bit 23 as the most significant and bit 28 as
            // the least. For example, only bit 28 set gives 1, and only bit 23 set gives 32.
            Ajuste.Config.WstgtFlags.ControlReaction = BitsToByte(
                valueBits.Get(28),
                valueBits.Get(27),
                valueBits.Get(26),
                valueBits.Get(25),
                valueBits.Get(24),
                valueBits.Get(23)
            );
        }

        /// <summary>
        /// Maps a 64-bit flag word onto AuxOutFlags3. Multi-bit fields here go through
        /// BitMisc.BitsToInt with the same highest-index-first argument order as the BitsToByte
        /// calls.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray valueBits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // All 64 indices are read, so anything shorter is rejected before the first
            // assignment.
            if (valueBits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = valueBits[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = valueBits[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = valueBits[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = valueBits[3];

            // The sensor type spans bits 4–6. Bits 6, 5 and 4 are passed in that order, matching
            // the order the three-bit fields above use with BitsToByte.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType =
                Extensions.TryParseEnum<AuxOutFlags3Type.GearControllerSensorTypeEnum>(BitMisc.BitsToInt(new bool[] {
                    valueBits.Get(6),
                    valueBits.Get(5),
                    valueBits.Get(4)
                }), Ajuste.Config.AuxOutFlags3.GearController_SensorType);

            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = valueBits[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = valueBits[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = valueBits[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = valueBits[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = valueBits[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = valueBits[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = valueBits[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = valueBits[14];

            // This group reuses the enum type from AuxOutFlags2Type for its cut-stage mode, taken
            // from bits 15 and 16.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode =
                Extensions.TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(BitMisc.BitsToInt(new bool[] {
                    valueBits.Get(16),
                    valueBits.Get(15)
                }), Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);

            Ajuste.Config.AuxOutFlags3.FuelPump_En = valueBits.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = valueBits.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = valueBits.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = valueBits.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = valueBits.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = valueBits.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = valueBits.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = valueBits.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = valueBits.Get(25);

            // DiffCtrl_BtnMode and DiffCtrl_HBridgeMode are two adjacent two-bit fields, at bits
            // 26–27 and 28–29.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = 
                Extensions.TryParseEnum<AuxOutFlags3Type.DiffCtrlButtonModeEnum>(BitMisc.BitsToInt(new bool[] {
                    valueBits.Get(27),
                    valueBits.Get(26)
                }), Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);

            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode =
                Extensions.TryParseEnum<AuxOutFlags3Type.DiffCtrlHBridgeModeEnum>(BitMisc.BitsToInt(new bool[] {
                    valueBits.Get(29),
                    valueBits.Get(28)
                }), Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);

            Ajuste.Config.AuxOutFlags3.LineLock_EN = valueBits.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = valueBits.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = valueBits.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = valueBits.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = valueBits.Get(34);

            // TwoStep_CANSource sits between the line-lock flags, which end at bit 34, and the AC
            // flags, which start at bit 37.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = 
                Extensions.TryParseEnum<AuxOutFlags3Type.TwoStep_CANSourceEnum>(BitMisc.BitsToInt(new bool[] {
                    valueBits.Get(36),
                    valueBits.Get(35)
                }), Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);

            Ajuste.Config.AuxOutFlags3.AC_EN = valueBits.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = valueBits.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = valueBits.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = valueBits.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = valueBits.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = valueBits.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = valueBits.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = valueBits.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = valueBits.Get(45);

            // Adjust_Changer_Mode uses bits 46 and 47. Its related input-invert flags and enable
            // flag follow in bits 48–54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode =
                Extensions.TryParseEnum<AuxOutFlags3Type.AdjustChangerModeEnum>(BitMisc.BitsToInt(new bool[] {
                    valueBits.Get(47),
                    valueBits.Get(46)
                }), Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = valueBits.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = valueBits.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = valueBits.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = valueBits.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = valueBits.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = valueBits.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = valueBits.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = valueBits.Get(55);

            // PitLimit_SwitchMode uses bits 56 and 57. It sits between the pit-limit enable at bit
            // 55 and the input invert at bit 58.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode =
                Extensions.TryParseEnum<AuxOutFlags3Type.PitLimitSwitchModeEnum>(BitMisc.BitsToInt(new bool[] {
                    valueBits.Get(57),
                    valueBits.Get(56)
                }), Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);

            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = valueBits.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = valueBits.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = valueBits.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = valueBits.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = valueBits.Get(62);
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = valueBits.Get(63);
        }

        /// <summary>
        /// Maps AuxOutFlags4 from bits 0–25. It still requires 64 bits, and bits 26–63 are not
        /// read.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            BitArray valueBits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (valueBits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Unlike the other methods, TryParseEnum is called here without the property's current
            // value as a second argument.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode =
                Extensions.TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>(BitMisc.BitsToInt(new bool[] {
                    valueBits.Get(1),
                    valueBits.Get(0)
                }));

            Ajuste.Config.AuxOutFlags4.GPS_En = valueBits[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = valueBits[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = valueBits[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = valueBits[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = valueBits[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = valueBits[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = valueBits[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = valueBits[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = valueBits[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = valueBits[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = valueBits[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = valueBits[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = valueBits[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = valueBits[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = valueBits[16];
            // Bit 17 becomes 1 or 0 and is cast to the enum directly, with no range check.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(valueBits[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = valueBits[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = valueBits[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = valueBits[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = valueBits[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = valueBits[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = valueBits[23];

            // GearDetection_Anl_Mode is the last field read. Like the fast-protection mode, it
            // comes from a two-bit pair, here bits 24 and 25, and omits the current-value
            // argument.
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode =
                Extensions.TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>(BitMisc.BitsToInt(new bool[] {
                    valueBits.Get(25),
                    valueBits.Get(24)
                }));
        }
    }
}
