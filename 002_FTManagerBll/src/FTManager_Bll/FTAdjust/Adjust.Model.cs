using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.FTAdjust.Ignition;
using FTManager_Bll.FTAdjust.Injection;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Sensors;

namespace FTManager_Bll.FTAdjust
{
    /// <summary>
    /// The sections of one adjust (tune) and the product it was made for. The converters fill
    /// the sections in place, so a new Adjust has every section created.
    /// </summary>
    public partial class Adjust
    {
        #region Product

        /// <summary>
        /// Product variations (ProductVar). 100 is NHRA, as the bootloader names it; the NHRA
        /// sub-variants follow it.
        /// </summary>
        public enum ProductVarEnum : ushort
        {
            PRODUCT_SAE_NHRA = 100,
            PRODUCT_SAE_NHRA_CENTENARIO = 101,
            PRODUCT_SAE_NHRA_MOTORCYCLE = 102,
            PRODUCT_SAE_NHRA_MM_PROSTOCK = 103,
            PRODUCT_SAE_PDRA_MM_PROSTOCK = 104,
            PRODUCT_SAE_NHRA_JR_DRAGSTER = 105
        }

        /// <summary>Compatibility version of the data (the ECU version it was read with).</summary>
        public int Versao_COMPAT { get; set; }

        /// <summary>ECU product: the class value (450, 500, 550, 600) plus SubProductID.</summary>
        public ushort ProductID { get; set; }

        /// <summary>Product variation (see ProductVarEnum); 0 for the plain product.</summary>
        public ushort ProductVar { get; set; }

        /// <summary>
        /// The ECU class ProductID belongs to: the class value at or below it in steps of 50
        /// (501 is FT5_CLASS). A ProductID of no known class gives UNKNOWN.
        /// </summary>
        public EcuClassEnum FT_CLASS
        {
            get
            {
                int classValue = ProductID / 50 * 50;
                if (Enum.IsDefined(typeof(EcuClassEnum), classValue))
                    return (EcuClassEnum)classValue;
                return EcuClassEnum.UNKNOWN;
            }
        }

        /// <summary>How far ProductID is above its class value (1 for 501); 0 when the class is unknown.</summary>
        public int SubProductID
        {
            get
            {
                if (FT_CLASS == EcuClassEnum.UNKNOWN) return 0;
                return ProductID - (int)FT_CLASS;
            }
        }

        #endregion Product

        #region Sections

        public Config Config { get; set; }

        public InjectionTables InjTables { get; set; }

        public IgnitionTables IgnTables { get; set; }

        public FunctionTables FuncTables { get; set; }

        public InOutSensors IOSensors { get; set; }

        public CanSettings CanConfig { get; set; }

        public SensorsSettings SensorsConfig { get; set; }

        public DataloggerSettings Datalogger { get; set; }

        public LedsSettings LedsConfig { get; set; }

        public SecurityConfig SecurityConfig { get; set; }

        #endregion Sections

        #region Constructor

