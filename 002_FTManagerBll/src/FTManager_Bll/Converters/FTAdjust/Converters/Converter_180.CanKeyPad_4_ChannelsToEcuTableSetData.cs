/*
 * Decodes raw ECU parameter buffers into the settings held in Ajuste, one block per method: CAN
 * keypad channels, sensor flags, datalogger, FTManager chart channels, LEDs, security, and generic
 * 2D tables. Each top-level method walks its buffer with a local idx passed by ref. Every read or
 * SubArrayFromRefIdx slice advances idx, so the order of statements is the wire layout. Fixed-size
 * slices are handed to helper methods that decode packed flag words through BitArray. Enum fields
 * go through Extensions.TryParseEnum, with the property's present value passed as the second
 * argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_180 : IConverter
	{




		private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
		{
			int idx = 0;
			// Four consecutive ushort values, one per keypad channel, read in channel order.
			Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
			Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
			Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
			Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
		}

		private void SensorsSettingsSetData(ByteArray buffer)
		{
			try
			{
				int idx = 0;
				// The lambda flag word comes first and the EGT flag word follows; each slice is 2
				// bytes.
				SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
				SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		private void SensorLambdaFlags_SetData(ByteArray buffer)
		{
			BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

			// A slice shorter than 2 bytes gives fewer than 16 bits and is rejected here, before
			// any flag is written. Only indices 0–2 are used.
			if (bits.Count < 16)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];	// - bits 15 - OKR: Flag relacionada aos sensores de lambda dos cilindros do motor.
			Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];  // - bits 14 - OLR: Flag relacionada aos sensores de lambda da saída do turbo do motor.
			Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];	// - bits 13 - OER: Flag relacionada ao sensor de Lambda de escape do motor.
		}

		private void SensorEgtFlags_SetData(ByteArray buffer)
		{
			BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

			// Same layout and length rule as the lambda word; only the first three bit indices are
			// meaningful.
			if (bits.Count < 16)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bits[0];
			Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bits[1];
			Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bits[2];
		}




		private void DataloggerSetData(ByteArray buffer)
		{
			try
			{
				int idx = 0;
				DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
				// The fields after the 2-byte flag word are consecutive ushorts read in this fixed
				// order.
				Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
				Ajuste.Datalogger.SampleRate = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.Datalogger.SampleRate);
				Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
				// The raw value is in hundredths, e.g. 250 becomes 2.5.
				Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;

				// Units_Factor 
				int unitsFactor = buffer.ToUShort(ref idx);

				Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
				// Clearing first lets a repeated decode replace the channel list instead of
				// appending to it.
				Ajuste.Datalogger.Channels.Clear();
				// The loop runs for the count just read from the buffer, so that count decides how
				// many ChannelID/ChannelDivClock pairs follow.
				for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
				{
					DataloggerChannelItem item = new DataloggerChannelItem();
					item.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref idx), item.ChannelID);
					item.ChannelDivClock = buffer.ToUShort(ref idx);

					Ajuste.Datalogger.Channels.Add(item);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		private void DataloggerFlags_SetData(ByteArray buffer)
		{
			BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

			if (bits.Count < 16)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			Ajuste.Datalogger.DataloggerFlags.Enabled = bits[0];
			Ajuste.Datalogger.DataloggerFlags.Auto_Start = bits[1];
			Ajuste.Datalogger.DataloggerFlags.Dash_Button = bits[2];
			Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bits[3];
			// A set bit 4 selects Speed as the reference; a clear bit selects RPM.
			Ajuste.Datalogger.DataloggerFlags.Auto_Reference = bits[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM;

			byte[] startModeValue = new byte[1];
			// BitArray.CopyTo puts element 0 in the lowest bit, so bits[6] is the low bit and
			// bits[5] the high bit. For example, bits[5]=true and bits[6]=false give 2.
			BitArray startModeBits = new BitArray(new bool[] { bits.Get(6), bits.Get(5) });
			startModeBits.CopyTo(startModeValue, 0);
			Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)startModeValue[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
			Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bits[7];
			Ajuste.Datalogger.DataloggerFlags.SwitchInv = bits[8];
			Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bits[9];
		}


		private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
		{
			// A new list replaces the old one, so earlier entries never survive a decode.
			Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

			int idx = 0;

			int num_items = buffer.ToUShort(ref idx);
			int numItemsInRam = buffer.ToUShort(ref idx);
			// The stored count is capped, e.g. a claimed 500 is cut to
			// FTMANAGER_SETTINGS_CAPACITY_V2 items. Any entries beyond the cap are not read.
			if (numItemsInRam > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
				numItemsInRam = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

			for (int i = 0; i < numItemsInRam; ++i)
			{
				FTManagerChannelConfig item = new FTManagerChannelConfig();
				item.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref idx), item.ChannelID);

				// Each item packs its six boolean options into a single flag byte, read as bit
				// indices 0–5.
				BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 1).ToArray());

				item.Enable = bits[0];
				item.Visible = bits[1];
				item.FixScale = bits[2];
				item.MinAuto = bits[3];
				item.MaxAuto = bits[4];
				item.TimeBased = bits[5];
				// Six single bytes follow the flag byte in this order, each read with a
				// post-increment of idx.
				item.ColorR = buffer[idx++];
				item.ColorG = buffer[idx++];
				item.ColorB = buffer[idx++];
				item.Smooth = buffer[idx++];
				item.Group = buffer[idx++];
				item.Order = buffer[idx++];
				// The min and max are signed raw values. They are turned into measured values per
				// channel using the current adjust and VERSION.
				item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
				item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);

				Ajuste.Datalogger.FTManagerChannels.Add(item);
			}
		}



		private void LedsConfigSetData(ByteArray buffer)
		{
			int idx = 0;
			// The layout is a 4-byte flag block, two signed brightness values, then four 34-byte
			// blocks for side LEDs 1–4 in order.
			LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
			Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
			Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));
			// Each 34-byte block holds Color, a 2-byte flag word and three 10-byte conditions, as
			// split by LedsSideConfig_SetData.
			LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
			LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
			LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
			LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
		}

		private void LedsFlags_SetData(ByteArray buffer)
		{
			BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

			if (bits.Count < 32)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bits[0];
			byte[] ledBarRPMModeValue = new byte[1];
			// This uses the same two-bit packing as the datalogger StartMode: bits[2] is the low
			// bit and bits[1] the high bit of the mode number.
			BitArray ledBarRPMModeBits = new BitArray(new bool[] { bits.Get(2), bits.Get(1) });
			ledBarRPMModeBits.CopyTo(ledBarRPMModeValue, 0);
			Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)ledBarRPMModeValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
			byte[] ledBarRPMAlertModeValue = new byte[1];
			// The alert mode is packed the same way from bits 3 and 4, with bits[4] as the low
			// bit.
			BitArray ledBarRPMAlertModeBits = new BitArray(new bool[] { bits.Get(4), bits.Get(3) });
			ledBarRPMAlertModeBits.CopyTo(ledBarRPMAlertModeValue, 0);
			Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)ledBarRPMAlertModeValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
		}

		private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
		{
			int idx = 0;
			ledSideConfig.Color = buffer.ToUShort(ref idx);
			// Fills the flag and condition objects already owned by ledSideConfig rather than
			// creating new ones.
			LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));
			LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
			LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
			LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
		}

		private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
		{
			BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

			if (bits.Count < 16)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			byte[] colorModeValue = new byte[1];
			// The colour mode takes bits[1] as the low bit and bits[0] as the high bit, e.g.
			// bits[0]=true and bits[1]=true give 3.
			BitArray colorModeBits = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
			colorModeBits.CopyTo(colorModeValue, 0);
			ledSideFlags.ColorMode = ((int)colorModeValue[0]).TryParseEnum(ledSideFlags.ColorMode);
			ledSideFlags.Enabled = bits[2];
		}

		private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
		{
			int idx = 0;
			// Three enum fields come first, then the signed lower and upper limits.
			ledCondition.Operation = Extensions.TryParseEnum(buffer.ToUShort(ref idx), ledCondition.Operation);
			ledCondition.Activation = Extensions.TryParseEnum(buffer.ToUShort(ref idx), ledCondition.Activation);
			ledCondition.DashItem = Extensions.TryParseEnum(buffer.ToUShort(ref idx), ledCondition.DashItem);
			ledCondition.ValueInf = buffer.ToShort(ref idx);
			ledCondition.ValueSup = buffer.ToShort(ref idx);
		}


		private void SecurityConfigSetData(ByteArray buffer)
		{
			int idx = 0;
			// The security block is 4 flag bytes, a 6-byte password field, then a 64-byte item
			// bitmap, in that order.
			SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
			Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
			Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
		}

		private void SecurityFlags_SetData(ByteArray buffer)
		{
			BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

			if (bits.Count < 32)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bits[0];
			Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bits[1];
		}

		private void Security_Tuner_Password_SetData(ByteArray buffer)
		{
			string securityPass = String.Empty;
			// Characters are collected until the first zero byte, or for all 6 bytes when no zero
			// is present. Each byte maps to the char with the same code.
			for (int j = 0; j < buffer.Count; j++)
			{
				if (buffer[j] == 0x00)
				{
					break;
				}
				else
				{
					securityPass = securityPass + Convert.ToChar(buffer[j]).ToString();
				}
			}
			// A non-empty password is stored only in its AES256.Encrypt form; an empty field
			// stores an empty string.
			if (!String.IsNullOrEmpty(securityPass))
				Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(securityPass);
			else
				Ajuste.SecurityConfig.Security_Tuner_Password = String.Empty;
		}

		private void Security_Tuner_Items_SetData(ByteArray buffer)
		{
			// A plain BitArray is used here, not the reversed one, so bit cont is bit (cont % 8),
			// counted from the lowest bit, of byte cont / 8. 64 bytes give 512 bits.
			BitArray bits = new BitArray(buffer.ToArray());

			if (bits.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
			// Every bit index that has a SecurityItemEnum member becomes one list entry carrying
			// its type and bit state; indices without a member are skipped.
			for (int cont = 0; cont < bits.Count; cont++)
			{
				if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), cont))
				{
					SecurityItemMenu.SecurityItemEnum securityItem = (SecurityItemMenu.SecurityItemEnum)cont;
					SecurityItemMenu.SecurityTypeEnum securityType = SecurityItemMenuList.GetSecurityType(securityItem);
					Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(securityType, securityItem, bits.Get(cont)));
				}
			}
		}


		/// <summary>
		/// Builds the axes and cells of ecuTable from a matrix whose first array holds the column
		/// axis from index 1 on. Element 0 of each later array is that row's axis value. Raw values
		/// are divided by the per-type factor, e.g. a raw 15 with factor 10 becomes 1.5.
		/// </summary>
		protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
		{
			try
			{
				double rowFactor = EcuTable.FatorConversao(rowType);
				double colFactor = EcuTable.FatorConversao(colType);
				double valFactor = EcuTable.FatorConversao(valType);

				double[][] matriz = BufferToMatriz(buffer);

				// Colunas
				List<double> colunasLista = new List<double>();
				for (int cont = 1; cont < matriz[0].Length; cont++)
				{
					double value = matriz[0][cont] / colFactor;

					// A repeated axis value is kept once, at its first position.
					if (!colunasLista.Contains(value))
						colunasLista.Add(value);
				}
				ecuTable.Colunas = colunasLista;

				// Linhas
				List<double> linhasLista = new List<double>();
				for (int cont = 1; cont < matriz.Length; cont++)
				{
					double value = matriz[cont][0] / rowFactor;

					if (!linhasLista.Contains(value))
						linhasLista.Add(value);
				}
				ecuTable.Linhas = linhasLista;

				// Tabela
				SerializableDictionary<double, SerializableDictionary<double, double>> tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
				for (int cont = 1; cont < matriz.Length; cont++)
				{
					SerializableDictionary<double, double> linha = new SerializableDictionary<double, double>();
					for (int cont2 = 1; cont2 < matriz[cont].Length; cont2++)
					{
						// Cells are matched to their own axis values.
						if (!linha.ContainsKey(matriz[0][cont2] / colFactor))
						{
							linha.Add(matriz[0][cont2] / colFactor, matriz[cont][cont2] / valFactor);
						}
					}

					// Likewise a duplicate row value keeps only the first row's cells.
					if (!tabela.ContainsKey(matriz[cont][0] / rowFactor))
					{
						tabela.Add(matriz[cont][0] / rowFactor, linha);
					}
				}
				ecuTable.Tabela = tabela;
			}
			catch (Exception ex)
			{
				ecuTable = new EcuTable();
				// Handlers of OnEcuTableSetDataError receive the failing table id and exception.
				// The exception is rethrown only if args.Cancel is set after they run; otherwise
				// the error ends here.
				EcuTableSetDataErrorEventArgs args = new EcuTableSetDataErrorEventArgs(table, ex, true);
				OnEcuTableSetDataError?.Invoke(this, args);
				if (args.Cancel)
					throw ex;
			}
		}

		protected double[][] BufferToMatriz(ByteArray buffer)
		{
			// The first two bytes hold the two dimensions, and each dimension excludes the header
			// element.
			int num_coluna = buffer[0];
			int num_linha = buffer[1];
			// Reading starts at offset 0, so the first value covers the count header and lands in
			// matriz[0][0], a corner EcuTableSetData never reads.
			int idx = 0;

			// The outer length is num_coluna + 1 and each inner array is num_linha + 1, filled
			// outer-major. For example, counts 2 and 3 give 3 arrays of 4, for 12 values read.
			double[][] matriz = new double[num_coluna + 1][];
			for (int i = 0; i < num_coluna + 1; ++i)
			{
				matriz[i] = new double[num_linha + 1];
				for (int j = 0; j < num_linha + 1; ++j)
				{
					double value = buffer.ToShort(ref idx);
					if (j < (num_linha + 1))
						matriz[i][j] = value;
				}
			}
			return matriz;
		}



	}
}
