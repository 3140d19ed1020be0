/*
 * Turns parts of the adjustment held in this.Ajuste into the byte layouts of converter version
 * 153: datalogger flags and channel settings, LED setup, security setup and ECU tables. Each
 * *_GetBuffer method builds a fresh ByteArray, and the composite methods join their sub-buffers in
 * a fixed order, so the order of calls is the wire order. Flags are gathered into BitArrays and
 * packed by BitMisc.FromReverseBitArray, except the security menu mask, which uses
 * BitArray.CopyTo. The channel-settings builder changes the shared channel list before reading it,
 * and fixed-size blocks are zero-padded or cut to length.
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

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
  public partial class Converter_153 : IConverter
  {
    /// <summary>
    /// Passed to MeasureValueUtils.GetMeasureValue so that channel dividers are looked up for this
    /// format version.
    /// </summary>
    static readonly int VERSION = 153;

    #region DataLogger

    /// <summary>
    /// Builds a 16-bit flag word in which bits 10-15 stay false; the packed bytes are the whole
    /// buffer.
    /// </summary>
    private ByteArray DataloggerFlags_GetBuffer()
    {
      ByteArray buffer = new ByteArray();
      BitArray flags = new BitArray(16, false);
      flags.Set(0, this.Ajuste.Datalogger.DataloggerFlags.Enabled);
      flags.Set(1, this.Ajuste.Datalogger.DataloggerFlags.Auto_Start);
      flags.Set(2, this.Ajuste.Datalogger.DataloggerFlags.Dash_Button);
      flags.Set(3, this.Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
      // Only the Speed reference sets this bit, so every other reference value encodes as false.
      flags.Set(4, this.Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

      // The two low bits of StartMode go in with the high bit first: value 2 sets bit 5 and clears
      // bit 6. Any bits above bit 1 are dropped.
      BitArray startMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Datalogger.DataloggerFlags.StartMode) });
      flags.Set(5, startMode[1]);
      flags.Set(6, startMode[0]);
      flags.Set(7, this.Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
      flags.Set(8, this.Ajuste.Datalogger.DataloggerFlags.SwitchInv);
      flags.Set(9, this.Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

      buffer.Add(BitMisc.FromReverseBitArray(flags));

      return buffer;
    }

    /// <summary>
    /// Removes the listed channel types from this.Ajuste.Datalogger.FTManagerChannels for good, so
    /// later readers of that list no longer see them. It then writes the version and the count,
    /// followed by one record per channel, and copies the result into a zeroed block of fixed size.
    /// </summary>
    private ByteArray DataloggerFTManagerSettingsGetBuffer()
    {
      ByteArray tmp = new ByteArray();

      // Remove itens que não serão exportados
      this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
      this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
      this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
      this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
      this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);
      this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index);
      this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);

      // Coleta itens que serão exportados
      int itemCount = this.Ajuste.Datalogger.FTManagerChannels.Count;

      // Limite maximo de acordo com a capacidade
      if (itemCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
      {
        // Only the first channels in list order are written, and the count written below matches
        // that capped number.
        itemCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
      }

      tmp.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
      tmp.Add(Convert.ToUInt16(itemCount));

      // Cada Item
      for (int i = 0; i < itemCount; i++)
      {
        FTManagerChannelConfig item = this.Ajuste.Datalogger.FTManagerChannels[i];
        tmp.Add(Convert.ToUInt16(item.ChannelID));

        // Six flags are used, so bits 6 and 7 stay false.
        BitArray flags = new BitArray(8, false);
        flags.Set(0, item.Enable);
        flags.Set(1, item.Visible);
        flags.Set(2, item.FixScale);
        flags.Set(3, item.MinAuto);
        flags.Set(4, item.MaxAuto);
        flags.Set(5, item.TimeBased);

        byte[] bytes = BitMisc.FromReverseBitArray(flags);
        tmp.Add(bytes);

        // Convert.ToByte throws OverflowException for any value outside 0-255.
        tmp.Add(Convert.ToByte(item.ColorR));
        tmp.Add(Convert.ToByte(item.ColorG));
        tmp.Add(Convert.ToByte(item.ColorB));
        tmp.Add(Convert.ToByte(item.Smooth));
        tmp.Add(Convert.ToByte(item.Group));
        tmp.Add(Convert.ToByte(item.Order));
        // Divider is the measure value of 1 for this channel, so Min/Max are stored in raw units.
        // Example: divider 0.1 and MinValue 12.5 gives 125. A divider of 0 would give an infinity
        // that the clamps below turn into the range limit, or NaN for a zero limit, which is
        // written as zero.
        double divider = MeasureValueUtils.GetMeasureValue(item.ChannelID, 1, this.Ajuste, VERSION);

        double minValue = item.MinValue / divider;
        double maxValue = item.MaxValue / divider;

        if (double.IsNaN(minValue))
        {
          minValue = 0;
        }
        if (double.IsNaN(maxValue))
        {
          maxValue = 0;
        }
        // The clamps keep Convert.ToInt16 from throwing, and it rounds half to even: 12.5 becomes
        // 12 and 13.5 becomes 14.
        if (minValue < -32768)
        {
          minValue = -32768;
        }

        if (minValue > 32767)
        {
          minValue = 32767;
        }

        if (maxValue < -32768)
        {
          maxValue = -32768;
        }

        if (maxValue > 32767)
        {
          maxValue = 32767;
        }

        tmp.Add(Convert.ToInt16(minValue));
        tmp.Add(Convert.ToInt16(maxValue));
      }

      // The block always has the total size. A shorter record list leaves trailing zeros, and any
      // bytes past the end of the block are dropped.
      ByteArray buffer = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);

      for (int i = 0; i < tmp.Count; i++)
      {
        if (i < buffer.Count)
        {
          buffer[i] = tmp[i];
        }
      }

      return buffer;
    }

    #endregion DataLogger

    #region Leds

    /// <summary>
    /// Writes the flag word, the day and night brightness as 16-bit values, and then the four
    /// side-LED blocks in the order 1 to 4.
    /// </summary>
    private ByteArray LedsConfigGetBuffer()
    {
      ByteArray buffer = new ByteArray();

      buffer.Add(this.LedsFlags_GetBuffer());

      buffer.Add(Convert.ToInt16(this.Ajuste.LedsConfig.Brightness_Day));
      buffer.Add(Convert.ToInt16(this.Ajuste.LedsConfig.Brightness_Night));

      buffer.Add(this.LedsSideConfig_GetBuffer(this.Ajuste.LedsConfig.SideLed_1));
      buffer.Add(this.LedsSideConfig_GetBuffer(this.Ajuste.LedsConfig.SideLed_2));
      buffer.Add(this.LedsSideConfig_GetBuffer(this.Ajuste.LedsConfig.SideLed_3));
      buffer.Add(this.LedsSideConfig_GetBuffer(this.Ajuste.LedsConfig.SideLed_4));

      return buffer;
    }

    private ByteArray LedsFlags_GetBuffer()
    {
      ByteArray buffer = new ByteArray();
      // 32 bits are set aside, but only bits 0-4 are used and the rest stay false.
      BitArray flags = new BitArray(32, false);

      flags.Set(0, this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

      // As with the datalogger start mode, bit 1 of the mode goes to position 1 and bit 0 to
      // position 2, so mode 1 sets only position 2.
      BitArray tmpMode = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });

      flags.Set(1, tmpMode[1]);
      flags.Set(2, tmpMode[0]);

      BitArray tmpAlertMode = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });

      flags.Set(3, tmpAlertMode[1]);
      flags.Set(4, tmpAlertMode[0]);

      byte[] bytes = BitMisc.FromReverseBitArray(flags);
      buffer.Add(bytes);

      return buffer;
    }

    /// <summary>
    /// Each side-LED block is the color, its flag word and three conditions, always in that order,
    /// so all four blocks share one layout.
    /// </summary>
    private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
    {
      ByteArray buffer = new ByteArray();

      buffer.Add(Convert.ToInt16(ledSideConfig.Color));
      buffer.Add(this.LedsSideFlags_GetBuffer(ledSideConfig.Flags));
      buffer.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
      buffer.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
      buffer.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

      return buffer;
    }

    private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
    {
      ByteArray buffer = new ByteArray();
      BitArray flags = new BitArray(16, false);

      // Bit 1 of the color mode goes to position 0 and bit 0 to position 1, and Enabled follows at
      // position 2.
      BitArray tmpColorMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });

      flags.Set(0, tmpColorMode[1]);
      flags.Set(1, tmpColorMode[0]);

      flags.Set(2, ledSideFlags.Enabled);

      buffer.Add(BitMisc.FromReverseBitArray(flags));

      return buffer;
    }

    /// <summary>
    /// Five 16-bit fields; the two bounds are signed and the other three unsigned.
    /// </summary>
    private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
    {
      ByteArray buffer = new ByteArray();

      buffer.Add(Convert.ToUInt16(ledCondition.Operation));
      buffer.Add(Convert.ToUInt16(ledCondition.Activation));
      buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
      buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
      buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

      return buffer;
    }

    #endregion

    #region Security

    /// <summary>
    /// Writes the flag word, the fixed-length password and the menu lock mask, in that order.
    /// </summary>
    private ByteArray SecurityConfigGetBuffer()
    {
      ByteArray buffer = new ByteArray();

      buffer.Add(this.SecurityFlags_GetBuffer());
      buffer.Add(this.Security_Tuner_Password_GetBuffer());
      buffer.Add(this.Security_Tuner_Items_GetBuffer());

      return buffer;
    }

    private ByteArray SecurityFlags_GetBuffer()
    {
      ByteArray buffer = new ByteArray();
      BitArray flags = new BitArray(32, false);

      flags.Set(0, this.Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
      flags.Set(1, this.Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

      byte[] bytes = BitMisc.FromReverseBitArray(flags);
      buffer.Add(bytes);

      return buffer;
    }

    /// <summary>
    /// The stored password goes through AES256.Decrypt only when it is non-empty; otherwise every
    /// slot is filled with zero.
    /// </summary>
    private ByteArray Security_Tuner_Password_GetBuffer()
    {
      ByteArray buffer = new ByteArray();

      string securityTunerPassword = "";

      if (!string.IsNullOrEmpty(this.Ajuste.SecurityConfig.Security_Tuner_Password))
      {
        securityTunerPassword = AES256.Decrypt(this.Ajuste.SecurityConfig.Security_Tuner_Password);
      }

      // Always writes PASSWORD_MAX_SIZE entries: characters past the limit are cut, and a shorter
      // password is padded with zero bytes.
      for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
      {
        if (securityTunerPassword.Length > i)
          buffer.Add(securityTunerPassword[i]);
        else
          buffer.Add((byte)0);
      }

      return buffer;
    }

    private ByteArray Security_Tuner_Items_GetBuffer()
    {
      ByteArray buffer = new ByteArray();
      // Every bit starts true, so an index that is not a defined enum value, or a menu item
      // missing from the list, stays set.
      BitArray flags = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

      for (int i = 0; i < flags.Count; i++)
      {
        if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
        {
          SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;

          if (this.Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
          {
            // A matching item's Locked value replaces the default true, so only items that are
            // present and unlocked clear their bit.
            flags.Set(i, this.Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
          }
        }
      }

      // BitArray.CopyTo puts bit 0 in the lowest bit of byte 0, with no reversal, unlike the other
      // flag words in this class.
      byte[] bytes = new byte[flags.Count / 8];
      flags.CopyTo(bytes, 0);

      buffer.Add(bytes);

      return buffer;
    }

    #endregion Security

    #region EcuTable

    protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
    {
      // Passes each count plus one, which the other overload takes back off, so the slot count
      // equals the table's own size.
      return this.EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
    }

    /// <summary>
    /// Writes the real row and column counts as bytes, then the column axis, then each row value
    /// followed by its cells, all scaled by FatorConversao and written as Int16. Larger rows or
    /// cols pad with zeros.
    /// </summary>
    protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
    {
      ByteArray buffer = new ByteArray();

      // Callers pass the size plus one, so this gives the number of axis slots to write.
      rows--;
      cols--;

      double fatorRow = EcuTable.FatorConversao(rowType);
      double fatorCol = EcuTable.FatorConversao(colType);
      double fatorVal = EcuTable.FatorConversao(valType);

      // These are the real counts, not the padded slot counts, and Convert.ToByte throws above
      // 255.
      buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
      buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

      double valorCol = 0;
      for (int i = 0; i < cols; i++)
      {
        if (i < ecuTable.Colunas.Count)
          valorCol = ecuTable.Colunas[i];
        else
          valorCol = 0d;
        // With a factor of 10, a column value of 2.5 is written as 25. A scaled value outside the
        // Int16 range throws OverflowException.
        buffer.Add(Convert.ToInt16(valorCol * fatorCol));
      }

      double valorRow = 0;
      for (int i = 0; i < rows; i++)
      {
        if (i < ecuTable.Linhas.Count)
        {
          valorRow = ecuTable.Linhas[i];
          buffer.Add(Convert.ToInt16(valorRow * fatorRow));

          double valor = 0;
          for (int j = 0; j < cols; j++)
          {
            if (j < ecuTable.Colunas.Count)
              valor = ecuTable.Tabela[valorRow][ecuTable.Colunas[j]];
            else
              valor = 0d;
            buffer.Add(Convert.ToInt16(valor * fatorVal));
          }
        }
        else
        {
          // Padding rows write a zero axis value and zero cells, so every row takes the same cols
          // + 1 slots.
          valorRow = 0;
          buffer.Add(Convert.ToInt16(valorRow * fatorRow));
          double valor = 0;
          for (int j = 0; j < cols; j++)
          {
            buffer.Add(Convert.ToInt16(valor * fatorVal));
          }
        }
      }

      return buffer;
    }

    #endregion
  }
}
