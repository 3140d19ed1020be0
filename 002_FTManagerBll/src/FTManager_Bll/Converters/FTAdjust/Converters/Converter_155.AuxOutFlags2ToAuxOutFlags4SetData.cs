/*
 * Decodes packed flag buffers into the typed properties of Ajuste.Config.AuxOutFlags2,
 * InjLambdaSensorsFlags, WstgtFlags, AuxOutFlags3 and AuxOutFlags4, with one private method per
 * group. Each method turns the ByteArray into a BitArray and checks the bit count first. When the
 * count is below that method's minimum it throws InvalidOperationException before any property is
 * written. After the check it assigns each property from a fixed bit position. Single bits become
 * booleans or are cast to two-valued enums, while multi-bit fields are rebuilt into a small
 * integer and then parsed with TryParseEnum or stored as a raw byte. The methods share no state
 * besides the Ajuste.Config sub-objects, each writing only its own group, so their relative order
 * does not change the result.
 */
using System.Collections;
using System.Collections.Generic;

using FTManager_Bll.FTAdjust;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_155 : IConverter
    {

        #region
        
        /// <summary>
        /// Desconvertendo os dados flags e atribuindo nas flags AuxOutFlags2
        /// </summary>
        /// <param name="buffer">Buffer de flags</param>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Criando o BitArray
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verificando se o número de bits está correto
            if (bits.Count < 64)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // Auxiliar - Bit 0
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];

            // Auxiliar - Bit 1,2 e 3
            var auxLambdaType_Bytes = new byte[1];
            // The three-bit lambda type is rebuilt by listing bit 3 first, then bit 2, then bit 1,
            // followed by padding. BitArray.CopyTo into a byte array puts element 0 in the least
            // significant bit, so bit 3 weighs 1, bit 2 weighs 2 and bit 1 weighs 4. For example,
            // bits 1 and 3 set with bit 2 clear gives 4 + 1 = 5.
            var auxLambdaType_BitArray = new BitArray(
                new bool[8]
                {
                    bits.Get(3), bits.Get(2), bits.Get(1), false, false, false, false, false
                });
            // CopyTo needs room for every element, and eight booleans fill the one-byte array
            // exactly. The five false padding entries keep the top of the byte clear, so the value
            // stays between 0 and 7.
            auxLambdaType_BitArray.CopyTo(auxLambdaType_Bytes, 0);
            // The byte is widened to int and matched against AuxLambdaTypeEnum. The property's
            // present value is passed as TryParseEnum's second argument, as in every enum parse in
            // this method.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)auxLambdaType_Bytes[0]).TryParseEnum<AuxLambdaTypeEnum>(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            // GearRPMDropTimeOut - Bit 4
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];

            // TimeBasedOutput_EN - Bit 5
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];

            // TimeBasedOutputActivationMode - Bit 6 e 7
            var TimeBasedOutputActivationMode_Bytes = new byte[1];
            // Two-bit fields use the same packing with a six-element array, which still fits in
            // one byte. Bit 7 lands in the byte's lowest bit and bit 6 in the next. So bit 6 alone
            // gives 2, bit 7 alone gives 1, and both give 3.
            var TimeBasedOutputActivationMode_BitArray = new BitArray(
                new bool[6]
                {
                    bits.Get(7), bits.Get(6), false, false, false, false
                });
            // Only the two real bits can be set in the copied byte, because the other four entries
            // are false.
            TimeBasedOutputActivationMode_BitArray.CopyTo(TimeBasedOutputActivationMode_Bytes, 0);
            // The resulting 0 to 3 value is matched against TimeBasedOutputActivationModeEnum.
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)TimeBasedOutputActivationMode_Bytes[0]).TryParseEnum<TimeBasedOutputActivationModeEnum>(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            // TimeBasedOutput_RPM - Bit 8
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];

            // TimeBasedOutput_TPS - Bit 9
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];

            // TimeBasedOutput_DriveShaft - Bit 10
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];

            // TimeBasedOutput_Speed_EN - Bit 11
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];

            // MapOutputMode - Bit 12 e 13
            var mapOutputMode = new byte[1];
            // MapOutputMode follows the same two-bit pattern with bit 12 as the high bit. For
            // example, bit 12 clear and bit 13 set gives 1.
            var mapOutputModeBits = new BitArray(new bool[6] { bits.Get(13), bits.Get(12), false, false, false, false });
            mapOutputModeBits.CopyTo(mapOutputMode, 0);
            // The 0 to 3 value is parsed into MapOutputModeEnum, again handing over the property's
            // present value as the second argument.
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)mapOutputMode[0]).TryParseEnum<MapOutputModeEnum>(Ajuste.Config.AuxOutFlags2.MapOutputMode);

            // MapOutput_RPM_EN - Bit 14
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];

            // MapOutput_TPS_EN - Bit 15
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];

            // GearChangeEnrich_EN - Bit 16
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];

            // GearChangeEnrich_UseTPS - Bit 17
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];

            // NitroSwitchMode - Bit 18 e 19
            var nitroSwitchMode = new byte[1];
            // NitroSwitchMode puts bit 19 in the byte's lowest bit and bit 18 in the next, so bit
            // 18 set alone reads as 2.
            var nitroSwitchModeBits = new BitArray(new bool[6] { bits.Get(19), bits.Get(18), false, false, false, false });
            nitroSwitchModeBits.CopyTo(nitroSwitchMode, 0);
            // The result is parsed into NitroSwitchModeEnum.
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)nitroSwitchMode[0]).TryParseEnum<NitroSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            // GearChangeMinTime_EN - Bit 20
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bits[20];

            // MapOutputInverted - Bit 21
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bits[21];

            // Wheelie_RetardStage_EN - Bit 22
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bits[22];

            // Wheelie_RetardStage_InvertOutputs - Bit 23
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bits[23];

            // Wheelie_RetardStage_Height_EN - Bit 24
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bits[24];

            // Wheelie_RetardStage_YawRate_EN - Bit 25
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bits[25];

            // Wheelie_CutStage_EN - Bit 26
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bits[26];

            // Wheelie_CutStage_InvertOutputs - Bit 27
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bits[27];

            // Wheelie_CutStage_Height_EN - Bit 28
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bits[28];

            // Wheelie_CutStage_YawRate_EN - Bit 29
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bits[29];

            // Wheelie_Stages_Mode - Bit 30 e 31
            var wheelieStagesMode = new byte[1];
            // Bits 30 and 31 form the wheelie stages mode, with bit 30 as the high bit. The same
            // WheelieStagesModeEnum is used for AuxOutFlags3.Wheelie_CutStages_Mode.
            var wheelieStagesModeBits = new BitArray(new bool[6] { bits.Get(31), bits.Get(30), false, false, false, false });
            wheelieStagesModeBits.CopyTo(wheelieStagesMode, 0);
            // The parsed value replaces Wheelie_Stages_Mode, with the present value passed along
            // as the second argument.
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)wheelieStagesMode[0]).TryParseEnum<WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            // LambdaClosedLoopOnCutMode - Bit 32 e 33
            var lambdaClosedLoopOnCutMode = new byte[1];
            // From here on the indices fall in the upper half of the 64-bit set, so a buffer
            // shorter than eight bytes is rejected by the check at the top.
            var lambdaClosedLoopOnCutModeBits = new BitArray(new bool[6] { bits.Get(33), bits.Get(32), false, false, false, false });
            lambdaClosedLoopOnCutModeBits.CopyTo(lambdaClosedLoopOnCutMode, 0);
            // The packed 0 to 3 value is parsed into LambdaClosedLoopCutModeEnum.
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)lambdaClosedLoopOnCutMode[0]).TryParseEnum<LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            // LambdaClosedLoopAvrProtec_EN - Bit 34
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];

            // BurnoutSwitchMode - Bit 35 e 36
            var burnoutSwitchMode = new byte[1];
            // BurnoutSwitchMode spans bits 35 and 36, with bit 35 as the high bit. For example,
            // bit 35 set and bit 36 clear gives 2.
            var burnoutSwitchModeBits = new BitArray(new bool[6] { bits.Get(36), bits.Get(35), false, false, false, false });
            burnoutSwitchModeBits.CopyTo(burnoutSwitchMode, 0);
            // The result is parsed into BurnoutSwitchModeEnum.
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)burnoutSwitchMode[0]).TryParseEnum<BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            // Inj_BankA_FuelFlow_DecQtty  - Bit 37 e 38
            var inj_BankA_FuelFlow_DecQtty = new byte[1];
            // The bank A decimal quantity is packed like the enum fields. Bit 37 is the high bit
            // and bit 38 the low bit.
            var inj_BankA_FuelFlow_DecQttyBits = new BitArray(new bool[6] { bits.Get(38), bits.Get(37), false, false, false, false });
            inj_BankA_FuelFlow_DecQttyBits.CopyTo(inj_BankA_FuelFlow_DecQtty, 0);
            // This value skips enum parsing and is stored as the raw byte, so the property
            // receives a number from 0 to 3. Bits 37 and 38 both set give 3.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = inj_BankA_FuelFlow_DecQtty[0];

            // Inj_BankB_FuelFlow_DecQtty  - Bit 39 e 40
            var inj_BankB_FuelFlow_DecQtty = new byte[1];
            // Bank B uses bits 39 and 40 in the same way as bank A, with bit 39 as the high bit.
            var inj_BankB_FuelFlow_DecQttyBits = new BitArray(new bool[6] { bits.Get(40), bits.Get(39), false, false, false, false });
            inj_BankB_FuelFlow_DecQttyBits.CopyTo(inj_BankB_FuelFlow_DecQtty, 0);
            // It is stored as a raw 0 to 3 byte with no enum check, like the bank A field above
            // it.
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = inj_BankB_FuelFlow_DecQtty[0];

            // GearChangeOut_Mode - Bit 41 e 42
            var gearChangeOut_Mode = new byte[1];
            // GearChangeOut_Mode puts bit 42 in the byte's lowest bit and bit 41 in the next.
            var gearChangeOut_ModeBits = new BitArray(new bool[6] { bits.Get(42), bits.Get(41), false, false, false, false });
            gearChangeOut_ModeBits.CopyTo(gearChangeOut_Mode, 0);
            // The result is parsed into GearChangeOutModeEnum.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)gearChangeOut_Mode[0]).TryParseEnum<GearChangeOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            // GearChangeOut_PwrRed_En - Bit 43
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);

            // GearChangeOut_ResetSource - Bit 44 e 45
            var gearChangeOut_ResetSource = new byte[1];
            // The reset source spans bits 44 and 45, with bit 44 as the high bit. Both set give 3.
            var gearChangeOut_ResetSourceBits = new BitArray(new bool[6] { bits.Get(45), bits.Get(44), false, false, false, false });
            gearChangeOut_ResetSourceBits.CopyTo(gearChangeOut_ResetSource, 0);
            // The result is parsed into GearChangeResetSourceEnum.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)gearChangeOut_ResetSource[0]).TryParseEnum<GearChangeResetSourceEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            // GearChange Out - Bit 46
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);

            // GearChange Out - Bit 47
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);

            // GearChange Out - Bit 48 e 49
            var GearChangeOut_MultiOutMode = new byte[1];
            // The multi-output mode spans bits 48 and 49, with bit 48 as the high bit.
            var GearChangeOut_MultiOutMode_Bits = new BitArray(new bool[6] { bits.Get(49), bits.Get(48), false, false, false, false });
            GearChangeOut_MultiOutMode_Bits.CopyTo(GearChangeOut_MultiOutMode, 0);
            // The result is parsed into GearChangeMultiOutModeEnum.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)GearChangeOut_MultiOutMode[0]).TryParseEnum<GearChangeMultiOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // GearChangeOut_DurationMode - Bit 50
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (GearChangeOutDurationModeEnum)(bits.Get(50) ? 0x01 : 0x0);

            // GearChangeOut_OutSignal_12V - Bit 51
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);

            // GearController_EN - Bit 52
            Ajuste.Config.AuxOutFlags2.GearController_EN = bits.Get(52);

            // GearController_MinTPS_EN - Bit 53
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits.Get(53);

            // GearController_StGage_Shifter_Type - Bit 54 á 56
            var GearController_StGage_Shifter_Type = new byte[1];
            // The shifter type is a three-bit field in a five-element array. Bit 56 weighs 1, bit
            // 55 weighs 2 and bit 54 weighs 4. For example, bits 54 and 55 set with 56 clear gives
            // 6.
            var GearController_StGage_Shifter_Type_Bits = new BitArray(new bool[5] { bits.Get(56), bits.Get(55), bits.Get(54), false, false });
            // The two false padding entries keep the byte at 7 or below.
            GearController_StGage_Shifter_Type_Bits.CopyTo(GearController_StGage_Shifter_Type, 0);
            // The 0 to 7 value is parsed into StGageShifterTypeEnum. The single bits 57 to 63 that
            // follow complete all 64 positions checked at the top.
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)GearController_StGage_Shifter_Type[0]).TryParseEnum<StGageShifterTypeEnum>(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            // GearController_StGage_Shifter_Inv - Bit 57
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits.Get(57);

            // TwoStep_Button_InvertInput - Bit 58
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits.Get(58);

            // TwoStep_ClutchBtn_InvertInput - Bit 59
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits.Get(59);

            // TwoStep_LineLock_InvertOutput - Bit 60
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits.Get(60);

            // TwoStep_Launch_Delay_EN - Bit 61
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);

            // TransbreakPulse_En - Bit 62
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);

            // TransbreakPulse_InvertInput - Bit 63
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);
        }
        
        #endregion
        
        #region

        /// <summary>
        /// Desconvertendo os dados flags e atribuindo nas flags lambda
        /// </summary>
        /// <param name="buffer">Buffer de flags</param>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // Criando o BitArray
            var bits = new BitArray(buffer.ToArray());

            // Verificando se o número de bits está correto
            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // This method uses the plain BitArray(byte[]) constructor instead of
            // BitMisc.ToReverseBitArray. That constructor numbers bits from the least significant
            // bit of the first byte, so index n is bit n % 8 of byte n / 8. For example, bits[9]
            // is bit 1 of the second byte.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bits[0];
            // Each cylinder flag is a single bit, and cylinder k reads index k - 1.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bits[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bits[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bits[3];
            // Cylinders 1 to 8 come from the first byte of the buffer, lowest bit first.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bits[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bits[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bits[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bits[7];
            // Cylinders 9 to 16 come from the second byte, starting at its lowest bit.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bits[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bits[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bits[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bits[11];
            // Cylinder 13 is bit 4 of the second byte, since 12 / 8 = 1 and 12 % 8 = 4.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bits[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bits[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bits[14];
            // Cylinder 16 is the top bit of the second byte.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bits[15];
            // The left bank flag is index 16, which is bit 0 of the third byte.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            // The right bank flag is index 17, bit 1 of the third byte.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];
            // The exhaust flag is index 18, bit 2 of the third byte.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];
        }
        #endregion
        
        #region

        /// <summary>
        /// Desconvertendo os dados flags e atribuindo nas flags de Turbo
        /// </summary>
        /// <param name="buffer">Buffer de flags</param>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            // Criando o BitArray
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verificando se o número de bits está correto
            if (bits.Count < 32)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0
            Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);

            // Bit 1, 2 e 3
            var wastegateCtrlMode = new byte[1];
            // The wastegate control mode uses the same three-bit packing as the lambda type in
            // AuxOutFlags2. Bit 3 weighs 1, bit 2 weighs 2 and bit 1 weighs 4, and the fourth
            // element is padding.
            var wastegateCtrlMode_BitArray = new BitArray(new bool[4] { bits.Get(3), bits.Get(2), bits.Get(1), false });
            // Four elements fit in the one-byte destination, so CopyTo yields a value from 0 to 7.
            wastegateCtrlMode_BitArray.CopyTo(wastegateCtrlMode, 0);
            // The value is parsed into WastegateCtrlModeEnum, with the present Mode passed as the
            // second argument.
            Ajuste.Config.WstgtFlags.Mode = ((int)wastegateCtrlMode[0]).TryParseEnum<WastegateCtrlModeEnum>(Ajuste.Config.WstgtFlags.Mode);

            // Bit 4
            Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);

            // Bit 5
            Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);

            // Bit 6
            Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);

            // Bit 7
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);

            // Bit 8
            Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);

            // Bit 9
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);

            // Bit 10 e 11
            var systemPressure = new byte[1];
            // System pressure spans bits 10 and 11, with bit 10 as the high bit. Bit 11 alone
            // gives 1.
            var systemPressure_BitArray = new BitArray(new bool[6] { bits.Get(11), bits.Get(10), false, false, false, false });
            systemPressure_BitArray.CopyTo(systemPressure, 0);
            // The result is parsed into SystemPressureEnum.
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)systemPressure[0]).TryParseEnum<SystemPressureEnum>(Ajuste.Config.WstgtFlags.SystemPressure);

            // Bit 12 e 13
            var valveType = new byte[1];
            // The valve type spans bits 12 and 13 in the same order, bit 12 high.
            var valveType_BitArray = new BitArray(new bool[6] { bits.Get(13), bits.Get(12), false, false, false, false });
            valveType_BitArray.CopyTo(valveType, 0);
            // The result is parsed into ValveTypeEnum.
            Ajuste.Config.WstgtFlags.ValveType = ((int)valveType[0]).TryParseEnum<ValveTypeEnum>(Ajuste.Config.WstgtFlags.ValveType);

            // Bit 14 e 15
            var valveSpeed = new byte[1];
            // The valve speed spans bits 14 and 15, bit 14 high. Bits 16 to 19 are not read by
            // this method, so the next assignment jumps to bit 20.
            var valveSpeed_BitArray = new BitArray(new bool[6] { bits.Get(15), bits.Get(14), false, false, false, false });
            valveSpeed_BitArray.CopyTo(valveSpeed, 0);
            // The result is parsed into ValveSpeedEnum.
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valveSpeed[0]).TryParseEnum<ValveSpeedEnum>(Ajuste.Config.WstgtFlags.ValveSpeed);

            // Bit 20
            Ajuste.Config.WstgtFlags.ControlType = (ControlTypeEnum)(bits.Get(20) ? 0x01 : 0x0);

            // Bit 21
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits.Get(21);

            // Bit 22
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits.Get(22);

            // Bit 23 ao 28
            var controlReaction = new byte[1];
            // The control reaction is a six-bit number over bits 23 to 28. Bit 28 weighs 1, 27
            // weighs 2, 26 weighs 4, 25 weighs 8, 24 weighs 16 and 23 weighs 32. For example, bits
            // 26 and 28 set with the rest clear gives 4 + 1 = 5, and all six set gives 63.
            var controlReaction_BitArray = new BitArray(new bool[8] { bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23), false, false });
            // The two false padding entries keep the byte within 0 to 63.
            controlReaction_BitArray.CopyTo(controlReaction, 0);
            // The control reaction is stored as the raw byte without any enum check.
            Ajuste.Config.WstgtFlags.ControlReaction = controlReaction[0];
        }
        #endregion
        
        #region
        
        /// <summary>
        /// Desconvertendo os dados flags e atribuindo nas flags AuxOutFlags3
        /// </summary>
        /// <param name="buffer">Buffer de flags</param>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            // Criando o BitArray
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verificando se o número de bits está correto
            if (bits.Count < 64)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // AuxOutFlags3 reads every index from 0 to 63, so all eight bytes checked above are
            // used. Bits 0 to 3 map directly to boolean properties.
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];

            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];

            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];

            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];

            // The sensor type spans bits 4 to 6. They are passed to BitMisc.BitsToInt highest
            // index first, the same order the AuxOutFlags2 method uses when building its BitArray
            // blocks. The resulting int is parsed with the present property value as the second
            // argument.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(bits.Get(6), bits.Get(5), bits.Get(4)).TryParseEnum<GearControllerSensorTypeEnum>(Ajuste.Config.AuxOutFlags3.GearController_SensorType);

            // Bits 7 to 11 form the starter button group: enable, two switch sources, the external
            // switch inversion and the output inversion.
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];

            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];

            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];

            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];

            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];

            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];

            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];

            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];

            // The cut stages mode spans bits 15 and 16, given highest index first. It is parsed
            // into the same WheelieStagesModeEnum that AuxOutFlags2 uses for its bits 30 and 31.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(bits.Get(16), bits.Get(15)).TryParseEnum<WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);

            // Bits 17 to 22 come in enable/invert pairs for the fuel pump, auxiliary pump and
            // RPM-based output.
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bits.Get(17);

            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits.Get(18);

            Ajuste.Config.AuxOutFlags3.AuxPump_En = bits.Get(19);

            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits.Get(20);

            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits.Get(21);

            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits.Get(22);

            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits.Get(23);

            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits.Get(24);

            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits.Get(25);

            // The differential button mode is built from bits 26 and 27, passed highest index
            // first.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(bits.Get(27), bits.Get(26)).TryParseEnum<DiffCtrlButtonModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);

            // The H-bridge mode comes from bits 28 and 29 and is parsed into its own enum.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(bits.Get(29), bits.Get(28)).TryParseEnum<DiffCtrlHBridgeModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);

            // Bits 30 to 34 hold the line lock enable, its burnout, two-step and three-step
            // triggers, and pressure control.
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bits.Get(30);

            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits.Get(31);

            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits.Get(32);

            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits.Get(33);

            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits.Get(34);

            // The two-step CAN source is built from bits 35 and 36 and parsed into
            // TwoStep_CANSourceEnum.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = BitMisc.BitsToInt(bits.Get(36), bits.Get(35)).TryParseEnum<TwoStep_CANSourceEnum>(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);

            Ajuste.Config.AuxOutFlags3.AC_EN = bits.Get(37);

            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = bits.Get(38);

            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = bits.Get(39);

            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = bits.Get(40);

            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = bits.Get(41);

            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = bits.Get(42);

            Ajuste.Config.AuxOutFlags3.AC_InvertInput = bits.Get(43);

            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = bits.Get(44);

            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = bits.Get(45);

            // The adjust changer mode comes from bits 46 and 47. The button inversions follow in
            // bits 48 to 53 and the changer enable in bit 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = BitMisc.BitsToInt(bits.Get(47), bits.Get(46)).TryParseEnum<AdjustChangerModeEnum>(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = bits.Get(48);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = bits.Get(49);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = bits.Get(50);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = bits.Get(51);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = bits.Get(52);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = bits.Get(53);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = bits.Get(54);

            Ajuste.Config.AuxOutFlags3.PitLimit_En = bits.Get(55);

            // The pit limit switch mode comes from bits 56 and 57, passed highest index first.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = BitMisc.BitsToInt(bits.Get(57), bits.Get(56)).TryParseEnum<PitLimitSwitchModeEnum>(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);

            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = bits.Get(58);

            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = bits.Get(59);

            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = bits.Get(60);

            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = bits.Get(61);

            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = bits.Get(62);

            // Bit 63 is the last index in the 64-bit minimum, so this assignment completes the
            // method.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = bits.Get(63);
        }
        #endregion
        
        #region
        
        /// <summary>
        /// Desconvertendo os dados flags e atribuindo nas flags AuxOutFlags4
        /// </summary>
        /// <param name="buffer">Buffer de flags</param>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            // Criando o BitArray
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verificando se o número de bits está correto
            if (bits.Count < 64)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // Every enum parse in this method calls TryParseEnum with no second argument, unlike
            // the other methods in this class. The fast protection mode comes from bits 0 and 1,
            // passed highest index first.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(bits.Get(1), bits.Get(0)).TryParseEnum<InjLambdaFastProtModeEnum>();

            // Bits 2 to 9 are single enable flags assigned directly from the reversed bit set.
            Ajuste.Config.AuxOutFlags4.GPS_En = bits[2];

            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = bits[3];

            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = bits[4];

            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = bits[5];

            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = bits[6];
            
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = bits[7];

            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = bits[8];

            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = bits[9];
            
            // Bits 10 to 13 are input inversion flags for the turn signal and beam inputs.
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = bits[10];
            
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = bits[11];

            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = bits[12];

            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = bits[13];

            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = bits[14];
            
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = bits[15];

            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = bits[16];

            // The burnout initialization mode is cast straight from one bit: set gives 1 and clear
            // gives 0. No enum check is applied.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (Burnout_Initialization_ModeEnum)(bits[17] ? 1 : 0);

            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bits[18];

            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bits[19];

            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bits[20];

            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bits[21];

            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bits[22];

            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bits[23];

            // The analog gear detection mode comes from bits 24 and 25 and is parsed without a
            // second argument.
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(bits.Get(25), bits.Get(24)).TryParseEnum<GearDetectionAnlModeEnum>();
            
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bits[26];

            Ajuste.Config.AuxOutFlags4.MechFuel_En = bits[27];

            // The mechanical fuel start mode comes from bits 28 and 29, passed highest index
            // first.
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(bits.Get(29), bits.Get(28)).TryParseEnum<MechFuel_StartModeEnum>();

            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bits[30];

            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bits[31];

            // Bit 32 is the highest index this method reads.
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bits[32];
        }
        #endregion
    }
}
