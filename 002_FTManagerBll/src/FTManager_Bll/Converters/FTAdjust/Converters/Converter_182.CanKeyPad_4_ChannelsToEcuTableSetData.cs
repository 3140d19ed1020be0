/*
 * Decodes raw byte buffers into the configuration held in Ajuste: CAN keypad channel types, lambda
 * and EGT sensor flags, datalogger settings and channel lists, LED bar and side LED settings,
 * security flags and tuner password, and ECU lookup tables. Each top-level SetData method walks
 * its buffer with a local index passed by ref, so every read advances the position and the order
 * of reads is the wire layout. Flag words and fixed-size sub-blocks are cut out with
 * SubArrayFromRefIdx and handed to helpers that restart at zero inside their own slice. Enum
 * fields go through TryParseEnum with the field's current value passed as the fallback argument,
 * and tables are unpacked into a matrix of shorts before being split into axes and cells.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ext = FTManager_Bll.Util.Extensions;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
  public partial class Converter_182 : IConverter {

    #region PROPERTIES
    #endregion PROPERTIES

    #region FUNCTIONS PRIVATES

    /// <summary>
    /// Reads four consecutive unsigned words, one per keypad channel, in channel order 1 to 4.
    /// </summary>
    private void CanKeyPad_4_Channels_SetData(ByteArray buffer) {
      int idx = 0;
      Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = Ext.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
      Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = Ext.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
      Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = Ext.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
      Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = Ext.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
    }

    /**
     * Define as configurações dos Sensores
     */
    private void SensorsSettingsSetData(ByteArray buffer) {
      try {
        int idx = 0;
        // The slice lengths are fixed: two bytes of lambda flags, then two bytes of EGT flags;
        // changing either length would misalign the other.
        SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
        SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
      } catch (Exception ex) {
        throw ex;
      }
    }

    /// <summary>
    /// Only the first three bits of the reversed word are used; the count check rejects a slice
    /// that yields fewer than 16 bits.
    /// </summary>
    private void SensorLambdaFlags_SetData(ByteArray buffer) {
      BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
      if (array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

      Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = array[0];
      Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = array[1];
      Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = array[2];
    }

    private void SensorEgtFlags_SetData(ByteArray buffer) {
      BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
      if (array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

      Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = array[0];
      Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = array[1];
      Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = array[2];
    }

    /**
    * Define as configurações do Datalogger
    */
    private void DataloggerSetData(ByteArray buffer) {
      try {
        int idx = 0;
        // After the 2-byte flags word come RPM start, sample rate, speed start, timeout, data
        // start address and channel count, then one ID and clock-divider word pair per channel.
        DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

        Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
        Ajuste.Datalogger.SampleRate = Ext.TryParseEnum<DataloggerSettings.SampleRateEnum>(buffer.ToUShort(ref idx), Ajuste.Datalogger.SampleRate);
        Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
        // The raw word is in hundredths, so a stored 250 becomes 2.5.
        Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;

        // The value is not used, but the read is still needed to move idx past this word before
        // the channel count.
        int DataloggerDataStart = buffer.ToUShort(ref idx); //Não utilizado até o momento
        Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);

        // The list is cleared first so decoding replaces, rather than appends to, channels from an
        // earlier load; the loop then reads exactly ChannelCount pairs.
        Ajuste.Datalogger.Channels.Clear();
        for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++) {
          DataloggerChannelItem item = new DataloggerChannelItem();
          item.ChannelID = Ext.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), item.ChannelID);
          item.ChannelDivClock = buffer.ToUShort(ref idx);
          Ajuste.Datalogger.Channels.Add(item);
        }

      } catch (Exception ex) {
        throw ex;
      }
    }

    private void DataloggerFlags_SetData(ByteArray buffer) {
      BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
      if (array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

      Ajuste.Datalogger.DataloggerFlags.Enabled = array[0];
      Ajuste.Datalogger.DataloggerFlags.Auto_Start = array[1];
      Ajuste.Datalogger.DataloggerFlags.Dash_Button = array[2];
      Ajuste.Datalogger.DataloggerFlags.Auto_Finish = array[3];
      // Bit 4 maps straight to the start reference enum: false gives 0, true gives 1.
      Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(array[4] ? 1 : 0);

      byte[] val = new byte[1];
      // BitArray.CopyTo puts the first element in the least significant bit, so array[6] is the
      // low bit and array[5] the high bit; with array[5] set and array[6] clear the start mode
      // value is 2.
      BitArray tmpArray = new BitArray(new bool[] { array[6], array[5] });
      tmpArray.CopyTo(val, 0);
      Ajuste.Datalogger.DataloggerFlags.StartMode = Ext.TryParseEnum<DataloggerFlagsType.DataloggerStartModeEnum>(val[0], Ajuste.Datalogger.DataloggerFlags.StartMode);
      Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = array[7];
      Ajuste.Datalogger.DataloggerFlags.SwitchInv = array[8];
      Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = array[9];
    }

    /**
   * Define as configurações de canais do Datalogger do FTManager
   */
    private void DataloggerFTManagerSettingsSetData(ByteArray buffer) {
      // A new list is assigned rather than the old one being cleared, so a list held from before
      // is left as it was.
      Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

      int idx = 0;
      // The start address is read only to advance idx past it.
      int datalogger_start_address = buffer.ToUShort(ref idx);
      int ftManagerSettingsLeght = buffer.ToUShort(ref idx);

      // The count from the buffer is capped at the version 2 capacity, so any further entries in
      // the buffer are ignored.
      if (ftManagerSettingsLeght > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) {
        ftManagerSettingsLeght = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
      }

      // Each entry is read as a channel ID word, one flag byte, red, green, blue, smooth, group
      // and order bytes, then signed minimum and maximum raw values that GetMeasureValue converts
      // using the channel, Ajuste and VERSION.
      for (int i = 0; i < ftManagerSettingsLeght; i++) {
        FTManagerChannelConfig item = new FTManagerChannelConfig();

        item.ChannelID = Ext.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), item.ChannelID);

        // Six bits of the single flag byte are used, from enable at bit 0 to time based at bit 5.
        BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 1).ToArray());
        item.Enable = bits[0];
        item.Visible = bits[1];
        item.FixScale = bits[2];
        item.MinAuto = bits[3];
        item.MaxAuto = bits[4];
        item.TimeBased = bits[5];

        item.ColorR = buffer[idx++];
        item.ColorG = buffer[idx++];
        item.ColorB = buffer[idx++];

        item.Smooth = buffer[idx++];

        item.Group = buffer[idx++];
        item.Order = buffer[idx++];

        item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
        item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);

        Ajuste.Datalogger.FTManagerChannels.Add(item);
      }
    }


    /**
    * Define as configurações dos Leds
    */
    private void LedsConfigSetData(ByteArray buffer) {
      int idx = 0;
      // Layout: 4 bytes of flags, day and night brightness as signed words, then four 34-byte
      // blocks for side LEDs 1 to 4.
      LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

      Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
      Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));

      LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
      LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
      LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
      LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
    }

    private void LedsFlags_SetData(ByteArray buffer) {
      BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
      if (array.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

      Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = array[0];

      byte[] val = new byte[1];
      // Same two-bit packing as the datalogger start mode: the lower-index bit is the high bit, so
      // array[1] set and array[2] clear gives mode 2.
      BitArray tmpArray = new BitArray(new bool[] { array[2], array[1] });
      tmpArray.CopyTo(val, 0);
      Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = Ext.TryParseEnum<LedsFlagsType.LedBarRpmModeEnum>(val[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

      val = new byte[1];
      // The alert mode uses bits 3 and 4 the same way, with bit 3 as the high bit.
      tmpArray = new BitArray(new bool[] { array[4], array[3] });
      tmpArray.CopyTo(val, 0);
      Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = Ext.TryParseEnum<LedsFlagsType.LedBarRpmAlertModeEnum>(val[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
    }

    /// <summary>
    /// The 34 bytes split as a 2-byte color, a 2-byte flags word and three 10-byte conditions (2 +
    /// 2 + 30).
    /// </summary>
    private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer) {
      int idx = 0;

      ledSideConfig.Color = buffer.ToUShort(ref idx);
      LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));

      LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
      LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
      LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
    }

    private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer) {
      BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
      if (array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

      byte[] val = new byte[1];
      // Bits 0 and 1 give the color mode, with bit 0 as the high bit; bit 2 is the enabled flag.
      BitArray tmpArray = new BitArray(new bool[] { array[1], array[0] });
      tmpArray.CopyTo(val, 0);
      ledSideFlags.ColorMode = Ext.TryParseEnum<LedsSideFlagsType.ColorModeEnum>(val[0], ledSideFlags.ColorMode);
      ledSideFlags.Enabled = array[2];
    }

    /// <summary>
    /// Five words fill the 10-byte slice: operation, activation, dash item, then signed lower and
    /// upper limits stored without scaling.
    /// </summary>
    private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer) {
      int idx = 0;

      ledCondition.Operation = Ext.TryParseEnum<LedsSideCondition.OperationEnum>(buffer.ToUShort(ref idx), ledCondition.Operation);
      ledCondition.Activation = Ext.TryParseEnum<LedsSideCondition.ActivationEnum>(buffer.ToUShort(ref idx), ledCondition.Activation);

      ledCondition.DashItem = Ext.TryParseEnum<InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref idx), ledCondition.DashItem);
      ledCondition.ValueInf = buffer.ToShort(ref idx);
      ledCondition.ValueSup = buffer.ToShort(ref idx);
    }


    /**
    * Define as configurações de segurança e senhas
    */
    private void SecurityConfigSetData(ByteArray buffer) {
      int idx = 0;

      // A fixed 90-byte block: 4 flag bytes, 6 password bytes, 64 item bytes and 16 test-block
      // bytes.
      SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
      Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
      Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
      Security_Test_Block_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
    }

    private void SecurityFlags_SetData(ByteArray buffer) {
      BitArray array = BitMisc.ToReverseBitArray(buffer.ToArray());
      if (array.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

      Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = array[0];
      Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = array[1];
    }

    /// <summary>
    /// Bytes are taken as characters until the first zero byte or the end of the 6-byte slice, so
    /// the password has at most six characters.
    /// </summary>
    private void Security_Tuner_Password_SetData(ByteArray buffer) {
      string tunerPass = string.Empty;

      for (int i = 0; i < buffer.Count; i++) {
        if (buffer[i] == 0) {
          break;
        }

        tunerPass += Convert.ToChar(buffer[i]).ToString();
      }

      // A non-empty password is stored in its AES256.Encrypt form; if the first byte is zero the
      // field is set to an empty string.
      if (!string.IsNullOrEmpty(tunerPass))
        Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(tunerPass);
      else
        Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
    }

    private void Security_Test_Block_SetData(ByteArray buffer) {
      // Copies as many bytes as the existing Security_Test_Block array holds, taken from the start
      // of the 16-byte slice.
      for (int i = 0; i < Ajuste.SecurityConfig.Security_Test_Block.Length; i++)
        Ajuste.SecurityConfig.Security_Test_Block[i] = buffer[i];
    }

    private void Security_Tuner_Items_SetData(ByteArray buffer) {
      // Unlike the flag methods this uses a plain BitArray, so bit i is bit i % 8 of byte i / 8,
      // counted from the least significant bit; 64 bytes give 512 bits.
      BitArray array = new BitArray(buffer.ToArray());

      if (array.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");


      Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
      // A new list replaces the old one; each bit index that is a defined SecurityItemEnum value
      // becomes one item carrying that bit, and undefined indexes are skipped.
      for (int i = 0; i < array.Count; i++) {
        if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i)) {
          SecurityItemMenu.SecurityItemEnum item = (SecurityItemMenu.SecurityItemEnum)i;
          SecurityItemMenu.SecurityTypeEnum securityType = SecurityItemMenuList.GetSecurityType(item);
          Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(securityType, item, array[i]));
        }
      }
    }

    #region TABLES SETTINGS
    protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType) {
      try {
        // Records which table is being decoded before any step that can fail.
        lastTable = ecuTable.ToString();
        double FatorLinha = EcuTable.FatorConversao(rowType);
        double FatorColuna = EcuTable.FatorConversao(colType);
        double FatorValor = EcuTable.FatorConversao(valType);

        // Row 0 of the matrix holds the column axis from index 1, column 0 of each later row holds
        // the row axis, and the rest are cells; each is divided by its conversion factor, so a
        // header of 1000 with a factor of 10 becomes 100.
        double[][] matriz = BufferToMatriz(buffer);

        List<double> temp_Colunas = new List<double>();
        for (int i = 1; i < matriz[0].Length; i++) {
          double value = (matriz[0][i] / FatorColuna);
          // Duplicate axis values are dropped, keeping the first occurrence.
          if (!temp_Colunas.Contains(value)) temp_Colunas.Add(value);
        }
        ecuTable.Colunas = temp_Colunas;

        List<double> temp_Linhas = new List<double>();
        for (int i = 1; i < matriz.Length; i++) {
          double value = (matriz[i][0] / FatorLinha);
          if (!temp_Linhas.Contains(value)) temp_Linhas.Add(value);
        }
        ecuTable.Linhas = temp_Linhas;

        SerializableDictionary<double, SerializableDictionary<double, double>> temp_Tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
        for (int i = 1; i < matriz.Length; i++) {
          SerializableDictionary<double, double> temp_subDictionary = new SerializableDictionary<double, double>();
          // A cell is keyed by its own column value, and for a repeated key only the first value
          // is kept.
          for (int c = 1; c < matriz[i].Length; c++) {
            if (!temp_subDictionary.ContainsKey(matriz[0][c] / FatorColuna)) temp_subDictionary.Add(matriz[0][c] / FatorColuna, (matriz[i][c] / FatorValor));
          }

          // A repeated row key keeps only the first such row's cells.
          if (!temp_Tabela.ContainsKey(matriz[i][0] / FatorLinha))
            temp_Tabela.Add(matriz[i][0] / FatorLinha, temp_subDictionary);
        }
        ecuTable.Tabela = temp_Tabela;
      } catch (Exception ex) {
        ecuTable = new EcuTable();

        // Handlers get the table, the exception and a Cancel flag; the exception is rethrown only
        // if Cancel is true afterwards, otherwise the caller continues and the table keeps
        // whatever axes were assigned before the failure.
        EcuTableSetDataErrorEventArgs e = new EcuTableSetDataErrorEventArgs(table, ex, true);
        OnEcuTableSetDataError?.Invoke(this, e);

        if (e.Cancel)
          throw ex;
      }
    }

    /// <summary>
    /// The first two bytes give the row and column counts, and the matrix is one larger in each
    /// direction for the axes. Because idx starts at 0, those two bytes are also read as the first
    /// short, matrix[0][0], the corner cell EcuTableSetData skips. With 2 rows and 3 columns, 3 x 4
    /// = 12 shorts are read.
    /// </summary>
    protected double[][] BufferToMatriz(ByteArray buffer) {
      int linhas = buffer[0];
      int colunas = buffer[1];

      int idx = 0;
      double[][] matriz = new double[linhas + 1][];
      for (int i = 0; i < (linhas + 1); i++) {
        matriz[i] = new double[colunas + 1];
        for (int y = 0; y < (colunas + 1); y++) {
          double val = buffer.ToShort(ref idx);
          if (y < (colunas + 1)) matriz[i][y] = val;
        }
      }

      return matriz;
    }
    #endregion TABLES SETTINGS
    #endregion
  }
}
