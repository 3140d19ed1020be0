/*
 * Decodes raw configuration bytes from a ByteArray into the flag groups of Ajuste.Config and into
 * input and output sensor objects. The flag methods expand the buffer into a BitArray and copy
 * single positions to booleans. They rebuild multi-bit fields by packing chosen positions into a
 * number, which is either passed through TryParseEnum or stored raw. The sensor methods walk the
 * buffer with an index passed by reference, so the order of the reads is the byte layout.
 * InSensorSetData hands a 2-byte slice to ChConfig_SetData for the channel flags. Every method
 * writes into existing objects and returns nothing.
 */
using System;
using System.Collections;
using System.Text;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_145 : IConverter
    {
      
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags2 from a packed flag buffer by reading bit positions 0
        /// through 63 in a fixed order. Single positions become booleans, and runs of two or three
        /// positions become enum or plain numeric values.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Positions below are indexes into the array returned by BitMisc.ToReverseBitArray,
            // not raw byte and bit offsets of the buffer. A buffer that yields fewer than 32 bits
            // is rejected before any field is assigned, so AuxOutFlags2 keeps its previous state.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];
            var bytes = new byte[1];
            // The new BitArray puts position 3 at index 0, and CopyTo fills the byte starting from
            // its least significant bit, so the byte equals bit3*1 + bit2*2 + bit1*4. Position 1
            // is therefore the most significant bit. Example: positions 1, 2 and 3 set to true,
            // false and true give 4 + 0 + 1 = 5.
            var tempBits = new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) }); tempBits.CopyTo(bytes, 0);
            // The packed number goes through TryParseEnum together with the property's current
            // value. The same pattern repeats for every enum-typed field below.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];

            // Two-bit fields follow the same rule, with the higher position as the low bit: value
            // = bit7 + 2*bit6, so the range is 0 to 3. Example: bit 6 true and bit 7 false give 2.
            var timeBasedOutputActivationModeValue = new byte[1]; var timeBasedOutputActivationModeBits = new BitArray(new[] { bits.Get(7), bits.Get(6) }); timeBasedOutputActivationModeBits.CopyTo(timeBasedOutputActivationModeValue, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)timeBasedOutputActivationModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];
            // MapOutputMode occupies positions 12 (high bit) and 13 (low bit), in the same order
            // as the other two-bit fields.
            var mapOutputModeValue = new byte[1]; var mapOutputModeBits = new BitArray(new[] { bits.Get(13), bits.Get(12) }); mapOutputModeBits.CopyTo(mapOutputModeValue, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)mapOutputModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];
            var nitroSwitchModeValue = new byte[1]; var nitroSwitchModeBits = new BitArray(new[] { bits.Get(19), bits.Get(18) }); nitroSwitchModeBits.CopyTo(nitroSwitchModeValue, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)nitroSwitchModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bits[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bits[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bits[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bits[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bits[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bits[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bits[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bits[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bits[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bits[29];
            // Wheelie_Stages_Mode takes the last two positions of the first 32 bits, with 30 as
            // the high bit.
            var wheelieStagesModeValue = new byte[1]; var wheelieStagesModeBits = new BitArray(new[] { bits.Get(31), bits.Get(30) }); wheelieStagesModeBits.CopyTo(wheelieStagesModeValue, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)wheelieStagesModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            // From here on, positions 32 to 63 are read, so the buffer must expand to 64 bits for
            // this method to run to the end.
            var lambdaClosedLoopOnCutModeValue = new byte[1]; var lambdaClosedLoopOnCutModeBits = new BitArray(new[] { bits.Get(33), bits.Get(32) }); lambdaClosedLoopOnCutModeBits.CopyTo(lambdaClosedLoopOnCutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)lambdaClosedLoopOnCutModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];
            var burnoutSwitchModeValue = new byte[1]; var burnoutSwitchModeBits = new BitArray(new[] { bits.Get(36), bits.Get(35) }); burnoutSwitchModeBits.CopyTo(burnoutSwitchModeValue, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)burnoutSwitchModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            var injBankAFuelFlowDecQttyValue = new byte[1]; var injBankAFuelFlowDecQttyBits = new BitArray(new[] { bits.Get(38), bits.Get(37) }); injBankAFuelFlowDecQttyBits.CopyTo(injBankAFuelFlowDecQttyValue, 0);
            // This field is stored as a raw number from 0 to 3, with no enum mapping. Example: bit
            // 37 true and bit 38 false give 2; Inj_BankB below uses the same layout at 39 and 40.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = injBankAFuelFlowDecQttyValue[0];
            var injBankBFuelFlowDecQttyValue = new byte[1]; var injBankBFuelFlowDecQttyBits = new BitArray(new[] { bits.Get(40), bits.Get(39) }); injBankBFuelFlowDecQttyBits.CopyTo(injBankBFuelFlowDecQttyValue, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = injBankBFuelFlowDecQttyValue[0];
            var gearChangeOutModeValue = new byte[1]; var gearChangeOutModeBits = new BitArray(new[] { bits.Get(42), bits.Get(41) }); gearChangeOutModeBits.CopyTo(gearChangeOutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)gearChangeOutModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);
            var gearChangeOutResetSourceValue = new byte[1]; var gearChangeOutResetSourceBits = new BitArray(new[] { bits.Get(45), bits.Get(44) }); gearChangeOutResetSourceBits.CopyTo(gearChangeOutResetSourceValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)gearChangeOutResetSourceValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);
            var gearChangeOutMultiOutModeValue = new byte[1]; var gearChangeOutMultiOutModeBits = new BitArray(new[] { bits.Get(49), bits.Get(48) }); gearChangeOutMultiOutModeBits.CopyTo(gearChangeOutMultiOutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)gearChangeOutMultiOutModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // A single bit is cast straight to the enum, bypassing TryParseEnum: true gives
            // underlying value 1, and false gives 0.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum)(bits.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = bits.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits.Get(53);
            // This three-bit field spans positions 54 to 56, with 54 as the most significant bit,
            // giving a value from 0 to 7 before the enum mapping.
            var gearControllerStGageShifterTypeValue = new byte[1]; var gearControllerStGageShifterTypeBits = new BitArray(new[] { bits.Get(56), bits.Get(55), bits.Get(54) }); gearControllerStGageShifterTypeBits.CopyTo(gearControllerStGageShifterTypeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)gearControllerStGageShifterTypeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);
        }
        /// <summary>
        /// Fills Ajuste.Config.InjLambdaSensorsFlags from a buffer of at least 32 bits.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // Unlike the other flag methods, this one builds the BitArray directly with the
            // BitArray(byte[]) constructor. In that layout, index 0 is the least significant bit
            // of the first byte, and index 8 is the least significant bit of the second byte.
            // Example: a first byte of 0x05 sets Cil1 and Cil3.
            var bits = new BitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Only positions 0 to 18 are read. Positions 0 to 15 map in order to Cil1 through
            // Cil16, then 16, 17 and 18 map to Left_Bank, Right_Bank and Exhaust.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bits[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bits[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bits[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bits[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bits[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bits[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bits[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bits[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bits[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bits[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bits[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bits[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bits[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bits[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bits[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bits[15];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];
        }
        
        /// <summary>
        /// Fills Ajuste.Config.WstgtFlags from positions 0 to 15 and 20 to 28 of the expanded bit
        /// array. Positions 16 to 19 and those from 29 upward are not read.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);
            var bytes = new byte[1];
            // Mode is a three-bit field over positions 1 to 3, with 1 as the most significant bit,
            // packed the same way as AuxLambdaType.
            var tempBits = new BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) }); tempBits.CopyTo(bytes, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);
            // SystemPressure, ValveType and ValveSpeed are consecutive two-bit fields at 10-11,
            // 12-13 and 14-15. In each one, the lower position is the high bit, so 10 true and 11
            // false give 2.
            var systemPressureValue = new byte[1]; var systemPressureBits = new BitArray(new[] { bits.Get(11), bits.Get(10) }); systemPressureBits.CopyTo(systemPressureValue, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)systemPressureValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);
            var valveTypeValue = new byte[1]; var valveTypeBits = new BitArray(new[] { bits.Get(13), bits.Get(12) }); valveTypeBits.CopyTo(valveTypeValue, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)valveTypeValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);
            var valveSpeedValue = new byte[1]; var valveSpeedBits = new BitArray(new[] { bits.Get(15), bits.Get(14) }); valveSpeedBits.CopyTo(valveSpeedValue, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valveSpeedValue[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
            // Position 20 is cast straight to the enum as 1 when set and 0 when clear, without
            // TryParseEnum.
            Ajuste.Config.WstgtFlags.ControlType = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum)(bits.Get(20) ? 1 : 0);
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits.Get(22);

            // This is a six-bit value with position 23 as the most significant bit and 28 as the
            // least: value = bit28 + 2*bit27 + 4*bit26 + 8*bit25 + 16*bit24 + 32*bit23, so the
            // range is 0 to 63. Example: only bit 23 set gives 32; all six set give 63.
            var controlReactionValue = new byte[1]; var controlReactionBits = new BitArray(new[] { bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23) }); controlReactionBits.CopyTo(controlReactionValue, 0);
            // ControlReaction keeps the packed number as-is, with no enum mapping.
            Ajuste.Config.WstgtFlags.ControlReaction = controlReactionValue[0];
        }
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags3 from positions 0 to 63 of the expanded bit array. The
        /// buffer must supply all 64 positions for the method to complete.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];
            // Multi-bit fields in this method go through BitMisc.BitsToInt instead of a BitArray
            // and CopyTo. The positions are listed highest index first, the same order used for
            // the BitArray-packed fields in the methods above.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new[] { bits.Get(6), bits.Get(5), bits.Get(4) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];
            // Wheelie_CutStages_Mode uses positions 15 and 16, the only multi-bit field between
            // the single flags at 14 and 17.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new[] { bits.Get(16), bits.Get(15) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bits.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bits.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits.Get(25);
            // DiffCtrl_BtnMode and DiffCtrl_HBridgeMode are adjacent two-bit fields at 26-27 and
            // 28-29.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new[] { bits.Get(27), bits.Get(26) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new[] { bits.Get(29), bits.Get(28) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bits.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits.Get(31);
            // The LineLock flags continue across the 32-bit boundary from position 31 to 34.
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits.Get(34);
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(new[] { bits.Get(36), bits.Get(35) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
            Ajuste.Config.AuxOutFlags3.AC_EN = bits.Get(37);
            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bits.Get(38);
            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bits.Get(39);
            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bits.Get(40);
            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bits.Get(41);
            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bits.Get(42);
            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bits.Get(43);
            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bits.Get(44);
            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bits.Get(45);
            // Adjust_Changer_Mode sits at 46-47, followed by the enable-inversion flags for BtnA
            // and Btn1 to Btn5 at 48 to 53.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(new[] { bits.Get(47), bits.Get(46) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits.Get(48);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits.Get(49);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits.Get(50);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits.Get(51);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits.Get(52);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits.Get(53);
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits.Get(54);
            Ajuste.Config.AuxOutFlags3.PitLimit_En = bits.Get(55);
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(new[] { bits.Get(57), bits.Get(56) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits.Get(59);
            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits.Get(61);
            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits.Get(62);
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits.Get(63);
        }
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags4 from only positions 0 to 2: a two-bit mode at 0 (high)
        /// and 1 (low), then the GPS_En flag at position 2.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new[] { bits.Get(1), bits.Get(0) }).TryParseEnum(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode);
            Ajuste.Config.AuxOutFlags4.GPS_En = bits[2];
        }
        /// <summary>
        /// Reads an output sensor's settings in three steps: two 16-bit values mapped through
        /// TryParseEnum into OutputFunction and OutputMode, then a 32-bit PWMTimeBase.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // The index i starts at the beginning of the buffer and is passed by reference, so
                // each read continues where the previous one stopped. Reordering these statements
                // would change which bytes each property receives.
                var i = 0;
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref i)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref i)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref i);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown to the caller. Properties assigned before the failure
                // keep their new values; nothing is rolled back.
                throw ex;
            }
        }
        /// <summary>
        /// Decodes an input sensor record field by field in byte order. The record includes a
        /// 2-byte channel configuration, a 128-byte block for LineaTable_SetData, and three
        /// fixed-width text fields.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                // The index i threads through every read and slice below, so the statement order
                // defines the record layout. Inserting or removing a read shifts every later
                // field.
                var i = 0;
                inSensor.SensorType = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref i);

                // The next 2 bytes are sliced off for the channel flags. Because i is passed by
                // reference, Maximum is read from the bytes that follow the slice.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 2));


                inSensor.Maximum = buffer.ToShort(ref i);
                inSensor.Minimum = buffer.ToShort(ref i);
                // A 128-byte block is handed to LineaTable_SetData, and LineaTableSize is read
                // from the bytes after it.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref i);
                // AvrgPoints and DeltaPercentSamples are one byte each, read through the indexer
                // with post-increment to move i by one.
                inSensor.AvrgPoints = buffer[i++];
                inSensor.DeltaPercentSamples = buffer[i++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref i);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref i);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref i);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.DigitalConfig);

                // These are three fixed-width text fields of 3, 21 and 8 bytes. Every '\0'
                // character is removed after decoding, so zero padding disappears, and so would
                // any zero inside the text.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref i);
                // DigFilterFc and CalibrationConstant keep the signed 16-bit value unchanged.
                // DigFilterQ is scaled by 0.01, so a raw 150 becomes 1.5 and a raw -20 becomes
                // -0.2.
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref i));
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref i));
                // Vago_01 is the last field read, so the record layout ends here.
                inSensor.Vago_01 = buffer.ToUShort(ref i);
                // This check runs after all reads, so it changes only the stored value, not the
                // parsing position. Only zero is replaced; every other divider value is kept as
                // read.
                if (inSensor.SensorDivider == 0) //Se o valor for 0, podera gerar erro na divisao do valor do sensor.
                {
                    inSensor.SensorDivider = 1;
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown to the caller, leaving the properties already assigned
                // with their new values.
                throw ex;
            }
        }
        /// <summary>
        /// Decodes the 2-byte channel configuration slice passed in from InSensorSetData. It
        /// requires at least 16 bits and reads positions 0 to 10; positions 11 to 15 are not used.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // ChMode is packed from position 0 (high bit) and position 1 (low bit). Example:
            // position 0 true and position 1 false give 2.
            var bytes = new byte[1]; var tempBits = new BitArray(new[] { bits.Get(1), bits.Get(0) }); tempBits.CopyTo(bytes, 0);
            inSensor.ChConfig.ChMode = ((int)bytes[0]).TryParseEnum(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bits[2];
            // ChOffSet uses positions 3 (high bit) and 4 (low bit) with the same packing.
            var chOffSetValue = new byte[1]; var chOffSetBits = new BitArray(new[] { bits.Get(4), bits.Get(3) }); chOffSetBits.CopyTo(chOffSetValue, 0);
            inSensor.ChConfig.ChOffSet = ((int)chOffSetValue[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);
            // Positions 5 to 10 are single flags copied directly to booleans.
            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];
        }
    }
}
