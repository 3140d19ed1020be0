/*
 * Turns sections of Ajuste.Config into byte buffers. Most methods pack one flags section into a
 * BitArray of fixed size: each boolean gets a fixed position, and each enum is split into its
 * binary digits across two, three or six positions. The bits are then converted to bytes and
 * wrapped in a new ByteArray. GearRamps_GetBuffer works differently and writes scaled Int16 pairs,
 * padded to a fixed table size. No method here writes to config or to shared state; each one only
 * reads Ajuste.Config and builds its own buffer, so they do not depend on one another or on call
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_147 : IConverter
    {
        #region P r o p r i e d a d e s

        #endregion

        #region M é t o d o s

        /// <summary>
        /// Packs the 13 alert enable flags into positions 0 to 12 of a BitArray sized by
        /// AlertEnabledFlagsType.SIZE_BITS. SIZE_BITS must be at least 13, or BitArray.Set throws
        /// ArgumentOutOfRangeException. Any positions above 12 keep their initial false.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Starting every position at false means bits no flag assigns are emitted as zero
            // instead of left undefined.
            BitArray bitsArray = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);

            bitsArray.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            bitsArray.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            bitsArray.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            bitsArray.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            bitsArray.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            bitsArray.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            bitsArray.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            bitsArray.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            bitsArray.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            bitsArray.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            bitsArray.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            bitsArray.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            bitsArray.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);

            // BitMisc.FromReverseBitArray decides how the bit positions map onto output bytes, so
            // its ordering, not the position numbers alone, fixes where each flag lands. Its bytes
            // are appended unchanged.
            Byte[] aux = BitMisc.FromReverseBitArray(bitsArray);
            buffer.Add(aux);

            return buffer;
        }

        /// <summary>
        /// Packs a three-bit action code for each of the 13 alerts into consecutive triples, in the
        /// same alert order as AlertEnabledFlags_GetBuffer. The last triple ends at position 40, so
        /// AlertActionsFlagsType.SIZE_BITS must be at least 41 for these Set calls to succeed.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitsArray = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            // Convert.ToInt16 gives the enum's numeric value, which is widened into a single
            // Int32. BitArray(Int32[]) stores that value's least significant bit at index 0.
            // Reading indexes 2, 1, 0 therefore writes the code most significant bit first.
            // Example: action 6 (binary 110) puts 1, 1, 0 at positions 0, 1, 2. Only the low three
            // bits are read, so a value of 8 or more loses its upper bits without any error.
            BitArray AlertAction_ExcessRPM = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            bitsArray.Set(0, AlertAction_ExcessRPM[2]);
            bitsArray.Set(1, AlertAction_ExcessRPM[1]);
            bitsArray.Set(2, AlertAction_ExcessRPM[0]);

            BitArray AlertAction_InjectionOpen = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            bitsArray.Set(3, AlertAction_InjectionOpen[2]);
            bitsArray.Set(4, AlertAction_InjectionOpen[1]);
            bitsArray.Set(5, AlertAction_InjectionOpen[0]);

            BitArray AlertAction_MinOilPressRPM = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bitsArray.Set(6, AlertAction_MinOilPressRPM[2]);
            bitsArray.Set(7, AlertAction_MinOilPressRPM[1]);
            bitsArray.Set(8, AlertAction_MinOilPressRPM[0]);

            BitArray AlertAction_ExcessMAP = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bitsArray.Set(9, AlertAction_ExcessMAP[2]);
            bitsArray.Set(10, AlertAction_ExcessMAP[1]);
            bitsArray.Set(11, AlertAction_ExcessMAP[0]);

            BitArray AlertAction_HighOilPress = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bitsArray.Set(12, AlertAction_HighOilPress[2]);
            bitsArray.Set(13, AlertAction_HighOilPress[1]);
            bitsArray.Set(14, AlertAction_HighOilPress[0]);

            BitArray AlertAction_LowOilPress = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bitsArray.Set(15, AlertAction_LowOilPress[2]);
            bitsArray.Set(16, AlertAction_LowOilPress[1]);
            bitsArray.Set(17, AlertAction_LowOilPress[0]);

            BitArray AlertAction_LowFuelPress = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bitsArray.Set(18, AlertAction_LowFuelPress[2]);
            bitsArray.Set(19, AlertAction_LowFuelPress[1]);
            bitsArray.Set(20, AlertAction_LowFuelPress[0]);

            BitArray AlertAction_HighEngineTemp = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bitsArray.Set(21, AlertAction_HighEngineTemp[2]);
            bitsArray.Set(22, AlertAction_HighEngineTemp[1]);
            bitsArray.Set(23, AlertAction_HighEngineTemp[0]);

            BitArray AlertAction_DiferentialFuelPress = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bitsArray.Set(24, AlertAction_DiferentialFuelPress[2]);
            bitsArray.Set(25, AlertAction_DiferentialFuelPress[1]);
            bitsArray.Set(26, AlertAction_DiferentialFuelPress[0]);

            BitArray AlertAction_InjectorsFail = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bitsArray.Set(27, AlertAction_InjectorsFail[2]);
            bitsArray.Set(28, AlertAction_InjectorsFail[1]);
            bitsArray.Set(29, AlertAction_InjectorsFail[0]);

            // Positions 30 and 31 are never assigned and stay zero. EGT_HI starts at 32, the first
            // index of the second 32-bit group, and the remaining triples follow from there.
            BitArray AlertAction_EGT_HI = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            bitsArray.Set(32, AlertAction_EGT_HI[2]);
            bitsArray.Set(33, AlertAction_EGT_HI[1]);
            bitsArray.Set(34, AlertAction_EGT_HI[0]);

            BitArray AlertAction_EGT_LO = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            bitsArray.Set(35, AlertAction_EGT_LO[2]);
            bitsArray.Set(36, AlertAction_EGT_LO[1]);
            bitsArray.Set(37, AlertAction_EGT_LO[0]);

            BitArray AlertAction_MF_Limit = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            bitsArray.Set(38, AlertAction_MF_Limit[2]);
            bitsArray.Set(39, AlertAction_MF_Limit[1]);
            bitsArray.Set(40, AlertAction_MF_Limit[0]);

            Byte[] aux = BitMisc.FromReverseBitArray(bitsArray);
            buffer.Add(aux);

            return buffer;
        }

        /// <summary>
        /// Packs wheel and tire settings into 16 positions. Positions 6, 7, 14 and 15 are never
        /// assigned and stay zero.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitsArray = new BitArray(16, false);

            // Tire type is reduced to one bit: 1 only when the type equals Slick, and 0 for every
            // other enum value. The rear wheel and driveshaft wheel bits work the same way.
            bitsArray.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            bitsArray.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            
            // TractionType takes two positions, most significant bit first: value 2 (binary 10)
            // gives 1 at position 2 and 0 at position 3. Values above 3 keep only their low two
            // bits.
            BitArray TractionType = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            bitsArray.Set(2, TractionType[1]);
            bitsArray.Set(3, TractionType[0]);

            bitsArray.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            bitsArray.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // The front and rear data sources are three-bit fields at 8 to 10 and 11 to 13,
            // written most significant bit first like the alert action codes.
            BitArray FrontDataSource = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            bitsArray.Set(8, FrontDataSource[2]);
            bitsArray.Set(9, FrontDataSource[1]);
            bitsArray.Set(10, FrontDataSource[0]);

            BitArray RearDataSource = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            bitsArray.Set(11, RearDataSource[2]);
            bitsArray.Set(12, RearDataSource[1]);
            bitsArray.Set(13, RearDataSource[0]);

            Byte[] aux = BitMisc.FromReverseBitArray(bitsArray);
            buffer.Add(aux);

            return buffer;
        }

        /// <summary>
        /// Unlike the flag methods, this writes numbers, not bits: two scaled Int16 values per gear
        /// ramp entry. The table is always padded to GEARRAMPTABLECAPACITY entries so the buffer
        /// length does not depend on how many gears are configured.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            GearRampItem rampItem = null;
            // Entries are written in the order Table.Keys yields them. An entry's place in the
            // buffer follows that enumeration order, not its gear number.
            foreach (Int32 gear in Ajuste.Config.GearRamps.Table.Keys)
            {
                rampItem = Ajuste.Config.GearRamps.Table[gear];

                // Atraso is scaled by 10 and Tempo by 100 before conversion.
                // Convert.ToInt16(double) rounds to the nearest integer with ties going to the
                // even value, so Atraso 0.25 becomes 2.5 and is written as 2, while Tempo 1.5
                // becomes 150. A scaled value outside the Int16 range throws OverflowException.
                buffer.Add(Convert.ToInt16(rampItem.Atraso * 10d));
                buffer.Add(Convert.ToInt16(rampItem.Tempo * 100d));
            }

            // Adds one default entry for each unused slot. For example, if the capacity were 6 and
            // 4 gears were configured, two default pairs would follow. If Count is already at or
            // above the capacity, the bound is zero or negative and no padding is added.
            for (int i = 0; i < (GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count); i++)
            {
                // A fresh GearRampItem supplies the default Atraso and Tempo values from its
                // constructor. These defaults are scaled exactly like configured entries.
                rampItem = new GearRampItem();

                buffer.Add(Convert.ToInt16(rampItem.Atraso * 10d));
                buffer.Add(Convert.ToInt16(rampItem.Tempo * 100d));
            }

            return buffer;
        }

        /// <summary>
        /// Packs the ProNitro settings into 16 positions. Only positions 0 to 3 are assigned; 4 to
        /// 15 stay zero.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitsArray = new BitArray(16, false);

            bitsArray.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // StartMode is a two-bit field at positions 1 and 2, most significant bit first, so
            // value 1 gives 0 then 1.
            BitArray StartMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            bitsArray.Set(1, StartMode[1]);
            bitsArray.Set(2, StartMode[0]);

            // The ternary and the comparison with 1 reduce to a single test: position 3 is 1 only
            // when OutputMode is Invertida, and 0 for every other mode.
            bitsArray.Set(3, (Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? 1 : 0) == 1);

            Byte[] aux = BitMisc.FromReverseBitArray(bitsArray);
            buffer.Add(aux);

            return buffer;
        }

        /// <summary>
        /// Packs the AuxOutFlags2 section into 64 positions. Every position from 0 to 63 is
        /// assigned, so this layout has no spare bit left.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitsArray = new BitArray(64, false);

            bitsArray.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType takes three positions, 1 to 3, most significant bit first. Values of 8
            // or more keep only their low three bits.
            BitArray AuxLambdaType = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            bitsArray.Set(1, AuxLambdaType[2]);
            bitsArray.Set(2, AuxLambdaType[1]);
            bitsArray.Set(3, AuxLambdaType[0]);

            bitsArray.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bitsArray.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            
            // Each two-bit enum field in this method is written most significant bit first and
            // keeps only its low two bits. For example, value 3 gives 1, 1, while value 4 gives 0,
            // 0.
            BitArray TimeBasedOutputActivationMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bitsArray.Set(6, TimeBasedOutputActivationMode[1]);
            bitsArray.Set(7, TimeBasedOutputActivationMode[0]);

            bitsArray.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bitsArray.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bitsArray.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bitsArray.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            BitArray MapOutputMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bitsArray.Set(12, MapOutputMode[1]);
            bitsArray.Set(13, MapOutputMode[0]);

            bitsArray.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bitsArray.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            bitsArray.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bitsArray.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            BitArray NitroSwitchMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bitsArray.Set(18, NitroSwitchMode[1]);
            bitsArray.Set(19, NitroSwitchMode[0]);

            bitsArray.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            bitsArray.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            bitsArray.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            bitsArray.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            bitsArray.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            bitsArray.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            bitsArray.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            bitsArray.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            bitsArray.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            bitsArray.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            // Wheelie_Stages_Mode fills positions 30 and 31, the last two of the first 32
            // positions. LambdaClosedLoopOnCutMode then starts at 32.
            BitArray Wheelie_Stages_Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bitsArray.Set(30, Wheelie_Stages_Mode[1]);
            bitsArray.Set(31, Wheelie_Stages_Mode[0]);
            
            BitArray LambdaClosedLoopOnCutMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            bitsArray.Set(32, LambdaClosedLoopOnCutMode[1]);
            bitsArray.Set(33, LambdaClosedLoopOnCutMode[0]);

            bitsArray.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            
            BitArray BurnoutSwitchMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bitsArray.Set(35, BurnoutSwitchMode[1]);
            bitsArray.Set(36, BurnoutSwitchMode[0]);

            BitArray Inj_BankA_FuelFlow_DecQtty = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            bitsArray.Set(37, Inj_BankA_FuelFlow_DecQtty[1]);
            bitsArray.Set(38, Inj_BankA_FuelFlow_DecQtty[0]);

            BitArray Inj_BankB_FuelFlow_DecQtty = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bitsArray.Set(39, Inj_BankB_FuelFlow_DecQtty[1]);
            bitsArray.Set(40, Inj_BankB_FuelFlow_DecQtty[0]);

            BitArray GearChangeOut_Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            bitsArray.Set(41, GearChangeOut_Mode[1]);
            bitsArray.Set(42, GearChangeOut_Mode[0]);

            bitsArray.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            BitArray GearChangeOut_ResetSource = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            bitsArray.Set(44, GearChangeOut_ResetSource[1]);
            bitsArray.Set(45, GearChangeOut_ResetSource[0]);

            bitsArray.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            bitsArray.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray GearChangeOut_MultiOutMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            bitsArray.Set(48, GearChangeOut_MultiOutMode[1]);
            bitsArray.Set(49, GearChangeOut_MultiOutMode[0]);

            // Position 50 is 1 only when GearChange_DurationMode is KeepActive; every other
            // duration mode writes 0.
            bitsArray.Set(50, (Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? 1 : 0) == 1);
            bitsArray.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            bitsArray.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            bitsArray.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type is the only three-bit field in this method, at positions 54 to 56.
            // Values of 8 or more are truncated to their low three bits.
            BitArray GearController_StGage_Shifter_Type = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            bitsArray.Set(54, GearController_StGage_Shifter_Type[2]);
            bitsArray.Set(55, GearController_StGage_Shifter_Type[1]);
            bitsArray.Set(56, GearController_StGage_Shifter_Type[0]);

            bitsArray.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            bitsArray.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            bitsArray.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            bitsArray.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            bitsArray.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            bitsArray.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            bitsArray.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            Byte[] aux = BitMisc.FromReverseBitArray(bitsArray);
            buffer.Add(aux);

            return buffer;
        }

        /// <summary>
        /// Sets one bit per cylinder for cylinders 1 to 16 at positions 0 to 15. The left bank,
        /// right bank and exhaust flags follow at 16 to 18, and positions 19 to 31 stay zero.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitsArray = new BitArray(32, false);

            bitsArray.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            bitsArray.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            bitsArray.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            bitsArray.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            bitsArray.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            bitsArray.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            bitsArray.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            bitsArray.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            bitsArray.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            bitsArray.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            bitsArray.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            bitsArray.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            bitsArray.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            bitsArray.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            bitsArray.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            bitsArray.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            bitsArray.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            bitsArray.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            bitsArray.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // This method does not use BitMisc.FromReverseBitArray. BitArray.CopyTo puts index 0
            // into the least significant bit of aux[0], index 8 into aux[1], and so on. With 32
            // positions, aux holds 4 bytes. Example: if only Cil1 and Cil9 are set, aux is {0x01,
            // 0x01, 0x00, 0x00}.
            Byte[] aux = new Byte[bitsArray.Count / 8];
            bitsArray.CopyTo(aux, 0);
            buffer.Add(aux);

            return buffer;
        }

        /// <summary>
        /// Packs the wastegate settings into 32 positions. Positions 16 to 19 and 29 to 31 are
        /// never assigned and stay zero.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitsArray = new BitArray(32, false);

            bitsArray.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes three positions, 1 to 3, most significant bit first: value 5 (binary 101)
            // gives 1, 0, 1.
            BitArray Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            bitsArray.Set(1, Mode[2]);
            bitsArray.Set(2, Mode[1]);
            bitsArray.Set(3, Mode[0]);

            bitsArray.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            bitsArray.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            bitsArray.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            bitsArray.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            bitsArray.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            bitsArray.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // SystemPressure, ValveType and ValveSpeed are two-bit fields at 10 to 11, 12 to 13
            // and 14 to 15. Each keeps only the low two bits of its enum value.
            BitArray SystemPressure = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            bitsArray.Set(10, SystemPressure[1]);
            bitsArray.Set(11, SystemPressure[0]);

            BitArray ValveType = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            bitsArray.Set(12, ValveType[1]);
            bitsArray.Set(13, ValveType[0]);

            BitArray ValveSpeed = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            bitsArray.Set(14, ValveSpeed[1]);
            bitsArray.Set(15, ValveSpeed[0]);

            // Control type is reduced to one bit: 1 only for PID, and 0 for every other
            // ControlTypeEnum value.
            bitsArray.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            bitsArray.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            bitsArray.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction takes six positions, 23 to 28, most significant bit first, so it
            // must stay below 64 to be written intact. Example: 37 (binary 100101) gives 1, 0, 0,
            // 1, 0, 1 at positions 23 to 28.
            BitArray WstgtControlReactionDBW = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });

            bitsArray.Set(23, WstgtControlReactionDBW[5]);
            bitsArray.Set(24, WstgtControlReactionDBW[4]);
            bitsArray.Set(25, WstgtControlReactionDBW[3]);
            bitsArray.Set(26, WstgtControlReactionDBW[2]);
            bitsArray.Set(27, WstgtControlReactionDBW[1]);
            bitsArray.Set(28, WstgtControlReactionDBW[0]);

            Byte[] aux = BitMisc.FromReverseBitArray(bitsArray);
            buffer.Add(aux);

            return buffer;
        }

        /// <summary>
        /// Packs the AuxOutFlags3 section into 64 positions. Every position from 0 to 63 is
        /// assigned, so there is no spare bit.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitsArray = new BitArray(64, false);

            bitsArray.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            bitsArray.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            bitsArray.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            bitsArray.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            
            // GearController_SensorType takes three positions, 4 to 6, most significant bit first.
            BitArray GearController_SensorType = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            bitsArray.Set(4, GearController_SensorType[2]);
            bitsArray.Set(5, GearController_SensorType[1]);
            bitsArray.Set(6, GearController_SensorType[0]);

            bitsArray.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            bitsArray.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            bitsArray.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            bitsArray.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            bitsArray.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            bitsArray.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            bitsArray.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            bitsArray.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
            
            // The two-bit fields in this method are Wheelie_CutStages_Mode, DiffCtrl_BtnMode,
            // DiffCtrl_HBridgeMode, TwoStep_CANSource, Adjust_Changer_Mode and
            // PitLimit_SwitchMode. Each is written most significant bit first and keeps only the
            // low two bits of its value.
            BitArray Wheelie_CutStages_Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            bitsArray.Set(15, Wheelie_CutStages_Mode[1]);
            bitsArray.Set(16, Wheelie_CutStages_Mode[0]);

            bitsArray.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            bitsArray.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            bitsArray.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            bitsArray.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            bitsArray.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            bitsArray.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            bitsArray.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            bitsArray.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            bitsArray.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
            
            BitArray DiffCtrl_BtnMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            bitsArray.Set(26, DiffCtrl_BtnMode[1]);
            bitsArray.Set(27, DiffCtrl_BtnMode[0]);

            BitArray DiffCtrl_HBridgeMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            bitsArray.Set(28, DiffCtrl_HBridgeMode[1]);
            bitsArray.Set(29, DiffCtrl_HBridgeMode[0]);

            bitsArray.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            bitsArray.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            bitsArray.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            bitsArray.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            bitsArray.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);
            
            BitArray TwoStep_CANSource = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            bitsArray.Set(35, TwoStep_CANSource[1]);
            bitsArray.Set(36, TwoStep_CANSource[0]);
            
            bitsArray.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            bitsArray.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            bitsArray.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            bitsArray.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            bitsArray.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            bitsArray.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            bitsArray.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            bitsArray.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            bitsArray.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);
            
            // Adjust_Changer_Mode sits at positions 46 and 47. The inversion bits for BtnA and
            // Btn1 to Btn5 follow at 48 to 53, ahead of the Adjust_Changer_En flag at 54.
            BitArray Adjust_Changer_Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            bitsArray.Set(46, Adjust_Changer_Mode[1]);
            bitsArray.Set(47, Adjust_Changer_Mode[0]);
            
            bitsArray.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            bitsArray.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            bitsArray.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            bitsArray.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            bitsArray.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            bitsArray.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            bitsArray.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            bitsArray.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            BitArray PitLimit_SwitchMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            bitsArray.Set(56, PitLimit_SwitchMode[1]);
            bitsArray.Set(57, PitLimit_SwitchMode[0]);

            bitsArray.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            bitsArray.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            bitsArray.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            bitsArray.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            bitsArray.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            bitsArray.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);
            
            Byte[] aux = BitMisc.FromReverseBitArray(bitsArray);
            buffer.Add(aux);

            return buffer;
        }

        /// <summary>
        /// Builds a 64-position array but assigns only positions 0 to 9. The other 54 stay zero,
        /// yet they are still converted, so the output is as wide as the other 64-bit sections.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitsArray = new BitArray(64, false);
            
            // Inj_Lambda_FastProt_Mode takes positions 0 and 1, most significant bit first. Value
            // 2 gives 1 then 0, and values above 3 lose their upper bits.
            BitArray Inj_Lambda_FastProt_Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            bitsArray.Set(0, Inj_Lambda_FastProt_Mode[1]);
            bitsArray.Set(1, Inj_Lambda_FastProt_Mode[0]);

            bitsArray.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            bitsArray.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            bitsArray.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            bitsArray.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            bitsArray.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            bitsArray.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            bitsArray.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            bitsArray.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);

            Byte[] aux = BitMisc.FromReverseBitArray(bitsArray);
            buffer.Add(aux);

            return buffer;
        }

        #endregion
    }
}
