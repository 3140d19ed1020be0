/*
 * Packs configuration values from Ajuste.Config and Ajuste.Interface into ByteArray buffers, one
 * method per block, for the write path of Converter_137. Boolean settings go to fixed positions in
 * a BitArray that starts all false. Multi-bit enum settings are split with the most significant
 * bit at the lowest flag index. Most flag methods turn the BitArray into bytes with
 * BitMisc.FromReverseBitArray; InjLambdaSensorsFlags_GetBuffer uses BitArray.CopyTo instead. The
 * sensor and interface methods append fields in a fixed order, call the smaller helpers (ChConfig,
 * LineaTable, InterfaceFlags) at set places in that sequence, and let conversion failures reach
 * the caller.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_137 : FTManager_Bll.Converters.FTAdjust.IConverter
    {
        #region WriteGetBuffers

        #region Alertas

        /// <summary>
        /// Packs thirteen alert action settings, each three bits wide, into one flag block. Each
        /// value becomes a 32-bit BitArray whose index 0 is its least significant bit, and only
        /// bits 2, 1 and 0 are copied, in that order.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // AlertActionsFlagsType.SIZE_BITS must be at least 41, because the highest index set
            // below is 40; a smaller size makes Set throw ArgumentOutOfRangeException.
            BitArray flags = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            //0-29 bits
            BitArray excessRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // Example: an ExcessRPM value of 5 (binary 101) sets flags 0, 1 and 2 to true, false
            // and true. A value of 9 (binary 1001) gives the same result as 1, because bit 3 and
            // higher are dropped.
            flags.Set(0, excessRPM[2]);
            flags.Set(1, excessRPM[1]);
            flags.Set(2, excessRPM[0]);

            BitArray injectionOpen = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            flags.Set(3, injectionOpen[2]);
            flags.Set(4, injectionOpen[1]);
            flags.Set(5, injectionOpen[0]);

            BitArray minOilPressRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            flags.Set(6, minOilPressRPM[2]);
            flags.Set(7, minOilPressRPM[1]);
            flags.Set(8, minOilPressRPM[0]);

            BitArray excessMAP = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            flags.Set(9, excessMAP[2]);
            flags.Set(10, excessMAP[1]);
            flags.Set(11, excessMAP[0]);

            BitArray highOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            flags.Set(12, highOilPress[2]);
            flags.Set(13, highOilPress[1]);
            flags.Set(14, highOilPress[0]);

            BitArray lowOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            flags.Set(15, lowOilPress[2]);
            flags.Set(16, lowOilPress[1]);
            flags.Set(17, lowOilPress[0]);

            BitArray lowFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            flags.Set(18, lowFuelPress[2]);
            flags.Set(19, lowFuelPress[1]);
            flags.Set(20, lowFuelPress[0]);

            BitArray highEngineTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            flags.Set(21, highEngineTemp[2]);
            flags.Set(22, highEngineTemp[1]);
            flags.Set(23, highEngineTemp[0]);

            BitArray diferentialFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            flags.Set(24, diferentialFuelPress[2]);
            flags.Set(25, diferentialFuelPress[1]);
            flags.Set(26, diferentialFuelPress[0]);

            BitArray injectorsFail = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            flags.Set(27, injectorsFail[2]);
            flags.Set(28, injectorsFail[1]);
            flags.Set(29, injectorsFail[0]);

            //30-31 bits vagos

            //32-40 bits
            BitArray eGT_HI = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // Flags 30 and 31 are never set, so they stay false, and the second group starts at
            // index 32.
            flags.Set(32, eGT_HI[2]);
            flags.Set(33, eGT_HI[1]);
            flags.Set(34, eGT_HI[0]);

            BitArray eGT_LO = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            flags.Set(35, eGT_LO[2]);
            flags.Set(36, eGT_LO[1]);
            flags.Set(37, eGT_LO[0]);

            BitArray mF_Limit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            flags.Set(38, mF_Limit[2]);
            flags.Set(39, mF_Limit[1]);
            flags.Set(40, mF_Limit[0]);

            // Every flag from index 41 up to SIZE_BITS keeps its initial false value before the
            // conversion to bytes.
            byte[] value = BitMisc.FromReverseBitArray(flags);
            buffer.Add(value);

            return buffer;
        }

        #endregion Alertas

        #region Flags

        /// <summary>
        /// Builds a 16-bit wheel flag block in which only indices 0 to 7 are set and 8 to 15 stay
        /// false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //0-3 bits
            BitArray flags = new BitArray(16, false);
            // Each tire flag is true only for Slick, so every other tire type is written as 0.
            flags.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            flags.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType takes two bits, most significant first. Example: a value of 2 (binary
            // 10) sets flag 2 true and flag 3 false.
            BitArray tractionType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            flags.Set(2, tractionType[1]);
            flags.Set(3, tractionType[0]);

            //4-7 bits
            flags.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            flags.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            // Each data-source flag is true only for CAN, so every other speed source is written
            // as 0.
            flags.Set(6, Ajuste.Config.WheelFlags.FrontDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);
            flags.Set(7, Ajuste.Config.WheelFlags.RearDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);

            buffer.Add(BitMisc.FromReverseBitArray(flags));
            return buffer;
        }

        /// <summary>
        /// Writes the gear ramp table as pairs of Int16 values, Atraso then Tempo, and then pads
        /// the table to GearRampTable.GEARRAMPTABLECAPACITY entries.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            GearRampItem gearRamp = null;
            // Entries are written in whatever order Table.Keys enumerates them. The key itself is
            // never written, so only the position of a pair in the buffer identifies it.
            foreach (int keyMark in Ajuste.Config.GearRamps.Table.Keys)
            {
                gearRamp = Ajuste.Config.GearRamps.Table[keyMark];

                // Atraso is scaled by 10 and Tempo by 100. Convert.ToInt16(double) rounds halves
                // to even and throws OverflowException outside the Int16 range. Example: an Atraso
                // of 1.25 becomes 12.5 and is written as 12, and a Tempo of 0.5 is written as 50.
                buffer.Add(Convert.ToInt16(gearRamp.Atraso * 10d));
                buffer.Add(Convert.ToInt16(gearRamp.Tempo * 100d));
            }
            // Pads with default GearRampItem pairs, written the same way, until the capacity is
            // reached. If Count is equal to or greater than the capacity, no padding is added and
            // the buffer holds every real entry.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                gearRamp = new GearRampItem();

                buffer.Add(Convert.ToInt16(gearRamp.Atraso * 10d));
                buffer.Add(Convert.ToInt16(gearRamp.Tempo * 100d));
            }

            return buffer;
        }

        /// <summary>
        /// Builds a 16-bit ProNitro flag block that uses indices 0 to 3 and leaves the rest false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //0-3 bits
            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            BitArray startMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            flags.Set(1, startMode[1]);
            flags.Set(2, startMode[0]);

            // The output flag is true only for Invertida; every other output mode is written as 0.
            bool outputMode = Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida;
            flags.Set(3, outputMode);

            buffer.Add(BitMisc.FromReverseBitArray(flags));
            return buffer;
        }

        /// <summary>
        /// Fills all 64 positions of the second auxiliary output flag block, grouped by feature.
        /// Each multi-bit mode field is written most significant bit first, the same way as in the
        /// alert flags.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //0-63 bits
            BitArray flags = new BitArray(64, false);

            flags.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType takes three bits at indices 1 to 3. Example: a value of 3 (binary 011)
            // sets them to false, true and true.
            BitArray auxLambdaType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            flags.Set(1, auxLambdaType[2]);
            flags.Set(2, auxLambdaType[1]);
            flags.Set(3, auxLambdaType[0]);

            flags.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            flags.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            BitArray timeBasedOutputActivationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            flags.Set(6, timeBasedOutputActivationMode[1]);
            flags.Set(7, timeBasedOutputActivationMode[0]);

            flags.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            flags.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            flags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            flags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            BitArray mapOutputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            flags.Set(12, mapOutputMode[1]);
            flags.Set(13, mapOutputMode[0]);

            flags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            flags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);

            flags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            flags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            BitArray nitroSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            flags.Set(18, nitroSwitchMode[1]);
            flags.Set(19, nitroSwitchMode[0]);

            flags.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);

            flags.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            //Wheelies
            flags.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            flags.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            flags.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            flags.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            flags.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            flags.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            flags.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            flags.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            // The wheelie stage mode fills indices 30 and 31, the last two bits of the lower
            // 32-bit half.
            BitArray wheelieStagesMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            flags.Set(30, wheelieStagesMode[1]);
            flags.Set(31, wheelieStagesMode[0]);

            //Sonda Lambda
            BitArray lambdaClosedLoopOnCutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            flags.Set(32, lambdaClosedLoopOnCutMode[1]);
            flags.Set(33, lambdaClosedLoopOnCutMode[0]);
            flags.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            //Transbreak v2
            BitArray burnoutSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            flags.Set(35, burnoutSwitchMode[1]);
            flags.Set(36, burnoutSwitchMode[0]);

            //Injection Quantity Reduction
            BitArray injectionBankADecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            flags.Set(37, injectionBankADecQtty[1]);
            flags.Set(38, injectionBankADecQtty[0]);

            BitArray injectionBankBDecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            flags.Set(39, injectionBankBDecQtty[1]);
            flags.Set(40, injectionBankBDecQtty[0]);

            //Gear Change Output
            BitArray gearChangeOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            flags.Set(41, gearChangeOutMode[1]);
            flags.Set(42, gearChangeOutMode[0]);
            flags.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            BitArray gearChangeOutResetSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            flags.Set(44, gearChangeOutResetSource[1]);
            flags.Set(45, gearChangeOutResetSource[0]);
            flags.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            flags.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray gearChangeOutMultiOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            flags.Set(48, gearChangeOutMultiOutMode[1]);
            flags.Set(49, gearChangeOutMultiOutMode[0]);

            // This single flag is true only for KeepActive, so every other duration mode is
            // written as 0.
            bool gearChangeOutDurationMode = Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive;
            flags.Set(50, gearChangeOutDurationMode);
            flags.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            //Gear Ctrl
            flags.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            flags.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type takes three bits, so only values 0 to 7 can be told apart; higher
            // bits are dropped.
            BitArray gearControllerShifterType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            flags.Set(54, gearControllerShifterType[2]);
            flags.Set(55, gearControllerShifterType[1]);
            flags.Set(56, gearControllerShifterType[0]);

            flags.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);

            //Button & Switch
            flags.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            flags.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            flags.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);

            //LaunchControl
            flags.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);

            //Transbreak v3
            flags.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            flags.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // With all 64 indices used, any new setting in this block needs a different block or a
            // larger BitArray, which would change the buffer length.
            buffer.Add(BitMisc.FromReverseBitArray(flags));
            return buffer;
        }

        /// <summary>
        /// Packs the lambda sensor selections into a 32-bit block: sixteen cylinders at indices 0
        /// to 15, the two banks at 16 and 17, and the exhaust at 18.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(32, false);

            // Individual Cylinders 0-15
            flags.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            flags.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            flags.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            flags.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            flags.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            flags.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            flags.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            flags.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            flags.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            flags.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            flags.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            flags.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            flags.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            flags.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            flags.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            flags.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);

            // Left & Right banks, 16-17
            flags.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            flags.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);

            // Exhaust
            flags.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Unlike the other flag methods, this one converts through BitArray.CopyTo, which
            // gives 32 / 8 = 4 bytes with flag 0 as the least significant bit of byte 0. Example:
            // only Cil1 and Cil9 set gives bytes 0x01, 0x01, 0x00, 0x00. Indices 19 to 31 stay 0.
            byte[] value = new byte[flags.Count / 8];
            flags.CopyTo(value, 0);

            buffer.Add(value);
            return buffer;
        }

        #endregion Flags

        #region OutSensor

        /// <summary>
        /// Builds the wastegate flag block, which uses indices 0 to 22 of 32 bits.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //0-22 bits
            BitArray flags = new BitArray(32, false);
            flags.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes three bits. SystemPressure, ValveType and ValveSpeed below take two each,
            // all most significant bit first.
            BitArray mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            flags.Set(1, mode[2]);
            flags.Set(2, mode[1]);
            flags.Set(3, mode[0]);

            flags.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            flags.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            flags.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            flags.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            flags.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            flags.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            BitArray systemPressure = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            flags.Set(10, systemPressure[1]);
            flags.Set(11, systemPressure[0]);

            BitArray type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            flags.Set(12, type[1]);
            flags.Set(13, type[0]);

            BitArray speed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            flags.Set(14, speed[1]);
            flags.Set(15, speed[0]);

            // ControlReaction is the only four-bit field here. Example: a value of 10 (binary
            // 1010) sets flags 16 to 19 to true, false, true and false.
            BitArray reaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            flags.Set(16, reaction[3]);
            flags.Set(17, reaction[2]);
            flags.Set(18, reaction[1]);
            flags.Set(19, reaction[0]);

            // True only for the PID control type; every other control type is written as 0.
            flags.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);

            flags.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            flags.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            byte[] value = BitMisc.FromReverseBitArray(flags);
            buffer.Add(value);
            return buffer;
        }

        /// <summary>
        /// Builds the third auxiliary output flag block. Only indices 0 to 6 of its 64 bits are
        /// set, and the rest are written as zero.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //0-6 bits
            BitArray flags = new BitArray(64, false);

            //Transbreak v3
            flags.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);

            //Transbreak v2
            flags.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            flags.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);

            //Gear Ctrl
            flags.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            BitArray gearControllerSensorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            flags.Set(4, gearControllerSensorType[2]);
            flags.Set(5, gearControllerSensorType[1]);
            flags.Set(6, gearControllerSensorType[0]);

            buffer.Add(BitMisc.FromReverseBitArray(flags));
            return buffer;
        }

        /// <summary>
        /// Writes an output sensor as its function and mode, each converted to UInt16, followed by
        /// PWMTimeBase as it is.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray buffer = new ByteArray();

            try
            {
                // Convert.ToUInt16 throws OverflowException for an enum value that is negative or
                // above 65535. The catch block rethrows, so any such failure reaches the caller.
                buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
                buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
                buffer.Add(outSensor.PWMTimeBase);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        #endregion OutSensor

        #region InSensor

        /// <summary>
        /// Serializes an input sensor as a fixed sequence of fields. The channel flags and the
        /// linearization table are built by the helpers below and placed in the middle of the
        /// sequence.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray buffer = new ByteArray();

            try
            {
                // This changes the caller's InSensor object as well as the buffer: a size of 0 is
                // stored as 1 before anything is written, so the value written later is never 0.
                if (inSensor.LineaTableSize == 0)
                    inSensor.LineaTableSize = 1;

                buffer.Add(Convert.ToUInt16(inSensor.SensorType));
                buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
                // Numeric fields pass through Convert. A value outside the target type's range
                // throws OverflowException, and the catch block rethrows it to the caller.
                buffer.Add(Convert.ToInt16(inSensor.OffSet));
                // The channel config flags come right after OffSet and before Maximum, so the
                // helpers must be called in this order to keep the layout.
                buffer.Add(ChConfig_GetBuffer(inSensor));
                buffer.Add(Convert.ToInt16(inSensor.Maximum));
                buffer.Add(Convert.ToInt16(inSensor.Minimum));
                // The whole padded table comes first and its logical size after it, so the reader
                // learns how many of the IN_SENSOR_SIZE slots are in use.
                buffer.Add(LineaTable_GetBuffer(inSensor));
                buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));

                // These two fields take one byte each, so values above 255 or below 0 throw.
                buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
                buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
                buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
                buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
                buffer.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
                buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
                // The text fields are written at fixed widths of 3, 21 and 8 bytes, so the record
                // length does not depend on the length of the strings.
                buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
                buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
                buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
                buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
                buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
                // Dividing by 1/100 scales the filter Q by 100 before rounding. Example: a Q of
                // 0.707 becomes about 70.7 and is written as 71.
                buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / ((double)1 / 100)));
                buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
                buffer.Add(inSensor.Vago_01);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        /// <summary>
        /// Packs the channel configuration into 16 flag bits, of which indices 0 to 10 are used.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();

            //0-10 bits
            BitArray flags = new BitArray(16, false);

            // Here the BitArray is built from a single byte, so it has 8 bits. Convert.ToByte
            // throws for values above 255 or below 0, and only the lowest two bits are copied.
            BitArray chMode = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            flags.Set(0, chMode[1]);
            flags.Set(1, chMode[0]);

            flags.Set(2, inSensor.ChConfig.LineaTableEnabled);

            BitArray chOffSet = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            flags.Set(3, chOffSet[1]);
            flags.Set(4, chOffSet[0]);

            flags.Set(5, inSensor.ChConfig.MaxMinEnabled);
            flags.Set(6, inSensor.ChConfig.PercentMode);
            flags.Set(7, inSensor.ChConfig.PuSel);

            flags.Set(8, inSensor.ChConfig.DigitalInverted);
            flags.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            flags.Set(10, inSensor.ChConfig.Calibrated);

            byte[] value = BitMisc.FromReverseBitArray(flags);
            buffer.Add(value);
            return buffer;
        }

        /// <summary>
        /// Writes the linearization table as two arrays of equal length: the UInt16 tensions first,
        /// then the Int16 engineering values.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();

            // Both projections walk Tabela in the same order, so the tension and the value at the
            // same index belong to the same point.
            ushort[] tension = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();

            short[] eng = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize makes both arrays exactly IN_SENSOR_SIZE long. Shorter tables are
            // filled with zeros and longer ones are cut, so the block length never changes.
            Array.Resize(ref tension, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref eng, InSensorLineaTable.IN_SENSOR_SIZE);

            // The layout is not interleaved: all the tensions come first, and after them all the
            // values.
            buffer.Add(tension);

            buffer.Add(eng);

            return buffer;
        }

        #endregion InSensor

        #region Interface

        /// <summary>
        /// Serializes the interface settings: the flag block first, then the Int16 settings, then
        /// one entry per dash item, then the demo time and the fuel flow unit.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                // The flag block must come first, because InterfaceFlags_GetBuffer writes it ahead
                // of the volume and backlight values.
                buffer.Add(InterfaceFlags_GetBuffer());

                buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));

                buffer.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

                // One entry is written for each element of DashItems, so the length of the buffer
                // follows the length of that array.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
                }

                buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));

                // The fuel flow unit takes a fixed width of 4 bytes.
                buffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        /// <summary>
        /// Builds the 32-bit interface flag block. BuzzerMode uses indices 0 and 1, booleans use 4
        /// to 8, BackLightMode uses 9 to 11, and the day/night inversion uses 12.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(32, false);

            //Bit 0 - Modo
            BitArray buzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            // Indices 2 and 3 are never set, so they are always written as 0 between the buzzer
            // mode and WizardExec.
            flags.Set(0, buzzerMode[1]);
            flags.Set(1, buzzerMode[0]);

            flags.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            flags.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            flags.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            flags.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            flags.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            //Bit 9 - Modo
            BitArray backLightMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            // BackLightMode takes three bits, most significant first. Example: a value of 4
            // (binary 100) sets flag 9 true and flags 10 and 11 false.
            flags.Set(9, backLightMode[2]);
            flags.Set(10, backLightMode[1]);
            flags.Set(11, backLightMode[0]);

            flags.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);

            buffer.Add(BitMisc.FromReverseBitArray(flags));
            return buffer;
        }

        #endregion Interface

        #endregion WriteGetBuffers
    }
}
