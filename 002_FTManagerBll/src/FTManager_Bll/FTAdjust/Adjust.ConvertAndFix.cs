/*
 * Converts a tuning file from one ECU class to another and repairs or rebuilds loaded data.
 * ConvertEcuClass compares the current FT_CLASS with the target class and runs each matching
 * branch: input/output resets, LED bar RPM tables, dash component limits, and wheel/cam signal
 * conditioning. It writes ProductID only after all of those checks. The static helpers rescale
 * lambda sensor tables, convert dash values into clamped 16-bit raw units, and build the MAP and
 * RPM voltage dwell tables from the existing dwell table. FixEmptyTables creates any missing
 * section before asking each section to repair itself, so it must run before code that
 * dereferences those sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.FTAdjust.Ignition;
using FTManager_Bll.FTAdjust.Injection;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.Sensors;
using FTManager_Bll.FTAdjust.Password;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.FTAdjust
{
    public partial class Adjust
    {
        /// <summary>
        /// The branches are independent ifs, so more than one can run in one call, and none of them
        /// runs when the target class equals the current one. In that case only ProductID is
        /// recomputed.
        /// </summary>
        public void ConvertEcuClass(EcuClassEnum ecuClass)
        {
            // DE 'FT5'
            if (FT_CLASS == EcuClassEnum.FT5_CLASS && ecuClass != EcuClassEnum.FT5_CLASS)
            {
                // Only files with Versao_COMPAT below 134 reset the upper inputs (index 11 onward)
                // and outputs (index 20 onward), up to the counts in InOutSensors.
                if (Versao_COMPAT < 134)
                {
                    // Each input gets analog mode, no measure type and the Custom sensor type
                    // before SetDefaultConfig is called on it.
                    for (int i = 11; i < InOutSensors.SENSOR_IN_COUNT; i++)
                    {
                        IOSensors.GetInSensorByIndex(i).ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                        IOSensors.GetInSensorByIndex(i).MeasureType = InSensor.MeasureTypeEnum.Nenhum;
                        IOSensors.GetInSensorByIndex(i).SensorType = InSensor.SensorTypeEnum.Custom;
                        IOSensors.GetInSensorByIndex(i).SetDefaultConfig();
                    }
                    // Each of these outputs loses its function and drops back to plain GPIO with a
                    // PWM time base of zero.
                    for (int i = 20; i < InOutSensors.SENSOR_OUT_COUNT; i++)
                    {
                        IOSensors.GetOutSensorByIndex(i).OutputFunction = OutSensor.OutputFunctionEnum.Nenhum;
                        IOSensors.GetOutSensorByIndex(i).OutputMode = OutSensor.OutputModeEnum.GPIO_Normal;
                        IOSensors.GetOutSensorByIndex(i).PWMTimeBase = 0;
                    }
                }
                // Inputs 12 and 13 get fresh defaults only while they still measure MAP and
                // battery voltage. Any other assignment is left alone.
                if (IOSensors.Config_In_12.MeasureType == InSensor.MeasureTypeEnum.MAPIndex) IOSensors.Config_In_12.GenerateDefaultValues();
                if (IOSensors.Config_In_13.MeasureType == InSensor.MeasureTypeEnum.VBatIndex) IOSensors.Config_In_13.GenerateDefaultValues();
                // In per-gear mode each table row comes from that gear's own shift RPM. For
                // example, a gear shifting at 7000 gives 6700 for LEDs 1–4, 6800 for 5–7, 6900 for
                // 8–10 and 7000 for LED 11.
                if (Config.AuxOutFlags.ShiftAlertMode == FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha)
                {
                    // LEDS PADRAO POR MARCHA
                    double marcha1 = Config.ShiftAlertRpmGear[0];
                    // ShiftAlertRpmGear is read at indexes 0 to 5, so it must hold at least six
                    // entries whatever GearQtde is.
                    double marcha2 = Config.ShiftAlertRpmGear[1];
                    double marcha3 = Config.ShiftAlertRpmGear[2];
                    double marcha4 = Config.ShiftAlertRpmGear[3];
                    double marcha5 = Config.ShiftAlertRpmGear[4];
                    double marcha6 = Config.ShiftAlertRpmGear[5];
                    // The row keys 1 to 6 pass through GetListWithLimiter with GearQtde, while six
                    // data rows are always supplied.
                    FuncTables.LedBar_RPM_Table.GenerateValues
                        (GetListWithLimiter(new List<double>() { 1, 2, 3, 4, 5, 6 }, Config.GearQtde),
                        new List<double>() { 01, 02, 03, 04, 05, 06, 07, 08, 09, 10, 11 },
                        new double[][] {
                                new double[] { marcha1-300, marcha1-300, marcha1-300, marcha1-300, marcha1-200, marcha1-200, marcha1-200, marcha1-100, marcha1-100, marcha1-100, marcha1 },
                                new double[] { marcha2-300, marcha2-300, marcha2-300, marcha2-300, marcha2-200, marcha2-200, marcha2-200, marcha2-100, marcha2-100, marcha2-100, marcha2 },
                                new double[] { marcha3-300, marcha3-300, marcha3-300, marcha3-300, marcha3-200, marcha3-200, marcha3-200, marcha3-100, marcha3-100, marcha3-100, marcha3 },
                                new double[] { marcha4-300, marcha4-300, marcha4-300, marcha4-300, marcha4-200, marcha4-200, marcha4-200, marcha4-100, marcha4-100, marcha4-100, marcha4 },
                                new double[] { marcha5-300, marcha5-300, marcha5-300, marcha5-300, marcha5-200, marcha5-200, marcha5-200, marcha5-100, marcha5-100, marcha5-100, marcha5 },
                                new double[] { marcha6-300, marcha6-300, marcha6-300, marcha6-300, marcha6-200, marcha6-200, marcha6-200, marcha6-100, marcha6-100, marcha6-100, marcha6 }
                        });
                    // The NEW table is copied from the freshly built table so that both LED bar
                    // tables hold the same values.
                    FuncTables.LedBar_RPM_NEW_Table.CopyFrom(FuncTables.LedBar_RPM_Table);
                    LedsConfig.LedsFlags.LedBarRPM_Mode = FTManager_Bll.FTAdjust.Leds.LedsFlagsType.LedBarRpmModeEnum.PorMarcha;
                }
                else
                {
                    // With a single shift RPM all six rows are identical. For example, 6500 gives
                    // 6200, 6300 and 6400 steps ending at 6500 on LED 11.
                    double shiftRpm = Config.ShiftAlertRPM;
                    FuncTables.LedBar_RPM_Table.GenerateValues
                        (GetListWithLimiter(new List<double>() { 1, 2, 3, 4, 5, 6 }, Config.GearQtde),
                        new List<double>() { 01, 02, 03, 04, 05, 06, 07, 08, 09, 10, 11 },
                        new double[][] {
                                new double[] { shiftRpm-300, shiftRpm-300, shiftRpm-300, shiftRpm-300, shiftRpm-200, shiftRpm-200, shiftRpm-200, shiftRpm-100, shiftRpm-100, shiftRpm-100, shiftRpm },
                                new double[] { shiftRpm-300, shiftRpm-300, shiftRpm-300, shiftRpm-300, shiftRpm-200, shiftRpm-200, shiftRpm-200, shiftRpm-100, shiftRpm-100, shiftRpm-100, shiftRpm },
                                new double[] { shiftRpm-300, shiftRpm-300, shiftRpm-300, shiftRpm-300, shiftRpm-200, shiftRpm-200, shiftRpm-200, shiftRpm-100, shiftRpm-100, shiftRpm-100, shiftRpm },
                                new double[] { shiftRpm-300, shiftRpm-300, shiftRpm-300, shiftRpm-300, shiftRpm-200, shiftRpm-200, shiftRpm-200, shiftRpm-100, shiftRpm-100, shiftRpm-100, shiftRpm },
                                new double[] { shiftRpm-300, shiftRpm-300, shiftRpm-300, shiftRpm-300, shiftRpm-200, shiftRpm-200, shiftRpm-200, shiftRpm-100, shiftRpm-100, shiftRpm-100, shiftRpm },
                                new double[] { shiftRpm-300, shiftRpm-300, shiftRpm-300, shiftRpm-300, shiftRpm-200, shiftRpm-200, shiftRpm-200, shiftRpm-100, shiftRpm-100, shiftRpm-100, shiftRpm }
                        });
                    FuncTables.LedBar_RPM_NEW_Table.CopyFrom(FuncTables.LedBar_RPM_Table);
                    // The LED bar mode is set to Unico to match the identical rows just generated.
                    LedsConfig.LedsFlags.LedBarRPM_Mode = FTManager_Bll.FTAdjust.Leds.LedsFlagsType.LedBarRpmModeEnum.Unico;
                }
            }

            // PARA 'FT5'
            if (FT_CLASS != EcuClassEnum.FT5_CLASS && ecuClass == EcuClassEnum.FT5_CLASS)
            {
                // ADJUST DASH
                List<InterfaceDashItem.ComponentTypeEnum> allowedList = new List<InterfaceDashItem.ComponentTypeEnum> {
                    InterfaceDashItem.ComponentTypeEnum.COMPONENT_NONE,
                    InterfaceDashItem.ComponentTypeEnum.COMPONENT_1x1,
                    InterfaceDashItem.ComponentTypeEnum.COMPONENT_2x1_VERTBAR,
                    InterfaceDashItem.ComponentTypeEnum.COMPONENT_1x2_HORZBAR,
                    InterfaceDashItem.ComponentTypeEnum.COMPONENT_2x2,
                    InterfaceDashItem.ComponentTypeEnum.COMPONENT_2x1_BUTTON,
                    InterfaceDashItem.ComponentTypeEnum.COMPONENT_END
                };
                // Dash items whose component type is not in the allowed list become
                // COMPONENT_NONE. Allowed items keep their type.
                foreach (var item in Interface.DashItems)
                {
                    if (!allowedList.Contains(item.ComponentType))
                        item.ComponentType = InterfaceDashItem.ComponentTypeEnum.COMPONENT_NONE;
                }
                // The gear controller is switched off whenever a file is converted to FT5.
                Config.AuxOutFlags2.GearController_EN = false;
            }
            //PARA 'FT45'
            if (FT_CLASS != EcuClassEnum.FT45_CLASS && ecuClass == EcuClassEnum.FT45_CLASS)
            {
                // Converting to FT45 also disables the gear controller.
                Config.AuxOutFlags2.GearController_EN = false; //Erro post-742
            }

            //DE 'FT4'
            if ((FT_CLASS != EcuClassEnum.FT45_CLASS && FT_CLASS != EcuClassEnum.FT55_CLASS) && (ecuClass == EcuClassEnum.FT45_CLASS || ecuClass == EcuClassEnum.FT55_CLASS))
            {
                // The wheel and cam bias and peak values are overwritten only when the mode is not
                // already B. A file already in mode B keeps its own values.
                if (Config.EngineFlags.WheelCamSensorCondMode != EngineFlagsType.WheelCamSensorCondModeEnum.B)
                {
                    Config.EngineFlags.WheelCamSensorCondMode = EngineFlagsType.WheelCamSensorCondModeEnum.B;
                    Config.WheelBias = 127;
                    Config.WheelPeak = 102;
                    Config.WheelPeakLo = 8;
                    Config.CamBias = 127;
                    Config.CamPeak = 102;
                    Config.CamPeakLo = 8;
                }
            }

            // ProductID is the numeric value of the target class plus the current SubProductID.
            // Convert.ToUInt16 throws OverflowException if that sum falls outside 0–65535.
            int d = this.SubProductID;
            this.ProductID = Convert.ToUInt16((int)ecuClass + d);
        }

        /// <summary>
        /// Sensors of any type not listed return unchanged. For the listed oxygen and wideband
        /// types, every linearisation value is multiplied by 10, so 0.85 becomes 8.5. A second call
        /// on the same sensor would scale by 100 in total.
        /// </summary>
        private static void FixSondaSensorNewDivider(InSensor sensor)
        {
            if (sensor.SensorType != InSensor.SensorTypeEnum.AlcoholO2 &&
            sensor.SensorType != InSensor.SensorTypeEnum.AlcoholO2_Bosch &&
            sensor.SensorType != InSensor.SensorTypeEnum.SondaWide_035_120 &&
            sensor.SensorType != InSensor.SensorTypeEnum.SondaWide_110 &&
            sensor.SensorType != InSensor.SensorTypeEnum.SondaWide_130 &&
            sensor.SensorType != InSensor.SensorTypeEnum.SondaWide_400 &&
            sensor.SensorType != InSensor.SensorTypeEnum.SondaWide_999)
                return;
            foreach (var item in sensor.LineaTable.Tabela)
            {
                item.Value *= 10;
            }
            // Minimum and Maximum are recomputed from the scaled values. An empty table leaves
            // them as they were and avoids Min/Max throwing on an empty sequence.
            if (sensor.LineaTable.Tabela.Count > 0)
            {
                sensor.Minimum = sensor.LineaTable.Tabela.Select(x => x.Value).Min();
                sensor.Maximum = sensor.LineaTable.Tabela.Select(x => x.Value).Max();
            }
        }

        /// <summary>
        /// Dividing by the unit step turns an engineering value into a raw count. MAP 1.0 becomes
        /// 1000, a temperature of 85.3 becomes about 853, and battery 13.8 becomes about 1380. The
        /// result is not rounded, so floating-point division can leave a fraction.
        /// </summary>
        private static double InterfaceDashItem_ConvertValues(InterfaceDashItem.DashItemsEnum item, double value)
        {
            double output;
            switch (item)
            {
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_MAP:
                    output = value / 0.001;
                    break;
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_ENGINETEMP:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_AIRTEMP:
                    output = value / 0.1;
                    break;
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_VBAT:
                    output = value / 0.01;
                    break;
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_FUELPRESSURE:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_OILPRESSURE:
                    output = value / 0.001;
                    break;
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_TPS:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_DELTATPS:
                    output = value / 0.1;
                    break;
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_DWELL:
                    output = value / 0.001;
                    break;
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_IGNADVANCE:
                    output = value / 0.1;
                    break;
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_INJBANKA:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_INJBANKB:
                    output = value / 0.001;
                    break;
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_INJDUTYA:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_INJDUTYB:
                    output = value / 0.1;
                    break;
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAMBDA1:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAMBDA2:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_CIL1:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_CIL2:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_CIL3:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_CIL4:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_CIL5:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_CIL6:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_CIL7:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_CIL8:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_CIL9:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_CIL10:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_CIL11:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_CIL12:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_LEFT:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_RIGHT:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_EXAUST:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_MF:
                    output = value / 0.001;
                    break;
                case InterfaceDashItem.DashItemsEnum.DASH_ITEMS_END:
                case InterfaceDashItem.DashItemsEnum.DASH_ITEMS_NONE:
                // NONE, END and any unlisted item pass through unscaled, but they are still
                // clamped below.
                default:
                    output = value;
                    break;
            }
            // The output is clamped to the signed 16-bit range, so MAP 40.0 (40000) becomes 32767
            // and anything below -32768 becomes -32768.
            if (output > 0x7fff) output = 0x7fff;
            if (output < -0x8000) output = -0x8000;
            return output;
        }

        /// <summary>
        /// Switches dwell to the voltage/MAP mode and replaces both voltage dwell tables with new
        /// ones. Their rows come from MAP_8 and RPM_8 limited by MaxPress and MaxRPM, and their
        /// columns match Ign_Dwell_Table's voltage columns. The zero fill is then overwritten cell
        /// by cell.
        /// </summary>
        private static void ConvertNewDwell(Adjust ajuste)
        {
            ajuste.Config.EngineFlags.DwellMode = EngineFlagsType.DwellModeEnum.Tensao_MAP;            
            ajuste.IgnTables.Ign_Dwell_Map_Volt_Table = new EcuTable();
            ajuste.IgnTables.Ign_Dwell_Map_Volt_Table.GenerateDefaultValues(
                GetListWithLimiter(DefaultValues.MAP_8, ajuste.Config.MaxPress, true),
                ajuste.IgnTables.Ign_Dwell_Table.Colunas.ToList(),
                0d);
            ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table = new EcuTable();
            ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table.GenerateDefaultValues(
                GetListWithLimiter(DefaultValues.RPM_8, ajuste.Config.MaxRPM, true),
                ajuste.IgnTables.Ign_Dwell_Table.Colunas.ToList(),
                0d);
            // A distributor setup whose ignition output edge is anything other than MSD reduces
            // the copied dwell at low MAP and low RPM.
            bool slowEcm = false;
            if (ajuste.Config.EngineFlags.Distributor && ajuste.Config.EngineFlags.IgnOutputEdge != EngineFlagsType.IgnOutputEdgeEnum.MSD)
                slowEcm = true;
            // The keys are copied with ToList first, so the loops write into the table while
            // iterating a separate list rather than the table's own key collection.
            foreach (var map in ajuste.IgnTables.Ign_Dwell_Map_Volt_Table.Tabela.Keys.ToList())
            {
                foreach (var volt in ajuste.IgnTables.Ign_Dwell_Map_Volt_Table.Tabela[map].Keys.ToList())
                {
                    // Every cell copies the dwell from row key 1 of Ign_Dwell_Table at the same
                    // voltage, so that row must exist and contain every voltage column.
                    double newval = ajuste.IgnTables.Ign_Dwell_Table.Tabela[1][volt];
                    if(slowEcm)
                    {
                        // For reduced setups, a MAP below 0 halves the dwell, a MAP from 0 up to 2
                        // keeps 60% of it, and higher MAP keeps the full value.
                        if (map < 0)
                            newval *= 0.5;
                        else if (map < 2)
                            newval *= 0.6;
                    }
                    ajuste.IgnTables.Ign_Dwell_Map_Volt_Table.Tabela[map][volt] = newval;
                }
            }
            foreach (var rpm in ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table.Tabela.Keys.ToList())
            {
                foreach (var volt in ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table.Tabela[rpm].Keys.ToList())
                {
                    double newval = ajuste.IgnTables.Ign_Dwell_Table.Tabela[1][volt];
                    if (slowEcm)
                    {
                        // Below 2500 RPM the dwell is halved, from 2500 up to 5000 it is scaled by
                        // rpm/5000, and from 5000 up it is kept unchanged.
                        if (rpm < 2500)
                            newval *= 0.5;
                        else if (rpm < 5000)
                            newval *= (rpm / 5000);
                    }
                    ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table.Tabela[rpm][volt] = newval;
                }
            }
        }

        /// <summary>
        /// Applies only to files with Versao_COMPAT below 140 and non-null flags. Otherwise nothing
        /// changes.
        /// </summary>
        public void FixSecurityConfig(PasswordFlagsType passwordFlags, string passTuner)
        {
            if (Versao_COMPAT < 140
                && passwordFlags != null)
            {
                // The tuner password is copied, and the tuner is enabled if maintenance password
                // protection was on.
                this.SecurityConfig.Security_Tuner_Password = passTuner;
                if(passwordFlags.PasswordMaintenance_EN)
                    this.SecurityConfig.SecurityFlags.Tuner_Enabled = true;
                // Tuner items are regenerated whenever the tuner ends up enabled, including when
                // it was already enabled before this call.
                if(this.SecurityConfig.SecurityFlags.Tuner_Enabled)
                    this.SecurityConfig.Security_Tuner_Items.GenerateDefaultValues();
            }
        }

        /// <summary>
        /// Runs nine repair steps in a fixed order, with the datalogger and dash step last.
        /// </summary>
        public void FixAllFunctions()
        {
            FixBankOutputNum();
            FixCylinderTrimTables();
            FixIdleConfigOutput();
            FixGearNumberTables();
            FixGearConfigInput();
            FixProNitroTables();
            FixProNitroOutputs();
            FixOutputConfigs();
            FixDataloggerAndDash();
        }

        /// <summary>
        /// Resets eight sections to defaults. Interface, CanConfig and SensorsConfig are not reset
        /// here. Each section reached must be non-null, and FixEmptyTables guarantees that.
        /// </summary>
        public void GenerateDefaultValues()
        {
            Config.GenerateDefaultValues();
            InjTables.GenerateDefaultValues();
            IgnTables.GenerateDefaultValues();
            FuncTables.GenerateDefaultValues();
            IOSensors.GenerateDefaultValues();
            LedsConfig.GenerateDefaultValues();
            SecurityConfig.GenerateDefaultValues();
            Datalogger.GenerateDefaultValues(this);
        }

        public void FixEmptyTables()
        {
            // Correção de Ajustes com Tabelas vazias que dão erro na hora de abrir 
            // um novo ajuste de uma FT, tipo ao clicar em 'Engine', 'I/O Sensors', 
            // 'CAN', 'Security' ou 'Datalogger'
            if (this.Config == null) this.Config = new Config();
            // Every missing section is created before any FixEmptyTables call below, so the second
            // block never calls through a null reference.
            if (this.InjTables == null) this.InjTables = new InjectionTables();
            if (this.IgnTables == null) this.IgnTables = new IgnitionTables();
            if (this.FuncTables == null) this.FuncTables = new FunctionTables();
            if (this.IOSensors == null) this.IOSensors = new InOutSensors();
            if (this.Interface == null) this.Interface = new InterfaceSettings();
            if (this.CanConfig == null) this.CanConfig = new CanSettings();
            if (this.SensorsConfig == null) this.SensorsConfig = new SensorsSettings();
            if (this.Datalogger == null) this.Datalogger = new DataloggerSettings();
            if (this.LedsConfig == null) this.LedsConfig = new LedsSettings();
            if (this.SecurityConfig == null) this.SecurityConfig = new SecurityConfig();

            // Each section then repairs its own empty tables after all sections are known to
            // exist.
            this.Config.FixEmptyTables();
            this.InjTables.FixEmptyTables();
            this.IgnTables.FixEmptyTables();
            this.FuncTables.FixEmptyTables();
            this.IOSensors.FixEmptyTables();
            this.Interface.FixEmptyTables();
            this.CanConfig.FixEmptyTables();
            this.SensorsConfig.FixEmptyTables();
            this.Datalogger.FixEmptyTables();
            this.SecurityConfig.FixEmptyTables();
        }
    }
}
