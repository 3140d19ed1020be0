/*
 * Holds the measurement type assigned to each channel of four CAN devices: a four-channel EGT
 * device and keypads with 4, 5 and 8 channels. Every class starts with all channels set to Nenhum,
 * and Clone copies the channels one by one into a new instance. The == operator and Equals give
 * value equality, channel by channel, so a clone compares equal to its source. The keypad classes
 * also address channels by a 1-based index: IsMeasureDefined turns a measure into the index of the
 * first channel holding it, and GetChannelByIndex and SetChannelByIndex read and write a channel
 * from that index, bounded by CHANNEL_COUNT.
 */
using System;
using FTManager_Bll.FTAdjust.IOSensors.IN;

namespace FTManager_Bll.FTAdjust.CAN
{
  /// <summary>
  /// Four-channel EGT assignment with only named properties. Unlike the keypad classes, it has no
  /// CHANNEL_COUNT and no index-based access, so callers must name each channel.
  /// </summary>
  [Serializable]
  public class CanEgt4Channels
  {
    public InSensor.MeasureTypeEnum Channel_1 { get; set; }
    public InSensor.MeasureTypeEnum Channel_2 { get; set; }
    public InSensor.MeasureTypeEnum Channel_3 { get; set; }
    public InSensor.MeasureTypeEnum Channel_4 { get; set; }

    /// <summary>
    /// Every channel starts as Nenhum, so two freshly built instances compare equal under == and
    /// Equals.
    /// </summary>
    public CanEgt4Channels()
    {
      this.Channel_1 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_2 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_3 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_4 = InSensor.MeasureTypeEnum.Nenhum;
    }

    /// <summary>
    /// The channels are enum values, so the copy shares nothing with the source, and changing one
    /// afterwards leaves the other as it was. The result is typed object, so callers must cast it
    /// back. A channel added to the class must also be copied here and compared in == and Equals.
    /// </summary>
    public object Clone()
    {
      CanEgt4Channels output = new CanEgt4Channels();

      output.Channel_1 = this.Channel_1;
      output.Channel_2 = this.Channel_2;
      output.Channel_3 = this.Channel_3;
      output.Channel_4 = this.Channel_4;

      return output;
    }

    /// <summary>
    /// Defined through ==, so the null handling and the channel comparison live only in that
    /// operator.
    /// </summary>
    public static bool operator != (CanEgt4Channels objeto1, CanEgt4Channels objeto2)
    {
      return !(objeto1 == objeto2);
    }

    /// <summary>
    /// Two nulls, or the same reference, are equal; exactly one null is unequal; otherwise all four
    /// channels must match, and the first mismatch returns false at once.
    /// </summary>
    public static bool operator == (CanEgt4Channels objeto1, CanEgt4Channels objeto2)
    {
      if (Object.ReferenceEquals(objeto1, objeto2))
      {
        // Se os dois são o mesmo objeto ou são null
        return true;
      }

      // The casts to object make these null tests use reference comparison. Without them, == would
      // call this same operator and recurse without end.
      if (((object)objeto1 == null) || ((object)objeto2 == null))
      {
        // Só um dos dois é null
        return false;
      }

      if (objeto1.Channel_1 != objeto2.Channel_1) return false;
      if (objeto1.Channel_2 != objeto2.Channel_2) return false;
      if (objeto1.Channel_3 != objeto2.Channel_3) return false;
      if (objeto1.Channel_4 != objeto2.Channel_4) return false;

      return true;
    }

    /// <summary>
    /// Gives the same answer as == for two instances of this class, comparing the channels with the
    /// enum's Equals instead of !=.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (Object.ReferenceEquals(this, obj))
      {
        // Se os dois são o mesmo objeto ou são null
        return true;
      }

      // If obj is null, the cast yields null and the check below returns false.
      CanEgt4Channels objeto1 = (CanEgt4Channels)obj;
      if ((object)this == null || ((object)objeto1 == null))
      {
        // Só um dos dois é null
        return false;
      }

