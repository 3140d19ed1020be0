/*
 * Stores the engine configuration switches as 44 properties, grouped as units A to F and typed as
 * nested enums or bools, with constructor defaults for a piston engine. Clone copies all 44 into a
 * new instance, == and Equals compare all 44 value by value, and != negates ==. IsIgnSequential
 * and IsInjSequential combine several switches into a single yes or no. Several enums carry
 * explicit numbers that do not follow declaration order or start above zero, so the number, not
 * the position, fixes each stored value.
 */
using System;
using System.Linq;

namespace FTManager_Bll.FTAdjust.Configuration.Engine
{
    /// <summary>
    /// Serializable lets runtime serializers that honour it write and read the backing fields of
    /// all 44 properties.
    /// </summary>
    [Serializable]
    public class EngineFlagsType
    {
        

        #region Enums

        /// <summary>
        /// Pistao (0) is the constructor default. IsInjSequential returns false for any other
        /// engine type, so Rotativo always disables that result.
        /// </summary>
        public enum EngineTypeEnum
        {
            Pistao = 0,
            Rotativo = 1
        }

        /// <summary>
        /// MainMapEnum and FastMapEnum share names and numbers but are separate types, so a value
        /// of one cannot be assigned to a property of the other without a cast.
        /// </summary>
        public enum MainMapEnum
        {
            TPS = 0,
            MAP = 1
        }

        /// <summary>
        /// Enabled is 0, so the zero default of a field that was never set means Enabled. The
        /// constructor explicitly picks Disabled instead.
        /// </summary>
        public enum TpsIdleMapEnum
        {
            Enabled = 0,
            Disabled = 1
        }

        public enum FastMapEnum
        {
            TPS = 0,
            MAP = 1
        }

        /// <summary>
        /// Three values numbered 0 to 2. IndutivoRefExterna (2) is the constructor default.
        /// </summary>
        public enum WheelSensorHallEnum
        {
            Hall = 0,
            IndutivoRefInterna = 1,
            IndutivoRefExterna = 2
        }

        public enum WheelSensorEdgeEnum
        {
            Subida = 0,
            Descida = 1
        }

        /// <summary>
        /// Values 0 to 5 run consecutively and Nao_Utilizado is 7, so 6 has no name. Casting 6 to
        /// this enum still compiles and yields an unnamed value that == and Equals compare like any
        /// other.
        /// </summary>
        public enum CamSensorEnum
        {
            Hall                            =0,
            Indutivo                        =1,
            Automatico                      =2,
            Automatico_Indutivo             =3,
            Indutivo_Diferencial            =4,
            Automatico_Indutivo_Diferencial =5,
            Nao_Utilizado                   =7
        }

        public enum CamSensorEdgeEnum
        {
            Subida = 0,
            Descida = 1
        }

        /// <summary>
        /// IsIgnSequential requires Normal. The constructor's default of Perdida makes that method
        /// return false for a new instance.
        /// </summary>
        public enum WastedSparkEnum
        {
            Normal = 0,
            Perdida = 1
        }
        /// <summary>
        /// IsIgnSequential requires Single, which is also the constructor default.
        /// </summary>
        public enum CoilEnum
        {
            Single = 0,
            Double = 1
        }

        /// <summary>
        /// The numbers do not follow declaration order: Invertida is 1 and MSD is 2. Reordering the
        /// members changes nothing, but renumbering them changes which member an existing int maps
        /// to.
        /// </summary>
        public enum IgnOutputEdgeEnum
        {

            Nomal = 0,
            MSD = 2,
            Invertida = 1
        }

        /// <summary>
        /// IsInjSequential looks only for Sequencial (1). The constructor sets SemiSequencial (2)
        /// for both banks.
        /// </summary>
        public enum BankModeEnum
        {
            Batch = 0,
            Sequencial = 1,
            SemiSequencial = 2
        }

        public enum AngleModeEnum
        {
            Abertura = 0,
            Fechamento = 1
        }

        /// <summary>
        /// Four modes numbered 0 to 3. B (2) is the constructor default.
        /// </summary>
        public enum WheelCamSensorCondModeEnum
        {
            A1 = 0,
            A2 = 1,
            B = 2,
            C = 3
        }

