/*
 * Builds the binary images of several configuration blocks by appending fixed-width values to
 * ByteArray buffers in a fixed order: an input sensor, the interface with its dashboards, CAN
 * settings, sensor flags, datalogger, the FTManager channel settings and the LEDs. Each top-level
 * builder calls smaller helpers, and most of them read from the shared Ajuste object rather than
 * from parameters. Flag words are assembled bit by bit in a BitArray and then packed by
 * BitMisc.FromReverseBitArray. The layout comes only from the order and width of the Add calls, so
 * inserting, removing or resizing any one shifts every later field. InSensorGetBuffer and
 * DataloggerFTManagerSettingsGetBuffer also change the objects they read.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_144 : IConverter
    {

        #region InSensor
        /// <summary>
        /// Montar array de bytes do InSensor.
        /// </summary>
        /// <param name="inSensor"></param>
        /// <returns></returns>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray buffer = new ByteArray();

            // A zero LineaTableSize is replaced with 1 on the caller's InSensor object itself, not
            // just in the output, so the sensor keeps the value 1 after serialization.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            // Field order: type, measure type, offset, the 16-bit flag word, max, min, the whole
            // linearization table, table size, then averaging and digital settings, texts and
            // filter values. Convert.ToUInt16 throws OverflowException on negative values, and
            // Convert.ToInt16 throws on anything outside -32768..32767.
            buffer.Add(Convert.ToUInt16(inSensor.SensorType));
            buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
            buffer.Add(Convert.ToInt16(inSensor.OffSet));
            buffer.Add(ChConfig_GetBuffer(inSensor));
            buffer.Add(Convert.ToInt16(inSensor.Maximum));
            buffer.Add(Convert.ToInt16(inSensor.Minimum));
            // The table is written here, before LineaTableSize, and it always has IN_SENSOR_SIZE
            // entries, whatever its real size.
            buffer.Add(LineaTable_GetBuffer(inSensor));
            buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // These two values are single bytes, so anything above 255 makes Convert.ToByte throw.
            buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
            buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            buffer.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Texts are requested at fixed lengths of 3, 21 and 8 bytes, so the fields after them
            // keep fixed positions.
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
            buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // The Q factor is stored as a scaled integer: 1.5 / 0.01 = 150. Convert.ToInt16 rounds
            // to the nearest integer, which absorbs floating-point error such as 70.99999999999999
            // becoming 71.
            buffer.Add(Convert.ToInt16((inSensor.DigFilterQ / 0.01d)));//USADO (DigFilterQ * 100)
            buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            buffer.Add(inSensor.Vago_01);

            return buffer;
        }

        /// <summary>
        /// Montar array de bytes do flags do InSensor.
        /// </summary>
        /// <param name="inSensor"></param>
        /// <returns></returns>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();
            // Only bits 0 to 10 are set. Bits 11 to 15 stay false.
            BitArray flagsConfig = new BitArray(16, false);
            // new BitArray(byte[]) puts the least significant bit at index 0. Copying index 1 into
            // flag 0 and index 0 into flag 1 stores the two-bit mode high bit first. Example:
            // ChMode 2 (binary 10) gives flag 0 = true and flag 1 = false. Bits above the second
            // are ignored, so 5 (101) is written like 1.
            BitArray chModeArray = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            flagsConfig.Set(0, chModeArray[1]);
            flagsConfig.Set(1, chModeArray[0]);
            flagsConfig.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // The channel offset is a two-bit field, written high bit first into flags 3 and 4 in
            // the same way as the mode.
            BitArray chOffSetArray = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            flagsConfig.Set(3, chOffSetArray[1]);
            flagsConfig.Set(4, chOffSetArray[0]);

            flagsConfig.Set(5, inSensor.ChConfig.MaxMinEnabled);
            flagsConfig.Set(6, inSensor.ChConfig.PercentMode);
            flagsConfig.Set(7, inSensor.ChConfig.PuSel);
            flagsConfig.Set(8, inSensor.ChConfig.DigitalInverted);
            flagsConfig.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            flagsConfig.Set(10, inSensor.ChConfig.Calibrated);

            byte[] chConfigByte = BitMisc.FromReverseBitArray(flagsConfig);

            buffer.Add(chConfigByte);

            return buffer;
        }

        /// <summary>
        /// Montar array de bytes da tabela Linea.
        /// </summary>
        /// <param name="inSensor"></param>
        /// <returns></returns>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();
            // Each array is built in table order. All tension values are written first, then all
            // values, not as interleaved pairs.
            ushort[] tensionItems = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] valueItems = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();
            // Array.Resize cuts longer tables and pads shorter ones with zeros. A table with 3
            // points gives 3 real entries followed by IN_SENSOR_SIZE - 3 zeros in each array.
            Array.Resize(ref tensionItems, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref valueItems, InSensorLineaTable.IN_SENSOR_SIZE);

            buffer.Add(tensionItems);
            buffer.Add(valueItems);

            return buffer;
        }
        #endregion

        #region Interface
        /// <summary>
        /// Montar array de bytes da InterfaceConfig.
        /// </summary>
        /// <returns></returns>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Order: the 32-bit flag block, ten 16-bit settings, every primary dash item, then
            // demo time, a 4-byte fuel-flow unit and Dash_Qtty.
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

            // The number of dash items written follows the array length, not Dash_Qtty, so the
            // block size changes with DashItems.Length.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            buffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));

            return buffer;
        }

        /// <summary>
        /// Montar array de bytes das flags do InterfaceConfig.
        /// </summary>
        /// <returns></returns>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // A 32-bit array is used, but only indexes 0 to 13 are set. Bits 2, 3 and 14 to 31 are
            // always false.
            BitArray flagsInterface = new BitArray(32, false);
            // The mode is narrowed with Convert.ToInt16 and widened back to int for the
            // BitArray(int[]) constructor. Index 0 is the least significant bit, and indexes 1 and
            // 0 go high bit first into flags 0 and 1.
            BitArray buzzerModeArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            flagsInterface.Set(0, buzzerModeArray[1]);
            flagsInterface.Set(1, buzzerModeArray[0]);
            flagsInterface.Set(2, false);
            flagsInterface.Set(3, false);
            flagsInterface.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            flagsInterface.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            flagsInterface.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            flagsInterface.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            flagsInterface.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            // The backlight mode takes three bits, high bit first. Example: 4 (binary 100) sets
            // flag 9 and clears flags 10 and 11.
            BitArray backLightModeArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            flagsInterface.Set(9, backLightModeArray[2]);
            flagsInterface.Set(10, backLightModeArray[1]);
            flagsInterface.Set(11, backLightModeArray[0]);
            flagsInterface.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            flagsInterface.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            byte[] interfaceConfigByte = BitMisc.FromReverseBitArray(flagsInterface);

            buffer.Add(interfaceConfigByte);

            return buffer;
        }

        /// <summary>
        /// Montar array de bytes de um DashItem do InterfaceConfig.
        /// </summary>
        /// <param name="interfaceDashItem"></param>
        /// <returns></returns>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            // Each dash item is eleven 16-bit values. Position, component type and item come
            // first. The fifth slot is always a zero placeholder, and the display range, alarm
            // type, alarm limits and caution value follow it.
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            buffer.Add(Convert.ToUInt16(0));
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            buffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return buffer;
        }

        /// <summary>
        /// Writes the first secondary dashboard using the same per-item layout as the primary one.
        /// Its size depends on DashItems_Secondary_1.Length.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception e)
            {
                throw e;
            }

            return buffer;
        }

        /// <summary>
        /// Same layout as the first secondary dashboard, using DashItems_Secondary_2.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return buffer;
        }

        /// <summary>
        /// Same layout as the first secondary dashboard, using DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return buffer;
        }
        #endregion

        #region Can
        /// <summary>
        /// Montar array de bytes do CanConfig.
        /// </summary>
        /// <returns></returns>
        private ByteArray CanSettingsGetBuffer()
        {
            // The alarm flags come right after the CAN flags and before the data-ID bits. This
            // write order, not the order of the methods in the file, is what sets the layout.
            ByteArray buffer = new ByteArray();
            buffer.Add(CanFlags_GetBuffer());
            buffer.Add(CanAlarmFlags_GetBuffer());
            buffer.Add(CanDataID_EN_GetBuffer());
            buffer.Add(CanEgt_A_Channels_GetBuffer());
            buffer.Add(CanEgt_B_Channels_GetBuffer());
            buffer.Add(CanKeyPadChannels_GetBuffer());
            buffer.Add(CanGMLan_EN_GetBuffer());

            return buffer;
        }

        /// <summary>
        /// Montar array de bytes do CanFlags do CanConfig.
        /// </summary>
        /// <returns></returns>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Bus B takes bits 3 to 7 and bus A takes bits 11 to 15, in the same pattern:
            // broadcast enable, bus enable, then a three-bit mode high bit first. Bits 0 to 2 and
            // 8 to 10 are always false.
            BitArray flagsCan = new BitArray(16, false);
            flagsCan.Set(0, false);
            flagsCan.Set(1, false);
            flagsCan.Set(2, false);
            flagsCan.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            flagsCan.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // Example: CAN_B_Mode 3 (binary 011) clears flag 5 and sets flags 6 and 7.
            BitArray canbModeArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            flagsCan.Set(5, canbModeArray[2]);
            flagsCan.Set(6, canbModeArray[1]);
            flagsCan.Set(7, canbModeArray[0]);
            flagsCan.Set(8, false);
            flagsCan.Set(9, false);
            flagsCan.Set(10, false);
            flagsCan.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            flagsCan.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            BitArray canaModeArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            flagsCan.Set(13, canaModeArray[2]);
            flagsCan.Set(14, canaModeArray[1]);
            flagsCan.Set(15, canaModeArray[0]);
            byte[] canConfigByte = BitMisc.FromReverseBitArray(flagsCan);

            buffer.Add(canConfigByte);

            return buffer;
        }


        /// <summary>
        /// Montar array de bytes do CanDataID_EN do CanConfig.
        /// </summary>
        /// <returns></returns>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Unlike the flag words, this bit set does not pass through FromReverseBitArray.
            // BitArray.CopyTo packs index i into byte i / 8 at bit i % 8, least significant first.
            // Example: with only elements 0 and 9 true, the first byte is 0x01 and the second is
            // 0x02.
            BitArray canDataId = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                // Reads exactly CANDATAID_EN_SIZE entries, so a shorter CanDataID_EN array throws
                // IndexOutOfRangeException.
                canDataId[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            byte[] canDataIdByte = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            canDataId.CopyTo(canDataIdByte, 0);

            buffer.Add(canDataIdByte);

            return buffer;
        }

        /// <summary>
        /// Montar array de bytes do CanGMLan_EN do CanConfig.
        /// </summary>
        /// <returns></returns>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // GMLan enables use the CANDATAID_EN_SIZE constant for both the bit count and the byte
            // count, so this block is the same length as the data-ID block and is packed the same
            // way, least significant bit first.
            BitArray canDataId = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);


            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                canDataId[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] canDataIdByte = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            canDataId.CopyTo(canDataIdByte, 0);

            buffer.Add(canDataIdByte);

            return buffer;
        }
        /// <summary>
        /// Montar array de bytes do CanEgt_A_Channels do CanConfig.
        /// </summary>
        /// <returns></returns>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Eight channel selections as unsigned 16-bit values, channels 1 to 8 in order.
            // Negative values or values above 65535 make the conversion throw.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return buffer;
        }
        /// <summary>
        /// Montar array de bytes do CanEgt_B_Channels do CanConfig.
        /// </summary>
        /// <returns></returns>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Same eight-value layout as EGT bank A, read from CanEgt_B_Channels.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return buffer;
        }

        /// <summary>
        /// Montar array de bytes do CanKeyPad_8_Channels do CanConfig.
        /// </summary>
        /// <returns></returns>
        private ByteArray CanKeyPadChannels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Eight keypad channel selections, written in the same unsigned 16-bit layout as the
            // EGT banks.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return buffer;
        }

        /// <summary>
        /// Montar array de bytes do CanAlarmFlags do CanConfig.
        /// </summary>
        /// <returns></returns>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Only bits 0 to 4 carry alarm enables. The remaining bits of the 16-bit word stay
            // false.
            BitArray flagsCanAlarmConfig = new BitArray(16, false);
            flagsCanAlarmConfig.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            flagsCanAlarmConfig.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            flagsCanAlarmConfig.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            flagsCanAlarmConfig.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            flagsCanAlarmConfig.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            byte[] canAlarmConfigByte = BitMisc.FromReverseBitArray(flagsCanAlarmConfig);

            buffer.Add(canAlarmConfigByte);

            return buffer;
        }
        #endregion

        #region Sensors
        /// <summary>
        /// Montar array de bytes do SensorsSettings.
        /// </summary>
        /// <returns></returns>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Two 16-bit flag words, lambda first and EGT second. Each has the same three-bit
            // layout.
            buffer.Add(SensorLambdaFlags_GetBuffer());
            buffer.Add(SensorEgtFlags_GetBuffer());

            return buffer;
        }

        /// <summary>
        /// Montar array de bytes das SensorLambdaFlags do SensorsSettings.
        /// </summary>
        /// <returns></returns>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Bits 0, 1 and 2 mark per-cylinder, per-side and exhaust sensors. All higher bits
            // stay false.
            BitArray sensorLambdaFlags = new BitArray(16, false);
            sensorLambdaFlags.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            sensorLambdaFlags.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            sensorLambdaFlags.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] flagsBytes = BitMisc.FromReverseBitArray(sensorLambdaFlags);

            buffer.Add(flagsBytes);

            return buffer;
        }

        /// <summary>
        /// Montar array de bytes das SensorEgtFlags do SensorsSettings.
        /// </summary>
        /// <returns></returns>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Same bit positions as the lambda flags, read from SensorEgtFlags.
            BitArray sensorEgtFlags = new BitArray(16, false);
            sensorEgtFlags.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            sensorEgtFlags.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            sensorEgtFlags.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] flagsBytes = BitMisc.FromReverseBitArray(sensorEgtFlags);

            buffer.Add(flagsBytes);

            return buffer;
        }
        #endregion

        #region Datalogger
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Order: the flag word, RPM start, sample rate, speed start, the finish timeout, a
            // zero placeholder, ChannelCount, then a fixed-length table of channel pairs.
            buffer.Add(DataloggerFlags_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is stored as a scaled integer: 2.5 / 0.01 = 250. A negative timeout or
            // one above 655.35 makes Convert.ToUInt16 throw.
            buffer.Add(Convert.ToUInt16((Ajuste.Datalogger.TimeOut_Finish / 0.01d)));//USADO (TimeOut_Finish * 100)
            buffer.Add(Convert.ToUInt16(0));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
            // Each real channel is written as an (ID, clock divider) pair of unsigned 16-bit
            // values.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }
            // Pads the table to DATALOGGER_CHANNELS_CAPACITY_128 pairs, using the values held by a
            // newly constructed DataloggerChannelItem. Example: 10 channels give 118 filler pairs.
            // If there are more channels than the capacity, the condition fails at once and no
            // padding is added.
            for (int i = 0; i < (DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count); i++)
            {
                DataloggerChannelItem item = new DataloggerChannelItem();
                buffer.Add(Convert.ToUInt16(item.ChannelID));
                buffer.Add(Convert.ToUInt16(item.ChannelDivClock));
            }


            return buffer;
        }

        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Bit 4 is true only when Auto_Reference is Speed, so any other reference gives false.
            // The two-bit StartMode goes high bit first into bits 5 and 6.
            BitArray dLgFlags = new BitArray(16, false);
            dLgFlags.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            dLgFlags.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            dLgFlags.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            dLgFlags.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            dLgFlags.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            BitArray startModeArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            dLgFlags.Set(5, startModeArray[1]);
            dLgFlags.Set(6, startModeArray[0]);
            dLgFlags.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            dLgFlags.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);

            byte[] dLgFlagsBytes = BitMisc.FromReverseBitArray(dLgFlags);

            buffer.Add(dLgFlagsBytes);

            return buffer;
        }

        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Changes the shared Ajuste.Datalogger.FTManagerChannels list: the four special
            // channel IDs are removed and are never written.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            // Trims the list to FTMANAGER_SETTINGS_CAPACITY_V1 entries, keeping the first ones.
            // The trimmed entries are also lost from Ajuste.
            if (Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

            // The count written here is taken after filtering and trimming, so it matches the
            // number of records that follow.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));
            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                // tabelar atributos dos canais
                FTManagerChannelConfig channelItem = Ajuste.Datalogger.FTManagerChannels[i];
                buffer.Add(Convert.ToUInt16(channelItem.ChannelID));
                // Only bits 0 to 5 are used. Bits 6 and 7 of the channel flag byte stay false.
                BitArray channelItemFlags = new BitArray(8, false);
                channelItemFlags.Set(0, channelItem.Enable);
                channelItemFlags.Set(1, channelItem.Visible);
                channelItemFlags.Set(2, channelItem.FixScale);
                channelItemFlags.Set(3, channelItem.MinAuto);
                channelItemFlags.Set(4, channelItem.MaxAuto);
                channelItemFlags.Set(5, channelItem.TimeBased);
                buffer.Add(BitMisc.FromReverseBitArray(channelItemFlags));
                // The color, smoothing, group and order values are single bytes, so anything above
                // 255 makes Convert.ToByte throw.
                buffer.Add(Convert.ToByte(channelItem.ColorR));
                buffer.Add(Convert.ToByte(channelItem.ColorG));
                buffer.Add(Convert.ToByte(channelItem.ColorB));
                buffer.Add(Convert.ToByte(channelItem.Smooth));
                buffer.Add(Convert.ToByte(channelItem.Group));
                buffer.Add(Convert.ToByte(channelItem.Order));

                //Recuperar valor medido em Bit
                double gain = MeasureValueUtils.GetMeasureValue(channelItem.ChannelID, 1, Ajuste, VERSION);

                //Armazenar valor medido
                double min = (channelItem.MinValue / gain);
                // The gain is the measured value of one raw unit, so dividing converts the display
                // range back to raw units. Example: MinValue 100 with gain 0.5 gives 200.
                double max = (channelItem.MaxValue / gain);

                // 0 / 0 gives NaN, which is written as 0. A non-zero value divided by a zero gain
                // gives an infinity, which the clamps below limit to -32768 or 32767.
                if (double.IsNaN(min)) min = 0;
                if (double.IsNaN(max)) max = 0;
                // Clamping to the Int16 range keeps Convert.ToInt16 from throwing
                // OverflowException on large values.
                if (min < -32768) min = -32768;
                if (min > 32767) min = 32767;
                if (max < -32768) max = -32768;
                if (max > 32767) max = 32767;
                buffer.Add(Convert.ToInt16(min));
                buffer.Add(Convert.ToInt16(max));
            }
            // The result always has FTMANAGER_SETTINGS_BUFFER_SIZE_V1 bytes. It starts from a
            // zeroed array, so a short record list leaves trailing zeros.
            ByteArray fullbuffer = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);
            for (int i = 0; i < buffer.Count; i++)
            {
                // Bytes beyond the fixed size are dropped, which can cut off the last channel
                // records.
                if (i < fullbuffer.Count)
                    fullbuffer[i] = buffer[i];
            }

            return fullbuffer;
        }
        #endregion

        #region Leds
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Order: the 32-bit LED flags, day and night brightness, then side LEDs 1 to 4.
            buffer.Add(LedsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return buffer;
        }

        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Only bits 0 to 4 are set. Bit 0 enables the RPM bar, bits 1 and 2 hold its two-bit
            // mode and bits 3 and 4 hold the alert mode, each high bit first.
            BitArray ledsFlags = new BitArray(32, false);
            ledsFlags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // new BitArray(byte[]) puts the least significant bit at index 0. Example: mode 1
            // clears flag 1 and sets flag 2.
            BitArray ledBarMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            ledsFlags.Set(1, ledBarMode[1]);
            ledsFlags.Set(2, ledBarMode[0]);
            BitArray ledBarAlertMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            ledsFlags.Set(3, ledBarAlertMode[1]);
            ledsFlags.Set(4, ledBarAlertMode[0]);
            buffer.Add(BitMisc.FromReverseBitArray(ledsFlags));

            return buffer;
        }

        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray buffer = new ByteArray();
            // Each side LED block holds its color as a 16-bit value, then its flags, then
            // conditions 1, 2 and 3 in that order.
            buffer.Add(Convert.ToInt16(ledSideConfig.Color));
            buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));
            return buffer;
        }
        #endregion
    }
}
