/*
 * Packs the settings held in Ajuste, and one input sensor's Linea table, into ByteArray blocks
 * whose layout is fixed by the order of the Add calls. Each section method (interface, CAN,
 * sensors, datalogger, LEDs, security) starts a new ByteArray, appends the blocks built by its
 * helper methods, and returns the result. Helper methods read Ajuste and VERSION. Only
 * DataloggerFTManagerSettingsGetBuffer changes Ajuste, by trimming its FTManagerChannels list.
 * Multi-bit enum settings are split into single bits, highest bit first, before each BitArray is
 * packed with BitMisc.FromReverseBitArray. Reordering any Add call moves every later field.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_140 : IConverter
    {
        #region InSensor

        /// <summary>
        /// Writes the whole tension column and then the whole value column, not interleaved pairs.
        /// Both columns are forced to IN_SENSOR_SIZE entries, so the block has the same length
        /// whatever the table holds.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();

            // Tensions become unsigned and values become signed 16-bit numbers. Convert throws
            // OverflowException on a negative tension, or on any number outside its target range,
            // so the block is never built from a table like that.
            ushort[] tensionTable = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] valueTable = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads short tables with zeros and cuts off long ones. For example, with
            // a size of 5 a three-point table gets two zero pairs at its end, and a seven-point
            // table loses its last two points.
            Array.Resize(ref tensionTable, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref valueTable, InSensorLineaTable.IN_SENSOR_SIZE);

            buffer.Add(tensionTable);
            buffer.Add(valueTable);

            return buffer;
        }

        #endregion

        #region Interface

        /// <summary>
        /// Block order: a 32-bit flag word, ten 16-bit settings, one DashItem block for each dash
        /// item, DemoTime, a 4-byte fuel flow unit field, then Dash_Qtty.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray buffer = new ByteArray();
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
            // No count is written before the items, so the length of DashItems decides where
            // DemoTime and every later field start.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
            {
                buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            }
            buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // The unit string takes a fixed 4-byte field, so Dash_Qtty keeps the same offset
            // whatever the string holds.
            buffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            return buffer;
        }

        /// <summary>
        /// Bits 2 and 3 are never set and stay zero. The 32-bit BitArray has room for more flags
        /// than bit 13.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(32, false);
            // BuzzerMode is read as an integer, and its two low bits are stored highest first. For
            // example, mode 2 (binary 10) sets bit 0 and clears bit 1, and mode 1 does the
            // opposite.
            BitArray bitArray_BuzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bitArray.Set(0, bitArray_BuzzerMode[1]);
            bitArray.Set(1, bitArray_BuzzerMode[0]);
            bitArray.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bitArray.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bitArray.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bitArray.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bitArray.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            // BackLightMode uses three bits, with bit 2 of the mode at position 9. For example,
            // mode 6 (binary 110) sets bits 9 and 10 and clears bit 11. Mode bits above bit 2 are
            // dropped.
            BitArray bitArray_BackLightMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            bitArray.Set(9, bitArray_BackLightMode[2]);
            bitArray.Set(10, bitArray_BackLightMode[1]);
            bitArray.Set(11, bitArray_BackLightMode[0]);
            bitArray.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            bitArray.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));
            return buffer;
        }

        /// <summary>
        /// Writes eleven 16-bit fields in a fixed order. Row, Column, the display limits, the alarm
        /// limits and CautionValue are signed, and the type and item codes are unsigned.
        /// </summary>
        private ByteArray DashItem_GetBuffer(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A zero is always written at this fifth position, between DashItem and ExibMin, so
            // the fields after it keep their places.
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
        /// Writes the first secondary dash list item by item, in array order, with no count before
        /// it. Any exception from a conversion is thrown again to the caller.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return buffer;
        }

        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return buffer;
        }

        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return buffer;
        }
        #endregion

        #region Can

        /// <summary>
        /// Block order: CAN flags, alarm flags, the data-ID enable bits, then the EGT channel lists
        /// for A and then B. The alarm flags come second here even though their method is defined
        /// later.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(CanFlags_GetBuffer());
            buffer.Add(CanAlarmFlags_GetBuffer());
            buffer.Add(CanDataID_EN_GetBuffer());
            buffer.Add(CanEgt_A_Channels_GetBuffer());
            buffer.Add(CanEgt_B_Channels_GetBuffer());
            return buffer;
        }

        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // CAN B settings use bits 3 to 7 and CAN A settings use bits 11 to 15. Bits 0 to 2 and
            // 8 to 10 are set to false on purpose to make that layout plain.
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, false);
            bitArray.Set(1, false);
            bitArray.Set(2, false);
            bitArray.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bitArray.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // The three mode bits are stored highest first. For example, CAN_B_Mode 5 (binary 101)
            // sets bits 5 and 7 and clears bit 6, and mode 4 sets only bit 5.
            BitArray bitArray_BCanMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bitArray.Set(5, bitArray_BCanMode[2]);
            bitArray.Set(6, bitArray_BCanMode[1]);
            bitArray.Set(7, bitArray_BCanMode[0]);
            bitArray.Set(8, false);
            bitArray.Set(9, false);
            bitArray.Set(10, false);
            bitArray.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bitArray.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            BitArray bitArray_ACanMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bitArray.Set(13, bitArray_ACanMode[2]);
            bitArray.Set(14, bitArray_ACanMode[1]);
            bitArray.Set(15, bitArray_ACanMode[0]);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));
            return buffer;
        }

        /// <summary>
        /// Copies each enable entry into a BitArray of CANDATAID_EN_SIZE bits and writes it as raw
        /// bytes. This does not go through BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArray[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            byte[] bytes = new byte[FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8];
            // BitArray.CopyTo puts bit i into byte i / 8 at bit i % 8, lowest bit first. For
            // example, enabling only entry 9 gives a second byte of 0x02.
            bitArray.CopyTo(bytes, 0);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Eight unsigned 16-bit channel settings, Channel_1 first. The B list below uses the same
        /// layout.
        /// </summary>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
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

        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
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
        /// Five alarm sources use bits 0 to 4, and the rest of the 16 bits stay zero.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bitArray.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bitArray.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bitArray.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bitArray.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));
            return buffer;
        }

        #endregion

        #region Sensors

        /// <summary>
        /// Lambda flags come first, then EGT flags. Each is a 16-bit word with the same three-bit
        /// layout.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(SensorLambdaFlags_GetBuffer());
            buffer.Add(SensorEgtFlags_GetBuffer());
            return buffer;
        }

        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));
            return buffer;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));
            return buffer;
        }

        #endregion

        #region Datalogger

        /// <summary>
        /// Block order: flags, four timing settings, a zero, ChannelCount, and then one (ID, clock
        /// divider) pair for each of the DATALOGGER_CHANNELS_CAPACITY_128 slots.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(DataloggerFlags_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // TimeOut_Finish is sent in hundredths. For example, 1.5 becomes 150. Negative values,
            // or values above 655.35, make Convert throw.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            buffer.Add(Convert.ToUInt16(0));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            // The pairs come from Channels.Count, not from the ChannelCount value written above,
            // so the two can differ.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Fills the unused slots with the ID and divider of a new default
            // DataloggerChannelItem. If Channels.Count is above capacity, the loop runs zero times
            // and every channel has already been written.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelID));
                buffer.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelDivClock));
            }

            return buffer;
        }

        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bitArray.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bitArray.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bitArray.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Bit 4 is set only when the start reference is Speed. Every other reference clears
            // it.
            bitArray.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            // Two StartMode bits, highest first. For example, mode 2 sets bit 5 and clears bit 6.
            BitArray bitArray_StartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bitArray.Set(5, bitArray_StartMode[1]);
            bitArray.Set(6, bitArray_StartMode[0]);
            bitArray.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));
            return buffer;
        }

        /// <summary>
        /// Per channel: the ID, a flag byte, the R, G and B colour bytes, Smooth, Group, Order,
        /// then the minimum and maximum as signed 16-bit numbers. The count comes before the
        /// channels.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // These RemoveAll and RemoveRange calls change Ajuste.Datalogger.FTManagerChannels
            // itself, not a copy. The channels stay removed after this method returns.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            // Keeps the first FTMANAGER_SETTINGS_CAPACITY_V1 channels and removes the rest. For
            // example, with a capacity of 20, a list of 25 loses entries 20 to 24.
            if (Ajuste.Datalogger.FTManagerChannels.Count > FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, Ajuste.Datalogger.FTManagerChannels.Count - FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

            // The count is written after the removals, so it matches the number of channels
            // written below.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));
            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig ch = Ajuste.Datalogger.FTManagerChannels[i];
                buffer.Add(Convert.ToUInt16(ch.ChannelID));
                // Six flags go into one byte. Bits 6 and 7 stay zero.
                BitArray bitArray = new BitArray(8, false);
                bitArray.Set(0, ch.Enable);
                bitArray.Set(1, ch.Visible);
                bitArray.Set(2, ch.FixScale);
                bitArray.Set(3, ch.MinAuto);
                bitArray.Set(4, ch.MaxAuto);
                bitArray.Set(5, ch.TimeBased);
                buffer.Add(BitMisc.FromReverseBitArray(bitArray));
                // Convert.ToByte throws OverflowException for any colour, Smooth, Group or Order
                // value outside 0 to 255.
                buffer.Add(Convert.ToByte(ch.ColorR));
                buffer.Add(Convert.ToByte(ch.ColorG));
                buffer.Add(Convert.ToByte(ch.ColorB));
                buffer.Add(Convert.ToByte(ch.Smooth));
                buffer.Add(Convert.ToByte(ch.Group));
                buffer.Add(Convert.ToByte(ch.Order));

                // Converts a raw value of 1 into its measured value, giving the scale factor.
                // Dividing by it turns the displayed limits into raw units. For example, a factor
                // of 0.1 turns a MinValue of 12.5 into 125.
                double times = MeasureValueUtils.GetMeasureValue(ch.ChannelID, 1, Ajuste, VERSION);
                double minValue = ch.MinValue / times;
                double maxValue = ch.MaxValue / times;
                // 0/0 gives NaN, which is stored as 0. A non-zero limit divided by zero gives
                // infinity, which the clamps below limit to the short range.
                if (double.IsNaN(minValue)) minValue = 0;
                if (double.IsNaN(maxValue)) maxValue = 0;
                // Clamping keeps Convert.ToInt16 from throwing OverflowException. Inside the
                // range, Convert rounds to the nearest whole number, with halves going to the even
                // neighbour.
                if (minValue < short.MinValue) minValue = short.MinValue;
                if (minValue > short.MaxValue) minValue = short.MaxValue;
                if (maxValue < short.MinValue) maxValue = short.MinValue;
                if (maxValue > short.MaxValue) maxValue = short.MaxValue;

                buffer.Add(Convert.ToInt16(minValue));
                buffer.Add(Convert.ToInt16(maxValue));
            }

            // The block always has the fixed length FTMANAGER_SETTINGS_BUFFER_SIZE_V1. Bytes past
            // that length are dropped, and unused bytes stay zero.
            var result = new ByteArray(new byte[FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);
            // Copies the packed channels into the zero-filled block of fixed size. The check drops
            // any byte at an index that the block does not have.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (i < result.Count)
                    result[i] = buffer[i];
            }
            return result;
        }

        #endregion

        #region LEDS

        /// <summary>
        /// Block order: a 32-bit flag word, the day and night brightness, then the four side LED
        /// blocks from SideLed_1 to SideLed_4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();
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
            BitArray bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // The mode is converted to a byte, so Convert throws for values above 255. Only its
            // two low bits are kept, highest first. For example, mode 1 clears bit 1 and sets bit
            // 2.
            BitArray bitArray_LedBarRPM_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bitArray.Set(1, bitArray_LedBarRPM_Mode[1]);
            bitArray.Set(2, bitArray_LedBarRPM_Mode[0]);
            BitArray bitArray_LedBarRPM_Alert_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bitArray.Set(3, bitArray_LedBarRPM_Alert_Mode[1]);
            bitArray.Set(4, bitArray_LedBarRPM_Alert_Mode[0]);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));
            return buffer;
        }

        /// <summary>
        /// Writes the colour, a 16-bit flag word, and three condition blocks of five 16-bit fields
        /// each, always in this order.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSide ledSideConfig)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToInt16(ledSideConfig.Color));
            buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));
            return buffer;
        }

        private ByteArray LedsSideFlags_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSideFlagsType ledSideFlags)
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            // ColorMode takes bits 0 and 1, highest first, and Enabled is bit 2.
            BitArray bitArray_ColorMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bitArray.Set(0, bitArray_ColorMode[1]);
            bitArray.Set(1, bitArray_ColorMode[0]);
            bitArray.Set(2, ledSideFlags.Enabled);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));
            return buffer;
        }

        /// <summary>
        /// Operation, Activation and DashItem are unsigned 16-bit fields. The two limits are
        /// signed.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSideCondition ledCondition)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }

        #endregion

        #region Security

        /// <summary>
        /// Block order: a 32-bit flag word, the fixed-length tuner password field, then the item
        /// lock bits.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(SecurityFlags_GetBuffer());
            buffer.Add(Security_Tuner_Password_GetBuffer());
            buffer.Add(Security_Tuner_Items_GetBuffer());

            return buffer;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bitArray.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));
            return buffer;
        }

        /// <summary>
        /// Always writes PASSWORD_MAX_SIZE entries. The password characters come first and zero
        /// bytes fill the rest. A longer password is cut at that size.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            string password = "";
            // The stored password is kept encrypted. It is decrypted only when set, and when it is
            // unset every entry is zero padding.
            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                password = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);
            for (int i = 0; i < FTManager_Bll.FTAdjust.Security.SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (password.Length > i)
                    buffer.Add(password[i]);
                else
                    buffer.Add((byte)0);
            }
            return buffer;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Every bit starts at true, so a position with no enum member, or with no matching
            // list entry, is sent as set.
            BitArray bitArray = new BitArray(FTManager_Bll.FTAdjust.Security.SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < bitArray.Count; i++)
            {
                // Only positions that are defined SecurityItemEnum values can be overridden, and
                // each takes the Locked value of its first matching list entry.
                if (Enum.IsDefined(typeof(FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum), i))
                {
                    FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum menu = (FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum)i;
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        bitArray.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }
            // Packs the bits lowest first, eight to a byte, so item 0 is the lowest bit of the
            // first byte.
            byte[] bytes = new byte[bitArray.Count / 8];
            bitArray.CopyTo(bytes, 0);
            buffer.Add(bytes);

            return buffer;
        }

        #endregion

        #region Tables

        /// <summary>
        /// Forwards to the overload with each dimension one larger than the number of rows and
        /// columns in the table. For example, a table with 16 rows and 12 columns is passed as 17
        /// by 13.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(FTManager_Bll.FTAdjust.Tables.Generic.EcuTable ecuTable, string name,
            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum rowType, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum colType, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }
        #endregion
    }
}
