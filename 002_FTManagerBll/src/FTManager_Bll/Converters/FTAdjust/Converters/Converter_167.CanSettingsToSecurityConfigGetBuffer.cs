using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	/// <summary>
	/// Classe que representa o conversor de ajustes para a versão 167.
	/// </summary>
	public partial class Converter_167 : IConverter
	{
		#region Propriedades

		#endregion

		#region CAN

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações de CAN.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray CanSettingsGetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// The append order here is the byte layout the firmware reads, so reordering,
			// inserting or dropping any call shifts every field after it.
			buffer.Add(CanFlags_GetBuffer());
			buffer.Add(CanAlarmFlags_GetBuffer());
			buffer.Add(CanDataID_EN_GetBuffer());
			buffer.Add(CanEgt8_A_Channels_GetBuffer());
			buffer.Add(CanEgt8_B_Channels_GetBuffer());
			buffer.Add(CanKeyPad_8_Channels_GetBuffer());
			buffer.Add(CanGMLan_EN_GetBuffer());
			// This word sits between the GMLAN block and the Keypad 4 channels. Convert.ToUInt16
			// throws OverflowException for a negative or over-65535 value.
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
			buffer.Add(CanKeyPad_4_Channels_GetBuffer());
			buffer.Add(CanKeyPad_5_Channels_GetBuffer());
			buffer.Add(CanKeyPad_8M_Channels_GetBuffer());
			buffer.Add(CanEgt4_A_Channels_GetBuffer());
			buffer.Add(CanEgt4_B_Channels_GetBuffer());
			buffer.Add(CanEgt4_C_Channels_GetBuffer());
			buffer.Add(CanEgt4_D_Channels_GetBuffer());

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das flags de CAN.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray CanFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// Bits 0, 1, 8 and 9 are always written as zero.
			BitArray ARef = new BitArray(16, false);

			ARef.Set(0, false);
			ARef.Set(1, false);
			ARef.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
			ARef.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
			ARef.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

			// BitArray(int[]) yields 32 bits, with bit 0 the least significant bit of the enum
			// value. Only the low three bits are kept, and in reverse order. For example, mode 3
			// (binary 011) gives bit 5 = 0, bit 6 = 1, bit 7 = 1, and a mode of 8 or more loses
			// its higher bits.
			BitArray A_B_Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
			ARef.Set(5, A_B_Mode[2]);
			ARef.Set(6, A_B_Mode[1]);
			ARef.Set(7, A_B_Mode[0]);

			ARef.Set(8, false);
			ARef.Set(9, false);
			ARef.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
			ARef.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
			ARef.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

			// Same three-bit reversed packing as CAN B, placed in bits 13 to 15.
			BitArray Modo_A = new BitArray(new int[1] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
			ARef.Set(13, Modo_A[2]);
			ARef.Set(14, Modo_A[1]);
			ARef.Set(15, Modo_A[0]);

			byte[] ByteRef = BitMisc.FromReverseBitArray(ARef);
			buffer.Add(ByteRef);

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações de Data ID de CAN.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray CanDataID_EN_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			BitArray ARef = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
			for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
			{
				ARef[i] = Ajuste.CanConfig.CanDataID_EN[i];
			}

			// The byte array holds CANDATAID_EN_SIZE / 8 bytes, so the size must be a multiple of
			// 8. Otherwise BitArray.CopyTo throws because the array is too small. CopyTo puts bit
			// 0 in the least significant bit of byte 0, not through FromReverseBitArray as the
			// flag words do.
			byte[] refer = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
			ARef.CopyTo(refer, 0);
			buffer.Add(refer);
			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações de GMLAN de CAN.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray CanGMLan_EN_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// The GMLAN enable array is sized and read with the Data ID constant, so CanGMLan_EN
			// must have at least CANDATAID_EN_SIZE entries or the indexer throws.
			BitArray ARef = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
			for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
			{
				ARef[i] = Ajuste.CanConfig.CanGMLan_EN[i];
			}
			byte[] refer = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
			ARef.CopyTo(refer, 0);
			buffer.Add(refer);
			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes dos canais de EGT A do CAN.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray CanEgt8_A_Channels_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// Each channel is one unsigned 16-bit word, in order Channel_1 to Channel_8.
			// Convert.ToUInt16 throws on negative values.
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes dos canais de EGT B do CAN.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray CanEgt8_B_Channels_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes dos canais de EGT A 4 do CAN.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray CanEgt4_A_Channels_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes dos canais de EGT B 4 do CAN.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray CanEgt4_B_Channels_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes dos canais de EGT C 4 do CAN.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray CanEgt4_C_Channels_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes dos canais de EGT D 4 do CAN.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray CanEgt4_D_Channels_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes dos canais do Keypad 8 do CAN.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray CanKeyPad_8_Channels_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes dos canais do Keypad 8M do CAN.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray CanKeyPad_8M_Channels_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes dos canais do Keypad 5 do CAN.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray CanKeyPad_5_Channels_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes dos canais do Keypad 4 do CAN.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray CanKeyPad_4_Channels_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações de Alarm Flags de CAN.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray CanAlarmFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// Only bits 0 to 4 carry alarm flags; the rest of the 16-bit word stays zero.
			BitArray ARef = new BitArray(16, false);

			ARef.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
			ARef.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
			ARef.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
			ARef.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
			ARef.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

			byte[] ByteRef = BitMisc.FromReverseBitArray(ARef);
			buffer.Add(ByteRef);
			return buffer;
		}

		#endregion CAN

		#region SENSORS_CONFIG

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações dos sensores.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray SensorsSettingsGetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(SensorLambdaFlags_GetBuffer());
			buffer.Add(SensorEgtFlags_GetBuffer());
			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações das flags dos sensores de Lambda.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray SensorLambdaFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// Bits 3 to 15 are always zero. The EGT flag word below uses the same bit positions.
			BitArray ARef = new BitArray(16, false);

			ARef.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
			ARef.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
			ARef.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

			byte[] ByteRef = BitMisc.FromReverseBitArray(ARef);
			buffer.Add(ByteRef);

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações das flags dos sensores de Egt.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray SensorEgtFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			BitArray ARef = new BitArray(16, false);

			ARef.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
			ARef.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
			ARef.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

			byte[] ByteRef = BitMisc.FromReverseBitArray(ARef);
			buffer.Add(ByteRef);

			return buffer;
		}

		#endregion SENSORS_CONFIG

		#region DATALOGGER_GET_BUFFER

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações do Datalogger.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray DataloggerGetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(DataloggerFlags_GetBuffer());
			buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
			buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
			buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
			// Datalogger.TimeOut_Finish é enviado em 100* unidades.
			buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
			// A constant zero word holds this slot so that ChannelCount stays at its fixed offset.
			buffer.Add(Convert.ToUInt16(0));
			// ChannelCount is written as given, apart from the Channels list that follows, so the
			// two are not checked against each other here.
			buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

			for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
			{
				buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
				buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
			}

			// Unused slots up to DATALOGGER_CHANNELS_CAPACITY_256 are filled with a default item's
			// ID and divider, so the block length stays fixed. If Channels.Count exceeds the
			// capacity this loop does not run and the block grows instead.
			for (int i = 0; i < (DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count); i++)
			{
				buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
				buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
			}

			return buffer;

		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações de flags do Datalogger.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray DataloggerFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			BitArray ARef = new BitArray(16, false);

			ARef.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
			ARef.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
			ARef.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
			ARef.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
			// Bit 4 is set only when the start reference is Speed; any other reference leaves it
			// clear.
			ARef.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);
			// Only the low two bits of StartMode are kept, reversed: bit 1 goes to position 5 and
			// bit 0 to position 6. For example, mode 2 gives bit 5 = 1, bit 6 = 0.
			BitArray StartMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
			ARef.Set(5, StartMode[1]);
			ARef.Set(6, StartMode[0]);
			ARef.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
			ARef.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
			ARef.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

			byte[] ByteRef = BitMisc.FromReverseBitArray(ARef);

			buffer.Add(ByteRef);


			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações de sincronismo do Datalogger com o FTManager UI.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray DataloggerFTManagerSettingsGetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// RemoveAll changes the adjust's own list, not a copy, so these channel IDs are gone
			// from Ajuste after the call. Running it again removes nothing more.
			Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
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

			int FTManagerChannelsCount = Ajuste.Datalogger.FTManagerChannels.Count;

			// The count is capped so the count word written below always equals the number of
			// entries that follow.
			if (FTManagerChannelsCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
			{
				FTManagerChannelsCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
			}

			// The version is written before the count, and both precede the per-channel entries.
			buffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
			buffer.Add(Convert.ToUInt16(FTManagerChannelsCount));

			for (int i = 0; i < FTManagerChannelsCount; i++)
			{
				FTManagerChannelConfig ChannelRef = Ajuste.Datalogger.FTManagerChannels[i];

				buffer.Add(Convert.ToUInt16(ChannelRef.ChannelID));


				// The per-channel flags take one byte. Bits 6 and 7 are always zero.
				BitArray Flags = new BitArray(8, false);
				Flags.Set(0, ChannelRef.Enable);
				Flags.Set(1, ChannelRef.Visible);
				Flags.Set(2, ChannelRef.FixScale);
				Flags.Set(3, ChannelRef.MinAuto);
				Flags.Set(4, ChannelRef.MaxAuto);
				Flags.Set(5, ChannelRef.TimeBased);
				byte[] ByteRef = BitMisc.FromReverseBitArray(Flags);

				buffer.Add(ByteRef);

				// Convert.ToByte throws OverflowException for values outside 0 to 255, so colour,
				// smooth, group and order must fit in one byte.
				buffer.Add(Convert.ToByte(ChannelRef.ColorR));
				buffer.Add(Convert.ToByte(ChannelRef.ColorG));
				buffer.Add(Convert.ToByte(ChannelRef.ColorB));
				buffer.Add(Convert.ToByte(ChannelRef.Smooth));
				buffer.Add(Convert.ToByte(ChannelRef.Group));
				buffer.Add(Convert.ToByte(ChannelRef.Order));

				// Min and max are stored as raw counts, the value divided by the channel's unit
				// step. For example, MinValue 10 with a step of 0.1 is written as 100.
				double Measure = MeasureValueUtils.GetMeasureValue(ChannelRef.ChannelID, 1, Ajuste, VERSION);
				double auxRef = ChannelRef.MinValue / Measure;
				// Clamping to the Int16 range keeps Convert.ToInt16 from throwing on large
				// results, including the infinity from a zero step, or NaN for a zero limit,
				// which is written as zero. Convert.ToInt16 rounds a
				// double to the nearest integer, with halves going to the even one.
				if (double.IsNaN(auxRef))
					auxRef = 0;
				if (auxRef < short.MinValue)
					auxRef = short.MinValue;
				if (auxRef > short.MaxValue)
					auxRef = short.MaxValue;
				buffer.Add(Convert.ToInt16(auxRef));
				auxRef = ChannelRef.MaxValue / Measure;
				if (double.IsNaN(auxRef))
					auxRef = 0;
				if (auxRef < short.MinValue)
					auxRef = short.MinValue;
				if (auxRef > short.MaxValue)
					auxRef = short.MaxValue;
				buffer.Add(Convert.ToInt16(auxRef));
			}

			// The result always has FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes. Unused bytes stay
			// zero, and any bytes beyond that size are dropped.
			ByteArray RetRef = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
			for (int i = 0; i < buffer.Count; i++)
			{
				if (i < RetRef.Count)
					RetRef[i] = buffer[i];
			}

			return RetRef;
		}

		#endregion DATALOGGER_GET_BUFFER

		#region LEDS_CONFIG

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações do Leds.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray LedsConfigGetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(LedsFlags_GetBuffer());
			// Convert.ToInt16 throws OverflowException outside -32768 to 32767.
			buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
			buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
			buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
			buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
			buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
			buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações de flags dos leds.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray LedsFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// The LED flags form a 32-bit word, while the other flag words here are 16 bits. Bits
			// 5 to 31 are always zero.
			BitArray ARef = new BitArray(32, false);

			ARef.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

			// BitArray(byte[]) gives 8 bits with bit 0 the least significant. Convert.ToByte
			// throws if the mode is above 255, and only the two low bits are used, stored in
			// reverse order.
			BitArray PWMMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
			ARef.Set(1, PWMMode[1]);
			ARef.Set(2, PWMMode[0]);

			BitArray PWMAlertMode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
			ARef.Set(3, PWMAlertMode[1]);
			ARef.Set(4, PWMAlertMode[0]);

			byte[] ByteRef = BitMisc.FromReverseBitArray(ARef);
			buffer.Add(ByteRef);

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações de lados dos leds.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
		{
			ByteArray buffer = new ByteArray();

			// Colour is written as a signed 16-bit value. The three conditions always follow in
			// fixed order, so each side block has the same length.
			buffer.Add(Convert.ToInt16(ledSideConfig.Color));
			buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
			buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
			buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
			buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações de flags dos lados dos leds.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
		{
			ByteArray buffer = new ByteArray();

			BitArray ARef = new BitArray(16, false);

			// The colour mode takes bits 0 and 1 in reversed order, ahead of the Enabled bit,
			// unlike the CAN layouts where the enable bit comes before the mode.
			BitArray ColorMode = new BitArray(new byte[1] { Convert.ToByte(ledSideFlags.ColorMode) });
			ARef.Set(0, ColorMode[1]);
			ARef.Set(1, ColorMode[0]);
			ARef.Set(2, ledSideFlags.Enabled);

			byte[] ByteRef = BitMisc.FromReverseBitArray(ARef);
			buffer.Add(ByteRef);

			return buffer;
		}

		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações dos pontos de ativação dos leds.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(Convert.ToUInt16(ledCondition.Operation));
			buffer.Add(Convert.ToUInt16(ledCondition.Activation));
			buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
			// The limits are signed, so they may be negative. Operation, activation and dash item
			// are unsigned and throw on negative values.
			buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
			buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

			return buffer;
		}

		#endregion LEDS_CONFIG

		#region
		/// <summary>
		/// Método utilizado para a obtenção dos bytes das configurações do Security Config.
		/// </summary>
		/// <returns>Dados em formato de array de bytes.</returns>
		private ByteArray SecurityConfigGetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// The flags come first, followed by the tuner password and then the tuner items, in
			// this fixed order.
			buffer.Add(SecurityFlags_GetBuffer());
			buffer.Add(Security_Tuner_Password_GetBuffer());
			buffer.Add(Security_Tuner_Items_GetBuffer());

			return buffer;
		}
		#endregion

	}
}
