/*
 * Packs sections of the adjustment configuration in Ajuste.Config into byte buffers, one private
 * method per section, each returning a new ByteArray. All methods but the gear ramp one fill a
 * fixed-size BitArray: each boolean setting takes one position, and each enum setting is converted
 * to a number whose low two, three or six bits are copied into consecutive positions, most
 * significant first. The finished array goes to BitMisc.FromReverseBitArray and its result is
 * appended, except in the lambda sensor section, which packs bits with BitArray.CopyTo. The gear
 * ramp section writes scaled 16-bit numbers and pads up to the table capacity. The methods share
 * only the configuration they read and build everything else locally, so they can be called in any
 * order.
 */
using System;
using System.Collections;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_148 : FTManager_Bll.Converters.FTAdjust.IConverter
    {

        /// <summary>
        /// Maps the thirteen alert enable switches to positions 0 to 12 of a bit array sized by
        /// AlertEnabledFlagsType.SIZE_BITS, and any higher positions stay false. SIZE_BITS must be
        /// at least 13, or the BitArray indexer throws ArgumentOutOfRangeException on the first
        /// write past its end.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            var retorno = new ByteArray();
            var value = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            
            // The layout comes from the index each setting is written to, not from the order of
            // these lines, so renumbering an index moves that alert in the output.
            value[0] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM;
            value[1] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen;
            value[2] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM;
            value[3] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP;
            value[4] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress;
            value[5] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress;
            value[6] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress;
            value[7] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp;
            value[8] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress;
            value[9] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail;
            value[10] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI;
            value[11] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO;
            value[12] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit;

            // The packed array goes to BitMisc.FromReverseBitArray, and its return value becomes
            // the whole content of this section's buffer; the sections below end the same way.
            retorno.Add(BitMisc.FromReverseBitArray(value));

            return retorno;
        }

        /// <summary>
        /// Packs one three-bit action code per alert, in the same alert order as
        /// AlertEnabledFlags_GetBuffer. The ten codes from ExcessRPM to InjectorsFail fill
        /// positions 0 to 29, positions 30 and 31 are left false, and the last three codes start
        /// again at 32, so SIZE_BITS must be at least 41.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            var retorno = new ByteArray();
            var value = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            // Convert.ToInt16 yields the numeric value of the action setting, and the one-element
            // int array gives a 32-bit BitArray whose index 0 is the least significant bit. Only
            // bits 0 to 2 are read, so a value above 7 loses its higher bits: 9 (binary 1001) is
            // written as 001.
            var bits_ExcessRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });

            // Bits are copied most significant first: for action code 5 (binary 101), value[0]
            // takes bit 2 (true), value[1] bit 1 (false) and value[2] bit 0 (true). Every
            // multi-bit field in this file follows this pattern.
            value[0] = bits_ExcessRPM[2];
            value[1] = bits_ExcessRPM[1];
            value[2] = bits_ExcessRPM[0];

            // InjectionOpen follows at 3 to 5; each alert moves the start three positions on from
            // the one before.
            var bits_InjectionOpen = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });

            value[3] = bits_InjectionOpen[2];
            value[4] = bits_InjectionOpen[1];
            value[5] = bits_InjectionOpen[0];

            var bits_MinOilPressRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });

            value[6] = bits_MinOilPressRPM[2];
            value[7] = bits_MinOilPressRPM[1];
            value[8] = bits_MinOilPressRPM[0];

            var bits_ExcessMAP = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });

            value[9] = bits_ExcessMAP[2];
            value[10] = bits_ExcessMAP[1];
            value[11] = bits_ExcessMAP[0];

            var bits_HighOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });

            value[12] = bits_HighOilPress[2];
            value[13] = bits_HighOilPress[1];
            value[14] = bits_HighOilPress[0];

            var bits_LowOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });

            value[15] = bits_LowOilPress[2];
            value[16] = bits_LowOilPress[1];
            value[17] = bits_LowOilPress[0];

            var bits_LowFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });

            value[18] = bits_LowFuelPress[2];
            value[19] = bits_LowFuelPress[1];
            value[20] = bits_LowFuelPress[0];

            var bits_HighEngineTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });

            value[21] = bits_HighEngineTemp[2];
            value[22] = bits_HighEngineTemp[1];
            value[23] = bits_HighEngineTemp[0];

            var bits_DiferentialFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });

            value[24] = bits_DiferentialFuelPress[2];
            value[25] = bits_DiferentialFuelPress[1];
            value[26] = bits_DiferentialFuelPress[0];

            var bits_InjectorsFail = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });

            value[27] = bits_InjectorsFail[2];
            value[28] = bits_InjectorsFail[1];
            value[29] = bits_InjectorsFail[0];

            var bits_EGT_HI = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });

            // EGT_HI jumps to 32 instead of continuing at 30, so positions 30 and 31 are never
            // written and stay false.
            value[32] = bits_EGT_HI[2];
            value[33] = bits_EGT_HI[1];
            value[34] = bits_EGT_HI[0];

            var bits_EGT_LO = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });

            value[35] = bits_EGT_LO[2];
            value[36] = bits_EGT_LO[1];
            value[37] = bits_EGT_LO[0];

            var bits_MF_Limit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });

            value[38] = bits_MF_Limit[2];
            value[39] = bits_MF_Limit[1];
            value[40] = bits_MF_Limit[0];

            retorno.Add(BitMisc.FromReverseBitArray(value));

            return retorno;
        }

        /// <summary>
        /// Builds 16 flag bits for the wheel setup. Each tire type becomes one bit, true only for
        /// Slick, so every other tire type encodes as false. Positions 6, 7, 14 and 15 are never
        /// written and stay false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            var retorno = new ByteArray();

            var value = new BitArray(16, false);

            value[0] = (Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            value[1] = (Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType takes two bits, most significant first at position 2: a value of 2
            // (binary 10) gives value[2] true and value[3] false. Values above 3 lose their higher
            // bits.
            var bits_TractionType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });

            value[2] = bits_TractionType[1];
            value[3] = bits_TractionType[0];

            value[4] = Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN;
            value[5] = (Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // The front and rear data sources are three-bit fields at 8 to 10 and 11 to 13, each
            // written most significant first, so values above 7 lose their higher bits.
            var bits_FrontDataSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });

            value[8] = bits_FrontDataSource[2];
            value[9] = bits_FrontDataSource[1];
            value[10] = bits_FrontDataSource[0];

            var bits_RearDataSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });

            value[11] = bits_RearDataSource[2];
            value[12] = bits_RearDataSource[1];
            value[13] = bits_RearDataSource[0];

            retorno.Add(BitMisc.FromReverseBitArray(value));

            return retorno;
        }

        /// <summary>
        /// Writes two Int16 values per gear ramp entry, Atraso times 10 followed by Tempo times
        /// 100, then pads with default entries so that a table holding no more than
        /// GEARRAMPTABLECAPACITY entries yields exactly that many pairs.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            var retorno = new ByteArray();

            GearRampItem gearRampItem = null;
            // Entries are written in the order Table.Keys enumerates them and nothing here sorts
            // them; the key itself is not written, only the entry's place in the sequence.
            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                gearRampItem = Ajuste.Config.GearRamps.Table[key];
                // Convert.ToInt16(double) rounds to the nearest integer with ties to even and
                // throws OverflowException outside -32768 to 32767. Atraso 1.25 gives 12.5,
                // written as 12, while 0.75 gives 7.5, written as 8; Tempo 0.357 gives about 35.7,
                // written as 36. An Atraso of 3276.75 or more throws, since 32767.5 rounds to the
                // even 32768.
                retorno.Add(Convert.ToInt16(gearRampItem.Atraso * 10.0d));
                retorno.Add(Convert.ToInt16(gearRampItem.Tempo * 100.0d));
            }

            // filler restance
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // The padding loop runs capacity minus Count times; for example, 3 entries with a
                // capacity of 8 add 5 default items. When Count reaches or passes the capacity the
                // condition fails at once and nothing is padded. Padding values come from a
                // freshly constructed GearRampItem and are scaled exactly like real entries.
                gearRampItem = new GearRampItem();
                retorno.Add(Convert.ToInt16(gearRampItem.Atraso * 10.0d));
                retorno.Add(Convert.ToInt16(gearRampItem.Tempo * 100.0d));
            }

            return retorno;
        }

        /// <summary>
        /// Packs the nitro settings into 16 bits: the enable flag at 0, the two-bit start mode at 1
        /// and 2 most significant first, and the output mode at 3, true only for Invertida.
        /// Positions 4 to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            var retorno = new ByteArray();

            var value = new BitArray(16, false);

            value[0] = Ajuste.Config.ProNitroFlags.Enabled;

            var bits_StartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });

            value[1] = bits_StartMode[1];
            value[2] = bits_StartMode[0];

            value[3] = (Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            var buffer = BitMisc.FromReverseBitArray(value);
            retorno.Add(buffer);

            return retorno;
        }

        /// <summary>
        /// Fills all 64 positions with auxiliary output settings, and every index from 0 to 63 is
        /// written, so no free position remains for another setting. Enum settings take two bits
        /// each, except AuxLambdaType and GearController_StGage_Shifter_Type, which take three, all
        /// most significant first.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            var retorno = new ByteArray();

            var value = new BitArray(64, false);

            value[0] = Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled;

            // AuxLambdaType takes positions 1 to 3: a value of 6 (binary 110) sets positions 1 and
            // 2 and clears 3.
            var bits_AuxLambdaType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });

            value[1] = bits_AuxLambdaType[2];
            value[2] = bits_AuxLambdaType[1];
            value[3] = bits_AuxLambdaType[0];

            value[4] = Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN;
            value[5] = Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN;

            var bits_TimeBasedOutputActivationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });

            value[6] = bits_TimeBasedOutputActivationMode[1];
            value[7] = bits_TimeBasedOutputActivationMode[0];

            value[8] = Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN;
            value[9] = Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN;
            value[10] = Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN;
            value[11] = Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN;

            var bits_MapOutputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });

            value[12] = bits_MapOutputMode[1];
            value[13] = bits_MapOutputMode[0];

            value[14] = Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN;
            value[15] = Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN;
            value[16] = Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN;
            value[17] = Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS;

            var bits_NitroSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });

            value[18] = bits_NitroSwitchMode[1];
            value[19] = bits_NitroSwitchMode[0];

            value[20] = Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN;
            value[21] = Ajuste.Config.AuxOutFlags2.MapOutputInverted;
            value[22] = Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN;
            value[23] = Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs;
            value[24] = Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN;
            value[25] = Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN;
            value[26] = Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN;
            value[27] = Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs;
            value[28] = Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN;
            value[29] = Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN;

            var bits_Wheelie_Stages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });

            value[30] = bits_Wheelie_Stages_Mode[1];
            value[31] = bits_Wheelie_Stages_Mode[0];

            // This field starts at 32, the first position past the lower 32-bit half of the 64-bit
            // array.
            var bits_LambdaClosedLoopOnCutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });

            value[32] = bits_LambdaClosedLoopOnCutMode[1];
            value[33] = bits_LambdaClosedLoopOnCutMode[0];

            value[34] = Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN;

            var bits_BurnoutSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });

            value[35] = bits_BurnoutSwitchMode[1];
            value[36] = bits_BurnoutSwitchMode[0];

            var bits_Inj_BankA_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });

            value[37] = bits_Inj_BankA_FuelFlow_DecQtty[1];
            value[38] = bits_Inj_BankA_FuelFlow_DecQtty[0];

            var bits_Inj_BankB_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });

            value[39] = bits_Inj_BankB_FuelFlow_DecQtty[1];
            value[40] = bits_Inj_BankB_FuelFlow_DecQtty[0];

            var bits_GearChangeOut_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });

            value[41] = bits_GearChangeOut_Mode[1];
            value[42] = bits_GearChangeOut_Mode[0];

            value[43] = Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En;

            var bits_GearChangeOut_ResetSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });

            value[44] = bits_GearChangeOut_ResetSource[1];
            value[45] = bits_GearChangeOut_ResetSource[0];
            value[46] = Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V;
            value[47] = Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V;

            var bits_GearChangeOut_MultiOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });

            value[48] = bits_GearChangeOut_MultiOutMode[1];
            value[49] = bits_GearChangeOut_MultiOutMode[0];

            // Duration mode collapses to a single bit, true only for KeepActive, so every other
            // enum member encodes as false.
            value[50] = (Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            value[51] = Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V;
            value[52] = Ajuste.Config.AuxOutFlags2.GearController_EN;
            value[53] = Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN;

            // The shifter type is this section's second three-bit field, at 54 to 56; values above
            // 7 lose their higher bits.
            var bits_GearController_StGage_Shifter_Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });

            value[54] = bits_GearController_StGage_Shifter_Type[2];
            value[55] = bits_GearController_StGage_Shifter_Type[1];
            value[56] = bits_GearController_StGage_Shifter_Type[0];
            value[57] = Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv;
            value[58] = Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput;
            value[59] = Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput;
            value[60] = Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput;
            value[61] = Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN;
            value[62] = Ajuste.Config.AuxOutFlags2.TransbreakPulse_En;
            value[63] = Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput;

            retorno.Add(BitMisc.FromReverseBitArray(value));

            return retorno;
        }

        /// <summary>
        /// Sets one bit per cylinder lambda sensor, Cil1 to Cil16 at positions 0 to 15, and the
        /// left bank, right bank and exhaust sensors at 16 to 18; positions 19 to 31 stay false.
        /// This section packs its bits with BitArray.CopyTo instead of BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            var retorno = new ByteArray();
            var value = new BitArray(32, false);

            value[0] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1;
            value[1] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2;
            value[2] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3;
            value[3] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4;
            value[4] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5;
            value[5] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6;
            value[6] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7;
            value[7] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8;
            value[8] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9;
            value[9] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10;
            value[10] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11;
            value[11] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12;
            value[12] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13;
            value[13] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14;
            value[14] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15;
            value[15] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16;
            value[16] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank;
            value[17] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank;
            value[18] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust;

            // Count / 8 gives 4 bytes for 32 bits. CopyTo into a byte array puts index 0 in the
            // least significant bit of byte 0, so Cil1 lands in byte 0 bit 0, Cil9 in byte 1 bit
            // 0, Left_Bank in byte 2 bit 0 and Exhaust in byte 2 bit 2, while byte 3 is always
            // zero.
            var buffer = new byte[value.Count / 8];
            value.CopyTo(buffer, 0);

            retorno.Add(buffer);

            return retorno;
        }

        /// <summary>
        /// Packs the wastegate settings into 32 bits, leaving positions 16 to 19 and 29 to 31
        /// unwritten and false. Mode takes three bits, SystemPressure, ValveType and ValveSpeed two
        /// bits each, and ControlReaction six bits, all most significant first.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            var retorno = new ByteArray();

            var value = new BitArray(32, false);

            value[0] = Ajuste.Config.WstgtFlags.Enabled;

            var bits_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });

            // A Mode value of 4 (binary 100) sets position 1 and clears 2 and 3.
            value[1] = bits_Mode[2];
            value[2] = bits_Mode[1];
            value[3] = bits_Mode[0];

            value[4] = Ajuste.Config.WstgtFlags.MinTPS_En;
            value[5] = Ajuste.Config.WstgtFlags.MinMAP_En;
            value[6] = Ajuste.Config.WstgtFlags.BoostPlus_En;
            value[7] = Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V;
            value[8] = Ajuste.Config.WstgtFlags.InvertOutputs;
            value[9] = Ajuste.Config.WstgtFlags.ProgressiveOut_En;

            var bits_SystemPressure = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });

            value[10] = bits_SystemPressure[1];
            value[11] = bits_SystemPressure[0];

            var bits_ValveType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });

            value[12] = bits_ValveType[1];
            value[13] = bits_ValveType[0];

            var bits_ValveSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });

            value[14] = bits_ValveSpeed[1];
            value[15] = bits_ValveSpeed[0];

            // ControlType becomes a single bit, true only for PID, so every other control type
            // encodes as false.
            value[20] = (Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            value[21] = Ajuste.Config.WstgtFlags.Max_MapPressure_En;
            value[22] = Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En;

            // ControlReaction reads bits 0 to 5 of its value, so it carries 0 to 63. A value of 37
            // (binary 100101) sets positions 23, 26 and 28 and clears 24, 25 and 27; values of 64
            // or more lose their higher bits.
            var bits_ControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });

            value[23] = bits_ControlReaction[5];
            value[24] = bits_ControlReaction[4];
            value[25] = bits_ControlReaction[3];
            value[26] = bits_ControlReaction[2];
            value[27] = bits_ControlReaction[1];
            value[28] = bits_ControlReaction[0];

            retorno.Add(BitMisc.FromReverseBitArray(value));

            return retorno;
        }

        /// <summary>
        /// Fills all 64 positions with a further set of auxiliary output settings; every index from
        /// 0 to 63 is written. GearController_SensorType is the only three-bit field, and the six
        /// other enum settings take two bits each, most significant first.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            var retorno = new ByteArray();

            var value = new BitArray(64, false);

            value[0] = Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput;
            value[1] = Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput;
            value[2] = Ajuste.Config.AuxOutFlags3.Burnout_InvertInput;
            value[3] = Ajuste.Config.AuxOutFlags3.GearController_Ignition_En;

            // Sensor type takes positions 4 to 6, so a value of 3 (binary 011) clears 4 and sets 5
            // and 6.
            var bits_GearController_SensorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });

            value[4] = bits_GearController_SensorType[2];
            value[5] = bits_GearController_SensorType[1];
            value[6] = bits_GearController_SensorType[0];

            value[7] = Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled;
            value[8] = Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On;
            value[9] = Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On;
            value[10] = Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv;
            value[11] = Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput;
            value[12] = Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN;
            value[13] = Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En;
            value[14] = Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput;

            var bits_Wheelie_CutStages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });

            // Wheelie_CutStages_Mode spans positions 15 and 16: a mode of 1 (binary 01) gives
            // value[15] false and value[16] true.
            value[15] = bits_Wheelie_CutStages_Mode[1];
            value[16] = bits_Wheelie_CutStages_Mode[0];
            value[17] = Ajuste.Config.AuxOutFlags3.FuelPump_En;
            value[18] = Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput;
            value[19] = Ajuste.Config.AuxOutFlags3.AuxPump_En;
            value[20] = Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput;
            value[21] = Ajuste.Config.AuxOutFlags3.RPMBasedOut_En;
            value[22] = Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput;
            value[23] = Ajuste.Config.AuxOutFlags3.Eletro1_EN;
            value[24] = Ajuste.Config.AuxOutFlags3.Eletro2_EN;
            value[25] = Ajuste.Config.AuxOutFlags3.DiffCtrl_EN;

            var bits_DiffCtrl_BtnMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });

            value[26] = bits_DiffCtrl_BtnMode[1];
            value[27] = bits_DiffCtrl_BtnMode[0];

            var bits_DiffCtrl_HBridgeMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });

            value[28] = bits_DiffCtrl_HBridgeMode[1];
            value[29] = bits_DiffCtrl_HBridgeMode[0];
            value[30] = Ajuste.Config.AuxOutFlags3.LineLock_EN;
            value[31] = Ajuste.Config.AuxOutFlags3.LineLock_Burnout;
            value[32] = Ajuste.Config.AuxOutFlags3.LineLock_TwoStep;
            value[33] = Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep;
            value[34] = Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN;

            var bits_TwoStep_CANSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });

            value[35] = bits_TwoStep_CANSource[1];
            value[36] = bits_TwoStep_CANSource[0];
            value[37] = Ajuste.Config.AuxOutFlags3.AC_EN;
            value[38] = Ajuste.Config.AuxOutFlags3.AC_InvertOutput;
            value[39] = Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput;
            value[40] = Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput;
            value[41] = Ajuste.Config.AuxOutFlags3.Nitro_InvertInput;
            value[42] = Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput;
            value[43] = Ajuste.Config.AuxOutFlags3.AC_InvertInput;
            value[44] = Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En;
            value[45] = Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En;

            // Adjust_Changer_Mode is two bits at 46 and 47, followed by the button inversion flags
            // and the changer enable flag at 48 to 54.
            var bits_Adjust_Changer_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });

            value[46] = bits_Adjust_Changer_Mode[1];
            value[47] = bits_Adjust_Changer_Mode[0];
            value[48] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv;
            value[49] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv;
            value[50] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv;
            value[51] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv;
            value[52] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv;
            value[53] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv;
            value[54] = Ajuste.Config.AuxOutFlags3.Adjust_Changer_En;
            value[55] = Ajuste.Config.AuxOutFlags3.PitLimit_En;

            // PitLimit_SwitchMode takes 56 and 57; values above 3 lose their higher bits, the same
            // as every other two-bit field here.
            var bits_PitLimit_SwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });

            value[56] = bits_PitLimit_SwitchMode[1];
            value[57] = bits_PitLimit_SwitchMode[0];
            value[58] = Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput;
            value[59] = Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En;
            value[60] = Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput;
            value[61] = Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En;
            value[62] = Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En;
            value[63] = Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput;

            retorno.Add(BitMisc.FromReverseBitArray(value));

            return retorno;
        }
    }
}
