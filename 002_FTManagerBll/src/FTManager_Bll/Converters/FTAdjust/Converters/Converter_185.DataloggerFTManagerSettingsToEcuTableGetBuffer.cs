/*
 * Serialises parts of the loaded adjustment `Ajuste` into little byte buffers for format version
 * 185. It covers the datalogger channel settings, the LED configuration, the security
 * configuration and 3D ECU tables. Each top-level method builds a `ByteArray` by appending fields
 * in a fixed order, and delegates nested blocks to helper methods whose outputs are appended in
 * sequence. Bit flags are packed into `BitArray`s and turned into bytes through
 * `BitMisc.FromReverseBitArray`. The channel-settings method also removes some channel types from
 * `Ajuste.Datalogger.FTManagerChannels` itself, so calling it changes the adjustment as well as
 * producing bytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Leds;
using IOSensors = FTManager_Bll.FTAdjust.IOSensors;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
        {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so that channel scaling is resolved for this
        /// format version.
        /// </summary>
        private static readonly int VERSION = 185;

		#region METODOS PRIVADOS (GetBuffer)

		private ByteArray DataloggerFTManagerSettingsGetBuffer()
		{
			// Monta o Buffer do FTManagerSettings
			ByteArray buffer = new ByteArray();
			// RemoveAll edits the adjustment's own channel list, so these ignition-cut, digital,
			// diagnostic and external-ignition channels disappear from Ajuste, not only from the
			// output.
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
			// Channels past the capacity stay in the list but are not written, and the count
			// written below matches what follows it.
			if (channelsCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
			{
				channelsCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
			}
			// Header layout is the settings version, then a 16-bit channel count, then one
			// fixed-layout record per channel.
			buffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
			buffer.Add(Convert.ToUInt16(channelsCount));
			for (int i = 0; i < channelsCount; i++)
			{
				FTManagerChannelConfig channelConfig = Ajuste.Datalogger.FTManagerChannels[i];
				buffer.Add(Convert.ToUInt16(channelConfig.ChannelID));
				// Six flags occupy bit positions 0 to 5; positions 6 and 7 stay false.
				BitArray flags = new BitArray(8, false);
				flags.Set(0, channelConfig.Enable);
				flags.Set(1, channelConfig.Visible);
				flags.Set(2, channelConfig.FixScale);
				flags.Set(3, channelConfig.MinAuto);
				flags.Set(4, channelConfig.MaxAuto);
				flags.Set(5, channelConfig.TimeBased);
				byte[] ba = BitMisc.FromReverseBitArray(flags);
				buffer.Add(ba);
				buffer.Add(Convert.ToByte(channelConfig.ColorR));
				buffer.Add(Convert.ToByte(channelConfig.ColorG));
				buffer.Add(Convert.ToByte(channelConfig.ColorB));
				buffer.Add(Convert.ToByte(channelConfig.Smooth));
				buffer.Add(Convert.ToByte(channelConfig.Group));
				buffer.Add(Convert.ToByte(channelConfig.Order));
				// Asking for the measure value of 1 yields the channel's scale, and the stored
				// min/max are divided by it. With a multiplier of 0.1, a MinValue of 5 is written
				// as 50.
				double indicatorMultiplier = MeasureValueUtils.GetMeasureValue(channelConfig.ChannelID, 1, Ajuste, VERSION);
				double minValue = channelConfig.MinValue / indicatorMultiplier;
				double maxValue = channelConfig.MaxValue / indicatorMultiplier;
				// A zero multiplier turns 0/0 into NaN, which becomes 0. A nonzero value over zero
				// becomes an infinity, which the clamps below pull to the Int16 limits.
				if (double.IsNaN(minValue))
					minValue = 0;
				if (double.IsNaN(maxValue))
					maxValue = 0;
				if (minValue < Int16.MinValue)
					minValue = Int16.MinValue;
				if (minValue > Int16.MaxValue)
					minValue = Int16.MaxValue;
				if (maxValue < Int16.MinValue)
					maxValue = Int16.MinValue;
				if (maxValue > Int16.MaxValue)
					maxValue = Int16.MaxValue;
				// The clamping above keeps Convert.ToInt16 from overflowing. Convert.ToInt16
				// rounds to the nearest integer, with halves going to the even neighbour.
				buffer.Add(Convert.ToInt16(minValue));
				buffer.Add(Convert.ToInt16(maxValue));
			}
			// Output is always FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes. A shorter record set is
			// zero-padded, and bytes past that size are dropped.
			ByteArray outBuffer = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
			for (int i = 0; i < buffer.Count; i++)
			{
				if (i < outBuffer.Count)
					outBuffer[i] = buffer[i];
			}
			return outBuffer;
		}
		private ByteArray LedsConfigGetBuffer()
		{
			ByteArray buffer = new ByteArray();
			// Layout is 32 flag bits, day and night brightness as Int16, then four side-LED blocks
			// in order 1 to 4.
			buffer.Add(LedsFlags_GetBuffer());
			buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
			buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
			buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
			buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
			buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
			buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));
			return buffer;
		}

		private ByteArray LedsFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			BitArray ba = new BitArray(32, false);
			ba.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // A BitArray built from one byte puts the least significant bit at index 0. Only the
            // two low bits of the mode are used, with bit 1 going to position 1 and bit 0 to
            // position 2. For example, mode 2 (binary 10) sets position 1 and clears position 2.
            // Convert.ToByte throws for modes outside 0..255.
            BitArray codigoLedsBarRpmModo = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            ba.Set(1, codigoLedsBarRpmModo[1]);
            ba.Set(2, codigoLedsBarRpmModo[0]);
            // Same two-bit packing as the RPM mode, placed at positions 3 and 4.
            BitArray codigoLedsBarRpmAlertModo = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            ba.Set(3, codigoLedsBarRpmAlertModo[1]);
            ba.Set(4, codigoLedsBarRpmAlertModo[0]);
            byte[] data = BitMisc.FromReverseBitArray(ba);
			buffer.Add(data);
			return buffer;
		}

		private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
		{
			ByteArray buffer = new ByteArray();
			// Each side block is a colour, 16 flag bits, then three condition blocks in order.
			buffer.Add(Convert.ToInt16(ledSideConfig.Color));
			buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
			buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
			buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
			buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));
			return buffer;
		}

		private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
		{
			ByteArray buffer = new ByteArray();
			BitArray ba = new BitArray(16, false);
            // ColorMode uses the same two-bit layout, with bit 1 at position 0 and bit 0 at
            // position 1, followed by Enabled at position 2.
            BitArray codigoColorMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            ba.Set(0, codigoColorMode[1]);
            ba.Set(1, codigoColorMode[0]);
            ba.Set(2, ledSideFlags.Enabled);
			byte[] data = BitMisc.FromReverseBitArray(ba);
			buffer.Add(data);
			return buffer;
		}

		private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
		{
			ByteArray buffer = new ByteArray();
			// Each condition is five 16-bit fields. Operation, activation and dash item are
			// unsigned, while the lower and upper limits are signed, so negative limits are kept.
			buffer.Add(Convert.ToUInt16(ledCondition.Operation));
			buffer.Add(Convert.ToUInt16(ledCondition.Activation));
			buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
			buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
			buffer.Add(Convert.ToInt16(ledCondition.ValueSup));
			return buffer;
		}

		private ByteArray SecurityConfigGetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// Order is flags, tuner password, tuner item lock bits, then the test block.
			buffer.Add(SecurityFlags_GetBuffer());
			buffer.Add(Security_Tuner_Password_GetBuffer());
			buffer.Add(Security_Tuner_Items_GetBuffer());
			buffer.Add(Security_Test_Block_GetBuffer());

			return buffer;
		}
		/// <summary>
		/// Obtem os flags no formato de para TM32
		/// </summary>
		/// <returns>byte[]</returns>
		private ByteArray SecurityFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			// Of the 32 bits only positions 0 and 1 carry values; the rest are sent as zero.
			BitArray ba = new BitArray(32, false);
			ba.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
			ba.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);
			byte[] data = BitMisc.FromReverseBitArray(ba);
			buffer.Add(data);
			return buffer;
		}

		private ByteArray Security_Tuner_Password_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			string decrypted = "";
			// A null or empty stored password leaves decrypted empty, so the whole password field
			// is written as zeros.
			if (!(string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password)))
				decrypted = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

			// The field length is fixed at PASSWORD_MAX_SIZE entries. A three-character password
			// gives its three characters followed by zeros, and characters beyond the maximum are
			// dropped.
			for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
			{
				if (decrypted.Length > i)
					buffer.Add(decrypted[i]);
				else
					buffer.Add((byte)0); // Placeholder
			}
			return buffer;
		}

		private ByteArray Security_Test_Block_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			// Unlike the password, the test block is copied at whatever length the array has, with
			// no padding or cap.
			for (int i = 0; i < Ajuste.SecurityConfig.Security_Test_Block.Length; i++)
				buffer.Add(Ajuste.SecurityConfig.Security_Test_Block[i]);
			return buffer;
		}

		private ByteArray Security_Tuner_Items_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			// Every bit starts set. Indices that are not SecurityItemEnum values, and items not
			// found in Lista, keep that set bit; only listed items take their own Locked value.
			BitArray data = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);
			for (int i = 0; i < data.Count; i++)
			{
				if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
				{
					SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;
					if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
					{
						data.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
					}
				}
			}
			// Unlike the flag blocks, this uses BitArray.CopyTo directly, which packs bit i into
			// byte i/8 with the lowest index as the least significant bit.
			byte[] val = new byte[(data.Count / 8)];
			data.CopyTo(val, 0);
			buffer.Add(val);
			return buffer;
		}

		/// <summary>
		/// Obtem o Buffer para Tabelas 3D
		/// </summary>
		/// <param name="ecuTable">Tabela 3D</param>
		/// <param name="name">Nome da Tabela</param>
		/// <param name="rowType">Fator linha</param>
		/// <param name="colType">Fator coluna</param>
		/// <param name="valType">Fator valor</param>
		/// <returns>ByteArray</returns>
		protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
		{
			// Passes counts plus one because the full overload subtracts one from rows and cols,
			// so this call writes exactly the table's own size with no padding.
			return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
		}

		/// <summary>
		/// Obtem o Buffer para Tabelas 3D
		/// </summary>
		/// <param name="ecuTable">Tabela 3D</param>
		/// <param name="name">Nome da Tabela</param>
		/// <param name="rowType">Fator linha</param>
		/// <param name="colType">Fator coluna</param>
		/// <param name="valType">Fator valor</param>
		/// <param name="rows">Linhas</param>
		/// <param name="cols">Colunas</param>
		/// <returns>ByteArray</returns>
		protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
		{
			ByteArray buffer = new ByteArray();
			// Callers give sizes including one axis slot, so these become the number of data rows
			// and columns to emit. For example, rows = 9 gives 8 data rows.
			rows -= 1;
			cols -= 1;
			double rowConversionFactor = EcuTable.FatorConversao(rowType);
			double colConversionFactor = EcuTable.FatorConversao(colType);
			double valueConversionFactor = EcuTable.FatorConversao(valType);

			// The header records the table's real counts, not the padded sizes. Convert.ToByte
			// throws above 255.
			buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
			buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

			double columnValue = 0;

			// The column axis is written first. Missing entries up to cols are zero, so a 3-column
			// table with cols = 5 gets two trailing zeros, and columns beyond cols are not
			// written.
			for (int i = 0; i < cols; i++)
			{
				if (i < ecuTable.Colunas.Count)
					columnValue = ecuTable.Colunas[i];
				else
					columnValue = 0;

				// Each axis value is scaled by its factor before the Int16 conversion, which
				// rounds and throws if the scaled value is outside the Int16 range.
				buffer.Add(Convert.ToInt16(columnValue * colConversionFactor));
			}

			double row = 0;

			// Each row is written as its scaled axis value followed by cols scaled cells.
			for (int rowIndex = 0; rowIndex < rows; rowIndex++)
			{
				if (rowIndex < ecuTable.Linhas.Count)
				{
					row = ecuTable.Linhas[rowIndex];
					buffer.Add(Convert.ToInt16(row * rowConversionFactor));
					for (int colIndex = 0; colIndex < cols; colIndex++)
					{

						double val = 0;

						if (colIndex < ecuTable.Colunas.Count)
						{

							double outrow = row;
							double outcol = ecuTable.Colunas[colIndex];

							// When the exact row key is absent, the MathUtils.TruncTo(row, 2)
							// value is tried as the key instead.
							if (!ecuTable.Tabela.ContainsKey(outrow))
								outrow = MathUtils.TruncTo(row, 2);

							// If neither the row key nor its two-decimal truncation is in Tabela,
							// the column lookup is skipped and the cell is written as 0.
							if (ecuTable.Tabela.ContainsKey(outrow) && !ecuTable.Tabela[outrow].ContainsKey(outcol))
								outcol = MathUtils.TruncTo(ecuTable.Colunas[colIndex], 2);

							// A cell is read only when both keys resolve; otherwise it is written
							// as 0.
							if (ecuTable.Tabela.ContainsKey(outrow) && ecuTable.Tabela[outrow].ContainsKey(outcol))
								val = ecuTable.Tabela[outrow][outcol];
							else
								val = 0;

						}
						else
						{
							// Padding columns beyond the table's own columns are written as 0.
							val = 0;
						}

						buffer.Add(Convert.ToInt16(val * valueConversionFactor));
					}
				}
				else
				{
					// Padding rows have a zero axis value and all-zero cells, keeping the block at
					// rows by cols.
					row = 0;
					buffer.Add(Convert.ToInt16(row * rowConversionFactor));
					double val = 0;
					for (int colIndex = 0; colIndex < cols; colIndex++)
					{
						buffer.Add(Convert.ToInt16(val * valueConversionFactor));
					}
				}
			}

			return buffer;
		}
		#endregion
	}
}
