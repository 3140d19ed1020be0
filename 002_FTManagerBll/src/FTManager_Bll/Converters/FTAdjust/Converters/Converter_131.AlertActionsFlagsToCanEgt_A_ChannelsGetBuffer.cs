/*
 * Converts the tuning configuration held in Ajuste into byte buffers, one method per block, each
 * returning a ByteArray that callers append in sequence. Flag blocks are built by setting
 * positions in a fixed-size BitArray and passing it to BitMisc.FromReverseBitArray. In those
 * arrays each multi-bit setting contributes only its two or three low bits, most significant
 * first. The lambda-sensor and CAN data-ID blocks instead pack their bits with BitArray.CopyTo.
 * Numbers are narrowed with Convert to 8, 16 or 32 bits, so an out-of-range value raises
 * OverflowException rather than wrapping. Composite blocks such as the input sensor, Interface and
 * CAN settings call the smaller builders in a fixed order, and that order is the layout of the
 * buffer.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;



namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_131 : IConverter
    {
        /// <summary>
        /// BUFFER(0) : Alert_Flags
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            // The bit array must hold at least 30 bits, because ten 3-bit fields fill positions 0
            // to 29; any positions from 30 up to SIZE_BITS stay false.
            ByteArray ret = new ByteArray();
            BitArray bitArray = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);   //--

            // Each setting is narrowed to Int16 and widened into a one-element int array, giving a
            // 32-bit BitArray whose index 0 is the least significant bit. Only indices 0 to 2 are
            // read below, so a value above 7 loses its upper bits and a value outside the Int16
            // range throws OverflowException. A value of -1 is stored in two's complement, so all
            // three bits read as true.
            BitArray bitArrayTemp0 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            BitArray bitArrayTemp1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            BitArray bitArrayTemp2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            BitArray bitArrayTemp3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            BitArray bitArrayTemp4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            BitArray bitArrayTemp5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            BitArray bitArrayTemp6 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            BitArray bitArrayTemp7 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            BitArray bitArrayTemp8 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            BitArray bitArrayTemp9 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });

            // Each 3-bit field is written most significant bit first: ExcessRPM = 5 (binary 101)
            // gives positions 0, 1, 2 = true, false, true, and 6 (binary 110) gives true, true,
            // false. The same pattern repeats with a stride of three for the next nine settings.
            bitArray.Set(00, bitArrayTemp0[2]);
            bitArray.Set(01, bitArrayTemp0[1]);
            bitArray.Set(02, bitArrayTemp0[0]);

            bitArray.Set(03, bitArrayTemp1[2]);
            bitArray.Set(04, bitArrayTemp1[1]);
            bitArray.Set(05, bitArrayTemp1[0]);

            bitArray.Set(06, bitArrayTemp2[2]);
            bitArray.Set(07, bitArrayTemp2[1]);
            bitArray.Set(08, bitArrayTemp2[0]);

            bitArray.Set(09, bitArrayTemp3[2]);
            bitArray.Set(10, bitArrayTemp3[1]);
            bitArray.Set(11, bitArrayTemp3[0]);

            bitArray.Set(12, bitArrayTemp4[2]);
            bitArray.Set(13, bitArrayTemp4[1]);
            bitArray.Set(14, bitArrayTemp4[0]);

            bitArray.Set(15, bitArrayTemp5[2]);
            bitArray.Set(16, bitArrayTemp5[1]);
            bitArray.Set(17, bitArrayTemp5[0]);

            bitArray.Set(18, bitArrayTemp6[2]);
            bitArray.Set(19, bitArrayTemp6[1]);
            bitArray.Set(20, bitArrayTemp6[0]);

            bitArray.Set(21, bitArrayTemp7[2]);
            bitArray.Set(22, bitArrayTemp7[1]);
            bitArray.Set(23, bitArrayTemp7[0]);

            bitArray.Set(24, bitArrayTemp8[2]);
            bitArray.Set(25, bitArrayTemp8[1]);
            bitArray.Set(26, bitArrayTemp8[0]);

            // InjectorsFail takes the last three positions, 27 to 29.
            bitArray.Set(27, bitArrayTemp9[2]);
            bitArray.Set(28, bitArrayTemp9[1]);
            bitArray.Set(29, bitArrayTemp9[0]);

            //--X------
            ret.Add(BitMisc.FromReverseBitArray(bitArray));
            //----------------------------------------------------------------------
            return ret;
        }

        /// <summary>
        /// BUFFER(1) : Wheel_Flags
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            // Sixteen bits are allocated but only positions 0 to 7 are assigned, so the upper
            // eight stay false.
            BitArray bitArray = new BitArray(16, false);

            // TractionType contributes just its two low bits, written to positions 2 and 3 with
            // bit 1 first; any higher bits of the value are dropped.
            BitArray bitArrayTemp0 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });

            // Tire types and speed sources are reduced to one bit each by comparing with a single
            // enum member: Slick or CAN gives true, and any other member gives false.
            bitArray.Set(00, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            bitArray.Set(01, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            bitArray.Set(02, bitArrayTemp0[1]);
            bitArray.Set(03, bitArrayTemp0[0]);
            bitArray.Set(04, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            bitArray.Set(05, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            bitArray.Set(06, Ajuste.Config.WheelFlags.FrontDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);
            bitArray.Set(07, Ajuste.Config.WheelFlags.RearDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);

            //--X------
            result.Add(BitMisc.FromReverseBitArray(bitArray));
            //----------------------------------------------------------------------
            return result;
        }

        /// <summary>
        /// BUFFER(2) : Gear Ramps
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray result = new ByteArray();

            GearRampItem item = null;
            // Pairs are written in the order the Table's Keys enumeration yields them. The key
            // itself is not written, so a pair's position in the buffer is its only link to its
            // key.
            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[key];

                // Atraso is stored in tenths and Tempo in hundredths. Convert.ToInt16 rounds
                // halfway cases to the even neighbour and throws OverflowException beyond the
                // Int16 range. For example, Atraso 2.5 gives 25, and Tempo 1.2 gives 120.
                result.Add(Convert.ToInt16(item.Atraso * 10.0));
                result.Add(Convert.ToInt16(item.Tempo * 100.0));
            }
            // Padding raises the number of pairs to GEARRAMPTABLECAPACITY: with a capacity of 10
            // and 3 entries, seven padding pairs follow. If Count exceeds the capacity, the loop
            // body never runs and every entry is still written, so the buffer is longer than the
            // capacity.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                item = new GearRampItem(); //zera os itens das tabelas que não foram preenchidas
                result.Add(Convert.ToInt16(item.Atraso * 10.0));
                result.Add(Convert.ToInt16(item.Tempo * 100.0));
            }
            return result;
        }

        /// <summary>
        /// BUFFER(3) : ProNitro_Flags
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            // Sixteen bits, of which only positions 0 to 3 are assigned.
            BitArray bitArray = new BitArray(16, false);

            // StartMode keeps its two low bits, written to positions 1 and 2 with bit 1 first.
            // OutputMode is reduced to a single bit that is true only for Invertida.
            BitArray bitArrayTemp0 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });

            bitArray.Set(00, Ajuste.Config.ProNitroFlags.Enabled);
            bitArray.Set(01, bitArrayTemp0[1]);
            bitArray.Set(02, bitArrayTemp0[0]);
            bitArray.Set(03, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            //--X------
            result.Add(BitMisc.FromReverseBitArray(bitArray));
            //----------------------------------------------------------------------
            return result;

        }

        /// <summary>
        /// BUFFER(4) : Aux_Outputs_Flags
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray result = new ByteArray();
            // Sixty-four bits are allocated; positions 0 to 51 are assigned below and 52 to 63
            // stay false.
            BitArray bitArray = new BitArray(8 * sizeof(Int64), false);

            bitArray.Set(00, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // AuxLambdaType is the only 3-bit field in this block, at positions 1 to 3. Every
            // later multi-bit field takes two bits, most significant first, so a value of 3 sets
            // both bits of its pair and 2 sets only the first.
            BitArray bitArrayTemp0 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });

            bitArray.Set(01, bitArrayTemp0[2]);
            bitArray.Set(02, bitArrayTemp0[1]);
            bitArray.Set(03, bitArrayTemp0[0]);
            bitArray.Set(04, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bitArray.Set(05, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            BitArray bitArrayTemp1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });

            bitArray.Set(06, bitArrayTemp1[1]);
            bitArray.Set(07, bitArrayTemp1[0]);

            bitArray.Set(08, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bitArray.Set(09, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bitArray.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bitArray.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            BitArray bitArrayTemp2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });

            bitArray.Set(12, bitArrayTemp2[1]);
            bitArray.Set(13, bitArrayTemp2[0]);

            bitArray.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bitArray.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            bitArray.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bitArray.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            BitArray bitArrayTemp3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });

            bitArray.Set(18, bitArrayTemp3[1]);
            bitArray.Set(19, bitArrayTemp3[0]);

            bitArray.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            bitArray.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            bitArray.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            bitArray.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            bitArray.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            bitArray.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);

            bitArray.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            bitArray.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            bitArray.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            bitArray.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            // Wheelie_Stages_Mode fills positions 30 and 31, the last of the lower 32 bits; the
            // fields after it continue in the upper half.
            BitArray bitArrayTemp4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });

            bitArray.Set(30, bitArrayTemp4[1]);
            bitArray.Set(31, bitArrayTemp4[0]);

            BitArray bitArrayTemp5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });

            bitArray.Set(32, bitArrayTemp5[1]);
            bitArray.Set(33, bitArrayTemp5[0]);

            bitArray.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            BitArray bitArrayTemp6 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });

            bitArray.Set(35, bitArrayTemp6[1]);
            bitArray.Set(36, bitArrayTemp6[0]);

            BitArray bitArrayTemp7 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });

            bitArray.Set(37, bitArrayTemp7[1]);
            bitArray.Set(38, bitArrayTemp7[0]);

            BitArray bitArrayTemp8 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });

            bitArray.Set(39, bitArrayTemp8[1]);
            bitArray.Set(40, bitArrayTemp8[0]);

            BitArray bitArrayTemp9 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });

            bitArray.Set(41, bitArrayTemp9[1]);
            bitArray.Set(42, bitArrayTemp9[0]);

            bitArray.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            BitArray bitArrayTemp10 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });

            bitArray.Set(44, bitArrayTemp10[1]);
            bitArray.Set(45, bitArrayTemp10[0]);
            bitArray.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            bitArray.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray bitArrayTemp11 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });

            bitArray.Set(48, bitArrayTemp11[1]);
            bitArray.Set(49, bitArrayTemp11[0]);
            // GearChangeOut_DurationMode is reduced to one bit that is true only for KeepActive.
            bitArray.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            bitArray.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            //i-------------------------------------------------------------------
            result.Add(BitMisc.FromReverseBitArray(bitArray));
            //----------------------------------------------------------------------
            return result;


        }

        /// <summary>
        /// BUFFER(26) : Inj_Lambda_Sensors_Flags
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bitArray = new BitArray(32, false);    // 4 bytes

            // Position n-1 holds cylinder n's flag for cylinders 1 to 16. The left bank, right
            // bank and exhaust flags follow at positions 16 to 18, and positions 19 to 31 stay
            // false.
            bitArray.Set(00, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            bitArray.Set(01, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            bitArray.Set(02, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            bitArray.Set(03, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            bitArray.Set(04, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            bitArray.Set(05, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            bitArray.Set(06, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            bitArray.Set(07, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            bitArray.Set(08, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            bitArray.Set(09, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            bitArray.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            bitArray.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            bitArray.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            bitArray.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            bitArray.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            bitArray.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            bitArray.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            bitArray.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            bitArray.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // Unlike most flag blocks, this one is packed directly with BitArray.CopyTo, which
            // puts position 0 in the least significant bit of the first byte. With only Cil1 and
            // Cil9 set, the four bytes are 0x01, 0x01, 0x00, 0x00. Count / 8 divides exactly
            // because the array has 32 bits.
            byte[] result = new byte[bitArray.Count / 8];
            bitArray.CopyTo(result, 0);
            ret.Add(result);

            return ret;
        }

        /// <summary>
        /// BUFFER(27) : Wstgt_Flags
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            // All sixteen positions are assigned: Enabled at 0, the 3-bit Mode at 1 to 3, six
            // single flags at 4 to 9, and three 2-bit fields at 10 to 15.
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode keeps its three low bits, most significant first, so a Mode of 4 sets position
            // 1 only.
            BitArray bitArrayTemp0 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });

            bitArray.Set(1, bitArrayTemp0[2]);
            bitArray.Set(2, bitArrayTemp0[1]);
            bitArray.Set(3, bitArrayTemp0[0]);
            bitArray.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            bitArray.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            bitArray.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            bitArray.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            bitArray.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            bitArray.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // SystemPressure, ValveType and ValveSpeed each keep just their two low bits, with bit
            // 1 written before bit 0.
            BitArray bitArrayTemp1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });

            bitArray.Set(10, bitArrayTemp1[1]);
            bitArray.Set(11, bitArrayTemp1[0]);

            BitArray bitArrayTemp2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });

            bitArray.Set(12, bitArrayTemp2[1]);
            bitArray.Set(13, bitArrayTemp2[0]);

            BitArray bitArrayTemp3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });

            bitArray.Set(14, bitArrayTemp3[1]);
            bitArray.Set(15, bitArrayTemp3[0]);

            //--X------
            result.Add(BitMisc.FromReverseBitArray(bitArray));
            //----------------------------------------------------------------------
            return result;
        }


        /// <summary>
        /// Gera o buffer de um OUT SENSOR
        /// </summary>
        /// <param name="outSensor"></param>

        private ByteArray OutSensorGetBuffer(OutSensor outSensor, String name)
        {
            ByteArray ret = new ByteArray();
            try
            {
                // OutputFunction and OutputMode become UInt16, so a negative value or one above
                // 65535 throws OverflowException; the catch block passes any such exception on to
                // the caller. PWMTimeBase is added as it is.
                ret.Add(Convert.ToUInt16(outSensor.OutputFunction));
                ret.Add(Convert.ToUInt16(outSensor.OutputMode));
                ret.Add(outSensor.PWMTimeBase);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }

        /// <summary>
        /// Serializes one input sensor as a fixed sequence of fields, embedding the
        /// channel-configuration word and the linearization table. The order of the Add calls is
        /// the layout of the buffer, so reordering them changes the output.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, String name)
        {
            ByteArray ret = new ByteArray();
            try
            {
                // A table size of zero is replaced by one on the passed sensor object itself, so
                // the caller's sensor keeps the changed value and the size written below is never
                // zero.
                if (inSensor.LineaTableSize == 0)
                    inSensor.LineaTableSize = 1;

                ret.Add(Convert.ToUInt16(inSensor.SensorType));
                ret.Add(Convert.ToUInt16(inSensor.MeasureType));
                ret.Add(Convert.ToInt16(inSensor.OffSet));

                // The 16-bit channel-configuration word sits between OffSet and Maximum.
                ret.Add(ChConfig_GetBuffer(inSensor));
                ret.Add(Convert.ToInt16(inSensor.Maximum));
                ret.Add(Convert.ToInt16(inSensor.Minimum));
                // The table is always written at its full IN_SENSOR_SIZE capacity, whatever
                // LineaTableSize says; the size value follows it.
                ret.Add(LineaTable_GetBuffer(inSensor));

                ret.Add(Convert.ToUInt16(inSensor.LineaTableSize));

                // AvrgPoints and DeltaPercentSamples are narrowed to one byte each, so values
                // outside 0 to 255 throw OverflowException.
                ret.Add(Convert.ToByte(inSensor.AvrgPoints));
                ret.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
                ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
                ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
                ret.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
                ret.Add(Convert.ToUInt16(inSensor.DigitalConfig));

                // Unit, description and short description are written through
                // Strings.ToFixedArrayBytes with the lengths 3, 21 and 8.
                ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
                ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
                ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));

                ret.Add(Convert.ToUInt16(inSensor.SensorDivider));

                ret.Add(Convert.ToInt16(inSensor.DigFilterFc));
                // DigFilterQ is stored in hundredths by dividing by 0.01: a Q of 0.707 gives about
                // 70.7, which Convert.ToInt16 rounds to 71.
                ret.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));

                ret.Add(Convert.ToInt16(inSensor.CalibrationConstant));
                ret.Add(inSensor.Vago_01);


            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }
        /// <summary>
        /// Gera o buffer do ChConfig do In Sensor
        /// </summary>
        /// <param name="inSensor"></param>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray ret = new ByteArray();

            //B1 ... ch_config
            BitArray bitArrayal = new BitArray(16, false);
            // ChMode and ChOffSet are narrowed to a single byte, so values above 255 throw. Only
            // their two low bits are used, with bit 1 written first.
            BitArray bitArrayTemp0 = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bitArrayal.Set(0, bitArrayTemp0[1]);
            bitArrayal.Set(1, bitArrayTemp0[0]);

            // The resulting layout is: mode at positions 0 and 1, the table flag at 2, offset at 3
            // and 4, single flags at 5 to 10, and positions 11 to 15 left false.
            bitArrayal.Set(2, inSensor.ChConfig.LineaTableEnabled);

            BitArray bitArrayTemp1 = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bitArrayal.Set(3, bitArrayTemp1[1]);
            bitArrayal.Set(4, bitArrayTemp1[0]);

            bitArrayal.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bitArrayal.Set(6, inSensor.ChConfig.PercentMode);
            bitArrayal.Set(7, inSensor.ChConfig.PuSel);

            bitArrayal.Set(8, inSensor.ChConfig.DigitalInverted);
            bitArrayal.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bitArrayal.Set(10, inSensor.ChConfig.Calibrated);

            //--X------
            ret.Add(BitMisc.FromReverseBitArray(bitArrayal));

            return ret;
        }


        /// <summary>
        /// Gera o buffer de uma LineaTable
        /// </summary>
        /// <param name="inSensor"></param>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray ret = new ByteArray();

            // Tensions are converted to UInt16 and values to Int16, each rounded. A negative
            // tension, or any value outside its type's range, throws OverflowException.
            ushort[] ArrayUshortTemp = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] ArrayShortTemp = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize truncates a longer table and zero-fills a shorter one, so both arrays
            // always hold exactly IN_SENSOR_SIZE entries. If the size were 4 and the table had two
            // points, the output would be t1, t2, 0, 0 followed by v1, v2, 0, 0.
            Array.Resize(ref ArrayUshortTemp, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref ArrayShortTemp, InSensorLineaTable.IN_SENSOR_SIZE);

            // All tensions are written before all values, not interleaved per point.
            ret.Add(ArrayUshortTemp);
            ret.Add(ArrayShortTemp);

            return ret;
        }




        /// <summary>
        /// Gera o buffer do modulo Interface
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                // The layout is: the flag word, then ten 16-bit settings from
                // BuzzerVolume_Interface to DashRPM_BarLimit, one block per dash item, DemoTime,
                // and finally the fuel-flow unit text written with length 4.
                ret.Add(InterfaceFlags_GetBuffer());
                ret.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
                ret.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
                ret.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
                ret.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
                ret.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
                ret.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
                ret.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
                ret.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
                ret.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
                ret.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

                // One DashItem block is written per array element in index order, so the buffer
                // grows with DashItems.Length; the count itself is not written.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

                ret.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
                ret.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }
        /// <summary>
        /// Gera o buffer do Interface Flags do modulo Interface
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            // Thirty-two bits are allocated; positions 0 to 2 and 4 to 8 are assigned, while
            // position 3 and positions 9 to 31 stay false.
            BitArray bitArray = new BitArray(32, false);

            // BuzzerMode keeps its two low bits, with bit 1 placed at position 0.
            BitArray bitArrayTemp0 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bitArray.Set(0, bitArrayTemp0[1]);
            bitArray.Set(1, bitArrayTemp0[0]);

            // BackLightMode is reduced to one bit that is true only for Night.
            bitArray.Set(2, Ajuste.Interface.InterfaceFlags.BackLightMode == InterfaceFlagsType.BackLightModeEnum.Night);
            bitArray.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bitArray.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bitArray.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bitArray.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bitArray.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            //--X------
            ret.Add(BitMisc.FromReverseBitArray(bitArray));
            //----------------------------------------------------------------------
            return ret;
        }
        /// <summary>
        /// Gera o buffer Dash Item do modulo Interface
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray ret = new ByteArray();

            // Each dash item becomes eleven 16-bit values, in this order: Row, Column,
            // ComponentType, DashItem, a zero, ExibMin, ExibMax, AlarmType, AlarmMin, AlarmMax and
            // CautionValue.
            ret.Add(Convert.ToInt16(interfaceDashItem.Row));
            ret.Add(Convert.ToInt16(interfaceDashItem.Column));
            // ComponentType, DashItem and AlarmType are written unsigned, so a negative value
            // throws OverflowException, while the positional and limit fields are signed.
            ret.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            ret.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // The fifth value is always zero, whatever the item holds.
            ret.Add(Convert.ToUInt16(0));
            ret.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            ret.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            ret.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            ret.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            ret.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            ret.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return ret;
        }

        /// <summary>
        /// Builds the CAN block in this order: CAN_A mode as UInt16, the alarm flags, the data-ID
        /// enable bits, then EGT channel lists A and B.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            try
            {
                byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode));
                byteArray.Add(CanAlarmFlags_GetBuffer());

                byteArray.Add(CanDataID_EN_GetBuffer());

                byteArray.Add(CanEgt_A_Channels_GetBuffer());
                byteArray.Add(CanEgt_B_Channels_GetBuffer());
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return byteArray;
        }
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bit = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);
            // Reads the first CANDATAID_EN_SIZE entries of CanDataID_EN, which must have at least
            // that many or the indexing throws.
            for (Int32 i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bit[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }
            // CopyTo packs index i into byte i / 8 at bit i % 8, least significant first: for
            // example, index 10 lands in byte 1 with mask 0x04.
            Byte[] result = new Byte[bit.Length / 8];
            bit.CopyTo(result, 0);
            byteArray.Add(result);
            return byteArray;
        }

        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            // Eight channel settings, 1 to 8, are written as UInt16 each, so the block's length
            // never depends on the configuration; a value outside 0 to 65535 throws
            // OverflowException.
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));
            return byteArray;
        }

    }
}