        /// <summary>
        /// Five wheel types numbered 0 to 4. Com_Dente_Faltando (1) is the constructor default.
        /// </summary>
        public enum WheelTypeEnum
        {
            Sem_Dente_Faltando = 0,
            Com_Dente_Faltando = 1,
            Com_Dente_Adicional = 2,
            Multi_Gap = 3,
            Custom = 4
        }

        public enum HardCutModeEnum
        {
            Ignition = 0,
            Fuel = 1,
            Ignition_Fuel = 2
        }

        public enum MSDCutTypeEnum
        {
            Normal = 0,
            ProMag = 1
        }

        public enum DwellModeEnum
        {
            Tensao_MAP = 0,
            Tensao_RPM = 1
        }


        /// <summary>
        /// Unico (0) is both the zero default and the constructor's choice.
        /// </summary>
        public enum HardCutValueModeEnum
        {
            Unico = 0,
            Vector = 1,
            GearTable = 2
        }

        /// <summary>
        /// Numbering starts at 1, so the zero value of a field that was never set matches no
        /// member. The constructor assigns Unico, so new instances always hold a named value.
        /// </summary>
        public enum CamSensorDecoderModeEnum
        {
            Unico = 1,
            Multiplos = 2
        }

        #endregion Enums

        #region Properties
        // UNIT A
        public EngineTypeEnum EngineType { get; set; }
        public MainMapEnum MainMap { get; set; }
        public TpsIdleMapEnum TpsIdleMap { get; set; }
        public FastMapEnum FastMap { get; set; }
        public WheelSensorHallEnum WheelSensor { get; set; }
        public WheelSensorEdgeEnum WheelSensorEdge { get; set; }
        /// <summary>
        /// Defaults to Nao_Utilizado (7). This setting is independent of the separate
        /// CamSensorSettings block.
        /// </summary>
        public CamSensorEnum CamSensor { get; set; }
        public CamSensorEdgeEnum CamSensorEdge { get; set; }

        // UNIT B
        public bool Ignition_Enabled { get; set; }
        public WastedSparkEnum WastedSpark { get; set; }
        public CoilEnum Coil { get; set; }
        /// <summary>
        /// IsIgnSequential returns true only while this is false.
        /// </summary>
        public bool Distributor { get; set; }
        public IgnOutputEdgeEnum IgnOutputEdge { get; set; }
        public bool RpmLoad_Enabled { get; set; }

        // UNIT C
        public bool BankA_Enabled { get; set; }
        /// <summary>
        /// IsInjSequential checks this mode without consulting BankA_Enabled.
        /// </summary>
        public BankModeEnum BankA_Mode { get; set; }
        /// <summary>
        /// IsInjSequential counts a Sequencial Bank B only while this is true.
        /// </summary>
        public bool BankB_Enabled { get; set; }
        public BankModeEnum BankB_Mode { get; set; }
        public AngleModeEnum AngleMode { get; set; }
        public bool StartUpA { get; set; }
        public bool StartUpB { get; set; }
        public bool FirstPulseA { get; set; }
        public bool FirstPulseB { get; set; }
        public WheelCamSensorCondModeEnum WheelCamSensorCondMode { get; set; }
        public bool InjCylTrim_HiMap_Enabled { get; set; }

        // UNIT D
        public WheelTypeEnum WheelType { get; set; }
        public bool HardCut_Enabled { get; set; }
        public HardCutModeEnum HardCutMode { get; set; }
        public bool CutOff_Enabled { get; set; }
        public bool IgnitionMaxTiming_Enabled { get; set; }
        public bool IgnitionMinTiming_Enabled { get; set; }
        public bool MSDCut_Enabled { get; set; }
        public MSDCutTypeEnum MSDCutType { get; set; }
        public bool BankACylinderTrim_EN { get; set; }
        public bool BankBCylinderTrim_EN { get; set; }
        public bool OutputPins_EN { get; set; }

        // UNIT E
        public DwellModeEnum DwellMode { get; set; }
        public bool BankAInjCylinderTrim_MAP_EN { get; set; }
        public bool BankBInjCylinderTrim_MAP_EN { get; set; }
        public bool VeldeNixBus { get; set; }
        public bool VeldeNix_EN { get; set; }

        // UNIT F
        public HardCutValueModeEnum HardCut_ValueMode { get; set; }
        public bool CamSensor_SyncOnly { get; set; }
        public CamSensorDecoderModeEnum CamSensor_DecoderMode { get; set; }

