/*
 * Decodes binary configuration blocks into the fields of Ajuste, with one SetData method per
 * block: EGT sensor flags, datalogger, logger channels sent to the dash, LEDs, security and
 * generic tables. The top-level readers walk a buffer with a cursor passed by ref. They hand
 * fixed-size slices to helper methods, so each helper reads its own block starting at offset zero.
 * Flag words become bit arrays that are read bit by bit, and two-bit fields are rebuilt into small
 * integers before enum conversion. Table buffers are unpacked into a matrix of signed shorts, then
 * split into axes and cells scaled by per-type factors, and table errors are reported through
 * OnEcuTableSetDataError.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_158 : IConverter
    {
        #region Propriedades

        #endregion

        #region Util

        /// <summary>
        /// Lê a configuração de flags dos sensores de EGT
        /// </summary>
        /// <param name="buffer"></param>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            // converte o array de bytes em array de bits
            BitArray barray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Two bytes give 16 bits, of which only bits 0 to 2 are used. A shorter buffer is
            // rejected before any field is changed.
            if (barray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = barray[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = barray[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = barray[2];
        }


        #endregion

        #region Datalogger

        /// <summary>
        /// Lê a configuração de flags do datalogger
        /// </summary>
        /// <param name="buffer"></param>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                // idx is a cursor shared by every read below, and passing it by ref lets each read
                // start where the previous one ended. The statement order here is therefore the
                // byte order of the block: two flag bytes, six ushorts, then the channel pairs.
                int idx = 0;
                // The first two bytes are the flag word, decoded separately, and the slice call
                // also moves idx past them.
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The raw value is in hundredths, so a raw 150 becomes 1.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;
                // This reserved field is read only to skip it. Without this read, ChannelCount and
                // every channel would shift by two bytes.
                int Reserved3_C = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);

                // Lê os canais
                Ajuste.Datalogger.Channels.Clear();
                // The loop trusts ChannelCount. Each channel takes two ushorts (ID, then clock
                // divider), so the buffer must hold 14 + 4 × ChannelCount bytes. Channels was
                // cleared above, so a repeated read replaces the list rather than appending to it.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem canalItem = new DataloggerChannelItem();
                    canalItem.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum(canalItem.ChannelID);
                    canalItem.ChannelDivClock = buffer.ToUShort(ref idx);
                    Ajuste.Datalogger.Channels.Add(canalItem);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lê a configuração de flags do datalogger
        /// </summary>
        /// <param name="buffer"></param>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            // converte o array de bytes em array de bits
            BitArray barray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least two bytes are needed, and bits 0 to 9 are used.
            if (barray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = barray[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = barray[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = barray[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = barray[3];
            // Bit 4 picks one of two enum values: clear gives 0, set gives 1.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(barray[4] ? 1 : 0);

            // Start mode
            byte[] startModeBits = new byte[1];
            // Bits 5 and 6 form a two-bit start mode. BitArray.CopyTo puts element 0 in the lowest
            // bit, so bit 6 becomes the low bit and bit 5 the high bit. Bit 5 set with bit 6 clear
            // gives 2, bit 6 alone gives 1, and both set give 3.
            BitArray tmpBitArray = new BitArray(new bool[] { barray.Get(6), barray.Get(5) });
            tmpBitArray.CopyTo(startModeBits, 0);

            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)startModeBits[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);

            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = barray[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = barray[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = barray[9];
        }

        /// <summary>
        /// Lê a configuração dos canais do logger qye serão enviados ao dash
        /// </summary>
        /// <param name="buffer"></param>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // The list is replaced, not cleared, so entries from an earlier read are dropped.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int idx = 0;

            // The first ushort is reserved and discarded, but it must still be read to advance
            // idx.
            int reserved = buffer.ToUShort(ref idx);

            int capacity = buffer.ToUShort(ref idx);

            // The count from the buffer is capped at FTMANAGER_SETTINGS_CAPACITY_V2. Any entries
            // beyond the cap are never read.
            if (capacity > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                capacity = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            for (int i = 0; i < capacity; i++)
            {
                // Each entry is 13 bytes: a ushort ID, one flag byte, then single bytes for R, G,
                // B, Smooth, Group and Order, then a signed short minimum and maximum.
                FTManagerChannelConfig VelnoTorChannel = new FTManagerChannelConfig();

                VelnoTorChannel.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(VelnoTorChannel.ChannelID);

                // Only one byte is sliced here, so barray has 8 bits, of which bits 0 to 5 are
                // used. There is no length check as in the other flag readers.
                BitArray barray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 1).ToArray());
                VelnoTorChannel.Enable = barray[0];
                VelnoTorChannel.Visible = barray[1];
                VelnoTorChannel.FixScale = barray[2];
                VelnoTorChannel.MinAuto = barray[3];
                VelnoTorChannel.MaxAuto = barray[4];
                VelnoTorChannel.TimeBased = barray[5];

                // buffer[idx++] reads one byte and advances the cursor by one, unlike the two-byte
                // ushort reads.
                VelnoTorChannel.ColorR = buffer[idx++];
                VelnoTorChannel.ColorG = buffer[idx++];
                VelnoTorChannel.ColorB = buffer[idx++];

                VelnoTorChannel.Smooth = buffer[idx++];

                VelnoTorChannel.Group = buffer[idx++];
                VelnoTorChannel.Order = buffer[idx++];

                // The raw minimum and maximum are converted using the ChannelID read above, so the
                // ID must be parsed before these two reads.
                VelnoTorChannel.MinValue = MeasureValueUtils.GetMeasureValue(VelnoTorChannel.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                VelnoTorChannel.MaxValue = MeasureValueUtils.GetMeasureValue(VelnoTorChannel.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(VelnoTorChannel);
            }
        }

        #endregion

        #region Leds

        /// <summary>
        /// Lê a configuração de leds
        /// </summary>
        /// <param name="buffer"></param>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int idx = 0;
            // The layout is 4 flag bytes, two signed short brightness values, then four 34-byte
            // side-LED blocks, 144 bytes in total.
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));

            // 34 bytes matches what LedsSideConfig_SetData consumes: 2 for color, 2 for flags and
            // three 10-byte conditions. The SideLed objects are filled in place, so they must
            // already exist on LedsConfig.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
        }

        /// <summary>
        /// Lê a configuração de Flags de leds
        /// </summary>
        /// <param name="buffer"></param>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            // converte o array de bytes em array de bits
            BitArray barray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Four bytes give 32 bits, and only bits 0 to 4 are used.
            if (barray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = barray[0];
            byte[] ledBarRPMModeValue = new byte[1];
            // Bits 1 and 2 form a two-bit mode with bit 2 as the low bit, so bit 1 alone gives 2
            // and bit 2 alone gives 1.
            BitArray ledBarRPMModeBits = new BitArray(new bool[] { barray.Get(2), barray.Get(1) });
            ledBarRPMModeBits.CopyTo(ledBarRPMModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)ledBarRPMModeValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            byte[] ledBarRPMAlertModeValue = new byte[1];
            // The alert mode follows the same pattern: bit 4 is the low bit and bit 3 the high
            // bit.
            BitArray ledBarRPMAlertModeBits = new BitArray(new bool[] { barray.Get(4), barray.Get(3) });
            ledBarRPMAlertModeBits.CopyTo(ledBarRPMAlertModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)ledBarRPMAlertModeValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Lê a configuração de leds laterais
        /// </summary>
        /// <param name="buffer"></param>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int idx = 0;
            // The passed objects are changed in place rather than replaced, so the caller's
            // SideLed members receive the values.
            ledSideConfig.Color = buffer.ToUShort(ref idx);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
        }

        /// <summary>
        /// Lê a configuração de Flags de leds laterais
        /// </summary>
        /// <param name="buffer"></param>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            // converte o array de bytes em array de bits
            BitArray barray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (barray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] colorModeValue = new byte[1];
            // Bits 0 and 1 form the color mode with bit 1 low and bit 0 high, so bit 0 alone gives
            // 2. Bit 2 is the enable flag.
            BitArray colorModeBits = new BitArray(new bool[] { barray.Get(1), barray.Get(0) });
            colorModeBits.CopyTo(colorModeValue, 0);
            ledSideFlags.ColorMode = ((int)colorModeValue[0]).TryParseEnum(ledSideFlags.ColorMode);

            ledSideFlags.Enabled = barray[2];
        }

        /// <summary>
        /// Lê os dados de uma das condições do led lateral
        /// </summary>
        /// <param name="ledCondition"></param>
        /// <param name="buffer"></param>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int idx = 0;

            // A condition is 10 bytes: three ushort enum codes, then signed lower and upper bounds
            // stored raw, without scaling.
            ledCondition.Operation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref idx);
            ledCondition.ValueSup = buffer.ToShort(ref idx);
        }

        #endregion

        #region Security

        /// <summary>
        /// Lê a configuração de segurança para acesso
        /// </summary>
        /// <param name="buffer"></param>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int idx = 0;

            // The layout is 4 flag bytes, 6 password bytes and 64 item bytes, 74 bytes in total.
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
        }

        /// <summary>
        /// Lê a configuração de Flags de segurança
        /// </summary>
        /// <param name="buffer"></param>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            // converte o array de bytes em array de bits
            BitArray barray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Only bits 0 and 1 of the 32 are used.
            if (barray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = barray[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = barray[1];
        }

        /// <summary>
        /// lê a configuração de senha de segurança
        /// </summary>
        /// <param name="buffer"></param>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string receivedPassword = string.Empty;
            // The password ends at the first zero byte or at the end of the six-byte slice, so a
            // six-character password needs no terminator. For example, bytes 'A', 'B', 0 give
            // "AB".
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0x00)
                    break;

                // Convert.ToChar maps each byte to the character with the same code, so bytes
                // above 127 become Latin-1 characters.
                receivedPassword += Convert.ToChar(buffer[i]).ToString();
            }

            // A non-empty password is stored as the result of AES256.Encrypt, not as received. An
            // empty one is stored as an empty string without calling Encrypt.
            if (!string.IsNullOrEmpty(receivedPassword))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(receivedPassword);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        /// <summary>
        /// Lê os items de menu da proteção por senha
        /// </summary>
        /// <param name="buffer"></param>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // Unlike the other flag readers, this uses the plain BitArray constructor. There, bit
            // i is bit i % 8 of byte i / 8, counted from the least significant bit, and 64 bytes
            // give 512 bits.
            BitArray barray = new BitArray(buffer.ToArray());

            if (barray.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            // Every bit index is tested, but only indexes defined in SecurityItemEnum create an
            // item, and the others are ignored. The list was newly created above, so earlier items
            // are discarded.
            for (int i = 0; i < barray.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum itemEnum = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum type = SecurityItemMenuList.GetSecurityType(itemEnum);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(type, itemEnum, barray.Get(i)));
                }
            }
        }

        #endregion

        #region Tabelas

        /// <summary>
        /// Lê os dados de uma tabela
        /// </summary>
        /// <param name="buffer"></param>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {

                // The factors divide raw values: with a factor of 10, a raw 1500 becomes 150.
                double rowFactor = EcuTable.FatorConversao(rowType);
                double colFactor = EcuTable.FatorConversao(colType);
                double valFactor = EcuTable.FatorConversao(valType);

                // In this matrix, [0][0] is an unused corner, [0][1..] is the column axis,
                // [1..][0] is the row axis, and the remaining elements are cells.
                double[][] arrayRecebido = BufferToMatriz(buffer);

                // Preenche Colunas
                List<double> colunas = new List<double>();
                // Repeated axis values are kept once, so Colunas can be shorter than the matrix
                // width.
                for (int i = 1; i < arrayRecebido[0].Length; i++)
                {
                    double val = arrayRecebido[0][i] / colFactor;
                    if (!colunas.Contains(val))
                        colunas.Add(val);
                }
                ecuTable.Colunas = colunas;

                // Preenche Linhas
                List<double> linhas = new List<double>();
                for (int i = 1; i < arrayRecebido.Length; i++)
                {
                    double val = arrayRecebido[i][0] / rowFactor;
                    if (!linhas.Contains(val))
                        linhas.Add(val);
                }
                ecuTable.Linhas = linhas;

                // Preenche Tabela
                SerializableDictionary<double, SerializableDictionary<double, double>> tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int i = 1; i < arrayRecebido.Length; i++)
                {
                    SerializableDictionary<double, double> linha = new SerializableDictionary<double, double>();
                    for (int j = 1; j < arrayRecebido[i].Length; j++)
                    {
                        // Each cell is keyed by its own column axis value.
                        if (!linha.ContainsKey(arrayRecebido[0][j] / colFactor)) // não existe uma linha com esse valor então adiciona
                        {
                            linha.Add(arrayRecebido[0][j] / colFactor, arrayRecebido[i][j] / valFactor);
                        }
                    }

                    // Rows are keyed the same way: a repeated row axis value keeps only the first
                    // row that has it.
                    if (!tabela.ContainsKey(arrayRecebido[i][0] / rowFactor)) // não existe uma linha com esse valor
                    {
                        tabela.Add(arrayRecebido[i][0] / rowFactor, linha);
                    }
                }
                // If a later step throws, Colunas and Linhas may already hold the new axes while
                // Tabela keeps its earlier value.
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();

                // The exception is rethrown only if eException.Cancel is true after the event has
                // run. Otherwise the method returns normally and the failure goes no further than
                // the event.
                EcuTableSetDataErrorEventArgs eException = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, eException);
                if (eException.Cancel)
                    throw ex;
            }
        }

        /// <summary>
        /// Reads signed shorts from the start of the buffer into a jagged matrix of buffer[0] + 1
        /// arrays, each buffer[1] + 1 long.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // Linha/coluna do buffer que contém a quantidade de indices
            int colCount = buffer[0];
            // Both counts are single bytes, so each is at most 255.
            int rowCount = buffer[1];

            // Reading starts at 0, so the first short is made from the two count bytes themselves.
            // It lands in [0][0], the corner that EcuTableSetData skips.
            int idx = 0;

            // Example: buffer[0] = 2 and buffer[1] = 3 give 3 arrays of 4 values, which is 12
            // shorts or 24 bytes. EcuTableSetData then sees 2 row-axis values and 3 column-axis
            // values.
            double[][] arrayRecebido = new double[colCount + 1][];
            for (int i = 0; i < colCount + 1; i++)
            {
                arrayRecebido[i] = new double[rowCount + 1];

                for (int j = 0; j < rowCount + 1; j++)
                {
                    double val = buffer.ToShort(ref idx);

                    if (j < rowCount + 1)
                        arrayRecebido[i][j] = val;
                }
            }

            return arrayRecebido;
        }

        #endregion
    }
}
