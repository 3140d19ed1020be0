/*
 * Serializes the tuning adjustment held in Ajuste into byte buffers, one private builder per
 * block: EGT sensor flags, datalogger settings and channels, FTManager channel display settings,
 * LED configuration, security settings and generic ECU tables. Composite builders such as
 * DataloggerGetBuffer, LedsConfigGetBuffer and SecurityConfigGetBuffer call the smaller flag and
 * item builders in a fixed order and append their results, so the byte layout follows call order.
 * Boolean flags are gathered into fixed-size BitArray objects and packed with
 * BitMisc.FromReverseBitArray. Numeric fields are narrowed with Convert.ToUInt16, ToInt16 or
 * ToByte, which throw OverflowException when a value is out of range. Several blocks are padded
 * with zeros or default items up to a fixed capacity.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_154 : IConverter
    {
        /*
         * Buffer da configuração de sensores
         * */
        private static readonly int VERSION = 154;

        /// <summary>
        /// Packs the three EGT sensor presence flags into positions 0 to 2 of a 16-bit array; the
        /// other 13 positions stay false, so the packed width does not depend on which sensors are
        /// enabled.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray bAux = new BitArray(16, false);
            bAux.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bAux.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bAux.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            Buffer.Add(BitMisc.FromReverseBitArray(bAux));

            return Buffer;
        }

        /*
         * Buffer da configuração do DataLogger
         * */
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            // Field order here is the byte layout: flags, RPM start, sample rate, speed start,
            // finish timeout, a fixed zero word, channel count, then the channel ID and clock
            // pairs.
            Buffer.Add(DataloggerFlags_GetBuffer());
            Buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            Buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            Buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is divided by 0.01, so 2.5 becomes 250; Convert.ToUInt16 rounds to the
            // nearest integer and throws if the result is negative or above 65535.
            Buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            Buffer.Add(Convert.ToUInt16(0));
            Buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount)); //O webservice está verificando a quantidade de canais setado.

            // ChannelCount is what gets written as the count, while these pairs follow
            // Channels.Count; nothing in this method ties the two together.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                Buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                Buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            //Preenche com zeros (os canais que não estão sendo utilizados pelo usuário)
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                // Padding pairs take the ID and clock of a freshly constructed
                // DataloggerChannelItem, so with fewer channels than
                // DATALOGGER_CHANNELS_CAPACITY_256 the block still spans the full capacity; at or
                // above capacity the loop runs zero times.
                Buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                Buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }


            return Buffer;
        }

        /// <summary>
        /// Packs datalogger flags into a 16-bit array: five booleans at positions 0 to 4, the two
        /// low bits of StartMode at positions 5 and 6, and three more booleans at positions 7 to 9.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray bAux = new BitArray(16, false);
            bAux.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bAux.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bAux.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bAux.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            bAux.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);//03/08/2018 - Feito de forma inversa.
            // A BitArray built from an int puts the least significant bit at index 0; the two low
            // bits are then placed swapped, so StartMode 1 (binary 01) sets position 6 and leaves
            // position 5 clear. Higher bits of StartMode are dropped, and Convert.ToInt16 throws
            // above 32767.
            BitArray bAux2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bAux.Set(5, bAux2[1]);
            bAux.Set(6, bAux2[0]);//Desfeito de forma inversa pois na placa True é (1) é Speed e false é RTC
            bAux.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bAux.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);

            bAux.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            Buffer.Add(BitMisc.FromReverseBitArray(bAux));

            return Buffer;
        }



        /// <summary>
        /// Builds the FTManager channel display block: a settings version, the channel count, and
        /// one record per channel, all copied into a buffer of FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL
        /// bytes.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            //Remove canais que não podem ser passados nas configurações avançadas.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex); //Buffer não contém mais esses dados
            // These RemoveAll calls, like the one above, edit the adjustment's own list, so the
            // listed channel types are also gone from Ajuste after this call, not only from the
            // buffer.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex); //Buffer não contém mais esses dados
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index); //Buffer não contém mais esses dados
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index); //Buffer não contém mais esses dados
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index); //Buffer não contém mais esses dados
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index); //Buffer não contém mais esses dados
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex); //Buffer não contém mais esses dados


            // Channels past FTMANAGER_SETTINGS_CAPACITY_V2 are left out, and the list order
            // decides which ones are kept.
            int qtd = Ajuste.Datalogger.FTManagerChannels.Count;
            if (qtd > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                qtd = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2; //Se tiver mais canais no Ajuste, limitar a qtd de canais ao tamanho da memória
            }

            Buffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            Buffer.Add(Convert.ToUInt16(qtd));

            //Aplicar a quantidade dos canais que forão setados, é usado para mandar a mensagem de pedido de buffer de dados na resposta do MP01

            for (int i = 0; i < qtd; i++)
            {

                FTManagerChannelConfig channel = Ajuste.Datalogger.FTManagerChannels[i];

                //Preenche o byte, bit 1 para configuração do canal, bit 2 para visibilidade.
                Buffer.Add(Convert.ToUInt16(channel.ChannelID));
                // The six display flags fill positions 0 to 5 of an 8-bit array; positions 6 and 7
                // stay false.
                BitArray bAux = new BitArray(8, false);
                bAux.Set(0, channel.Enable);
                bAux.Set(1, channel.Visible);
                bAux.Set(2, channel.FixScale);
                bAux.Set(3, channel.MinAuto);
                bAux.Set(4, channel.MaxAuto);
                bAux.Set(5, channel.TimeBased);


                Buffer.Add(BitMisc.FromReverseBitArray(bAux));

                // Colors, smoothing, group and order are each written as one byte through
                // Convert.ToByte, which throws OverflowException for values outside 0 to 255.
                Buffer.Add(Convert.ToByte(channel.ColorR));
                Buffer.Add(Convert.ToByte(channel.ColorG));
                Buffer.Add(Convert.ToByte(channel.ColorB));
                Buffer.Add(Convert.ToByte(channel.Smooth));
                Buffer.Add(Convert.ToByte(channel.Group));
                Buffer.Add(Convert.ToByte(channel.Order));

                // This gets the engineering value of one raw count. Min and max are divided by it
                // to get raw units, then clamped to the Int16 range so that Convert.ToInt16 cannot
                // throw. For example, with a scale of 0.1, a MaxValue of 5000 gives 50000, which
                // is clamped to 32767. A scale of 0 gives infinity or NaN, and NaN passes the
                // clamps, so it is written as zero first.
                Double valueScaleRawData = MeasureValueUtils.GetMeasureValue(channel.ChannelID, 1, Ajuste, VERSION);
                Double minValueRawData = channel.MinValue / valueScaleRawData;
                Double maxValueRawData = channel.MaxValue / valueScaleRawData;
                if (Double.IsNaN(minValueRawData)) { minValueRawData = 0; }
                if (Double.IsNaN(maxValueRawData)) { maxValueRawData = 0; }
                if (minValueRawData < Int16.MinValue) { minValueRawData = Int16.MinValue; }
                if (minValueRawData > Int16.MaxValue) { minValueRawData = Int16.MaxValue; }
                if (maxValueRawData < Int16.MinValue) { maxValueRawData = Int16.MinValue; }
                if (maxValueRawData > Int16.MaxValue) { maxValueRawData = Int16.MaxValue; }

                Buffer.Add(Convert.ToInt16(minValueRawData));
                Buffer.Add(Convert.ToInt16(maxValueRawData));


            } //Fim For

            // Copies the record stream into a zero-filled buffer of fixed size: bytes past its end
            // are dropped, and a shorter stream leaves trailing zeros.
            ByteArray sendBuffer = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
            for (int i = 0; i < Buffer.Count; i++)
            {
                if (i < sendBuffer.Count)
                    sendBuffer[i] = Buffer[i];
            }

            return sendBuffer;
        }


        /// <summary>
        /// Lays out the LED block as flags, day and night brightness, then the four side LED
        /// records in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            Buffer.Add(LedsFlags_GetBuffer());
            Buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            Buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

            Buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            Buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            Buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            Buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return Buffer;
        }

        /// <summary>
        /// Puts the RPM bar enable at position 0 and the two low bits of each mode with their order
        /// swapped: RPM mode bit 1 at position 1 and bit 0 at position 2, alert mode bit 1 at
        /// position 3 and bit 0 at position 4. For example, LedBarRPM_Mode 2 (binary 10) sets
        /// position 1 only. Bits above the lowest two are ignored, and Convert.ToByte throws above
        /// 255.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray bAux = new BitArray(32, false);
            bAux.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            BitArray ledBarRPMModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bAux.Set(1, ledBarRPMModeBits[1]);
            bAux.Set(2, ledBarRPMModeBits[0]);

            BitArray ledBarRPMAlertModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bAux.Set(3, ledBarRPMAlertModeBits[1]);
            bAux.Set(4, ledBarRPMAlertModeBits[0]);

            Buffer.Add(BitMisc.FromReverseBitArray(bAux));

            return Buffer;

        }


        /// <summary>
        /// Each side LED record is its color, its flag word and three condition records, so all
        /// four side LEDs share one layout.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray Buffer = new ByteArray();

            Buffer.Add(Convert.ToInt16(ledSideConfig.Color));
            Buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            Buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            Buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            Buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));


            return Buffer;
        }

        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray Buffer = new ByteArray();


            //Flags
            BitArray bAux = new BitArray(16, false);
            // Same swapped two-bit pattern as the RPM modes: ColorMode bit 1 goes to position 0
            // and bit 0 to position 1, with Enabled at position 2.
            BitArray colorModeBits = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bAux.Set(0, colorModeBits[1]);
            bAux.Set(1, colorModeBits[0]);
            bAux.Set(2, ledSideFlags.Enabled);


            Buffer.Add(BitMisc.FromReverseBitArray(bAux));

            return Buffer;
        }




        /// <summary>
        /// Operation, activation and dash item are written unsigned, while the lower and upper
        /// thresholds are signed, so negative thresholds are accepted but values outside the Int16
        /// range throw.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {

            ByteArray Buffer = new ByteArray();


            //Flags
            Buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            Buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            Buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            Buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            Buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return Buffer;
        }




        /// <summary>
        /// Security block layout: flag word, fixed-length password field, then the item lock
        /// bitmap.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            Buffer.Add(SecurityFlags_GetBuffer());
            Buffer.Add(Security_Tuner_Password_GetBuffer());
            Buffer.Add(Security_Tuner_Items_GetBuffer());

            return Buffer;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray bAux = new BitArray(32, false);
            bAux.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bAux.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            Buffer.Add(BitMisc.FromReverseBitArray(bAux));

            return Buffer;

        }

        /// <summary>
        /// The stored password is decrypted with AES256.Decrypt before writing, and a null or empty
        /// stored value yields a field of zero bytes. Characters are written up to
        /// PASSWORD_MAX_SIZE: longer passwords are cut and shorter ones padded with zero bytes, so
        /// the field length stays fixed.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            string passwordDecript = "";
            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                passwordDecript = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            //O FTInterface não tinha tratamento para criptograr a senha. Foi implementado a criptografia da senha decriptografando após setar o cookie.
            //Para o novo padrão a senha não era decriptografada e setado no cookie.
            //Para não mudar o novo padrão, é decriptografado a senha aqui ao fazer a atualização do hardware final.

            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (passwordDecript.Length > i)
                    Buffer.Add(passwordDecript[i]);
                else
                    Buffer.Add((byte)0);
            }

            return Buffer;

        }

        /// <summary>
        /// Builds a lock bitmap of ITEMS_MAX_SIZE bits, all set by default. An index takes its
        /// Locked value only when it is a defined SecurityItemEnum value and the tuner item list
        /// has an entry for it; every other index stays set.
        /// </summary>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray itens = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < itens.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;

                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                        itens.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);


                }

            }

            // BitArray.CopyTo packs eight bits per byte with index 0 in the least significant bit
            // of the first byte, so index 9 lands in bit 1 of the second byte.
            byte[] byteAux = new byte[itens.Count / 8];
            itens.CopyTo(byteAux, 0);



            Buffer.Add(byteAux);
            return Buffer;
        }

        /// <summary>
        /// Passes each axis count plus one because the full overload subtracts one, so by default
        /// exactly the table's own rows and columns are written.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, String name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }
        /// <summary>
        /// Writes a table as two count bytes, the column axis, then each row as its axis value
        /// followed by its cells; rows and cols set the written grid. For a 2 by 3 table with the
        /// short overload this gives 2 header bytes, 3 column values, then 2 rows of 1 axis value
        /// plus 3 cells.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, String name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray Buffer = new ByteArray();

            //Subtrair 1 para ficar do tamanho original no FTM02.
            rows--;
            cols--;

            //Tipos
            double rowFactor = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(rowType);
            double colFactor = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(colType);
            double valFactor = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(valType);

            // The header holds the table's real counts, not the padded grid size, and
            // Convert.ToByte throws above 255.
            Buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            Buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            //Colunas/eixo x
            double colAxis = 0;
            // Grid columns past the table's own count are written as zero axis points.
            for (int i = 0; i < cols; i++)
            {
                if (i < ecuTable.Colunas.Count)
                    colAxis = ecuTable.Colunas[i];
                else
                    colAxis = 0;

                Buffer.Add(Convert.ToInt16(colAxis * colFactor));
            }


            //Linhas
            double rowAxis = 0;
            for (int i = 0; i < rows; i++)
            {
                if (i < ecuTable.Linhas.Count)
                {
                    rowAxis = ecuTable.Linhas[i];
                    Buffer.Add(Convert.ToInt16(rowAxis * rowFactor));
                    double value = 0;
                    // Cells are read from Tabela by the row axis value and then the column axis
                    // value, not by position.
                    for (int j = 0; j < cols; j++)
                    {
                        if (j < ecuTable.Colunas.Count)
                            value = ecuTable.Tabela[rowAxis][ecuTable.Colunas[j]];
                        else
                            value = 0;

                        Buffer.Add(Convert.ToInt16(value * valFactor));
                    }

                }
                else
                {
                    // Rows beyond the table are written as a zero axis point followed by cols zero
                    // cells, keeping every row the same length.
                    rowAxis = 0;
                    Buffer.Add(Convert.ToInt16(rowAxis * rowFactor));
                    double value = 0;
                    for (int j = 0; j < cols; j++)
                    {
                        Buffer.Add(Convert.ToInt16(value * valFactor));

                    }

                }

            }

            return Buffer;
        }
    }
}