        #endregion Properties



        /// <summary>
        /// Assigns 41 of the 44 properties. IgnitionMaxTiming_Enabled, IgnitionMinTiming_Enabled
        /// and MSDCut_Enabled are not set here and keep the bool default false. With these defaults
        /// both IsIgnSequential and IsInjSequential return false, because WastedSpark is Perdida
        /// and both banks are SemiSequencial.
        /// </summary>
        public EngineFlagsType()
        {
            EngineType = EngineTypeEnum.Pistao;
            MainMap = MainMapEnum.MAP;
            TpsIdleMap = TpsIdleMapEnum.Disabled;
            FastMap = FastMapEnum.TPS;
            WheelSensor = WheelSensorHallEnum.IndutivoRefExterna;
            WheelSensorEdge = WheelSensorEdgeEnum.Descida;
            CamSensor = CamSensorEnum.Nao_Utilizado;
            CamSensorEdge = CamSensorEdgeEnum.Descida;
            Ignition_Enabled = true;
            WastedSpark = WastedSparkEnum.Perdida;
            Coil = CoilEnum.Single;
            Distributor = false;
            IgnOutputEdge = IgnOutputEdgeEnum.Nomal;
            RpmLoad_Enabled = false;
            BankA_Enabled = true;
            BankA_Mode = BankModeEnum.SemiSequencial;
            BankB_Enabled = false;
            BankB_Mode = BankModeEnum.SemiSequencial;
            AngleMode = AngleModeEnum.Fechamento;
            StartUpA = true;
            StartUpB = false;
            FirstPulseA = true;
            FirstPulseB = false;
            WheelCamSensorCondMode = WheelCamSensorCondModeEnum.B;
            InjCylTrim_HiMap_Enabled = false;
            WheelType = WheelTypeEnum.Com_Dente_Faltando;
            HardCut_Enabled = true;
            HardCutMode = HardCutModeEnum.Ignition;
            CutOff_Enabled = true;
            MSDCutType = MSDCutTypeEnum.Normal;
            BankACylinderTrim_EN = true;
            BankBCylinderTrim_EN = true;
            OutputPins_EN = true;
            DwellMode = DwellModeEnum.Tensao_MAP;
            BankAInjCylinderTrim_MAP_EN = true;
            BankBInjCylinderTrim_MAP_EN = true;
            VeldeNixBus = false;
            VeldeNix_EN = false;
            HardCut_ValueMode = HardCutValueModeEnum.Unico;
            CamSensor_SyncOnly = false;
            CamSensor_DecoderMode = CamSensorDecoderModeEnum.Unico;
        }

        #region Métodos
        /// <summary>
        /// Every property is an enum or a bool, so copying all 44 gives a fully independent
        /// instance. The assignments follow a different order from the declarations, which is
        /// harmless because each one stands alone. A property added to the class stays at its
        /// constructor default in a clone unless it is also copied here.
        /// </summary>
        public object Clone()
        {
            EngineFlagsType retorno;
            retorno = new EngineFlagsType();
            retorno.EngineType = EngineType;
            retorno.MainMap = MainMap;
            retorno.TpsIdleMap = TpsIdleMap;
            retorno.FastMap = FastMap;
            retorno.Ignition_Enabled = Ignition_Enabled;
            retorno.WheelSensor = WheelSensor;
            retorno.WheelSensorEdge = WheelSensorEdge;
            retorno.CamSensor = CamSensor;
            retorno.CamSensorEdge = CamSensorEdge;
            retorno.WastedSpark = WastedSpark;
            retorno.Coil = Coil;
            retorno.IgnOutputEdge = IgnOutputEdge;
            retorno.RpmLoad_Enabled = RpmLoad_Enabled;
            retorno.Distributor = Distributor;
            retorno.BankA_Enabled = BankA_Enabled;
            retorno.BankA_Mode = BankA_Mode;
            retorno.BankB_Enabled = BankB_Enabled;
            retorno.BankB_Mode = BankB_Mode;
            retorno.AngleMode = AngleMode;
            retorno.StartUpA = StartUpA;
            retorno.StartUpB = StartUpB;
            retorno.FirstPulseA = FirstPulseA;
            retorno.FirstPulseB = FirstPulseB;
            retorno.WheelCamSensorCondMode = WheelCamSensorCondMode;
            retorno.InjCylTrim_HiMap_Enabled = InjCylTrim_HiMap_Enabled;
            retorno.WheelType = WheelType;
            retorno.HardCut_Enabled = HardCut_Enabled;
            retorno.HardCutMode = HardCutMode;
            retorno.CutOff_Enabled = CutOff_Enabled;
            retorno.IgnitionMaxTiming_Enabled = IgnitionMaxTiming_Enabled;
            retorno.IgnitionMinTiming_Enabled = IgnitionMinTiming_Enabled;
            retorno.MSDCut_Enabled = MSDCut_Enabled;
            retorno.MSDCutType = MSDCutType;
            retorno.BankACylinderTrim_EN = BankACylinderTrim_EN;
            retorno.BankBCylinderTrim_EN = BankBCylinderTrim_EN;
            retorno.OutputPins_EN = OutputPins_EN;
            retorno.DwellMode = DwellMode;
            retorno.BankAInjCylinderTrim_MAP_EN = BankAInjCylinderTrim_MAP_EN;
            retorno.BankBInjCylinderTrim_MAP_EN = BankBInjCylinderTrim_MAP_EN;
            retorno.VeldeNixBus = VeldeNixBus;
            retorno.VeldeNix_EN = VeldeNix_EN;
            retorno.HardCut_ValueMode = HardCut_ValueMode;
            retorno.CamSensor_SyncOnly = CamSensor_SyncOnly;
            retorno.CamSensor_DecoderMode = CamSensor_DecoderMode;
            return retorno;
        }

