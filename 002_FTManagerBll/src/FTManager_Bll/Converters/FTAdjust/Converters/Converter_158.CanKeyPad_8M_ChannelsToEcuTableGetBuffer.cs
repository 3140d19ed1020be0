/*
 * Serializes the tuning settings held in Ajuste into byte buffers, one private builder per
 * settings block. Each builder starts an empty ByteArray and appends fields in a fixed order:
 * numbers go through Convert, and boolean options are packed into a BitArray that
 * BitMisc.FromReverseBitArray turns into bytes. Composite builders (sensors, datalogger, LEDs,
 * security) join the buffers of smaller builders in sequence, so the order of their calls is the
 * wire layout. Several blocks pad up to a fixed capacity with zeros or default items. The
 * FTManager datalogger builder also removes some channels from Ajuste's channel list in place.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.IOSensors.OUT;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_158 : IConverter
    {
        #region CANKEYPAD_8M_CHANNELS

        /// <summary>
        /// Writes the eight channel values in order Channel_1..Channel_8, each as a UInt16;
        /// Convert.ToUInt16 throws OverflowException for a negative value or one above 65535.
        /// </summary>
        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));
            return bytes;
        }

        #endregion

        #region CANKEYPAD_5_Channels

        /// <summary>
        /// Same layout as the 8M keypad builder but with five channels, Channel_1..Channel_5 in
        /// order.
        /// </summary>
        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));
            return bytes;
        }

        #endregion

        #region CANKEYPAD_4_Channels

        /// <summary>
        /// Four-channel keypad variant: Channel_1..Channel_4, each converted to UInt16.
        /// </summary>
        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));
            return bytes;
        }

        #endregion

        #region CANALARM_FLAGS

        /// <summary>
        /// Packs five alarm enables into bits 0-4 of a 16-bit field; bits 5-15 are always false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            BitArray bitTmp = new BitArray(16, false);

            bitTmp.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bitTmp.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bitTmp.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bitTmp.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bitTmp.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            byte[] array = BitMisc.FromReverseBitArray(bitTmp);

            bytes.Add(array);
            return bytes;
        }

        #endregion

        #region SENSORS

        /// <summary>
        /// Lambda flags are written first, then EGT flags; swapping the two calls changes which
        /// block the receiver reads as which.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray bytes = new ByteArray();

            bytes.Add(SensorLambdaFlags_GetBuffer());
            bytes.Add(SensorEgtFlags_GetBuffer());

            return bytes;
        }

        /// <summary>
        /// Bits 0-2 carry the cylinder, side and exhaust lambda enables; the other 13 bits of the
        /// 16-bit field stay false.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            BitArray bitTmp = new BitArray(16, false);

            bitTmp.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bitTmp.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bitTmp.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] array = BitMisc.FromReverseBitArray(bitTmp);

            bytes.Add(array);

            return bytes;
        }

        /// <summary>
        /// Same bit layout as the lambda flags (bits 0-2), read from the EGT sensor settings
        /// instead.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            BitArray bitTmp = new BitArray(16, false);

            bitTmp.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bitTmp.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bitTmp.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] array = BitMisc.FromReverseBitArray(bitTmp);

            bytes.Add(array);

            return bytes;
        }

        #endregion

        #region DATALOGGER

        /// <summary>
        /// Layout: flag word, RPM start, sample rate, speed start, finish timeout, a zero word,
        /// channel count, then one ID/DivClock pair per configured channel followed by default
        /// pairs up to capacity.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray bytes = new ByteArray();

            bytes.Add(DataloggerFlags_GetBuffer());
            bytes.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            bytes.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            bytes.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is scaled by 100 before conversion; for example 2.5 becomes 250, since
            // Convert.ToUInt16 rounds the near-integer quotient to the nearest whole number.
            bytes.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            bytes.Add(Convert.ToUInt16(0));   // for allignment
            // ChannelCount comes from its own property, not from Channels.Count, which is what
            // sizes the two loops below.
            bytes.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));// ChannelCount

            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                bytes.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                bytes.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }
            // Pads with pairs taken from a freshly constructed DataloggerChannelItem until
            // DATALOGGER_CHANNELS_CAPACITY_256 pairs are written; when Channels.Count is at or
            // above capacity this loop does not run.
            for (int i = 0; i < (DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count); i++)
            {
                bytes.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                bytes.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return bytes;
        }

        /// <summary>
        /// Packs the datalogger options into a 16-bit field; bits 0-9 are assigned and bits 10-15
        /// stay false.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            BitArray bitTmp = new BitArray(16, false);

            bitTmp.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bitTmp.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bitTmp.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bitTmp.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Bit 4 is set only when the auto reference is Speed; every other reference value
            // leaves it false.
            bitTmp.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed ? true : false);

            // BitArray(int[]) puts the least significant bit of StartMode at index 0, so the two
            // low bits are written swapped: StartMode 2 (binary 10) gives bit 5 true and bit 6
            // false. Bits above 1 are dropped.
            BitArray bitTmpStartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bitTmp.Set(5, bitTmpStartMode[1]);
            bitTmp.Set(6, bitTmpStartMode[0]);

            bitTmp.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bitTmp.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            bitTmp.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            byte[] array = BitMisc.FromReverseBitArray(bitTmp);

            bytes.Add(array);
            return bytes;
        }

        #endregion

        #region DATALOGGER_FT_MANAGER_SETTINGS

        /// <summary>
        /// Produces a fixed-size block: version, clamped channel count, then per channel its ID, a
        /// flag byte, RGB, smooth, group, order and scaled min/max, zero-filled to
        /// FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray bytes = new ByteArray();

            /* ==================================================== */
            /* Removes unwanted items before sending */
            /* ==================================================== */
            /* IGN Cut Index Channel */
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            /* Digital[1-8] Channels */
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            // Each RemoveAll changes the list held in Ajuste itself, so these channels are gone
            // from the settings after this method runs, not only from the buffer.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel6Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel7Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel8Index);
            /* Advance Diagnostic Channel */
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex);
            /* Ext IGN Flags Channel */
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);
            /* ==================================================== */


            /* Channel Capacity Check */
            int FTManagerChannelCount = Ajuste.Datalogger.FTManagerChannels.Count;
            // When more channels remain than FTMANAGER_SETTINGS_CAPACITY_V2, only the first ones
            // up to capacity are written and the rest are omitted.
            if (FTManagerChannelCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                FTManagerChannelCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;  /* Prevents buffer overflow */
            }

            /* Fill buffer */
            bytes.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            // The written count is the clamped value, so it matches the number of channel records
            // the loop emits.
            bytes.Add(Convert.ToUInt16(FTManagerChannelCount));
            for (int i = 0; i < FTManagerChannelCount; i++)
            {
                /* Get current channel */
                FTManagerChannelConfig channel = Ajuste.Datalogger.FTManagerChannels[i];

                /* Converts Min and Max to firmware accepting, min -32768, max 32767 */
                double measureVal = MeasureValueUtils.GetMeasureValue(channel.ChannelID, 1, Ajuste, VERSION);
                // Min and max are divided by the channel's measure value; with a measure value of
                // 0.1, a min of 100 becomes 1000.
                double MinMeasured = channel.MinValue / measureVal;
                double MaxMeasured = channel.MaxValue / measureVal;
                // NaN arises from 0/0 (zero limit and zero measure value) and is mapped to 0; a
                // nonzero limit divided by zero gives infinity, which the clamps below turn into
                // 32767 or -32768.
                if (double.IsNaN(MinMeasured)) MinMeasured = 0;
                if (double.IsNaN(MaxMeasured)) MaxMeasured = 0;
                // The clamps keep both values inside the Int16 range so the Convert.ToInt16 calls
                // at the end of the loop cannot overflow.
                if (MinMeasured < -32768) MinMeasured = -32768;
                if (MinMeasured > 32767) MinMeasured = 32767;
                if (MaxMeasured < -32768) MaxMeasured = -32768;
                if (MaxMeasured > 32767) MaxMeasured = 32767;

                /* Add to buffer */
                bytes.Add(Convert.ToUInt16(channel.ChannelID));
                // Bits 0-5 hold enable, visible, fix-scale, min-auto, max-auto and time-based;
                // bits 6-7 stay false.
                BitArray bitTmp = new BitArray(8, false);
                bitTmp.Set(0, channel.Enable);
                bitTmp.Set(1, channel.Visible);
                bitTmp.Set(2, channel.FixScale);
                bitTmp.Set(3, channel.MinAuto);
                bitTmp.Set(4, channel.MaxAuto);
                bitTmp.Set(5, channel.TimeBased);

                byte[] array = BitMisc.FromReverseBitArray(bitTmp);
                bytes.Add(array);
                // Convert.ToByte throws OverflowException if a colour, smooth, group or order
                // value lies outside 0-255.
                bytes.Add(Convert.ToByte(channel.ColorR));
                bytes.Add(Convert.ToByte(channel.ColorG));
                bytes.Add(Convert.ToByte(channel.ColorB));
                bytes.Add(Convert.ToByte(channel.Smooth));
                bytes.Add(Convert.ToByte(channel.Group));
                bytes.Add(Convert.ToByte(channel.Order));
                bytes.Add(Convert.ToInt16(MinMeasured));
                bytes.Add(Convert.ToInt16(MaxMeasured));
            }

            /* Fills the buffer with zeros for unused capacity */
            ByteArray byteapply = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
            for (int i = 0; i < bytes.Count; i++)
            {
                // Bytes beyond the fixed total are dropped, so the returned length is always
                // FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL.
                if (i < byteapply.Count) byteapply[i] = bytes[i];
            }

            return byteapply;
        }


        #endregion

        #region LEDS

        /// <summary>
        /// Order: LED flag word, day and night brightness as Int16, then four side-LED blocks for
        /// SideLed_1..SideLed_4 in order.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray bytes = new ByteArray();

            bytes.Add(LedsFlags_GetBuffer()); // Led Flags
            bytes.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day)); // Brightness - Day
            bytes.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night)); // Brightness - Night

            bytes.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            bytes.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            bytes.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            bytes.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return bytes;
        }

        /// <summary>
        /// Uses a 32-bit field; only bits 0-4 are assigned and the rest stay false.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            BitArray bitTmp = new BitArray(32, false);


            bitTmp.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // As with the datalogger start mode, the two low bits of the mode are written swapped:
            // mode 1 gives bit 1 false and bit 2 true. Convert.ToByte throws for a mode above 255.
            BitArray bitTmpLedBar = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bitTmp.Set(1, bitTmpLedBar[1]);
            bitTmp.Set(2, bitTmpLedBar[0]);
            // The alert mode is packed the same way into bits 3 and 4, high bit first.
            BitArray bitTmpLedBarAlertMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bitTmp.Set(3, bitTmpLedBarAlertMode[1]);
            bitTmp.Set(4, bitTmpLedBarAlertMode[0]);


            byte[] array = BitMisc.FromReverseBitArray(bitTmp);
            bytes.Add(array);

            return bytes;
        }

        /// <summary>
        /// Each side LED block is its colour (Int16), its flag word, then three condition blocks;
        /// the layout is the same for all four sides.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray bytes = new ByteArray();

            bytes.Add(Convert.ToInt16(ledSideConfig.Color)); // Side Led Color

            bytes.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));

            bytes.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            bytes.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            bytes.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return bytes;
        }

        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray bytes = new ByteArray();

            BitArray bitTmp = new BitArray(16, false);
            // ColorMode's two low bits go into bits 0 and 1 swapped: ColorMode 1 gives bit 0 false
            // and bit 1 true. Bit 2 carries Enabled.
            BitArray bitTmpColorMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });

            bitTmp.Set(0, bitTmpColorMode[1]);
            bitTmp.Set(1, bitTmpColorMode[0]);
            bitTmp.Set(2, ledSideFlags.Enabled);

            byte[] array = BitMisc.FromReverseBitArray(bitTmp);
            bytes.Add(array);

            return bytes;
        }

        /// <summary>
        /// Writes operator, activation and dash item as UInt16 and the two limit values as Int16,
        /// five values per condition.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray bytes = new ByteArray();

            bytes.Add(Convert.ToUInt16(ledCondition.Operation)); // LED - Operator
            bytes.Add(Convert.ToUInt16(ledCondition.Activation)); // LED - Activation Condition
            bytes.Add(Convert.ToUInt16(ledCondition.DashItem)); // LED - Dash Item
            bytes.Add(Convert.ToInt16(ledCondition.ValueInf)); // LED - Value A
            bytes.Add(Convert.ToInt16(ledCondition.ValueSup)); // LED - Value B

            return bytes;
        }

        #endregion

        #region SECURITY

        /// <summary>
        /// Order: security flag word, tuner password block, then locked-items bitmap.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray bytes = new ByteArray();

            bytes.Add(SecurityFlags_GetBuffer());
            bytes.Add(Security_Tuner_Password_GetBuffer());
            bytes.Add(Security_Tuner_Items_GetBuffer());

            return bytes;
        }

        /// <summary>
        /// A 32-bit field with serial-number lock in bit 0 and tuner enable in bit 1; all other
        /// bits stay false.
        /// </summary>
        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            BitArray bitTmp = new BitArray(32, false);

            bitTmp.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bitTmp.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] array = BitMisc.FromReverseBitArray(bitTmp);
            bytes.Add(array);

            return bytes;
        }

        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray bytes = new ByteArray();

            // With no stored password the loop below writes only zero entries.
            string pass = "";

            // The stored password is decrypted with AES256.Decrypt before being written.
            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                pass = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            // Writes exactly PASSWORD_MAX_SIZE entries: characters past that length are dropped,
            // and a shorter password is padded with zero bytes.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (pass.Length > i)
                    bytes.Add(pass[i]);
                else
                    bytes.Add((byte)0x00);
            }

            return bytes;
        }

        /// <summary>
        /// Builds one bit per menu item index, with every bit starting as true.
        /// </summary>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            BitArray bitTmp = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < bitTmp.Count; i++)
            {
                // Indexes with no SecurityItemEnum member, and defined items not found in the
                // list, keep their initial true value.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        // The bit takes the Locked value of the first list entry whose
                        // SecurityItem matches.
                        bitTmp.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // BitArray.CopyTo writes bits least-significant first, bit i into byte i/8;
            // FromReverseBitArray is not used for this field.
            byte[] array = new byte[bitTmp.Count / 8];
            bitTmp.CopyTo(array, 0);
            bytes.Add(array);
            return bytes;
        }

        #endregion



        #region TABELAS

        /// <summary>
        /// Converte um EcuTable para um buffer a enviar para o ECU
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Passes each axis count plus one; the overload below subtracts one, so with this
            // entry point the padded sizes equal the table's own row and column counts and no
            // padding is added.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// Layout: row count and column count as bytes, then cols column-axis values, then for each
        /// of rows rows its axis value followed by cols cell values, all as scaled Int16.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType,int rows, int cols)
        {
            ByteArray bytes = new ByteArray();

            // The caller's sizes are one larger than the number of entries to write; for example
            // rows 6 and cols 6 produce 5 row blocks of 1+5 values.
            rows--;
            cols--;

            /* calculate coversion factors */
            double rowFactor = EcuTable.FatorConversao(rowType);
            double colFactor = EcuTable.FatorConversao(colType);
            double valFactor = EcuTable.FatorConversao(valType);

            // The header holds the table's real counts, not the padded sizes; Convert.ToByte
            // throws if either count exceeds 255.
            bytes.Add(Convert.ToByte(ecuTable.Linhas.Count));
            bytes.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double app;
            for (int c = 0; c < cols; c++)
            {
                if (c < ecuTable.Colunas.Count)
                    app = ecuTable.Colunas[c];
                else
                    app = 0;
                // Column positions past the real count are written as 0. Convert.ToInt16 throws if
                // a scaled value falls outside -32768..32767.
                bytes.Add(Convert.ToInt16(app * colFactor));
            }

            double appRow;
            for (int r = 0; r < rows; r++)
            {
                // With a 3-row table padded to 5, rows 0-2 come from the table and rows 3-4 are
                // written entirely as zeros.
                if (r < ecuTable.Linhas.Count)
                {
                    appRow = ecuTable.Linhas[r];
                    bytes.Add(Convert.ToInt16(appRow * rowFactor));
                    double appVal;
                    for (int c = 0; c < cols; c++)
                    {
                        if (c < ecuTable.Colunas.Count)
                        {
                            double rowAux = appRow;
                            double colAux = ecuTable.Colunas[c];

                            // Exact double keys are tried first; when missing, the key is retried
                            // with the value from MathUtils.TruncTo(…, 2).
                            if (!ecuTable.Tabela.ContainsKey(rowAux)) rowAux = MathUtils.TruncTo(appRow, 2);
                            // The column fallback is tried only once a row key has been found,
                            // using the value from MathUtils.TruncTo(…, 2) on the column.
                            if (ecuTable.Tabela.ContainsKey(rowAux) && !ecuTable.Tabela[rowAux].ContainsKey(colAux)) colAux = MathUtils.TruncTo(ecuTable.Colunas[c], 2);

                            // A cell whose row or column key is still not found is written as 0
                            // rather than raising an error.
                            if (ecuTable.Tabela.ContainsKey(rowAux) && ecuTable.Tabela[rowAux].ContainsKey(colAux))
                                appVal = ecuTable.Tabela[rowAux][colAux];
                            else
                                appVal = 0;
                        }
                        else
                        {
                            appVal = 0;
                        }
                        bytes.Add(Convert.ToInt16(appVal * valFactor));
                    }
                }
                else
                {
                    // Padding rows write a zero axis value and cols zero cells, keeping every row
                    // block the same length.
                    appRow = 0;
                    bytes.Add(Convert.ToInt16(appRow * rowFactor));
                    double appVal = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        bytes.Add(Convert.ToInt16(appVal * valFactor));
                    }
                }
            }
            return bytes;
        }

        #endregion
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue when scaling the FTManager channel limits.
        /// </summary>
        private static readonly int VERSION = 158;
    }
}
