/*
 * Turns sections of Ajuste.Config into ByteArray buffers: alert enables and actions, wheel, gear
 * ramps, nitro, auxiliary outputs, lambda sensors, wastegate and per-channel input/output sensor
 * settings. Most flag methods build a fixed-size BitArray by position. Booleans fill one bit each,
 * and enum-like values are split into 2, 3 or 6 bits written highest bit first, before
 * BitMisc.FromReverseBitArray produces the bytes; InjLambdaSensorsFlags_GetBuffer uses
 * BitArray.CopyTo instead. InSensorGetBuffer appends scalar fields around the buffers from
 * ChConfig_GetBuffer and LineaTable_GetBuffer in a fixed sequence, and can modify the sensor
 * object it serializes.
 */
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_142 : IConverter
    {

        /// <summary>
        /// Packs the thirteen alert enable booleans into one bit each, positions 0 to 12, in the
        /// order ExcessRPM first and MF_Limit last; every other position of the field stays false.
        /// </summary>
        ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray bArray = new ByteArray();
            // AlertEnabledFlagsType.SIZE_BITS must be at least 13, otherwise the Set call for
            // position 12 throws ArgumentOutOfRangeException.
            BitArray aFlags = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
            aFlags.Set(0, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            aFlags.Set(1, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            aFlags.Set(2, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            aFlags.Set(3, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            aFlags.Set(4, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            aFlags.Set(5, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            aFlags.Set(6, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            aFlags.Set(7, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            aFlags.Set(8, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            aFlags.Set(9, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            aFlags.Set(10, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            aFlags.Set(11, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            aFlags.Set(12, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);

            // The bit positions chosen above are the layout; FromReverseBitArray only turns the
            // finished BitArray into bytes, so moving a flag means changing its index here.
            byte[] bitField = BitMisc.FromReverseBitArray(aFlags);

            bArray.Add(bitField);

            return bArray;
        }

        /// <summary>
        /// Gives each alert a 3-bit action code, packed back to back. Ten alerts fill positions 0
        /// to 29, positions 30 and 31 stay false, and the last three alerts fill 32 to 40.
        /// AlertActionsFlagsType.SIZE_BITS must therefore be at least 41.
        /// </summary>
        ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray theArray = new ByteArray();

            BitArray aFlags = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            // The enum value becomes a 32-bit BitArray, and only its bits 2, 1 and 0 are copied,
            // highest first. For example a value of 5 (binary 101) sets positions 0, 1, 2 to true,
            // false, true, and 6 (110) sets true, true, false. Bits above bit 2 are not written,
            // so 9 is sent the same as 1. Convert.ToInt16 throws OverflowException for values
            // outside the Int16 range.
            BitArray excessRPMBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });

            aFlags.Set(0, excessRPMBits[2]);
            aFlags.Set(1, excessRPMBits[1]);
            aFlags.Set(2, excessRPMBits[0]);

            BitArray injectionOpenBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });

            aFlags.Set(3, injectionOpenBits[2]);
            aFlags.Set(4, injectionOpenBits[1]);
            aFlags.Set(5, injectionOpenBits[0]);

            BitArray minOilPressRPMBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });

            aFlags.Set(6, minOilPressRPMBits[2]);
            aFlags.Set(7, minOilPressRPMBits[1]);
            aFlags.Set(8, minOilPressRPMBits[0]);

            BitArray excessMAPBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });

            aFlags.Set(9, excessMAPBits[2]);
            aFlags.Set(10, excessMAPBits[1]);
            aFlags.Set(11, excessMAPBits[0]);

            BitArray highOilPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });

            aFlags.Set(12, highOilPressBits[2]);
            aFlags.Set(13, highOilPressBits[1]);
            aFlags.Set(14, highOilPressBits[0]);

            BitArray lowOilPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });

            aFlags.Set(15, lowOilPressBits[2]);
            aFlags.Set(16, lowOilPressBits[1]);
            aFlags.Set(17, lowOilPressBits[0]);

            BitArray lowFuelPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });

            aFlags.Set(18, lowFuelPressBits[2]);
            aFlags.Set(19, lowFuelPressBits[1]);
            aFlags.Set(20, lowFuelPressBits[0]);

            BitArray highEngineTempBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });

            aFlags.Set(21, highEngineTempBits[2]);
            aFlags.Set(22, highEngineTempBits[1]);
            aFlags.Set(23, highEngineTempBits[0]);

            BitArray diferentialFuelPressBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });

            aFlags.Set(24, diferentialFuelPressBits[2]);
            aFlags.Set(25, diferentialFuelPressBits[1]);
            aFlags.Set(26, diferentialFuelPressBits[0]);

            BitArray injectorsFailBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });

            aFlags.Set(27, injectorsFailBits[2]);
            aFlags.Set(28, injectorsFailBits[1]);
            aFlags.Set(29, injectorsFailBits[0]);

            BitArray tempA = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });

            // Position 32 rather than 30 starts this group, which leaves 30 and 31 false between
            // InjectorsFail and EGT_HI.
            aFlags.Set(32, tempA[2]);
            aFlags.Set(33, tempA[1]);
            aFlags.Set(34, tempA[0]);

            BitArray tempB = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });

            aFlags.Set(35, tempB[2]);
            aFlags.Set(36, tempB[1]);
            aFlags.Set(37, tempB[0]);


            // MF_Limit takes positions 38 to 40, the highest positions written in this field.
            BitArray tempC = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            aFlags.Set(38, tempC[2]);
            aFlags.Set(39, tempC[1]);
            aFlags.Set(40, tempC[0]);

            byte[] bitField = BitMisc.FromReverseBitArray(aFlags);

            theArray.Add(bitField);

            return theArray;
        }

        /// <summary>
        /// Builds a 16-bit wheel field in which only positions 0 to 7 are set. Tire type and data
        /// source become single bits that are true only for Slick and CAN, so every other enum
        /// member is sent as false.
        /// </summary>
        ByteArray WheelFlags_GetBuffer()
        {
            ByteArray theArray = new ByteArray();

            BitArray aFlags = new BitArray(16, false);

            aFlags.Set(0, this.Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            aFlags.Set(1, this.Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType is limited to two bits, written highest first: a value of 2 (binary 10)
            // sets position 2 true and position 3 false. Values of 4 or more lose their upper
            // bits.
            BitArray tempTrac = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.WheelFlags.TractionType) });

            aFlags.Set(2, tempTrac[1]);
            aFlags.Set(3, tempTrac[0]);

            aFlags.Set(4, this.Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            aFlags.Set(5, this.Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            aFlags.Set(6, this.Ajuste.Config.WheelFlags.FrontDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);
            aFlags.Set(7, this.Ajuste.Config.WheelFlags.RearDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);

            byte[] bitField = BitMisc.FromReverseBitArray(aFlags);

            theArray.Add(bitField);

            return theArray;
        }

        /// <summary>
        /// Writes each gear ramp as two Int16 values, delay then time, and pads the result to the
        /// table capacity so the buffer length does not depend on how many ramps are stored.
        /// </summary>
        ByteArray GearRamps_GetBuffer()
        {
            ByteArray theArray = new ByteArray();
            GearRampItem ramp = null;

            // Entries are written in the order the Keys collection yields them, not sorted by key
            // value; `ramp` is reused for each entry.
            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                ramp = Ajuste.Config.GearRamps.Table[key];
                // Atraso is scaled by 10 and Tempo by 100 before conversion, so an Atraso of 1.5
                // is sent as 15 and a Tempo of 0.25 as 25. A scaled value outside the Int16 range
                // makes Convert.ToInt16 throw OverflowException.
                theArray.Add(Convert.ToInt16((ramp.Atraso * 10)));
                theArray.Add(Convert.ToInt16((ramp.Tempo * 100)));
            }

            // Pads with default GearRampItem pairs: with 3 stored ramps, GEARRAMPTABLECAPACITY
            // minus 3 default pairs follow. If Count is at or above the capacity, the bound is
            // zero or negative and no padding is added.
            for (int c = 0; c < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; c++)
            {
                ramp = new GearRampItem();
                theArray.Add(Convert.ToInt16((ramp.Atraso * 10)));
                theArray.Add(Convert.ToInt16((ramp.Tempo * 100)));
            }

            return theArray;
        }

        /// <summary>
        /// Builds a 16-bit nitro field. Position 0 is the enable flag, positions 1 and 2 hold
        /// StartMode highest bit first, and position 3 is true only for the Invertida output mode;
        /// positions 4 to 15 stay false.
        /// </summary>
        ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray theArray = new ByteArray();

            BitArray aFlags = new BitArray(16, false);

            aFlags.Set(0, this.Ajuste.Config.ProNitroFlags.Enabled);

            BitArray tmp0 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ProNitroFlags.StartMode) });

            aFlags.Set(1, tmp0[1]);
            aFlags.Set(2, tmp0[0]);
            aFlags.Set(3, this.Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            byte[] bitField = BitMisc.FromReverseBitArray(aFlags);

            theArray.Add(bitField);

            return theArray;
        }

        /// <summary>
        /// Fills all 64 positions of the second auxiliary-output field, so there is no spare bit. A
        /// new flag needs a larger BitArray and a matching change wherever the field is read.
        /// Two-bit modes sit at 6–7, 12–13, 18–19, 30–31, 32–33, 35–36, 37–38, 39–40, 41–42, 44–45
        /// and 48–49; three-bit values sit at 1–3 and 54–56.
        /// </summary>
        ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray theArray = new ByteArray();

            BitArray aFlags = new BitArray(64, false);

            aFlags.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType keeps only its low three bits, highest first: a value of 3 (binary
            // 011) gives false, true, true at positions 1, 2, 3.
            BitArray tmp01 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });

            aFlags.Set(1, tmp01[2]);
            aFlags.Set(2, tmp01[1]);
            aFlags.Set(3, tmp01[0]);

            aFlags.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            aFlags.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            BitArray tmp02 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });

            aFlags.Set(6, tmp02[1]);
            aFlags.Set(7, tmp02[0]);

            aFlags.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            aFlags.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);

            aFlags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            aFlags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            BitArray tmp03 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });

            aFlags.Set(12, tmp03[1]);
            aFlags.Set(13, tmp03[0]);

            aFlags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            aFlags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);

            aFlags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            aFlags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            BitArray tmp04 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });

            aFlags.Set(18, tmp04[1]);
            aFlags.Set(19, tmp04[0]);

            aFlags.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            aFlags.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            // Wheelie
            aFlags.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            aFlags.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            aFlags.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            aFlags.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);

            aFlags.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            aFlags.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            aFlags.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            aFlags.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            BitArray tmp05 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });

            aFlags.Set(30, tmp05[1]);
            aFlags.Set(31, tmp05[0]);
            
            BitArray tmp06 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });

            aFlags.Set(32, tmp06[1]);
            aFlags.Set(33, tmp06[0]);

            aFlags.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            BitArray tmp07 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });

            aFlags.Set(35, tmp07[1]);
            aFlags.Set(36, tmp07[0]);

            BitArray tmp08 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });

            aFlags.Set(37, tmp08[1]);
            aFlags.Set(38, tmp08[0]);

            BitArray tmp09 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });

            aFlags.Set(39, tmp09[1]);
            aFlags.Set(40, tmp09[0]);

            BitArray tmp0A = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });

            aFlags.Set(41, tmp0A[1]);
            aFlags.Set(42, tmp0A[0]);
            aFlags.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            BitArray tmp0B = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });

            aFlags.Set(44, tmp0B[1]);
            aFlags.Set(45, tmp0B[0]);
            aFlags.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            aFlags.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray tmp0C = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            aFlags.Set(48, tmp0C[1]);
            aFlags.Set(49, tmp0C[0]);
            // GearChangeOut_DurationMode is reduced to one bit that is true only for KeepActive.
            aFlags.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            aFlags.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            aFlags.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            aFlags.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type takes three bits, 54 to 56, highest first, so values from 0 to 7
            // fit and larger values lose their upper bits.
            BitArray tmp0D = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            aFlags.Set(54, tmp0D[2]);
            aFlags.Set(55, tmp0D[1]);
            aFlags.Set(56, tmp0D[0]);
            aFlags.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);

            aFlags.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            aFlags.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            aFlags.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);

            aFlags.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            aFlags.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            aFlags.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            // Position 63 was set last, so the BitArray is fully populated when it is converted.
            byte[] bitField = BitMisc.FromReverseBitArray(aFlags);

            theArray.Add(bitField);

            return theArray;
        }

        /// <summary>
        /// Packs one bit per lambda sensor location: positions 0 to 15 hold cylinders 1 to 16, then
        /// the left bank, right bank and exhaust at 16, 17 and 18. Positions 19 to 31 stay false.
        /// </summary>
        ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray theArray = new ByteArray();

            BitArray aFlags = new BitArray(32, false);

            aFlags.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            aFlags.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            aFlags.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            aFlags.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            aFlags.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            aFlags.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            aFlags.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            aFlags.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            aFlags.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            aFlags.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            aFlags.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            aFlags.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            aFlags.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            aFlags.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            aFlags.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            aFlags.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            aFlags.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            aFlags.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            aFlags.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // This method does not use BitMisc.FromReverseBitArray. BitArray.CopyTo puts position
            // 0 in the lowest bit of the first byte, so the 32 bits become 4 bytes: Cil1 alone
            // gives a first byte of 0x01, Cil9 alone gives a second byte of 0x01, and Exhaust
            // alone gives a third byte of 0x04.
            byte[] bField = new byte[aFlags.Count / 8];
            aFlags.CopyTo(bField, 0);

            theArray.Add(bField);

            return theArray;
        }

        /// <summary>
        /// Builds a 32-bit wastegate field. Enable and Mode take positions 0 to 3, booleans take 4
        /// to 9, and three 2-bit settings take 10 to 15. Positions 16 to 19 are skipped, then the
        /// control type, two MAP limits and a 6-bit ControlReaction take 20 to 28.
        /// </summary>
        ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray theArray = new ByteArray();

            BitArray aFlags = new BitArray(32, false);

            aFlags.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            BitArray tmp0 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });

            // Mode keeps three bits, highest first: a value of 4 (binary 100) gives true, false,
            // false at positions 1, 2, 3.
            aFlags.Set(1, tmp0[2]);
            aFlags.Set(2, tmp0[1]);
            aFlags.Set(3, tmp0[0]);

            aFlags.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            aFlags.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);

            aFlags.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            aFlags.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            aFlags.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            aFlags.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            BitArray tmp1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });

            aFlags.Set(10, tmp1[1]);
            aFlags.Set(11, tmp1[0]);

            BitArray tmp2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });

            aFlags.Set(12, tmp2[1]);
            aFlags.Set(13, tmp2[0]);

            BitArray tmp3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });

            aFlags.Set(14, tmp3[1]);
            aFlags.Set(15, tmp3[0]);

            // Positions 16 to 19 are never set and stay false; ControlType becomes a single bit
            // that is true only for PID.
            aFlags.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            aFlags.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            aFlags.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction keeps six bits, highest first, at positions 23 to 28. A value of 37
            // (binary 100101) gives true, false, false, true, false, true; values of 64 or more
            // lose their upper bits. Positions 29 to 31 stay false.
            BitArray tmpControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });

            aFlags.Set(23, tmpControlReaction[5]);
            aFlags.Set(24, tmpControlReaction[4]);
            aFlags.Set(25, tmpControlReaction[3]);
            aFlags.Set(26, tmpControlReaction[2]);
            aFlags.Set(27, tmpControlReaction[1]);
            aFlags.Set(28, tmpControlReaction[0]);

            byte[] bitField = BitMisc.FromReverseBitArray(aFlags);

            theArray.Add(bitField);

            return theArray;
        }

        /// <summary>
        /// Builds the third auxiliary-output field in a 64-bit array. Only positions 0 to 34 are
        /// set, and 35 to 63 stay false, so new flags can go there without resizing.
        /// </summary>
        ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray theArray = new ByteArray();

            BitArray aFlags = new BitArray(64, false);

            aFlags.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            aFlags.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            aFlags.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            aFlags.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // GearController_SensorType takes three bits at positions 4 to 6, highest first.
            BitArray tmp0 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });

            aFlags.Set(4, tmp0[2]);
            aFlags.Set(5, tmp0[1]);
            aFlags.Set(6, tmp0[0]);

            aFlags.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            aFlags.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            aFlags.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            aFlags.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            aFlags.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);

            aFlags.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            aFlags.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            aFlags.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // Wheelie_CutStages_Mode, DiffCtrl_BtnMode and DiffCtrl_HBridgeMode below each keep
            // two bits, highest first, so values above 3 lose their upper bits.
            BitArray tmp1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });

            aFlags.Set(15, tmp1[1]);
            aFlags.Set(16, tmp1[0]);

            aFlags.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            aFlags.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            aFlags.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            aFlags.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            aFlags.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            aFlags.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            aFlags.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            aFlags.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);

            aFlags.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            BitArray tmp2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });

            aFlags.Set(26, tmp2[1]);
            aFlags.Set(27, tmp2[0]);

            BitArray tmp3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });

            aFlags.Set(28, tmp3[1]);
            aFlags.Set(29, tmp3[0]);

            aFlags.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            aFlags.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            aFlags.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            aFlags.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            aFlags.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            byte[] bitField = BitMisc.FromReverseBitArray(aFlags);

            theArray.Add(bitField);

            return theArray;
        }

        /// <summary>
        /// Writes an output channel as OutputFunction and OutputMode as UInt16, followed by
        /// PWMTimeBase in whatever form the ByteArray.Add overload for its type produces.
        /// </summary>
        ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {

            ByteArray theArray = new ByteArray();

            // Convert.ToUInt16 throws OverflowException for a negative value or one above 65535.
            theArray.Add(Convert.ToUInt16(outSensor.OutputFunction));
            theArray.Add(Convert.ToUInt16(outSensor.OutputMode));
            theArray.Add(outSensor.PWMTimeBase);

            return theArray;
        }

        /// <summary>
        /// Serializes one input channel by appending values one after another with no tags or
        /// lengths between them. The position of every field in the result is set only by the order
        /// of these Add calls, and inserting or reordering a line shifts every field after it.
        /// </summary>
        ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray theArray = new ByteArray();

            // This writes back to the caller's sensor object, so after serialization a zero
            // LineaTableSize reads as 1. The size written further down is therefore never zero.
            if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1; // para evitar bugs no futuro

            theArray.Add(Convert.ToUInt16(inSensor.SensorType));
            theArray.Add(Convert.ToUInt16(inSensor.MeasureType));
            theArray.Add(Convert.ToInt16(inSensor.OffSet));

            // The 16-bit channel configuration field sits between OffSet and Maximum.
            theArray.Add(ChConfig_GetBuffer(inSensor));

            theArray.Add(Convert.ToInt16(inSensor.Maximum));
            theArray.Add(Convert.ToInt16(inSensor.Minimum));
            theArray.Add(LineaTable_GetBuffer(inSensor));

            // The table size is appended after the table contents, not before them.
            theArray.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            theArray.Add(Convert.ToByte(inSensor.AvrgPoints));
            theArray.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            theArray.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            theArray.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            theArray.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
            theArray.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The unit, description and short description are passed with fixed widths of 3, 21
            // and 8.
            theArray.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            theArray.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            theArray.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            theArray.Add(Convert.ToUInt16(inSensor.SensorDivider));
            theArray.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is sent in hundredths: a Q of 0.71 divided by 0.01 becomes 71. Convert.ToInt16
            // rounds to the nearest integer instead of truncating, so a quotient that lands just
            // below 71 is still sent as 71.
            theArray.Add(Convert.ToInt16((inSensor.DigFilterQ / 0.01)));
            theArray.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            theArray.Add(inSensor.Vago_01);

            return theArray;
        }
        /// <summary>
        /// Builds the 16-bit per-channel configuration field. ChMode and ChOffSet take two bits
        /// each, highest first, at positions 0–1 and 3–4. Booleans fill positions 2 and 5 to 10,
        /// and positions 11 to 15 stay false.
        /// </summary>
        ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray theArray = new ByteArray();

            BitArray aFlags = new BitArray(16, false);

            // The mode is converted with Convert.ToByte, so a value above 255 or below 0 throws
            // OverflowException. Of the 8 bits, only bits 1 and 0 are kept: a mode of 2 gives
            // true, false at positions 0 and 1.
            BitArray tmp0 = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            aFlags.Set(0, tmp0[1]);
            aFlags.Set(1, tmp0[0]);
            aFlags.Set(2, inSensor.ChConfig.LineaTableEnabled);

            BitArray tmp1 = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });

            aFlags.Set(3, tmp1[1]);
            aFlags.Set(4, tmp1[0]);

            aFlags.Set(5, inSensor.ChConfig.MaxMinEnabled);
            aFlags.Set(6, inSensor.ChConfig.PercentMode);
            aFlags.Set(7, inSensor.ChConfig.PuSel);
            aFlags.Set(8, inSensor.ChConfig.DigitalInverted);
            aFlags.Set(9, inSensor.ChConfig.DigitalFilter_EN);

            // Calibrated is the highest position written, 10.
            aFlags.Set(10, inSensor.ChConfig.Calibrated);

            byte[] bitField = BitMisc.FromReverseBitArray(aFlags);

            theArray.Add(bitField);

            return theArray;
        }
    }
}