        /// <summary>
        /// Compares all 44 properties in the same order Clone uses and stops at the first
        /// difference. A property added to the class is ignored by this operator, and by Equals,
        /// unless a line is added to each.
        /// </summary>
        public static bool operator ==(EngineFlagsType objeto1, EngineFlagsType objeto2)
        {
            // Identity also covers two null arguments, which compare equal.
            if (object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }
            else if ((Object)objeto1 == null || (Object)objeto2 == null)
            {
                // Exactly one side is null. The (Object) casts make those tests reference
                // comparisons, so they do not call this operator again and recurse.
                return false;
            }
            else
            {
                if (objeto1.EngineType != objeto2.EngineType) return false;
                if (objeto1.MainMap != objeto2.MainMap) return false;
                if (objeto1.TpsIdleMap != objeto2.TpsIdleMap) return false;
                if (objeto1.FastMap != objeto2.FastMap) return false;
                if (objeto1.Ignition_Enabled != objeto2.Ignition_Enabled) return false;
                if (objeto1.WheelSensor != objeto2.WheelSensor) return false;
                if (objeto1.WheelSensorEdge != objeto2.WheelSensorEdge) return false;
                if (objeto1.CamSensor != objeto2.CamSensor) return false;
                if (objeto1.CamSensorEdge != objeto2.CamSensorEdge) return false;
                if (objeto1.WastedSpark != objeto2.WastedSpark) return false;
                if (objeto1.Coil != objeto2.Coil) return false;
                if (objeto1.IgnOutputEdge != objeto2.IgnOutputEdge) return false;
                if (objeto1.RpmLoad_Enabled != objeto2.RpmLoad_Enabled) return false;
                if (objeto1.Distributor != objeto2.Distributor) return false;
                if (objeto1.BankA_Enabled != objeto2.BankA_Enabled) return false;
                if (objeto1.BankA_Mode != objeto2.BankA_Mode) return false;
                if (objeto1.BankB_Enabled != objeto2.BankB_Enabled) return false;
                if (objeto1.BankB_Mode != objeto2.BankB_Mode) return false;
                if (objeto1.AngleMode != objeto2.AngleMode) return false;
                if (objeto1.StartUpA != objeto2.StartUpA) return false;
                if (objeto1.StartUpB != objeto2.StartUpB) return false;
                if (objeto1.FirstPulseA != objeto2.FirstPulseA) return false;
                if (objeto1.FirstPulseB != objeto2.FirstPulseB) return false;
                if (objeto1.WheelCamSensorCondMode != objeto2.WheelCamSensorCondMode) return false;
                if (objeto1.InjCylTrim_HiMap_Enabled != objeto2.InjCylTrim_HiMap_Enabled) return false;
                if (objeto1.WheelType != objeto2.WheelType) return false;
                if (objeto1.HardCut_Enabled != objeto2.HardCut_Enabled) return false;
                if (objeto1.HardCutMode != objeto2.HardCutMode) return false;
                if (objeto1.CutOff_Enabled != objeto2.CutOff_Enabled) return false;
                if (objeto1.IgnitionMaxTiming_Enabled != objeto2.IgnitionMaxTiming_Enabled) return false;
                if (objeto1.IgnitionMinTiming_Enabled != objeto2.IgnitionMinTiming_Enabled) return false;
                if (objeto1.MSDCut_Enabled != objeto2.MSDCut_Enabled) return false;
                if (objeto1.MSDCutType != objeto2.MSDCutType) return false;
                if (objeto1.BankACylinderTrim_EN != objeto2.BankACylinderTrim_EN) return false;
                if (objeto1.BankBCylinderTrim_EN != objeto2.BankBCylinderTrim_EN) return false;
                if (objeto1.OutputPins_EN != objeto2.OutputPins_EN) return false;
                if (objeto1.DwellMode != objeto2.DwellMode) return false;
                if (objeto1.BankAInjCylinderTrim_MAP_EN != objeto2.BankAInjCylinderTrim_MAP_EN) return false;
                if (objeto1.BankBInjCylinderTrim_MAP_EN != objeto2.BankBInjCylinderTrim_MAP_EN) return false;
                if (objeto1.VeldeNixBus != objeto2.VeldeNixBus) return false;
                if (objeto1.VeldeNix_EN != objeto2.VeldeNix_EN) return false;
                if (objeto1.HardCut_ValueMode != objeto2.HardCut_ValueMode) return false;
                if (objeto1.CamSensor_SyncOnly != objeto2.CamSensor_SyncOnly) return false;
                if (objeto1.CamSensor_DecoderMode != objeto2.CamSensor_DecoderMode) return false;
                return true;
            }
        }