        public Adjust()
        {
            Config = new Config();
            InjTables = new InjectionTables();
            IgnTables = new IgnitionTables();
            FuncTables = new FunctionTables();
            IOSensors = new InOutSensors();
            Interface = new InterfaceSettings();
            CanConfig = new CanSettings();
            SensorsConfig = new SensorsSettings();
            Datalogger = new DataloggerSettings();
            LedsConfig = new LedsSettings();
            SecurityConfig = new SecurityConfig();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// A separate copy: every section is cloned, so edits to the copy never reach this adjust.
        /// </summary>
        public Adjust Clone()
        {
            Adjust copia = new Adjust();
            copia.Versao_COMPAT = this.Versao_COMPAT;
            copia.ProductID = this.ProductID;
            copia.ProductVar = this.ProductVar;
            copia.Config = this.Config?.Clone() as Config;
            copia.InjTables = this.InjTables?.Clone() as InjectionTables;
            copia.IgnTables = this.IgnTables?.Clone() as IgnitionTables;
            copia.FuncTables = this.FuncTables?.Clone() as FunctionTables;
            copia.IOSensors = this.IOSensors?.Clone() as InOutSensors;
            copia.Interface = this.Interface?.Clone() as InterfaceSettings;
            copia.CanConfig = this.CanConfig?.Clone() as CanSettings;
            copia.SensorsConfig = this.SensorsConfig?.Clone() as SensorsSettings;
            copia.Datalogger = this.Datalogger?.Clone() as DataloggerSettings;
            copia.LedsConfig = this.LedsConfig?.Clone() as LedsSettings;
            copia.SecurityConfig = this.SecurityConfig?.Clone() as SecurityConfig;
            return copia;
        }

        /// <summary>
        /// A datalogger channel set up from the measure's row of MeasureTypeTableConfig: enable,
        /// visibility, group, order, smoothing, decimals and scale. A measure with no row keeps
        /// the channel defaults.
        /// </summary>
        public FTManagerChannelConfig CreateDataloggerFTManagerChannelConfig(InSensor.MeasureTypeEnum measure)
        {
            FTManagerChannelConfig channel = new FTManagerChannelConfig(measure);
            MeasureTypeConfig config = MeasureTypeTableConfig.GetConfig(measure);
            if (config != null)
            {
                channel.Enable = config.Enabled;
                channel.Visible = config.Visible;
                channel.Group = config.Group;
                channel.Order = config.Order;
                channel.Smooth = config.Smooth;
                channel.DecimalPlaces = config.Decimals;
                channel.FixScale = config.FixedSacle;
                channel.MinValue = config.Minimum;
                channel.MaxValue = config.Maximum;
            }
            return channel;
        }

        #endregion Methods

        #region Save and load (datalogger files carry their adjust)

        /// <summary>
        /// The adjust in binary form (BinaryFormatter). A failure leaves erro set and gives an
        /// empty array, so the caller can fall back to SaveToText.
        /// </summary>
        public static byte[] SaveToStream(Adjust adjust, out Exception erro)
        {
            erro = null;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(ms, adjust);
                    return ms.ToArray();
                }
            }
            catch (Exception e)
            {
                erro = e;
                return new byte[0];
            }
        }

        /// <summary>Reads back what SaveToStream wrote; null (with erro set) when it cannot.</summary>
        public static Adjust LoadFromStream(byte[] buffer, out Exception erro)
        {
            erro = null;
            try
            {
                using (MemoryStream ms = new MemoryStream(buffer))
                    return (Adjust)new BinaryFormatter().Deserialize(ms);
            }
            catch (Exception e)
            {
                erro = e;
                return null;
            }
        }

        /// <summary>The adjust as XML text; null (with erro set) when it cannot be written.</summary>
        public static string SaveToText(Adjust adjust, out Exception erro)
        {
            erro = null;
            try
            {
                using (StringWriter sw = new StringWriter())
                {
                    new XmlSerializer(typeof(Adjust)).Serialize(sw, adjust);
                    return sw.ToString();
                }
            }
            catch (Exception e)
            {
                erro = e;
                return null;
            }
        }

        /// <summary>Reads back what SaveToText wrote; null (with erro set) when it cannot.</summary>
        public static Adjust LoadFromText(string text, out Exception erro)
        {
            erro = null;
            try
            {
                using (StringReader sr = new StringReader(text))
                    return (Adjust)new XmlSerializer(typeof(Adjust)).Deserialize(sr);
            }
            catch (Exception e)
            {
                erro = e;
                return null;
            }
        }

        /// <summary>
        /// GAP: meant to rename enum values edited between versions in an XML log text before it
        /// is read; the list of renamed values is in no file of the tree, so the text is returned
        /// as it is.
        /// </summary>
        public static string CorrigeEditedEnums(string txt)
        {
            return txt;
        }

        /// <summary>
        /// GAP: meant to restore security flags edited between versions from the XML log text; the
        /// rule is in no file of the tree, so the adjust is returned as it is.
        /// </summary>
        public static Adjust CorrigeEditedSecurityFlags(Adjust adjust, string txt)
        {
            return adjust;
        }

        #endregion Save and load

        #region Injection angle masks

        /// <summary>
        /// Firing angle of each output, per row: row n - 1 is an even-fire piston engine of n
        /// cylinders (output i at i * 720 / n), row 12 is read in the ignition angle mode and
        /// holds the 12-cylinder spacing. FillInjAngleTable wraps the angles it reads.
        /// </summary>
        private static readonly double[][] _sparkAngleMask = BuildAngleMask(13, 720.0, 1);

