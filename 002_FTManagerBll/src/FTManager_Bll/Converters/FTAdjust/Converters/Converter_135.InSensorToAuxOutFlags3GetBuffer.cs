/*
 * Turns the adjustment configuration into byte buffers: one record per input or output sensor, an
 * interface section, and several packed flag words read from this.Ajuste. Each method starts a
 * fresh ByteArray and appends fields in a fixed order, and that order is the record layout, so
 * moving, adding or resizing one field shifts every byte after it. Flag words are built in a
 * BitArray with fixed positions, where a multi-bit enum value is written with its highest kept bit
 * at the lowest position. All flag words but one are turned into bytes by
 * BitMisc.FromReverseBitArray; InjLambdaSensorsFlags_GetBuffer packs with BitArray.CopyTo instead.
 * Numbers are narrowed with Convert, sometimes after scaling by 10 or 100, and a value outside the
 * target range throws OverflowException instead of being clamped.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_135 : IConverter
    {
        #region Sensors
        /// <summary>
        /// Writes one input sensor record, with the channel flag word and the linearization table
        /// placed between the scalar fields by ChConfig_GetBuffer and LineaTable_GetBuffer. The
        /// name parameter is not read.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray b = new ByteArray();

            try
            {
                // Older Bugfix,  FlashToFile and FileToFlash LineaTableSize==0 , TableSize  = 1,   index bugs...
                if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;
                // Enum and numeric fields are narrowed with Convert. A value outside the target
                // range, such as a negative SensorType for UInt16 or an OffSet below -32768,
                // throws OverflowException and no buffer is returned.
                b.Add(Convert.ToUInt16(inSensor.SensorType));
                b.Add(Convert.ToUInt16(inSensor.MeasureType));
                b.Add(Convert.ToInt16(inSensor.OffSet));
                b.Add(ChConfig_GetBuffer(inSensor));
                b.Add(Convert.ToInt16(inSensor.Maximum));
                b.Add(Convert.ToInt16(inSensor.Minimum));
                b.Add(LineaTable_GetBuffer(inSensor));
                // This writes the value that the check above may have raised from 0 to 1. That
                // change stays on the caller's InSensor object, not only in the buffer.
                b.Add(Convert.ToUInt16(inSensor.LineaTableSize));
                // AvrgPoints and DeltaPercentSamples are single bytes, so anything below 0 or
                // above 255 throws.
                b.Add(Convert.ToByte(inSensor.AvrgPoints));
                b.Add(Convert.ToByte(inSensor.DeltaPercentSamples)); // Add delta % samples to configuration
                b.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
                b.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
                // DigitalFrequency is the only 32-bit field in the record, so its four bytes sit
                // between the two trigger words and DigitalConfig.
                b.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
                b.Add(Convert.ToUInt16(inSensor.DigitalConfig));
                b.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
                b.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
                b.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
                b.Add(Convert.ToUInt16(inSensor.SensorDivider));
                b.Add(Convert.ToInt16(inSensor.DigFilterFc));
                // Q is scaled by 100 before narrowing. For example, 0.707 / 0.01 gives about 70.7,
                // which Convert.ToInt16 rounds to 71, so only two decimal places survive. A Q
                // above 327.67 overflows Int16 and throws.
                b.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
                b.Add(Convert.ToInt16(inSensor.CalibrationConstant));
                // Vago_01 is appended without conversion, so its size is whatever ByteArray.Add
                // writes for its declared type.
                b.Add(inSensor.Vago_01); // Filler
                
            }
            catch (Exception e)
            {
                // Any conversion failure leaves through here, so callers never receive a partly
                // filled record.
                throw e;
            }

            return b;
        }

        /// <summary>
        /// Packs the channel configuration into 16 positions, and positions 11 to 15 stay false.
        /// ChMode and ChOffSet are two-bit fields: bit 1 of the value goes to the lower position
        /// and bit 0 to the higher one.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray b = new ByteArray();

            // Adjust Flag
            BitArray arr = new BitArray(16, false);

            // Only the low two bits of ChMode are read, and higher bits are dropped without error.
            // For example, ChMode = 2 (binary 10) sets position 0 and clears position 1, while
            // ChMode = 5 (101) encodes the same as 1. Convert.ToByte throws for values below 0 or
            // above 255.
            BitArray ChMode_Arr = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            arr.Set(0, ChMode_Arr[1]); // LSB
            arr.Set(1, ChMode_Arr[0]); // MSB
            arr.Set(2, inSensor.ChConfig.LineaTableEnabled);
            // Same swapped two-bit scheme as ChMode, placed at positions 3 and 4 around the
            // LineaTableEnabled flag.
            BitArray ChOffSet_Arr = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            arr.Set(3, ChOffSet_Arr[1]); // LSB
            arr.Set(4, ChOffSet_Arr[0]); // MSB
            arr.Set(5, inSensor.ChConfig.MaxMinEnabled);
            arr.Set(6, inSensor.ChConfig.PercentMode);
            arr.Set(7, inSensor.ChConfig.PuSel); //puSel
            arr.Set(8, inSensor.ChConfig.DigitalInverted);
            arr.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            arr.Set(10, inSensor.ChConfig.Calibrated);
            
            // Every flag word in this file except the injector lambda one goes through this
            // helper, so positions are set in the same convention everywhere.
            byte[] b1 = BitMisc.FromReverseBitArray(arr);

            b.Add(b1);

            return b;
        }

        /// <summary>
        /// Writes all tensions as one block and then all values as a second block, rather than as
        /// interleaved pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray b = new ByteArray();

            // Variable and value for tension and Value items.
            ushort[] tensionItems = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            // Tensions go to UInt16 and values to Int16. A negative tension, or a value outside
            // -32768..32767, throws OverflowException while the array is built.
            short[] valueItems = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Make table same size as protocol table
            Array.Resize(ref tensionItems, InSensorLineaTable.IN_SENSOR_SIZE);
            // Array.Resize pads with zeros when the table is shorter than IN_SENSOR_SIZE and drops
            // trailing points when it is longer. Both arrays therefore always hold exactly
            // IN_SENSOR_SIZE items, whatever LineaTableSize says. For example, a three-point table
            // is followed by zero tensions and zero values up to the fixed size.
            Array.Resize(ref valueItems, InSensorLineaTable.IN_SENSOR_SIZE);

            // The tension block comes first and the value block second, so the values start
            // IN_SENSOR_SIZE UInt16 items into this buffer.
            b.Add(tensionItems);
            b.Add(valueItems);

            return b;
        }

        /// <summary>
        /// Output sensor record: function and mode as UInt16, then PWMTimeBase. The name parameter
        /// is not read.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray b = new ByteArray();

            try
            {
                b.Add(Convert.ToUInt16(outSensor.OutputFunction));
                b.Add(Convert.ToUInt16(outSensor.OutputMode));
                // PWMTimeBase is added without conversion, so its width follows its declared type.
                b.Add(outSensor.PWMTimeBase);
            }
            catch (Exception e)
            {
                throw e;
            }

            return b;
        }

        #endregion

        #region Interface
        /// <summary>
        /// Interface section: the 32-position flag word first, then ten Int16 settings, the dash
        /// items, the demo time and a four-wide fuel flow unit text.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray b = new ByteArray();

            try
            {
                b.Add(InterfaceFlags_GetBuffer());
                b.Add(Convert.ToInt16(this.Ajuste.Interface.BuzzerVolume_Interface));
                b.Add(Convert.ToInt16(this.Ajuste.Interface.BuzzerVolume_Alertas));
                b.Add(Convert.ToInt16(this.Ajuste.Interface.BackLight_Day));
                b.Add(Convert.ToInt16(this.Ajuste.Interface.BackLight_Night));
                b.Add(Convert.ToInt16(this.Ajuste.Interface.UnitPress));
                b.Add(Convert.ToInt16(this.Ajuste.Interface.UnitTemp));
                b.Add(Convert.ToInt16(this.Ajuste.Interface.UnitLambda));
                b.Add(Convert.ToInt16(this.Ajuste.Interface.UnitSpeed));
                b.Add(Convert.ToInt16(this.Ajuste.Interface.StartScreen));
                b.Add(Convert.ToInt16(this.Ajuste.Interface.DashRPM_BarLimit));
                //Dashes
                for (int i = 0; i < this.Ajuste.Interface.DashItems.Length; i++)
                    b.Add(DashItem_GetBuffer(this.Ajuste.Interface.DashItems[i]));

                // The loop above writes every element of DashItems. The array's length, not a
                // constant, therefore decides how many dash records come before DemoTime.
                b.Add(Convert.ToInt16(this.Ajuste.Interface.DemoTime));
                b.Add(Strings.ToFixedArrayBytes(this.Ajuste.Interface.FuelFlowUnit, 4));
            }
            catch (Exception e)
            {
                throw e;
            }

            return b;
        }

        /// <summary>
        /// Positions 2, 3 and 13 to 31 are never set and stay false. BuzzerMode takes two bits and
        /// BackLightMode three, each with the value's highest kept bit at the lowest position.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();

            // Adjust Flag
            BitArray arr = new BitArray(32, false);

            // Only the low two bits of BuzzerMode are read. For example, BuzzerMode = 1 sets
            // position 1 and leaves position 0 clear. Convert.ToInt16 throws if the enum value is
            // outside the Int16 range.
            BitArray BuzzerMode_Arr = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            arr.Set(0, BuzzerMode_Arr[1]); // LSB
            arr.Set(1, BuzzerMode_Arr[0]); // MSB
            
            
            arr.Set(4, this.Ajuste.Interface.InterfaceFlags.WizardExec);
            arr.Set(5, this.Ajuste.Interface.InterfaceFlags.TpsCalExec);
            arr.Set(6, this.Ajuste.Interface.InterfaceFlags.Demo_EN);
            arr.Set(7, this.Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            arr.Set(8, this.Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // For example, BackLightMode = 3 (011) clears position 9 and sets 10 and 11, while
            // BackLightMode = 4 (100) sets only position 9.
            BitArray BackLightMode_Arr = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Interface.InterfaceFlags.BackLightMode) });
            arr.Set(9, BackLightMode_Arr[2]); // LSB
            arr.Set(10, BackLightMode_Arr[1]);
            arr.Set(11, BackLightMode_Arr[0]); // MSB

            arr.Set(12, this.Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);

            byte[] b1 = BitMisc.FromReverseBitArray(arr);

            b.Add(b1);

            return b;
        }
        #endregion


        #region FT250
        /// <summary>
        /// Each of the thirteen alerts takes three consecutive positions from the low three bits of
        /// its action value, highest bit first. Bits 3 and above of an action value are ignored.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray arrAlertas = new ByteArray();
            // SIZE_BITS must be at least 41, because the highest position set is 40. A smaller
            // size makes BitArray.Set throw ArgumentOutOfRangeException, and any positions above
            // 40 stay false.
            BitArray arr = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            // For example, ExcessRPM = 5 (101) sets positions 0 and 2 and clears 1, while
            // ExcessRPM = 8 (1000) sets none of the three.
            BitArray arrExc_RPM = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            arr.Set(0, arrExc_RPM[2]); // buzzer
            arr.Set(1, arrExc_RPM[1]); // vfd
            arr.Set(2, arrExc_RPM[0]); // can

            BitArray arrInjOpen = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            arr.Set(3, arrInjOpen[2]); // buzzer
            arr.Set(4, arrInjOpen[1]); // vfd
            arr.Set(5, arrInjOpen[0]); // can

            BitArray arrMinOilPress = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            arr.Set(6, arrMinOilPress[2]); // buzzer
            arr.Set(7, arrMinOilPress[1]); // vfd
            arr.Set(8, arrMinOilPress[0]); // can

            BitArray arrExcMap = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            arr.Set(9, arrExcMap[2]); // buzzer
            arr.Set(10, arrExcMap[1]); // vfd
            arr.Set(11, arrExcMap[0]); // can

            // The property read decides each group, whatever the local variable is called:
            // positions 12 to 14 come from HighOilPress, and positions 18 to 20 from LowFuelPress.
            BitArray arrHighOilTemp = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            arr.Set(12, arrHighOilTemp[2]); // buzzer
            arr.Set(13, arrHighOilTemp[1]); // vfd
            arr.Set(14, arrHighOilTemp[0]); // can

            BitArray arrLowOilPres = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            arr.Set(15, arrLowOilPres[2]); // buzzer
            arr.Set(16, arrLowOilPres[1]); // vfd
            arr.Set(17, arrLowOilPres[0]); // can


            BitArray arrHighCoolanTemp = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            arr.Set(18, arrHighCoolanTemp[2]); // buzzer
            arr.Set(19, arrHighCoolanTemp[1]); // vfd
            arr.Set(20, arrHighCoolanTemp[0]); // can

            BitArray arrHighEngTemp = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            arr.Set(21, arrHighEngTemp[2]); // buzzer
            arr.Set(22, arrHighEngTemp[1]); // vfd
            arr.Set(23, arrHighEngTemp[0]); // can

            BitArray arrMinFuelDiff = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            arr.Set(24, arrMinFuelDiff[2]); // buzzer
            arr.Set(25, arrMinFuelDiff[1]); // vfd
            arr.Set(26, arrMinFuelDiff[0]); // can

            BitArray arrInjectorsFail = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            arr.Set(27, arrInjectorsFail[2]); // buzzer
            arr.Set(28, arrInjectorsFail[1]); // vfd
            arr.Set(29, arrInjectorsFail[0]); // can

            // Positions 30 and 31 are skipped and stay false, so the last three alerts start at
            // 32.
            BitArray arrEgtHi = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            arr.Set(32, arrEgtHi[2]); // buzzer
            arr.Set(33, arrEgtHi[1]); // vfd
            arr.Set(34, arrEgtHi[0]); // can

            BitArray arrEgtLo = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            arr.Set(35, arrEgtLo[2]); // buzzer
            arr.Set(36, arrEgtLo[1]); // vfd
            arr.Set(37, arrEgtLo[0]); // can

            BitArray arrMF_Limit = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            arr.Set(38, arrMF_Limit[2]); // buzzer
            arr.Set(39, arrMF_Limit[1]); // vfd
            arr.Set(40, arrMF_Limit[0]); // can

   
            // Everything from position 41 up to SIZE_BITS stays false before packing.
            byte[] b1 = BitMisc.FromReverseBitArray(arr);

            arrAlertas.Add(b1);

            return arrAlertas;
        }

        /// <summary>
        /// Positions 8 to 15 stay false. Each tyre flag is true only for Slick and each data-source
        /// flag only for CAN, so every other enum member encodes as 0.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();

            // WheelFlags 
            BitArray arr = new BitArray(16, false);

            arr.Set(0, (Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick));
            arr.Set(1, (Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick));

            // TractionType is two bits with swapped order. For example, TractionType = 2 sets
            // position 2 and clears position 3.
            BitArray TractionType_Arr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            arr.Set(2, TractionType_Arr[1]); // LSB
            arr.Set(3, TractionType_Arr[0]); // MSB

            arr.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            arr.Set(5, (Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick));
            arr.Set(6, (Ajuste.Config.WheelFlags.FrontDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN));
            arr.Set(7, (Ajuste.Config.WheelFlags.RearDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN));

            byte[] b1 = BitMisc.FromReverseBitArray(arr);

            b.Add(b1);

            return b;
        }

        /// <summary>
        /// Writes one Int16 pair per ramp entry, Atraso times 10 and then Tempo times 100. It then
        /// pads with default-constructed GearRampItem pairs until GEARRAMPTABLECAPACITY pairs are
        /// written.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray b = new ByteArray();

            GearRampItem GearItem = null;

            // Entries follow the enumeration order of Table.Keys; this code does not sort them.
            foreach (int GearKey in Ajuste.Config.GearRamps.Table.Keys)
            {
                GearItem = Ajuste.Config.GearRamps.Table[GearKey];

                // For example, Atraso 1.5 becomes 15 and Tempo 0.25 becomes 25, and finer
                // fractions are rounded by Convert.ToInt16. Atraso above 3276.7 or Tempo above
                // 327.67 overflows and throws.
                b.Add(Convert.ToInt16(GearItem.Atraso * 10));
                b.Add(Convert.ToInt16(GearItem.Tempo * 100));
            }

            // When Count reaches or passes the capacity, this loop runs zero times, and every
            // table entry written above stays in the buffer. The padding values are whatever
            // GearRampItem's constructor sets.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                GearItem = new GearRampItem();
                b.Add(Convert.ToInt16(GearItem.Atraso * 10));
                b.Add(Convert.ToInt16(GearItem.Tempo * 100));
            }

            return b;
        }

        /// <summary>
        /// Positions 4 to 15 stay false. Bit 3 is true only for the Invertida output mode, so every
        /// other mode encodes as 0.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();

            // ProNitroFlags 
            BitArray arr = new BitArray(16, false);

            // Bit 0
            arr.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            // Bit 1 e 2
            BitArray StartMode_Arr = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ProNitroFlags.StartMode) });
            // Only the low two bits of StartMode are read. For example, StartMode = 1 sets
            // position 2 only.
            arr.Set(1, StartMode_Arr[1]); // LSB
            arr.Set(2, StartMode_Arr[0]); // MSB
            
            // Bit 3
            arr.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            byte[] b1 = BitMisc.FromReverseBitArray(arr);

            b.Add(b1);

            return b;
        }

        /// <summary>
        /// Every one of the 64 positions is assigned, so a new flag cannot be added here without
        /// moving existing ones or enlarging the array.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray b = new ByteArray();

            // Adjust Flag
            BitArray arr = new BitArray(64, false);

            // 0
            arr.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // AuxLambdaType is three bits, with bit 2 of the value at position 1. For example, 6
            // (110) sets positions 1 and 2 and clears 3.
            BitArray AuxLambdaType_Arr = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            arr.Set(1, AuxLambdaType_Arr[2]); // LSB
            arr.Set(2, AuxLambdaType_Arr[1]);
            arr.Set(3, AuxLambdaType_Arr[0]); // MSB
            arr.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            // 5
            arr.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            // Two-bit mode at positions 6 and 7, with the value's bit 1 first. For example, a mode
            // of 1 sets only position 7.
            BitArray TimeBasedOutputActivationMode_Arr = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            arr.Set(6, TimeBasedOutputActivationMode_Arr[1]); // LSB
            arr.Set(7, TimeBasedOutputActivationMode_Arr[0]); // MSB
            // 8
            arr.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            arr.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            arr.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            arr.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            BitArray MapOutputMode_Arr = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            arr.Set(12, MapOutputMode_Arr[1]); // LSB
            arr.Set(13, MapOutputMode_Arr[0]); // MSB
            // 14
            arr.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            arr.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            arr.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            arr.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            BitArray NitroSwitchMode_Arr = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            arr.Set(18, NitroSwitchMode_Arr[1]); // LSB
            arr.Set(19, NitroSwitchMode_Arr[0]); // MSB
            // 20
            arr.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);

            arr.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            arr.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            arr.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            arr.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            arr.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            arr.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            arr.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            arr.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            
            arr.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            BitArray WheelieStagesMode_Arr = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            arr.Set(30, WheelieStagesMode_Arr[1]); // LSB
            arr.Set(31, WheelieStagesMode_Arr[0]); // MSB

            
            BitArray LambdaClosedLoopOnCutMode_Arr = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            arr.Set(32, LambdaClosedLoopOnCutMode_Arr[1]);//LSB
            arr.Set(33, LambdaClosedLoopOnCutMode_Arr[0]);//MSB
            arr.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            
            BitArray Burnout_SwitchMode_Arr = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            arr.Set(35, Burnout_SwitchMode_Arr[1]); // LSB
            arr.Set(36, Burnout_SwitchMode_Arr[0]); // MSB

            BitArray Inj_BankA_FuelFlow_DecQtty_Arr = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            arr.Set(37, Inj_BankA_FuelFlow_DecQtty_Arr[1]);// LSB
            arr.Set(38, Inj_BankA_FuelFlow_DecQtty_Arr[0]);// MSB
            BitArray Inj_BankB_FuelFlow_DecQtty_Arr = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            arr.Set(39, Inj_BankB_FuelFlow_DecQtty_Arr[1]);// LSB
            arr.Set(40, Inj_BankB_FuelFlow_DecQtty_Arr[0]);// MSB

            BitArray GearChangeOut_Mode_Arr = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            arr.Set(41, GearChangeOut_Mode_Arr[1]);// LSB
            arr.Set(42, GearChangeOut_Mode_Arr[0]);// MSB
            arr.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);
            BitArray GearChangeOut_ResetSource_Arr = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            arr.Set(44, GearChangeOut_ResetSource_Arr[1]);// LSB
            arr.Set(45, GearChangeOut_ResetSource_Arr[0]);// MSB
            arr.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            arr.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);
            BitArray GearChangeOut_MultiOutMode_Arr = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            arr.Set(48, GearChangeOut_MultiOutMode_Arr[1]);//LSB
            arr.Set(49, GearChangeOut_MultiOutMode_Arr[0]);//MSB
            // True only for KeepActive, so any other duration mode encodes as 0.
            arr.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            
            arr.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            arr.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            arr.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);
            // Three-bit shifter type across positions 54 to 56, with value bit 2 at 54. For
            // example, 4 (100) sets only position 54.
            BitArray GearController_StGage_Shifter_Type_Arr =  new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            arr.Set(54, GearController_StGage_Shifter_Type_Arr[2]);
            arr.Set(55, GearController_StGage_Shifter_Type_Arr[1]);
            arr.Set(56, GearController_StGage_Shifter_Type_Arr[0]);
            arr.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);

            arr.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            arr.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            arr.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            arr.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            arr.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            arr.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            byte[] b1 = BitMisc.FromReverseBitArray(arr);

            b.Add(b1);

            return b;
        }

        /// <summary>
        /// Unlike the other flag words, this one is packed with BitArray.CopyTo. That puts position
        /// 0 in the least significant bit of the first byte and position 8 in the least significant
        /// bit of the second. Positions 19 to 31 stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray arr = new BitArray(32, false);

            arr.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            arr.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            arr.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            arr.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            arr.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            arr.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            arr.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            arr.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            arr.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            arr.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            arr.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            arr.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            arr.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            arr.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            arr.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            arr.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            arr.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            arr.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            arr.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

           
            
            // arr.Count / 8 gives four bytes for the 32 positions. For example, with only Cil1 and
            // Cil9 set the bytes are 0x01, 0x01, 0x00, 0x00.
            byte[] bytes = new byte[arr.Count / 8];
            arr.CopyTo(bytes, 0);
            b.Add(bytes);

            return b;
        }

        /// <summary>
        /// Positions 23 to 31 stay false. Mode uses three bits, ControlReaction four, and
        /// SystemPressure, ValveType and ValveSpeed two each, all with the value's highest kept bit
        /// at the lowest position.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();

            // Adjust Flag
            BitArray arr = new BitArray(32, false);

            arr.Set(0, Ajuste.Config.WstgtFlags.Enabled);          
            // For example, Mode = 5 (101) sets positions 1 and 3 and clears 2, and bits 3 and
            // above of Mode are ignored.
            BitArray Mode_Arr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            arr.Set(1, Mode_Arr[2]); // LSB
            arr.Set(2, Mode_Arr[1]); // |
            arr.Set(3, Mode_Arr[0]); // MSB

            arr.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            arr.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            arr.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            arr.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            arr.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            arr.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);
            
            BitArray SystemPressure_Arr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            arr.Set(10, SystemPressure_Arr[1]); // LSB
            arr.Set(11, SystemPressure_Arr[0]); // MSB

            BitArray ValveType_Arr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            arr.Set(12, ValveType_Arr[1]); // LSB
            arr.Set(13, ValveType_Arr[0]); // MSB

            BitArray ValveSpeed_Arr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            arr.Set(14, ValveSpeed_Arr[1]); // LSB
            arr.Set(15, ValveSpeed_Arr[0]); // MSB

            // ControlReaction runs from value bit 3 at position 16 down to bit 0 at position 19.
            // For example, 9 (1001) sets positions 16 and 19.
            BitArray ControlReaction_Arr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            arr.Set(16, ControlReaction_Arr[3]); // LSB
            arr.Set(17, ControlReaction_Arr[2]); // |
            arr.Set(18, ControlReaction_Arr[1]); // |
            arr.Set(19, ControlReaction_Arr[0]); // MSB

            // True only for PID, so any other control type encodes as 0.
            arr.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            arr.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            arr.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
        

            byte[] b1 = BitMisc.FromReverseBitArray(arr);

            b.Add(b1);

            return b;
        }

        /// <summary>
        /// Only positions 0 to 6 of the 64 are assigned, and the rest stay false.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray b = new ByteArray();

            // Adjust Flag
            BitArray arr = new BitArray(64, false);

            // 0
            arr.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            arr.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            arr.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            arr.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            // Three-bit sensor type with value bit 2 at position 4. For example, a sensor type of
            // 1 sets only position 6.
            BitArray GearController_SensorType_Arr= new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            arr.Set(4, GearController_SensorType_Arr[2]); // LSB
            arr.Set(5, GearController_SensorType_Arr[1]);
            arr.Set(6, GearController_SensorType_Arr[0]); // MSB
            
            byte[] b1 = BitMisc.FromReverseBitArray(arr);

            b.Add(b1);

            return b;
        }
        #endregion
    }
}
