/*
 * Stores the alert on/off switches as 33 boolean properties, all false in a new instance. Clone,
 * the == operator and Equals each handle those same 33 flags, so a clone always compares equal to
 * its source. GetHashCode folds the same flags into an int in a fixed order, so two instances that
 * are equal under Equals get the same hash. The != operator and Equals give the same results as
 * ==, which holds all of the null handling. SIZE_BYTES and SIZE_BITS are size constants, and
 * SIZE_BITS is computed from SIZE_BYTES.
 */
using System;


namespace FTManager_Bll.FTAdjust.Configuration.Alertas
{
  /// <summary>
  /// Holds one on/off switch per engine alert, and a new instance has every alert off. A flag added
  /// here must also be added to the constructor, Clone, operator ==, Equals and GetHashCode, or copies and
  /// comparisons will silently leave it out. The class is marked [Serializable], so renaming a
  /// property changes which stored data it matches.
  /// </summary>
  [Serializable]
  public class AlertEnabledFlagsType
  {
    public bool ExcessRPM { get; set; }
    public bool InjectionOpen { get; set; }
    public bool MinOilPressRPM { get; set; }
    public bool ExcessMAP { get; set; }
    public bool HighOilPress { get; set; }
    public bool LowOilPress { get; set; }
    public bool LowFuelPress { get; set; }
    public bool HighEngineTemp { get; set; }
    public bool DiferentialFuelPress { get; set; }
    public bool InjectorsFail { get; set; }
    public bool EGT_HI { get; set; } // Gases alto
    public bool EGT_LO { get; set; } // Gases baixo
    public bool MF_Limit { get; set; } // Atuador de turbo em Overboost
    public bool FlexFuelMaxPress { get; set; } // Pressão no trilho de álcool
    public bool FlexFuelSensor { get; set; } // Sensor de flex-fuel inoperante
    public bool RPMReadError { get; set; } // RPM não alcançada
    public bool TurboOverspeed { get; set; } // Overspeed na turbina
    public bool PanVacuummPressLost { get; set; } // Perda de vácuo;
    public bool EGT_CylOverheat { get; set; } // Gases cilindro
    public bool EGateOvertemperature { get; set; } // WG superaquecida
    public bool InjectorDriver { get; set; } // Driver
    public bool EngineTempSensor { get; set; } // Sensor temp
    public bool AirTempSensor { get; set; } // Sensor temp ar
    public bool MapSensor { get; set; } // Sensor MAP
    public bool TPSSensor { get; set; } // Sensor TPS
    public bool BatVSensor { get; set; } // Sensor tensão bateria
    public bool RotationSensor { get; set; } // Sensor rotação
    public bool FaseSensor { get; set; } // Sensor de fase
    public bool IgnitionError { get; set; } // Erro de ignição
    public bool InjectionError { get; set; } // Erro de injeção
    public bool MapError { get; set; } // Erro de MAP
    public bool WMI_LevelAlertEn { get; set; } // Nível de WMI baixo
    public bool EGateOverload { get; set; } // WGDC em 100%

    /// <summary>
    /// Static readonly fields are initialized in textual order, so SIZE_BYTES must stay declared
    /// above SIZE_BITS. If the order were swapped, SIZE_BITS would read SIZE_BYTES as 0 and become
    /// 0 instead of 4 * 8 = 32.
    /// </summary>
    public static readonly int SIZE_BYTES = 4; // Numero de bytes
    public static readonly int SIZE_BITS = SIZE_BYTES * 8;

    /// <summary>
    /// false is already the default for bool, so these assignments set every switch explicitly. Any
    /// two new instances compare equal.
    /// </summary>
    public AlertEnabledFlagsType()
    {
      ExcessRPM = false;
      InjectionOpen = false;
      MinOilPressRPM = false;
      ExcessMAP = false;
      HighOilPress = false;
      LowOilPress = false;
      LowFuelPress = false;
      HighEngineTemp = false;
      DiferentialFuelPress = false;
      InjectorsFail = false;
      EGT_HI = false;
      EGT_LO = false;
      MF_Limit = false;
      FlexFuelMaxPress = false;
      FlexFuelSensor = false;
      RPMReadError = false;
      TurboOverspeed = false;
      PanVacuummPressLost = false;
      EGT_CylOverheat = false;
      EGateOvertemperature = false;
      InjectorDriver = false;
      EngineTempSensor = false;
      AirTempSensor = false;
      TPSSensor = false;
      MapSensor = false;
      BatVSensor = false;
      FaseSensor = false;
      RotationSensor = false;
      IgnitionError = false;
      InjectionError = false;
      MapError = false;
      WMI_LevelAlertEn = false;
      EGateOverload = false;
    }