        /// <summary>
        /// Rotary engines: row n - 2 is an engine of n rotors, rotor i at i * 360 / n.
        /// </summary>
        private static readonly double[][] _rotaryAngleMask = BuildAngleMask(11, 360.0, 2);

        private static double[][] BuildAngleMask(int rows, double cycle, int firstCount)
        {
            double[][] mask = new double[rows][];
            for (int r = 0; r < rows; r++)
            {
                int count = Math.Min(r + firstCount, 12);
                mask[r] = new double[12];
                for (int i = 0; i < 12; i++)
                    mask[r][i] = i * cycle / count;
            }
            return mask;
        }

        /// <summary>
        /// True when the cam reference comes from the ECU's automatic cam detection.
        /// </summary>
        private bool IsCamSensorAutoGambi()
        {
            return Config.EngineFlags.CamSensor == EngineFlagsType.CamSensorEnum.Automatico
                || Config.EngineFlags.CamSensor == EngineFlagsType.CamSensorEnum.Automatico_Indutivo
                || Config.EngineFlags.CamSensor == EngineFlagsType.CamSensorEnum.Automatico_Indutivo_Diferencial;
        }

        #endregion Injection angle masks

        #region Fix functions (FixAllFunctions)

        /// <summary>
        /// A bank never drives more outputs than the engine has cylinders, nor fewer than one.
        /// </summary>
        private void FixBankOutputNum()
        {
            if (Config.NoCilindros < 1) return;
            if (Config.BankAOutNum > Config.NoCilindros) Config.BankAOutNum = Config.NoCilindros;
            if (Config.BankBOutNum > Config.NoCilindros) Config.BankBOutNum = Config.NoCilindros;
            if (Config.BankAOutNum < 1) Config.BankAOutNum = 1;
            if (Config.BankBOutNum < 1) Config.BankBOutNum = 1;
        }

        /// <summary>
        /// The per-cylinder trim tables get one column per cylinder (1..NoCilindros). Rows and the
        /// values of the cylinders kept stay; a new cylinder column starts at 0.
        /// </summary>
        private void FixCylinderTrimTables()
        {
            List<double> cylinders = GetListWithLimiter(DefaultValues.CILINDROS_12, Config.NoCilindros);
            FixColumns(InjTables.Inj_CylinderTrim_Rpm_Table, cylinders);
            FixColumns(InjTables.Inj_CylinderTrim_Map_Table, cylinders);
            FixColumns(InjTables.Inj_CylinderTrim_Time_Table, cylinders);
            FixColumns(InjTables.Inj_CylinderTrim_LoMap_Table, cylinders);
            FixColumns(IgnTables.Ign_CylinderTrim_Table, cylinders);
            FixColumns(IgnTables.Ign_CylinderTrim_Time_Table, cylinders);
        }

        private static void FixColumns(EcuTable table, List<double> columns)
        {
            if (table == null || table.Colunas == null || table.Linhas == null) return;
            if (table.Colunas.SequenceEqual(columns)) return;
            SerializableDictionary<double, SerializableDictionary<double, double>> values = new SerializableDictionary<double, SerializableDictionary<double, double>>();
            foreach (double linha in table.Linhas)
            {
                SerializableDictionary<double, double> row = new SerializableDictionary<double, double>();
                foreach (double coluna in columns)
                {
                    double val = 0;
                    if (table.Tabela != null && table.Tabela.ContainsKey(linha)) table.Tabela[linha].TryGetValue(coluna, out val);
                    row.Add(coluna, val);
                }
                values.Add(linha, row);
            }
            table.Colunas = new List<double>(columns);
            table.Tabela = values;
        }

        // GAP: FixIdleConfigOutput, FixGearConfigInput, FixProNitroTables, FixProNitroOutputs,
        // FixOutputConfigs and FixDataloggerAndDash are called by FixAllFunctions but their
        // bodies are in no file of the tree; what each repairs is not known.
        private void FixIdleConfigOutput() { }
        private void FixGearConfigInput() { }
        private void FixProNitroTables() { }
        private void FixProNitroOutputs() { }
        private void FixOutputConfigs() { }
        private void FixDataloggerAndDash() { }

        #endregion Fix functions (FixAllFunctions)
    }
}
