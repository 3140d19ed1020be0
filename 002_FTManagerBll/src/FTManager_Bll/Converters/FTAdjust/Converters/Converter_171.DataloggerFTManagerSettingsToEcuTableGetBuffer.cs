/*
 * Serializes parts of the Ajuste model into byte buffers for converter version 171: datalogger
 * channel settings, LED configuration, security configuration and ECU tables. Each method builds a
 * ByteArray by appending fields in a fixed order, and the nested helpers return sub-buffers that
 * their caller appends, so the order of the Add calls defines the layout. The datalogger method
 * also changes Ajuste itself by removing some channel IDs before writing. It then truncates or
 * zero-pads its output to a fixed total size. The table methods write the table's dimensions, then
 * the column headers, then each row header followed by its cells, padding missing rows and columns
 * with zeros up to a requested size.
 */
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

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {

        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so that the channel scale factors are the
        /// ones for converter version 171.
        /// </summary>
        private static readonly int VERSION = 171;

       
        /// <summary>
        /// Layout: settings version, UInt16 channel count, then one record per channel holding a
        /// UInt16 ID, flag bytes, six single bytes and two Int16 limits. The result is always
        /// copied into a buffer of FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray converterBuffer = new ByteArray();

            // RemoveAll works on the list held by Ajuste, so these channels are removed from the
            // model and not just left out of the buffer. Later code that reads FTManagerChannels
            // sees the shorter list. Because removal comes before counting, removed channels take
            // up none of the capacity.
            Ajuste.Datalogger.FTManagerChannels
                .RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);

            Ajuste.Datalogger.FTManagerChannels
                .RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);

            Ajuste.Datalogger.FTManagerChannels
               .RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);

            Ajuste.Datalogger.FTManagerChannels
               .RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);

            Ajuste.Datalogger.FTManagerChannels
               .RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);

            Ajuste.Datalogger.FTManagerChannels
               .RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index);

            Ajuste.Datalogger.FTManagerChannels
               .RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel6Index);

            Ajuste.Datalogger.FTManagerChannels
               .RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel7Index);

            Ajuste.Datalogger.FTManagerChannels
               .RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel8Index);

            Ajuste.Datalogger.FTManagerChannels
               .RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex);

            Ajuste.Datalogger.FTManagerChannels
               .RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);

            Ajuste.Datalogger.FTManagerChannels
               .RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex);

            // The count is capped at FTMANAGER_SETTINGS_CAPACITY_V2, so channels past that
            // position in the list are not written, and the count written to the buffer matches
            // the records that follow.
            int channelCount = Ajuste.Datalogger.FTManagerChannels.Count;
            if(channelCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                channelCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }

            converterBuffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            converterBuffer.Add(System.Convert.ToUInt16(channelCount));

            for (int i = 0; i < channelCount; i++)
            {
                FTManagerChannelConfig ftmChannelConfig = Ajuste.Datalogger.FTManagerChannels[i];

                converterBuffer.Add(System.Convert.ToUInt16(ftmChannelConfig.ChannelID));

                // Bits 0 to 5 carry the six flags and bits 6 and 7 stay false. The bit order in
                // the output byte is whatever BitMisc.FromReverseBitArray produces.
                BitArray bits = new BitArray(8, false);
                bits.Set(0, ftmChannelConfig.Enable);
                bits.Set(1, ftmChannelConfig.Visible);
                bits.Set(2, ftmChannelConfig.FixScale);
                bits.Set(3, ftmChannelConfig.MinAuto);
                bits.Set(4, ftmChannelConfig.MaxAuto);
                bits.Set(5, ftmChannelConfig.TimeBased);

                byte[] flags = BitMisc.FromReverseBitArray(bits);
                converterBuffer.Add(flags);

                // Each of these six values must fit in 0 to 255, or Convert.ToByte throws
                // OverflowException.
                converterBuffer.Add(System.Convert.ToByte(ftmChannelConfig.ColorR));
                converterBuffer.Add(System.Convert.ToByte(ftmChannelConfig.ColorG));
                converterBuffer.Add(System.Convert.ToByte(ftmChannelConfig.ColorB));
                converterBuffer.Add(System.Convert.ToByte(ftmChannelConfig.Smooth));
                converterBuffer.Add(System.Convert.ToByte(ftmChannelConfig.Group));
                converterBuffer.Add(System.Convert.ToByte(ftmChannelConfig.Order));

                // The measure value for a raw value of 1 serves as the channel's scale, so
                // dividing by it turns display limits into raw units. Example: with a factor of
                // 0.1, a MinValue of 12.5 becomes 125. With a factor of 0, the result is 0/0 =
                // NaN, which is set to 0 below, or ±Infinity, which is clamped.
                double dFactor = MeasureValueUtils
                    .GetMeasureValue(ftmChannelConfig.ChannelID, 1, Ajuste, Converter_171.VERSION);
                double dMinValue = ftmChannelConfig.MinValue / dFactor;
                double dMaxValue = ftmChannelConfig.MaxValue / dFactor;

                if (double.IsNaN(dMinValue)) dMinValue = 0;
                if (double.IsNaN(dMaxValue)) dMaxValue = 0;
                // Clamping to the Int16 range keeps Convert.ToInt16 from throwing.
                // Convert.ToInt16(double) rounds to the nearest integer, with ties going to even.
                if (dMinValue < -32768) dMinValue = -32768;
                if (dMinValue > 32767) dMinValue = 32767;

                if (dMaxValue < -32768) dMaxValue = -32768;
                if (dMaxValue > 32767) dMaxValue = 32767;

                converterBuffer.Add(System.Convert.ToInt16(dMinValue));
                converterBuffer.Add(System.Convert.ToInt16(dMaxValue));
            }
            
            // The output starts zero-filled and the copy stops at its length, so longer data is
            // truncated and shorter data leaves trailing zeros.
            ByteArray resultBuffer = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
            for (int i = 0; i < converterBuffer.Count; i++)
            {
                if (i < resultBuffer.Count) 
                    resultBuffer[i] = converterBuffer[i];
            }

            return resultBuffer;
        }

        /// <summary>
        /// Layout: 32-bit global flags, Int16 day and night brightness, then the four side LED
        /// blocks in the order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray converterBuffer = new ByteArray();

            converterBuffer.Add(this.LedsFlags_GetBuffer());
            converterBuffer.Add(System.Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            converterBuffer.Add(System.Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            converterBuffer.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            converterBuffer.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            converterBuffer.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            converterBuffer.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return converterBuffer;
        }

        /// <summary>
        /// Bit 0 is the bar enable. Each mode takes two bits with its high bit first, because
        /// BitArray index 0 is the lowest bit of the byte. Example: a mode of 2 (binary 10) sets
        /// bit 1 and clears bit 2. Only the low two bits of each mode are kept.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray converterBuffer = new ByteArray();

            BitArray bits = new BitArray(32, false);
            bits.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // Convert.ToByte throws OverflowException if the mode is outside 0 to 255.
            BitArray b1 = new BitArray(new byte[] { System.Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bits.Set(1, b1[1]);
            bits.Set(2, b1[0]);

            BitArray b2 = new BitArray(new byte[] { System.Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bits.Set(3, b2[1]);
            bits.Set(4, b2[0]);

            byte[] flags = BitMisc.FromReverseBitArray(bits);
            converterBuffer.Add(flags);

            return converterBuffer;
        }

        /// <summary>
        /// Per-side layout: Int16 color, 16-bit flags, then conditions 1, 2 and 3 in that order.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray converterBuffer = new ByteArray();

            converterBuffer.Add(System.Convert.ToInt16(ledSideConfig.Color));
            converterBuffer.Add(this.LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            converterBuffer.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            converterBuffer.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            converterBuffer.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return converterBuffer;
        }

        /// <summary>
        /// ColorMode fills bits 0 and 1 with its high bit first, as in LedsFlags_GetBuffer, and
        /// Enabled is bit 2. The other 13 bits stay false.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray converterBuffer = new ByteArray();

            BitArray bits = new BitArray(16, false);
            BitArray b1 = new BitArray(new byte[] { System.Convert.ToByte(ledSideFlags.ColorMode) });
            bits.Set(0, b1[1]);
            bits.Set(1, b1[0]);

            bits.Set(2, ledSideFlags.Enabled);

            byte[] flags = BitMisc.FromReverseBitArray(bits);
            converterBuffer.Add(flags);

            return converterBuffer;
        }

        /// <summary>
        /// Five 16-bit fields: three unsigned and two signed. ValueInf and ValueSup are written
        /// without a scale factor, so they must already be whole numbers in the Int16 range.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray converterBuffer = new ByteArray();

            converterBuffer.Add(System.Convert.ToUInt16(ledCondition.Operation));
            converterBuffer.Add(System.Convert.ToUInt16(ledCondition.Activation));
            converterBuffer.Add(System.Convert.ToUInt16(ledCondition.DashItem));
            converterBuffer.Add(System.Convert.ToInt16(ledCondition.ValueInf));
            converterBuffer.Add(System.Convert.ToInt16(ledCondition.ValueSup));

            return converterBuffer;
        }

        /// <summary>
        /// Layout: 32-bit flags, a fixed-length password field, then the item lock bitmap.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray converterBuffer = new ByteArray();
            converterBuffer.Add(this.SecurityFlags_GetBuffer());
            converterBuffer.Add(this.Security_Tuner_Password_GetBuffer());
            converterBuffer.Add(this.Security_Tuner_Items_GetBuffer());

            return converterBuffer;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray converterBuffer = new ByteArray();

            // Bit 0 is SerialNr_Lock and bit 1 is Tuner_Enabled. All other bits of the 32 stay
            // false.
            BitArray bits = new BitArray(32, false);
            bits.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bits.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] flags = BitMisc.FromReverseBitArray(bits);
            converterBuffer.Add(flags);
            
            return converterBuffer;
        }

        /// <summary>
        /// The stored password goes through AES256.Decrypt only when it is not null or empty. Each
        /// of the PASSWORD_MAX_SIZE positions gets one character or a zero byte, so longer text is
        /// cut off and shorter text is zero-padded.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray converterBuffer = new ByteArray();
            string sValue = "";

            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                sValue = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            for(int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (sValue.Length > i)
                    converterBuffer.Add(sValue[i]);
                else
                    converterBuffer.Add(System.Convert.ToByte(0));
            }
                
            return converterBuffer;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray converterBuffer = new ByteArray();


            //************* BITS ****************
            BitArray bits = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true); //Todos bloqueados por padrão

            //Varrendo todos os itens previstos no firmware e alterando conforme 
            for (int i = 0; i < bits.Count; i++)
            {
                //Verificando se há item previsto na lista configurada
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    // The loop index is cast to the enum only after Enum.IsDefined confirms the
                    // value exists. Indices with no enum member keep their default locked bit.
                    SecurityItemMenu.SecurityItemEnum itemEnum = (SecurityItemMenu.SecurityItemEnum)i;

                    // Find returns the first matching entry, so with duplicate items the first
                    // one's Locked value wins. An enum item with no entry in Lista stays locked.
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == itemEnum) != null)
                    {
                        bits.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == itemEnum).Locked);
                    }
                }
            }

            // Unlike the other flag fields, this bitmap skips BitMisc.FromReverseBitArray.
            // BitArray.CopyTo puts index 0 in the lowest bit of the first byte.
            byte[] bytes = new byte[bits.Count / 8];
            bits.CopyTo(bytes, 0);
            converterBuffer.Add(bytes);
            //************* BITS ****************

            return converterBuffer;
        }



        /*****************************/
        /**      Métodos Tabelas    **/
        /*****************************/

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType,
                                              EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Passing each count plus one makes the other overload, after it subtracts one, write
            // exactly the table's own rows and columns with no padding.
            return this.EcuTableGetBuffer(ecuTable, name, rowType, colType, valType,
                                          ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }


        /// <summary>
        /// rows and cols count one extra for the header and are reduced by one first. Layout: byte
        /// row count and byte column count (the real counts, not the padded ones), cols Int16
        /// column headers, then for each row an Int16 header followed by cols Int16 cells. Example:
        /// a 2x3 table with rows=5 and cols=5 gives 2 + 4*2 + 4*(1+4)*2 = 50 bytes.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType,
                                              EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType,
                                              int rows, int cols)
        {
            ByteArray bufferResult = new ByteArray();

            rows--;
            cols--;

            // Every value is multiplied by its type's FatorConversao and then rounded by
            // Convert.ToInt16. A product outside the Int16 range throws OverflowException.
            double rowTypeFactor = EcuTable.FatorConversao(rowType);
            double colTypeFactor = EcuTable.FatorConversao(colType);
            double valTypeFactor = EcuTable.FatorConversao(valType);

            // Convert.ToByte throws if the table has more than 255 rows or columns.
            bufferResult.Add(System.Convert.ToByte(ecuTable.Linhas.Count));
            bufferResult.Add(System.Convert.ToByte(ecuTable.Colunas.Count));

            double colValue = 0;

            //Enviando as colunas do cabeçalho da tabela
            for (int col = 0; col < cols; col++)
            {
                // Header positions past the real columns are written as 0.
                if (col < ecuTable.Colunas.Count) //Caso exista coluna no cabeçalho da tabela                
                    colValue = ecuTable.Colunas[col];
                else
                    colValue = 0;

                bufferResult.Add(
                    System.Convert.ToInt16(
                        colValue * colTypeFactor));
            }

            //Enviando as linhas com dados digitados nas células
            double rowValue = 0;
            for (int row = 0; row < rows; row++)
            {
                if (row < ecuTable.Linhas.Count) //Caso exista linha no cabeçalho da tabela
                {
                    rowValue = ecuTable.Linhas[row];

                    bufferResult.Add(
                        System.Convert.ToInt16(
                            rowValue * rowTypeFactor));

                    //Enviando os valores de cada célula da linha
                    double dataValue = 0;

                    for (int col = 0; col < cols; col++)
                    {
                        if (col < ecuTable.Colunas.Count) //Caso exista coluna no cabeçalho da tabela
                        {
                            double dRow = rowValue;
                            double dCol = ecuTable.Colunas[col];

                            // If the exact row key is missing, the lookup retries with
                            // MathUtils.TruncTo(rowValue, 2). The column key gets the same
                            // fallback, but only once a row key has been found. A cell with no
                            // match is written as 0.
                            if (!ecuTable.Tabela.ContainsKey(dRow))
                                dRow = MathUtils.TruncTo(rowValue, 2);

                            if (ecuTable.Tabela.ContainsKey(dRow) && !ecuTable.Tabela[dRow].ContainsKey(dCol))
                                dCol = MathUtils.TruncTo(ecuTable.Colunas[col], 2);

                            if (ecuTable.Tabela.ContainsKey(dRow) && ecuTable.Tabela[dRow].ContainsKey(dCol))
                                dataValue = ecuTable.Tabela[dRow][dCol];
                            else
                                dataValue = 0;
                        }
                        else
                        {
                            dataValue = 0;
                        }

                        bufferResult.Add(
                            System.Convert.ToInt16(
                                dataValue * valTypeFactor));
                    }
                }
                else
                {
                    // A padding row has a header of 0 and cells that are all 0.
                    rowValue = 0;

                    bufferResult.Add(
                        System.Convert.ToInt16(
                            rowValue * rowTypeFactor));

                    //Linha não existe, preencher com zeros

                    //Enviando os valores de cada célula da linha
                    double dataValue = 0;

                    for (int col = 0; col < cols; col++)
                    {
                        bufferResult.Add(
                           System.Convert.ToInt16(
                               dataValue * valTypeFactor));
                    }
                }
            }

            return bufferResult;
        }
    }
}
