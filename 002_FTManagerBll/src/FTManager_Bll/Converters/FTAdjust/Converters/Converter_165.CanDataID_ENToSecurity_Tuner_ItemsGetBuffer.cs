/*
 * Serializes the CAN, sensor, datalogger, LED and security parts of the Ajuste model into
 * ByteArray buffers, one method per block or sub-block. Composite builders call the smaller ones
 * and append their results in a fixed order, so the order of Add calls is the byte layout. Flag
 * words are filled as BitArray bit by bit and handed to BitMisc.FromReverseBitArray, while the
 * enable and lock lists are packed straight with BitArray.CopyTo. Everything reads the shared
 * Ajuste instance, and only the FTManager settings builder also changes it, by removing channels
 * from its list.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165 : IConverter
    {
        #region Public Properties

        /// <summary>
        /// Packs CanDataID_EN into a bitmask, one bit per entry. BitArray.CopyTo puts index 0 into
        /// the lowest bit of the first byte, so entries 0 to 7 fill byte 0. CANDATAID_EN_SIZE must
        /// be a multiple of 8, because the destination is SIZE/8 bytes and CopyTo throws if it is
        /// too short. CanDataID_EN must hold at least SIZE entries, or the loop throws.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            byte[] aux;
            BitArray bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArray[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            aux = new byte[(CanSettings.CANDATAID_EN_SIZE / 8)];
            bitArray.CopyTo(aux, 0);
            retorno.Add(aux);

            return retorno;
        }

        /// <summary>
        /// Same packing as CanDataID_EN_GetBuffer, but over CanGMLan_EN. It is sized by
        /// CANDATAID_EN_SIZE as well, so CanGMLan_EN needs at least that many entries.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            byte[] aux;
            BitArray bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArray[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            aux = new byte[(CanSettings.CANDATAID_EN_SIZE / 8)];
            bitArray.CopyTo(aux, 0);
            retorno.Add(aux);

            return retorno;
        }

        /// <summary>
        /// Writes the eight channels of EGT block A as 16-bit values, Channel_1 first.
        /// Convert.ToUInt16 throws OverflowException for a negative value or one above 65535.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return retorno;
        }

        /// <summary>
        /// Same eight-word layout as block A, taken from CanEgt_B_Channels.
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return retorno;
        }


        /// <summary>
        /// Four 16-bit words for the 4-channel EGT block A, Channel_1 first, with the same unsigned
        /// range rule.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

            return retorno;
        }

        /// <summary>
        /// Four 16-bit words from CanEgt4_B_Channels.
        /// </summary>
        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));

            return retorno;
        }

        /// <summary>
        /// Four 16-bit words from CanEgt4_C_Channels.
        /// </summary>
        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));

            return retorno;
        }

        /// <summary>
        /// Four 16-bit words from CanEgt4_D_Channels.
        /// </summary>
        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));

            return retorno;
        }

        /// <summary>
        /// Eight 16-bit words, one per keypad channel, in channel order.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return retorno;
        }

        /// <summary>
        /// Eight 16-bit words from CanKeyPad_8M_Channels, in channel order.
        /// </summary>
        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

            return retorno;
        }

        /// <summary>
        /// Five 16-bit words, matching the five channels of this keypad.
        /// </summary>
        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return retorno;
        }

        /// <summary>
        /// Four 16-bit words from CanKeyPad_4_Channels.
        /// </summary>
        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return retorno;
        }

        /// <summary>
        /// Builds a 16-bit alarm flag word. Only bits 0 to 4 are set from the model, and bits 5 to
        /// 15 stay false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();
            // The BitArray length sets the width handed to FromReverseBitArray, so changing 16
            // changes the word it produces.
            BitArray b2 = new BitArray(16, false);


            b2.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            b2.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            b2.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            b2.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            b2.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            var newBA2 = BitMisc.FromReverseBitArray(b2);
            retorno.Add(newBA2);

            return retorno;
        }

        /// <summary>
        /// Lambda flags come first and EGT flags second, each as its own 16-bit flag word.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(SensorLambdaFlags_GetBuffer());
            retorno.Add(SensorEgtFlags_GetBuffer());

            return retorno;
        }

        /// <summary>
        /// Bits 0 to 2 carry the cylinder, side and exhaust choices, and the remaining 13 bits of
        /// the 16 stay false.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            var retorno = new ByteArray();

            BitArray b = new BitArray(16, false);
            b.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            b.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            b.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);
            var newBA = BitMisc.FromReverseBitArray(b);
            retorno.Add(newBA);

            return retorno;
        }

        /// <summary>
        /// Same bit layout as the lambda flags, read from SensorEgtFlags.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            var retorno = new ByteArray();

            BitArray b = new BitArray(16, false);
            b.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            b.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            b.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);
            var newBA = BitMisc.FromReverseBitArray(b);
            retorno.Add(newBA);

            return retorno;
        }

        /// <summary>
        /// Layout: flag word, five 16-bit settings, ChannelCount, then one ID/divider pair per
        /// channel, padded with default items up to DATALOGGER_CHANNELS_CAPACITY_256 pairs.
        /// ChannelCount is written as stored and is not checked against Channels.Count.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(DataloggerFlags_GetBuffer());
            retorno.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            retorno.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            retorno.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is stored in hundredths. For example, 2.5 / 0.01 gives 250.
            // Convert.ToUInt16 rounds to nearest rather than truncating, so a quotient like
            // 249.9999 still becomes 250. A negative result or one above 65535 throws.
            retorno.Add(Convert.ToUInt16((Ajuste.Datalogger.TimeOut_Finish / 0.01)));
            retorno.Add(Convert.ToUInt16(0)); // não foi utilizado, mas foi preenchido com 0 pois foi o valor do buffer original
            retorno.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                retorno.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                retorno.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // The padding pairs come from a fresh DataloggerChannelItem's defaults. If
            // Channels.Count exceeds the capacity, this loop does not run and every channel is
            // still written above, so the block grows past its usual size.
            for (int x = 0; x < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; x++)
            {
                retorno.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                retorno.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return retorno;
        }

        /// <summary>
        /// Bits 0 to 4 are plain flags, with bit 4 true only when Auto_Reference is Speed. Bits 5
        /// and 6 hold StartMode, bits 7 to 9 hold the newer flags, and bits 10 to 15 stay false.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            var retorno = new ByteArray();

            BitArray flagsBA = new BitArray(16, false);

            flagsBA.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            flagsBA.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            flagsBA.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            flagsBA.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            flagsBA.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // StartMode is widened to a 32-bit BitArray so its low bits can be read by index.
            var startMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            // The two low bits go in swapped order. For example, StartMode 2 (binary 10) sets bit
            // 5 and clears bit 6, while StartMode 1 sets bit 6 only. Any higher bits of StartMode
            // are dropped.
            flagsBA.Set(5, startMode[1]); // bit 5
            flagsBA.Set(6, startMode[0]); // bit 6

            //Novos Campos para os buffers de 161
            flagsBA.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            flagsBA.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            flagsBA.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            var newBA = BitMisc.FromReverseBitArray(flagsBA);
            retorno.Add(newBA);

            return retorno;
        }

        /// <summary>
        /// Writes FTMANAGER_SETTINGS_VERSION, a channel count and one record per channel, then fits
        /// the result into a fixed FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL block.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            var retorno = new ByteArray();

            #region Remove os canais que deverão estar fora do buffer DATALOGGER_FTMANAGER_SETTINGS

            // These RemoveAll calls change Ajuste.Datalogger.FTManagerChannels itself, not a copy,
            // so the listed channels are gone from the model after this call. Running it again
            // removes nothing further.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel6Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel7Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel8Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex);

            #endregion Remove os canais que deverão estar fora do buffer DATALOGGER_FTMANAGER_SETTINGS

            // At most FTMANAGER_SETTINGS_CAPACITY_V2 records are written. Extra channels are
            // skipped, and the count field matches what is written.
            int count = Ajuste.Datalogger.FTManagerChannels.Count;

            if (count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                count = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            retorno.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            retorno.Add(Convert.ToUInt16(count));

            for (int i = 0; i < count; i++)
            {
                var channel = Ajuste.Datalogger.FTManagerChannels[i];

                retorno.Add(Convert.ToUInt16(channel.ChannelID));

                // Bits 0 to 5 hold the six display flags, and bits 6 and 7 stay false.
                var flags = new BitArray(8, false);

                flags.Set(0, channel.Enable);
                flags.Set(1, channel.Visible);
                flags.Set(2, channel.FixScale);
                flags.Set(3, channel.MinAuto);
                flags.Set(4, channel.MaxAuto);
                flags.Set(5, channel.TimeBased);

                var newBA = BitMisc.FromReverseBitArray(flags);
                retorno.Add(newBA);

                // Each of these six values goes in as one byte. Convert.ToByte throws if a value
                // is negative or above 255.
                retorno.Add(Convert.ToByte(channel.ColorR));
                retorno.Add(Convert.ToByte(channel.ColorG));
                retorno.Add(Convert.ToByte(channel.ColorB));
                retorno.Add(Convert.ToByte(channel.Smooth));
                retorno.Add(Convert.ToByte(channel.Group));
                retorno.Add(Convert.ToByte(channel.Order));

                // MinValue and MaxValue are divided by this per-channel factor before storage. For
                // example, MinValue 12.5 with a factor of 0.1 is stored as 125.
                double measureValue = MeasureValueUtils.GetMeasureValue(channel.ChannelID, 1, Ajuste, VERSION);

                double minAux = (channel.MinValue / measureValue);
                double maxAux = (channel.MaxValue / measureValue);

                // NaN arises when both the value and the factor are 0, and it is written as 0. A
                // zero factor with a nonzero value gives an infinity, which the clamps below turn
                // into the short limits.
                if (double.IsNaN(minAux))
                    minAux = 0;
                if (double.IsNaN(maxAux))
                    maxAux = 0;
                // The clamps keep Convert.ToInt16 from throwing OverflowException. Values inside
                // the range are rounded to nearest, not truncated.
                if (minAux < short.MinValue)
                    minAux = short.MinValue;
                if (minAux > short.MaxValue)
                    minAux = short.MaxValue;

                if (maxAux < short.MinValue)
                    maxAux = short.MinValue;
                if (maxAux > short.MaxValue)
                    maxAux = short.MaxValue;

                retorno.Add(Convert.ToInt16(minAux));
                retorno.Add(Convert.ToInt16(maxAux));
            }


            // The output is always FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes, taken from a zeroed
            // array. Bytes past its Count are dropped, and positions not reached keep zero.
            ByteArray buffer = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);

            for (int i = 0; i < retorno.Count; i++)
            {
                if (i < buffer.Count)
                    buffer[i] = retorno[i];
            }


            return buffer;
        }

        /// <summary>
        /// Layout: 32-bit LED flags, the day and night brightness as signed 16-bit words, then the
        /// four side LED blocks in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            var retorno = new ByteArray();

            retorno.Add(LedsFlags_GetBuffer());
            retorno.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            retorno.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

            retorno.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            retorno.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            retorno.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            retorno.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return retorno;
        }

        /// <summary>
        /// Bit 0 enables the RPM bar, bits 1 and 2 hold LedBarRPM_Mode, and bits 3 and 4 hold
        /// LedBarRPM_Alert_Mode. The rest of the 32 bits stay false.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            var retorno = new ByteArray();

            BitArray flagsBA = new BitArray(32, false);

            flagsBA.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // Convert.ToByte throws for a mode above 255. Only bits 0 and 1 of the mode are used,
            // written in swapped order as in the datalogger StartMode.
            var ledBarRPM_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });

            flagsBA.Set(1, ledBarRPM_Mode[1]);
            flagsBA.Set(2, ledBarRPM_Mode[0]);

            var ledBarRPM_Alert_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });

            flagsBA.Set(3, ledBarRPM_Alert_Mode[1]);
            flagsBA.Set(4, ledBarRPM_Alert_Mode[0]);

            var newBA = BitMisc.FromReverseBitArray(flagsBA);
            retorno.Add(newBA);

            return retorno;
        }

        /// <summary>
        /// One side LED block: Color as a signed 16-bit word, its flag word, then three condition
        /// records in order 1 to 3.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            var retorno = new ByteArray();

            retorno.Add(Convert.ToInt16(ledSideConfig.Color));
            retorno.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            retorno.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            retorno.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            retorno.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return retorno;
        }

        /// <summary>
        /// Bits 0 and 1 hold ColorMode with its two low bits swapped, so ColorMode 1 sets bit 1
        /// only. Bit 2 is Enabled.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            var retorno = new ByteArray();

            BitArray flagsBA = new BitArray(16, false);

            var ColorMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });

            flagsBA.Set(0, ColorMode[1]);
            flagsBA.Set(1, ColorMode[0]);
            flagsBA.Set(2, ledSideFlags.Enabled);

            var newBA = BitMisc.FromReverseBitArray(flagsBA);
            retorno.Add(newBA);

            return retorno;
        }

        /// <summary>
        /// Operation, Activation and DashItem must fit 0 to 65535. ValueInf and ValueSup are signed
        /// 16-bit words, so negative thresholds are kept, and values outside -32768 to 32767 throw.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            var retorno = new ByteArray();

            retorno.Add(Convert.ToUInt16(ledCondition.Operation));
            retorno.Add(Convert.ToUInt16(ledCondition.Activation));
            retorno.Add(Convert.ToUInt16(ledCondition.DashItem));
            retorno.Add(Convert.ToInt16(ledCondition.ValueInf));
            retorno.Add(Convert.ToInt16(ledCondition.ValueSup));

            return retorno;
        }

        /// <summary>
        /// Order: security flag word, the fixed-length password, then the tuner item lock bitmask.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            var retorno = new ByteArray();

            retorno.Add(SecurityFlags_GetBuffer());
            retorno.Add(Security_Tuner_Password_GetBuffer());
            retorno.Add(Security_Tuner_Items_GetBuffer());

            return retorno;
        }

        /// <summary>
        /// A 32-bit flag word in which only bit 0 (serial number lock) and bit 1 (tuner enabled)
        /// come from the model.
        /// </summary>
        private ByteArray SecurityFlags_GetBuffer()
        {
            var retorno = new ByteArray();

            BitArray flagsBA = new BitArray(32, false);

            flagsBA.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            flagsBA.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            var newBA = BitMisc.FromReverseBitArray(flagsBA);
            retorno.Add(newBA);

            return retorno;
        }

        /// <summary>
        /// Writes exactly PASSWORD_MAX_SIZE entries. A longer password is cut off, a shorter one is
        /// padded with zero bytes, and a null or empty stored value skips AES256.Decrypt and yields
        /// all zeros.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            var retorno = new ByteArray();

            string password = "";

            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                password = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (password.Length > i)
                    retorno.Add(password[i]);
                else
                    retorno.Add((byte)0);
            }

            return retorno;
        }

        /// <summary>
        /// Builds a lock bitmask of ITEMS_MAX_SIZE bits that starts all true. A bit changes only
        /// when its index is a defined SecurityItemEnum value and the list has an entry for it, and
        /// then it takes that entry's Locked value. For example, an index with no enum member, or
        /// an item missing from the list, stays true.
        /// </summary>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            var retorno = new ByteArray();
            BitArray b = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < b.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;

                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        // When the list holds duplicates for one item, Find returns the first, so
                        // later entries are ignored.
                        b.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // ITEMS_MAX_SIZE must be a multiple of 8, because CopyTo throws when the byte array is
            // shorter than the bits need. Bit 0 lands in the lowest bit of the first byte.
            var newBA = new byte[b.Count / 8];
            b.CopyTo(newBA, 0);
            retorno.Add(newBA);

            return retorno;
        }

        #endregion Public Methods
    }
}