      if (!this.Channel_1.Equals(objeto1.Channel_1)) return false;
      if (!this.Channel_2.Equals(objeto1.Channel_2)) return false;
      if (!this.Channel_3.Equals(objeto1.Channel_3)) return false;
      if (!this.Channel_4.Equals(objeto1.Channel_4)) return false;

      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }

  /// <summary>
  /// Five-channel keypad assignment, addressable both by property and by a 1-based index from 1 to
  /// CHANNEL_COUNT.
  /// </summary>
  [Serializable]
  public class CanKeyPad_5_Channels
  {
    /// <summary>
    /// Highest valid index for GetChannelByIndex and SetChannelByIndex, so a loop over all channels
    /// runs from 1 to CHANNEL_COUNT inclusive. It must stay in step with the switch cases and the
    /// if chain below.
    /// </summary>
    public static readonly int CHANNEL_COUNT = 5;

    public InSensor.MeasureTypeEnum Channel_1 { get; set; }
    public InSensor.MeasureTypeEnum Channel_2 { get; set; }
    public InSensor.MeasureTypeEnum Channel_3 { get; set; }
    public InSensor.MeasureTypeEnum Channel_4 { get; set; }
    public InSensor.MeasureTypeEnum Channel_5 { get; set; }

    public CanKeyPad_5_Channels()
    {
      this.Channel_1 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_2 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_3 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_4 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_5 = InSensor.MeasureTypeEnum.Nenhum;
    }

    public object Clone()
    {
      CanKeyPad_5_Channels output = new CanKeyPad_5_Channels();

      output.Channel_1 = this.Channel_1;
      output.Channel_2 = this.Channel_2;
      output.Channel_3 = this.Channel_3;
      output.Channel_4 = this.Channel_4;
      output.Channel_5 = this.Channel_5;

      return output;
    }

    public static bool operator != (CanKeyPad_5_Channels objeto1, CanKeyPad_5_Channels objeto2)
    {
      return !(objeto1 == objeto2);
    }

    public static bool operator == (CanKeyPad_5_Channels objeto1, CanKeyPad_5_Channels objeto2)
    {
      if (Object.ReferenceEquals(objeto1, objeto2))
      {
        // Se os dois são o mesmo objeto ou são null
        return true;
      }

      if (((object)objeto1 == null) || ((object)objeto2 == null))
      {
        // Só um dos dois é null
        return false;
      }

      if (objeto1.Channel_1 != objeto2.Channel_1) return false;
      if (objeto1.Channel_2 != objeto2.Channel_2) return false;
      if (objeto1.Channel_3 != objeto2.Channel_3) return false;
      if (objeto1.Channel_4 != objeto2.Channel_4) return false;
      if (objeto1.Channel_5 != objeto2.Channel_5) return false;

      return true;
    }

