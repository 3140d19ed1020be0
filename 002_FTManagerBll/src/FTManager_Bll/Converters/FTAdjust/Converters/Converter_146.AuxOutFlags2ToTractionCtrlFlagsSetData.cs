/*
 * Decodes packed configuration flag buffers into the flag groups of Ajuste.Config: AuxOutFlags2,
 * AuxOutFlags3, AuxOutFlags4, InjLambdaSensorsFlags, WstgtFlags and TractionCtrlFlags. Each
 * SetData method turns its ByteArray into a BitArray, checks the bit count, then assigns single
 * bits to boolean properties and groups of neighbouring bits to enum or numeric properties.
 * Multi-bit fields are built by listing bits from the highest index down, so the lowest-numbered
 * bit of a field ends up as its most significant bit. The methods do not depend on each other and
 * can be called in any order, but all of them write into the same shared Ajuste.Config object,
 * overwriting whatever values it already held.
 */
using FTManager_Bll.FTAdjust;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters;

public partial class Converter_146 : IConverter
{


    /// <summary>
    /// Maps a 64-bit AuxOutFlags2 block onto Ajuste.Config.AuxOutFlags2. Single bits become
    /// booleans, and fields of two or three bits are packed into one byte before they are assigned.
    /// The regions follow the source bytes: bits 0–15 cover bytes 0–1, 16–31 bytes 2–3, 32–40 byte
    /// 4 onward, 41–51 byte 5 onward and 52–63 the rest.
    /// </summary>
    private void AuxOutFlags2_SetData(ByteArray buffer)
    {
        // Every index used below follows the bit order returned by BitMisc.ToReverseBitArray.
        // InjLambdaSensorsFlags_SetData instead uses the plain BitArray(byte[]) order, so the two
        // sets of indexes cannot be swapped.
        BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
        // Indexes up to 63 are read, so a shorter array is rejected here, before any property is
        // touched. A bad buffer therefore leaves AuxOutFlags2 unchanged.
        if (ba.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

        #region [BYTE_0]

        Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = ba[0];
        byte[] bt1_2_3_4 = new byte[1];

        // BitArray(bool[]) puts element 0 at bit 0, and CopyTo writes bit 0 as the least
        // significant bit of the byte. Listing ba[3], ba[2], ba[1] therefore makes ba[1] the high
        // bit. Example: ba[1]=1, ba[2]=0, ba[3]=1 gives 4+0+1 = 5.
        BitArray aux = new(new[] { ba.Get(3), ba.Get(2), ba.Get(1) });
        aux.CopyTo(bt1_2_3_4, 0);
        // The current AuxLambdaType value is passed as the second argument to TryParseEnum
        // together with the decoded byte (0–7).
        Ajuste.Config.AuxOutFlags2.AuxLambdaType = Extensions.TryParseEnum(bt1_2_3_4[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);

        Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = ba[4];
        Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = ba[5];

        byte[] bt6_7 = new byte[1];

        // Two-bit field with ba[6] as the high bit and ba[7] as the low bit. Example: ba[6]=1,
        // ba[7]=0 gives 2.
        BitArray timeBasedOutputActivationModeBits = new(new[] { ba.Get(7), ba.Get(6) });
        timeBasedOutputActivationModeBits.CopyTo(bt6_7, 0);
        Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Extensions.TryParseEnum(bt6_7[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

        Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = ba[8];
        Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = ba[9];
        Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = ba[10];
        Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = ba[11];

        byte[] bt12_13 = new byte[1];
        // Same two-bit packing, with ba[12] as the high bit, giving a value from 0 to 3 for
        // MapOutputMode.
        BitArray mapOutputModeBits = new(new[] { ba.Get(13), ba.Get(12) });
        mapOutputModeBits.CopyTo(bt12_13, 0);

        Ajuste.Config.AuxOutFlags2.MapOutputMode = Extensions.TryParseEnum(bt12_13[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);

        Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = ba[14];
        Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = ba[15];
        #endregion

        #region [BYTE_2]

        Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = ba[16];
        Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = ba[17];


        byte[] bt18_19 = new byte[1];
        // ba[18] is the high bit and ba[19] the low bit, so bits 1,1 give 3.
        BitArray nitroSwitchModeBits = new(new[] { ba.Get(19), ba.Get(18) });
        nitroSwitchModeBits.CopyTo(bt18_19, 0);
        Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Extensions.TryParseEnum(bt18_19[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

        Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = ba[20];
        Ajuste.Config.AuxOutFlags2.MapOutputInverted = ba[21];
        Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = ba[22];
        Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = ba[23];
        Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = ba[24];
        Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = ba[25];
        Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = ba[26];
        Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = ba[27];
        Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = ba[28];
        Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = ba[29];


        byte[] bt30_31 = new byte[1];
        // The last two bits of this region, ba[30] high and ba[31] low, are decoded into
        // Wheelie_Stages_Mode.
        BitArray wheelieStagesModeBits = new(new[] { ba.Get(31), ba.Get(30) });
        wheelieStagesModeBits.CopyTo(bt30_31, 0);
        Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Extensions.TryParseEnum(bt30_31[0], Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);



        #endregion

        #region [BYTE_4]

        byte[] bt32_33 = new byte[1];
        // ba[32] is the high bit, so ba[32]=0 and ba[33]=1 give 1.
        BitArray lambdaClosedLoopOnCutModeBits = new(new[] { ba.Get(33), ba.Get(32) });
        lambdaClosedLoopOnCutModeBits.CopyTo(bt32_33, 0);

        Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Extensions.TryParseEnum(bt32_33[0], Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

        Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = ba[34];

        byte[] bt35_36 = new byte[1];

        BitArray burnoutSwitchModeBits = new(new[] { ba.Get(36), ba.Get(35) });
        burnoutSwitchModeBits.CopyTo(bt35_36, 0);

        Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Extensions.TryParseEnum(bt35_36[0], Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

        byte[] bt37_38 = new byte[1];
        // This field is kept as a raw count from 0 to 3 and is not passed through TryParseEnum, so
        // any two-bit value is stored as it is.
        BitArray injBankAFuelFlowDecQttyBits = new(new[] { ba.Get(38), ba.Get(37) });
        injBankAFuelFlowDecQttyBits.CopyTo(bt37_38, 0);
        Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = bt37_38[0];

        byte[] bt39_40 = new byte[1];
        // Same raw 0–3 packing as bank A, taken from ba[39] (high) and ba[40] (low).
        BitArray injBankBFuelFlowDecQttyBits = new(new[] { ba.Get(40), ba.Get(39) });
        injBankBFuelFlowDecQttyBits.CopyTo(bt39_40, 0);
        Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = bt39_40[0];

        #endregion

        #region [BYTE_5]

        byte[] bt41_42_43 = new byte[1];

        // Only two bits are packed into this byte, with ba[41] high and ba[42] low. ba[43] is read
        // on its own as a boolean just below.
        BitArray gearChangeOutModeBits = new(new[] { ba.Get(42), ba.Get(41) });
        gearChangeOutModeBits.CopyTo(bt41_42_43, 0);

        Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = Extensions.TryParseEnum(bt41_42_43[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
        Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = ba.Get(43);

        byte[] bt44_45 = new byte[1];

        // ba[44] is the high bit and ba[45] the low bit of the reset-source value.
        BitArray gearChangeOutResetSourceBits = new(new[] { ba.Get(45), ba.Get(44) });
        gearChangeOutResetSourceBits.CopyTo(bt44_45, 0);



        Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = Extensions.TryParseEnum(bt44_45[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
        Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = ba.Get(46);
        Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = ba.Get(47);

        byte[] bt48_49 = new byte[1];

        // ba[48] is the high bit and ba[49] the low bit of the multi-output mode.
        BitArray gearChangeOutMultiOutModeBits = new(new[] { ba.Get(49), ba.Get(48) });
        gearChangeOutMultiOutModeBits.CopyTo(bt48_49, 0);

        Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = Extensions.TryParseEnum(bt48_49[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

        // A single bit is cast straight to the enum as 0 or 1, without TryParseEnum.
        Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (GearChangeOutDurationModeEnum)(ba.Get(50) ? 1 : 0);
        Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = ba.Get(51);

        #endregion

        #region [BYTE_6]

        Ajuste.Config.AuxOutFlags2.GearController_EN = ba.Get(52);
        Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = ba.Get(53);

        byte[] bt54_55_56 = new byte[1];

        // Three-bit field with ba[54] as the most significant bit, giving 0–7. Example: ba[54]=0,
        // ba[55]=1, ba[56]=1 gives 2+1 = 3.
        BitArray gearControllerStGageShifterTypeBits = new(new[] { ba.Get(56), ba.Get(55), ba.Get(54) });
        gearControllerStGageShifterTypeBits.CopyTo(bt54_55_56, 0);
        Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = Extensions.TryParseEnum(bt54_55_56[0], Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

        Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = ba.Get(57);

        // Bits 58–63 are independent booleans for the two-step and transbrake inputs and outputs.
        // Bit 63 is the last one this method reads.
        Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = ba.Get(58);
        Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = ba.Get(59);
        Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = ba.Get(60);
        Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = ba.Get(61);

        Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = ba.Get(62);
        Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = ba.Get(63);

        #endregion
    }

    /// <summary>
    /// Maps per-cylinder, bank and exhaust lambda sensor selections to InjLambdaSensorsFlags, one
    /// bit per property, in the order cylinder 1–16, left bank, right bank, exhaust.
    /// </summary>
    private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
    {
        // This uses the plain BitArray(byte[]) constructor, so ba[0] is the least significant bit
        // of the first byte. Example: a first byte of 0x05 sets Inj_Lambda_O2_Cil1 and
        // Inj_Lambda_O2_Cil3.
        BitArray ba = new(buffer.ToArray());
        if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = ba[0];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = ba[1];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = ba[2];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = ba[3];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = ba[4];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = ba[5];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = ba[6];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = ba[7];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = ba[8];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = ba[9];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = ba[10];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = ba[11];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = ba[12];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = ba[13];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = ba[14];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = ba[15];
        // Indexes 16–18 come from the three lowest bits of the third byte in the plain BitArray
        // order.
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = ba[16];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = ba[17];
        Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = ba[18];

    }

    /// <summary>
    /// Maps the wastegate flag block to WstgtFlags. It mixes booleans, two-bit enums, a one-bit
    /// enum cast and a six-bit raw number.
    /// </summary>
    private void WstgtFlags_SetData(ByteArray buffer)
    {
        BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
        // Bits are read up to index 28, and a buffer shorter than 32 bits throws before any
        // WstgtFlags property is assigned.
        if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.WstgtFlags.Enabled = ba.Get(0);

        byte[] bt1_2_3 = new byte[1];
        // Three-bit mode value with ba[1] as the high bit. Example: ba[1]=0, ba[2]=1, ba[3]=0
        // gives 2.
        BitArray aux = new(new[] { ba.Get(3), ba.Get(2), ba.Get(1) });
        aux.CopyTo(bt1_2_3, 0);
        Ajuste.Config.WstgtFlags.Mode = Extensions.TryParseEnum(bt1_2_3[0], Ajuste.Config.WstgtFlags.Mode);
        Ajuste.Config.WstgtFlags.MinTPS_En = ba.Get(4);
        Ajuste.Config.WstgtFlags.MinMAP_En = ba.Get(5);
        Ajuste.Config.WstgtFlags.BoostPlus_En = ba.Get(6);
        Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = ba.Get(7);
        Ajuste.Config.WstgtFlags.InvertOutputs = ba.Get(8);
        Ajuste.Config.WstgtFlags.ProgressiveOut_En = ba.Get(9);


        byte[] bt10_11 = new byte[1];

        // ba[10] is the high bit and ba[11] the low bit of the system pressure value.
        BitArray systemPressureBits = new(new[] { ba.Get(11), ba.Get(10) });

        systemPressureBits.CopyTo(bt10_11, 0);

        Ajuste.Config.WstgtFlags.SystemPressure = Extensions.TryParseEnum(bt10_11[0], Ajuste.Config.WstgtFlags.SystemPressure);

        byte[] bt12_13 = new byte[1];

        BitArray valveTypeBits = new(new[] { ba.Get(13), ba.Get(12) });

        valveTypeBits.CopyTo(bt12_13, 0);

        Ajuste.Config.WstgtFlags.ValveType = Extensions.TryParseEnum(bt12_13[0], Ajuste.Config.WstgtFlags.ValveType);

        byte[] bt14_15 = new byte[1];

        BitArray valveSpeedBits = new(new[] { ba.Get(15), ba.Get(14) });

        valveSpeedBits.CopyTo(bt14_15, 0);

        Ajuste.Config.WstgtFlags.ValveSpeed = Extensions.TryParseEnum(bt14_15[0], Ajuste.Config.WstgtFlags.ValveSpeed);


        // The control type comes from the single bit 20 and is cast directly to ControlTypeEnum as
        // 0 or 1.
        Ajuste.Config.WstgtFlags.ControlType = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum)(ba.Get(20) ? 1 : 0);
        Ajuste.Config.WstgtFlags.Max_MapPressure_En = ba.Get(21);
        Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = ba.Get(22);
        byte[] bt23_28 = new byte[1];
        // Six-bit number with ba[23] as the most significant bit, giving 0–63, stored without any
        // enum check. Example: only ba[23] and ba[28] set gives 32+1 = 33.
        BitArray controlReactionBits = new(new[] { ba.Get(28), ba.Get(27), ba.Get(26), ba.Get(25), ba.Get(24), ba.Get(23) });
        controlReactionBits.CopyTo(bt23_28, 0);
        Ajuste.Config.WstgtFlags.ControlReaction = bt23_28[0];
    }

    /// <summary>
    /// Maps the 64-bit AuxOutFlags3 block. It uses BitMisc.BitsToInt for multi-bit fields instead
    /// of BitArray and CopyTo, and passes the bits highest index first, in the same order as the
    /// other methods.
    /// </summary>
    private void AuxOutFlags3_SetData(ByteArray buffer)
    {
        BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
        if (ba.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = ba[0];
        Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = ba[1];
        Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = ba[2];
        Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = ba[3];
        // The sensor type is a three-bit field at bits 4–6, passed to BitsToInt as ba[6], ba[5],
        // ba[4]. The result goes to TryParseEnum with the current GearController_SensorType as its
        // second argument.
        Ajuste.Config.AuxOutFlags3.GearController_SensorType = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { ba.Get(6), ba.Get(5), ba.Get(4) }), Ajuste.Config.AuxOutFlags3.GearController_SensorType);


        Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = ba[7];
        Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = ba[8];
        Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = ba[9];
        Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = ba[10];
        Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = ba[11];
        Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = ba[12];
        Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = ba[13];
        Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = ba[14];
        // Two-bit field at bits 15–16, passed as ba[16], ba[15].
        Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { ba.Get(16), ba.Get(15) }), Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
        Ajuste.Config.AuxOutFlags3.FuelPump_En = ba.Get(17);
        Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = ba.Get(18);
        Ajuste.Config.AuxOutFlags3.AuxPump_En = ba.Get(19);
        Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = ba.Get(20);
        Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = ba.Get(21);
        Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = ba.Get(22);
        Ajuste.Config.AuxOutFlags3.Eletro1_EN = ba.Get(23);
        Ajuste.Config.AuxOutFlags3.Eletro2_EN = ba.Get(24);
        Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = ba.Get(25);

        // DiffCtrl_BtnMode and DiffCtrl_HBridgeMode are two separate two-bit fields, at bits 26–27
        // and bits 28–29.
        Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { ba.Get(27), ba.Get(26) }), Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
        Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { ba.Get(29), ba.Get(28) }), Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
        Ajuste.Config.AuxOutFlags3.LineLock_EN = ba.Get(30);
        Ajuste.Config.AuxOutFlags3.LineLock_Burnout = ba.Get(31);
        Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = ba.Get(32);
        Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = ba.Get(33);
        Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = ba.Get(34);
        // Two-bit CAN source at bits 35–36, passed as ba[36], ba[35], in the same argument order
        // as every other BitsToInt call.
        Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { ba.Get(36), ba.Get(35) }), Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
        Ajuste.Config.AuxOutFlags3.AC_EN = ba.Get(37);
        Ajuste.Config.AuxOutFlags3.AC_InvertOutput = ba.Get(38);
        Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = ba.Get(39);
        Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = ba.Get(40);
        Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = ba.Get(41);
        Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = ba.Get(42);
        Ajuste.Config.AuxOutFlags3.AC_InvertInput = ba.Get(43);
        Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = ba.Get(44);
        Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = ba.Get(45);
        // Two-bit changer mode at bits 46–47. The button inversion flags for A and 1–5 follow at
        // bits 48–53.
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { ba.Get(47), ba.Get(46) }), Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = ba.Get(48);
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = ba.Get(49);
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = ba.Get(50);
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = ba.Get(51);
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = ba.Get(52);
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = ba.Get(53);
        Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = ba.Get(54);
        Ajuste.Config.AuxOutFlags3.PitLimit_En = ba.Get(55);
        // Two-bit pit limiter switch mode at bits 56–57.
        Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { ba.Get(57), ba.Get(56) }), Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
        Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = ba.Get(58);
        Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = ba.Get(59);
        Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = ba.Get(60);
        Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = ba.Get(61);
        Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = ba.Get(62);
        // Bit 63 is the last bit of the block and is mapped to Eletro1_InvertOutput.
        Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = ba.Get(63);
    }

    /// <summary>
    /// Maps the AuxOutFlags4 block. The length check requires 64 bits like the other 64-bit groups,
    /// but only bits 0–9 are assigned here.
    /// </summary>
    private void AuxOutFlags4_SetData(ByteArray buffer)
    {
        BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
        if (ba.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

        // Two-bit fast-protection mode at bits 0–1, passed as ba[1], ba[0].
        Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { ba.Get(1), ba.Get(0) }), Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode);
        Ajuste.Config.AuxOutFlags4.GPS_En = ba[2];
        Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = ba[3];
        Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = ba[4];
        Ajuste.Config.AuxOutFlags4.WheelSpeed_En = ba[5];
        Ajuste.Config.AuxOutFlags4.GPSSpeed_En = ba[6];
        Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = ba[7];
        Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = ba[8];
        Ajuste.Config.AuxOutFlags4.Idle_Speed_En = ba[9];
    }

    /// <summary>
    /// Maps the traction control flag block to TractionCtrlFlags. It reads bits 0–27 and uses
    /// BitsToInt for the two- and three-bit mode fields.
    /// </summary>
    private void TractionCtrlFlags_SetData(ByteArray buffer)
    {
        BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
        if (ba.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.Config.TractionCtrlFlags.Enabled = ba[0];
        // Three-bit activation mode at bits 1–3, passed as ba[3], ba[2], ba[1].
        Ajuste.Config.TractionCtrlFlags.Activation_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { ba[3], ba[2], ba[1] }), Ajuste.Config.TractionCtrlFlags.Activation_Mode);
        Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = ba[4];
        Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = ba[5];
        Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = ba[6];
        Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = ba[7];
        // The two-bit initialization mode at bits 8–9 is followed directly by the three-bit
        // selection mode at bits 10–12. Shifting either field would change both decoded values.
        Ajuste.Config.TractionCtrlFlags.Initialization_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { ba[9], ba[8] }), Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
        Ajuste.Config.TractionCtrlFlags.Selection_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { ba[12], ba[11], ba[10] }), Ajuste.Config.TractionCtrlFlags.Selection_Mode);
        // Bits 13–20 are one inversion flag per table input: tables 1–6, then table up and table
        // down.
        Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = ba[13];
        Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = ba[14];
        Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = ba[15];
        Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = ba[16];
        Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = ba[17];
        Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = ba[18];
        Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = ba[19];
        Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = ba[20];
        // Three-bit control mode at bits 21–23. The actuator flags and the output inversion flag
        // follow at bits 24–27.
        Ajuste.Config.TractionCtrlFlags.Control_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new[] { ba[23], ba[22], ba[21] }), Ajuste.Config.TractionCtrlFlags.Control_Mode);
        Ajuste.Config.TractionCtrlFlags.Actuator_Retard = ba[24];
        Ajuste.Config.TractionCtrlFlags.Actuator_CUT = ba[25];
        Ajuste.Config.TractionCtrlFlags.Actuator_ETC = ba[26];
        Ajuste.Config.TractionCtrlFlags.Output_Inv = ba[27];

    }
}
