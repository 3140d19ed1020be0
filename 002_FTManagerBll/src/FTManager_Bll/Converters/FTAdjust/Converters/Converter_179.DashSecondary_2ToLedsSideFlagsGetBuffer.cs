/*
 * These methods belong to Converter_179 and turn sections of the Ajuste settings object into byte
 * buffers: dash items, CAN, sensors, datalogger, FTManager channel settings and LEDs. Each section
 * method calls smaller helpers and appends their results to a ByteArray in a fixed order. Boolean
 * groups are set bit by bit in BitArrays of 8, 16 or 32 bits and then passed to
 * BitMisc.FromReverseBitArray. Multi-bit enum modes are split across neighbouring positions, with
 * the highest bit first. Numbers go through Convert.ToUInt16, ToInt16 or ToByte, which throw
 * OverflowException when a value is out of range.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	/// <summary>
	/// Converter_179
	/// </summary>
	public partial class Converter_179 : IConverter
	{

		/// <summary>
		/// Appends the serialized form of each DashItems_Secondary_2 entry in array order, so the
		/// buffer length grows with the array and an empty array gives an empty buffer.
		/// </summary>
		private ByteArray DashSecondary_2_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			try
			{
				for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++) buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return buffer;

		}
		
		/// <summary>
		/// Uses the same per-item loop as DashSecondary_2_GetBuffer, applied to
		/// DashItems_Secondary_3.
		/// </summary>
		private ByteArray DashSecondary_3_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			try
			{
				for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++) buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return buffer;

		}

		/// <summary>
		/// The CAN sub-blocks are joined with no lengths or separators, so the order of these calls
		/// alone fixes every field's offset, and adding or moving a call shifts everything after
		/// it. The OEM vehicle and both baud rates are written as 16-bit values; Convert.ToUInt16
		/// throws for negatives or values above 65535.
		/// </summary>
		private ByteArray CanSettingsGetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(CanFlags_GetBuffer());
			buffer.Add(CanAlarmFlags_GetBuffer());
			buffer.Add(CanDataID_EN_GetBuffer());
			buffer.Add(CanEgt8_A_Channels_GetBuffer());
			buffer.Add(CanEgt8_B_Channels_GetBuffer());
			buffer.Add(CanKeyPad_8_Channels_GetBuffer());
			buffer.Add(CanGMLan_EN_GetBuffer());
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
			buffer.Add(CanKeyPad_4_Channels_GetBuffer());
			buffer.Add(CanKeyPad_5_Channels_GetBuffer());
			buffer.Add(CanKeyPad_8M_Channels_GetBuffer());
			buffer.Add(CanEgt4_A_Channels_GetBuffer());
			buffer.Add(CanEgt4_B_Channels_GetBuffer());
			buffer.Add(CanEgt4_C_Channels_GetBuffer());
			buffer.Add(CanEgt4_D_Channels_GetBuffer());
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_A_EV_Baudrate));
			buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_B_EV_Baudrate));
			return buffer;

		}

		/// <summary>
		/// Builds one 16-bit flags word. Bits 0 and 8 are always false, CAN B uses bits 1 to 7, and
		/// CAN A repeats the same layout in bits 9 to 15.
		/// </summary>
		private ByteArray CanFlags_GetBuffer()
		{
			ByteArray result = new ByteArray();

			BitArray b = new BitArray(16, false);

			/* Not Used */
			b.Set(0, false);

			b.Set(1, Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN);
			b.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
			b.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
			b.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

			// The mode is widened into a 32-bit BitArray whose index 0 is the least significant
			// bit. Its three low bits are then placed highest first, so mode 6 (binary 110) sets
			// bit 5 true, bit 6 true and bit 7 false. Mode bits above bit 2 are dropped.
			BitArray bCan_B_Mode = new BitArray(new int[]{Convert.ToInt16 (Ajuste.CanConfig.CanFlags.CAN_B_Mode)});

			b.Set(5, bCan_B_Mode[2]);
			b.Set(6, bCan_B_Mode[1]);
			b.Set(7, bCan_B_Mode[0]);

			/* Not Used */
			b.Set(8, false);

			b.Set(9, Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN);
			b.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
			b.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
			b.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

			BitArray bCan_A_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });

			b.Set(13, bCan_A_Mode[2]);
			b.Set(14, bCan_A_Mode[1]);
			b.Set(15, bCan_A_Mode[0]);

			byte[] aux = BitMisc.FromReverseBitArray(b);

			result.Add(aux);

			return result;

		}

		/// <summary>
		/// Stores one bit per CanDataID_EN entry. BitArray.CopyTo puts index 0 in the least
		/// significant bit of byte 0 and index 8 in byte 1, and it does not go through
		/// FromReverseBitArray. The target holds CANDATAID_EN_SIZE / 8 bytes, so the size must be a
		/// multiple of 8 for CopyTo to fit, and CanDataID_EN needs at least that many entries.
		/// </summary>
		private ByteArray CanDataID_EN_GetBuffer()
		{
			ByteArray result = new ByteArray();

			BitArray b = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

			for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
			{
				b[i] = Ajuste.CanConfig.CanDataID_EN[i];
			}

			var aux = (new byte[CanSettings.CANDATAID_EN_SIZE / 8]);
			b.CopyTo(aux, 0);

			result.Add(aux);

			return result;
		}

		/// <summary>
		/// Packs CanGMLan_EN the same way and sizes it by the same CANDATAID_EN_SIZE constant, so
		/// this block and the data-ID block have equal length.
		/// </summary>
		private ByteArray CanGMLan_EN_GetBuffer()
		{
			ByteArray result = new ByteArray();

			BitArray b = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

			for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
			{
				b[i] = Ajuste.CanConfig.CanGMLan_EN[i];
			}

			var aux = (new byte[CanSettings.CANDATAID_EN_SIZE / 8]);
			b.CopyTo(aux, 0);

			result.Add(aux);

			return result;
		}

		/// <summary>
		/// Writes the eight A-side EGT channel assignments as consecutive 16-bit values; the B-side
		/// method below uses the same layout.
		/// </summary>
		private ByteArray CanEgt8_A_Channels_GetBuffer()
		{
			ByteArray result = new ByteArray();

			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

			return result;

		}

		private ByteArray CanEgt8_B_Channels_GetBuffer()
		{
			ByteArray result = new ByteArray();

			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

			return result;

		}

		/// <summary>
		/// The four-channel EGT groups A to D each write four 16-bit values. CanSettingsGetBuffer
		/// places them after the 8M keypad block.
		/// </summary>
		private ByteArray CanEgt4_A_Channels_GetBuffer()
		{
			ByteArray result = new ByteArray();

			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));
			return result;

		}

		private ByteArray CanEgt4_B_Channels_GetBuffer()
		{
			ByteArray result = new ByteArray();

			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));
			return result;

		}

		private ByteArray CanEgt4_C_Channels_GetBuffer()
		{
			ByteArray result = new ByteArray();

			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));
			return result;
		}

		private ByteArray CanEgt4_D_Channels_GetBuffer()
		{
			ByteArray result = new ByteArray();

			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));
			return result;
		}

		/// <summary>
		/// The keypad blocks write one 16-bit value per channel: eight for this one and the 8M
		/// variant, five and four for the smaller ones.
		/// </summary>
		private ByteArray CanKeyPad_8_Channels_GetBuffer()
		{
			ByteArray result = new ByteArray();

			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

			return result;

		}

		private ByteArray CanKeyPad_8M_Channels_GetBuffer()
		{
			ByteArray result = new ByteArray();

			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

			return result;
		}

		private ByteArray CanKeyPad_5_Channels_GetBuffer()
		{
			ByteArray result = new ByteArray();

			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

			return result;

		}

		private ByteArray CanKeyPad_4_Channels_GetBuffer()
		{
			ByteArray result = new ByteArray();

			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
			result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

			return result;

		}

		/// <summary>
		/// Only bits 0 to 4 carry alarm flags. Bits 5 to 15 stay false but still take up room in
		/// the 16-bit word.
		/// </summary>
		private ByteArray CanAlarmFlags_GetBuffer()
		{
			ByteArray result = new ByteArray();

			BitArray b = new BitArray(16, false);

			b.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
			b.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
			b.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
			b.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
			b.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

			byte[] aux = BitMisc.FromReverseBitArray(b);

			result.Add(aux);

			return result;

		}

		/// <summary>
		/// Writes the lambda flags word and then the EGT flags word.
		/// </summary>
		private ByteArray SensorsSettingsGetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(SensorLambdaFlags_GetBuffer());
			buffer.Add(SensorEgtFlags_GetBuffer());

			return buffer;

		}

		/// <summary>
		/// The lambda and EGT flag words share one layout: cylinder sensors at bit 0, side sensors
		/// at bit 1, exhaust at bit 2, and the other 13 bits false.
		/// </summary>
		private ByteArray SensorLambdaFlags_GetBuffer()
		{
			ByteArray result = new ByteArray();

			BitArray b = new BitArray(16, false);

			b.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
			b.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
			b.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

			byte[] aux = BitMisc.FromReverseBitArray(b);

			result.Add(aux);

			return result;

		}

		private ByteArray SensorEgtFlags_GetBuffer()
		{
			ByteArray result = new ByteArray();

			BitArray b = new BitArray(16, false);

			b.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
			b.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
			b.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

			byte[] aux = BitMisc.FromReverseBitArray(b);

			result.Add(aux);

			return result;
		}

		/// <summary>
		/// Writes the flags word, four settings, a zero slot, the channel count, and then a table
		/// of ID and clock-divider pairs padded out to DATALOGGER_CHANNELS_CAPACITY_256 entries.
		/// </summary>
		private ByteArray DataloggerGetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(DataloggerFlags_GetBuffer());
			buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
			buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
			buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
			// TimeOut_Finish is stored in hundredths. For example, 2.5 / 0.01 can come out as
			// 249.99999…, and Convert.ToUInt16 rounds it to the nearest integer, 250.
			buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
			/* Offset_Over */
			buffer.Add(Convert.ToUInt16(0));
			// ChannelCount is written as stored, while the table below is built from the Channels
			// list.
			buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
			// Each listed channel writes its ID and then its clock divider, both as 16-bit values.
			for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
			{
				buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
				buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
			}

			/* Fill the 256 array with dummy values */
			for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
			{
				// Each padding pair comes from a new DataloggerChannelItem, so its default ID and
				// divider fill the unused slots. With 3 channels and a capacity of 256, 253 pairs
				// are added. If Channels holds more than the capacity, the loop bound is negative
				// and no padding is written.
				buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
				buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
			}

			return buffer;

		}

		/// <summary>
		/// Bits 0 to 3 copy booleans directly. Bit 4 is true only when Auto_Reference is Speed.
		/// </summary>
		private ByteArray DataloggerFlags_GetBuffer()
		{
			ByteArray result = new ByteArray();

			BitArray b = new BitArray(16, false);

			b.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
			b.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
			b.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
			b.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
			b.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

			// StartMode's two low bits are placed highest first: StartMode 2 (binary 10) sets bit
			// 5 true and bit 6 false. Bits 7 to 9 hold three more flags and bits 10 to 15 stay
			// false.
			BitArray bStartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });

			b.Set(5, bStartMode[1]);
			b.Set(6, bStartMode[0]);

			b.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
			b.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
			b.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

			byte[] aux = BitMisc.FromReverseBitArray(b);

			result.Add(aux);

			return result;
		}

		/// <summary>
		/// Produces a fixed-size block holding a version, a channel count and one record per
		/// FTManager channel. Each record has the ID, a flags byte, colour and layout bytes, and
		/// the min and max limits scaled to signed 16-bit values.
		/// </summary>
		private ByteArray DataloggerFTManagerSettingsGetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// These calls remove the listed channel IDs from FTManagerChannels before the count is
			// read, so those channels are neither counted nor written.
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
			// The count is capped at FTMANAGER_SETTINGS_CAPACITY_V2. The first channels in list
			// order are kept, and any after the cap are skipped without notice.
			int i = Ajuste.Datalogger.FTManagerChannels.Count;
			if (i > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
			{
				i = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
			}

			// The header is the settings version followed by the capped count as a 16-bit value;
			// the loop below writes exactly that many records.
			buffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);

			buffer.Add(Convert.ToUInt16(i));

			for (int idx = 0; idx < i; idx++)
			{
				FTManagerChannelConfig chCfg = Ajuste.Datalogger.FTManagerChannels[idx];
				buffer.Add(Convert.ToUInt16(chCfg.ChannelID));

				// Six booleans fill bits 0 to 5 of an 8-bit group, and bits 6 and 7 stay false.
				BitArray b = new BitArray(8, false);
				b.Set(0, chCfg.Enable);
				b.Set(1, chCfg.Visible);
				b.Set(2, chCfg.FixScale);
				b.Set(3, chCfg.MinAuto);
				b.Set(4, chCfg.MaxAuto);
				b.Set(5, chCfg.TimeBased);

				byte[] aux = BitMisc.FromReverseBitArray(b);

				buffer.Add(aux);

				// Colour components, smoothing, group and order take one byte each. Convert.ToByte
				// throws OverflowException for values outside 0 to 255.
				buffer.Add(Convert.ToByte(chCfg.ColorR));
				buffer.Add(Convert.ToByte(chCfg.ColorG));
				buffer.Add(Convert.ToByte(chCfg.ColorB));
				buffer.Add(Convert.ToByte(chCfg.Smooth));
				buffer.Add(Convert.ToByte(chCfg.Group));
				buffer.Add(Convert.ToByte(chCfg.Order));

				/* Convert to int16 */
				double temp = MeasureValueUtils.GetMeasureValue(chCfg.ChannelID, 1, Ajuste, VERSION);
				double min = chCfg.MinValue / temp;
				double max = chCfg.MaxValue / temp;

				// If temp is zero, a zero limit gives NaN (0/0), which becomes 0 here. A nonzero
				// limit gives ±Infinity, which the clamps below turn into -32768 or 32767.
				if (double.IsNaN(min)) min = 0;
				if (double.IsNaN(max)) max = 0;
				if (min < -32768) min = -32768;
				if (min > 32767) min = 32767;
				if (max < -32768) max = -32768;
				if (max > 32767) max = 32767;


				// After clamping, Convert.ToInt16 cannot overflow. It rounds halves to even, so
				// 2.5 becomes 2 and 3.5 becomes 4.
				buffer.Add(Convert.ToInt16(min));
				buffer.Add(Convert.ToInt16(max));

			}

			// The result starts from a zero-filled array of FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL
			// bytes. Serialized bytes are copied from the start, bytes beyond result.Count are
			// dropped, and any unused tail stays zero.
			ByteArray result = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);

			for (int idx = 0; idx < buffer.Count; idx++)
			{
				if (idx < result.Count)
					result[idx] = buffer[idx];
			}

			return result;

		}

		/// <summary>
		/// Writes the flags word, the day and night brightness as signed 16-bit values, and then
		/// the four side-LED blocks in order 1 to 4, each with the same layout.
		/// </summary>
		private ByteArray LedsConfigGetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(LedsFlags_GetBuffer());
			buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
			buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
			buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
			buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
			buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
			buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

			return buffer;

		}

		/// <summary>
		/// Uses a 32-bit BitArray: bit 0 enables the RPM bar, bits 1 to 4 hold two 2-bit modes, and
		/// bits 5 to 31 stay false.
		/// </summary>
		private ByteArray LedsFlags_GetBuffer()
		{
			ByteArray result = new ByteArray();

			BitArray b = new BitArray(32, false);

			b.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

			// Each mode is converted to a byte, so values above 255 throw, and its two low bits
			// are placed highest first. Mode 1 (binary 01) gives bit 1 false and bit 2 true; the
			// alert mode fills bits 3 and 4 the same way.
			BitArray bLedBarRPM_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });

			b.Set(1, bLedBarRPM_Mode[1]);
			b.Set(2, bLedBarRPM_Mode[0]);

			BitArray bLedBarRPM_Alert_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });

			b.Set(3, bLedBarRPM_Alert_Mode[1]);
			b.Set(4, bLedBarRPM_Alert_Mode[0]);

			byte[] aux = BitMisc.FromReverseBitArray(b);

			result.Add(aux);

			return result;

		}

		/// <summary>
		/// Writes the colour as a signed 16-bit value, then the flags word, then the three
		/// condition blocks in order 1 to 3.
		/// </summary>
		private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
		{
			ByteArray result = new ByteArray();

			result.Add(Convert.ToInt16(ledSideConfig.Color));
			result.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
			result.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
			result.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
			result.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

			return result;

		}

		/// <summary>
		/// ColorMode's two low bits go to bits 0 and 1, highest first, so ColorMode 2 sets bit 0
		/// only. Enabled sits at bit 2, and the other 13 bits of the 16-bit word stay false.
		/// </summary>
		private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
		{
			ByteArray result = new ByteArray();

			BitArray b = new BitArray(16, false);

			BitArray bColorMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });

			b.Set(0, bColorMode[1]);
			b.Set(1, bColorMode[0]);

			b.Set(2, ledSideFlags.Enabled);

			byte[] aux = BitMisc.FromReverseBitArray(b);

			result.Add(aux);
			return result;

		}



	}

}