    /// <summary>
    /// Each flag is a bool, so the copy is fully independent of the source. The result is typed
    /// object and must be cast by the caller.
    /// </summary>
    public object Clone()
    {
      AlertEnabledFlagsType alertConfig = new AlertEnabledFlagsType();
      alertConfig.ExcessRPM = this.ExcessRPM;
      alertConfig.InjectionOpen = this.InjectionOpen;
      alertConfig.MinOilPressRPM = this.MinOilPressRPM;
      alertConfig.ExcessMAP = this.ExcessMAP;
      alertConfig.LowFuelPress = this.LowFuelPress;
      alertConfig.HighOilPress = this.HighOilPress;
      alertConfig.LowOilPress = this.LowOilPress;
      alertConfig.HighEngineTemp = this.HighEngineTemp;
      alertConfig.DiferentialFuelPress = this.DiferentialFuelPress;
      alertConfig.InjectorsFail = this.InjectorsFail;
      alertConfig.EGT_HI = this.EGT_HI;
      alertConfig.EGT_LO = this.EGT_LO;
      alertConfig.MF_Limit = this.MF_Limit;
      alertConfig.FlexFuelMaxPress = this.FlexFuelMaxPress;
      alertConfig.FlexFuelSensor = this.FlexFuelSensor;
      alertConfig.RPMReadError = this.RPMReadError;
      alertConfig.TurboOverspeed = this.TurboOverspeed;
      alertConfig.PanVacuummPressLost = this.PanVacuummPressLost;
      alertConfig.EGT_CylOverheat = this.EGT_CylOverheat;
      alertConfig.EGateOvertemperature = this.EGateOvertemperature;
      alertConfig.InjectorDriver = this.InjectorDriver;
      alertConfig.EngineTempSensor = this.EngineTempSensor;
      alertConfig.AirTempSensor = this.AirTempSensor;
      alertConfig.MapSensor = this.MapSensor;
      alertConfig.TPSSensor = this.TPSSensor;
      alertConfig.BatVSensor = this.BatVSensor;
      alertConfig.RotationSensor = this.RotationSensor;
      alertConfig.FaseSensor = this.FaseSensor;
      alertConfig.IgnitionError = this.IgnitionError;
      alertConfig.InjectionError = this.InjectionError;
      alertConfig.MapError = this.MapError;
      alertConfig.WMI_LevelAlertEn = this.WMI_LevelAlertEn;
      alertConfig.EGateOverload = this.EGateOverload;
      return alertConfig;
    }

    /// <summary>
    /// Null cases come first: the same reference or two nulls give true, and exactly one null gives
    /// false. Otherwise the flags are compared one by one, and the first difference returns false.
    /// </summary>
    public static bool operator ==(AlertEnabledFlagsType objeto1, AlertEnabledFlagsType objeto2)
    {
      if (Object.ReferenceEquals(objeto1, objeto2))
      {
        // Se os dois são o mesmo objeto ou são null
        return true;
      }

      // The casts to object make these null checks compare references instead of calling this
      // operator again.
      if (((object)objeto1 == null) || ((object)objeto2 == null))
      {
        // Só um dos dois é null
        return false;
      }

      if (objeto1.ExcessRPM != objeto2.ExcessRPM) return false;
      if (objeto1.InjectionOpen != objeto2.InjectionOpen) return false;
      if (objeto1.MinOilPressRPM != objeto2.MinOilPressRPM) return false;
      if (objeto1.ExcessMAP != objeto2.ExcessMAP) return false;
      if (objeto1.LowFuelPress != objeto2.LowFuelPress) return false;
      if (objeto1.HighOilPress != objeto2.HighOilPress) return false;
      if (objeto1.LowOilPress != objeto2.LowOilPress) return false;
      if (objeto1.HighEngineTemp != objeto2.HighEngineTemp) return false;
      if (objeto1.DiferentialFuelPress != objeto2.DiferentialFuelPress) return false;
      if (objeto1.InjectorsFail != objeto2.InjectorsFail) return false;
      if (objeto1.EGT_HI != objeto2.EGT_HI) return false;
      if (objeto1.EGT_LO != objeto2.EGT_LO) return false;
      if (objeto1.MF_Limit != objeto2.MF_Limit) return false;
      if (objeto1.FlexFuelMaxPress != objeto2.FlexFuelMaxPress) return false;
      if (objeto1.FlexFuelSensor != objeto2.FlexFuelSensor) return false;
      if (objeto1.RPMReadError != objeto2.RPMReadError) return false;
      if (objeto1.TurboOverspeed != objeto2.TurboOverspeed) return false;
      if (objeto1.PanVacuummPressLost != objeto2.PanVacuummPressLost) return false;
      if (objeto1.EGT_CylOverheat != objeto2.EGT_CylOverheat) return false;
      if (objeto1.EGateOvertemperature != objeto2.EGateOvertemperature) return false;
      if (objeto1.InjectorDriver != objeto2.InjectorDriver) return false;
      if (objeto1.EngineTempSensor != objeto2.EngineTempSensor) return false;
      if (objeto1.AirTempSensor != objeto2.AirTempSensor) return false;
      if (objeto1.MapSensor != objeto2.MapSensor) return false;
      if (objeto1.TPSSensor != objeto2.TPSSensor) return false;
      if (objeto1.BatVSensor != objeto2.BatVSensor) return false;
      if (objeto1.RotationSensor != objeto2.RotationSensor) return false;
      if (objeto1.FaseSensor != objeto2.FaseSensor) return false;
      if (objeto1.IgnitionError != objeto2.IgnitionError) return false;
      if (objeto1.InjectionError != objeto2.InjectionError) return false;
      if (objeto1.MapError != objeto2.MapError) return false;
      if (objeto1.WMI_LevelAlertEn != objeto2.WMI_LevelAlertEn) return false;
      if (objeto1.EGateOverload != objeto2.EGateOverload) return false;

      return true;
    }
    /// <summary>
    /// Negates == so that both operators always give opposite answers.
    /// </summary>
    public static bool operator !=(AlertEnabledFlagsType objeto1, AlertEnabledFlagsType objeto2)
    {
      return !(objeto1 == objeto2);
    }
    /// <summary>
    /// Compares the same 33 flags as ==. A null obj casts to null and falls into the false branch
    /// below.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (Object.ReferenceEquals(this, obj))
      {
        // Se os dois são o mesmo objeto ou são null
        return true;
      }