        /// <summary>
        /// Defined as the negation of ==, so both operators always agree.
        /// </summary>
        public static bool operator !=(EngineFlagsType objeto1, EngineFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }

        public override bool Equals(object obj)
        {
            // obj is typed object, so this is a plain reference test and not the overloaded
            // operator.
            if (this == obj)
            {
                return true;
            }
            else
            {
                // Throws InvalidCastException for an argument of another type. A null argument
                // reaches the false branch below.
                EngineFlagsType objeto2 = (EngineFlagsType)obj;
                if ((Object)this == null || (Object)objeto2 == null)
                {
                    return false;
                }
                else 
                {
                    // Repeats the 44 comparisons of == through Equals on each enum or bool. For
                    // these value types the outcome matches the != checks in the operator.
                    if (!this.EngineType.Equals(objeto2.EngineType)) return false;
                    if (!this.MainMap.Equals(objeto2.MainMap)) return false;
                    if (!this.TpsIdleMap.Equals(objeto2.TpsIdleMap)) return false;
                    if (!this.FastMap.Equals(objeto2.FastMap)) return false;
                    if (!this.Ignition_Enabled.Equals(objeto2.Ignition_Enabled)) return false;
                    if (!this.WheelSensor.Equals(objeto2.WheelSensor)) return false;
                    if (!this.WheelSensorEdge.Equals(objeto2.WheelSensorEdge)) return false;
                    if (!this.CamSensor.Equals(objeto2.CamSensor)) return false;
                    if (!this.CamSensorEdge.Equals(objeto2.CamSensorEdge)) return false;
                    if (!this.WastedSpark.Equals(objeto2.WastedSpark)) return false;
                    if (!this.Coil.Equals(objeto2.Coil)) return false;
                    if (!this.IgnOutputEdge.Equals(objeto2.IgnOutputEdge)) return false;
                    if (!this.RpmLoad_Enabled.Equals(objeto2.RpmLoad_Enabled)) return false;
                    if (!this.Distributor.Equals(objeto2.Distributor)) return false;
                    if (!this.BankA_Enabled.Equals(objeto2.BankA_Enabled)) return false;
                    if (!this.BankA_Mode.Equals(objeto2.BankA_Mode)) return false;
                    if (!this.BankB_Enabled.Equals(objeto2.BankB_Enabled)) return false;
                    if (!this.BankB_Mode.Equals(objeto2.BankB_Mode)) return false;
                    if (!this.AngleMode.Equals(objeto2.AngleMode)) return false;
                    if (!this.StartUpA.Equals(objeto2.StartUpA)) return false;
                    if (!this.StartUpB.Equals(objeto2.StartUpB)) return false;
                    if (!this.FirstPulseA.Equals(objeto2.FirstPulseA)) return false;
                    if (!this.FirstPulseB.Equals(objeto2.FirstPulseB)) return false;
                    if (!this.WheelCamSensorCondMode.Equals(objeto2.WheelCamSensorCondMode)) return false;
                    if (!this.InjCylTrim_HiMap_Enabled.Equals(objeto2.InjCylTrim_HiMap_Enabled)) return false;
                    if (!this.WheelType.Equals(objeto2.WheelType)) return false;
                    if (!this.HardCut_Enabled.Equals(objeto2.HardCut_Enabled)) return false;
                    if (!this.HardCutMode.Equals(objeto2.HardCutMode)) return false;
                    if (!this.CutOff_Enabled.Equals(objeto2.CutOff_Enabled)) return false;
                    if (!this.IgnitionMaxTiming_Enabled.Equals(objeto2.IgnitionMaxTiming_Enabled)) return false;
                    if (!this.IgnitionMinTiming_Enabled.Equals(objeto2.IgnitionMinTiming_Enabled)) return false;
                    if (!this.MSDCut_Enabled.Equals(objeto2.MSDCut_Enabled)) return false;
                    if (!this.MSDCutType.Equals(objeto2.MSDCutType)) return false;
                    if (!this.BankACylinderTrim_EN.Equals(objeto2.BankACylinderTrim_EN)) return false;
                    if (!this.BankBCylinderTrim_EN.Equals(objeto2.BankBCylinderTrim_EN)) return false;
                    if (!this.OutputPins_EN.Equals(objeto2.OutputPins_EN)) return false;
                    if (!this.DwellMode.Equals(objeto2.DwellMode)) return false;
                    if (!this.BankAInjCylinderTrim_MAP_EN.Equals(objeto2.BankAInjCylinderTrim_MAP_EN)) return false;
                    if (!this.BankBInjCylinderTrim_MAP_EN.Equals(objeto2.BankBInjCylinderTrim_MAP_EN)) return false;
                    if (!this.VeldeNixBus.Equals(objeto2.VeldeNixBus)) return false;
                    if (!this.VeldeNix_EN.Equals(objeto2.VeldeNix_EN)) return false;
                    if (!this.HardCut_ValueMode.Equals(objeto2.HardCut_ValueMode)) return false;
                    if (!this.CamSensor_SyncOnly.Equals(objeto2.CamSensor_SyncOnly)) return false;
                    if (!this.CamSensor_DecoderMode.Equals(objeto2.CamSensor_DecoderMode)) return false;

                    return true;
                }
                
            }
        }

