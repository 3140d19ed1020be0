/*
 * Decodes packed flag buffers into the settings held in Ajuste.Config. Each method turns a
 * ByteArray into a BitArray and throws if it holds fewer bits than its block needs. It then copies
 * single bits to boolean properties, and short runs of adjacent bits to enum or plain numeric
 * properties. The AuxOutFlags2, AuxOutFlags3 and both wastegate blocks build their bit arrays
 * through BitMisc.ToReverseBitArray. The lambda-sensor block uses the BitArray constructor
 * directly, so its indices follow BitArray's own order, where bit 0 is the lowest bit of the first
 * byte. Each method writes only its own section of Ajuste.Config.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_167 : IConverter
    {        
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags2 from a 64-bit block, reading every index from 0 to 63
        /// exactly once. Bits past 63 in a longer buffer are ignored.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check runs before any assignment, so a short buffer leaves AuxOutFlags2
            // unchanged rather than half-written.
            if (ba.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The BitArray indexer and Get return the same bit, so this method can mix ba[i] and
            // ba.Get(i) freely.
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = ba[0]; 

            // Multi-bit fields are listed from the highest index down. The bool array goes into a
            // new BitArray, and CopyTo packs element 0 into the lowest bit of the byte. The
            // highest index therefore carries weight 1 and the lowest index the top weight. For
            // example, bit 1 set, bit 2 clear and bit 3 set give 4 + 0 + 1 = 5, and a three-bit
            // field spans 0 to 7.
            var AuxLambdaTyp = new[] { ba.Get(3), ba.Get(2), ba.Get(1) }; 
            var data = new byte[1];
            // One byte is always enough here, because no field passed to CopyTo in this file is
            // longer than eight bits.
            new BitArray(AuxLambdaTyp).CopyTo(data, 0);
            // The decoded number is passed to TryParseEnum along with the property's current
            // value, and the property is assigned whatever the call returns.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = (((int)data[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType)); // AuxLambdaTypeEnum

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = ba[4]; 

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = ba[5]; 

            // Two-bit fields follow the same ordering. Bit 6 carries weight 2 and bit 7 weight 1,
            // so the value ranges from 0 to 3.
            var TimeBasedOutputActivationMode = new[] { ba.Get(7), ba.Get(6) };
            var data2 = new byte[1];
            new BitArray(TimeBasedOutputActivationMode).CopyTo(data2, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = (((int)data2[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode)); // TimeBasedOutputActivationModeEnum

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = ba[8]; 

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = ba[9]; 

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = ba[10]; 

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = ba[11]; 

            var MapOutputMode = new[] { ba.Get(13), ba.Get(12) };
            var data3 = new byte[1];
            new BitArray(MapOutputMode).CopyTo(data3, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = (((int)data3[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode)); // MapOutputModeEnum

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = ba[14]; 

            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = ba[15]; 

            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = ba[16]; 

            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = ba[17]; 

            var NitroSwitchMode = new[] { ba.Get(19), ba.Get(18) };
            var data4 = new byte[1];
            new BitArray(NitroSwitchMode).CopyTo(data4, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = (((int)data4[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode)); // NitroSwitchModeEnum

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


            // Bits 30 and 31 form the wheelie stages mode. The fields after this one continue with
            // index 32.
            var Wheelie_Stages_Mode = new[] { ba.Get(31), ba.Get(30) };
            var data5 = new byte[1];
            new BitArray(Wheelie_Stages_Mode).CopyTo(data5, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = (((int)data5[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode)); // WheelieStagesModeEnum

            var LambdaClosedLoopOnCutMode = new[] { ba.Get(33), ba.Get(32) };
            var data7 = new byte[1];
            new BitArray(LambdaClosedLoopOnCutMode).CopyTo(data7, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = (((int)data7[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode)); // LambdaClosedLoopCutModeEnum

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = ba[34]; 

            var BurnoutSwitchMode = new[] { ba.Get(36), ba.Get(35) };
            var data8 = new byte[1];
            new BitArray(BurnoutSwitchMode).CopyTo(data8, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = (((int)data8[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode)); // BurnoutSwitchModeEnum

            // This field and the bank B field are stored as raw numbers rather than enums. With
            // bit 37 set and bit 38 clear, the stored value is 2, and the range is 0 to 3.
            var Inj_BankA_FuelFlow_DecQtty = new[] { ba.Get(38), ba.Get(37) };
            var data9 = new byte[1];
            new BitArray(Inj_BankA_FuelFlow_DecQtty).CopyTo(data9, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = data9[0];

            var Inj_BankB_FuelFlow_DecQtty = new[] { ba.Get(40), ba.Get(39) };
            var data10 = new byte[1];
            new BitArray(Inj_BankB_FuelFlow_DecQtty).CopyTo(data10, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = data10[0];

            var GearChangeOut_Mode = new[] { ba.Get(42), ba.Get(41) };
            var data11 = new byte[1];
            new BitArray(GearChangeOut_Mode).CopyTo(data11, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = (((int)data11[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode)); // GearChangeOutModeEnum

            // From here on, single bits are read with Get instead of the indexer, which gives the
            // same results.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = ba.Get(43);

            var GearChangeOut_ResetSource = new[] { ba.Get(45), ba.Get(44) };
            var data12 = new byte[1];
            new BitArray(GearChangeOut_ResetSource).CopyTo(data12, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = (((int)data12[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource)); // GearChangeResetSourceEnum

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = ba.Get(46);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = ba.Get(47);

            var GearChangeOut_MultiOutMode = new[] { ba.Get(49), ba.Get(48) };
            var data13 = new byte[1];
            new BitArray(GearChangeOut_MultiOutMode).CopyTo(data13, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = (((int)data13[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode)); // GearChangeMultiOutModeEnum

            // A set bit 50 selects KeepActive and a clear bit selects Pulse. No parsing is
            // involved, so this field can only take those two values.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = ba.Get(50) ? FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive : FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse;

            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = ba.Get(51);

            Ajuste.Config.AuxOutFlags2.GearController_EN = ba.Get(52);

            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = ba.Get(53);

            // Three-bit field over indices 54 to 56. Bit 54 carries weight 4 and bit 56 weight 1,
            // so only bit 54 set gives 4.
            var GearController_StGage_Shifter_Type = new[] { ba.Get(56), ba.Get(55), ba.Get(54) };
            var data14 = new byte[1];
            new BitArray(GearController_StGage_Shifter_Type).CopyTo(data14, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = (((int)data14[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type)); // StGageShifterTypeEnum

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = ba.Get(57);

            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = ba.Get(58);

            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = ba.Get(59);

            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = ba.Get(60);

            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = ba.Get(61);

            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = ba.Get(62);

            // Bit 63 is the last bit of the 64 that the length check requires.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = ba.Get(63);

        }

        /// <summary>
        /// Fills Ajuste.Config.InjLambdaSensorsFlags with one boolean per lambda sensor position:
        /// 16 per-cylinder bits, then the left bank, right bank and exhaust bits.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // Unlike the other methods, this one builds the BitArray straight from the bytes.
            // Index 0 is therefore the least significant bit of the first byte, and index 8 is the
            // least significant bit of the second byte.
            var ba = new BitArray(buffer.ToArray());

            // The check asks for 24 bits, which is three bytes, although only indices 0 to 18 are
            // read below. The five highest bits of the third byte are not assigned to anything.
            if (ba.Count < 24) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Cylinders 1 to 16 map one-to-one onto bits 0 to 15, so cylinder n reads bit n - 1.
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
            // Bits 16, 17 and 18 hold the left-bank, right-bank and exhaust sensors, in that
            // order.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = ba[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = ba[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = ba[18];
        }

        /// <summary>
        /// Fills Ajuste.Config.WstgtFlags from a 32-bit block. The same layout is read for the
        /// second wastegate by Wstgt2Flags_SetData, so a layout change must be made in both
        /// methods.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {            
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check needs 32 bits, and the highest index read is 29. Bits 16 to 19, 30 and 31
            // are not read.
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = ba.Get(0);

            // Three-bit mode field where bit 1 is the top bit (weight 4) and bit 3 is weight 1,
            // giving values 0 to 7 before TryParseEnum.
            var Mode = new[] { ba.Get(3), ba.Get(2), ba.Get(1) };
            var data = new byte[1];
            new BitArray(Mode).CopyTo(data, 0);
            Ajuste.Config.WstgtFlags.Mode = (((int)data[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode)); // WastegateCtrlModeEnum

            Ajuste.Config.WstgtFlags.MinTPS_En = ba.Get(4);

            Ajuste.Config.WstgtFlags.MinMAP_En = ba.Get(5);

            Ajuste.Config.WstgtFlags.BoostPlus_En = ba.Get(6);

            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = ba.Get(7);

            Ajuste.Config.WstgtFlags.InvertOutputs = ba.Get(8);

            Ajuste.Config.WstgtFlags.ProgressiveOut_En = ba.Get(9);

            // System pressure, valve type and valve speed are three consecutive two-bit fields
            // over indices 10 to 15. In each pair the higher index has weight 1.
            var SystemPressure = new[] { ba.Get(11), ba.Get(10) };
            var data3 = new byte[1];
            new BitArray(SystemPressure).CopyTo(data3, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = (((int)data3[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure)); // SystemPressureEnum

            var ValveType = new[] { ba.Get(13), ba.Get(12) };
            var data4 = new byte[1];
            new BitArray(ValveType).CopyTo(data4, 0);
            Ajuste.Config.WstgtFlags.ValveType = (((int)data4[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType)); // ValveTypeEnum

            var ValveSpeed = new[] { ba.Get(15), ba.Get(14) };
            var data5 = new byte[1];
            new BitArray(ValveSpeed).CopyTo(data5, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = (((int)data5[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed)); // ValveSpeedEnum

            // The index jumps from 15 to 20. A set bit 20 selects PID and a clear bit selects
            // Aproximacao.
            Ajuste.Config.WstgtFlags.ControlType = ba.Get(20) ? FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID : FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.Aproximacao;

            Ajuste.Config.WstgtFlags.Max_MapPressure_En = ba.Get(21);

            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = ba.Get(22);

            // Six-bit field over indices 23 to 28, stored as a raw byte from 0 to 63. Bit 28 has
            // weight 1 and bit 23 weight 32, so bits 23 and 28 set with the rest clear give 33.
            var ControlReaction = new[] { ba.Get(28), ba.Get(27), ba.Get(26), ba.Get(25), ba.Get(24), ba.Get(23) };
            var data16 = new byte[1];
            new BitArray(ControlReaction).CopyTo(data16, 0);
            Ajuste.Config.WstgtFlags.ControlReaction = data16[0];

            // Bit 29 is the last bit this block reads.
            Ajuste.Config.WstgtFlags.ALS_En = ba.Get(29);
        }

        /// <summary>
        /// Fills Ajuste.Config.Wstgt2Flags using exactly the same bit positions and decoding as
        /// WstgtFlags_SetData. The enum parsing takes its target from the Wstgt2Flags properties,
        /// and ControlType uses the same ControlTypeEnum.
        /// </summary>
        private void Wstgt2Flags_SetData(ByteArray buffer)
        {
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Wstgt2Flags.Enabled = ba.Get(0);

            var Mode = new[] { ba.Get(3), ba.Get(2), ba.Get(1) };
            var data = new byte[1];
            new BitArray(Mode).CopyTo(data, 0);
            Ajuste.Config.Wstgt2Flags.Mode = (((int)data[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.Mode)); // WastegateCtrlModeEnum

            Ajuste.Config.Wstgt2Flags.MinTPS_En = ba.Get(4);

            Ajuste.Config.Wstgt2Flags.MinMAP_En = ba.Get(5);

            Ajuste.Config.Wstgt2Flags.BoostPlus_En = ba.Get(6);

            Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = ba.Get(7);

            Ajuste.Config.Wstgt2Flags.InvertOutputs = ba.Get(8);

            Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = ba.Get(9);

            var SystemPressure = new[] { ba.Get(11), ba.Get(10) };
            var data3 = new byte[1];
            new BitArray(SystemPressure).CopyTo(data3, 0);
            Ajuste.Config.Wstgt2Flags.SystemPressure = (((int)data3[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.SystemPressure)); // SystemPressureEnum

            var ValveType = new[] { ba.Get(13), ba.Get(12) };
            var data4 = new byte[1];
            new BitArray(ValveType).CopyTo(data4, 0);
            Ajuste.Config.Wstgt2Flags.ValveType = (((int)data4[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveType)); // ValveTypeEnum

            var ValveSpeed = new[] { ba.Get(15), ba.Get(14) };
            var data5 = new byte[1];
            new BitArray(ValveSpeed).CopyTo(data5, 0);
            Ajuste.Config.Wstgt2Flags.ValveSpeed = (((int)data5[0]).TryParseEnum(Ajuste.Config.Wstgt2Flags.ValveSpeed)); // ValveSpeedEnum

            Ajuste.Config.Wstgt2Flags.ControlType = ba.Get(20) ? FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID : FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.Aproximacao;

            Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = ba.Get(21);

            Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = ba.Get(22);

            // Same six-bit raw value as the first wastegate. For example, only bit 24 set gives
            // weight 16, so the stored value is 16.
            var ControlReaction = new[] { ba.Get(28), ba.Get(27), ba.Get(26), ba.Get(25), ba.Get(24), ba.Get(23) };
            var data16 = new byte[1];
            new BitArray(ControlReaction).CopyTo(data16, 0);
            Ajuste.Config.Wstgt2Flags.ControlReaction = data16[0];

            Ajuste.Config.Wstgt2Flags.ALS_En = ba.Get(29);
        }

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags3 from a 64-bit block, reading every index from 0 to 63
        /// exactly once. Here the multi-bit fields go through the BitsToInt extension instead of a
        /// BitArray copied into a byte.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // As in the other methods, the length check comes before any assignment, so a short
            // buffer throws without changing AuxOutFlags3.
            if (ba.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = ba[0];

            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = ba[1];

            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = ba[2];

            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = ba[3];

            // The bool array is again listed from the highest index down. Bits 4 to 6 form the
            // sensor type, and the number BitsToInt returns is handed to TryParseEnum together
            // with the property's current value.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = new[] { ba.Get(6), ba.Get(5), ba.Get(4) }.BitsToInt().TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType); // GearControllerSensorTypeEnum

            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = ba[7];

            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = ba[8];

            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = ba[9];

            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = ba[10];

            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = ba[11];

            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = ba[12];

            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = ba[13];

            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = ba[14];

            // Two-bit field over bits 15 and 16. It is the counterpart of the Wheelie_Stages_Mode
            // that AuxOutFlags2 reads from bits 30 and 31, and it is parsed against the property's
            // own current value.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = new[] { ba.Get(16), ba.Get(15) }.BitsToInt().TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode); // WheelieStagesModeEnum

            Ajuste.Config.AuxOutFlags3.FuelPump_En = ba.Get(17);

            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = ba.Get(18);

            Ajuste.Config.AuxOutFlags3.AuxPump_En = ba.Get(19);

            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = ba.Get(20);

            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = ba.Get(21);

            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = ba.Get(22);

            Ajuste.Config.AuxOutFlags3.Eletro1_EN = ba.Get(23);

            Ajuste.Config.AuxOutFlags3.Eletro2_EN = ba.Get(24);

            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = ba.Get(25);

            // The button mode and the H-bridge mode are adjacent two-bit fields covering indices
            // 26 to 29.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = new[] { ba.Get(27), ba.Get(26) }.BitsToInt().TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode); // DiffCtrlButtonModeEnum

            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = new[] { ba.Get(29), ba.Get(28) }.BitsToInt().TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode); // DiffCtrlHBridgeModeEnum

            Ajuste.Config.AuxOutFlags3.LineLock_EN = ba.Get(30);

            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = ba.Get(31);

            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = ba.Get(32);

            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = ba.Get(33);

            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = ba.Get(34);

            // Two-bit field over bits 35 and 36, listed with bit 36 first like the other multi-bit
            // fields.
            Ajuste.Config.AuxOutFlags3.TwoStep_CANSource = new[] { ba.Get(36), ba.Get(35) }.BitsToInt().TryParseEnum(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource); // TwoStep_CANSourceEnum

            Ajuste.Config.AuxOutFlags3.AC_EN = ba.Get(37);

            Ajuste.Config.AuxOutFlags3.AC_InvertOutput = ba.Get(38);

            Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = ba.Get(39);

            Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = ba.Get(40);

            Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = ba.Get(41);

            Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = ba.Get(42);

            Ajuste.Config.AuxOutFlags3.AC_InvertInput = ba.Get(43);

            Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = ba.Get(44);

            Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = ba.Get(45);

            // Two-bit changer mode over bits 46 and 47. The six button-inversion bits and the
            // enable bit follow it in order, from 48 to 54.
            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode = new[] { ba.Get(47), ba.Get(46) }.BitsToInt().TryParseEnum(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode); // AdjustChangerModeEnum

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = ba.Get(48);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = ba.Get(49);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = ba.Get(50);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = ba.Get(51);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = ba.Get(52);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = ba.Get(53);

            Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = ba.Get(54);

            Ajuste.Config.AuxOutFlags3.PitLimit_En = ba.Get(55);

            // Two-bit switch mode over bits 56 and 57, sitting between the pit-limit enable bit
            // and the input-inversion bit.
            Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode = new[] { ba.Get(57), ba.Get(56) }.BitsToInt().TryParseEnum(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode); // PitLimitSwitchModeEnum

            Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = ba.Get(58);

            Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = ba.Get(59);

            Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = ba.Get(60);

            Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = ba.Get(61);

            Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = ba.Get(62);

            // Bit 63 completes the 64 bits that the length check requires.
            Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = ba.Get(63);
        }
    }
}