      AlertEnabledFlagsType objeto1 = (AlertEnabledFlagsType)obj;
      if ((object)this == null || ((object)objeto1 == null))
      {
        // Só um dos dois é null
        return false;
      }

      if (ExcessRPM != objeto1.ExcessRPM) return false;
      if (InjectionOpen != objeto1.InjectionOpen) return false;
      if (MinOilPressRPM != objeto1.MinOilPressRPM) return false;
      if (ExcessMAP != objeto1.ExcessMAP) return false;
      if (LowFuelPress != objeto1.LowFuelPress) return false;
      if (HighOilPress != objeto1.HighOilPress) return false;
      if (LowOilPress != objeto1.LowOilPress) return false;
      if (HighEngineTemp != objeto1.HighEngineTemp) return false;
      if (DiferentialFuelPress != objeto1.DiferentialFuelPress) return false;
      if (InjectorsFail != objeto1.InjectorsFail) return false;
      if (EGT_HI != objeto1.EGT_HI) return false;
      if (EGT_LO != objeto1.EGT_LO) return false;
      if (MF_Limit != objeto1.MF_Limit) return false;
      if (FlexFuelMaxPress != objeto1.FlexFuelMaxPress) return false;
      if (FlexFuelSensor != objeto1.FlexFuelSensor) return false;
      if (RPMReadError != objeto1.RPMReadError) return false;
      if (TurboOverspeed != objeto1.TurboOverspeed) return false;
      if (PanVacuummPressLost != objeto1.PanVacuummPressLost) return false;
      if (EGT_CylOverheat != objeto1.EGT_CylOverheat) return false;
      if (EGateOvertemperature != objeto1.EGateOvertemperature) return false;
      if (InjectorDriver != objeto1.InjectorDriver) return false;
      if (EngineTempSensor != objeto1.EngineTempSensor) return false;
      if (AirTempSensor != objeto1.AirTempSensor) return false;
      if (MapSensor != objeto1.MapSensor) return false;
      if (TPSSensor != objeto1.TPSSensor) return false;
      if (BatVSensor != objeto1.BatVSensor) return false;
      if (RotationSensor != objeto1.RotationSensor) return false;
      if (FaseSensor != objeto1.FaseSensor) return false;
      if (IgnitionError != objeto1.IgnitionError) return false;
      if (InjectionError != objeto1.InjectionError) return false;
      if (MapError != objeto1.MapError) return false;
      if (WMI_LevelAlertEn != objeto1.WMI_LevelAlertEn) return false;
      if (EGateOverload != objeto1.EGateOverload) return false;

      return true;
    }
    public override int GetHashCode()
    {
      // The array order fixes how much weight each flag carries in the hash. Reordering it changes
      // the hash numbers but not which instances are equal. This order follows ==, not the order
      // in which the properties are declared.
      bool[] flags =
      {
        ExcessRPM, InjectionOpen, MinOilPressRPM, ExcessMAP, LowFuelPress, HighOilPress,
        LowOilPress, HighEngineTemp, DiferentialFuelPress, InjectorsFail, EGT_HI, EGT_LO,
        MF_Limit, FlexFuelMaxPress, FlexFuelSensor, RPMReadError, TurboOverspeed,
        PanVacuummPressLost, EGT_CylOverheat, EGateOvertemperature, InjectorDriver,
        EngineTempSensor, AirTempSensor, MapSensor, TPSSensor, BatVSensor, RotationSensor,
        FaseSensor, IgnitionError, InjectionError, MapError, WMI_LevelAlertEn, EGateOverload
      };
      // Each step multiplies the running value by 31 and adds 1 for a set flag or 0 for a clear
      // one. Example: with ExcessRPM true and InjectionOpen false, the value goes 17 → 17 * 31 + 1
      // = 528 → 528 * 31 + 0 = 16368, and continues through the remaining flags.
      int hash = 17;
      foreach (bool flag in flags)
      {
        // After 33 multiplications by 31 the value goes far beyond the int range. unchecked makes
        // it wrap around instead of throwing OverflowException when the project is compiled with
        // overflow checking on.
        hash = unchecked(hash * 31 + (flag ? 1 : 0));
      }
      return hash;
    }
  }
}
