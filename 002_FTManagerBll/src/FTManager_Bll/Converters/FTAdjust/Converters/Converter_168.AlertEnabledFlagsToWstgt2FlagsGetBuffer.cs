/*
 * Turns groups of settings in Ajuste.Config into byte buffers. Most methods pack booleans and
 * small numeric fields into a fixed-length BitArray at fixed positions, convert it to bytes and
 * return it inside a new ByteArray. The gear ramp method instead writes scaled 16-bit pairs and
 * pads them to the table capacity. The methods only read Ajuste.Config and build their own local
 * buffers, so they share no mutable state and can be called in any order. Multi-bit fields are
 * copied high bit first, so a field's most significant bit lands at its lowest position.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor flgas alertas da versão 168
    /// </summary>
    public partial class Converter_168 : IConverter
    {
        #region Métodos privados

        /// <summary>
        /// Builds the alert on/off mask: one bit per alert, twenty alerts at positions 0 to 19, in
        /// the same alert order that AlertActionsFlags_GetBuffer uses for its 3-bit groups.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            // AlertEnabledFlagsType.SIZE_BITS sets the output length and must be at least 20, or
            // the Set calls below throw ArgumentOutOfRangeException. Positions above 19 stay
            // false.
            BitArray bits = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);

            // Each line copies one boolean straight to its position. Moving a line shifts that
            // alert's bit in the output, so the positions here and the alert order in
            // AlertActionsFlags_GetBuffer are kept in step.
            bits.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            bits.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            bits.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            bits.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            bits.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            bits.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            bits.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            bits.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            bits.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            bits.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            bits.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            bits.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            bits.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            bits.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            bits.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            bits.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            bits.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            bits.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            bits.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            bits.Set(19, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);

            // Conversion to bytes is handed to BitMisc.FromReverseBitArray, so the byte and bit
            // order of the output are decided there. Every bit-packing method in this class except
            // InjLambdaSensorsFlags_GetBuffer uses this same call.
            var bytesBits = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytesBits);

            return buffer;
        }
        /// <summary>
        /// Packs one 3-bit action code per alert, twenty codes in the same alert order as
        /// AlertEnabledFlags_GetBuffer. Each code takes three consecutive positions, high bit
        /// first. Positions 30 and 31 are skipped, so the codes fill 0 to 29 and 32 to 61.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            // AlertActionsFlagsType.SIZE_BITS must be at least 62 for the highest Set below to
            // succeed. Any positions past 61 stay false.
            BitArray bits = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            // ExcessRPM
            BitArray bit_ExcessRPM = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // Building a BitArray from a one-element int array makes index 0 the least significant
            // bit of the value. Only indexes 0 to 2 are read, so only the low three bits of the
            // code are kept. Example: code 6 (binary 110) gives positions 0, 1, 2 = true, true,
            // false. Code 9 (1001) keeps 001 and is written exactly like code 1. A value outside
            // the Int16 range makes Convert.ToInt16 throw OverflowException.
            bits.Set(0, bit_ExcessRPM[2]);
            bits.Set(1, bit_ExcessRPM[1]);
            bits.Set(2, bit_ExcessRPM[0]);

            // InjectionOpen
            BitArray bit_InjectionOpen = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            // Same pattern, shifted by three positions. Each following group starts at the
            // previous group's start plus three.
            bits.Set(3, bit_InjectionOpen[2]);
            bits.Set(4, bit_InjectionOpen[1]);
            bits.Set(5, bit_InjectionOpen[0]);

            // MinOilPressRPM
            BitArray bit_MinOilPressRPM = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bits.Set(6, bit_MinOilPressRPM[2]);
            bits.Set(7, bit_MinOilPressRPM[1]);
            bits.Set(8, bit_MinOilPressRPM[0]);

            // ExcessMAP
            BitArray bit_ExcessMAP = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bits.Set(9, bit_ExcessMAP[2]);
            bits.Set(10, bit_ExcessMAP[1]);
            bits.Set(11, bit_ExcessMAP[0]);

            // HighOilPress
            BitArray bit_HighOilPress = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bits.Set(12, bit_HighOilPress[2]);
            bits.Set(13, bit_HighOilPress[1]);
            bits.Set(14, bit_HighOilPress[0]);

            // LowOilPress
            BitArray bit_LowOilPress = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bits.Set(15, bit_LowOilPress[2]);
            bits.Set(16, bit_LowOilPress[1]);
            bits.Set(17, bit_LowOilPress[0]);

            // LowFuelPress
            BitArray bit_LowFuelPress = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bits.Set(18, bit_LowFuelPress[2]);
            bits.Set(19, bit_LowFuelPress[1]);
            bits.Set(20, bit_LowFuelPress[0]);

            // HighEngineTemp
            BitArray bit_HighEngineTemp = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bits.Set(21, bit_HighEngineTemp[2]);
            bits.Set(22, bit_HighEngineTemp[1]);
            bits.Set(23, bit_HighEngineTemp[0]);

            // DiferentialFuelPress
            BitArray bit_DiferentialFuelPress = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bits.Set(24, bit_DiferentialFuelPress[2]);
            bits.Set(25, bit_DiferentialFuelPress[1]);
            bits.Set(26, bit_DiferentialFuelPress[0]);

            // InjectorsFail
            BitArray bit_InjectorsFail = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bits.Set(27, bit_InjectorsFail[2]);
            bits.Set(28, bit_InjectorsFail[1]);
            bits.Set(29, bit_InjectorsFail[0]);

            // EGT_HI
            BitArray bit_EGT_HI = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // The jump from 29 to 32 leaves positions 30 and 31 false. EGT_HI and every later code
            // therefore sit two positions higher than a plain 3-per-alert count would give. For
            // example, EGT_HI is alert 10, and 10 × 3 = 30, but it starts at 32.
            bits.Set(32, bit_EGT_HI[2]);
            bits.Set(33, bit_EGT_HI[1]);
            bits.Set(34, bit_EGT_HI[0]);

            // EGT_LO
            BitArray bit_EGT_LO = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            bits.Set(35, bit_EGT_LO[2]);
            bits.Set(36, bit_EGT_LO[1]);
            bits.Set(37, bit_EGT_LO[0]);

            // MF_Limit
            BitArray bit_MF_Limit = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            bits.Set(38, bit_MF_Limit[2]);
            bits.Set(39, bit_MF_Limit[1]);
            bits.Set(40, bit_MF_Limit[0]);

            // FlexFuelMaxPress
            BitArray bit_FlexFuelMaxPress = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            bits.Set(41, bit_FlexFuelMaxPress[2]);
            bits.Set(42, bit_FlexFuelMaxPress[1]);
            bits.Set(43, bit_FlexFuelMaxPress[0]);

            // FlexFuelSensor
            BitArray bit_FlexFuelSensor = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            bits.Set(44, bit_FlexFuelSensor[2]);
            bits.Set(45, bit_FlexFuelSensor[1]);
            bits.Set(46, bit_FlexFuelSensor[0]);

            // RPMReadError
            BitArray bit_RPMReadError = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            bits.Set(47, bit_RPMReadError[2]);
            bits.Set(48, bit_RPMReadError[1]);
            bits.Set(49, bit_RPMReadError[0]);

            // TurboOverspeed
            BitArray bit_TurboOverspeed = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            bits.Set(50, bit_TurboOverspeed[2]);
            bits.Set(51, bit_TurboOverspeed[1]);
            bits.Set(52, bit_TurboOverspeed[0]);

            // PanVacuummPressLost
            BitArray bit_PanVacuummPressLost = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            bits.Set(53, bit_PanVacuummPressLost[2]);
            bits.Set(54, bit_PanVacuummPressLost[1]);
            bits.Set(55, bit_PanVacuummPressLost[0]);

            // EGT_CylOverheat
            BitArray bit_EGT_CylOverheat = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            bits.Set(56, bit_EGT_CylOverheat[2]);
            bits.Set(57, bit_EGT_CylOverheat[1]);
            bits.Set(58, bit_EGT_CylOverheat[0]);

            // EGateOvertemperature
            BitArray bit_EGateOvertemperature = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            // This is the last group and ends at position 61.
            bits.Set(59, bit_EGateOvertemperature[2]);
            bits.Set(60, bit_EGateOvertemperature[1]);
            bits.Set(61, bit_EGateOvertemperature[0]);

            var bytesBits = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytesBits);

            return buffer;
        }
        /// <summary>
        /// Packs wheel settings into 16 bits. Positions 6, 7, 14 and 15 are never set and stay
        /// false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);

            // A tire-type field becomes true only when it equals Slick. Every other value of
            // WheelTireTypeEnum is written as false.
            bits.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            bits.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType takes two positions, high bit first, and only its low two bits are
            // kept. Example: value 2 (binary 10) gives position 2 = true and position 3 = false.
            // Value 4 is written like 0.
            BitArray bit_TractionType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            bits.Set(2, bit_TractionType[1]);
            bits.Set(3, bit_TractionType[0]);

            bits.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            bits.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // FrontDataSource and RearDataSource each take three positions, high bit first. Front
            // starts at 8 and rear at 11, leaving the gap at 6 and 7 false. Example: value 5 (101)
            // sets positions 8 and 10 and clears 9.
            BitArray bit_FrontDataSource = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            bits.Set(8, bit_FrontDataSource[2]);
            bits.Set(9, bit_FrontDataSource[1]);
            bits.Set(10, bit_FrontDataSource[0]);

            BitArray bit_RearDataSource = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            bits.Set(11, bit_RearDataSource[2]);
            bits.Set(12, bit_RearDataSource[1]);
            bits.Set(13, bit_RearDataSource[0]);

            var bytesBits = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytesBits);

            return buffer;
        }
        /// <summary>
        /// Writes the gear ramp table as pairs of 16-bit values: delay × 10, then time × 100, one
        /// pair per table entry. Default GearRampItem pairs follow until
        /// GearRampTable.GEARRAMPTABLECAPACITY pairs are written, so the length stays fixed
        /// whatever the table holds.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            var buffer = new ByteArray();

            GearRampItem item = null;
            // Entries are written in the order the Keys collection yields them. The gear key
            // itself is not written, so an entry's position in the buffer is its only link to its
            // gear.
            foreach (int gear in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[gear];
                // The multiplication keeps one decimal place of Atraso and two of Tempo. Example:
                // Atraso 2.5 gives 25, and Tempo 1.23 gives 123. For a fractional floating result,
                // Convert.ToInt16 rounds to the nearest whole number (ties to even) rather than
                // truncating. Results beyond the Int16 range throw OverflowException.
                buffer.Add(Convert.ToInt16(item.Atraso * 10));
                buffer.Add(Convert.ToInt16(item.Tempo * 100));
            }

            // Complementa a tabela até o limite da capacidade da tabela
            for (int i = 0; i < (GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count); i++)
            {
                // Each padding pair uses a freshly constructed GearRampItem, so the filler values
                // are whatever that type's defaults are. Example: with capacity 10 and 6 entries,
                // 4 filler pairs are appended. If the table holds the capacity or more, the loop
                // runs zero times and nothing is trimmed.
                item = new GearRampItem();
                buffer.Add(Convert.ToInt16(item.Atraso * 10));
                buffer.Add(Convert.ToInt16(item.Tempo * 100));
            }

            return buffer;
        }
        /// <summary>
        /// Packs the nitro settings into 16 bits, of which only positions 0 to 3 are ever set.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // StartMode takes positions 1 and 2, high bit first, keeping only its low two bits.
            // Example: value 1 (binary 01) gives position 1 = false and position 2 = true.
            BitArray bit_StartMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            bits.Set(1, bit_StartMode[1]);
            bits.Set(2, bit_StartMode[0]);

            // True only when OutputMode is Invertida. Every other output mode is written as false.
            bits.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            var bytesBits = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytesBits);

            return buffer;
        }
        /// <summary>
        /// Packs auxiliary output, wheelie, lambda, gear change, gear controller and two-step
        /// settings. Positions 0 to 63 of the 64-bit array are all assigned, so there is no spare
        /// position. Adding a field means enlarging the array, and the output length changes with
        /// it.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            var buffer = new ByteArray();
            BitArray bits = new BitArray(64, false);

            bits.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType takes three positions (1 to 3), high bit first. Values above 7 lose
            // their upper bits.
            BitArray bit_AuxLambdaType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            bits.Set(1, bit_AuxLambdaType[2]);
            bits.Set(2, bit_AuxLambdaType[1]);
            bits.Set(3, bit_AuxLambdaType[0]);

            bits.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bits.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // This and the other 2-bit mode fields below each keep the low two bits, high bit
            // first. Example: value 3 sets both positions, and value 2 sets only the first of the
            // pair.
            BitArray bit_TimeBasedOutputActivation = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bits.Set(6, bit_TimeBasedOutputActivation[1]);
            bits.Set(7, bit_TimeBasedOutputActivation[0]);

            bits.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bits.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bits.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bits.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            BitArray bit_MapOutputMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bits.Set(12, bit_MapOutputMode[1]);
            bits.Set(13, bit_MapOutputMode[0]);

            bits.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bits.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            bits.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bits.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            BitArray bit_NitroSwitchMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bits.Set(18, bit_NitroSwitchMode[1]);
            bits.Set(19, bit_NitroSwitchMode[0]);

            bits.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            bits.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            bits.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            bits.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            bits.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            bits.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            bits.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            bits.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            bits.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            bits.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            // Wheelie_Stages_Mode fills positions 30 and 31, so the fields that follow continue
            // from 32 with no gap.
            BitArray bit_Wheelie_Stages_Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bits.Set(30, bit_Wheelie_Stages_Mode[1]);
            bits.Set(31, bit_Wheelie_Stages_Mode[0]);

            BitArray bit_LambdaClosedLoopOnCutMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            bits.Set(32, bit_LambdaClosedLoopOnCutMode[1]);
            bits.Set(33, bit_LambdaClosedLoopOnCutMode[0]);

            bits.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            BitArray bit_BurnoutSwitchMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bits.Set(35, bit_BurnoutSwitchMode[1]);
            bits.Set(36, bit_BurnoutSwitchMode[0]);

            BitArray bit_Inj_BankA_FuelFlow_DecQtty = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            bits.Set(37, bit_Inj_BankA_FuelFlow_DecQtty[1]);
            bits.Set(38, bit_Inj_BankA_FuelFlow_DecQtty[0]);

            BitArray bit_Inj_BankB_FuelFlow_DecQtty = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bits.Set(39, bit_Inj_BankB_FuelFlow_DecQtty[1]);
            bits.Set(40, bit_Inj_BankB_FuelFlow_DecQtty[0]);

            BitArray bit_GearChangeOut_Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            bits.Set(41, bit_GearChangeOut_Mode[1]);
            bits.Set(42, bit_GearChangeOut_Mode[0]);

            bits.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            BitArray bit_GearChangeOut_ResetSource = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            bits.Set(44, bit_GearChangeOut_ResetSource[1]);
            bits.Set(45, bit_GearChangeOut_ResetSource[0]);

            bits.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            bits.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray bit_GearChangeOut_MultiOutMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            bits.Set(48, bit_GearChangeOut_MultiOutMode[1]);
            bits.Set(49, bit_GearChangeOut_MultiOutMode[0]);

            // GearChangeOut_DurationMode is reduced to one bit: true for KeepActive and false for
            // every other mode.
            bits.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            bits.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            bits.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            bits.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // GearController_StGage_Shifter_Type is the only other 3-bit field in this method and
            // takes positions 54 to 56. Example: value 4 (binary 100) sets 54 and clears 55 and
            // 56.
            BitArray bit_GearController_StGage_Shifter_Type = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            bits.Set(54, bit_GearController_StGage_Shifter_Type[2]);
            bits.Set(55, bit_GearController_StGage_Shifter_Type[1]);
            bits.Set(56, bit_GearController_StGage_Shifter_Type[0]);

            bits.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            bits.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            bits.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            bits.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            bits.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            bits.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            // Position 63 is the last one in the 64-bit array.
            bits.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            var bytesBits = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytesBits);

            return buffer;
        }
        /// <summary>
        /// Packs the lambda-sensor enables: one bit per cylinder 1 to 16 at positions 0 to 15, then
        /// left bank, right bank and exhaust at 16, 17 and 18. Positions 19 to 31 stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            BitArray bits = new BitArray(32, false);

            bits.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            bits.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            bits.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            bits.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            bits.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            bits.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            bits.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            bits.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            bits.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            bits.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            bits.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            bits.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            bits.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            bits.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            bits.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            bits.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            bits.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            bits.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            bits.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Unlike the other methods, this one converts with BitArray.CopyTo instead of
            // BitMisc.FromReverseBitArray. CopyTo puts position 0 in the least significant bit of
            // byte 0 and position 8 in the least significant bit of byte 1. The 32-bit array gives
            // 32 / 8 = 4 bytes. The array length must stay a multiple of 8, or the integer
            // division drops the tail and CopyTo throws.
            byte[] _byte = new byte[bits.Count / 8];
            bits.CopyTo(_byte, 0);
            buffer.Add(_byte);

            return buffer;
        }
        /// <summary>
        /// Packs the first wastegate's settings into 32 bits. Positions 16 to 19, 30 and 31 are
        /// never set and stay false. Wstgt2Flags_GetBuffer produces the same layout from
        /// Wstgt2Flags.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            BitArray bits = new BitArray(32, false);

            bits.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes positions 1 to 3, high bit first. Only its low three bits are kept.
            BitArray bit_Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            bits.Set(1, bit_Mode[2]);
            bits.Set(2, bit_Mode[1]);
            bits.Set(3, bit_Mode[0]);

            bits.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            bits.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            bits.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            bits.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            bits.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            bits.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // SystemPressure, ValveType and ValveSpeed each take two consecutive positions, high
            // bit first, filling 10 through 15.
            BitArray bit_SystemPressure = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            bits.Set(10, bit_SystemPressure[1]);
            bits.Set(11, bit_SystemPressure[0]);

            BitArray bit_ValveType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            bits.Set(12, bit_ValveType[1]);
            bits.Set(13, bit_ValveType[0]);

            BitArray bit_ValveSpeed = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            bits.Set(14, bit_ValveSpeed[1]);
            bits.Set(15, bit_ValveSpeed[0]);

            // Writing resumes at 20, leaving 16 to 19 false. ControlType becomes true only for
            // PID, and every other control type is written as false.
            bits.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            bits.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            bits.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction takes six positions (23 to 28), high bit first, so values 0 to 63
            // fit. Example: 37 (binary 100101) gives 23 to 28 = true, false, false, true, false,
            // true. Values of 64 or more lose their upper bits.
            BitArray bit_ControlReaction = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            bits.Set(23, bit_ControlReaction[5]);
            bits.Set(24, bit_ControlReaction[4]);
            bits.Set(25, bit_ControlReaction[3]);
            bits.Set(26, bit_ControlReaction[2]);
            bits.Set(27, bit_ControlReaction[1]);
            bits.Set(28, bit_ControlReaction[0]);

            // ALS_En is the last field, at position 29.
            bits.Set(29, Ajuste.Config.WstgtFlags.ALS_En);

            var bytesBits = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytesBits);

            return buffer;
        }
        /// <summary>
        /// Builds the second wastegate's flags with the same positions and widths as
        /// WstgtFlags_GetBuffer, reading Wstgt2Flags instead. A layout change made in one method
        /// must be repeated in the other for the two buffers to stay alike.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            var buffer = new ByteArray();
            BitArray bits = new BitArray(32, false);

            bits.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);

            BitArray bit_Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode) });
            bits.Set(1, bit_Mode[2]);
            bits.Set(2, bit_Mode[1]);
            bits.Set(3, bit_Mode[0]);

            bits.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);
            bits.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);
            bits.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            bits.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            bits.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);
            bits.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);

            BitArray bit_SystemPressure = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) });
            bits.Set(10, bit_SystemPressure[1]);
            bits.Set(11, bit_SystemPressure[0]);

            BitArray bit_ValveType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
            bits.Set(12, bit_ValveType[1]);
            bits.Set(13, bit_ValveType[0]);

            BitArray bit_ValveSpeed = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            bits.Set(14, bit_ValveSpeed[1]);
            bits.Set(15, bit_ValveSpeed[0]);

            // The PID test uses the WstgtFlagsType enum here too, so both wastegates encode their
            // control type against the same value.
            bits.Set(20, Ajuste.Config.Wstgt2Flags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            bits.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            bits.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

            // Same 6-bit, high-bit-first packing as the first wastegate. Example: 12 (binary
            // 001100) sets positions 25 and 26.
            BitArray bit_ControlReaction = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
            bits.Set(23, bit_ControlReaction[5]);
            bits.Set(24, bit_ControlReaction[4]);
            bits.Set(25, bit_ControlReaction[3]);
            bits.Set(26, bit_ControlReaction[2]);
            bits.Set(27, bit_ControlReaction[1]);
            bits.Set(28, bit_ControlReaction[0]);

            bits.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);

            var bytesBits = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytesBits);

            return buffer;
        }

        #endregion
    }
}
