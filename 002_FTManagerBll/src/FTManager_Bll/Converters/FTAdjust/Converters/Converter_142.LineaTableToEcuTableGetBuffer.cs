/*
 * Serializes the settings held in Ajuste into ByteArray buffers: interface and dash layout, CAN,
 * sensors, datalogger, LEDs and security, plus sensor linearization tables. Each section is
 * written field by field in a fixed order. Section builders such as InterfaceGetBuffer or
 * CanSettingsGetBuffer join the buffers of smaller helpers, so the byte layout is set only by the
 * order of calls within each method. Boolean options are packed into BitArray words and turned
 * into bytes through BitMisc.FromReverseBitArray, with multi-bit enum modes written high bit
 * first. Every builder reads Ajuste, and DataloggerFTManagerSettingsGetBuffer also trims Ajuste's
 * FTManager channel list in place before writing it.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_142 : IConverter
    {

        /// <summary>
        /// Writes the sensor's linearization table as two parallel arrays: first every tension,
        /// then every value, not as interleaved pairs. Both arrays are forced to IN_SENSOR_SIZE
        /// entries, so the output length does not depend on how many points the table has.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();
            ushort[] tensions;
            short[] values;

            // Array.Resize pads missing entries with zero or drops entries past IN_SENSOR_SIZE; a
            // 3-point table with a size of 16 yields 3 real tensions followed by 13 zeros.
            // Convert.ToUInt16 rounds fractional tensions and throws OverflowException for
            // negative or too-large ones.
            tensions = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray(); Array.Resize(ref tensions, InSensorLineaTable.IN_SENSOR_SIZE);
            // Values go through Convert.ToInt16, so they may be negative but must lie within the
            // short range. Padding and truncation match the tensions array, so index i in both
            // still refers to the same point.
            values = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray(); Array.Resize(ref values, InSensorLineaTable.IN_SENSOR_SIZE);

            buffer.Add(tensions);
            buffer.Add(values);

            return buffer;
        }

        /// <summary>
        /// Builds the interface section in this order: the flags word, the scalar settings, every
        /// main dash item, then the demo time, fuel-flow unit and dash quantity. Fields are
        /// appended back to back, so moving any Add shifts every field after it.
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

            // One DashItem_GetBuffer block is written per entry, as many as DashItems holds; this
            // length is not checked against Dash_Qtty, which is written separately at the end.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
            {
                buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            }

            buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // The fuel-flow unit text takes a fixed 4-byte field whatever the string's length.
            buffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));

            return buffer;
        }

        /// <summary>
        /// Packs the interface options into a 32-bit BitArray in which bits 2, 3 and 14 to 31 stay
        /// false. Mode enums are spread across adjacent bits high bit first: a BuzzerMode of 2
        /// (binary 10) sets bit 0 and clears bit 1, and a BackLightMode of 3 (binary 011) clears
        /// bit 9 and sets bits 10 and 11.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(32, false);
            BitArray tmp;

            // A BitArray built from an int exposes the enum's bits with index 0 as the least
            // significant, so only the two lowest bits of BuzzerMode are kept and any higher bits
            // are dropped.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            flags.Set(0, tmp[1]);
            flags.Set(1, tmp[0]);

            flags.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            flags.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            flags.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            flags.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            flags.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // Three bits are taken here, so BackLightMode values 0 to 7 can be represented.
            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            flags.Set(9, tmp[2]);
            flags.Set(10, tmp[1]);
            flags.Set(11, tmp[0]);

            flags.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            flags.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            byte[] flags_Bytes = BitMisc.FromReverseBitArray(flags);
            buffer.Add(flags_Bytes);            

            return buffer;
        }        

        /// <summary>
        /// Writes one dash item as eleven consecutive values in a fixed order; the main list and
        /// the three secondary dash lists all use this same layout.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToInt16(interfaceDashItem.Row)); //Row data            
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column)); //Column data
            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType)); //Component type data
            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem)); //DashItem data
            // The CAN ID slot is always written as zero, whatever the item holds.
            buffer.Add(Convert.ToUInt16(0)); //CAN ID data

            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin)); //Min data
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax)); //Max data

            buffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType)); //Alarm type data
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin)); //Alarm min data
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax)); //Alarm max data
            buffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue)); //Caution value data

            return buffer;
        }

        /// <summary>
        /// Joins one DashItem_GetBuffer block per secondary-1 entry, and an empty array yields an
        /// empty buffer. The secondary-2 and secondary-3 builders below follow the same pattern
        /// over their own arrays.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                {
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return buffer;
        }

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

        /// <summary>
        /// Builds the CAN section in this order: general CAN flags, alarm flags, the enabled data
        /// ID bitmap, then the EGT channels for A and B. The alarm flags come before the data ID
        /// bitmap, not in the order the helpers appear in this file.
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

        /// <summary>
        /// Packs both CAN ports into a 16-bit word with the same layout for each: B uses bits 0 to
        /// 7 and A uses bits 8 to 15. Within each half the three lowest bits are held false, then
        /// come broadcast enable, port enable and a 3-bit mode written high bit first. A CAN_A_Mode
        /// of 4 (binary 100) sets bit 13 and clears bits 14 and 15.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);
            BitArray tmp;

            flags.Set(0, false);
            flags.Set(1, false);
            flags.Set(2, false);
            flags.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            flags.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            flags.Set(5, tmp[2]);
            flags.Set(6, tmp[1]);
            flags.Set(7, tmp[0]);

            flags.Set(8, false);
            flags.Set(9, false);
            flags.Set(10, false);
            flags.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            flags.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            flags.Set(13, tmp[2]);
            flags.Set(14, tmp[1]);
            flags.Set(15, tmp[0]);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// Copies CANDATAID_EN_SIZE enable flags into a BitArray and packs them with
        /// BitArray.CopyTo, not with the FromReverseBitArray path used for the other flag words.
        /// Ajuste.CanConfig.CanDataID_EN must have at least that many entries.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray canData = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
            {
                canData[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // CopyTo puts eight flags in each byte, with the lowest index in the least significant
            // bit. The array holds SIZE / 8 bytes, so a size of 64 gives 8 bytes; every bit fits
            // only when the size is a multiple of 8.
            byte[] canData_Bytes = new byte[FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8];
            canData.CopyTo(canData_Bytes, 0);
            buffer.Add(canData_Bytes);

            return buffer;
        }

        /// <summary>
        /// Writes the eight EGT channel assignments of group A, Channel_1 first, through
        /// Convert.ToUInt16, which throws for negative or out-of-range values.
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

        /// <summary>
        /// Uses the same layout as the A group, for the B EGT channels.
        /// </summary>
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
        /// Only bits 0 to 4 carry alarm options; the other eleven bits of the 16-bit word stay
        /// false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            flags.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            flags.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            flags.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            flags.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// The sensor section is the lambda flags word followed by the EGT flags word, and both use
        /// the same three bit positions.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(SensorLambdaFlags_GetBuffer());
            buffer.Add(SensorEgtFlags_GetBuffer());

            return buffer;
        }

        /// <summary>
        /// Only bits 0 to 2 are used; bits 3 to 15 stay false so the word keeps its fixed 16-bit
        /// width.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// Writes the datalogger flags and settings, then a channel table of ID and clock divider
        /// pairs padded to DATALOGGER_CHANNELS_CAPACITY_128 entries. ChannelCount is written as
        /// stored and is not taken from Channels.Count.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(DataloggerFlags_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is scaled to hundredths, so 2.5 becomes 250. Convert.ToUInt16 rounds the
            // result and throws for negative values or values above 65535, so timeouts beyond
            // 655.35 fail.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            // A zero fills this slot between the timeout and the channel count.
            buffer.Add(Convert.ToUInt16(0));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }
            // Fills the remaining slots with the ID and divider of a newly built
            // DataloggerChannelItem; with 10 real channels and a capacity of 128, 118 default
            // pairs follow. If Channels.Count exceeds the capacity, this loop runs zero times and
            // the earlier loop has already written every channel.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return buffer;
        }

        /// <summary>
        /// Packs the datalogger options into a 16-bit word. Bit 4 is set only when the auto
        /// reference is Speed, and StartMode takes bits 5 and 6 high bit first, so a StartMode of 1
        /// clears bit 5 and sets bit 6.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);
            BitArray tmp;

            flags.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            flags.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            flags.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            flags.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            flags.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            flags.Set(5, tmp[1]);
            flags.Set(6, tmp[0]);

            flags.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// Writes the FTManager channel list into a buffer of exactly
        /// FTMANAGER_SETTINGS_BUFFER_SIZE_V1 bytes. It changes Ajuste.Datalogger.FTManagerChannels
        /// in place, removing four channel kinds and any entries past
        /// FTMANAGER_SETTINGS_CAPACITY_V1. The caller's settings therefore change as a side effect,
        /// and a second call finds nothing left to remove.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            //Tirar o itens: IgnCutIndex, DigitalChannel_1, DigitalChannel_2, DigitalChannel_3
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);

            //Tirar itens que estao in o cap
            if (Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

            ByteArray buffer = new ByteArray();
            // The count written is the list size after trimming, so it never exceeds
            // FTMANAGER_SETTINGS_CAPACITY_V1.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));

            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                FTManagerChannelConfig item = Ajuste.Datalogger.FTManagerChannels[i];

                //Code data
                buffer.Add(Convert.ToUInt16(item.ChannelID));

                //Flags data
                BitArray flags = new BitArray(8, false);
                // The flags use an 8-bit BitArray in which bits 6 and 7 stay false.
                flags.Set(0, item.Enable);
                flags.Set(1, item.Visible);
                flags.Set(2, item.FixScale);
                flags.Set(3, item.MinAuto);
                flags.Set(4, item.MaxAuto);
                flags.Set(5, item.TimeBased);

                byte[] list = BitMisc.FromReverseBitArray(flags);
                buffer.Add(list);

                //Color data
                buffer.Add(Convert.ToByte(item.ColorR));
                buffer.Add(Convert.ToByte(item.ColorG));
                buffer.Add(Convert.ToByte(item.ColorB));

                //Data
                buffer.Add(Convert.ToByte(item.Smooth));
                // Convert.ToByte throws OverflowException for values outside 0 to 255, here and
                // for the color components above.
                buffer.Add(Convert.ToByte(item.Group));
                buffer.Add(Convert.ToByte(item.Order));

                //MinMax Value
                double factor = MeasureValueUtils.GetMeasureValue(item.ChannelID, 1, Ajuste, VERSION);

                // The factor is what GetMeasureValue returns for a raw value of 1, so dividing
                // turns the displayed min and max back into raw units. With a factor of 0.1, a
                // MaxValue of 150 becomes 1500.
                double minValue = item.MinValue / factor;
                double maxValue = item.MaxValue / factor;

                // A zero factor with a zero limit gives NaN, which becomes 0. A zero factor with a
                // nonzero limit gives an infinity, which the clamps below turn into short.MinValue
                // or short.MaxValue.
                if (double.IsNaN(minValue)) minValue = 0;
                if (double.IsNaN(maxValue)) maxValue = 0;
                // Clamping keeps Convert.ToInt16 from throwing: a factor of 0.1 and a MaxValue of
                // 5000 give 50000, which is written as 32767.
                if (minValue < short.MinValue) minValue = short.MinValue;
                if (minValue > short.MaxValue) minValue = short.MaxValue;

                if (maxValue < short.MinValue) maxValue = short.MinValue;
                if (maxValue > short.MaxValue) maxValue = short.MaxValue;

                // Convert.ToInt16 rounds to the nearest integer and sends halves to the even
                // neighbour, so 2.5 becomes 2.
                buffer.Add(Convert.ToInt16(minValue));
                buffer.Add(Convert.ToInt16(maxValue));
            }

            //Preenche o buffer, com o tamanho total dos itens
            ByteArray result = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);

            // Copies the item bytes into the zero-filled result of fixed size. Bytes beyond its
            // size are dropped and unused space stays zero, so the output length is always the
            // same.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (i < result.Count)
                    result[i] = buffer[i];
            }

            return result;
        }

        /// <summary>
        /// The LED section order is the flags word, day and night brightness, then the four side
        /// LED blocks, SideLed_1 first.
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

        /// <summary>
        /// Builds a 32-bit flag word that uses only bits 0 to 4. The RPM bar mode and alert mode
        /// each take two bits high bit first, so a mode of 2 sets bit 1 and clears bit 2.
        /// Convert.ToByte throws if a mode exceeds 255, and only the mode's two lowest bits are
        /// kept.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(32, false);
            BitArray tmp;

            flags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            byte rev_mode = Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            tmp = new BitArray(new byte[] { rev_mode });
            flags.Set(1, tmp[1]);
            flags.Set(2, tmp[0]);

            byte rev_alert_mode = Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
            tmp = new BitArray(new byte[] { rev_alert_mode });
            flags.Set(3, tmp[1]);
            flags.Set(4, tmp[0]);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// One side LED is written as its color, its flags word and three condition blocks, in that
        /// order.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToInt16(ledSideConfig.Color));
            buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return buffer;
        }

        /// <summary>
        /// ColorMode takes bits 0 and 1 high bit first and Enabled takes bit 2, so a ColorMode of 1
        /// clears bit 0 and sets bit 1.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);
            BitArray tmp;

            byte rev_colorMode = Convert.ToByte(ledSideFlags.ColorMode);
            tmp = new BitArray(new byte[] { rev_colorMode });
            flags.Set(0, tmp[1]);
            flags.Set(1, tmp[0]);

            flags.Set(2, ledSideFlags.Enabled);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// Each condition is three unsigned values (operation, activation, dash item) followed by
        /// the signed lower and upper limits.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));

            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }

        /// <summary>
        /// The security section is the flags word, then the fixed-length tuner password, then the
        /// lock bitmap for each item.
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
            BitArray flags = new BitArray(32, false);

            flags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            flags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// Writes the tuner password as exactly PASSWORD_MAX_SIZE entries. The stored password is
        /// decrypted with AES256.Decrypt only when it is not null or empty; each character is
        /// appended and the rest is zero-filled. A 4-character password with a maximum of 8 gives 4
        /// characters and 4 zeros, and characters past the maximum are dropped.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            string plainPass = "";
            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                plainPass = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (plainPass.Length > i) //> pra n acrescentar null no final. poderia ser >=
                    buffer.Add(plainPass[i]);
                else buffer.Add((byte)0);
            }

            return buffer;
        }

        /// <summary>
        /// Builds a lock bitmap of ITEMS_MAX_SIZE bits that starts all true. For each index that is
        /// a defined SecurityItemEnum value and has an entry in Security_Tuner_Items, the bit takes
        /// that entry's Locked value. Indexes with no enum value or no entry stay true.
        /// </summary>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray BA = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < BA.Count; i++)
            {
                //para cada item no enum, procura o menu selecionado na lista
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    //proc sel menu da lista
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;

                    // List.Find returns the first match, so if a menu has duplicate entries only
                    // the first one's Locked value is used.
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        //se encon, seta valor, se n ignora e fica auto true
                        BA.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // CopyTo packs eight items into each byte, with the lowest index in the least
            // significant bit. The byte count is Count / 8, so every bit fits only when
            // ITEMS_MAX_SIZE is a multiple of 8.
            byte[] BitAr_Bytes = new byte[BA.Count / 8];
            BA.CopyTo(BitAr_Bytes, 0);
            buffer.Add(BitAr_Bytes);

            return buffer;
        }

        /// <summary>
        /// A shorter overload that takes the sizes from the table itself. It passes the row count
        /// plus one and the column count plus one to the overload with explicit sizes, so a table
        /// with 16 rows and 12 columns is written with sizes 17 and 13.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(
            EcuTable ecuTable,
            string name,
            EcuTable.ValueTypeEnum rowType,
            EcuTable.ValueTypeEnum colType,
            EcuTable.ValueTypeEnum valType
            )
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType,
                    ecuTable.Linhas.Count + 1,
                    ecuTable.Colunas.Count + 1
                    );
        }
    }
}
