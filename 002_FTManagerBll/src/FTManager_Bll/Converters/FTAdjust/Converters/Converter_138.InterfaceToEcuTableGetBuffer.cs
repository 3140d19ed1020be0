/*
 * Turns the adjustment held in Ajuste into the byte layout of format 138. It covers interface and
 * dash settings, CAN settings, sensor flags, datalogger settings, the FTManager channel list, LED
 * settings and ECU tables. Each builder creates a fresh ByteArray, appends fields in a fixed order
 * and returns it, and composite builders nest the smaller ones, so a section's bytes follow call
 * order. Boolean options are packed into fixed-width BitArrays, with multi-bit enum modes placed
 * most significant bit first, before BitMisc turns them into bytes. Numeric fields pass through
 * Convert.ToInt16, ToUInt16 or ToByte, which round doubles and throw OverflowException when a
 * value does not fit, and the FTManager builder also edits Ajuste's channel list before writing
 * it.
 */
using System;
using System.Collections;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_138 : IConverter
    {
        /// <summary>
        /// Format number passed to MeasureValueUtils.GetMeasureValue when the FTManager channel
        /// limits are scaled.
        /// </summary>
        private static readonly int VERSION = 138;


        /// <summary>
        /// Builds the interface section in this order: packed interface flags, buzzer and backlight
        /// levels, the four units, start screen and RPM bar limit, one entry per main dash item,
        /// then demo time, fuel-flow unit text and dash quantity.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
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

                // No count precedes the items, so the number written equals DashItems.Length;
                // Dash_Qtty is written separately at the end of the section.
                for (int iterator = 0; iterator < Ajuste.Interface.DashItems.Length; iterator++)
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[iterator]));

                ret.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
                ret.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
                ret.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            }
            catch (Exception exception)
            { throw exception; }

            return ret;
        }

        /// <summary>
        /// Packs interface options into 32 bits: buzzer mode in bits 0-1, bits 2-3 left false,
        /// single flags in bits 4-8 and 12-13, backlight mode in bits 9-11, and bits 14-31 false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray temp = new BitArray(32, false);
            BitArray aux = null;

            //Flags de configuracao do modo de funcionamento do Buzzer.
            aux = new BitArray(new Int32[1] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            // A BitArray built from an Int32 holds the least significant bit at index 0, so aux[1]
            // is the high bit and the two-bit mode lands high bit first. Example: BuzzerMode 2
            // (binary 10) sets bit 0 true and bit 1 false.
            temp.Set(0, aux[1]);
            temp.Set(1, aux[0]);

            // 2 bits vazios -> reservado
            temp.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            temp.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            temp.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            temp.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            temp.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            //Backlight Mode: 00 BackLight U_ROM Values, 01 BackLight Day / BackLight Night, 02 BackLight Day / Sidelights, 03 Day / Night Inputs
            aux = new BitArray(new Int32[1] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            // Three-bit mode, again high bit first: BackLightMode 3 (binary 011) gives bit 9
            // false, bit 10 true and bit 11 true. Any higher bit of the value is dropped.
            temp.Set(9, aux[2]);
            temp.Set(10, aux[1]);
            temp.Set(11, aux[0]);

            temp.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            temp.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            Byte[] buff = BitMisc.FromReverseBitArray(temp);
            ret.Add(buff);
            return ret;
        }

        /// <summary>
        /// Writes one dash item as eleven 16-bit conversions. ComponentType, DashItem and AlarmType
        /// go through ToUInt16, so a negative value throws OverflowException, while the display and
        /// alarm limits are signed.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToInt16(interfaceDashItem.Row));
            ret.Add(Convert.ToInt16(interfaceDashItem.Column));
            ret.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            ret.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // Constant zero field between the item identifier and the display range; removing it
            // would shift every later field of the item.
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
        /// Writes the first secondary dash page as back-to-back DashItem_GetBuffer entries with no
        /// count prefix; the second and third page builders repeat this over their own arrays.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                for (int iterator = 0; iterator < Ajuste.Interface.DashItems_Secondary_1.Length; iterator++)
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[iterator]));
            }
            catch (Exception exception)
            { throw exception; }

            return ret;
        }

        /// <summary>
        /// Same layout as the first secondary page, over DashItems_Secondary_2.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                for (int iterator = 0; iterator < Ajuste.Interface.DashItems_Secondary_2.Length; iterator++)
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[iterator]));
            }
            catch (Exception exception)
            { throw exception; }

            return ret;
        }

        /// <summary>
        /// Same layout as the first secondary page, over DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                for (int iterator = 0; iterator < Ajuste.Interface.DashItems_Secondary_3.Length; iterator++)
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[iterator]));
            }
            catch (Exception exception)
            { throw exception; }

            return ret;
        }

        /// <summary>
        /// Builds the CAN section in this order: CAN flags, alarm flags, the data-ID enable bitmap,
        /// then eight EGT channel numbers for bus A and eight for bus B.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                ret.Add(CanFlags_GetBuffer());
                ret.Add(CanAlarmFlags_GetBuffer());
                ret.Add(CanDataID_EN_GetBuffer());
                ret.Add(CanEgt_A_Channels_GetBuffer());
                ret.Add(CanEgt_B_Channels_GetBuffer());
            }
            catch (Exception exception)
            { throw exception; }

            return ret;
        }

        /// <summary>
        /// Packs CAN options into 16 bits. Bits 0-2 and 8-10 are always false whatever the settings
        /// hold; bus B options take bits 3-7 and bus A options bits 11-15, each with a three-bit
        /// mode written high bit first.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray temp = new BitArray(16, false);
            BitArray aux = null;

            //DASH1_CAN_EN OFF
            temp.Set(0, false);
            temp.Set(1, false);
            temp.Set(2, false);

            temp.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            temp.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // Example: CAN_B_Mode 4 (binary 100) sets bit 5 true and bits 6 and 7 false.
            aux = new BitArray(new Int32[1] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            temp.Set(5, aux[2]);
            temp.Set(6, aux[1]);
            temp.Set(7, aux[0]);

            //EXTERN_LED_EN - OFF
            temp.Set(8, false);
            //BOOST2_SHIFT_EN - OFF
            temp.Set(9, false);
            //EGT_ALM_EN - OFF
            temp.Set(10, false);

            temp.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            temp.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            aux = new BitArray(new Int32[1] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            temp.Set(13, aux[2]);
            temp.Set(14, aux[1]);
            temp.Set(15, aux[0]);

            Byte[] buff = BitMisc.FromReverseBitArray(temp);
            ret.Add(buff);
            return ret;
        }

        /// <summary>
        /// Copies the per-ID enable flags into CANDATAID_EN_SIZE bits and then into
        /// CANDATAID_EN_SIZE / 8 bytes. Unlike the other flag builders it uses BitArray.CopyTo,
        /// which puts flag 0 in the lowest bit of the first byte and flag 8 in the lowest bit of
        /// the second.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray temp = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                temp[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            Byte[] buff = new Byte[CanSettings.CANDATAID_EN_SIZE / 8];
            temp.CopyTo(buff, 0);
            ret.Add(buff);
            return ret;
        }

        /// <summary>
        /// Writes the eight bus A EGT channel selections as unsigned 16-bit values, channel 1
        /// first; a negative selection throws OverflowException.
        /// </summary>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return ret;
        }

        /// <summary>
        /// Same layout as bus A, for the bus B EGT channel selections.
        /// </summary>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return ret;
        }

        /// <summary>
        /// Alarm enables for five CAN-sourced measurements in bits 0-4; bits 5-15 stay false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray temp = new BitArray(16, false);

            //Flags para acionar o alarme do Boost2/Shift/ECC2 (bit 0).
            temp.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            // Dispara alarme em função da medição gear vinda da CAN 1.
            temp.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            // Dispara alarme em função da medição ADC8_v vinda da CAN 1.
            temp.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            // Dispara alarme em função da medição fase_o2 vinda da CAN 1.
            temp.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            temp.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            Byte[] buff = BitMisc.FromReverseBitArray(temp);
            ret.Add(buff);
            return ret;
        }

        /// <summary>
        /// Sensor section: the lambda flag block followed by the EGT flag block, each 16 bits wide.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                ret.Add(SensorLambdaFlags_GetBuffer());
                ret.Add(SensorEgtFlags_GetBuffer());
            }
            catch (Exception exception)
            { throw exception; }

            return ret;
        }

        /// <summary>
        /// Three lambda placement flags in bits 0-2; the other 13 bits are false.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray temp = new BitArray(16, false);

            //Flags para se ter acesso as funcoes do sensor Lambda nos cilindros.
            temp.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            //Flags para se ter acesso as funcoes do sensor Lambda nas laterais do cilindro.
            temp.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            //Flags para se ter acesso as funcoes do sensor Lambda no escape.
            temp.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            Byte[] buff = BitMisc.FromReverseBitArray(temp);
            ret.Add(buff);
            return ret;
        }

        /// <summary>
        /// Three EGT placement flags in bits 0-2, matching the lambda layout; the other 13 bits are
        /// false.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray temp = new BitArray(16, false);

            //Flags para se ter acesso as funcoes do sensor EGT nos cilindros.
            temp.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            //Flags para se ter acesso as funcoes do sensor EGT nas laterais do cilindro.
            temp.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            //Flags para se ter acesso as funcoes do sensor EGT no escape.
            temp.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            Byte[] buff = BitMisc.FromReverseBitArray(temp);
            ret.Add(buff);
            return ret;
        }

        /// <summary>
        /// Builds the datalogger section: flags, start thresholds, sample rate, finish timeout, a
        /// reserved zero, the channel count, then a channel table padded up to
        /// DATALOGGER_CHANNELS_CAPACITY_128 entries.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                ret.Add(DataloggerFlags_GetBuffer());

                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
                // Timeout is stored in hundredths: 2.5 becomes 250. Convert.ToUInt16 rounds the
                // quotient, absorbing floating error such as 249.99999, and throws for negatives
                // or results above 65535.
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01D));
                ret.Add(Convert.ToUInt16(0)); //Reservado

                // ChannelCount is written as stored, while the loops below use Channels.Count.
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
                for (int iterator = 0; iterator < Ajuste.Datalogger.Channels.Count; iterator++)
                {
                    ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[iterator].ChannelID));
                    ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[iterator].ChannelDivClock));
                }

                // Pads with default-constructed items so the table keeps a fixed number of
                // entries: with 3 channels and capacity 128, 125 filler pairs follow. If
                // Channels.Count exceeds the capacity the loop does not run.
                for (int iterator = 0; iterator < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; iterator++)
                {
                    DataloggerChannelItem dataloggerChannelItemEmpty = new DataloggerChannelItem();
                    ret.Add(Convert.ToUInt16(dataloggerChannelItemEmpty.ChannelID));
                    ret.Add(Convert.ToUInt16(dataloggerChannelItemEmpty.ChannelDivClock));
                }
            }
            catch (Exception exception)
            { throw exception; }

            return ret;
        }

        /// <summary>
        /// Datalogger flags in 16 bits: four enables in bits 0-3, bit 4 true only when the start
        /// reference is Speed, the two-bit start mode in bits 5-6 high bit first, map export in bit
        /// 7, and bits 8-15 false.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray temp = new BitArray(16, false);
            BitArray aux = null;

            //Enables Datalogger.
            temp.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            //Enable Datalogger Auto Start
            temp.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            //Enable Dash Button
            temp.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            //Enable Auto Finish
            temp.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            //Datalogger Start Referency Type
            temp.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            //Datalogger Start Mode
            aux = new BitArray(new Int32[1] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            temp.Set(5, aux[1]);
            temp.Set(6, aux[0]);
            //Export Map In CSV
            temp.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);

            Byte[] buff = BitMisc.FromReverseBitArray(temp);
            ret.Add(buff);
            return ret;
        }

        /// <summary>
        /// Serializes the FTManager channel list into exactly FTMANAGER_SETTINGS_BUFFER_SIZE_V1
        /// bytes. It first edits Ajuste.Datalogger.FTManagerChannels in place, so the removals and
        /// truncation persist after the call and affect any later reader of that list.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray ret = new ByteArray();
            // Channels with any of these four measure IDs are dropped before writing, so they
            // never appear in the count or the entries.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == (InSensor.MeasureTypeEnum.IgnCutIndex));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == (InSensor.MeasureTypeEnum.DigitalChannelIndex));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == (InSensor.MeasureTypeEnum.DigitalChannel2Index));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == (InSensor.MeasureTypeEnum.DigitalChannel3Index));
            // Keeps only the first FTMANAGER_SETTINGS_CAPACITY_V1 channels and deletes the rest
            // from the list.
            if (Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);
            // The count is taken after pruning, so it matches the number of entries that follow.
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));

            for (int iterator = 0; iterator < Ajuste.Datalogger.FTManagerChannels.Count; iterator++)
            {
                FTManagerChannelConfig ftManagerChannelConfig = Ajuste.Datalogger.FTManagerChannels[iterator];
                ret.Add(Convert.ToUInt16(ftManagerChannelConfig.ChannelID));

                // Six display options in bits 0-5 of an 8-bit array; bits 6-7 are false.
                BitArray flags = new BitArray(8, false);
                flags.Set(0, ftManagerChannelConfig.Enable);
                flags.Set(1, ftManagerChannelConfig.Visible);
                flags.Set(2, ftManagerChannelConfig.FixScale);
                flags.Set(3, ftManagerChannelConfig.MinAuto);
                flags.Set(4, ftManagerChannelConfig.MaxAuto);
                flags.Set(5, ftManagerChannelConfig.TimeBased);
                ret.Add(BitMisc.FromReverseBitArray(flags));

                // Colour, smoothing, group and order each take one byte; Convert.ToByte throws
                // OverflowException outside 0-255.
                ret.Add(Convert.ToByte(ftManagerChannelConfig.ColorR));
                ret.Add(Convert.ToByte(ftManagerChannelConfig.ColorG));
                ret.Add(Convert.ToByte(ftManagerChannelConfig.ColorB));
                ret.Add(Convert.ToByte(ftManagerChannelConfig.Smooth));
                ret.Add(Convert.ToByte(ftManagerChannelConfig.Group));
                ret.Add(Convert.ToByte(ftManagerChannelConfig.Order));

                // Factor is GetMeasureValue evaluated with 1 for this channel, and the stored
                // limits are divided by it to get the numbers written. Example: a factor of 0.1
                // turns a MinValue of 12.5 into 125.
                double factor = MeasureValueUtils.GetMeasureValue(ftManagerChannelConfig.ChannelID, 1, Ajuste, VERSION);

                double minValeu = (double)ftManagerChannelConfig.MinValue / factor;
                double maxValeu = (double)ftManagerChannelConfig.MaxValue / factor;

                // 0 divided by 0 gives NaN, which is written as 0. A zero factor with a nonzero
                // limit gives an infinity, which the clamps below turn into the nearest Int16
                // bound.
                if (double.IsNaN(minValeu))
                    minValeu = 0;
                if (double.IsNaN(maxValeu))
                    maxValeu = 0;
                // Clamping to the Int16 range keeps Convert.ToInt16 from throwing: a scaled value
                // of 40000 is written as 32767.
                if (minValeu < short.MinValue)
                    minValeu = short.MinValue;
                if (minValeu > short.MaxValue)
                    minValeu = short.MaxValue;
                if (maxValeu < short.MinValue)
                    maxValeu = short.MinValue;
                if (maxValeu > short.MaxValue)
                    maxValeu = short.MaxValue;

                // Convert.ToInt16 rounds halves to even, so 12.5 becomes 12 and 13.5 becomes 14.
                ret.Add(Convert.ToInt16(minValeu));
                ret.Add(Convert.ToInt16(maxValeu));
            }

            // Copies the variable-length data into a buffer of fixed size built from a new byte
            // array, whose elements start at zero. Bytes beyond that size are cut off and unused
            // space stays zero, so the section length does not vary.
            ByteArray rett = new ByteArray(new Byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);
            for (int iterator = 0; iterator < ret.Count; iterator++)
            {
                if (iterator < rett.Count)
                    rett[iterator] = ret[iterator];
            }

            return rett;
        }

        /// <summary>
        /// LED section: the 32-bit LED flags, day and night brightness, then side LEDs 1 to 4 in
        /// that order.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray ret = new ByteArray();

            ret.Add(LedsFlags_GetBuffer());
            ret.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            ret.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return ret;
        }

        /// <summary>
        /// Bit 0 enables the RPM LED bar; the bar mode fills bits 1-2 and the alert mode bits 3-4,
        /// each high bit first; bits 5-31 are false. The modes pass through ToByte, so a mode above
        /// 255 throws, and only their two low bits are kept.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray temp = new BitArray(32, false);
            BitArray aux = null;

            temp.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            //Operation Mode: 00 - Sup OR Inf, 01 - Sup AND Inf, 10 - Activation Only
            aux = new BitArray(new Byte[1] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            temp.Set(1, aux[1]);
            temp.Set(2, aux[0]);
            //Operation Mode: 00 - Sup OR Inf, 01 - Sup AND Inf, 10 - Activation Only
            aux = new BitArray(new Byte[1] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            temp.Set(3, aux[1]);
            temp.Set(4, aux[0]);

            Byte[] buff = BitMisc.FromReverseBitArray(temp);
            ret.Add(buff);
            return ret;
        }

        /// <summary>
        /// One side LED: colour, its 16-bit flag block, then activation conditions 1, 2 and 3 in
        /// that order.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToInt16(ledSideConfig.Color));
            ret.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            // Condições de ativação para o acionamento do LED.
            ret.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            ret.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            ret.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return ret;
        }

        /// <summary>
        /// Colour mode in bits 0-1, high bit first, and the enable flag in bit 2 of a 16-bit block.
        /// Example: ColorMode 1 sets bit 0 false and bit 1 true.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray ret = new ByteArray();

            BitArray temp = new BitArray(16, false);
            BitArray aux = null;

            //Operation Mode: 00 - Sup OR Inf, 01 - Sup AND Inf, 10 - Activation Only
            aux = new BitArray(new Byte[1] { Convert.ToByte(ledSideFlags.ColorMode) });
            temp.Set(0, aux[1]);
            temp.Set(1, aux[0]);
            temp.Set(2, ledSideFlags.Enabled);

            Byte[] buff = BitMisc.FromReverseBitArray(temp);
            ret.Add(buff);
            return ret;
        }

        /// <summary>
        /// Operation, activation type and dash item go through ToUInt16 and the two limits through
        /// ToInt16, in that order.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(ledCondition.Operation));
            ret.Add(Convert.ToUInt16(ledCondition.Activation));
            ret.Add(Convert.ToUInt16(ledCondition.DashItem));
            ret.Add(Convert.ToInt16(ledCondition.ValueInf));
            ret.Add(Convert.ToInt16(ledCondition.ValueSup));

            return ret;
        }

        /// <summary>
        /// Passes each axis count plus one; the other overload subtracts one, so the table is
        /// written at its exact size with no padding.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, String name,
            EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// Writes a table as the row and column counts as single bytes, then cols column-axis
        /// values, then for each of rows row slots its axis value followed by cols cells. The rows
        /// and cols arguments are one more than the slot counts wanted. Each value is multiplied by
        /// the factor EcuTable.FatorConversao gives for its value type and converted to Int16,
        /// which rounds and throws if out of range.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, String name,
            EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType,
            int rows, int cols)
        {
            ByteArray ret = new ByteArray();

            try
            {
                // Example: a 2x3 table with rows 5 and cols 5 gets 4 and 4 slots: header 2 and 3,
                // four column values (the last zero), and four row blocks of five values, the last
                // two blocks all zero.
                rows--;
                cols--;

                double rowFactor = EcuTable.FatorConversao(rowType);
                double colFactor = EcuTable.FatorConversao(colType);
                double valFactor = EcuTable.FatorConversao(valType);

                //Qtd. Linhas
                ret.Add(Convert.ToByte(ecuTable.Linhas.Count));
                //Qtd. Colunas
                ret.Add(Convert.ToByte(ecuTable.Colunas.Count));
                //Valores Colunas
                double valCol;
                for (int col = 0; col < ((double)cols); col++)
                {
                    // Column slots past the table's own columns are filled with 0.
                    if (col < ecuTable.Colunas.Count)
                        valCol = ecuTable.Colunas[col];
                    else
                        valCol = 0;
                    ret.Add(Convert.ToInt16(valCol * colFactor));
                }

                double valRow;
                for (int row = 0; row < rows; row++)
                {
                    if (row < ecuTable.Linhas.Count)
                    {
                        valRow = ecuTable.Linhas[row];
                        ret.Add(Convert.ToInt16(valRow * rowFactor));

                        double valSingle;
                        for (int col = 0; col < cols; col++)
                        {
                            if (col < ecuTable.Colunas.Count)
                                valSingle = ecuTable.Tabela[valRow][ecuTable.Colunas[col]];
                            else
                                valSingle = 0;
                            ret.Add(Convert.ToInt16(valSingle * valFactor));
                        }
                    }
                    else
                    {
                        // Padding rows write a zero axis value and a full row of zero cells, so
                        // every row block has the same length.
                        valRow = 0;
                        ret.Add(Convert.ToInt16(valRow * rowFactor));

                        double valSingle = 0;
                        for (int col = 0; col < cols; col++)
                        {
                            ret.Add(Convert.ToInt16(valSingle * valFactor));
                        }
                    }
                }
            }
            catch (Exception exception)
            { throw exception; }

            return ret;
        }

    }
}
