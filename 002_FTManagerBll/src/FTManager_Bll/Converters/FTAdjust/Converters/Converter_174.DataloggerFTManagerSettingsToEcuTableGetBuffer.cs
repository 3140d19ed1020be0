using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using IOSensors = FTManager_Bll.FTAdjust.IOSensors;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_174 : IConverter
	{
		// 174
		private static readonly int VERSION = 174;

		private ByteArray DataloggerFTManagerSettingsGetBuffer()
		{
			ByteArray buff = new ByteArray();

			// Remoção de channels que ainda não são permitidos para Logger na versão atual do FwDisplay.
			Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.IgnCutIndex);
			Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannelIndex);
			Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel2Index);
			Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel3Index);
			Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel4Index);
			Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel5Index);
			Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel6Index);
			Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel7Index);
			Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel8Index);
			Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex);
			Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);
			Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex);

			int channelsCount = Ajuste.Datalogger.FTManagerChannels.Count;

			// Conditional to ensure maximum limit is FTMANAGER_SETTINGS_CAPACITY_V2
			if (channelsCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
			{
				channelsCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
			}

			buff.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
			// The count is written after clamping, so it always matches the number of records that
			// follow.
			buff.Add(Convert.ToUInt16(channelsCount));

			for (int i = 0; i < channelsCount; i++)
			{
				FTManagerChannelConfig channel = Ajuste.Datalogger.FTManagerChannels[i];

				// Write Channel ID
				buff.Add(Convert.ToUInt16(channel.ChannelID));

				// Flags
				BitArray ba = new BitArray(8, false);

				// Bit positions are part of the layout the firmware reads; reordering them changes
				// the meaning of every flag byte.
				ba.Set(0, channel.Enable);
				ba.Set(1, channel.Visible);
				ba.Set(2, channel.FixScale);
				ba.Set(3, channel.MinAuto);
				ba.Set(4, channel.MaxAuto);
				ba.Set(5, channel.TimeBased);

				// FromReverseBitArray turns the bits into bytes; the order of bits it produces is
				// what the firmware expects. ba.CopyTo would give a different order.
				byte[] reverseBytes = BitMisc.FromReverseBitArray(ba);

				buff.Add(reverseBytes);

				// Colors	
				buff.Add(Convert.ToByte(channel.ColorR));
				buff.Add(Convert.ToByte(channel.ColorG));
				buff.Add(Convert.ToByte(channel.ColorB));

				// Smoothness
				buff.Add(Convert.ToByte(channel.Smooth));

				// Group
				buff.Add(Convert.ToByte(channel.Group));

				// Order
				buff.Add(Convert.ToByte(channel.Order));

				// MinValue and MaxValue are converted to an int value
				var measureValue = MeasureValueUtils.GetMeasureValue(channel.ChannelID, 1, Ajuste, VERSION);
				// Min and max are divided by the channel's measure factor to get raw units, then
				// clamped to Int16 so Convert.ToInt16 below cannot overflow. A factor of 0.1 turns
				// 120.0 into 1200.
				var measMinValue = channel.MinValue / measureValue;
				var measMaxValue = channel.MaxValue / measureValue;

				if (double.IsNaN(measMinValue)) measMinValue = 0;
				if (double.IsNaN(measMaxValue)) measMaxValue = 0;
				if (measMinValue < Int16.MinValue) measMinValue = Int16.MinValue;
				if (measMinValue > Int16.MaxValue) measMinValue = Int16.MaxValue;
				if (measMaxValue < Int16.MinValue) measMaxValue = Int16.MinValue;
				if (measMaxValue > Int16.MaxValue) measMaxValue = Int16.MaxValue;

				// MinValue
				buff.Add(Convert.ToInt16(measMinValue));
				// MaxValue
				buff.Add(Convert.ToInt16(measMaxValue));
			}

			// The output always has exactly FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes. Shorter
			// data is zero padded, and bytes past that size are cut off.
			ByteArray reordered = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);

			for (int i = 0; i < buff.Count; i++)
			{
				if (i < reordered.Count)
					reordered[i] = buff[i];
			}

			return reordered;
		}

		// --------------------------------------------------------------
		private ByteArray LedsConfigGetBuffer()
		{

			ByteArray buff = new ByteArray();

			// Write flags
			buff.Add(LedsFlags_GetBuffer());

			// Write daylight brightness
			buff.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));

			// Write night brightness
			buff.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

			// Write LedSide structures
			buff.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
			buff.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
			buff.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
			buff.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

			return buff;
		}

		//  LEDS ---------------------------------------------------------
		private ByteArray LedsFlags_GetBuffer()
		{
			ByteArray buff = new ByteArray();

			// Flags
			BitArray ba = new BitArray(32, false);

			// [LedsFlags]
			ba.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

			// Only the two low bits of the mode are used, high bit first: bit 1 goes to position 1
			// and bit 0 to position 2. A mode of 2 sets position 1 only. Convert.ToByte throws for
			// values outside 0..255.
			BitArray halfWord_1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
			ba.Set(1, halfWord_1[1]);
			ba.Set(2, halfWord_1[0]);

			BitArray halfWord_0 = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
			ba.Set(3, halfWord_0[1]);
			ba.Set(4, halfWord_0[0]);

			byte[] reverseBytes = BitMisc.FromReverseBitArray(ba);

			buff.Add(reverseBytes);

			return buff;
		}

		//  LEDS ---------------------------------------------------------
		private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
		{

			ByteArray buff = new ByteArray();

			// Color
			buff.Add(Convert.ToInt16(ledSideConfig.Color));

			// Flags
			buff.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));

			// Conditions
			buff.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
			buff.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
			buff.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

			return buff;
		}

		private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
		{
			ByteArray buff = new ByteArray();

			BitArray ba = new BitArray(16, false);

			// Color mode
			BitArray smallWord_0 = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
			// Same two-bit packing, high bit first, for the color mode.
			ba.Set(0, smallWord_0[1]);
			ba.Set(1, smallWord_0[0]);

			// Enabled
			ba.Set(2, ledSideFlags.Enabled);


			// Backup all changes to buffer
			byte[] reverseBytes = BitMisc.FromReverseBitArray(ba);

			buff.Add(reverseBytes);

			return buff;
		}

		private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
		{

			ByteArray buff = new ByteArray();

			buff.Add(Convert.ToUInt16(ledCondition.Operation));
			buff.Add(Convert.ToUInt16(ledCondition.Activation));

			buff.Add(Convert.ToUInt16(ledCondition.DashItem));

			buff.Add(Convert.ToInt16(ledCondition.ValueInf));
			buff.Add(Convert.ToInt16(ledCondition.ValueSup));

			return buff;
		}

		private ByteArray SecurityConfigGetBuffer()
		{
			ByteArray buff = new ByteArray();

			// Write flags
			buff.Add(SecurityFlags_GetBuffer());

			// Write tuner password
			buff.Add(Security_Tuner_Password_GetBuffer());

			// Write tuner items visibility
			buff.Add(Security_Tuner_Items_GetBuffer());

			return buff;
		}

		private ByteArray SecurityFlags_GetBuffer()
		{
			ByteArray buff = new ByteArray();

			// Flags
			BitArray ba = new BitArray(32, false);

			// [SecurityFlags]
			ba.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
			ba.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

			byte[] reverseBytes = BitMisc.FromReverseBitArray(ba);

			buff.Add(reverseBytes);

			return buff;
		}

		private ByteArray Security_Tuner_Password_GetBuffer()
		{
			ByteArray buff = new ByteArray();

			// An empty or null stored password gives an all-zero field. A non-empty one is
			// decrypted before writing.
			string currentPassword = "";

			if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
				currentPassword = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

			// The field is always PASSWORD_MAX_SIZE bytes. Longer passwords are truncated and
			// shorter ones are zero padded. Each char goes through the buffer's char overload.
			for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
			{
				if (currentPassword.Length > i)
					buff.Add(currentPassword[i]);
				else
					buff.Add(Convert.ToByte(0));
			}

			return buff;
		}

		private ByteArray Security_Tuner_Items_GetBuffer()
		{
			ByteArray buff = new ByteArray();

			// All items start locked
			BitArray ba = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

			// For each bit that represents a SecurityItemEnum, take the lock state from the adjust when the item exists there
			for (int i = 0; i < ba.Count; i++)
			{
				if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
				{
					SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;

					if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)

					{
						// Find returns the first match, so a duplicate item in the list is
						// ignored.
						ba.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
					}
				}
			}

			// Backup to ByteArray Buffer
			byte[] currentArray = new byte[ba.Count / 8];
			ba.CopyTo(currentArray, 0);

			buff.Add(currentArray);

			return buff;
		}

		// ----------------------------------------------------------
		// Rotinas de Tabelas -----------------------------------------
		protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
		{
			// Defaults to the table's own size plus the header row and column, so no padding is
			// added.
			return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
		}

		/// <summary>
		/// Writes a byte row count and a byte column count (the real table sizes), then one header
		/// row of cols-1 column values, then rows-1 lines each holding a row value followed by
		/// cols-1 cells. Missing rows, columns or cells are written as zeros, so the output size
		/// depends only on rows and cols.
		/// </summary>
		protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
		{
			ByteArray buff = new ByteArray();

			// O número de linhas e colunas é decrementado em 1 pois a primeira linha e coluna é utilizada para passar
			// a quantidade de linhas e colunas da tabela para a interface gráfica
			// desta forma, o loop ira desconsiderar a última da tabela fornecida, se a tabela tiver um número menor de
			// linhas e colunas que rows e cols, serão adicionadas linhas e colunas com zeros
			rows--;
			cols--;

			double rowFtor = EcuTable.FatorConversao(rowType);
			double colFtor = EcuTable.FatorConversao(colType);
			double valFtor = EcuTable.FatorConversao(valType);

			// Escreve quantidade de linhas e colunas - 1
			buff.Add(Convert.ToByte(ecuTable.Linhas.Count));
			buff.Add(Convert.ToByte(ecuTable.Colunas.Count));

			// Escreve a primeira linha
			double col = 0;
			for (int j = 0; j < cols; j++)
			{
				if (j < ecuTable.Colunas.Count)
					col = ecuTable.Colunas[j];
				else
					col = 0;

				// Each value is scaled by the type's factor and written as Int16. Convert.ToInt16
				// rounds to nearest even and throws OverflowException outside -32768..32767, so
				// factor and range must fit.
				buff.Add(Convert.ToInt16(col * colFtor));
			}

			double row = 0;

			// escreve o valor das linhas da tabela alternado com os valores da tabela

			for (int i = 0; i < rows; i++)
			{
				if (i < ecuTable.Linhas.Count)
				{
					row = ecuTable.Linhas[i];

					// escreve um valor de linha
					buff.Add(Convert.ToInt16(row * rowFtor));

					double val = 0;

					// e escreve valores na tabela
					for (int j = 0; j < cols; j++)
					{
						// Se a coluna ainda existir no mapa fornece o valor da celula, caso contrário fornece zero
						if (j < ecuTable.Colunas.Count)
						{
							// Torna seguro fazer uma consulta a tabela , caso não exista esses indices imprime zero
							double RowIndex = row;
							double ColIndex = ecuTable.Colunas[j];

							// Keys are doubles, so an exact lookup can miss. The key is retried
							// truncated to 2 decimals; if both forms miss, the cell is written as
							// 0 instead of throwing.
							if (!ecuTable.Tabela.ContainsKey(RowIndex))
								RowIndex = MathUtils.TruncTo(row, 2);
							// The column key is only retried when the row was found, so a missing
							// row always gives 0.
							if (ecuTable.Tabela.ContainsKey(RowIndex) && !ecuTable.Tabela[RowIndex].ContainsKey(ColIndex))
								ColIndex = MathUtils.TruncTo(ecuTable.Colunas[j], 2);



							if (ecuTable.Tabela.ContainsKey(RowIndex) && ecuTable.Tabela[RowIndex].ContainsKey(ColIndex))
								val = ecuTable.Tabela[RowIndex][ColIndex];
							else
								val = 0;
						}
						else
						{
							val = 0;
						}

						buff.Add(Convert.ToInt16(val * valFtor));
					}

				}
				else
				{
					// Preenche o resto da tabela com zeros
					row = 0;
					buff.Add(Convert.ToInt16(row * rowFtor));

					double val = 0;

					for (int j = 0; j < cols; j++)
					{
						buff.Add(Convert.ToInt16(val * valFtor));
					}

				}

			}

			return buff;
		}

		// -----------------------------------------------------------------------------
	}
}
