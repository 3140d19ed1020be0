/*
 * Serializes the settings held in Ajuste.Config into byte buffers for Converter_140. Most methods
 * create a fresh ByteArray, pack boolean options and enum values into a zero-filled BitArray at
 * fixed positions, and then add the bytes that BitMisc.FromReverseBitArray produces. The lambda
 * sensor flags are the exception: they are packed with BitArray.CopyTo instead. Gear ramps and
 * input channels are written as scaled integers and text fields. InSensorGetBuffer is the only
 * method that writes to the object it reads, and it builds one record per input channel by calling
 * ChConfig_GetBuffer and LineaTable_GetBuffer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Gear;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_140 : IConverter
    {
        #region [IBuffer]

        /// <summary>
        /// Packs one enable bit per alert into a single bit field. The bit order here must match
        /// AlertActionsFlags_GetBuffer, which stores the action for the same alert in the same
        /// sequence.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
         
            ByteArray b = new ByteArray();

            // The array length comes from AlertEnabledFlagsType.SIZE_BITS. Any position above 12
            // stays false, and Set throws ArgumentOutOfRangeException if SIZE_BITS is below 13.
            BitArray ABit = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            ABit.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            ABit.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            ABit.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            ABit.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            ABit.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            ABit.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            ABit.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            ABit.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            ABit.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            ABit.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            ABit.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            ABit.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            ABit.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            
            // The bit array becomes bytes through BitMisc.FromReverseBitArray, which every other
            // flag block here also uses. InjLambdaSensorsFlags_GetBuffer is the exception.
            byte[] A = FTManager_Bll.Util.BitMisc.FromReverseBitArray(ABit);
            b.Add(A);
            
            return b;
        }

        /// <summary>
        /// Packs a 3-bit action code for each alert, in the same alert order as
        /// AlertEnabledFlags_GetBuffer. Each code takes three consecutive positions, with the most
        /// significant bit first.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();

            // Writes go up to position 40, so SIZE_BITS must be at least 41 or Set throws.
            // Positions 30 and 31 are never set and keep the false value given here.
            BitArray ABit = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            // BitArray(int[]) exposes the integer LSB-first, so b0[0] is bit 0 of the action
            // value. Only bits 0 to 2 are read, and anything higher is dropped. Convert.ToInt16
            // throws OverflowException if the underlying value is outside the Int16 range.
            BitArray b0 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // Writing b0[2], b0[1], b0[0] into positions 0, 1, 2 reverses the order. A value of 5
            // (binary 101) lands as 1,0,1, and a value of 3 lands as 0,1,1.
            ABit.Set(0, b0[2]);
            ABit.Set(1, b0[1]);
            ABit.Set(2, b0[0]);

            BitArray b1 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            ABit.Set(3, b1[2]);
            ABit.Set(4, b1[1]);
            ABit.Set(5, b1[0]);

            BitArray b2 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            ABit.Set(6, b2[2]);
            ABit.Set(7, b2[1]);
            ABit.Set(8, b2[0]);

            BitArray b3 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            ABit.Set(9, b3[2]);
            ABit.Set(10, b3[1]);
            ABit.Set(11, b3[0]);

            BitArray b4 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            ABit.Set(12, b4[2]);
            ABit.Set(13, b4[1]);
            ABit.Set(14, b4[0]);

            BitArray b5 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            ABit.Set(15, b5[2]);
            ABit.Set(16, b5[1]);
            ABit.Set(17, b5[0]);

            BitArray b6 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            ABit.Set(18, b6[2]);
            ABit.Set(19, b6[1]);
            ABit.Set(20, b6[0]);

            BitArray b7 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            ABit.Set(21, b7[2]);
            ABit.Set(22, b7[1]);
            ABit.Set(23, b7[0]);

            BitArray b8 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            ABit.Set(24, b8[2]);
            ABit.Set(25, b8[1]);
            ABit.Set(26, b8[0]);

            BitArray b9 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            ABit.Set(27, b9[2]);
            ABit.Set(28, b9[1]);
            ABit.Set(29, b9[0]);

            // After InjectorsFail ends at position 29, the codes resume at position 32. The ten
            // codes before it fill 0–29, and EGT_HI, EGT_LO and MF_Limit fill 32–40.
            BitArray b10 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            ABit.Set(32, b10[2]);
            ABit.Set(33, b10[1]);
            ABit.Set(34, b10[0]);

            BitArray b11 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            ABit.Set(35, b11[2]);
            ABit.Set(36, b11[1]);
            ABit.Set(37, b11[0]);

            BitArray b12 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            ABit.Set(38, b12[2]);
            ABit.Set(39, b12[1]);
            ABit.Set(40, b12[0]);

            byte[] A = FTManager_Bll.Util.BitMisc.FromReverseBitArray(ABit);
            b.Add(A);

            return b;
        }

        /// <summary>
        /// Builds the wheel and tyre settings as a 16-bit field. Tyre types only record whether
        /// they equal Slick, and speed sources only record whether they equal CAN. Any other enum
        /// value is stored as false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();

            // Only positions 0–7 are written, so bits 8–15 of the 16-bit field always stay false.
            BitArray ABit = new BitArray(16, false);
           
            ABit.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            ABit.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType is a 2-bit field with its most significant bit first. A value of 2
            // (binary 10) sets position 2 and clears position 3. Bits above 1 are dropped.
            BitArray b2 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            ABit.Set(2, b2[1]);
            ABit.Set(3, b2[0]);

            ABit.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            ABit.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            ABit.Set(6, Ajuste.Config.WheelFlags.FrontDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);
            ABit.Set(7, Ajuste.Config.WheelFlags.RearDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);

            // FromReverseBitArray receives the full 16-bit array, including the unused upper
            // positions.
            byte[] A = FTManager_Bll.Util.BitMisc.FromReverseBitArray(ABit);
            b.Add(A);

            return b;
        }

        /// <summary>
        /// Writes every gear ramp as two Int16 values, Atraso scaled by 10 and then Tempo scaled by
        /// 100. The table is then padded to a fixed number of records.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray b = new ByteArray();

            GearRampItem ABit = null;
            // Records come out in the order the table's Keys enumerate. Each key is only used to
            // look up its item, and the key itself is not written.
            foreach (int i in Ajuste.Config.GearRamps.Table.Keys)
            {
                ABit = Ajuste.Config.GearRamps.Table[i];
                // Scaling keeps one decimal place for Atraso and two for Tempo. For example,
                // Atraso 1.5 gives 15 and Tempo 0.25 gives 25. Convert.ToInt16 rounds any
                // fractional remainder to the nearest integer and throws OverflowException once
                // the scaled value passes 32767.
                b.Add(System.Convert.ToInt16(ABit.Atraso * 10));
                b.Add(System.Convert.ToInt16(ABit.Tempo * 100));
            }
            // The padding makes the buffer hold GEARRAMPTABLECAPACITY records however many entries
            // exist. With a capacity of 10 and 7 entries, 3 filler records are added. If Count
            // reaches or exceeds the capacity, this loop writes nothing and no entries are cut
            // off.
            for (int k = 0; k < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; k++)
            {
                // Each filler record is encoded from a newly constructed GearRampItem using the
                // same scaling as real entries, so it carries that type's initial values.
                ABit = new GearRampItem();
                b.Add(System.Convert.ToInt16(ABit.Atraso * 10));
                b.Add(System.Convert.ToInt16(ABit.Tempo * 100));
            }

            return b;
        }

        /// <summary>
        /// Packs the ProNitro settings into a 16-bit field. Only positions 0–3 are used.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();

            BitArray ABit = new BitArray(16, false);

            ABit.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // StartMode is a 2-bit field written most significant bit first into positions 1 and
            // 2.
            BitArray b1 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            ABit.Set(1, b1[1]);
            ABit.Set(2, b1[0]);

            // OutputMode only records whether it equals Invertida. Every other mode value encodes
            // as false.
            ABit.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            byte[] A = FTManager_Bll.Util.BitMisc.FromReverseBitArray(ABit);
            b.Add(A);

            return b;
        }

        /// <summary>
        /// Packs the auxiliary output options into a 64-bit field. Every position from 0 to 63 is
        /// assigned, so adding an option means widening the array or reusing a position.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray b = new ByteArray();

            BitArray ABit = new BitArray(64, false);
            ABit.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType is a 3-bit field, most significant bit first. The 2-bit enum fields
            // further down follow the same pattern over two positions.
            BitArray b1 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            ABit.Set(1, b1[2]);
            ABit.Set(2, b1[1]);
            ABit.Set(3, b1[0]);

            ABit.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            ABit.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            BitArray b2 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            ABit.Set(6, b2[1]);
            ABit.Set(7, b2[0]);

            ABit.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            ABit.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            ABit.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            ABit.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            BitArray b3 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            ABit.Set(12, b3[1]);
            ABit.Set(13, b3[0]);

            ABit.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            ABit.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            ABit.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            ABit.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            BitArray b4 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            ABit.Set(18, b4[1]);
            ABit.Set(19, b4[0]);

            ABit.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            ABit.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            ABit.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            ABit.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            ABit.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            ABit.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            ABit.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            ABit.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            ABit.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            ABit.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
           
            BitArray b5 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            ABit.Set(30, b5[1]);
            ABit.Set(31, b5[0]);

            BitArray b6 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            ABit.Set(32, b6[1]);
            ABit.Set(33, b6[0]);
            ABit.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            BitArray b7 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            ABit.Set(35,  b7[1]);
            ABit.Set(36,  b7[0]);

            BitArray b8 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            ABit.Set(37, b8[1]);
            ABit.Set(38, b8[0]);

            BitArray b9 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            ABit.Set(39, b9[1]);
            ABit.Set(40, b9[0]);
            
            BitArray b10 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            ABit.Set(41, b10[1]);
            ABit.Set(42, b10[0]);
            ABit.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            BitArray b11 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            ABit.Set(44, b11[1]);
            ABit.Set(45, b11[0]);
            ABit.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            ABit.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);
            
            BitArray b12 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            ABit.Set(48, b12[1]);
            ABit.Set(49, b12[0]);

            // GearChangeOut_DurationMode only records whether it equals KeepActive, so every other
            // duration mode encodes as false.
            ABit.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            ABit.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            ABit.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            ABit.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // GearController_StGage_Shifter_Type takes three positions, 54 to 56, with its most
            // significant bit first.
            BitArray b13 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            ABit.Set(54, b13[2]);
            ABit.Set(55, b13[1]);
            ABit.Set(56, b13[0]);

            ABit.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            ABit.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            ABit.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            ABit.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            ABit.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            ABit.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            ABit.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);
                        
            byte[] A = FTManager_Bll.Util.BitMisc.FromReverseBitArray(ABit);
            b.Add(A);

            return b;
        }

        /// <summary>
        /// Packs one flag per lambda sensor into a 32-bit field: cylinders 1 to 16 at positions
        /// 0–15, then the left bank, right bank and exhaust at 16–18. Positions 19–31 stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();

            BitArray ABit = new BitArray(32, false);

            ABit.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            ABit.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            ABit.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            ABit.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            ABit.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            ABit.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            ABit.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            ABit.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            ABit.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            ABit.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            ABit.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            ABit.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            ABit.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            ABit.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            ABit.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            ABit.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            ABit.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            ABit.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            ABit.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // The 32 bits give a 4-byte array, because Count / 8 is exact for this length.
            byte[] A = new byte[ABit.Count / 8];
            // BitArray.CopyTo puts position 0 into the least significant bit of byte 0, position 8
            // into bit 0 of byte 1, and so on. The packing does not go through
            // FromReverseBitArray, so its bit order can differ from the other flag blocks.
            ABit.CopyTo(A, 0);
            b.Add(A);

            return b;
        }

        /// <summary>
        /// Packs the wastegate settings into a 32-bit field.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();

            // Positions 16 to 19 and 29 to 31 are never assigned and stay false.
            BitArray ABit = new BitArray(32, false);
           
            ABit.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode is a 3-bit field at positions 1 to 3. SystemPressure, ValveType and ValveSpeed
            // below are each 2-bit fields. All of them are written most significant bit first.
            BitArray b1 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            ABit.Set(1, b1[2]);
            ABit.Set(2, b1[1]);
            ABit.Set(3, b1[0]);

            ABit.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            ABit.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            ABit.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            ABit.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            ABit.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            ABit.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            BitArray b2 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            ABit.Set(10, b2[1]);
            ABit.Set(11, b2[0]);

            BitArray b3 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            ABit.Set(12, b3[1]);
            ABit.Set(13, b3[0]);

            BitArray b4 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            ABit.Set(14, b4[1]);
            ABit.Set(15, b4[0]);

            // ControlType only records whether it equals PID. Every other control type encodes as
            // false.
            ABit.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            ABit.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            ABit.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
            
            // ControlReaction is a 6-bit field at positions 23 to 28, written most significant bit
            // first. A value of 10 (binary 001010) lands as 0,0,1,0,1,0. Bits from 6 upward are
            // dropped.
            BitArray b5 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            ABit.Set(23, b5[5]);
            ABit.Set(24, b5[4]);
            ABit.Set(25, b5[3]);
            ABit.Set(26, b5[2]);
            ABit.Set(27, b5[1]);
            ABit.Set(28, b5[0]);
            
            byte[] A = FTManager_Bll.Util.BitMisc.FromReverseBitArray(ABit);
            b.Add(A);

            return b;
        }

        /// <summary>
        /// Packs further auxiliary output options into a 64-bit field. Only positions 0 to 34 are
        /// assigned, and the rest stay false.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray b = new ByteArray();

            BitArray ABit = new BitArray(64, false);

            ABit.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            ABit.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            ABit.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            ABit.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // GearController_SensorType takes three positions, 4 to 6, with its most significant
            // bit first.
            BitArray b1 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });           
            ABit.Set(4, b1[2]);
            ABit.Set(5, b1[1]);
            ABit.Set(6, b1[0]);
            
            ABit.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            ABit.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            ABit.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            ABit.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            ABit.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            ABit.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            ABit.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            ABit.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            BitArray b2 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            ABit.Set(15, b2[1]);
            ABit.Set(16, b2[0]);

            ABit.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            ABit.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            ABit.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            ABit.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            ABit.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            ABit.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            ABit.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            ABit.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            ABit.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            BitArray b3 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            ABit.Set(26, b3[1]);
            ABit.Set(27, b3[0]);

            BitArray b4 = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            ABit.Set(28, b4[1]);
            ABit.Set(29, b4[0]);
            ABit.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            ABit.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            ABit.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            ABit.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            ABit.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);
            
            byte[] A = FTManager_Bll.Util.BitMisc.FromReverseBitArray(ABit);
            b.Add(A);

            return b;
        }

        /// <summary>
        /// Encodes an output channel as its function and mode, each as UInt16, followed by
        /// PWMTimeBase. The byte width of PWMTimeBase depends on the ByteArray.Add overload its
        /// type selects. Convert.ToUInt16 throws OverflowException for a negative or oversized enum
        /// value.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray b = new ByteArray();

            b.Add(System.Convert.ToUInt16(outSensor.OutputFunction));
            b.Add(System.Convert.ToUInt16(outSensor.OutputMode));
            b.Add(outSensor.PWMTimeBase);
            return b;
        }

        /// <summary>
        /// Builds one input channel record by appending fields in a fixed sequence. The packed
        /// channel configuration and the linearisation table are written in the middle of the
        /// record, so inserting or reordering any Add call shifts every field after it.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray b = new ByteArray();
            
            // A stored size of 0 is replaced with 1 on the sensor object itself, before the size
            // is written further down. This means the caller's InSensor keeps the change after
            // this call, and the written size is never 0.
            if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;
            b.Add(System.Convert.ToUInt16(inSensor.SensorType));
            b.Add(System.Convert.ToUInt16(inSensor.MeasureType));
            b.Add(System.Convert.ToInt16(inSensor.OffSet));
            // The channel configuration bits from ChConfig_GetBuffer go between OffSet and
            // Maximum.
            b.Add(ChConfig_GetBuffer(inSensor));
            b.Add(System.Convert.ToInt16(inSensor.Maximum));
            b.Add(System.Convert.ToInt16(inSensor.Minimum));
            b.Add(LineaTable_GetBuffer(inSensor));
            b.Add(System.Convert.ToUInt16(inSensor.LineaTableSize));
            b.Add(System.Convert.ToByte(inSensor.AvrgPoints));
            b.Add(System.Convert.ToByte(inSensor.DeltaPercentSamples));
            b.Add(System.Convert.ToUInt16(inSensor.DigitalTriggerHi));
            b.Add(System.Convert.ToUInt16(inSensor.DigitalTriggerLo));
            b.Add(System.Convert.ToUInt32(inSensor.DigitalFrequency));
            b.Add(System.Convert.ToUInt16(inSensor.DigitalConfig));
            // The unit, description and short description are requested at fixed lengths of 3, 21
            // and 8. This keeps the record layout the same whatever the string lengths are.
            b.Add(FTManager_Bll.Util.Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            b.Add(FTManager_Bll.Util.Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            b.Add(FTManager_Bll.Util.Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            b.Add(System.Convert.ToUInt16(inSensor.SensorDivider));
            b.Add(System.Convert.ToInt16(inSensor.DigFilterFc));

            // Q is stored in hundredths. Because Convert.ToInt16 rounds the double to the nearest
            // integer, 0.71 / 0.01, which evaluates just below 71, still becomes 71 instead of
            // being truncated to 70.
            b.Add(System.Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            b.Add(System.Convert.ToInt16(inSensor.CalibrationConstant));
            b.Add(inSensor.Vago_01);
            
            return b;
        }

        /// <summary>
        /// Packs one input channel's configuration into a 16-bit field. Positions 0 to 10 are set
        /// and 11 to 15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray b = new ByteArray();

            BitArray ABit = new BitArray(16, false);

            // The byte-array constructor exposes the value LSB-first, and Convert.ToByte throws
            // OverflowException above 255. ChMode is written as a 2-bit field, most significant
            // bit first, so a value of 1 clears position 0 and sets position 1.
            BitArray b1 = new BitArray(new byte[] { System.Convert.ToByte(inSensor.ChConfig.ChMode) });
            ABit.Set(0, b1[1]);
            ABit.Set(1, b1[0]);

            ABit.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // ChOffSet follows the same 2-bit, most-significant-bit-first rule, at positions 3 and
            // 4.
            BitArray b2 = new BitArray(new byte[] { System.Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            ABit.Set(3, b2[1]);
            ABit.Set(4, b2[0]);

            ABit.Set(5, inSensor.ChConfig.MaxMinEnabled);
            ABit.Set(6, inSensor.ChConfig.PercentMode);
            ABit.Set(7, inSensor.ChConfig.PuSel);
            ABit.Set(8, inSensor.ChConfig.DigitalInverted);
            ABit.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            ABit.Set(10, inSensor.ChConfig.Calibrated);

            byte[] A = FTManager_Bll.Util.BitMisc.FromReverseBitArray(ABit);
            b.Add(A);

            return b;
        }
        #endregion [IBuffer]
    }
}