        /// <summary>
        /// The hash comes from the base object, not from the 44 property values.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// True only when all four conditions hold at once: ignition enabled, no distributor,
        /// WastedSpark Normal and Coil Single. A new instance returns false because WastedSpark
        /// defaults to Perdida. Setting WastedSpark to Normal alone makes it true, while turning
        /// Ignition_Enabled off or setting Distributor to true makes it false again.
        /// </summary>
        public bool IsIgnSequential()
        {
            if(Ignition_Enabled && Distributor == false && WastedSpark == WastedSparkEnum.Normal && Coil == CoilEnum.Single)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Applies only to piston engines. With EngineType Rotativo the bank modes are never
        /// examined and the result is false.
        /// </summary>
        public bool IsInjSequential()
        {
            if(EngineType== EngineTypeEnum.Pistao)
            {
                // Bank A counts by its mode alone, while Bank B needs both its mode and its enable
                // flag. BankA_Mode Sequencial with BankA_Enabled false still gives true.
                // BankB_Mode Sequencial with BankB_Enabled false gives false unless Bank A is
                // Sequencial.
                if (BankA_Mode == BankModeEnum.Sequencial || (BankB_Mode == BankModeEnum.Sequencial && BankB_Enabled == true))
                {
                    return true;
                }
            }

            // Reached for a non-piston engine, or for a piston engine where neither bank
            // qualifies, as with the default SemiSequencial on both banks.
            return false;
        }
        #endregion Métodos
    }
}