    public override bool Equals(object obj)
    {
      if (Object.ReferenceEquals(this, obj))
      {
        // Se os dois são o mesmo objeto ou são null
        return true;
      }

      CanKeyPad_5_Channels objeto1 = (CanKeyPad_5_Channels)obj;
      if ((object)this == null || ((object)objeto1 == null))
      {
        // Só um dos dois é null
        return false;
      }

      if (!this.Channel_1.Equals(objeto1.Channel_1)) return false;
      if (!this.Channel_2.Equals(objeto1.Channel_2)) return false;
      if (!this.Channel_3.Equals(objeto1.Channel_3)) return false;
      if (!this.Channel_4.Equals(objeto1.Channel_4)) return false;
      if (!this.Channel_5.Equals(objeto1.Channel_5)) return false;

      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Searches the channels in order from 1 to 5 and stops at the first match. Example: if
    /// Channel_2 and Channel_4 both hold the measure, the result is true with index 2. When no
    /// channel matches, it returns false and index is 0, whatever value the caller passed in.
    /// Passing Nenhum finds the first unassigned channel.
    /// </summary>
    public bool IsMeasureDefined(InSensor.MeasureTypeEnum measure, ref int index)
    {
      bool isDefined = false;
      index = 0;

      if (this.Channel_1 == measure)
      {
        isDefined = true;
        index = 1;
      }
      else if (this.Channel_2 == measure)
      {
        isDefined = true;
        index = 2;
      }
      else if (this.Channel_3 == measure)
      {
        isDefined = true;
        index = 3;
      }
      else if (this.Channel_4 == measure)
      {
        isDefined = true;
        index = 4;
      }
      else if (this.Channel_5 == measure)
      {
        isDefined = true;
        index = 5;
      }

      return isDefined;
    }

    /// <summary>
    /// Index 1 maps to Channel_1, up to 5. Any other value, including 0 as returned by a failed
    /// IsMeasureDefined, yields Nenhum, which cannot be told apart from an unassigned channel.
    /// </summary>
    public InSensor.MeasureTypeEnum GetChannelByIndex(int idx)
    {
      switch (idx)
      {
        case 1: return Channel_1;
        case 2: return Channel_2;
        case 3: return Channel_3;
        case 4: return Channel_4;
        case 5: return Channel_5;
        default: return InSensor.MeasureTypeEnum.Nenhum;
      }
    }

    /// <summary>
    /// An index outside 1–5 is ignored without any error. The same measure can be stored on more
    /// than one channel, and IsMeasureDefined then reports only the lowest index.
    /// </summary>
    public void SetChannelByIndex(int idx, InSensor.MeasureTypeEnum measure)
    {
      switch (idx)
      {
        case 1: Channel_1 = measure; break;
        case 2: Channel_2 = measure; break;
        case 3: Channel_3 = measure; break;
        case 4: Channel_4 = measure; break;
        case 5: Channel_5 = measure; break;
      }
    }
  }

  /// <summary>
  /// Four-channel keypad assignment with the same index contract as the five-channel class, limited
  /// to 1–4.
  /// </summary>
  [Serializable]
  public class CanKeyPad_4_Channels
  {
    /// <summary>
    /// Highest valid 1-based channel index, matching the four switch cases and the four-step search
    /// below.
    /// </summary>
    public static readonly int CHANNEL_COUNT = 4;

    public InSensor.MeasureTypeEnum Channel_1 { get; set; }
    public InSensor.MeasureTypeEnum Channel_2 { get; set; }
    public InSensor.MeasureTypeEnum Channel_3 { get; set; }
    public InSensor.MeasureTypeEnum Channel_4 { get; set; }

    public CanKeyPad_4_Channels()
    {
      this.Channel_1 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_2 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_3 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_4 = InSensor.MeasureTypeEnum.Nenhum;
    }

    public object Clone()
    {
      CanKeyPad_4_Channels output = new CanKeyPad_4_Channels();

      output.Channel_1 = this.Channel_1;
      output.Channel_2 = this.Channel_2;
      output.Channel_3 = this.Channel_3;
      output.Channel_4 = this.Channel_4;

      return output;
    }

    public static bool operator != (CanKeyPad_4_Channels objeto1, CanKeyPad_4_Channels objeto2)
    {
      return !(objeto1 == objeto2);
    }

    public static bool operator == (CanKeyPad_4_Channels objeto1, CanKeyPad_4_Channels objeto2)
    {
      if (Object.ReferenceEquals(objeto1, objeto2))
      {
        // Se os dois são o mesmo objeto ou são null
        return true;
      }

      if (((object)objeto1 == null) || ((object)objeto2 == null))
      {
        // Só um dos dois é null
        return false;
      }

      if (objeto1.Channel_1 != objeto2.Channel_1) return false;
      if (objeto1.Channel_2 != objeto2.Channel_2) return false;
      if (objeto1.Channel_3 != objeto2.Channel_3) return false;
      if (objeto1.Channel_4 != objeto2.Channel_4) return false;

      return true;
    }

