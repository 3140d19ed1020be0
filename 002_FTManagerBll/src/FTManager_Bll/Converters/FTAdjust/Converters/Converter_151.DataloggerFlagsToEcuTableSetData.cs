/*
 * Decodes device byte buffers into the shared Ajuste adjustment model for datalogger, LED and
 * security settings, and turns a packed matrix of 16-bit values into an EcuTable. Each decoder
 * reads fields at a running index and hands fixed-size slices to nested decoders, so the call
 * order and slice sizes must match the buffer layout exactly. Flag blocks become bit arrays, and
 * single bits or two-bit pairs map to booleans or enum values. Flag blocks with too few bits throw
 * InvalidOperationException. Table decoding runs BufferToMatriz first, then EcuTableSetData scales
 * the axes and cells and reports any failure through OnEcuTableSetDataError.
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
using static FTManager_Bll.FTAdjust.Adjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Versao: 151
    /// </summary>
    public partial class Converter_151 : IConverter
    {

        #region [Datalogger]

        /// <summary>
        /// Datalogger.DataloggerFlags
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            // The flag block must hold at least 16 bits, which means at least two bytes, or
            // decoding stops with an exception before any field is written.
            BitArray refData = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (refData.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = refData[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = refData[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = refData[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = refData[3];
            // A set bit 4 selects Speed as the start reference and a clear bit selects RPM.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = refData[4] == true ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM;
            byte[] decodedMode = new byte[1];
            // BitArray.CopyTo puts the first element in the lowest bit, so bit 6 is the low bit
            // and bit 5 the high bit of StartMode. For example, bit 5 = 1 and bit 6 = 0 gives 2.
            new BitArray(new bool[2] { refData.Get(6), refData.Get(5) }).CopyTo(decodedMode, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)decodedMode[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = refData[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = refData[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = refData[9];
        }

        /// <summary>
        /// Datalogger.DataloggerFTManagerSettings
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // The list is replaced before reading, so earlier channels are dropped even when the
            // stored count is zero.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int idxBuff = 0;
            // Numero de canais gravados ao memorizar
            int ftManagerChannelsCount = buffer.ToUShort(ref idxBuff);
            // Counts above the capacity are cut down, and records past the capacity are never
            // read.
            if (ftManagerChannelsCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                ftManagerChannelsCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;
            for (int colIdx = 0; colIdx < ftManagerChannelsCount; colIdx++)
            {
                FTManagerChannelConfig dataItem = new FTManagerChannelConfig();
                dataItem.ChannelID = ((int)buffer.ToUShort(ref idxBuff)).TryParseEnum(dataItem.ChannelID);
                // Each record has one flag byte, and only bits 0 to 5 of it are used.
                BitArray refData = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idxBuff, 1).ToArray());
                dataItem.Enable = refData[0];
                dataItem.Visible = refData[1];
                dataItem.FixScale = refData[2];
                dataItem.MinAuto = refData[3];
                dataItem.MaxAuto = refData[4];
                dataItem.TimeBased = refData[5];
                // A record is a 2-byte channel ID, 1 flag byte, six single bytes and two 2-byte
                // limits, 13 bytes in all. A count of 3 therefore reads 2 + 39 = 41 bytes.
                dataItem.ColorR = buffer[idxBuff++];
                dataItem.ColorG = buffer[idxBuff++];
                dataItem.ColorB = buffer[idxBuff++];
                dataItem.Smooth = buffer[idxBuff++];
                dataItem.Group = buffer[idxBuff++];
                dataItem.Order = buffer[idxBuff++];
                // The raw signed limits are converted per channel ID and VERSION, so ChannelID
                // must be parsed before these two lines.
                dataItem.MinValue = MeasureValueUtils.GetMeasureValue(dataItem.ChannelID, buffer.ToShort(ref idxBuff), Ajuste, VERSION);
                dataItem.MaxValue = MeasureValueUtils.GetMeasureValue(dataItem.ChannelID, buffer.ToShort(ref idxBuff), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(dataItem);
            }
        }

        #endregion [Datalogger]

        #region [Leds]

        /// <summary>
        /// Leds.LedsConfig
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int idxBuff = 0;
            // The layout is 4 flag bytes, two 2-byte brightness values and four 34-byte side
            // blocks, 144 bytes in all. Because idxBuff moves forward with each read, these calls
            // must stay in this order.
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuff, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idxBuff));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idxBuff));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idxBuff, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idxBuff, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idxBuff, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idxBuff, 34));
        }

        /// <summary>
        /// Leds.LedsConfig.LedsFlags
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray refData = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (refData.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = refData[0];
            byte[] decodedMode = new byte[1];
            // The bar mode takes bit 2 as its low bit and bit 1 as its high bit. The alert mode
            // below does the same with bits 4 and 3.
            new BitArray(new bool[2] { refData.Get(2), refData.Get(1) }).CopyTo(decodedMode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)decodedMode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            byte[] decodedAlertMode = new byte[1];
            new BitArray(new bool[2] { refData.Get(4), refData.Get(3) }).CopyTo(decodedAlertMode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)decodedAlertMode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Fills one side LED from a 34-byte block: a 2-byte color, 2 flag bytes and three 10-byte
        /// conditions (2 + 2 + 30).
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int idxBuff = 0;
            ledSideConfig.Color = buffer.ToUShort(ref idxBuff);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idxBuff, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idxBuff, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idxBuff, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idxBuff, 10));
        }

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray refData = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (refData.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] decodedColorMode = new byte[1];
            // Here the pair is reversed from the other flag blocks: bit 1 is the low bit and bit 0
            // the high bit. For example, bits 0 and 1 both set give ColorMode 3.
            new BitArray(new bool[2] { refData.Get(1), refData.Get(0) }).CopyTo(decodedColorMode, 0);
            ledSideFlags.ColorMode = ((int)decodedColorMode[0]).TryParseEnum(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = refData[2];
        }

        /// <summary>
        /// Fills one condition from a 10-byte block: three 2-byte enum codes (operation,
        /// activation, dash item), then a signed lower bound and a signed upper bound.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int idxBuff = 0;
            ledCondition.Operation = ((int)buffer.ToUShort(ref idxBuff)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref idxBuff)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref idxBuff)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref idxBuff);
            ledCondition.ValueSup = buffer.ToShort(ref idxBuff);
        }

        #endregion [Leds]

        #region [Security]

        /// <summary>
        /// Security.SecurityConfig
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int idxBuff = 0;
            // The layout is 4 flag bytes, 6 password bytes and 64 item bytes, 74 bytes in all,
            // read in this order.
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idxBuff, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idxBuff, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idxBuff, 64));
        }

        /// <summary>
        /// Security.SecurityConfig.flags
        /// </summary>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray refData = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (refData.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = refData[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = refData[1];
        }

        /// <summary>
        /// Security.SecurityConfig.Security_Tuner_Password
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            // Each byte becomes one character until the first zero byte or the end of the 6-byte
            // slice, so the password has at most 6 characters. For example, the bytes for "ab"
            // followed by 0 give "ab".
            string readPass = string.Empty;
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0) { break; }
                readPass += Convert.ToChar(buffer[i]).ToString();
            }

            // A non-empty password is stored only in encrypted form. An empty one is stored as an
            // empty string without encryption.
            if (!string.IsNullOrEmpty(readPass))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(readPass);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        /// <summary>
        /// Security.SecurityConfig.Security_Tuner_Items
        /// </summary>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // This uses a plain BitArray, not the reversed one, so bit i is bit i % 8 of byte i /
            // 8, counted from the lowest bit. The 64 bytes give 512 bits.
            BitArray refData = new BitArray(buffer.ToArray());
            if (refData.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            // The list is replaced first. Each bit index that is a defined enum value becomes one
            // item with that bit as its state, and every other index is skipped.
            for (int i = 0; i < refData.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    var securityItem = (SecurityItemMenu.SecurityItemEnum)i;
                    var securityType = SecurityItemMenuList.GetSecurityType(securityItem);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(securityType, securityItem, refData.Get(i)));
                }
            }
        }

        #endregion [Security]

        #region [Protected Methods]

        /// <summary>
        /// Builds the axes and cells of ecuTable from a packed matrix. Row 0 holds the column axis
        /// from index 1 on, column 0 of each later row holds that row's axis value, and the rest
        /// are cells. Each value is divided by the conversion factor of its kind.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double rowFactor = EcuTable.FatorConversao(rowType);
                double colFactor = EcuTable.FatorConversao(colType);
                double valFactor = EcuTable.FatorConversao(valType);

                // m[0][0] is the corner of the matrix, and no loop below reads it because they all
                // start at index 1.
                double[][] m = BufferToMatriz(buffer);

                List<double> colunas = new List<double>();
                for (int j = 1; j < m[0].Length; j++)
                {
                    // For example, with a column factor of 10, a raw value of 1000 becomes 100.
                    // Duplicate axis values are kept only once, in their first position.
                    double val = m[0][j] / colFactor;
                    if (!colunas.Contains(val))
                        colunas.Add(val);
                }
                ecuTable.Colunas = colunas;

                List<double> linhas = new List<double>();
                for (int i = 1; i < m.Length; i++)
                {
                    double val = m[i][0] / rowFactor;
                    if (!linhas.Contains(val))
                        linhas.Add(val);
                }
                ecuTable.Linhas = linhas;

                SerializableDictionary<double, SerializableDictionary<double, double>> tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int i = 1; i < m.Length; ++i)
                {
                    SerializableDictionary<double, double> dic = new SerializableDictionary<double, double>();

                    for (int j = 1; j < m[i].Length; ++j)
                    {
                        // Each cell is keyed by its own column value. For a repeated key, the
                        // first value wins.
                        if (!dic.ContainsKey(m[0][j] / colFactor))
                            dic.Add(m[0][j] / colFactor, (double)(m[i][j] / valFactor));
                    }

                    // When two rows have the same scaled axis value, only the first row's cells
                    // are kept.
                    if (!tabela.ContainsKey(m[i][0] / rowFactor))
                        tabela.Add(m[i][0] / rowFactor, dic);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                // Fields assigned before the failure stay on the caller's table. The error goes to
                // the handlers, and it is thrown again only if em.Cancel is true after they run.
                ecuTable = new EcuTable();
                EcuTableSetDataErrorEventArgs em = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, em);
                if (em.Cancel)
                    throw ex;
            }
        }

        /// <summary>
        /// Builds a (rows + 1) × (columns + 1) matrix from signed 16-bit values, using byte 0 as
        /// the row count and byte 1 as the column count. For example, 2 rows and 3 columns give 3 ×
        /// 4 = 12 values, which is 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int nlin = buffer[0];
            int ncol = buffer[1];
            // Reading starts at index 0, so the two count bytes also form the first 16-bit value,
            // which lands in the unused corner m[0][0].
            int queueIdx = 0;

            double[][] bufferMatrix = new double[nlin + 1][];
            for (int i = 0; i < nlin + 1; ++i)
            {
                bufferMatrix[i] = new double[ncol + 1];
                for (int j = 0; j < ncol + 1; ++j)
                {
                    double val = buffer.ToShort(ref queueIdx);
                    if (j < ncol + 1)
                    {
                        bufferMatrix[i][j] = val;
                    }
                }
            }
            return bufferMatrix;
        }
        #endregion [Protected Methods]
    }
}
