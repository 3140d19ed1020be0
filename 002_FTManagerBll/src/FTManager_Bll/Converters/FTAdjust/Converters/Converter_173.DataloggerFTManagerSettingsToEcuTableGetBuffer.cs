/*
 * Serializes parts of the adjustment held in Ajuste into byte buffers for converter version 173:
 * the datalogger channel list, the LED configuration, the security settings and generic ECU
 * tables. Each GetBuffer method builds a fresh ByteArray and appends fields in a fixed order, and
 * that order is the buffer layout. Composite methods concatenate helper buffers: the LED config
 * joins the LED flags with four side records, and each side record joins its flags with three
 * conditions; the security config joins flags, password and menu bitmap. Bit flags are set in a
 * BitArray and turned into bytes through BitMisc.FromReverseBitArray. The datalogger method also
 * removes entries from Ajuste.Datalogger.FTManagerChannels, so calling it changes the adjustment.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Security;
using static FTManager_Bll.FTAdjust.Security.SecurityItemMenu;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_173 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so the channel min/max scaling is the one
        /// for this converter version.
        /// </summary>
        private static readonly int VERSION = 173;

        /// <summary>
        /// Layout: the settings version, then a UInt16 channel count, then one record per channel.
        /// Each record holds a UInt16 channel ID, the flag bits, R, G, B, Smooth, Group and Order
        /// as single bytes, and min and max as scaled Int16. The result is then fitted into a
        /// zero-filled buffer of FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray resultado = new ByteArray();

            //sensores que nao aceitam configuracao no firmware, quando vieram pelo o arquivo precisa remover pois dara pau no firmware
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            // RemoveAll works on the adjustment's own list and removes every matching entry,
            // duplicates included. It must run before the count below, so that the count and the
            // indexes match the filtered list.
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

            //quantidades de canais configurados
            int count_channels = Ajuste.Datalogger.FTManagerChannels.Count;
            // Channels past the V2 capacity are dropped in list order, and the count written is
            // the capped one.
            if (count_channels > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                count_channels = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }
            resultado.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            resultado.Add(Convert.ToUInt16(count_channels));

            //os canais de fato
            for (int index = 0; index < count_channels; index++)
            {
                // Safe to index, because count_channels never exceeds the list's Count.
                FTManagerChannelConfig channel = Ajuste.Datalogger.FTManagerChannels[index];

                //set do channel id no buffer
                resultado.Add(Convert.ToUInt16(channel.ChannelID));

                //flags
                BitArray bArrayFlags = new BitArray(8, false);
                // Bits 0 to 5 carry the six flags. Bits 6 and 7 stay false.
                bArrayFlags.Set(0, channel.Enable);
                bArrayFlags.Set(1, channel.Visible);
                bArrayFlags.Set(2, channel.FixScale);
                bArrayFlags.Set(3, channel.MinAuto);
                bArrayFlags.Set(4, channel.MaxAuto);
                bArrayFlags.Set(5, channel.TimeBased);
                byte[] tempBytes1 = BitMisc.FromReverseBitArray(bArrayFlags);

                //adicionando byte das flags
                resultado.Add(tempBytes1);

                //Cor R G B do grafico
                resultado.Add(Convert.ToByte(channel.ColorR));
                // Convert.ToByte throws OverflowException for numeric values outside 0–255, so
                // colours, Smooth, Group and Order must fit in a byte.
                resultado.Add(Convert.ToByte(channel.ColorG));
                resultado.Add(Convert.ToByte(channel.ColorB));
                resultado.Add(Convert.ToByte(channel.Smooth));

                //group
                resultado.Add(Convert.ToByte(channel.Group));

                //order
                resultado.Add(Convert.ToByte(channel.Order));

                //Parametros minimo e Maximo
                double escala = MeasureValueUtils.GetMeasureValue(channel.ChannelID, 1, Ajuste, VERSION);
                // Converts engineering units to raw units through the scale of one raw step. For
                // example, a scale of 0.1 turns a MinValue of 25.0 into 250. A scale of 0 yields
                // NaN for a zero value or ±Infinity otherwise, and the checks below handle both.
                double val_min = channel.MinValue / escala;
                double val_max = channel.MaxValue / escala;
                // Convert.ToInt16 throws on NaN, so NaN is written as 0.
                if (double.IsNaN(val_min)) val_min = 0;
                if (double.IsNaN(val_max)) val_max = 0;
                // Clamping keeps Convert.ToInt16 from throwing: 40000 becomes 32767 and -Infinity
                // becomes -32768.
                if (val_min < Int16.MinValue) val_min = Int16.MinValue;
                if (val_min > Int16.MaxValue) val_min = Int16.MaxValue;
                if (val_max < Int16.MinValue) val_max = Int16.MinValue;
                if (val_max > Int16.MaxValue) val_max = Int16.MaxValue;

                //adicionando o minimo e maximos
                resultado.Add(Convert.ToInt16(val_min));
                // Convert.ToInt16 rounds halves to even, so 2.5 is written as 2 and 3.5 as 4.
                resultado.Add(Convert.ToInt16(val_max));
            }

            //adicionado padding em bytes nulos para completar o buffer
            ByteArray resultadoPrencheido = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
            // Copies the record bytes over the zeroed buffer. A shorter payload leaves trailing
            // zeros, and bytes beyond the total size are dropped by the check below.
            for (int index = 0; index < resultado.Count; index++)
            {
                if (index < resultadoPrencheido.Count)
                    resultadoPrencheido[index] = resultado[index];
            }

            //retorno
            return resultadoPrencheido;
        }

        /// <summary>
        /// Layout: the general flags, day and night brightness as Int16, then the side records for
        /// SideLed_1 to SideLed_4 in that order.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray resultado = new ByteArray();

            //Flags gerais
            resultado.Add(LedsFlags_GetBuffer());

            //Brilho Dia e noite
            resultado.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            resultado.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

            //Configuracoes de cada lado
            resultado.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            resultado.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            resultado.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            resultado.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return resultado;
        }

        /// <summary>
        /// Builds a 32-bit flag word. Bit 0 is the RPM bar enable, bits 1–2 hold the bar mode and
        /// bits 3–4 the alert mode.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray resultado = new ByteArray();

            //bit a bit
            BitArray bArrayFlags = new BitArray(32, false);
            bArrayFlags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            //Barra de rotacao
            BitArray bArrayMode = new BitArray(new byte[]
            { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode)});
            // A BitArray built from a byte puts the least significant bit at index 0, so the
            // mode's bit 1 goes to position 1 and bit 0 to position 2. For example, mode 2 (binary
            // 10) sets position 1 and clears position 2. Mode bits above the lowest two are
            // ignored.
            bArrayFlags.Set(1, bArrayMode[1]);
            bArrayFlags.Set(2, bArrayMode[0]);
            BitArray bArrayAlertMode = new BitArray(new byte[]
            { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode)});
            // The alert mode uses the same two-bit ordering, at positions 3 and 4.
            bArrayFlags.Set(3, bArrayAlertMode[1]);
            bArrayFlags.Set(4, bArrayAlertMode[0]);

            //espelhando o bit array 
            byte[] tempBytes1 = BitMisc.FromReverseBitArray(bArrayFlags);
            resultado.Add(tempBytes1);

            return resultado;
        }

        /// <summary>
        /// Side record: colour as Int16, the side flags, then conditions 1, 2 and 3 in order.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray resultado = new ByteArray();
            resultado.Add(Convert.ToInt16(ledSideConfig.Color));
            resultado.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            resultado.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            resultado.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            resultado.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));
            return resultado;
        }

        /// <summary>
        /// 16-bit flag word. Positions 0–1 hold the colour mode's bit 1 and bit 0, as in
        /// LedsFlags_GetBuffer, and position 2 holds Enabled.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray resultado = new ByteArray();

            //bit a bit
            BitArray bArrayFlags = new BitArray(16, false);
            BitArray bArrayMode = new BitArray(new byte[]
            { Convert.ToByte(ledSideFlags.ColorMode)});
            bArrayFlags.Set(0, bArrayMode[1]);
            bArrayFlags.Set(1, bArrayMode[0]);
            bArrayFlags.Set(2, ledSideFlags.Enabled);

            //espelhando o bit array 
            byte[] tempBytes1 = BitMisc.FromReverseBitArray(bArrayFlags);
            resultado.Add(tempBytes1);

            return resultado;
        }

        /// <summary>
        /// Writes Operation, Activation and DashItem as UInt16 and ValueInf and ValueSup as Int16,
        /// unscaled. Out-of-range values make the Convert calls throw OverflowException.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray resultado = new ByteArray();
            resultado.Add(Convert.ToUInt16(ledCondition.Operation));
            resultado.Add(Convert.ToUInt16(ledCondition.Activation));
            resultado.Add(Convert.ToUInt16(ledCondition.DashItem));
            resultado.Add(Convert.ToInt16(ledCondition.ValueInf));
            resultado.Add(Convert.ToInt16(ledCondition.ValueSup));
            return resultado;
        }

        /// <summary>
        /// Layout: the security flags, the fixed-length tuner password, then the tuner menu lock
        /// bitmap.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray resultado = new ByteArray();

            //Flags
            resultado.Add(SecurityFlags_GetBuffer());

            //Senha Tuner
            resultado.Add(Security_Tuner_Password_GetBuffer());

            //Itens do Menu Tuner
            resultado.Add(Security_Tuner_Items_GetBuffer());

            return resultado;
        }

        /// <summary>
        /// Bit 0 is the serial-number lock and bit 1 is tuner enabled. The remaining bits of the
        /// 32-bit word stay false.
        /// </summary>
        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray resultado = new ByteArray();

            //bit a bit
            BitArray bArrayFlags = new BitArray(32, false);
            bArrayFlags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bArrayFlags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            //espelhando o bit array 
            byte[] tempBytes1 = BitMisc.FromReverseBitArray(bArrayFlags);
            resultado.Add(tempBytes1);

            return resultado;
        }

        /// <summary>
        /// The stored password is kept encrypted and is decrypted with AES256 before writing. A
        /// null or empty stored value writes only zeros.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray resultado = new ByteArray();

            //desencripitamento da senha
            string pass = "";
            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                pass = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            //escrevendo a senha no buffer
            for (int Index = 0; Index < SecurityConfig.PASSWORD_MAX_SIZE; Index++)
            {
                // Exactly PASSWORD_MAX_SIZE entries are written: longer passwords are cut off and
                // shorter ones are padded with zero bytes.
                if (pass.Length > Index)
                    resultado.Add(pass[Index]);
                else
                    resultado.Add(Convert.ToByte(0));
            }

            return resultado;
        }

        /// <summary>
        /// One bit per menu index, starting true. A bit is overwritten with Locked only when the
        /// index is a defined SecurityItemEnum value and that item is in the list, so every other
        /// index is written as set.
        /// </summary>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray resultado = new ByteArray();

            //bit a bit
            BitArray bArrayItems = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);
            for (int Index = 0; Index < bArrayItems.Count; Index++)
            {
                if (Enum.IsDefined(typeof(SecurityItemEnum), Index))
                {
                    SecurityItemEnum menu = (SecurityItemEnum)Index;
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        bArrayItems.Set(Index, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(
                        x => x.SecurityItem == menu).Locked);
                    }
                }
            }
            // Gives Count/8 bytes, which fits the bitmap exactly only when ITEMS_MAX_SIZE is a
            // multiple of 8. BitArray.CopyTo puts index 0 in the least significant bit of the
            // first byte, unlike the flag words above, which pass through FromReverseBitArray.
            byte[] tempBytes1 = new byte[bArrayItems.Count / 8];
            bArrayItems.CopyTo(tempBytes1, 0);
            resultado.Add(tempBytes1);
            return resultado;
        }

        /// <summary>
        /// Passes each count plus one, which the overload below subtracts again, so the output has
        /// exactly the table's own row and column slots.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name,
           EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType,
           EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType,
                ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// Layout: a row count byte and a column count byte, taken from the table itself and not
        /// from rows/cols. Next come cols column-axis values, then rows records, each a row-axis
        /// value followed by cols cells, all as scaled Int16. Slots beyond the table are
        /// zero-filled, and table entries beyond rows/cols are left out. For example, a 3x4 table
        /// with rows=cols=17 gives header 3,4, then 16 column values (4 real, 12 zero), then 16
        /// records of 17 Int16 each.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name,
            EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType,
            EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray resultado = new ByteArray();
            // Callers pass sizes one larger than the slot count, so 17 means 16 slots.
            rows -= 1;
            cols -= 1;

            //Fatores de conversao dos valores
            double fatorRow = EcuTable.FatorConversao(rowType);
            double fatorCol = EcuTable.FatorConversao(colType);
            double fatorVal = EcuTable.FatorConversao(valType);

            //Preenchimento do buffer

            //Quantidade de rows e cols
            resultado.Add(Convert.ToByte(ecuTable.Linhas.Count));
            // Convert.ToByte throws if the table has more than 255 rows or columns.
            resultado.Add(Convert.ToByte(ecuTable.Colunas.Count));

            //Eixo de Colunas
            double tempCol = 0; ;
            for (int colIndex = 0; colIndex < cols; colIndex++)
            {
                if (colIndex < ecuTable.Colunas.Count)
                    tempCol = ecuTable.Colunas[colIndex];
                else
                    tempCol = 0;
                // Convert.ToInt16 throws if a scaled value falls outside the Int16 range, and
                // rounds halves to even.
                resultado.Add(Convert.ToInt16(tempCol * fatorCol));
            }

            //Rows e valores das celulas
            double tempRow = 0;
            for (int rowIndex = 0; rowIndex < rows; rowIndex++)
            {
                //marcador de row e valores
                if (rowIndex < ecuTable.Linhas.Count)
                {
                    tempRow = ecuTable.Linhas[rowIndex];
                    resultado.Add(Convert.ToInt16(tempRow * fatorRow));

                    //valores das celulas
                    double val = 0;
                    for (int colIndex = 0; colIndex < cols; colIndex++)
                    {
                        if (colIndex < ecuTable.Colunas.Count)
                        {
                            #region Buscando o valor na tabela

                            // Tabela is keyed by row value, then by column value. An exact key is
                            // tried first, and on a miss the key is passed through
                            // MathUtils.TruncTo with 2 digits.
                            double rowTemp = tempRow;
                            double colTemp = ecuTable.Colunas[colIndex];

                            //WORKAROUND PARA BUG UI:
                            //Arredondando a coordenada de leitura para antes de trucar em digitos do coord
                            if (!ecuTable.Tabela.ContainsKey(rowTemp))
                                rowTemp = MathUtils.TruncTo(tempRow, 2);

                            // The truncated column key is tried only once the row key is found. If
                            // either key is still missing, the cell is written as 0.
                            if (ecuTable.Tabela.ContainsKey(rowTemp) &&
                                !ecuTable.Tabela[rowTemp].ContainsKey(colTemp))
                                colTemp = MathUtils.TruncTo(ecuTable.Colunas[colIndex], 2);

                            //setando o valor 
                            if (ecuTable.Tabela.ContainsKey(rowTemp) &&
                                ecuTable.Tabela[rowTemp].ContainsKey(colTemp))
                                val = ecuTable.Tabela[rowTemp][colTemp];
                            else
                                val = 0;

                            #endregion
                        }
                        else
                        {
                            // Columns beyond the table's own columns are written as 0.
                            val = 0;
                        }

                        resultado.Add(Convert.ToInt16(val * fatorVal));
                    }
                }
                else
                {
                    // Padding rows write a zero axis value and zero cells, since zero times any
                    // factor is 0.
                    tempRow = 0;
                    resultado.Add(Convert.ToInt16(tempRow * fatorRow));

                    //valores das celulas
                    double val = 0;
                    for (int colIndex = 0; colIndex < cols; colIndex++)
                    {
                        resultado.Add(Convert.ToInt16(val * fatorVal));
                    }
                }
            }

            return resultado;
        }
    }
}
