/*
 * Decodes the raw byte buffers of a tune into the `Ajuste` object's datalogger, LED, security and
 * ECU table settings. Each reader walks a local `nextIndex` cursor through fixed-size fields.
 * Composite readers cut sub-buffers with `SubArrayFromRefIdx` and pass them to smaller readers,
 * which restart at offset 0, so the order of calls fixes the byte layout. Flag words become bit
 * arrays: single bits map to booleans, and pairs of bits are rebuilt into enum values. ECU tables
 * go through `BufferToMatriz`, are scaled into axis lists and a nested dictionary, and failures
 * are raised through `OnEcuTableSetDataError`, whose handler decides whether the exception
 * propagates.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using Leds = FTManager_Bll.FTAdjust.Leds;
using Datalogger = FTManager_Bll.FTAdjust.Datalogger;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_150 : IConverter
    {
        /// <summary>
        /// Carrega e inicializa as variáveis da flags de configuração do datalogger.
        /// </summary>
        /// <param name="buffer"></param>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            // The 16-bit check means at least two bytes are required, although only bits 0 to 9
            // are read below.
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Datalogger.DataloggerFlags.Enabled = bitArray[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitArray[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitArray[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitArray[3];
            // `Auto_Reference` is set to RPM first and moved to Speed only when bit 4 is set, so
            // its previous value never survives this method.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = Datalogger.DataloggerFlagsType.DataloggerStartRefEnum.RPM;
            if (bitArray[4])
                Ajuste.Datalogger.DataloggerFlags.Auto_Reference = Datalogger.DataloggerFlagsType.DataloggerStartRefEnum.Speed;
            byte[] startMode = new byte[1];
            // `BitArray.CopyTo` puts index 0 in the lowest bit of the byte, so the value is bit6 +
            // 2×bit5; for example, bit 5 set and bit 6 clear gives 2. The current `StartMode` is
            // passed as the second argument of `TryParseEnum`.
            BitArray bitsStartMode = new BitArray(new bool[] { bitArray.Get(6), bitArray.Get(5) });
            bitsStartMode.CopyTo(startMode, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = Convert.ToInt32(startMode[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bitArray[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bitArray[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bitArray[9];
        }
        /// <summary>
        /// Carrega e inicializa as variáveis da configuração do datalogger para o FTManager PC.
        /// </summary>
        /// <param name="buffer"></param>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // The list is replaced before reading, so earlier channels are dropped even when the
            // stored count is zero.
            Ajuste.Datalogger.FTManagerChannels = new List<Datalogger.FTManagerChannelConfig>();
            int nextIndex = 0;
            int size = buffer.ToUShort(ref nextIndex);
            // Records beyond the capacity are never read, even if the buffer holds them.
            if (size > Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1) size = Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;
            for (int i = 0; i < size; i++)
            {
                // Each record takes 13 bytes: a ushort ID, one flags byte, six single bytes and
                // two shorts. After the 2-byte count, record i starts at 2 + 13×i, so the third
                // record starts at byte 28.
                Datalogger.FTManagerChannelConfig item = new Datalogger.FTManagerChannelConfig();
                item.ChannelID = ((int)buffer.ToUShort(ref nextIndex)).TryParseEnum(item.ChannelID);
                // Only bits 0 to 5 of this flags byte are used.
                BitArray flags = buffer.SubArrayFromRefIdx(ref nextIndex, sizeof(byte)).ToArray().ToReverseBitArray();
                item.Enable = flags[0];
                item.Visible = flags[1];
                item.FixScale = flags[2];
                item.MinAuto = flags[3];
                item.MaxAuto = flags[4];
                item.TimeBased = flags[5];
                item.ColorR = buffer[nextIndex++];
                item.ColorG = buffer[nextIndex++];
                item.ColorB = buffer[nextIndex++];
                item.Smooth = buffer[nextIndex++];
                item.Group = buffer[nextIndex++];
                item.Order = buffer[nextIndex++];
                // The raw shorts are converted through `GetMeasureValue` on the parsed
                // `ChannelID`, together with `Ajuste` and `VERSION`, so `ChannelID` must be set
                // before these two lines.
                item.MinValue = item.ChannelID.GetMeasureValue(buffer.ToShort(ref nextIndex), Ajuste, VERSION);
                item.MaxValue = item.ChannelID.GetMeasureValue(buffer.ToShort(ref nextIndex), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }
        /// <summary>
        /// Carrega e inicializa as variáveis da configuração dos leds.
        /// </summary>
        /// <param name="buffer"></param>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int nextIndex = 0;
            // The layout is 4 flag bytes, two 2-byte brightness shorts and four 34-byte side
            // blocks, 144 bytes in all; each slice advances `nextIndex`, so reordering these calls
            // shifts every later field.
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref nextIndex, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref nextIndex));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref nextIndex));
            // The 34 bytes match `LedsSideConfig_SetData`: 2 for color, 2 for flags and three
            // 10-byte conditions.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref nextIndex, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref nextIndex, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref nextIndex, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref nextIndex, 34));
        }
        /// <summary>
        /// Carrega e inicializa as variáveis da flags de configuração dos leds.
        /// </summary>
        /// <param name="buffer"></param>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            // Four bytes are required, and only bits 0 to 4 are read.
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitArray[0];
            byte[] ledBarRPM_Mode = new byte[1];
            // The mode is bit2 + 2×bit1, so bit 1 set alone gives 2.
            BitArray bitsLedBarRPM_Mode = new BitArray(new bool[] { bitArray.Get(2), bitArray.Get(1) });
            bitsLedBarRPM_Mode.CopyTo(ledBarRPM_Mode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = Convert.ToInt32(ledBarRPM_Mode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            byte[] ledBarRPM_Alert_Mode = new byte[1];
            // The alert mode is built the same way, as bit4 + 2×bit3.
            BitArray bitsLedBarRPM_Alert_Mode = new BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3) });
            bitsLedBarRPM_Alert_Mode.CopyTo(ledBarRPM_Alert_Mode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = Convert.ToInt32(ledBarRPM_Alert_Mode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }
        /// <summary>
        /// Carrega e inicializa as variáveis da configuração dos lados x dos leds.
        /// </summary>
        /// <param name="ledSideConfig"></param>
        /// <param name="buffer"></param>
        private void LedsSideConfig_SetData(Leds.LedsSide ledSideConfig, ByteArray buffer)
        {
            int nextIndex = 0;
            ledSideConfig.Color = buffer.ToUShort(ref nextIndex);
            // This flags slice is exactly two bytes, which meets the 16-bit check in
            // `LedsSideFlags_SetData`.
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref nextIndex, sizeof(ushort)));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref nextIndex, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref nextIndex, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref nextIndex, 10));
        }
        /// <summary>
        /// Carrega e inicializa as variáveis da flags de configuração dos lados x dos leds.
        /// </summary>
        /// <param name="ledSideFlags"></param>
        /// <param name="buffer"></param>
        private void LedsSideFlags_SetData(Leds.LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] colorMode = new byte[1];
            // Here bit 0 is the high bit, so `ColorMode` is bit1 + 2×bit0.
            BitArray bitsColorMode = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            bitsColorMode.CopyTo(colorMode, 0);
            ledSideFlags.ColorMode = Convert.ToInt32(colorMode[0]).TryParseEnum(ledSideFlags.ColorMode);
            // Only bits 0 to 2 of the 16 are used.
            ledSideFlags.Enabled = bitArray[2];
        }
        /// <summary>
        /// Carrega e inicializa as variáveis da condição de um dos lados dos leds.
        /// </summary>
        /// <param name="ledCondition"></param>
        /// <param name="buffer"></param>
        private void LedsSideCondition_SetData(Leds.LedsSideCondition ledCondition, ByteArray buffer)
        {
            int nextIndex = 0;
            // The 10 bytes hold three ushort codes and then two signed shorts. The bounds are
            // stored raw, with no measure conversion, unlike the datalogger min and max.
            ledCondition.Operation = ((int)buffer.ToUShort(ref nextIndex)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref nextIndex)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref nextIndex)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref nextIndex);
            ledCondition.ValueSup = buffer.ToShort(ref nextIndex);
        }
        /// <summary>
        /// Carrega e inicializa as variáveis da configuração da segurança.
        /// </summary>
        /// <param name="buffer"></param>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int nextIndex = 0;
            // The block is 4 flag bytes, 6 password bytes and 64 item bytes, 74 in all, read in
            // that order.
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref nextIndex, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref nextIndex, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref nextIndex, 64));
        }
        /// <summary>
        /// Carrega e inicializa as variáveis da flags de configuração da segurança.
        /// </summary>
        /// <param name="buffer"></param>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            // Only bits 0 and 1 of the 32 are read.
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bitArray[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bitArray[1];
        }
        /// <summary>
        /// Carrega e inicializa as variáveis da conigurações de acesso.
        /// </summary>
        /// <param name="buffer"></param>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string unencryptedPassword = string.Empty;
            // Reading stops at the first zero byte. A password with no zero uses all six bytes.
            // `Convert.ToChar` maps each byte to the character with the same code, 0 to 255.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0) break;
                unencryptedPassword += Convert.ToChar(buffer[i]).ToString();
            }
            // An empty password is stored as an empty string, not passed through `Encrypt`.
            if (!string.IsNullOrEmpty(unencryptedPassword))
                Ajuste.SecurityConfig.Security_Tuner_Password = unencryptedPassword.Encrypt();
            else Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }
        /// <summary>
        /// Carrega e inicializa as variáveis da definição dos itens de menu da ECU.
        /// </summary>
        /// <param name="buffer"></param>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // This is the plain `BitArray` constructor, not `ToReverseBitArray`: bit i is bit (i
            // mod 8) of byte i/8, lowest first. For example, item 10 is mask 0x04 of byte 1, and
            // 64 bytes give 512 bits.
            BitArray bitArray = new BitArray(buffer.ToArray());
            if (bitArray.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // The list is rebuilt from scratch. Indexes with no defined enum member are skipped,
            // so it holds one entry for each defined value below the bit count.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < bitArray.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum item = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum type = SecurityItemMenuList.GetSecurityType(item);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(type, item, bitArray.Get(i)));
                }
            }
        }
        /// <summary>
        /// Método de carregamento dos dados das tabelas ECU.
        /// </summary>
        /// <param name="ecuTable"></param>
        /// <param name="table"></param>
        /// <param name="buffer"></param>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Each axis value and cell is divided by its own factor; with a factor of 10, a
                // raw 350 becomes 35.
                double fatorConversaoRow = EcuTable.FatorConversao(rowType);
                double fatorConversaoCol = EcuTable.FatorConversao(colType);
                double fatorConversaoVal = EcuTable.FatorConversao(valType);
                double[][] valores = BufferToMatriz(buffer);
                List<double> colunas = new List<double>();
                // The loop starts at 1 because the corner cell `[0][0]` holds the dimension bytes,
                // not an axis value.
                for (int i = 1; i < valores[0].Length; i++)
                {
                    double dado = valores[0][i] / fatorConversaoCol;
                    // Repeated axis values are kept only once, so columns can outnumber the
                    // distinct axis list.
                    if (!colunas.Contains(dado)) colunas.Add(dado);
                }
                // `Colunas` is assigned before the later steps run, so a failure afterwards leaves
                // it set on the passed table, and the same holds for `Linhas`.
                ecuTable.Colunas = colunas;
                List<double> linhas = new List<double>();
                // Row axis values come from column 0 of every row after row 0.
                for (int i = 1; i < valores.Length; i++)
                {
                    double dado = valores[i][0] / fatorConversaoRow;
                    if (!linhas.Contains(dado)) linhas.Add(dado);
                }
                ecuTable.Linhas = linhas;
                // The nested map goes from row value to a map of column value to cell value.
                SerializableDictionary<double, SerializableDictionary<double, double>> tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int i = 1; i < valores.Length; i++)
                {
                    SerializableDictionary<double, double> listaColunas = new SerializableDictionary<double, double>();
                    for (int j = 1; j < valores[i].Length; j++)
                    {
                        // Each cell is keyed by its own column value. A repeated column value
                        // keeps its first cell.
                        if (!listaColunas.ContainsKey(valores[0][j] / fatorConversaoCol)) listaColunas.Add(valores[0][j] / fatorConversaoCol, valores[i][j] / fatorConversaoVal);
                    }
                    // When two rows share a scaled value, the first row's cells are kept and the
                    // later row is ignored.
                    if (!tabela.ContainsKey(valores[i][0] / fatorConversaoRow)) tabela.Add(valores[i][0] / fatorConversaoRow, listaColunas);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();
                // After the handler runs, a true `Cancel` rethrows the exception; otherwise the
                // error is swallowed and loading continues.
                EcuTableSetDataErrorEventArgs _eventArgs = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, _eventArgs);
                if (_eventArgs.Cancel) throw ex;
            }
        }
        /// <summary>
        /// Converter o buffer recebido para uma matriz.
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // The dimensions come from the first two bytes, so each is limited to 0 to 255.
            int numLinhas = buffer[0];
            int numColunas = buffer[1];
            // Reading restarts at byte 0, so the first short, `matriz[0][0]`, is made of the same
            // two dimension bytes.
            int nextIndex = 0;
            // The matrix holds (rows+1)×(cols+1) shorts of 2 bytes each; 2 rows and 3 columns give
            // 3×4 = 12 shorts, or 24 bytes. Row 0 carries the column axis and column 0 the row
            // axis.
            double[][] matriz = new double[numLinhas + 1][];
            for (int i = 0; i < numLinhas + 1; i++)
            {
                matriz[i] = new double[numColunas + 1];
                for (int j = 0; j < numColunas + 1; j++)
                {
                    double valor = buffer.ToShort(ref nextIndex);
                    if (j < numColunas + 1) matriz[i][j] = valor;
                }
            }
            return matriz;
        }
    }
}
