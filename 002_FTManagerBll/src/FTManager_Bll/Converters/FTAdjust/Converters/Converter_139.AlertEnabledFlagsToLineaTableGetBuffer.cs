/*
 * Serializes sections of Ajuste.Config into ByteArray buffers: packed flag words, a gear ramp
 * table, and per-sensor input and output records. Each flag method sets single booleans at fixed
 * bit positions. Multi-bit enum values are spread over adjacent positions, most significant bit
 * first, and the BitArray is turned into bytes, mostly through FromReverseBitArray.
 * InSensorGetBuffer builds one input record by appending scalar fields, the nested buffers from
 * ChConfig_GetBuffer and LineaTable_GetBuffer, and fixed-width strings. In every method the order
 * of the Add calls is the order of the bytes, so reordering a call or moving a bit index changes
 * the layout the reader of the buffer must expect.
 */
using System;
using System.Linq;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_139: IConverter
    {
        #region Core

            
        #region Flags

        #region Alerta
        /// <summary>
        /// Packs the enable state of each alert into one bit, from ExcessRPM at index 0 to MF_Limit
        /// at index 12.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            // AlertEnabledFlagsType.SIZE_BITS must be at least 13, or the Set at index 12 throws
            // ArgumentOutOfRangeException. Any bits above 12 stay false.
            BitArray carray = new BitArray(AlertEnabledFlagsType.SIZE_BITS);

            carray.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            carray.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            carray.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            carray.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            carray.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            carray.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            carray.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            carray.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            carray.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            carray.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            carray.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            carray.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            carray.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);

            //Inverte a ordem das flags pois a versão 1.39 invertamos a ordem das flags
            byte[] bytes = carray.FromReverseBitArray();

            result.Add(bytes);

            return result;
        }

        /// <summary>
        /// Packs a 3-bit action code per alert into consecutive slots of the flag word. Each value
        /// goes through Convert.ToInt16 into a one-int BitArray, where index 0 is the least
        /// significant bit. Its bits 2, 1 and 0 are then written in that order, so the most
        /// significant bit lands first. Example: an action value of 6 (binary 110) gives temp[2]=1,
        /// temp[1]=1, temp[0]=0, so ExcessRPM sets carray bits 0 and 1 and clears bit 2. Any bits
        /// above bit 2 of the value are dropped.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            // The highest index written is 40, so AlertActionsFlagsType.SIZE_BITS must be at least
            // 41.
            BitArray carray = new BitArray(AlertActionsFlagsType.SIZE_BITS);
            BitArray carraytemp;

            // carraytemp is rebuilt for every alert. Only its low three bits are read.
            carraytemp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM)});
            carray.Set(0, carraytemp[2]);
            carray.Set(1, carraytemp[1]);
            carray.Set(2, carraytemp[0]);

            carraytemp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen)});
            carray.Set(3, carraytemp[2]);
            carray.Set(4, carraytemp[1]);
            carray.Set(5, carraytemp[0]);

            carraytemp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM)});
            carray.Set(6, carraytemp[2]);
            carray.Set(7, carraytemp[1]);
            carray.Set(8, carraytemp[0]);

            carraytemp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP)});
            carray.Set(9, carraytemp[2]);
            carray.Set(10, carraytemp[1]);
            carray.Set(11, carraytemp[0]);

            carraytemp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress)});
            carray.Set(12, carraytemp[2]);
            carray.Set(13, carraytemp[1]);
            carray.Set(14, carraytemp[0]);

            carraytemp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress)});
            carray.Set(15, carraytemp[2]);
            carray.Set(16, carraytemp[1]);
            carray.Set(17, carraytemp[0]);

            carraytemp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress)});
            carray.Set(18, carraytemp[2]);
            carray.Set(19, carraytemp[1]);
            carray.Set(20, carraytemp[0]);

            carraytemp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp)});
            carray.Set(21, carraytemp[2]);
            carray.Set(22, carraytemp[1]);
            carray.Set(23, carraytemp[0]);

            carraytemp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress)});
            carray.Set(24, carraytemp[2]);
            carray.Set(25, carraytemp[1]);
            carray.Set(26, carraytemp[0]);

            carraytemp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail)});
            carray.Set(27, carraytemp[2]);
            carray.Set(28, carraytemp[1]);
            carray.Set(29, carraytemp[0]);

            carraytemp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI)});
            // The slots jump from 29 to 32 here: bits 30 and 31 are never set and stay false, so
            // EGT_HI, EGT_LO and MF_Limit start at bit 32.
            carray.Set(32, carraytemp[2]);
            carray.Set(33, carraytemp[1]);
            carray.Set(34, carraytemp[0]);

            carraytemp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO)});
            carray.Set(35, carraytemp[2]);
            carray.Set(36, carraytemp[1]);
            carray.Set(37, carraytemp[0]);

            carraytemp = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit)});
            carray.Set(38, carraytemp[2]);
            carray.Set(39, carraytemp[1]);
            carray.Set(40, carraytemp[0]);

            // Goes through the same reversal helper as the other flag words before the bytes are
            // appended.
            byte[] bytes = carray.FromReverseBitArray();

            result.Add(bytes);

            return result;
        }
        #endregion

        #region Wheels
        /// <summary>
        /// Builds a 16-bit wheel flag word. Tire types and data sources are reduced to one bit each
        /// by comparing with Slick or CAN, so every other enum value encodes as 0. Bits 8 to 15 are
        /// never set.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray carray = new BitArray(16);

            carray.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            carray.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType takes two bits, high bit first. A value of 2 (binary 10) sets bit 2 and
            // clears bit 3. Higher bits of the value are ignored.
            BitArray carraytemp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType)} );
            carray.Set(2, carraytemp[1]);
            carray.Set(3, carraytemp[0]);

            carray.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            carray.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            carray.Set(6, Ajuste.Config.WheelFlags.FrontDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);
            carray.Set(7, Ajuste.Config.WheelFlags.RearDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);

            //Inverte a ordem das flags pois a versão 1.39 invertamos a ordem das flags
            byte[] bytes = carray.FromReverseBitArray();

            result.Add(bytes);

            return result;
        }
        #endregion

        #region GearRamps
        /// <summary>
        /// Writes the gear ramp table as pairs of Int16 values, delay then time, one pair per
        /// entry. It pads with default items up to the table capacity, so the pair count does not
        /// depend on how many ramps are configured.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray result = new ByteArray();

            GearRampItem rampItem = null;
            // Entries follow the enumeration order of Table.Keys, not necessarily sorted key
            // order.
            foreach (int i in Ajuste.Config.GearRamps.Table.Keys)
            {
                rampItem = Ajuste.Config.GearRamps.Table[i];

                // Fixed-point scaling: Atraso is stored in tenths and Tempo in hundredths.
                // Example: Atraso 1.5 gives 15 and Tempo 0.25 gives 25. Convert.ToInt16 rounds a
                // floating value to the nearest integer, ties to even, and throws
                // OverflowException above 32767.
                result.Add(Convert.ToInt16(rampItem.Atraso * 10));
                result.Add(Convert.ToInt16(rampItem.Tempo * 100));
            }

            // Fills the remaining capacity with freshly constructed GearRampItem values, so the
            // padding carries that type's default Atraso and Tempo after the same scaling. When
            // Count is equal to or above GEARRAMPTABLECAPACITY the loop body never runs.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                rampItem = new GearRampItem();

                result.Add(Convert.ToInt16(rampItem.Atraso * 10));
                result.Add(Convert.ToInt16(rampItem.Tempo * 100));
            }

            return result;
        }

        #endregion

        #region ProNitro
        /// <summary>
        /// Builds a 16-bit ProNitro flag word that uses only bits 0 to 3.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray carray = new BitArray(16);

            carray.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // StartMode takes two bits at indices 1 and 2, most significant first. A mode value of
            // 1 clears bit 1 and sets bit 2.
            BitArray temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode)});
            carray.Set(1, temp[1]);
            carray.Set(2, temp[0]);

            // Bit 3 is set only for the Invertida output mode. Every other mode encodes as 0.
            carray.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            //Inverte a ordem das flags pois a versão 1.39 invertamos a ordem das flags
            byte[] bytes = carray.FromReverseBitArray();

            result.Add(bytes);

            return result;
        }
        #endregion

        #region AuxOutFlags2

        /// <summary>
        /// Builds a 64-bit word in which every index from 0 to 63 is assigned. Single booleans and
        /// 2- or 3-bit enum fields are interleaved at fixed positions, so adding a flag means
        /// shifting all later indices and the layout the reader expects.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray carray = new BitArray(64);

            carray.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType takes three bits at 1 to 3, high bit first. A type value of 4 sets bit
            // 1 and clears bits 2 and 3.
            BitArray temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            carray.Set(1, temp[2]);
            carray.Set(2, temp[1]);
            carray.Set(3, temp[0]);

            carray.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            carray.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // The 2-bit enum fields below all follow the same pattern: bit 1 of the value goes to
            // the lower carray index and bit 0 to the next one.
            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode)});
            carray.Set(6, temp[1]);
            carray.Set(7, temp[0]);

            carray.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            carray.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            carray.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            carray.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode)});
            carray.Set(12, temp[1]);
            carray.Set(13, temp[0]);

            carray.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            carray.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            carray.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            carray.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode)});
            carray.Set(18, temp[1]);
            carray.Set(19, temp[0]);

            carray.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            carray.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            carray.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            carray.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            carray.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            carray.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);

            carray.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            carray.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            carray.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            carray.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode)});
            carray.Set(30, temp[1]);
            carray.Set(31, temp[0]);

            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode)});
            carray.Set(32, temp[1]);
            carray.Set(33, temp[0]);

            carray.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode)});
            carray.Set(35, temp[1]);
            carray.Set(36, temp[0]);

            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            carray.Set(37, temp[1]);
            carray.Set(38, temp[0]);

            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            carray.Set(39, temp[1]);
            carray.Set(40, temp[0]);

            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            carray.Set(41, temp[1]);
            carray.Set(42, temp[0]);

            carray.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource)});
            carray.Set(44, temp[1]);
            carray.Set(45, temp[0]);

            carray.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            carray.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            carray.Set(48, temp[1]);
            carray.Set(49, temp[0]);

            // Duration mode is a single bit: set only for KeepActive.
            carray.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            carray.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            carray.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            carray.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type is the only 3-bit field in the upper half of this word. It fills
            // bits 54 to 56.
            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            carray.Set(54, temp[2]);
            carray.Set(55, temp[1]);
            carray.Set(56, temp[0]);

            carray.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            carray.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            carray.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            carray.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            carray.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            carray.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            carray.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            //Inverte a ordem das flags pois a versão 1.39 invertamos a ordem das flags
            byte[] bytes = carray.FromReverseBitArray();

            result.Add(bytes);

            return result;
        }
        #endregion
        #region InjLambdaSensorsFlags
        /// <summary>
        /// Packs the lambda sensor assignment flags: one bit per cylinder from 1 to 16 at indices 0
        /// to 15, then left bank, right bank and exhaust at 16 to 18.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            // 32 bits give 4 bytes. Bits 19 to 31 stay false.
            BitArray carray = new BitArray(32);

            carray.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            carray.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            carray.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            carray.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            carray.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            carray.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            carray.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            carray.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            carray.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            carray.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            carray.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            carray.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            carray.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            carray.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            carray.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            carray.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            carray.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            carray.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            carray.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Unlike the other flag methods, this one uses BitArray.CopyTo without the reversal
            // helper. CopyTo puts index 0 in the least significant bit of byte 0, so Cil1 is the
            // low bit of the first byte and Exhaust is bit 2 of the third byte.
            byte[] bytes = new byte[carray.Count / 8]; //Convert to bytes
            carray.CopyTo(bytes, 0);

            result.Add(bytes);

            return result;
        }
        #endregion

        #region WstgtFlags
        /// <summary>
        /// Builds a 32-bit wastegate flag word, bits 0 to 22 used, mixing booleans with 2-, 3- and
        /// 4-bit enum fields written most significant bit first.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray carray = new BitArray(32);

            carray.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes three bits at 1 to 3. A mode value of 3 (binary 011) clears bit 1 and
            // sets bits 2 and 3.
            BitArray temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            carray.Set(1, temp[2]);
            carray.Set(2, temp[1]);
            carray.Set(3, temp[0]);

            carray.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            carray.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            carray.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            carray.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            carray.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            carray.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            carray.Set(10, temp[1]);
            carray.Set(11, temp[0]);

            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            carray.Set(12, temp[1]);
            carray.Set(13, temp[0]);

            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            carray.Set(14, temp[1]);
            carray.Set(15, temp[0]);

            // ControlReaction is the only 4-bit field in this file. A value of 9 (binary 1001)
            // sets bits 16 and 19 and clears 17 and 18. Values above 15 lose their high bits.
            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            carray.Set(16, temp[3]);
            carray.Set(17, temp[2]);
            carray.Set(18, temp[1]);
            carray.Set(19, temp[0]);

            // ControlType is reduced to one bit: set for PID, clear for any other type.
            carray.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);

            carray.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            carray.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            //Inverte a ordem das flags pois a versão 1.39 invertamos a ordem das flags
            byte[] bytes = carray.FromReverseBitArray();

            result.Add(bytes);

            return result;
        }
        #endregion

        #region AuxOutFlags3
        /// <summary>
        /// Builds a 64-bit word in which only bits 0 to 16 are assigned. The rest stay false but
        /// are still emitted by the conversion.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray carray = new BitArray(64);

            carray.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            carray.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            carray.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            carray.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // The sensor type fills bits 4 to 6, high bit first.
            BitArray temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            carray.Set(4, temp[2]);
            carray.Set(5, temp[1]);
            carray.Set(6, temp[0]);

            carray.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            carray.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            carray.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            carray.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            carray.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            carray.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            carray.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            carray.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // The cut-stages mode takes bits 15 and 16, which crosses the boundary between the
            // first and second group of 8 bits.
            temp = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            carray.Set(15, temp[1]);
            carray.Set(16, temp[0]);

            //Inverte a ordem das flags pois a versão 1.39 invertamos a ordem das flags
            byte[] bytes = carray.FromReverseBitArray();

            result.Add(bytes);

            return result;
        }
        #endregion

        #region INOUTS
        /// <summary>
        /// Emits an output record: function and mode as UInt16, then PWMTimeBase through the
        /// ByteArray overload that matches its declared type.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray result = new ByteArray();

            try
            {
                result.Add(Convert.ToUInt16(outSensor.OutputFunction));
                result.Add(Convert.ToUInt16(outSensor.OutputMode));
                result.Add(outSensor.PWMTimeBase);
            }
            catch (Exception e)
            {
                throw e;
            }

            return result;
        }
        /// <summary>
        /// Emits one input sensor record. Scalars, the nested channel-config and linearization
        /// buffers, and fixed-width text are appended in a fixed order. Any conversion failure,
        /// such as a value out of range for Int16 or UInt16, propagates to the caller as an
        /// exception.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray result = new ByteArray();

            try
            {
                // This mutates the caller's sensor: a table size of 0 is stored back as 1 before
                // anything is written, so the size field below is never 0.
                if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

                result.Add(Convert.ToUInt16(inSensor.SensorType));
                result.Add(Convert.ToUInt16(inSensor.MeasureType));
                result.Add(Convert.ToInt16(inSensor.OffSet));
                // The 16-bit channel configuration word sits between OffSet and Maximum.
                result.Add(ChConfig_GetBuffer(inSensor));
                result.Add(Convert.ToInt16(inSensor.Maximum));
                result.Add(Convert.ToInt16(inSensor.Minimum));
                // The table is always padded or cut to InSensorLineaTable.IN_SENSOR_SIZE points,
                // whatever LineaTableSize says. The size field is written after it.
                result.Add(LineaTable_GetBuffer(inSensor));
                result.Add(Convert.ToUInt16(inSensor.LineaTableSize));
                // AvrgPoints and DeltaPercentSamples are single bytes, so Convert.ToByte throws
                // for values outside 0 to 255.
                result.Add(Convert.ToByte(inSensor.AvrgPoints));
                result.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
                result.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
                result.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
                result.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
                result.Add(Convert.ToUInt16(inSensor.DigitalConfig));
                // Unit, description and short description take 3, 21 and 8 bytes, as produced by
                // ToFixedArrayBytes.
                result.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
                result.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
                result.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
                result.Add(Convert.ToUInt16(inSensor.SensorDivider));
                result.Add(Convert.ToInt16(inSensor.DigFilterFc));
                // Q is scaled by 100 and rounded by Convert.ToInt16. A Q of 0.71 divides to about
                // 70.99999 in floating point, and the rounding still yields 71.
                result.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
                result.Add(Convert.ToInt16(inSensor.CalibrationConstant));
                result.Add(inSensor.Vago_01);
            }
            catch (Exception e)
            {
                throw e;
            }

            return result;
        }
        /// <summary>
        /// Builds the 16-bit channel config word: two 2-bit fields (mode at 0 and 1, offset at 3
        /// and 4) and single flags at 2 and 5 to 10. Bits 11 to 15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray result = new ByteArray();

            BitArray carray = new BitArray(16);

            // ChMode is converted to a byte, so values above 255 throw. Only its low two bits are
            // used, high bit first: a mode of 2 sets bit 0 and clears bit 1.
            BitArray temp = new BitArray(new []{Convert.ToByte(inSensor.ChConfig.ChMode) });
            carray.Set(0, temp[1]);
            carray.Set(1, temp[0]);

            carray.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // ChOffSet follows the same two-bit, high-bit-first pattern into positions 3 and 4.
            temp = new BitArray(new byte[] {Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            carray.Set(3, temp[1]);
            carray.Set(4, temp[0]);

            carray.Set(5, inSensor.ChConfig.MaxMinEnabled);
            carray.Set(6, inSensor.ChConfig.PercentMode);
            carray.Set(7, inSensor.ChConfig.PuSel);
            carray.Set(8, inSensor.ChConfig.DigitalInverted);
            carray.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            carray.Set(10, inSensor.ChConfig.Calibrated);

            //Inverte a ordem das flags pois a versão 1.39 invertamos a ordem das flags
            byte[] bytes = carray.FromReverseBitArray();

            result.Add(bytes);

            return result;
        }
        /// <summary>
        /// Emits the linearization table as two separate arrays: all tensions as UInt16, then all
        /// values as Int16. They are not interleaved per point.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray result = new ByteArray();

            // Each point's Tension and Value go through Convert, which rounds floating inputs and
            // throws if a value falls outside the target type's range. Negative tensions cannot be
            // stored as UInt16.
            ushort[] tensoes = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] valores = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize sizes both arrays to IN_SENSOR_SIZE. It pads with zeros when the table
            // is shorter and silently drops trailing points when it is longer. For a 3-point
            // table, indices 3 through IN_SENSOR_SIZE minus one are 0 in both arrays.
            Array.Resize(ref tensoes, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref valores, InSensorLineaTable.IN_SENSOR_SIZE);

            // The tension block must come before the value block. Each block has exactly
            // IN_SENSOR_SIZE entries after the resize.
            result.Add(tensoes);
            result.Add(valores);
            
            return result;
        } 
        #endregion
        #endregion
        #endregion
    }
}