    public override bool Equals(object obj)
    {
      if (Object.ReferenceEquals(this, obj))
      {
        // Se os dois são o mesmo objeto ou são null
        return true;
      }

      CanKeyPad_4_Channels objeto1 = (CanKeyPad_4_Channels)obj;
      if ((object)this == null || ((object)objeto1 == null))
      {
        // Só um dos dois é null
        return false;
      }

      if (!this.Channel_1.Equals(objeto1.Channel_1)) return false;
      if (!this.Channel_2.Equals(objeto1.Channel_2)) return false;
      if (!this.Channel_3.Equals(objeto1.Channel_3)) return false;
      if (!this.Channel_4.Equals(objeto1.Channel_4)) return false;

      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Checks Channel_1 to Channel_4 in order and stops at the first match. If none match, it
    /// returns false with index set to 0.
    /// </summary>
    public bool IsMeasureDefined(InSensor.MeasureTypeEnum measure, ref int index)
    {
      bool isDefined = false;
      index = 0;

      if (this.Channel_1 == measure)
      {
        isDefined = true;
        index = 1;
      }
      else if (this.Channel_2 == measure)
      {
        isDefined = true;
        index = 2;
      }
      else if (this.Channel_3 == measure)
      {
        isDefined = true;
        index = 3;
      }
      else if (this.Channel_4 == measure)
      {
        isDefined = true;
        index = 4;
      }

      return isDefined;
    }

    /// <summary>
    /// Only 1–4 are valid. Any other index returns Nenhum, like an unassigned channel.
    /// </summary>
    public InSensor.MeasureTypeEnum GetChannelByIndex(int idx)
    {
      switch (idx)
      {
        case 1: return Channel_1;
        case 2: return Channel_2;
        case 3: return Channel_3;
        case 4: return Channel_4;
        default: return InSensor.MeasureTypeEnum.Nenhum;
      }
    }

    /// <summary>
    /// An index outside 1–4 leaves every channel unchanged.
    /// </summary>
    public void SetChannelByIndex(int idx, InSensor.MeasureTypeEnum measure)
    {
      switch (idx)
      {
        case 1: Channel_1 = measure; break;
        case 2: Channel_2 = measure; break;
        case 3: Channel_3 = measure; break;
        case 4: Channel_4 = measure; break;
      }
    }
  }

  /// <summary>
  /// Eight-channel keypad assignment with the same index contract, over 1–8.
  /// </summary>
  [Serializable]
  public class CanKeyPad_8_Channels
  {
    /// <summary>
    /// Highest valid 1-based channel index, matching the eight switch cases and the eight-step
    /// search below.
    /// </summary>
    public static readonly int CHANNEL_COUNT = 8;

    public InSensor.MeasureTypeEnum Channel_1 { get; set; }
    public InSensor.MeasureTypeEnum Channel_2 { get; set; }
    public InSensor.MeasureTypeEnum Channel_3 { get; set; }
    public InSensor.MeasureTypeEnum Channel_4 { get; set; }
    public InSensor.MeasureTypeEnum Channel_5 { get; set; }
    public InSensor.MeasureTypeEnum Channel_6 { get; set; }
    public InSensor.MeasureTypeEnum Channel_7 { get; set; }
    public InSensor.MeasureTypeEnum Channel_8 { get; set; }

    public CanKeyPad_8_Channels()
    {
      this.Channel_1 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_2 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_3 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_4 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_5 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_6 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_7 = InSensor.MeasureTypeEnum.Nenhum;
      this.Channel_8 = InSensor.MeasureTypeEnum.Nenhum;
    }

    public object Clone()
    {
      CanKeyPad_8_Channels output = new CanKeyPad_8_Channels();

      output.Channel_1 = this.Channel_1;
      output.Channel_2 = this.Channel_2;
      output.Channel_3 = this.Channel_3;
      output.Channel_4 = this.Channel_4;
      output.Channel_5 = this.Channel_5;
      output.Channel_6 = this.Channel_6;
      output.Channel_7 = this.Channel_7;
      output.Channel_8 = this.Channel_8;

      return output;
    }

    public static bool operator != (CanKeyPad_8_Channels objeto1, CanKeyPad_8_Channels objeto2)
    {
      return !(objeto1 == objeto2);
    }

