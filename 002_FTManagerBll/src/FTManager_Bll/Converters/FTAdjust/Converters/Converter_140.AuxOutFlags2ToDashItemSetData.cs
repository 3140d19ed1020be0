/*
 * Decodes binary configuration blocks into the Ajuste model and into the sensor and dashboard
 * objects passed in, overwriting their current values. Flag decoders turn a buffer into a BitArray
 * and read single bits into booleans. They rebuild multi-bit fields by copying a few bits, listed
 * highest significance first, into one byte that is then mapped to an enum or stored raw. Record
 * decoders walk one cursor i through the buffer and hand fixed-length slices to nested decoders
 * such as ChConfig_SetData, LineaTable_SetData and DashItem_SetData. Because of that shared
 * cursor, the read order must match the byte layout exactly.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_140 : IConverter
    {

        #region bitsFlagsConfig

        /// <summary>
        /// Unpacks the AuxOutFlags2 flag block into Ajuste.Config.AuxOutFlags2, one property per
        /// bit or bit group, in ascending bit order; the bit numbers in the comments below are
        /// indices into the array produced by ToReverseBitArray.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            // A buffer yielding fewer than 32 bits is rejected before any property is assigned, so
            // it leaves AuxOutFlags2 untouched.
            if (bits.Count < 32)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            //bit 0
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];

            //bit1~3
            byte[] auxLambdaTypevalue = new byte[1];
            // The field bits are listed from highest to lowest significance: BitArray index 0
            // becomes the least significant bit of the copied byte, so bits.Get(3) is the value's
            // bit 0 and bits.Get(1) its bit 2. Example: bit1=1, bit2=0, bit3=1 gives binary 101 =
            // 5.
            BitArray bitsAuxLambdaType = new BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            // CopyTo packs the three booleans into the low bits of the single byte and leaves the
            // upper bits zero, so the value ranges from 0 to 7.
            bitsAuxLambdaType.CopyTo(auxLambdaTypevalue, 0);
            // The raw value is mapped to the type of AuxLambdaType through TryParseEnum, with the
            // property's current value passed as the second argument.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = Extensions.TryParseEnum(auxLambdaTypevalue[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            //bit4
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];

            //bit5
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];

            //bit 6e7
            byte[] modevalue = new byte[1];
            // Same packing for a two-bit field, with bit 6 as the high bit and bit 7 as the low
            // bit: bit6=1, bit7=0 gives 2, and both set gives 3.
            BitArray bitsMode = new BitArray(new bool[] { bits.Get(7), bits.Get(6) });
            bitsMode.CopyTo(modevalue, 0);
            // Here the enum type is named explicitly as TimeBasedOutputActivationModeEnum instead
            // of being inferred from the second argument.
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Extensions.TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(modevalue[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            //bit8
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];

            //bit9
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];

            //bit10
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];

            //bit11
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];

            //bit12e13
            byte[] mapOutputModevalue = new byte[1];
            // Bit 12 is the high bit of this two-bit mode: bit12=0, bit13=1 gives 1.
            BitArray bitsMapOutputMode = new BitArray(new bool[] { bits.Get(13), bits.Get(12) });
            bitsMapOutputMode.CopyTo(mapOutputModevalue, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = Extensions.TryParseEnum(mapOutputModevalue[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);

            //bit14
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];

            //bit15
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];

            //bit16
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];

            //bit17
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];

            //bit18e19
            byte[] nitroSwitchModevalue = new byte[1];
            // Two-bit nitro switch mode from bits 18 (high) and 19 (low), with a range of 0 to 3.
            BitArray bitsNitroSwitchMode = new BitArray(new bool[] { bits.Get(19), bits.Get(18) });
            bitsNitroSwitchMode.CopyTo(nitroSwitchModevalue, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Extensions.TryParseEnum(nitroSwitchModevalue[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            //bit20
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bits[20];

            //bit21
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bits[21];

            //bit22
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bits[22];

            //bit23
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bits[23];

            //bit24
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bits[24];

            //bit25
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bits[25];

            //bit26
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bits[26];

            //bit27
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bits[27];

            //bit28
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bits[28];

            //bit29
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bits[29];

            //bit30e31
            byte[] wheelieStagesModevalue = new byte[1];
            // Bit 30 is the high bit: bit30=0, bit31=1 yields 1, and bit30=1, bit31=0 yields 2.
            BitArray bitsWheelieStagesMode = new BitArray(new bool[] { bits.Get(31), bits.Get(30) });
            bitsWheelieStagesMode.CopyTo(wheelieStagesModevalue, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Extensions.TryParseEnum(wheelieStagesModevalue[0], Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            //bit32e33
            byte[] lambdaClosedLoopOnCutModevalue = new byte[1];
            // Bits 32 and 33 form a two-bit mode with 32 as the high bit; for example, both set
            // gives 3.
            BitArray bitsLambdaClosedLoopOnCutMode = new BitArray(new bool[] { bits.Get(33), bits.Get(32) });
            bitsLambdaClosedLoopOnCutMode.CopyTo(lambdaClosedLoopOnCutModevalue, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Extensions.TryParseEnum(lambdaClosedLoopOnCutModevalue[0], Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            //bit34
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];

            //bit35e36
            byte[] burnoutSwitchModevalue = new byte[1];
            BitArray bitsBurnoutSwitchMode = new BitArray(new bool[] { bits.Get(36), bits.Get(35) });
            bitsBurnoutSwitchMode.CopyTo(burnoutSwitchModevalue, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Extensions.TryParseEnum(burnoutSwitchModevalue[0], Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            //bit37e38
            byte[] inj_BankA_FuelFlow_DecQttyvalue = new byte[1];
            BitArray bitsInj_BankA_FuelFlow_DecQtty = new BitArray(new bool[] { bits.Get(38), bits.Get(37) });
            bitsInj_BankA_FuelFlow_DecQtty.CopyTo(inj_BankA_FuelFlow_DecQttyvalue, 0);
            // The two-bit quantity is stored as the raw number 0 to 3 instead of being converted
            // to an enum; bit 37 is the high bit, so bit37=1, bit38=0 stores 2.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = inj_BankA_FuelFlow_DecQttyvalue[0];

            //bit39e40
            byte[] inj_BankB_FuelFlow_DecQttyvalue = new byte[1];
            BitArray bitsInj_BankB_FuelFlow_DecQtty = new BitArray(new bool[] { bits.Get(40), bits.Get(39) });
            bitsInj_BankB_FuelFlow_DecQtty.CopyTo(inj_BankB_FuelFlow_DecQttyvalue, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = inj_BankB_FuelFlow_DecQttyvalue[0];

            //bit41e42
            byte[] gearChangeOut_ModeValue = new byte[1];
            BitArray gearChangeOut_ModeBits = new BitArray(new bool[] { bits.Get(42), bits.Get(41) });
            gearChangeOut_ModeBits.CopyTo(gearChangeOut_ModeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = Extensions.TryParseEnum(gearChangeOut_ModeValue[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            //bit43
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);

            //bit44e45
            byte[] gearChangeOut_ResetSourceValue = new byte[1];
            BitArray gearChangeOut_ResetSourceBits = new BitArray(new bool[] { bits.Get(45), bits.Get(44) });
            gearChangeOut_ResetSourceBits.CopyTo(gearChangeOut_ResetSourceValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = Extensions.TryParseEnum(gearChangeOut_ResetSourceValue[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            //bit46
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);

            //bit47
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);

            //bit48e49
            byte[] gearChangeOut_MultiOutModeValue = new byte[1];
            // Two-bit multi-output mode from bits 48 (high) and 49 (low).
            BitArray gearChangeOut_MultiOutModeBits = new BitArray(new bool[] { bits.Get(49), bits.Get(48) });
            gearChangeOut_MultiOutModeBits.CopyTo(gearChangeOut_MultiOutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = Extensions.TryParseEnum(gearChangeOut_MultiOutModeValue[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            //bit50
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = bits[50] ? AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive : AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse;

            //bit51
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);

            //bit52
            Ajuste.Config.AuxOutFlags2.GearController_EN = bits.Get(52);

            //bit53
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits.Get(53);

            //bit54e56
            byte[] stGearShifter_Typevalue = new byte[1];
            // A three-bit field spanning 54 to 56 with 54 as the high bit, giving values 0 to 7;
            // for example, bit54=0, bit55=1, bit56=1 gives 3.
            BitArray bitsStGearShifter_Type = new BitArray(new bool[] { bits.Get(56), bits.Get(55), bits.Get(54) });
            bitsStGearShifter_Type.CopyTo(stGearShifter_Typevalue, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = Extensions.TryParseEnum(stGearShifter_Typevalue[0], Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            //bit57
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits.Get(57);

            //bit58
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits.Get(58);

            //bit59
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits.Get(59);

            //bit60
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits.Get(60);

            //bit61
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);

            //bit62
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);

            //bit63
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);
        }

        /// <summary>
        /// Maps the injector lambda-sensor flags into Ajuste.Config.InjLambdaSensorsFlags: bits 0
        /// to 15 select per-cylinder sensors, 16 and 17 the two banks and 18 the exhaust sensor;
        /// bits above 18 are not read.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // Unlike the other flag decoders, this one uses the framework BitArray(byte[])
            // constructor directly, where index 0 is the least significant bit of the first byte
            // and index 8 the least significant bit of the second byte.
            BitArray bits = new BitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // Example: a first byte of 0x05 sets Cil1 and Cil3 and clears Cil2 and Cil4 through
            // Cil8.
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
            // The left and right bank flags come from bits 0 and 1 of the third byte (indices 16
            // and 17), and the exhaust flag from its bit 2.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];
        }

        /// <summary>
        /// Unpacks the wastegate control flags into Ajuste.Config.WstgtFlags with the same reversed
        /// bit array, 32-bit minimum and high-bit-first field packing as AuxOutFlags2_SetData;
        /// indices 16 to 19 are skipped, and nothing after index 28 is read.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 32)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            //bit0
            Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);

            //bit1e2e3
            byte[] modeValue = new byte[1];
            // Three-bit mode with bit 1 as the high bit: bit1=0, bit2=1, bit3=1 yields 3.
            BitArray modeBits = new BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            modeBits.CopyTo(modeValue, 0);
            Ajuste.Config.WstgtFlags.Mode = Extensions.TryParseEnum(modeValue[0], Ajuste.Config.WstgtFlags.Mode);

            //bit4
            Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);

            //bit5
            Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);

            //bit6
            Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);

            //bit7
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);

            //bit8
            Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);

            //bit9
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);

            //bit10e11
            byte[] systemPressureValue = new byte[1];
            // Two-bit pressure selector from bits 10 (high) and 11 (low), with a range of 0 to 3.
            BitArray systemPressureValueBits = new BitArray(new bool[] { bits.Get(11), bits.Get(10) });
            systemPressureValueBits.CopyTo(systemPressureValue, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = Extensions.TryParseEnum(systemPressureValue[0], Ajuste.Config.WstgtFlags.SystemPressure);

            //bit12e13
            byte[] valveTypeValue = new byte[1];
            BitArray valveTypeValueBits = new BitArray(new bool[] { bits.Get(13), bits.Get(12) });
            valveTypeValueBits.CopyTo(valveTypeValue, 0);
            Ajuste.Config.WstgtFlags.ValveType = Extensions.TryParseEnum(valveTypeValue[0], Ajuste.Config.WstgtFlags.ValveType);

            //bit14e15
            byte[] valveSpeedValue = new byte[1];
            BitArray valveSpeedValueBits = new BitArray(new bool[] { bits.Get(15), bits.Get(14) });
            valveSpeedValueBits.CopyTo(valveSpeedValue, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = Extensions.TryParseEnum(valveSpeedValue[0], Ajuste.Config.WstgtFlags.ValveSpeed);

            //bit20
            Ajuste.Config.WstgtFlags.ControlType = bits[20] ? WstgtFlagsType.ControlTypeEnum.PID : WstgtFlagsType.ControlTypeEnum.Aproximacao;

            //bit21
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits[21];

            //bit22
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits[22];

            //bit23e24e25e26e27e28
            byte[] controlReactionValue = new byte[1];
            // The six-bit reaction value runs from index 23 (high bit) to 28 (low bit) and fits in
            // one byte, with a range of 0 to 63; for example, only bits 23 and 28 set gives 32 + 1
            // = 33.
            BitArray controlReactionValueBits = new BitArray(new bool[] { bits.Get(28), bits.Get(27), bits.Get(26), bits.Get(25), bits.Get(24), bits.Get(23) });
            controlReactionValueBits.CopyTo(controlReactionValue, 0);
            // Stored as a plain number, not converted to an enum.
            Ajuste.Config.WstgtFlags.ControlReaction = controlReactionValue[0];

        }

        /// <summary>
        /// Unpacks AuxOutFlags3 into Ajuste.Config.AuxOutFlags3; multi-bit fields here go through
        /// BitMisc.BitsToInt with the bits listed in the same descending-index order as the other
        /// decoders, and reading stops at index 34.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 32)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            //bit0
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];

            //bit1
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];

            //bit2
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];

            //bit3
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];

            //bit4e5e6
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { bits.Get(6), bits.Get(5), bits.Get(4) }), Ajuste.Config.AuxOutFlags3.GearController_SensorType);

            //bit7
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bits[7];

            //bit8
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bits[8];

            //bit9
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bits[9];

            //bit10
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bits[10];

            //bit11
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bits[11];

            //bit12
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bits[12];

            //bit13
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bits[13];

            //bit14
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bits[14];

            //bit15e16
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { bits.Get(16), bits.Get(15) }), Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);

            //bit17
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bits.Get(17);

            //bit18
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bits.Get(18);

            //bit19
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bits.Get(19);

            //bit20
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bits.Get(20);

            //bit21
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bits.Get(21);

            //bit22
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bits.Get(22);

            //bit23
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bits.Get(23);

            //bit24
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bits.Get(24);

            //bit25
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bits.Get(25);

            //bit26e27
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { bits.Get(27), bits.Get(26) }), Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);

            //bit28e29
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { bits.Get(29), bits.Get(28) }), Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);

            //bit30
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bits.Get(30);

            //bit31
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bits.Get(31);

            //bit32
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bits.Get(32);

            //bit33
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bits.Get(33);

            //bit34
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bits.Get(34);
        }
        #endregion

        /// <summary>
        /// Fills an OutSensor from a record holding output function, output mode and PWM time base,
        /// read in that order with one cursor; the name argument is not read.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // i is the read position shared by every ToXxx(ref i) call, so each call reads the
                // field that follows the previous one.
                int i = 0;
                // The unsigned 16-bit value is mapped to the OutputFunction enum type through
                // TryParseEnum, with the current value passed as the second argument.
                outSensor.OutputFunction = Extensions.TryParseEnum(buffer.ToUShort(ref i), outSensor.OutputFunction);
                outSensor.OutputMode = Extensions.TryParseEnum(buffer.ToUShort(ref i), outSensor.OutputMode);
                // PWMTimeBase is a 32-bit value, so it occupies a wider slot than the two enum
                // fields before it.
                outSensor.PWMTimeBase = buffer.ToInt32(ref i);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Decodes one input-sensor record into inSensor field by field. The cursor i is carried
        /// through every reader and every sub-array slice, so inserting, removing or resizing any
        /// field shifts everything after it. The name argument is not read.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int i = 0;
                // SensorType and MeasureType are read as unsigned 16-bit values and mapped through
                // TryParseEnum, with the current values passed along.
                inSensor.SensorType = Extensions.TryParseEnum(buffer.ToUShort(ref i), inSensor.SensorType);
                inSensor.MeasureType = Extensions.TryParseEnum(buffer.ToUShort(ref i), inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref i);
                // The next 2 bytes are the channel configuration bit field, decoded into
                // inSensor.ChConfig; SubArrayFromRefIdx takes the slice at i, and i is passed by
                // reference.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 2));
                inSensor.Maximum = buffer.ToShort(ref i);
                inSensor.Minimum = buffer.ToShort(ref i);
                // A 128-byte block holds the linearisation table decoded by LineaTable_SetData;
                // LineaTableSize is read only afterwards, from the bytes that follow the block.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref i);
                // AvrgPoints and DeltaPercentSamples are single bytes indexed directly, with i++
                // advancing the cursor by one each time.
                inSensor.AvrgPoints = buffer[i++];
                inSensor.DeltaPercentSamples = buffer[i++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref i);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref i);
                // DigitalFrequency is read as an unsigned 32-bit value, unlike the surrounding
                // 16-bit fields.
                inSensor.DigitalFrequency = buffer.ToUInt32(ref i);
                inSensor.DigitalConfig = Extensions.TryParseEnum(buffer.ToUShort(ref i), inSensor.DigitalConfig);
                // Fixed-width text fields of 3, 21 and 8 bytes are converted with GetString, and
                // then every NUL character is removed so the padding does not stay in the stored
                // text.
                inSensor.SensorUnit = buffer.SubArrayFromRefIdx(ref i, 3).ToArray().GetString().Replace("\0", "");
                inSensor.SensorDescription = buffer.SubArrayFromRefIdx(ref i, 21).ToArray().GetString().Replace("\0", "");
                inSensor.SensorShortDesc = buffer.SubArrayFromRefIdx(ref i, 8).ToArray().GetString().Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref i);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref i));
                // Q is stored in hundredths: a raw 70 becomes 0.7 and a raw -5 becomes -0.05,
                // while Fc and CalibrationConstant keep the raw signed value.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref i));
                inSensor.Vago_01 = buffer.ToUShort(ref i);
                // After all fields are read, a stored divider of 0 is replaced by 1, so
                // SensorDivider is never 0 once this method returns normally.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Decodes the 16-bit channel configuration into inSensor.ChConfig; it needs at least 16
        /// bits, uses indices 0 to 10 and ignores 11 to 15.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            // The 2-byte slice goes through ToReverseBitArray like the configuration flag words,
            // and the multi-bit fields below use the same high-bit-first packing.
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            //bit01
            byte[] chModeValue = new byte[1];
            // Two-bit mode with bit 0 as the high bit: bit0=1, bit1=0 yields 2.
            BitArray chModeBits = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            chModeBits.CopyTo(chModeValue, 0);
            inSensor.ChConfig.ChMode = Extensions.TryParseEnum(chModeValue[0], inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = bits[2];

            //bit3e4
            byte[] chOffSetValue = new byte[1];
            // Offset selector built from indices 3 (high) and 4 (low), with a range of 0 to 3.
            BitArray chModeOffSet = new BitArray(new bool[] { bits.Get(4), bits.Get(3) });
            chModeOffSet.CopyTo(chOffSetValue, 0);
            inSensor.ChConfig.ChOffSet = Extensions.TryParseEnum(chOffSetValue[0], inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];
        }

        /// <summary>
        /// Rebuilds inSensor.LineaTable.Tabela from the slice: first IN_SENSOR_SIZE unsigned 16-bit
        /// X values, then IN_SENSOR_SIZE signed 16-bit Y values, pairing the Nth X with the Nth Y.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first makes the table hold exactly the entries from this buffer; without
            // it, a second decode would append to the previous entries.
            inSensor.LineaTable.Tabela.Clear();

            int i = 0;
            List<double> xList = new List<double>();
            // All X values come before any Y value in the layout, so they are collected first and
            // the cursor then continues into the Y block.
            for (int x = 0; x < InSensorLineaTable.IN_SENSOR_SIZE; x++)
            {
                xList.Add(Convert.ToDouble(buffer.ToUShort(ref i)));
            }
            for (int x = 0; x < InSensorLineaTable.IN_SENSOR_SIZE; x++)
            {
                // X comes from the first loop by position x and Y is read from the cursor, so
                // entries are added in buffer order.
                var d = new InSensorLineaItem(xList[x], buffer.ToShort(ref i));
                inSensor.LineaTable.Tabela.Add(d);
            }
        }

        /// <summary>
        /// Decodes the interface and dashboard block into Ajuste.Interface with one cursor. The
        /// block holds a 4-byte flag word, ten signed 16-bit settings and one fixed-size slice per
        /// dashboard item. It ends with the demo time, a 4-byte fuel-flow unit text and the dash
        /// quantity.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int i = 0;
                // The first 4 bytes go to InterfaceFlags_SetData as a separate slice, after which
                // the cursor points at the interface buzzer volume.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref i);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref i);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref i);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref i);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref i);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref i);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref i);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref i);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref i);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref i);
                // The number of dashboard items read is the length of the existing DashItems
                // array, not Dash_Qtty, which is only read after the items; each item is decoded
                // in place into its existing object.
                for (int u = 0; u < Ajuste.Interface.DashItems.Length; u++)
                {
                    // Each item takes InterfaceDashItem.SIZE_BYTES bytes, so the fields after the
                    // loop start SIZE_BYTES times the array length past the RPM bar limit.
                    DashItem_SetData(Ajuste.Interface.DashItems[u], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref i);
                // A 4-byte text field with NUL characters stripped, handled like the sensor text
                // fields.
                Ajuste.Interface.FuelFlowUnit = buffer.SubArrayFromRefIdx(ref i, 4).ToArray().GetString().Replace("\0","");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref i);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Decodes one dashboard item from its own slice into the existing InterfaceDashItem, with
        /// a fresh cursor starting at 0.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            // Offsets are relative to this item's slice, so every item in the DashItems loop is
            // decoded with the same positions.
            int i = 0;
            interfaceDashItem.Row = buffer.ToShort(ref i);
            interfaceDashItem.Column = buffer.ToShort(ref i);
            interfaceDashItem.ComponentType = Extensions.TryParseEnum(buffer.ToUShort(ref i), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = Extensions.TryParseEnum(buffer.ToUShort(ref i), interfaceDashItem.DashItem);
            // This 16-bit field is read only to move the cursor past it and its value is not
            // stored; dropping the read would shift every later field by one position.
            int vago01 = buffer.ToShort(ref i);
            interfaceDashItem.ExibMin = buffer.ToShort(ref i);
            interfaceDashItem.ExibMax = buffer.ToShort(ref i);
            // AlarmType uses the same TryParseEnum mapping as ComponentType and DashItem, and the
            // alarm limits and caution value follow it as signed 16-bit numbers.
            interfaceDashItem.AlarmType = Extensions.TryParseEnum(buffer.ToUShort(ref i), interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref i);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref i);
            interfaceDashItem.CautionValue = buffer.ToShort(ref i);
        }
    }
}
