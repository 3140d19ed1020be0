/*
 * Unpacks fixed-layout flag words from ByteArray buffers into the setting objects under
 * Ajuste.Config, with one private method per flag group, each writing only its own group. Every
 * method turns the buffer into a BitArray and throws InvalidOperationException before any
 * assignment when there are fewer bits than the group needs. It then reads bits by fixed index.
 * Single bits become booleans or choose between two enum values, while runs of two, three or six
 * adjacent bits are listed highest index first and packed into a small integer through
 * BitArray.CopyTo or BitMisc.BitsToInt. That integer is then mapped through TryParseEnum or stored
 * as a raw number. InjLambdaSensorsFlags alone builds its BitArray with the plain constructor
 * instead of ToReverseBitArray.
 */
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.TractionCtrlFlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_149 : IConverter
    {

        /// <summary>
        /// Decodes the AuxOutFlags2 group into Ajuste.Config.AuxOutFlags2 from at least 64 bits.
        /// Each index from 0 to 63 is read once, either as a single flag or as part of a two- or
        /// three-bit field.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // ToReverseBitArray determines which buffer bit lands at index 0, so every index below
            // refers to its output and not to the raw byte layout.
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();

            // The check comes before any assignment, so a short buffer leaves AuxOutFlags2
            // unchanged instead of partly updated. Without it, a later read past the end would
            // throw ArgumentOutOfRangeException after some properties had already been written.
            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Index 0 is a single flag. The indexer and Get return the same bit and are used
            // interchangeably in this file.
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bitArray[0];

            // One-byte scratch target for BitArray.CopyTo. Three bits always fit and give a value
            // from 0 to 7.
            byte[] auxLambdaType = new byte[1];

            // CopyTo puts element 0 of the bool array into the least significant bit, so listing
            // 3, 2, 1 makes bit 3 the lowest and bit 1 the highest. For example, bits 1..3 = 1,0,0
            // pack as {false,false,true} = 4, and bits 1..3 = 0,1,1 pack as 3.
            new BitArray(new bool[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) }).CopyTo(auxLambdaType, 0);

            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)auxLambdaType[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            // Indices 4 and 5 are plain booleans between the two multi-bit fields at 1-3 and 6-7.
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bitArray[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bitArray[5];

            byte[] tBOut_Act_Mode = new byte[1];

            // Same packing with two bits: bit 7 is the low bit and bit 6 the high bit, so bit 6
            // alone gives 2, bit 7 alone gives 1, and both give 3.
            new BitArray(new bool[] { bitArray.Get(7), bitArray.Get(6) }).CopyTo(tBOut_Act_Mode, 0);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)tBOut_Act_Mode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bitArray[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bitArray[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bitArray[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bitArray[11];

            byte[] map_Out_Mode = new byte[1];

            new BitArray(new bool[] { bitArray.Get(13), bitArray.Get(12) }).CopyTo(map_Out_Mode, 0);

            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)map_Out_Mode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bitArray[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bitArray[15];
            // Indices 16 and 17 are single flags. The two-bit NitroSwitchMode field follows at
            // 18-19.
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bitArray[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bitArray[17];

            byte[] nitro_Switch_Mode = new byte[1];

            new BitArray(new bool[] { bitArray.Get(19), bitArray.Get(18) }).CopyTo(nitro_Switch_Mode, 0);

            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)nitro_Switch_Mode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bitArray[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bitArray[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bitArray[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bitArray[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bitArray[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bitArray[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bitArray[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bitArray[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bitArray[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bitArray[29];

            // Wheelie_Stages_Mode uses indices 30-31, the last two of the first 32 bits. Bit 31 is
            // the low bit, so bit 30 alone yields 2.
            byte[] wheelie_stages_mode = new byte[1];

            new BitArray(new bool[] { bitArray.Get(31), bitArray.Get(30) }).CopyTo(wheelie_stages_mode, 0);

            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)wheelie_stages_mode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            
            byte[] lambdaClosedLoopOnCutMode = new byte[1];

            new BitArray(new bool[] { bitArray.Get(33), bitArray.Get(32) }).CopyTo(lambdaClosedLoopOnCutMode, 0);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)lambdaClosedLoopOnCutMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            // Index 34 is a single flag between the two-bit fields at 32-33 and 35-36.
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bitArray[34];

            byte[] burnoutSwitchMode = new byte[1];

            new BitArray(new bool[] { bitArray.Get(36), bitArray.Get(35) }).CopyTo(burnoutSwitchMode, 0);

            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)burnoutSwitchMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            byte[] inj_BankA_DecQtty = new byte[1];

            new BitArray(new bool[] { bitArray.Get(38), bitArray.Get(37) }).CopyTo(inj_BankA_DecQtty, 0);

            // This two-bit value (0 to 3) is stored as the raw byte and not mapped to an enum. Bit
            // 38 is its low bit and bit 37 its high bit.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = inj_BankA_DecQtty[0];

            byte[] inj_BankB_DecQtty = new byte[1];

            new BitArray(new bool[] { bitArray.Get(40), bitArray.Get(39) }).CopyTo(inj_BankB_DecQtty, 0);

            // Same raw two-bit storage for bank B. Bit 40 is low and bit 39 high, so bit 39 alone
            // stores 2.
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = inj_BankB_DecQtty[0];

            byte[] gearChangeOut_Mode = new byte[1];

            new BitArray(new bool[] { bitArray.Get(42), bitArray.Get(41) }).CopyTo(gearChangeOut_Mode, 0);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)gearChangeOut_Mode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bitArray.Get(43);

            // The reset source spans 44-45 with bit 45 as the low bit. Bit 44 alone gives 2, and
            // both bits set give 3.
            byte[] gearChangeOut_ResetSource = new byte[1];

            new BitArray(new bool[] { bitArray.Get(45), bitArray.Get(44) }).CopyTo(gearChangeOut_ResetSource, 0);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)gearChangeOut_ResetSource[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bitArray.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bitArray.Get(47);

            // Multi-output mode uses indices 48-49 with the same two-bit packing and yields 0 to
            // 3.
            byte[] gearChangeOut_MultiOutMode = new byte[1];

            new BitArray(new bool[] { bitArray.Get(49), bitArray.Get(48) }).CopyTo(gearChangeOut_MultiOutMode, 0);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)gearChangeOut_MultiOutMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // A one-bit mode needs no packing. Set selects KeepActive and clear selects Pulse.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = bitArray.Get(50) ? GearChangeOutDurationModeEnum.KeepActive : GearChangeOutDurationModeEnum.Pulse;
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bitArray.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = bitArray.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bitArray.Get(53);

            byte[] gearController_StAGEShifter_Type = new byte[1];

            // This is the only three-bit field in the upper 32 bits. Bit 56 is the low bit and bit
            // 54 the high bit, so bit 54 alone gives 4 and all three give 7.
            BitArray stAGEShfType = new BitArray(new bool[] { bitArray.Get(56), bitArray.Get(55), bitArray.Get(54) });

            stAGEShfType.CopyTo(gearController_StAGEShifter_Type, 0);

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)gearController_StAGEShifter_Type[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bitArray.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bitArray.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bitArray.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bitArray.Get(60);

            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bitArray.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bitArray.Get(62);
            // Index 63 is the highest position the 64-bit length check covers.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bitArray.Get(63);
        }

        /// <summary>
        /// Decodes the per-cylinder, bank and exhaust lambda sensor flags into
        /// InjLambdaSensorsFlags as 19 single bits at indices 0 to 18, with no multi-bit fields.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // The BitArray(byte[]) constructor places bit 0, the least significant bit of byte 0,
            // at index 0, and bit 0 of byte 1 at index 8. In general, index n is bit n % 8 of byte
            // n / 8. For example, Cil10 at index 9 is bit 1 of the second byte.
            BitArray bitArray = new BitArray(buffer.ToArray());

            // The constructor yields eight bits per byte, so this minimum needs at least three
            // bytes. Two bytes give 16 bits and throw, while three bytes give 24 bits and pass.
            if (bitArray.Count < 19)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bitArray[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bitArray[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bitArray[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bitArray[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bitArray[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bitArray[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bitArray[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bitArray[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bitArray[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bitArray[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bitArray[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bitArray[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bitArray[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bitArray[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bitArray[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bitArray[15];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bitArray[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bitArray[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bitArray[18];
        }

        /// <summary>
        /// Decodes the wastegate flags into WstgtFlags from at least 32 bits. It uses
        /// ToReverseBitArray and the same CopyTo packing as AuxOutFlags2.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();

            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Index 0 enables the group, and Mode takes indices 1 to 3 right after it.
            Ajuste.Config.WstgtFlags.Enabled = bitArray.Get(0);

            byte[] WSTGMode = new byte[1];

            // Bit 3 is the low bit of Mode. For example, bit 2 alone gives 2, and bits 1 and 3
            // together give 4 + 1 = 5.
            new BitArray(new bool[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) }).CopyTo(WSTGMode, 0);

            Ajuste.Config.WstgtFlags.Mode = ((int)WSTGMode[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En = bitArray.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bitArray.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bitArray.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bitArray.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bitArray.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bitArray.Get(9);

            byte[] systemPressure = new byte[1];

            // SystemPressure, ValveType and ValveSpeed are consecutive two-bit fields at 10-11,
            // 12-13 and 14-15. In each, the higher index is the low bit.
            new BitArray(new bool[] { bitArray.Get(11), bitArray.Get(10) }).CopyTo(systemPressure, 0);

            Ajuste.Config.WstgtFlags.SystemPressure = ((int)systemPressure[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);

            byte[] valveType = new byte[1];

            new BitArray(new bool[] { bitArray.Get(13), bitArray.Get(12) }).CopyTo(valveType, 0);

            Ajuste.Config.WstgtFlags.ValveType = ((int)valveType[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);

            byte[] valveSpeed = new byte[1];

            new BitArray(new bool[] { bitArray.Get(15), bitArray.Get(14) }).CopyTo(valveSpeed, 0);

            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valveSpeed[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);

            // One bit selects the control algorithm: set means PID and clear means Aproximacao.
            Ajuste.Config.WstgtFlags.ControlType = bitArray.Get(20) ? ControlTypeEnum.PID : ControlTypeEnum.Aproximacao;

            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bitArray.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bitArray.Get(22);

            byte[] controlReaction = new byte[1];

            // The six bits 23 to 28 are listed with bit 28 as the lowest, worth 1, and bit 23 as
            // the highest, worth 32. For example, bits 23 and 27 set give 32 + 2 = 34, and the
            // full range is 0 to 63.
            new BitArray(new bool[] { bitArray.Get(28), bitArray.Get(27), bitArray.Get(26),
                bitArray.Get(25), bitArray.Get(24), bitArray.Get(23) }).CopyTo(controlReaction, 0);

            // The number is stored as is, with no enum mapping, so any value from 0 to 63 reaches
            // the config.
            Ajuste.Config.WstgtFlags.ControlReaction = controlReaction[0];
        }

        /// <summary>
        /// Decodes AuxOutFlags3 from at least 64 bits. Multi-bit fields go through
        /// BitMisc.BitsToInt, with arguments listed from the highest index down, the same order the
        /// CopyTo-based methods use.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();

            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Indices 0 to 3 are single flags ahead of the first three-bit field at 4-6.
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bitArray[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bitArray[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bitArray[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bitArray[3];
            // The three-bit sensor type comes from indices 4 to 6, passed as 6, 5, 4.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(bitArray.Get(6), bitArray.Get(5), bitArray.Get(4)).TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bitArray[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bitArray[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bitArray[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bitArray[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bitArray[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bitArray[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bitArray[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bitArray[14];
            // Wheelie_CutStages_Mode reads indices 15-16, which sit between the single flag at 14
            // and the pump flags starting at 17.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(bitArray.Get(16), bitArray.Get(15)).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bitArray.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bitArray.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bitArray.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bitArray.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bitArray.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bitArray.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bitArray.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bitArray.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bitArray.Get(25);
            // DiffCtrl_BtnMode and DiffCtrl_HBridgeMode are adjacent two-bit fields at 26-27 and
            // 28-29, each passed highest index first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(bitArray.Get(27), bitArray.Get(26)).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(bitArray.Get(29), bitArray.Get(28)).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bitArray.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bitArray.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bitArray.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bitArray.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bitArray.Get(34);
            // TwoStep_CANSource occupies 35-36, right after the line-lock flags at 30 to 34.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(bitArray.Get(36), bitArray.Get(35)).TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = bitArray.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bitArray.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bitArray.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bitArray.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bitArray.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bitArray.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bitArray.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bitArray.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bitArray.Get(45);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(bitArray.Get(47), bitArray.Get(46)).TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            // Inversion flags for button A and buttons 1 to 5 fill indices 48 to 53. The group's
            // enable flag follows at 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bitArray.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bitArray.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bitArray.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bitArray.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bitArray.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bitArray.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bitArray.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bitArray.Get(55);
            // PitLimit_SwitchMode takes 56-57, between the enable flag at 55 and the input
            // inversion at 58.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(bitArray.Get(57), bitArray.Get(56)).TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bitArray.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bitArray.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bitArray.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bitArray.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bitArray.Get(62);
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bitArray.Get(63);
        }

        /// <summary>
        /// Decodes AuxOutFlags4 from at least 64 bits. Indices 0-1 form a two-bit mode, and indices
        /// 2 to 17 are single flags.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();

            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 0 and 1 are passed as 1, 0, following the highest-index-first order of every
            // BitsToInt call in this file.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(bitArray.Get(1), bitArray.Get(0)).TryParseEnum(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode);
            Ajuste.Config.AuxOutFlags4.GPS_En = bitArray.Get(2);
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = bitArray.Get(3);
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = bitArray.Get(4);
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = bitArray.Get(5);
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = bitArray.Get(6);
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = bitArray.Get(7);
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = bitArray.Get(8);
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = bitArray.Get(9);
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = bitArray.Get(10);
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = bitArray.Get(11);
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = bitArray.Get(12);
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = bitArray.Get(13);
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = bitArray.Get(14);
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = bitArray.Get(15);
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = bitArray.Get(16);
            // Bit 17 selects the burnout initialization mode: set means ON and clear means OFF.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = bitArray.Get(17) ? Burnout_Initialization_ModeEnum.ON : Burnout_Initialization_ModeEnum.OFF;
        }
        /// <summary>
        /// Decodes TractionCtrlFlags from at least 64 bits, assigning indices 0 to 27. These hold
        /// three-bit fields at 1-3, 10-12 and 21-23, a two-bit field at 8-9, and single flags
        /// between them.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();

            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bitArray[0];
            // Activation_Mode takes the three indices right after the enable bit, passed as 3, 2,
            // 1.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode= BitMisc.BitsToInt(bitArray[3], bitArray[2], bitArray[1]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bitArray[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bitArray[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bitArray[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bitArray[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(bitArray[9], bitArray[8]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(bitArray[12], bitArray[11], bitArray[10]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            // The inversion flags for Table1 to Table6, then TableUp and TableDown, occupy
            // consecutive indices 13 to 20.
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bitArray[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bitArray[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bitArray[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bitArray[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bitArray[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bitArray[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bitArray[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bitArray[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode= BitMisc.BitsToInt(bitArray[23], bitArray[22], bitArray[21]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            // The actuator flags at 24, 25 and 26 come from separate bits, so any combination of
            // them can be set at once.
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bitArray[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bitArray[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bitArray[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bitArray[27];
        }
    }
}