    public static bool operator == (CanKeyPad_8_Channels objeto1, CanKeyPad_8_Channels objeto2)
    {
      // Unqualified ReferenceEquals here is the static method inherited from object, the same call
      // the other classes spell as Object.ReferenceEquals.
      if (ReferenceEquals(objeto1, objeto2))
      {
        // Se os dois são o mesmo objeto ou são null
        return true;
      }

      if (((object)objeto1 == null) || ((object)objeto2 == null))
      {
        // Só um dos dois é null
        return false;
      }

      if (objeto1.Channel_1 != objeto2.Channel_1) return false;
      if (objeto1.Channel_2 != objeto2.Channel_2) return false;
      if (objeto1.Channel_3 != objeto2.Channel_3) return false;
      if (objeto1.Channel_4 != objeto2.Channel_4) return false;
      if (objeto1.Channel_5 != objeto2.Channel_5) return false;
      if (objeto1.Channel_6 != objeto2.Channel_6) return false;
      if (objeto1.Channel_7 != objeto2.Channel_7) return false;
      if (objeto1.Channel_8 != objeto2.Channel_8) return false;

      return true;
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(this, obj))
      {
        // Se os dois são o mesmo objeto ou são null
        return true;
      }

      CanKeyPad_8_Channels objeto1 = (CanKeyPad_8_Channels)obj;
      if ((object)this == null || ((object)objeto1 == null))
      {
        // Só um dos dois é null
        return false;
      }

      if (!this.Channel_1.Equals(objeto1.Channel_1)) return false;
      if (!this.Channel_2.Equals(objeto1.Channel_2)) return false;
      if (!this.Channel_3.Equals(objeto1.Channel_3)) return false;
      if (!this.Channel_4.Equals(objeto1.Channel_4)) return false;
      if (!this.Channel_5.Equals(objeto1.Channel_5)) return false;
      if (!this.Channel_6.Equals(objeto1.Channel_6)) return false;
      if (!this.Channel_7.Equals(objeto1.Channel_7)) return false;
      if (!this.Channel_8.Equals(objeto1.Channel_8)) return false;

      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Search order is 1 through 8, so the lowest channel holding the measure wins. Example: a
    /// measure on Channel_3 and Channel_7 gives true with index 3. With no match, it returns false
    /// and index 0.
    /// </summary>
    public bool IsMeasureDefined(InSensor.MeasureTypeEnum measure, ref int index)
    {
      bool isDefined = false;
      index = 0;

      if (this.Channel_1 == measure)
      {
        isDefined = true;
        index = 1;
      }
      else if (this.Channel_2 == measure)
      {
        isDefined = true;
        index = 2;
      }
      else if (this.Channel_3 == measure)
      {
        isDefined = true;
        index = 3;
      }
      else if (this.Channel_4 == measure)
      {
        isDefined = true;
        index = 4;
      }
      else if (this.Channel_5 == measure)
      {
        isDefined = true;
        index = 5;
      }
      else if (this.Channel_6 == measure)
      {
        isDefined = true;
        index = 6;
      }
      else if (this.Channel_7 == measure)
      {
        isDefined = true;
        index = 7;
      }
      else if (this.Channel_8 == measure)
      {
        isDefined = true;
        index = 8;
      }

      return isDefined;
    }

    /// <summary>
    /// Valid indices are 1–8. Anything else returns Nenhum.
    /// </summary>
    public InSensor.MeasureTypeEnum GetChannelByIndex(int idx)
    {
      switch (idx)
      {
        case 1: return Channel_1;
        case 2: return Channel_2;
        case 3: return Channel_3;
        case 4: return Channel_4;
        case 5: return Channel_5;
        case 6: return Channel_6;
        case 7: return Channel_7;
        case 8: return Channel_8;
        default: return InSensor.MeasureTypeEnum.Nenhum;
      }
    }

    /// <summary>
    /// An index outside 1–8 is ignored without any error.
    /// </summary>
    public void SetChannelByIndex(int idx, InSensor.MeasureTypeEnum measure)
    {
      switch (idx)
      {
        case 1: Channel_1 = measure; break;
        case 2: Channel_2 = measure; break;
        case 3: Channel_3 = measure; break;
        case 4: Channel_4 = measure; break;
        case 5: Channel_5 = measure; break;
        case 6: Channel_6 = measure; break;
        case 7: Channel_7 = measure; break;
        case 8: Channel_8 = measure; break;
      }
    }
  }
}
