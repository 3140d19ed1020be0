using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {
        #region #### SET DATA ####

        /// <summary>
        /// Método para converter um buffer em parâmetros dos canais do teclado CAN no Ajuste 
        /// </summary>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            // Four consecutive 16-bit channel codes, 8 bytes in all, read in order from channel 1
            // to channel 4.
            int aux = 0;

            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        /// <summary>
        /// Método para converter um buffer em parâmetros de sensores no Ajuste 
        /// </summary>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                // Two 2-byte flag blocks: the lambda flags come first, then the EGT flags.
                int aux = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 2));
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Método para converter um buffer em parâmetros de flags dos sensores de Lambda no Ajuste 
        /// </summary>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray bit = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // Requires 2 bytes. Only bits 0 to 2 are used.
            if (bit.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bit[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bit[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bit[2];
        }
        /// <summary>
        /// Método para converter um buffer em parâmetros de flags dos sensores de EGT no Ajuste 
        /// </summary>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray bit = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // Same layout as the lambda flags: 2 bytes, of which only bits 0 to 2 are read.
            if (bit.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bit[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bit[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bit[2];
        }

        /// <summary>
        /// Método para converter um buffer em parâmetros do datalogger no Ajuste 
        /// </summary>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int aux = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref aux);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref aux);
                // Stored in units of 0.01, so a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = (buffer.ToUShort(ref aux) * 0.01);
                // Read only to move the cursor past this field. Its value is not used.
                var buffer_metadataHeaderLength = (int)buffer.ToUShort(ref aux);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref aux);
                // Cleared so channels from an earlier load are not kept. Each channel then takes 4
                // bytes: its ID and its clock divider.
                Ajuste.Datalogger.Channels.Clear();
                for (int idxChannel = 0; idxChannel < Ajuste.Datalogger.ChannelCount; idxChannel++)
                {
                    DataloggerChannelItem item = new DataloggerChannelItem();
                    item.ChannelID = ((int)buffer.ToUShort(ref aux)).TryParseEnum(item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref aux);
                    Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Método para converter um buffer em parâmetros de flags do datalogger no Ajuste 
        /// </summary>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bit = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // The flag block must be 2 bytes, which gives 16 bits.
            if (bit.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Datalogger.DataloggerFlags.Enabled = bit[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bit[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bit[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bit[3];
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = bit[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM;
            var modeBin = new byte[1];
            // Builds a 2-bit number in which bit 6 is the low bit and bit 5 is the high bit. For
            // example, bit5 = 1 and bit6 = 0 give 2.
            new BitArray(new Boolean[2] { bit.Get(6), bit.Get(5) }).CopyTo(modeBin, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)modeBin[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bit[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bit[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bit[9];
        }
        /// <summary>
        /// Método para converter um buffer em parâmetros de configuração de canais do datalogger para o FTManager no Ajuste 
        /// </summary>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // Replaces the list each time, so the result holds only this buffer's items.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int aux_buffer_addr = 0;
            // Read only to advance the cursor to the item count.
            var aux_n = buffer.ToUShort(ref aux_buffer_addr);
            int FTMANAGER_SETTINGS_ITEMS_LIMIT = buffer.ToUShort(ref aux_buffer_addr);
            // The count is capped at the V2 capacity, so a larger value in the buffer cannot add
            // extra items.
            if (FTMANAGER_SETTINGS_ITEMS_LIMIT > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) FTMANAGER_SETTINGS_ITEMS_LIMIT = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            for (int i = 0; i < FTMANAGER_SETTINGS_ITEMS_LIMIT; i++)
            {
                // Each item is 13 bytes: a 2-byte ID, 1 flag byte, 6 single bytes for color,
                // smooth, group and order, then a signed 16-bit min and max. The min and max are
                // converted for that channel's ID.
                FTManagerChannelConfig item = new FTManagerChannelConfig();
                item.ChannelID = ((int)buffer.ToUShort(ref aux_buffer_addr)).TryParseEnum(item.ChannelID);
                BitArray f = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref aux_buffer_addr, 1).ToArray());
                item.Enable = f[0];
                item.Visible = f[1];
                item.FixScale = f[2];
                item.MinAuto = f[3];
                item.MaxAuto = f[4];
                item.TimeBased = f[5];
                item.ColorR = buffer[aux_buffer_addr++];
                item.ColorG = buffer[aux_buffer_addr++];
                item.ColorB = buffer[aux_buffer_addr++];
                item.Smooth = buffer[aux_buffer_addr++];
                item.Group = buffer[aux_buffer_addr++];
                item.Order = buffer[aux_buffer_addr++];
                item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref aux_buffer_addr), Ajuste, VERSION);
                item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref aux_buffer_addr), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }

        /// <summary>
        /// Método para converter um buffer em parâmetros de LEDs no Ajuste 
        /// </summary>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int aux = 0;
            // The LED block is 4 bytes of flags, a 2-byte day brightness, a 2-byte night
            // brightness, then four 34-byte side LED blocks, for 144 bytes in total.
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref aux));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref aux));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref aux, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref aux, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref aux, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref aux, 34));
        }
        /// <summary>
        /// Método para converter um buffer em parâmetros de LEDs no Ajuste 
        /// </summary>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bit = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // Requires 4 bytes of flags, even though only the first five bits are read.
            if (bit.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bit[0];
            var cbin = new byte[1];
            // Two-bit field: bit 2 is the low bit and bit 1 is the high bit, so bit1 = 1 and bit2
            // = 1 give 3.
            new BitArray(new Boolean[2] { bit.Get(2), bit.Get(1) }).CopyTo(cbin, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)cbin[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            // Reuses cbin. CopyTo overwrites byte 0, so no value carries over from the previous
            // field. Here bit 4 is the low bit and bit 3 is the high bit.
            new BitArray(new Boolean[2] { bit.Get(4), bit.Get(3) }).CopyTo(cbin, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)cbin[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }
        /// <summary>
        /// Método para converter um buffer em parâmetros de condições dos LEDs em uma aba no Ajuste 
        /// </summary>
        /// <param name="ledSideConfig">Classe LedsSide</param>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            // A side LED block is 34 bytes: a 2-byte color, 2 bytes of flags and three 10-byte
            // conditions.
            int aux = 0;
            ledSideConfig.Color = buffer.ToUShort(ref aux);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref aux, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref aux, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref aux, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref aux, 10));
        }
        /// <summary>
        /// Método para converter um buffer em parâmetros de flags nos LEDs em uma aba no Ajuste 
        /// </summary>
        /// <param name="ledSideFlags">Classe LedsSideFlagsType</param>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bit = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // Requires 2 bytes of flags.
            if (bit.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            var cbin = new byte[1];
            // Bit 1 is the low bit and bit 0 is the high bit of the color mode.
            new BitArray(new Boolean[2] { bit.Get(1), bit.Get(0) }).CopyTo(cbin, 0);
            ledSideFlags.ColorMode = ((int)cbin[0]).TryParseEnum(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = bit[2];
        }
        /// <summary>
        /// Método para converter um buffer em parâmetros de condições dos LEDs em uma aba no Ajuste 
        /// </summary>
        /// <param name="ledCondition">Classe LedsSideCondition</param>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            // A condition is 10 bytes: three 16-bit codes followed by a signed lower and upper
            // value.
            int aux = 0;
            ledCondition.Operation = ((int)buffer.ToUShort(ref aux)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref aux)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref aux)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref aux);
            ledCondition.ValueSup = buffer.ToShort(ref aux);
        }

        /// <summary>
        /// Método para converter um buffer em parâmetros de configurações de segurança no Ajuste 
        /// </summary>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            // The security block is 90 bytes: 4 bytes of flags, a 6-byte password, 64 bytes of
            // item bits and a 16-byte test block. The order of the reads must match this layout.
            int aux = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref aux, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref aux, 64));
            Security_Test_Block_SetData(buffer.SubArrayFromRefIdx(ref aux, 16));
        }
        /// <summary>
        /// Método para converter um buffer em parâmetros das flags de segurança no Ajuste 
        /// </summary>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bit = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // Requires 4 bytes. Only the first two bits are used.
            if (bit.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bit[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bit[1];
        }
        /// <summary>
        /// Método para converter um buffer em parâmetros de senha para acesso ao Tuner no Ajuste 
        /// </summary>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string aux = string.Empty;
            for (int i = 0; i < (buffer.Count); i++)
            {
                // The password ends at the first zero byte or at the end of the 6-byte block,
                // whichever comes first.
                if (buffer[i] == 0)
                {
                    break;
                }
                aux += Convert.ToChar(buffer[i]).ToString();
            }
            // A non-empty password is stored encrypted. An empty one is stored as an empty string
            // rather than as an encrypted value.
            if (!string.IsNullOrEmpty(aux)) Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(aux);
            else Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }
        /// <summary>
        /// Método para converter um buffer em parâmetros de teste de bloqueio no Ajuste 
        /// </summary>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void Security_Test_Block_SetData(ByteArray buffer)
        {
            // Copies as many bytes as the existing array holds. The buffer passed in is 16 bytes,
            // so an array longer than that would read past the buffer.
            for (int i = 0; i < (Ajuste.SecurityConfig.Security_Test_Block).Length; i++) (Ajuste.SecurityConfig.Security_Test_Block)[i] = buffer[i];
        }
        /// <summary>
        /// Método para converter um buffer em parâmetros de itens a serem bloqueados pela senha do Tuner no Ajuste 
        /// </summary>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // This uses a plain BitArray, not the reversed one, so bit i is taken least
            // significant bit first within each byte. The 64 bytes give 512 bits.
            BitArray bit = new BitArray(buffer.ToArray());
            // Needs at least ITEMS_MAX_SIZE bits. The list is replaced only after this check
            // passes.
            if (bit.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < bit.Count; i++)
            {
                // Only bit positions that match a defined SecurityItemEnum value become items.
                // Every other bit is ignored.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum item = (SecurityItemMenu.SecurityItemEnum)i;
                    var type = SecurityItemMenuList.GetSecurityType(item);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(type, item, bit.Get(i)));
                }
            }
        }

        /// <summary>
        /// Método para converter um buffer em parâmetros de uma tabela de ajuste no Ajuste 
        /// </summary>
        /// <param name="ecuTable">Classe EcuTable</param>
        /// <param name="table">Classe Adjust.RamParameterType</param>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        /// <param name="rowType">Variável do tipo EcuTable.ValueTypeEnum</param>
        /// <param name="colType">Variável do tipo EcuTable.ValueTypeEnum</param>
        /// <param name="valType">Variável do tipo EcuTable.ValueTypeEnum</param>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Parses one calibration table. The buffer is laid out by BufferToMatriz: row 0 holds
            // the column axis, column 0 holds the row axis, and the cell [0][0] is not used. Every
            // raw value is divided by the factor for its type, so a raw 1500 with a factor of 10
            // becomes 150.
            try
            {
                // Set before any parsing so an error handler, or anyone reading lastTable after an
                // exception, can tell which table was being processed.
                lastTable = ecuTable.ToString();
                double factorRow = EcuTable.FatorConversao(rowType);
                double factorCol = EcuTable.FatorConversao(colType);
                double factorVal = EcuTable.FatorConversao(valType);
                double[][] matrix = BufferToMatriz(buffer);

                var cols = new List<double>();
                // Starts at 1 to skip the corner cell. A repeated axis value is kept only once, so
                // the column list can be shorter than the matrix width.
                for (int c = 1; c < matrix[0].Length; c++)
                {
                    double val = matrix[0][c] / factorCol;
                    if (!cols.Contains(val)) cols.Add(val);
                }
                ecuTable.Colunas = cols;
                var rows = new List<double>();
                // Same rule as the columns: this starts at 1 and drops repeated row axis values.
                for (int i = 1; i < matrix.Length; i++)
                {
                    double val = matrix[i][0] / factorRow;
                    if (!rows.Contains(val)) rows.Add(val);
                }
                ecuTable.Linhas = rows;
                var tbl = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int i = 1; i < matrix.Length; i++)
                {
                    var col = new SerializableDictionary<double, double>();
                    for (int c = 1; c < matrix[i].Length; c++)
                    {
                        // A cell is keyed by its own column value, and if a key is already
                        // present its first value is kept.
                        if (!col.ContainsKey(matrix[0][c] / factorCol)) col.Add(matrix[0][c] / factorCol, matrix[i][c] / factorVal);
                    }
                    // A row whose key is already in the table is not added again, so the first
                    // occurrence wins.
                    if (!tbl.ContainsKey(matrix[i][0] / factorRow))
                        tbl.Add(matrix[i][0] / factorRow, col);
                }
                ecuTable.Tabela = tbl;
            }
            catch (Exception ex)
            {
                // This replaces only the local parameter. The caller's table object is left as it
                // was before the failure.
                ecuTable = new EcuTable();
                // The event is created with Cancel set to true. The exception is rethrown unless a
                // handler sets Cancel to false, in which case loading goes on to the next block.
                EcuTableSetDataErrorEventArgs e = new EcuTableSetDataErrorEventArgs(table, ex, true);
                if (OnEcuTableSetDataError != null) OnEcuTableSetDataError(this, e);
                if (e.Cancel) throw ex;
            }
        }
        /// <summary>
        /// Método para criar uma matriz de dados a partir de um buffer
        /// </summary>
        /// <param name="buffer">Variável auxiliar do tipo DataConvert.ByteArray</param>
        /// <returns>Matriz que contém os dados da tabela que estão dentro do buffer</returns>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // The first byte is the row count and the second is the column count. The matrix gets
            // one extra row and one extra column for the axes. For example, rows 2 and cols 3 give
            // a 3x4 grid of 16-bit values, which is 24 bytes.
            int rows = buffer[0];
            int cols = buffer[1];
            // The cursor starts at 0, so the first short read spans the two count bytes. That
            // value lands in the corner cell [0][0], which EcuTableSetData never uses.
            int index = 0;
            double[][] matrix = new double[rows + 1][];
            for (int i = 0; i < rows + 1; i++)
            {
                matrix[i] = new double[cols + 1];
                for (int c = 0; c < cols + 1; c++)
                {
                    // Each cell is a signed 16-bit value, read in row-major order.
                    double val = buffer.ToShort(ref index);
                    if (c < cols + 1) matrix[i][c] = val;
                }
            }
            return matrix;
        }
        #endregion
    }
}
