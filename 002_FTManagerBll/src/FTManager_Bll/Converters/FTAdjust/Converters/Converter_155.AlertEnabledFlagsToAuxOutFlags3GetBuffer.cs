using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_155 : IConverter
    {

        /// <summary>
        /// Alert enables take one bit each, in a fixed order from ExcessRPM at bit 0 to
        /// FlexFuelSensor at bit 14. The rest of SIZE_BITS stays false, and both the order and the
        /// positions are part of the buffer layout.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray alertFlags = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            alertFlags.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            alertFlags.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            alertFlags.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            alertFlags.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            alertFlags.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            alertFlags.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            alertFlags.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            alertFlags.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            alertFlags.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            alertFlags.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            alertFlags.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            alertFlags.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            alertFlags.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            alertFlags.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            alertFlags.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);

            // The buffer is built by BitMisc.FromReverseBitArray, as it is for the other flag
            // groups in this file, so every bit index here follows that helper's ordering.
            byte[] T0018AlertEnabledFlags = BitMisc.FromReverseBitArray(alertFlags);
            buff.Add(T0018AlertEnabledFlags);

            return buff;
        }

        /// <summary>
        /// Each alert's action is a 3-bit field, placed in the same alert order as the enable flags
        /// so that both buffers index the same alert.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray alertsActionsFlags = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            // Each action code takes 3 bits, most significant first: BitArray(int[]) puts the
            // value's bit 0 at index 0, so a[2] lands at the lower flag index. For example, action
            // 5 (binary 101) sets flags 0 and 2 and clears flag 1. Only the low 3 bits are kept,
            // so a value above 7 loses its high bits without any error.
            BitArray a = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });

            alertsActionsFlags.Set(0, a[2]);
            alertsActionsFlags.Set(1, a[1]);
            alertsActionsFlags.Set(2, a[0]);

            BitArray b = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });

            alertsActionsFlags.Set(3, b[2]);
            alertsActionsFlags.Set(4, b[1]);
            alertsActionsFlags.Set(5, b[0]);

            BitArray c = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });

            alertsActionsFlags.Set(6, c[2]);
            alertsActionsFlags.Set(7, c[1]);
            alertsActionsFlags.Set(8, c[0]);

            BitArray d = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });

            alertsActionsFlags.Set(9, d[2]);
            alertsActionsFlags.Set(10, d[1]);
            alertsActionsFlags.Set(11, d[0]);

            BitArray e = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });

            alertsActionsFlags.Set(12, e[2]);
            alertsActionsFlags.Set(13, e[1]);
            alertsActionsFlags.Set(14, e[0]);

            BitArray f = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });

            alertsActionsFlags.Set(15, f[2]);
            alertsActionsFlags.Set(16, f[1]);
            alertsActionsFlags.Set(17, f[0]);

            BitArray g = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });

            alertsActionsFlags.Set(18, g[2]);
            alertsActionsFlags.Set(19, g[1]);
            alertsActionsFlags.Set(20, g[0]);

            BitArray h = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });

            alertsActionsFlags.Set(21, h[2]);
            alertsActionsFlags.Set(22, h[1]);
            alertsActionsFlags.Set(23, h[0]);

            BitArray i = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });

            alertsActionsFlags.Set(24, i[2]);
            alertsActionsFlags.Set(25, i[1]);
            alertsActionsFlags.Set(26, i[0]);

            BitArray j = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });

            alertsActionsFlags.Set(27, j[2]);
            alertsActionsFlags.Set(28, j[1]);
            alertsActionsFlags.Set(29, j[0]);

            // Flag indices 30 and 31 are skipped, so EGT_HI starts at bit 32 and not at 30. They
            // stay false, and shifting these groups down would move every later action to a
            // different position.
            BitArray k = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });

            alertsActionsFlags.Set(32, k[2]);
            alertsActionsFlags.Set(33, k[1]);
            alertsActionsFlags.Set(34, k[0]);

            BitArray l = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });

            alertsActionsFlags.Set(35, l[2]);
            alertsActionsFlags.Set(36, l[1]);
            alertsActionsFlags.Set(37, l[0]);

            BitArray m = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });

            alertsActionsFlags.Set(38, m[2]);
            alertsActionsFlags.Set(39, m[1]);
            alertsActionsFlags.Set(40, m[0]);

            BitArray n = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });

            alertsActionsFlags.Set(41, n[2]);
            alertsActionsFlags.Set(42, n[1]);
            alertsActionsFlags.Set(43, n[0]);

            BitArray o = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });

            alertsActionsFlags.Set(44, o[2]);
            alertsActionsFlags.Set(45, o[1]);
            alertsActionsFlags.Set(46, o[0]);

            byte[] T0019AlertActionsFlags = BitMisc.FromReverseBitArray(alertsActionsFlags);
            buff.Add(T0019AlertActionsFlags);

            return buff;
        }

        /// <summary>
        /// The wheel flags fill 16 bits. Bits 6, 7, 14 and 15 are never set and stay false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray wheelflags = new BitArray(16, false);

            wheelflags.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            wheelflags.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType is written as a 2-bit field, high bit first. Only bits 0 and 1 of the
            // value are kept.
            BitArray c = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });

            wheelflags.Set(2, c[1]);
            wheelflags.Set(3, c[0]);

            wheelflags.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);

            wheelflags.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // Each data source is a 3-bit field, high bit first, starting at bit 8. Bits 6 and 7
            // are left clear before it.
            BitArray f = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });

            wheelflags.Set(8, f[2]);
            wheelflags.Set(9, f[1]);
            wheelflags.Set(10, f[0]);

            BitArray g = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });

            wheelflags.Set(11, g[2]);
            wheelflags.Set(12, g[1]);
            wheelflags.Set(13, g[0]);

            byte[] T018FWheelFlags = BitMisc.FromReverseBitArray(wheelflags);
            buff.Add(T018FWheelFlags);

            return buff;
        }

        /// <summary>
        /// Each ramp is written as two Int16 values: Atraso scaled by 10 and Tempo scaled by 100.
        /// For example, Atraso 1.5 gives 15 and Tempo 0.25 gives 25. Convert.ToInt16 rounds a
        /// fractional result to the nearest value and throws OverflowException above 32767.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            GearRampItem gearRampItem = null;
            // Entries are written in the dictionary's enumeration order. The keys are used only to
            // look up each entry, not to place it.
            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                gearRampItem = Ajuste.Config.GearRamps.Table[key];
                buff.Add(Convert.ToInt16(gearRampItem.Atraso * 10));
                buff.Add(Convert.ToInt16(gearRampItem.Tempo * 100));
            }

            // Padding with default items keeps the buffer at GEARRAMPTABLECAPACITY entries, so its
            // length does not depend on how many ramps are configured. If Count is greater than
            // the capacity, the loop does not run and the buffer grows longer.
            for (int i = 0; i < (GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count); i++)
            {
                gearRampItem = new GearRampItem();
                buff.Add(Convert.ToInt16(gearRampItem.Atraso * 10));
                buff.Add(Convert.ToInt16(gearRampItem.Tempo * 100));
            }

            return buff;
        }

        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // StartMode is a 2-bit field at bits 1 and 2, high bit first.
            BitArray a = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });

            flags.Set(1, a[1]);
            flags.Set(2, a[0]);
            // Bit 3 is true only for Invertida. Every other output mode writes false.
            flags.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false);

            byte[] T0023ProNitroFlags = BitMisc.FromReverseBitArray(flags);
            buff.Add(T0023ProNitroFlags);

            return buff;
        }

        /// <summary>
        /// All 64 bits are used. Multi-bit enums sit between the boolean flags, each one high bit
        /// first.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(64, false);

            flags.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType takes 3 bits at positions 1 to 3. Only the low 3 bits of its value are
            // kept.
            BitArray a = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });

            flags.Set(1, a[2]);
            flags.Set(2, a[1]);
            flags.Set(3, a[0]);

            flags.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            flags.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            BitArray b = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });

            flags.Set(6, b[1]);
            flags.Set(7, b[0]);

            flags.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            flags.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            flags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            flags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            BitArray c = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });

            flags.Set(12, c[1]);
            flags.Set(13, c[0]);

            flags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            flags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            flags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            flags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            BitArray d = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });

            flags.Set(18, d[1]);
            flags.Set(19, d[0]);

            flags.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            flags.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            flags.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            flags.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            flags.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            flags.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            flags.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            flags.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            flags.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            flags.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            BitArray e = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });

            flags.Set(30, e[1]);
            flags.Set(31, e[0]);

            BitArray f = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });

            flags.Set(32, f[1]);
            flags.Set(33, f[0]);

            flags.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            BitArray g = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });

            flags.Set(35, g[1]);
            flags.Set(36, g[0]);

            BitArray h = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });

            flags.Set(37, h[1]);
            flags.Set(38, h[0]);

            BitArray i = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });

            flags.Set(39, i[1]);
            flags.Set(40, i[0]);

            BitArray j = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });

            flags.Set(41, j[1]);
            flags.Set(42, j[0]);

            flags.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            BitArray k = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });

            flags.Set(44, k[1]);
            flags.Set(45, k[0]);
            flags.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            flags.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray l = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });

            flags.Set(48, l[1]);
            flags.Set(49, l[0]);
            // Bit 50 is true only for KeepActive. Every other duration mode writes false.
            flags.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? true : false);
            flags.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            flags.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            flags.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type is a 3-bit field at positions 54 to 56, high bit first.
            BitArray m = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });

            flags.Set(54, m[2]);
            flags.Set(55, m[1]);
            flags.Set(56, m[0]);
            flags.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            flags.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            flags.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            flags.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            flags.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            flags.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            flags.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            byte[] T002aAuxOutFlags2 = BitMisc.FromReverseBitArray(flags);
            buff.Add(T002aAuxOutFlags2);

            return buff;
        }

        /// <summary>
        /// The lambda sensor map uses bits 0 to 15 for cylinders 1 to 16, then bit 16 for the left
        /// bank, bit 17 for the right bank and bit 18 for the exhaust. Bits 19 to 31 stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(32, false);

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
            flags.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            flags.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            flags.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Unlike the other groups, this one uses BitArray.CopyTo, which packs index 0 into the
            // least significant bit of byte 0. The result is 4 bytes, because 32 bits divided by 8
            // is 4.
            byte[] T002bInjLambdaSensorsFlags = new byte[flags.Count / 8];
            flags.CopyTo(T002bInjLambdaSensorsFlags, 0);
            buff.Add(T002bInjLambdaSensorsFlags);

            return buff;
        }

        /// <summary>
        /// Bits 16 to 19 and 29 to 31 are never set and stay false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(32, false);

            flags.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes 3 bits at positions 1 to 3, high bit first.
            BitArray a = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });

            flags.Set(1, a[2]);
            flags.Set(2, a[1]);
            flags.Set(3, a[0]);

            flags.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            flags.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            flags.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            flags.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            flags.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            flags.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // SystemPressure, ValveType and ValveSpeed are each 2-bit fields, high bit first, in
            // consecutive positions from bit 10 to bit 15.
            BitArray b = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });

            flags.Set(10, b[1]);
            flags.Set(11, b[0]);

            BitArray c = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });

            flags.Set(12, c[1]);
            flags.Set(13, c[0]);

            BitArray d = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });

            flags.Set(14, d[1]);
            flags.Set(15, d[0]);

            // Bit 20 is true only for PID control.
            flags.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            flags.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            flags.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction takes 6 bits, stored high bit first in positions 23 to 28, so values
            // from 0 to 63 fit. For example, 10 (binary 001010) sets bits 25 and 27. Any higher
            // bits of the value are dropped.
            BitArray e = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });

            flags.Set(23, e[5]);
            flags.Set(24, e[4]);
            flags.Set(25, e[3]);
            flags.Set(26, e[2]);
            flags.Set(27, e[1]);
            flags.Set(28, e[0]);

            byte[] T002cWstgtFlags = BitMisc.FromReverseBitArray(flags);
            buff.Add(T002cWstgtFlags);

            return buff;
        }

        /// <summary>
        /// All 64 bits are used. Multi-bit enum fields are stored high bit first, as in the other
        /// groups.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(64, false);

            flags.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            flags.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            flags.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            flags.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // GearController_SensorType takes 3 bits at positions 4 to 6.
            BitArray a = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });

            flags.Set(4, a[2]);
            flags.Set(5, a[1]);
            flags.Set(6, a[0]);

            flags.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            flags.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            flags.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            flags.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            flags.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            flags.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            flags.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            flags.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // Wheelie_CutStages_Mode is a 2-bit field, so it crosses from bit 15 into bit 16.
            BitArray b = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });

            flags.Set(15, b[1]);
            flags.Set(16, b[0]);

            flags.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            flags.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            flags.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            flags.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            flags.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            flags.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            flags.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            flags.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            flags.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            BitArray c = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });

            flags.Set(26, c[1]);
            flags.Set(27, c[0]);

            BitArray d = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });

            flags.Set(28, d[1]);
            flags.Set(29, d[0]);

            flags.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            flags.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            flags.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            flags.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            flags.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            BitArray e = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });

            flags.Set(35, e[1]);
            flags.Set(36, e[0]);
            flags.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            flags.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            flags.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            flags.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            flags.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            flags.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            flags.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            flags.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            flags.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            BitArray f = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });

            flags.Set(46, f[1]);
            flags.Set(47, f[0]);
            flags.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            flags.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            flags.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            flags.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            flags.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            flags.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            flags.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            flags.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            BitArray g = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });

            flags.Set(56, g[1]);
            flags.Set(57, g[0]);
            flags.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            flags.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            flags.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            flags.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            flags.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            flags.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            byte[] T002eFlags = BitMisc.FromReverseBitArray(flags);
            buff.Add(T002eFlags);

            return buff;
        }
    }
}
