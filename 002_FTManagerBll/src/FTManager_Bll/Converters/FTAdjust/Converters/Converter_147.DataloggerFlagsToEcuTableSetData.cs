/*
 * Decodes binary configuration blocks for the FTM147 format into the Ajuste model. It covers
 * datalogger flags and per-channel display settings, LED bar and side LED settings, security
 * flags, the tuner password and menu visibility, and generic two-axis ECU tables. Composite blocks
 * are read with a running refIdx offset and passed as fixed-size slices to smaller decoders, so
 * each block's size is the sum of its parts. Flag words are expanded into bit arrays, and two-bit
 * enum fields are rebuilt from adjacent bits. Table buffers become a matrix whose first row and
 * column are axes, then dictionaries keyed by those axis values.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using static FTManager_Bll.FTAdjust.Security.SecurityFlagsType;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Esta classe traduz BYTE[] para FTM147 para os tipos da classe de FTAJUSTE.
    /// </summary>
    public partial class Converter_147 : IConverter
    {

        #region Functions

        private void DataloggerFlags_SetData(ByteArray buffer)
        {
		    // At least two bytes are required, and only bits 0 to 9 are used.
		    BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Datalogger.DataloggerFlags.Enabled						= bits[0];
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Start					= bits[1];
            this.Ajuste.Datalogger.DataloggerFlags.Dash_Button					= bits[2];
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Finish					= bits[3];
            // The single bit maps directly to enum value 0 or 1.
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Reference				= (DataloggerFlagsType.DataloggerStartRefEnum)(bits[4] ? 1 : 0);
            byte[] dataloggerStartModeBytes = new byte[1];
            // A BitArray built from bools copies into a byte with element 0 as the lowest bit, so
            // bit 6 is the 1s place and bit 5 the 2s place: bit 5 set and bit 6 clear gives 2.
            new BitArray(new bool[] { bits.Get(6), bits.Get(5) }).CopyTo(dataloggerStartModeBytes, 0);
            int dataloggerStartMode = dataloggerStartModeBytes[0];
			// The decoded number is checked against DataloggerStartModeEnum, with the current
			// StartMode passed as the second argument.
			this.Ajuste.Datalogger.DataloggerFlags.StartMode					= dataloggerStartMode.TryParseEnum<DataloggerFlagsType.DataloggerStartModeEnum>(this.Ajuste.Datalogger.DataloggerFlags.StartMode);
            this.Ajuste.Datalogger.DataloggerFlags.ExportMap_EN					= bits[7];
            this.Ajuste.Datalogger.DataloggerFlags.SwitchInv					= bits[8];
            this.Ajuste.Datalogger.DataloggerFlags.AutoErase_EN					= bits[9];
        }

        /// <summary>
        /// Layout is a 2-byte channel count followed by 13-byte records: a 2-byte channel ID, one
        /// flag byte, six single bytes (RGB colour, smoothing, group, order), then two 2-byte
        /// signed raw limits.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // The list is replaced, not appended to, so earlier channels are discarded even when
            // the buffer holds no records.
            this.Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int refIdx = 0;
            int visibleCount = buffer.ToUShort(ref refIdx);
            // The count is clamped to capacity, and records beyond the cap stay in the buffer
            // unread.
            if(visibleCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1) visibleCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;
            for (int i = 0; i < visibleCount; i++)
            {
                FTManagerChannelConfig ftmChConfig = new FTManagerChannelConfig();
                ftmChConfig.ChannelID = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum<InSensor.MeasureTypeEnum>(ftmChConfig.ChannelID);
                // Only the first six bits of the flag byte are assigned; the other two are
                // ignored.
                BitArray boolArray = buffer.SubArrayFromRefIdx(ref refIdx, 1).ToArray().ToReverseBitArray();
                ftmChConfig.Enable     = boolArray[0];
                ftmChConfig.Visible    = boolArray[1];
                ftmChConfig.FixScale   = boolArray[2];
                ftmChConfig.MinAuto    = boolArray[3];
                ftmChConfig.MaxAuto    = boolArray[4];
                ftmChConfig.TimeBased  = boolArray[5];
                // Single bytes are read through the indexer and advance refIdx by hand, which
                // keeps the offset in step with the ToUShort and ToShort reads.
                ftmChConfig.ColorR     = buffer[refIdx++];
                ftmChConfig.ColorG     = buffer[refIdx++];
                ftmChConfig.ColorB     = buffer[refIdx++];
                ftmChConfig.Smooth     = buffer[refIdx++];
                ftmChConfig.Group      = buffer[refIdx++];
                ftmChConfig.Order      = buffer[refIdx++];
                // Min and max arrive as raw signed shorts and are converted by MeasureValueUtils
                // using the ChannelID decoded above, so the ID must be read first.
                ftmChConfig.MinValue   = MeasureValueUtils.GetMeasureValue(ftmChConfig.ChannelID, buffer.ToShort(ref refIdx), this.Ajuste, VERSION);
                ftmChConfig.MaxValue   = MeasureValueUtils.GetMeasureValue(ftmChConfig.ChannelID, buffer.ToShort(ref refIdx), this.Ajuste, VERSION);
                this.Ajuste.Datalogger.FTManagerChannels.Add(ftmChConfig);
            }
        }

        /// <summary>
        /// The LED block is 144 bytes: 4 flag bytes, two 2-byte brightness values, then four
        /// 34-byte side LED records, consumed in that order through refIdx.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int refIdx = 0;
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
            Ajuste.LedsConfig.Brightness_Day      = Convert.ToInt32(buffer.ToShort(ref refIdx));
            Ajuste.LedsConfig.Brightness_Night    = Convert.ToInt32(buffer.ToShort(ref refIdx));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref refIdx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref refIdx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref refIdx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref refIdx, 34));
        }

        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            // Needs at least 32 bits, which the 4-byte slice from LedsConfigSetData supplies; only
            // bits 0 to 4 are decoded.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN                = bits[0];
            byte[] ledBarRpmModeBytes = new byte[1];
            // Same two-bit assembly as the datalogger start mode: bit 2 is the low bit and bit 1
            // the high bit.
            new BitArray(new bool[] { bits.Get(2), bits.Get(1) }).CopyTo(ledBarRpmModeBytes, 0);
            int ledBarRpmMode = ledBarRpmModeBytes[0];
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode              = ledBarRpmMode.TryParseEnum<LedsFlagsType.LedBarRpmModeEnum>(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            byte[] ledBarRpmAlertModeBytes = new byte[1];
            // Alert mode uses bit 4 as the low bit and bit 3 as the high bit. With bits 1 and 3
            // set and bits 2 and 4 clear, both mode and alert mode decode to 2.
            new BitArray(new bool[] { bits.Get(4), bits.Get(3) }).CopyTo(ledBarRpmAlertModeBytes, 0);
            int ledBarRpmAlertMode = ledBarRpmAlertModeBytes[0];
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode        = ledBarRpmAlertMode.TryParseEnum<LedsFlagsType.LedBarRpmAlertModeEnum>(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// A 34-byte side LED record holds a 2-byte colour, 2 flag bytes and three 10-byte
        /// conditions (2 + 2 + 30).
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int refIdx = 0;
            ledSideConfig.Color = buffer.ToUShort(ref refIdx);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref refIdx, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref refIdx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref refIdx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref refIdx, 10));
        }

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] ledsSideColorModeBytes = new byte[1];
            // Colour mode is the lowest two bits, with bit 1 low and bit 0 high; Enabled follows
            // in bit 2.
            new BitArray(new bool[] { bits.Get(1), bits.Get(0) }).CopyTo(ledsSideColorModeBytes, 0);
            int ledsSideColorMode = ledsSideColorModeBytes[0];
            ledSideFlags.ColorMode  = ledsSideColorMode.TryParseEnum<LedsSideFlagsType.ColorModeEnum>(ledSideFlags.ColorMode);
            ledSideFlags.Enabled    = bits[2];
        }

        /// <summary>
        /// Each condition is five 2-byte fields, matching the 10-byte slices: three unsigned enum
        /// codes followed by signed lower and upper limits.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int refIdx = 0;
            ledCondition.Operation      = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum<LedsSideCondition.OperationEnum>(ledCondition.Operation);
            ledCondition.Activation     = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum<LedsSideCondition.ActivationEnum>(ledCondition.Activation);
            ledCondition.DashItem       = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum<InterfaceDashItem.DashItemsEnum>(ledCondition.DashItem);
            ledCondition.ValueInf       = buffer.ToShort(ref refIdx);
            ledCondition.ValueSup       = buffer.ToShort(ref refIdx);
        }

        /// <summary>
        /// The block totals 74 bytes: 4 flag bytes, a 6-byte password field and 64 bytes of menu
        /// visibility bits.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int refIdx = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 64));
        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            // Only the first two of the 32 bits are used.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock       = bits[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled       = bits[1];
        }

        private void Security_Tuner_Password_SetData (ByteArray  buffer)
        {
            string tunerPassword = String.Empty;
            // Characters are taken byte by byte until the first zero byte or the end of the 6-byte
            // slice. Passwords are therefore at most six characters, and a leading zero yields an
            // empty password.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0x00) // no 350fi/350ti words are stored as 0xXX 00 (in PWR 147 0xXX 0xXX)
                {
                    break;
                }
                // Convert.ToChar maps each byte to the character with the same code, 0 to 255.
                tunerPassword += Convert.ToChar(buffer[i]).ToString();
            }
            // password can be null or empty 
            if (!String.IsNullOrEmpty(tunerPassword))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(tunerPassword);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = String.Empty;

        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // Unlike the flag decoders, this uses the plain BitArray constructor, so bit i is bit
            // i mod 8 of byte i/8, counting from the lowest bit; 64 bytes give 512 bits.
            BitArray bits = new BitArray(buffer.ToArray());
            if (bits.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Limpa Tuner Items List (inicializa com todos itens escondidos).
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            // Every bit is scanned, but only indices defined in SecurityItemEnum create list
            // entries. Other bits are ignored, and each item's family comes from GetSecurityType.
            for (int i = 0; i < bits.Count; i++)
            {
                // Verificar se o id do item da Tuner.exe é equivalente ao id do item da classe de menu da tuner FTManager.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum itemMenuEnum          = ((SecurityItemMenu.SecurityItemEnum)i);
                    SecurityItemMenu.SecurityTypeEnum itemMenuFamily        = SecurityItemMenuList.GetSecurityType(itemMenuEnum);

                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(itemMenuFamily, itemMenuEnum, bits.Get(i)));
                }
            }
        }

        /// <summary>
		/// Traduz os dados do BYTE[] de tabela para pacote da tabela do software.
		/// O arquivos das tabelas tem formato de leitura em que os parâmetros das colunas estão na primeira de cada tabela.
		/// Assim se torna mais fácil ler este tipo de arquivo por meio de logs.
		/// </summary>
		/// <param name="ecuTable">Lista de tabelas de entrada</param>
		/// <param name="table">Parâmetro da tabela de entrada</param>
        /// <param name="buffer">O buffer de dados da EcuTable.</param>
		/// <param name="rowType">O tipo da variável da linha da tabela</param>
		/// <param name="colType">O tipo da variável da coluna da tabela</param>
		/// <param name="valType">O tipo da variável do valor da tabela</param>
		protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
		{
            // Row 0 of the matrix holds column axis values, column 0 holds row axis values, and
            // the rest are cell values; the corner cell is skipped. Every value is divided by its
            // type's factor, so with a factor of 10 a raw 250 becomes 25.
            try
            {
			    double rowFactor    = EcuTable.FatorConversao(rowType);
			    double colFactor    = EcuTable.FatorConversao(colType);
			    double valFactor    = EcuTable.FatorConversao(valType);

                double [][] auxMatriz = BufferToMatriz(buffer);

                List<double> colunas = new List<double>();
                for (int i = 1; i < auxMatriz[0].Length; i++)
                {
                    double col = auxMatriz[0][i] / colFactor;	// Tira a conversão da tabela.
                    // A repeated axis value is kept once, so Colunas can be shorter than the
                    // matrix width.
                    if (!colunas.Contains(col))    colunas.Add(col);
                }
                ecuTable.Colunas = colunas;
                
                List<double> linhas = new List<double>();
                for (int i = 1; i < auxMatriz.Length; i++)
                {
                    double lin = auxMatriz[i][0] / rowFactor;	// Tira a conversão da tabela.
                    if (!linhas.Contains(lin))   linhas.Add(lin);
                }
                ecuTable.Linhas = linhas;

                SerializableDictionary<double, SerializableDictionary<double, double>> tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int l = 1; l < auxMatriz.Length; l++)
                {
                    SerializableDictionary<double, double> colunasDic = new SerializableDictionary<double, double>();
                    for (int c = 1; c < auxMatriz[l].Length; c++)
                    {
                        // Cells are matched to axis values by their own axis value. A duplicate key
                        // keeps the first value read.
                        if(!colunasDic.ContainsKey(auxMatriz[0][c] / colFactor))  colunasDic.Add(auxMatriz[0][c] / colFactor, auxMatriz[l][c] / valFactor);
                    }
                    // When a row axis value repeats, the first row read is kept and later rows
                    // with the same key are dropped.
                    if(!tabela.ContainsKey(auxMatriz[l][0] / rowFactor))           tabela.Add(auxMatriz[l][0] / rowFactor, colunasDic);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();
                // The failure is reported through OnEcuTableSetDataError. If Cancel is true after
                // the handlers return, the original exception is rethrown. Otherwise it is
                // swallowed, and the caller's table keeps whatever axes were assigned before the
                // failure.
                EcuTableSetDataErrorEventArgs e = new EcuTableSetDataErrorEventArgs(table, ex, true);
                if (OnEcuTableSetDataError != null) OnEcuTableSetDataError(this, e);
                if (e.Cancel) throw ex;
            }
        }

        /// <summary>
        /// Byte 0 gives the data row count and byte 1 the data column count. The matrix gets one
        /// extra row and column for the axes, so a 2x3 table reads 3x4 = 12 shorts.
        /// </summary>
        protected double [][] BufferToMatriz(ByteArray buffer)
        {
            int rows    = buffer[0];
            int cols    = buffer[1];
            // Reading starts at offset 0, so the two header bytes are themselves read as the
            // corner cell [0][0], which EcuTableSetData never uses. Cells then follow row by row,
            // two bytes each.
            int bufferIdx  = 0;

            double [][] matriz = new double[rows+1][];
            for (int row = 0; row < rows + 1; row++)
            {
                matriz[row] = new double[cols + 1];
                for (int col = 0; col < cols + 1; col++)
                {
                    double value = buffer.ToShort(ref bufferIdx);

                    if (col < cols + 1)
                        matriz[row][col] = value;

                }
            }
            return matriz;
        }

		#endregion
	}
}
