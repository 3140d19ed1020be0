/*
 * Upgrades a configuration loaded from an ECU that was saved in an older format, so that it
 * matches what the current code expects. The single method ConvOnReadECU reads the stored
 * compatibility number Versao_COMPAT and runs every conversion block whose threshold is above it,
 * from the lowest threshold to the highest. A very old file therefore passes through all the
 * blocks in turn. Later blocks can overwrite or build on what earlier ones wrote. The blocks read
 * and write shared state on the Adjust instance (Config, FuncTables, IgnTables, InjTables,
 * IOSensors, Interface and Datalogger), so the order of the blocks and of the steps inside each
 * block matters.
 */
using System;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Tables.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Tables;
using System.Runtime.Serialization.Formatters.Binary;
using FTManager_Bll.FTAdjust.Interface;

namespace FTManager_Bll.FTAdjust
{
    public partial class Adjust
    {

        /// <summary>
        /// Works in place on this Adjust and returns nothing. Each "if (Versao_COMPAT &lt; N)"
        /// block runs only for data older than N. The blocks are not exclusive, so data at version
        /// 124 runs every block from the 125 block onward. Version 184 or newer skips them all. A
        /// new conversion belongs at the end with a higher threshold, so that it sees the output of
        /// all earlier conversions.
        /// </summary>
        public void ConvOnReadECU()
        {
            // Moves the per-gear return delays from row 1 of the combined stage-time table into
            // the ProNitroReturnDelay array. Nothing happens if that table is null or has no row
            // keyed 1.
            if (Versao_COMPAT < 125)
            {
                //009 read - convert old version
                if (FuncTables.Func_ProNitroStagesTime_Table != null)
                    if (FuncTables.Func_ProNitroStagesTime_Table.Tabela.ContainsKey(1))
                    {
                        // Array slot i is read from the column keyed by gear number i + 1. For
                        // example, slot 0 comes from column 1.0 and slot 2 from column 3.0.
                        for (int i = 0; i < Config.ProNitroReturnDelay.Length; i++)
                        {
                            double gear = i + 1;
                            double val = 0;
                            // A gear column missing from row 1 sets the slot to 0 instead of
                            // keeping its old value, so every slot is written.
                            if (FuncTables.Func_ProNitroStagesTime_Table.Tabela[1].TryGetValue(gear, out val))
                                Config.ProNitroReturnDelay[i] = val;
                            else
                                Config.ProNitroReturnDelay[i] = 0;
                        }
                    }
            }//if (Versao_COMPAT < 125)

            // Rebuilds the per-cylinder trim map from scratch. Its axes come from MAP_16 with
            // Config.MaxPress passed to GetListWithLimiter, and from CILINDROS_12 with
            // Config.NoCilindros passed to it, together with the value 0. Any previous contents of
            // this table are replaced.
            if (Versao_COMPAT < 126)
            {
                //009 read - convert old version
                InjTables.Inj_CylinderTrim_Map_Table.GenerateDefaultValues(GetListWithLimiter(DefaultValues.MAP_16, Config.MaxPress), GetListWithLimiter(DefaultValues.CILINDROS_12, Config.NoCilindros), 0);
            }//if (Versao_COMPAT < 126)

            // Derives CamSyncPosition from TeethOneAlignment, adding an offset that applies only
            // to the Sem_Dente_Faltando wheel type.
            if (Versao_COMPAT < 128)
            {
                //009 read - convert old version
                double fixZero = 0;
                if (Config.EngineFlags.WheelType == Configuration.Engine.EngineFlagsType.WheelTypeEnum.Sem_Dente_Faltando)
                {
                    // The offset starts at 180 and is divided by the tooth count when that count
                    // is positive. For example, 36 teeth give 180 / 36 = 5, and CamSyncPosition =
                    // TeethOneAlignment + 5. With zero teeth the division is skipped, so the full
                    // 180 is added.
                    fixZero = 180;
                    if (Config.WheelTeeth > 0)
                    {
                        fixZero = fixZero / Config.WheelTeeth;
                    }
                }
                // For any other wheel type fixZero stays 0, so CamSyncPosition simply copies
                // TeethOneAlignment.
                Config.CamSyncPosition = Config.TeethOneAlignment + fixZero;
            }

            // Picks the RPM settings edition mode and remaps the two lambda inputs and their
            // dashboard items to the bank-based O2 measure types.
            if (Versao_COMPAT < 129)
            {
                //009 read - convert old version
                bool continueSettingsMode = false;
                // The wheel sensor needs the advanced mode only when it is one of the two Indutivo
                // types and either its conditioning mode is not B, or its bias, peak and low peak
                // differ from exactly 127, 102 and 8.
                Configuration.Engine.EngineFlagsType.WheelSensorHallEnum WheelSensor = Config.EngineFlags.WheelSensor;
                if (WheelSensor == Configuration.Engine.EngineFlagsType.WheelSensorHallEnum.IndutivoRefExterna ||
                    WheelSensor == Configuration.Engine.EngineFlagsType.WheelSensorHallEnum.IndutivoRefInterna)
                {
                    if (Config.EngineFlags.WheelCamSensorCondMode != Configuration.Engine.EngineFlagsType.WheelCamSensorCondModeEnum.B)
                    {
                        continueSettingsMode = true;
                    }
                    else
                    {
                        if (Config.WheelBias != 127 || Config.WheelPeak != 102 || Config.WheelPeakLo != 8)
                            continueSettingsMode = true;
                    }
                }

                bool continueSettingsModeCAM = false;
                // The same test is applied to the cam sensor using CamBias, CamPeak and CamPeakLo,
                // for the Indutivo and Automatico_Indutivo types.
                Configuration.Engine.EngineFlagsType.CamSensorEnum CamSensor = Config.EngineFlags.CamSensor;
                if (CamSensor == Configuration.Engine.EngineFlagsType.CamSensorEnum.Indutivo || CamSensor == Configuration.Engine.EngineFlagsType.CamSensorEnum.Automatico_Indutivo)
                {
                    if (Config.EngineFlags.WheelCamSensorCondMode != Configuration.Engine.EngineFlagsType.WheelCamSensorCondModeEnum.B)
                    {
                        continueSettingsModeCAM = true;
                    }
                    else
                    {
                        if (Config.CamBias != 127 || Config.CamPeak != 102 || Config.CamPeakLo != 8)
                            continueSettingsModeCAM = true;
                    }
                }


                // Either sensor needing the advanced settings is enough to choose Avancado. Both
                // flags are already computed, so the non-short-circuit | has no side effect here.
                // The 139 block later sets Avancado unconditionally for data older than 139.
                if (continueSettingsMode | continueSettingsModeCAM)
                    Config.EditionModeFlags.RpmSettingsMode = Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado;
                else
                    Config.EditionModeFlags.RpmSettingsMode = Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

                // When both Lambda1 and Lambda2 inputs exist, they become the right and left bank
                // O2 inputs and only the right bank flag is set. Otherwise each one that exists
                // becomes an exhaust O2 input and only the exhaust flag is set.
                if (IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.Lambda1Index) != null && IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.Lambda2Index) != null)
                {
                    IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.Lambda1Index).MeasureType = InSensor.MeasureTypeEnum.Right_Bank_O2Index;
                    IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.Lambda2Index).MeasureType = InSensor.MeasureTypeEnum.Left_Bank_O2Index;

                    Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = true;
                    Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = false;
                    Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = false;
                }
                else
                {
                    // With only one of the two inputs present, that input alone is switched to
                    // Exhaust_O2Index. A missing input is skipped by its null check.
                    if (IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.Lambda1Index) != null)
                        IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.Lambda1Index).MeasureType = InSensor.MeasureTypeEnum.Exhaust_O2Index;

                    if (IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.Lambda2Index) != null)
                        IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.Lambda2Index).MeasureType = InSensor.MeasureTypeEnum.Exhaust_O2Index;

                    Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = false;
                    Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = false;
                    Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = true;
                }

                // Both counts are taken before the loop renames items. This keeps the branch
                // inside the loop fixed for the whole pass, even after the LAMBDA items have been
                // replaced.
                int lambda1Count = Interface.DashItems.Where(x => x.DashItem == InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAMBDA1).Count();
                int lambda2Count = Interface.DashItems.Where(x => x.DashItem == InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAMBDA2).Count();
                for (int i = 0; i < Interface.DashItems.Length; i++)
                {
                    if (lambda1Count > 0 && lambda2Count > 0)
                    {
                        // After an item is changed from LAMBDA1, the LAMBDA2 test on the same item
                        // can no longer match, so each item is converted at most once per pass.
                        if (Interface.DashItems[i].DashItem == InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAMBDA1)
                            Interface.DashItems[i].DashItem = InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_LEFT;

                        if (Interface.DashItems[i].DashItem == InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAMBDA2)
                            Interface.DashItems[i].DashItem = InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_RIGHT;
                    }
                    else
                    {
                        // When only one lambda item kind is on the dashboard, both LAMBDA1 and
                        // LAMBDA2 items become the single exhaust O2 item.
                        if (Interface.DashItems[i].DashItem == InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAMBDA1)
                            Interface.DashItems[i].DashItem = InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_EXAUST;

                        if (Interface.DashItems[i].DashItem == InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAMBDA2)
                            Interface.DashItems[i].DashItem = InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_EXAUST;
                    }
                }


            }//if (Versao_COMPAT < 129)


            // Dwell conversion is delegated to ConvertNewDwell, which receives this whole Adjust.
            if (Versao_COMPAT < 131)
            {
                //009 read - convert old version
                ConvertNewDwell(this);
            }//if (Versao_COMPAT < 131)


            // Copies the inverted-input state of the TwoStep and Burnout button inputs, as
            // reported by IOSensors, into the new invert flags.
            if (Versao_COMPAT < 134)
            {
                //009 read - convert old version
                Config.AuxOutFlags2.TwoStep_Button_InvertInput = IOSensors.IsInputButtonInvertedInput(InSensor.MeasureTypeEnum.TwoStepIndex);
                Config.AuxOutFlags3.Burnout_InvertInput = IOSensors.IsInputButtonInvertedInput(InSensor.MeasureTypeEnum.Burnout_SwitchIndex);
            }//if (Versao_COMPAT < 134)

            // Any cut ignition value above 50 is reset to 0. For example, 60 becomes 0, while 50
            // and below are kept.
            if (Versao_COMPAT < 138)
            {
                //009 read - convert old version
                for (int i = 0; i < Config.GearCtrl_Cut_Ign.Length; i++)
                {
                    if (Config.GearCtrl_Cut_Ign[i] > 50)
                        Config.GearCtrl_Cut_Ign[i] = 0;
                }
            }//if (Versao_COMPAT < 138)

            // Turns off the digital filter on button inputs, enables the first configured nitro
            // stages, and splits the combined wastegate target tables into one table per gear.
            if (Versao_COMPAT < 139)
            {
                //009 read - convert old version
                List<InSensor.SensorTypeEnum> digitalSensor = new List<InSensor.SensorTypeEnum>()
                {
                    InSensor.SensorTypeEnum.Button_ActiveHi_Index,
                    InSensor.SensorTypeEnum.Button_ActiveHi_PU_Index,
                    InSensor.SensorTypeEnum.Button_ActiveLo_Index,
                    InSensor.SensorTypeEnum.Button_ActiveLo_PU_Index
                };

                // Only inputs whose sensor type is one of the four Button types listed above are
                // changed. All other inputs keep their filter setting.
                for (int i = 0; i < InOutSensors.SENSOR_IN_COUNT; i++)
                    if (digitalSensor.Contains(IOSensors.GetInSensorByIndex(i).SensorType))
                        IOSensors.GetInSensorByIndex(i).ChConfig.DigitalFilter_EN = false;


                Config.EditionModeFlags.RpmSettingsMode = Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado;


                // All stage enables are cleared first, then the first ProNitro_Stages of them are
                // set. For example, 3 stages enable slots 0 to 2 and leave the rest false. This
                // must run before ProNitro_Stages is overwritten below, because the loop reads the
                // old count.
                for (int i = 0; i < Config.ProNitro_Stages_EN.Length; i++)
                    Config.ProNitro_Stages_EN[i] = false;

                for (int i = 0; i < Config.ProNitro_Stages; i++)
                    Config.ProNitro_Stages_EN[i] = true;


                // After the enables are copied, the stage count is fixed at 6, so the enable array
                // now decides which stages are active.
                Config.ProNitro_Stages = 6;


                List<double> cols;
                // Each row of the combined time table, keyed by gears 1 to 6, becomes the single
                // DEFAULT_ROW of the matching per-gear table, with the same column axis. A gear
                // without a row leaves its per-gear table untouched.
                cols = FuncTables.Wstgt_Target_Gear_Time_Table.Colunas;
                if (FuncTables.Wstgt_Target_Gear_Time_Table.Tabela.Keys.Contains(1))
                {
                    FuncTables.Wstgt_Target_Gear_1_Time_Table.GenerateValues(DefaultValues.DEFAULT_ROW, cols,
                        new double[][]
                        {
                            FuncTables.Wstgt_Target_Gear_Time_Table.Tabela[1].Values.ToArray()
                        });
                }
                if (FuncTables.Wstgt_Target_Gear_Time_Table.Tabela.Keys.Contains(2))
                {
                    FuncTables.Wstgt_Target_Gear_2_Time_Table.GenerateValues(DefaultValues.DEFAULT_ROW, cols,
                        new double[][]
                        {
                            FuncTables.Wstgt_Target_Gear_Time_Table.Tabela[2].Values.ToArray()
                        });
                }
                if (FuncTables.Wstgt_Target_Gear_Time_Table.Tabela.Keys.Contains(3))
                {
                    FuncTables.Wstgt_Target_Gear_3_Time_Table.GenerateValues(DefaultValues.DEFAULT_ROW, cols,
                        new double[][]
                        {
                            FuncTables.Wstgt_Target_Gear_Time_Table.Tabela[3].Values.ToArray()
                        });
                }
                if (FuncTables.Wstgt_Target_Gear_Time_Table.Tabela.Keys.Contains(4))
                {
                    FuncTables.Wstgt_Target_Gear_4_Time_Table.GenerateValues(DefaultValues.DEFAULT_ROW, cols,
                        new double[][]
                        {
                            FuncTables.Wstgt_Target_Gear_Time_Table.Tabela[4].Values.ToArray()
                        });
                }
                if (FuncTables.Wstgt_Target_Gear_Time_Table.Tabela.Keys.Contains(5))
                {
                    FuncTables.Wstgt_Target_Gear_5_Time_Table.GenerateValues(DefaultValues.DEFAULT_ROW, cols,
                        new double[][]
                        {
                            FuncTables.Wstgt_Target_Gear_Time_Table.Tabela[5].Values.ToArray()
                        });
                }
                if (FuncTables.Wstgt_Target_Gear_Time_Table.Tabela.Keys.Contains(6))
                {
                    FuncTables.Wstgt_Target_Gear_6_Time_Table.GenerateValues(DefaultValues.DEFAULT_ROW, cols,
                        new double[][]
                        {
                            FuncTables.Wstgt_Target_Gear_Time_Table.Tabela[6].Values.ToArray()
                        });
                }




                List<double> cols2;
                // The RPM-based wastegate targets are split per gear in the same way, using the
                // column axis of the combined RPM table.
                cols2 = FuncTables.Wstgt_Target_Gear_RPM_Table.Colunas;
                if (FuncTables.Wstgt_Target_Gear_RPM_Table.Tabela.Keys.Contains(1))
                {
                    FuncTables.Wstgt_Target_Gear_1_RPM_Table.GenerateValues(DefaultValues.DEFAULT_ROW, cols2,
                        new double[][]
                        {
                            FuncTables.Wstgt_Target_Gear_RPM_Table.Tabela[1].Values.ToArray()
                        });
                }
                if (FuncTables.Wstgt_Target_Gear_RPM_Table.Tabela.Keys.Contains(2))
                {
                    FuncTables.Wstgt_Target_Gear_2_RPM_Table.GenerateValues(DefaultValues.DEFAULT_ROW, cols2,
                        new double[][]
                        {
                            FuncTables.Wstgt_Target_Gear_RPM_Table.Tabela[2].Values.ToArray()
                        });
                }
                if (FuncTables.Wstgt_Target_Gear_RPM_Table.Tabela.Keys.Contains(3))
                {
                    FuncTables.Wstgt_Target_Gear_3_RPM_Table.GenerateValues(DefaultValues.DEFAULT_ROW, cols2,
                        new double[][]
                        {
                            FuncTables.Wstgt_Target_Gear_RPM_Table.Tabela[3].Values.ToArray()
                        });
                }
                if (FuncTables.Wstgt_Target_Gear_RPM_Table.Tabela.Keys.Contains(4))
                {
                    FuncTables.Wstgt_Target_Gear_4_RPM_Table.GenerateValues(DefaultValues.DEFAULT_ROW, cols2,
                        new double[][]
                        {
                            FuncTables.Wstgt_Target_Gear_RPM_Table.Tabela[4].Values.ToArray()
                        });
                }
                if (FuncTables.Wstgt_Target_Gear_RPM_Table.Tabela.Keys.Contains(5))
                {
                    FuncTables.Wstgt_Target_Gear_5_RPM_Table.GenerateValues(DefaultValues.DEFAULT_ROW, cols2,
                        new double[][]
                        {
                            FuncTables.Wstgt_Target_Gear_RPM_Table.Tabela[5].Values.ToArray()
                        });
                }
                if (FuncTables.Wstgt_Target_Gear_RPM_Table.Tabela.Keys.Contains(6))
                {
                    FuncTables.Wstgt_Target_Gear_6_RPM_Table.GenerateValues(DefaultValues.DEFAULT_ROW, cols2,
                        new double[][]
                        {
                            FuncTables.Wstgt_Target_Gear_RPM_Table.Tabela[6].Values.ToArray()
                        });
                }

            }//if (Versao_COMPAT < 139)

            // Builds the startup ignition table from DEFAULT_ROW, TEMP_2 and the old scalar
            // StartUpIgnition. It also moves several outputs to explicit enable flags.
            if (Versao_COMPAT < 140)
            {
                IgnTables.Ign_Startup_Temp_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_2, Config.StartUpIgnition);
                // A Disabled pump mode is stored as AlwaysON with the new enable flag off. Any
                // other mode keeps its value, and the enable flag is turned on.
                if (Config.AuxOutFlags.FuelPumpMode == Configuration.FlagsType.AuxOutFlagsType.FuelPumpModeEnum.Disabled)
                {
                    Config.AuxOutFlags.FuelPumpMode = Configuration.FlagsType.AuxOutFlagsType.FuelPumpModeEnum.AlwaysON;
                    Config.AuxOutFlags3.FuelPump_En = false;
                }
                else
                {
                    Config.AuxOutFlags3.FuelPump_En = true;
                }

                // LineLock, Eletro_1 and Eletro_2 get their enable flags set only when an output
                // is assigned to that function. Otherwise those flags are left as loaded.
                if (IOSensors.GetOutSensorByFunction(OutSensor.OutputFunctionEnum.LINELOCK) != null)
                {
                    Config.AuxOutFlags3.LineLock_EN = true;
                }

                // The shifter invert flag is flipped only when the gear controller is enabled with
                // a Sequencial shifter. All other setups keep it as loaded.
                if (Config.AuxOutFlags2.GearController_EN && Config.AuxOutFlags2.GearController_StGage_Shifter_Type == Configuration.FlagsType.AuxOutFlags2Type.StGageShifterTypeEnum.Sequencial)
                {
                    if (Config.AuxOutFlags2.GearController_StGage_Shifter_Inv)
                    {
                        Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = false;
                    }
                    else
                    {
                        Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = true;
                    }
                }


                // With the Unico hard cut mode, the hard cut RPM table is built from DEFAULT_ROW,
                // TEMP_4 and the old single HardCutRPM value.
                if (Config.EngineFlags.HardCut_ValueMode == Configuration.Engine.EngineFlagsType.HardCutValueModeEnum.Unico)
                {
                    FuncTables.HardCut_RPM_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, DefaultValues.TEMP_4, Config.HardCutRPM);
                }



                if (IOSensors.GetOutSensorByFunction(OutSensor.OutputFunctionEnum.Eletro_1) != null)
                {
                    Config.AuxOutFlags3.Eletro1_EN = true;
                }
                if (IOSensors.GetOutSensorByFunction(OutSensor.OutputFunctionEnum.Eletro_2) != null)
                {
                    Config.AuxOutFlags3.Eletro2_EN = true;
                }

            }

            if (Versao_COMPAT < 141)
            {
                //009 read - convert old version
                for (int i = 0; i < InOutSensors.SENSOR_IN_COUNT; i++)
                {
                    // Inputs of either AlcoholO2 type are turned into Custom inputs and marked
                    // uncalibrated.
                    if (IOSensors.GetInSensorByIndex(i).SensorType == InSensor.SensorTypeEnum.AlcoholO2 || IOSensors.GetInSensorByIndex(i).SensorType == InSensor.SensorTypeEnum.AlcoholO2_Bosch)
                    {
                        IOSensors.GetInSensorByIndex(i).SensorType = InSensor.SensorTypeEnum.Custom;
                        IOSensors.GetInSensorByIndex(i).ChConfig.Calibrated = false;
                    }
                }

                // Datalogger channels whose IDs are in this list are replaced with a configuration
                // newly created by CreateDataloggerFTManagerChannelConfig for the same ID. All
                // other channels are kept as they are.
                List<InSensor.MeasureTypeEnum> oldDischFilter =
                    new List<InSensor.MeasureTypeEnum>()
                    {
                        InSensor.MeasureTypeEnum.ExtIgn_Discharge_1Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Discharge_2Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Discharge_3Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Discharge_4Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Discharge_5Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Discharge_6Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Discharge_7Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Discharge_8Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Discharge_9Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Discharge_10Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Discharge_11Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Discharge_12Index,
                        InSensor.MeasureTypeEnum.ExtIgn_PowerSupplyIndex,
                        InSensor.MeasureTypeEnum.ExtIgn_PowerSupplyDropIndex,
                        InSensor.MeasureTypeEnum.ExtIgn_PowerLevelIndex,
                        InSensor.MeasureTypeEnum.ExtIgn_TemperatureIndex,
                        InSensor.MeasureTypeEnum.ExtIgn_CapCharge_1Index,
                        InSensor.MeasureTypeEnum.ExtIgn_CapCharge_2Index,
                        InSensor.MeasureTypeEnum.ExtIgn_CapTime_1Index,
                        InSensor.MeasureTypeEnum.ExtIgn_CapTime_2Index,
                        InSensor.MeasureTypeEnum.ExtIgn_ErrorCodeIndex,
                        InSensor.MeasureTypeEnum.ExtIgn_NoLoadOutsIndex,
                        InSensor.MeasureTypeEnum.ExtIgn_PartialDischOutsIndex,
                        InSensor.MeasureTypeEnum.ExtIgn_DamagedOutsIndex,
                        InSensor.MeasureTypeEnum.ExtIgn_DisabledOutsIndex,
                        InSensor.MeasureTypeEnum.ExtIgn_OperationStautsIndex,
                        InSensor.MeasureTypeEnum.ExtIgn_EnergyConfigIndex
                    };

                for (int i = 0; i < Datalogger.FTManagerChannels.Count; i++)
                {
                    if (oldDischFilter.Contains(Datalogger.FTManagerChannels[i].ChannelID))
                    {
                        // The loop assigns by index, so the list keeps its length and order while
                        // individual entries are swapped out.
                        Datalogger.FTManagerChannels[i] = CreateDataloggerFTManagerChannelConfig(Datalogger.FTManagerChannels[i].ChannelID);
                    }
                }


            }

            // Enables the AC function and sets its inverted input only when the old actuation was
            // Negativo. Otherwise AC_InvertInput is left as loaded.
            if (Versao_COMPAT < 143)
            {
                //009 read - convert old version
                Config.AuxOutFlags3.AC_EN = true;
                if (Config.AuxOutFlags.AC_Actuation == Configuration.FlagsType.AuxOutFlagsType.AC_ActuationEnum.Negativo)
                    Config.AuxOutFlags3.AC_InvertInput = true;
            }//if (Versao_COMPAT < 143)

            if (Versao_COMPAT < 147)
            {
                //009 read - convert old version
                for (int i = 0; i < InOutSensors.SENSOR_IN_COUNT; i++)
                {
                    InSensor sensor = IOSensors.GetInSensorByIndex(i);

                    // Minimum and Maximum are recomputed from the linearization table values only
                    // when the table has entries. LINQ Min and Max throw on an empty sequence, so
                    // this check is needed.
                    if (sensor.LineaTable.Tabela.Count > 0)
                    {
                        sensor.Minimum = sensor.LineaTable.Tabela.Select(x => x.Value).Min();
                        sensor.Maximum = sensor.LineaTable.Tabela.Select(x => x.Value).Max();
                    }

                    // A MAP measurement coming from any sensor type other than MapOut marks the
                    // MAP sensor as external.
                    if (sensor.MeasureType == InSensor.MeasureTypeEnum.MAPIndex && sensor.SensorType != InSensor.SensorTypeEnum.MapOut)
                        Config.AuxOutFlags4.MAP_ExternalSensor_En = true;
                }

                // When the wheelie cut stage is disabled, its duration is zeroed.
                if (!Config.AuxOutFlags2.Wheelie_CutStage_EN)
                {
                    Config.WheelieCutStageDuration = 0;
                }
            }//if (Versao_COMPAT < 147)

            if (Versao_COMPAT < 148)
            {
                //009 read - convert old version
                if (Config.IdleFlags.ActuatorType == Configuration.FlagsType.IdleFlagsType.ActuatorTypeEnum.ETPS)
                {
                    // For the ETPS actuator, the existing idle position table is copied into the
                    // ETC table first, and only then is it overwritten with the fixed five-point
                    // curve. Reversing these two steps would lose the user's values.
                    FuncTables.Func_IdleTargetPosition_ETC_Table.CopyFrom(FuncTables.Func_IdleTargetPosition_Table);
                    FuncTables.Func_IdleTargetPosition_Table.GenerateValues(DefaultValues.DEFAULT_ROW,
                        new List<double>() {10, 40, 60, 95, 110},
                        new double[][] {new double[] {55, 50, 47, 44, 46}});


                    // The current cold and hot references are saved into the ETC fields before
                    // they are replaced by 36 and 30. This follows the same copy-then-overwrite
                    // order as the table above.
                    Config.Idle_Start_Pos_Ref_Cold_ETC = Config.IdlePositionReference;
                    Config.Idle_Start_Pos_Ref_Hot_ETC = Config.IdlePositionReferenceHot;

                    Config.IdlePositionReference = 36;
                    Config.IdlePositionReferenceHot = 30;

                }


                for (int i = 0; i < InOutSensors.SENSOR_IN_COUNT; i++)
                {
                    InSensor sensor = IOSensors.GetInSensorByIndex(i);

                    if (sensor.MeasureType == InSensor.MeasureTypeEnum.WheelSpeed_FLIndex ||
                         sensor.MeasureType == InSensor.MeasureTypeEnum.WheelSpeed_FRIndex ||
                         sensor.MeasureType == InSensor.MeasureTypeEnum.WheelSpeed_RLIndex ||
                         sensor.MeasureType == InSensor.MeasureTypeEnum.WheelSpeed_RRIndex)
                    {
                        // A zero averaging count on any of the four wheel speed inputs is raised
                        // to 4. Nonzero counts are kept.
                        if (sensor.AvrgPoints == 0)
                            sensor.AvrgPoints = 4;
                    }
                }
            }//if (Versao_COMPAT < 148)

            if (Versao_COMPAT < 152)
            {
                //009 read - convert old version
                if (!Config.AuxOutFlags4.TwoStep_Cut_On)
                {
                    // When the two-step cut was off, it is turned on with a maximum cut level of
                    // 0.
                    Config.TwoStepMaxCutLevel = 0;
                    Config.AuxOutFlags4.TwoStep_Cut_On = true;
                }

                // The ignition exit ramp is enabled for every configuration in this range.
                Config.IdleFlags.IgnitionExitRamp = true;

            }//if (Versao_COMPAT < 152)

            if (Versao_COMPAT < 156)
            {
                //009 read - convert old version
                if (IOSensors.GetOutSensorByFunction(OutSensor.OutputFunctionEnum.Com_Var) != null)
                {
                    // The ComVar enable is set only when an output is assigned to Com_Var.
                    Config.AuxOutFlags4.ComVar_En = true;
                }


                Config.AuxOutFlags4.GearChangeOut_DurationMode = Config.AuxOutFlags2.GearChangeOut_DurationMode;

                // The dead zones depend only on the FastMap source: 2.5 and 3 when it is TPS, and
                // 5 and 5 otherwise.
                if (Config.EngineFlags.FastMap == Configuration.Engine.EngineFlagsType.FastMapEnum.TPS)
                {
                   
                    Config.InjFast_TPS_DeadZone = 2.5;
                    Config.InjDecay_TPS_DeadZone = 3;
                }
                else
                {
                    Config.InjFast_TPS_DeadZone = 5;
                    Config.InjDecay_TPS_DeadZone = 5;
                }

            }//if (Versao_COMPAT < 156)

            if (Versao_COMPAT < 157)
            {
                //009 read - convert old version
                if (String.IsNullOrWhiteSpace(Interface.FuelFlowUnit))
                {
                    // A null, empty or whitespace-only unit is set to "lb/h". Any existing unit is
                    // kept.
                    Interface.FuelFlowUnit = "lb/h";
                }
            }//if (Versao_COMPAT < 157)

            // Copies every gear-related array and table into its _NEW counterpart. It then moves
            // the detection mode, renumbers the gear tables, rescales the launch delay and orders
            // the RPM teeth.
            if (Versao_COMPAT < 158)
            {
                //009 read - convert old version
                for (int i = 0; i < Config.GearRPMDrop.Length; i++)
                {
                    // Each loop is bounded by the old array's length, so each _NEW array must be
                    // at least as long as its source.
                    Config.GearRPMDrop_NEW[i] = Config.GearRPMDrop[i];
                }

                for (int i = 0; i < Config.GearSpeedRatio.Length; i++)
                {
                    Config.GearSpeedRatio_NEW[i] = Config.GearSpeedRatio[i];
                }

                for (int i = 0; i < Config.GearAnalogLevels.Length; i++)
                {
                    // The analog levels shift up by one slot: old slot 0 lands in _NEW slot 1, and
                    // _NEW slot 0 is not written here. This array therefore needs at least one
                    // more slot than the old one.
                    Config.GearAnalogLevels_NEW[i+1] = Config.GearAnalogLevels[i];
                }

                for (int i = 0; i < Config.ShiftAlertOutRpmGear.Length; i++)
                {
                    Config.GearChangeOutRpm_NEW[i] = Config.ShiftAlertOutRpmGear[i];
                }

                for (int i = 0; i < Config.ShiftAlertRpmGear.Length; i++)
                {
                    Config.ShiftAlertRpmGear_NEW[i] = Config.ShiftAlertRpmGear[i];
                }

                for (int i = 0; i < Config.GearCtrl_Cut_Duration.Length; i++)
                {
                    Config.GearCtrl_Cut_Duration_NEW[i] = Config.GearCtrl_Cut_Duration[i];
                }

                for (int i = 0; i < Config.GearCtrl_Cut_Ign.Length; i++)
                {
                    Config.GearCtrl_Cut_Ign_NEW[i] = Config.GearCtrl_Cut_Ign[i];
                }

                for (int i = 0; i < Config.GearCtrl_Cut_Level.Length; i++)
                {
                    Config.GearCtrl_Cut_Level_NEW[i] = Config.GearCtrl_Cut_Level[i];
                }

                for (int i = 0; i < Config.WSTGT_Target_Fast_Gear.Length; i++)
                {
                    Config.WSTGT_Target_Fast_Gear_NEW[i] = Config.WSTGT_Target_Fast_Gear[i];
                }

                for (int i = 0; i < Config.GearChangeOut_PowerRed_Dur.Length; i++)
                {
                    Config.GearChangeOut_PowerRed_Dur_NEW[i] = Config.GearChangeOut_PowerRed_Dur[i];
                }

                for (int i = 0; i < Config.GearChangeOut_PowerRed_Ign.Length; i++)
                {
                    Config.GearChangeOut_PowerRed_Ign_NEW[i] = Config.GearChangeOut_PowerRed_Ign[i];
                }

                for (int i = 0; i < Config.GearChangeOut_PowerRed_Cut.Length; i++)
                {
                    Config.GearChangeOut_PowerRed_Cut_NEW[i] = Config.GearChangeOut_PowerRed_Cut[i];
                }


                for (int i = 0; i < Config.GearDetect_Delay.Length; i++)
                {
                    Config.GearDetect_Delay_NEW[i] = Config.GearDetect_Delay[i];
                }

                // The gear tables are copied with CopyFrom, old table into _NEW table.
                FuncTables.Func_GearRetard_NEW_Table.CopyFrom(FuncTables.Func_GearRetard_Table);
                FuncTables.Func_GearEnrich_NEW_Table.CopyFrom(FuncTables.Func_GearEnrich_Table);
                FuncTables.Func_GearChangeEnrichment_NEW_Table.CopyFrom(FuncTables.Func_GearChangeEnrichment_Table);
                FuncTables.LedBar_RPM_NEW_Table.CopyFrom(FuncTables.LedBar_RPM_Table);
                FuncTables.Gear_Change_Retard_NEW_Table.CopyFrom(FuncTables.Gear_Change_Retard_Table);

                Config.AuxOutFlags4.GearDetectionMode_New = Config.AuxOutFlags.GearDetectionMode;

                // FixGearNumberTables runs only after all the _NEW arrays and tables above have
                // been filled.
                FixGearNumberTables();

                // The stored delay is divided by 1000. For example, 2000 becomes 2.
                Config.TwoStep_Lauch_Delay = Config.TwoStep_Lauch_Delay / 1000;

                double fixRpmSensors;

                // When the Eng teeth count is greater than the Main teeth count, the two are
                // swapped through fixRpmSensors. For example, 60 and 30 become 30 and 60. Equal or
                // already ordered counts are left alone.
                if (Config.FlyWheelRPM_Eng_Teeth > Config.FlyWheelRPM_Main_Teeth)
                {
                    fixRpmSensors = Config.FlyWheelRPM_Eng_Teeth;
                    Config.FlyWheelRPM_Eng_Teeth = Config.FlyWheelRPM_Main_Teeth;
                    Config.FlyWheelRPM_Main_Teeth = fixRpmSensors;
                }


                if (Config.AuxOutFlags.FuelPumpMode == AuxOutFlagsType.FuelPumpModeEnum.StartupOnly)
                {
                    // The pump pulse time is set to 1 only for the StartupOnly pump mode.
                    Config.FuelPump_Pulse_Time = 1;
                }

            }//if (Versao_COMPAT < 158)

            if (Versao_COMPAT < 159)
            {
                //009 read - convert old version
                if (FT_CLASS != EcuClassEnum.FT45_CLASS &&
                    Config.EngineFlags.IgnOutputEdge == Configuration.Engine.EngineFlagsType.IgnOutputEdgeEnum.MSD &&
                    Config.EngineFlags.MSDCut_Enabled &&
                    Config.EngineFlags.Distributor)
                {
                    Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = Configuration.FlagsType.AuxOutFlags5Type.TimeBasedRPMSourceEnum
                        .RPM_Controle;
                }
                else
                {
                    // Otherwise the source depends on the wheel teeth compared with half the
                    // cylinder count. For example, with 8 cylinders the limit is 4: 60 teeth give
                    // RPM_Instantaneo, and 4 teeth are not more than 4, so they give RPM_Controle.
                    if (!(Config.WheelTeeth > (Config.NoCilindros / 2)))
                    {
                        Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = Configuration.FlagsType.AuxOutFlags5Type.TimeBasedRPMSourceEnum
                            .RPM_Controle;
                    }
                    else
                    {
                        Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = Configuration.FlagsType.AuxOutFlags5Type
                            .TimeBasedRPMSourceEnum.RPM_Instantaneo;
                    }
                }


                // The retard source is set to RPM_Instantaneo unconditionally, whatever cut source
                // was chosen above.
                Config.AuxOutFlags5.TimeBased_RPM_Ret_Source =
                    Configuration.FlagsType.AuxOutFlags5Type.TimeBasedRPMSourceEnum.RPM_Instantaneo;

            }//if (Versao_COMPAT < 159)

            if (Versao_COMPAT < 161)
            {
                //009 read - convert old version
                if ((Config.AuxOutFlags3.LineLock_TwoStep) ||
                    (Config.AuxOutFlags3.LineLock_Burnout))
                {
                    // The combined line-lock flag is set when either old TwoStep or Burnout flag
                    // is set, and is cleared otherwise. The result depends only on those two old
                    // flags.
                    Config.AuxOutFlags5.LineLock_TwoStepBurnout = true;
                }
                else
                {
                    Config.AuxOutFlags5.LineLock_TwoStepBurnout = false;
                }

            }//if (Versao_COMPAT < 161)

            if (Versao_COMPAT < 172)
            {

                // A nonzero minimum change time is multiplied by 1000 and written to the first 12
                // per-gear compensation timers. For example, 2 becomes 2000 in each slot. A zero
                // value leaves the timers untouched. The loop bound is fixed at 12, so the timer
                // array needs at least 12 slots.
                if (Config.AutoGearbox_Change_MinTmr != 0)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        Config.AutoGearBox_Gear_Comp_Timer[i] = (Config.AutoGearbox_Change_MinTmr * 1000);
                    }
                }

                // Nonzero old nitro modes are carried into the new mode fields. A zero old mode
                // leaves the new field as loaded.
                if (Config.AuxOutFlags.NITRO_Mode != 0)
                {
                    Config.AuxOutFlags7.Nitro1_Mode = Config.AuxOutFlags.NITRO_Mode;
                }

                if (Config.AuxOutFlags4.Nitro2_Mode_OLD != 0)
                {
                    Config.AuxOutFlags6.Nitro2_Mode = Config.AuxOutFlags4.Nitro2_Mode_OLD;
                }

                // The math channels are reset through DataloggerSettings, which receives this
                // Adjust.
                DataloggerSettings.ResetMathChannels(this);

            }//if (Versao_COMPAT < 172)

            // Regenerates the MAF setup, the MAF values and the gearbox PWM table with defaults,
            // replacing any loaded contents.
            if (Versao_COMPAT < 175)
            {
                Config.MAFSetupTable.GenerateDefaultValues();
                Config.GenerateMafDefaultValues();
                Config.AutoGearBox_Pwm_Table.GenerateDefaultValues();
            }//if (Versao_COMPAT < 175)

            if (Versao_COMPAT < 177)
            {
                // The AC RPM source follows the vehicle mode: Eletric for electric vehicles and
                // Combustion for every other mode.
                if (Config.AuxOutFlags7.vehicleMode == AuxOutFlags7Type.VehicleModeEnum.Eletric)
                {
                    Config.AuxOutFlags7.Ac_RPM_Source = AuxOutFlags7Type.Ac_RPM_SourceEnum.Eletric;
                }
                else
                {
                    Config.AuxOutFlags7.Ac_RPM_Source = AuxOutFlags7Type.Ac_RPM_SourceEnum.Combustion;
                }
            }

            if (Versao_COMPAT < 179)
            {
                // The clone is taken before the timers table is regenerated on the next line, and
                // it is passed to GenerateDefaultValues_II at the end of this block.
                Adjust adjClone = Clone();
                Config.AutoGearBox_Timers_Table.GenerateDefaultValues();


                //BLIP MODE NEW
                Config.AuxOutFlags8.ThreeStepInputMode = Config.LaunchControlFlags.ThreeStepInputMode;
                // The three-step input mode and the blip enable are copied from their old
                // locations into AuxOutFlags8.
                Config.AuxOutFlags8.GCM_BlipEN = Config.Gearchgmngr_Flags.Downshift_ETC_En;


                // The old boolean blip input choice maps to gearCut when true and button when
                // false.
                if (Config.AuxOutFlags6.BlipInputMode)
                {
                    Config.AuxOutFlags8.Blip_InputMode = AuxOutFlags8Type.Blip_Mode_Enum.gearCut;
                }
                else
                {
                    Config.AuxOutFlags8.Blip_InputMode = AuxOutFlags8Type.Blip_Mode_Enum.button;
                }

                // The close axis is fixed at 0, 25, 70, 100 and the open axis at 1000, 3000, 5000,
                // 8000, whatever values were loaded.
                Config.Blip_EtcCloseHeader[0] = 0;
                Config.Blip_EtcCloseHeader[1] = 25;
                Config.Blip_EtcCloseHeader[2] = 70;
                Config.Blip_EtcCloseHeader[3] = 100;

                Config.Blip_EtcOpenHeader[0] = 1000;
                Config.Blip_EtcOpenHeader[1] = 3000;
                Config.Blip_EtcOpenHeader[2] = 5000;
                Config.Blip_EtcOpenHeader[3] = 8000;

                // The open table gets 0, 0 for the first two positions and Blip_ETC_Opening for
                // the last two. All four times are Blip_Timeout divided by 1000; for example, 3000
                // becomes 3 in each slot.
                double tps1 = 0;
                double tps2 = 0;
                double tps3 = Config.Blip_ETC_Opening;
                double tps4 = Config.Blip_ETC_Opening;
                double time1 = Config.Blip_Timeout / 1000;
                double time2 = Config.Blip_Timeout / 1000;
                double time3 = Config.Blip_Timeout / 1000;
                double time4 = Config.Blip_Timeout / 1000;


                // The close table is filled with zeros for all eight arguments.
                Config.Blip_EtcClose_Table.GenerateDefaultValues_II(0,
                                                0,
                                                    0,
                                                    0,
                                                    0,
                                                    0,
                                                    0,
                                                    0);

                Config.Blip_EtcOpen_Table.GenerateDefaultValues_II(tps1, tps2, tps3,
                                                          tps4, time1, time2,
                                                          time3, time4);


                //Fix for GCM BLIP
                if (Config.Gearchgmngr_Flags.Downshift_ETC_En && !Config.AuxOutFlags4.Blip_En)
                {
                    Config.AuxOutFlags4.Blip_En = true;
                    Config.AuxOutFlags8.Blip_InputMode = AuxOutFlags8Type.Blip_Mode_Enum.GCM;

                    tps1 = 0;
                    tps2 = 0;
                    tps3 = Config.Gearchgmngr_DN_ETC_Opening;
                    tps4 = Config.Gearchgmngr_DN_ETC_Opening;
                    // Here the downshift timeout is passed as is, without the division by 1000
                    // applied to Blip_Timeout above.
                    time1 = Config.Gearchgmngr_DN_ETC_Timeout;
                    time2 = Config.Gearchgmngr_DN_ETC_Timeout;
                    time3 = Config.Gearchgmngr_DN_ETC_Timeout;
                    time4 = Config.Gearchgmngr_DN_ETC_Timeout;


                    Config.Blip_EtcClose_Table.GenerateDefaultValues_II(0,
                                                    0,
                                                        0,
                                                        0,
                                                        0,
                                                        0,
                                                        0,
                                                        0);

                    Config.Blip_EtcOpen_Table.GenerateDefaultValues_II(tps1, tps2, tps3,
                                                          tps4, time1, time2,
                                                          time3, time4);
                }

                //Fix for OLD Gear Gain
                if (Config.AutoGearboxFlags.Enabled)
                {
                    Config.AutoGearBox_Timers_Table.GenerateDefaultValues_II(adjClone);
                }
            }//if (Versao_COMPAT < 179)


            if (Versao_COMPAT < 184)
            {
                // A new clone is taken here, so it reflects every conversion applied above,
                // including the 179 block.
                Adjust adjClone = Clone();
                //Fix for OLD Gear Gain
                Config.AutoGearBox_Gear_Config_Table.GenerateDefaultValues_II(adjClone);
                Config.AutoGearBox_GearShift_Config_Dn_Table.GenerateDefaultValues();
                Config.AutoGearBox_GearShift_Config_Up_Table.GenerateDefaultValues();


                // The blip delay table is built with Blip_Act_Delay passed for both of its
                // arguments.
                Config.Blip_Delay_Table.GenerateDefaultValues_II(Config.Blip_Act_Delay,
                    Config.Blip_Act_Delay);


                // Both full intermediate maps are regenerated first, so every slot the copies
                // below skip keeps its default item.
                Config.AutoGearboxOut_Interm_Map_Up_Full.GenerateDefaultValues();
                Config.AutoGearboxOut_Interm_Map_Dn_Full.GenerateDefaultValues();


                // With intermediate gears enabled, old items 0 and 1 go to full slots 0 and 2. Old
                // items 2 to 22 go to full slots 4 to 24; for example, old item 5 lands in slot 7.
                // Full slots 1 and 3 keep their defaults.
                if (Config.AuxOutFlags7.AutoGearBox_InterGears_EN)
                {
                    Config.AutoGearboxOut_Interm_Map_Dn_Full.Items[0] = Config.AutoGearboxOut_Interm_Map_Down.Items[0].Clone();
                    Config.AutoGearboxOut_Interm_Map_Dn_Full.Items[2] = Config.AutoGearboxOut_Interm_Map_Down.Items[1].Clone();

                    Config.AutoGearboxOut_Interm_Map_Up_Full.Items[0] = Config.AutoGearboxOut_Interm_Map_Up.Items[0].Clone();
                    Config.AutoGearboxOut_Interm_Map_Up_Full.Items[2] = Config.AutoGearboxOut_Interm_Map_Up.Items[1].Clone();


                    // Each copied item is a Clone of the old one, so the full map does not hold
                    // the same item objects as the old map.
                    for (int i = 2; i < 23; i++)
                    {
                        Config.AutoGearboxOut_Interm_Map_Up_Full.Items[i + 2] = Config.AutoGearboxOut_Interm_Map_Up.Items[i].Clone();
                    }
                    for (int i = 2; i < 23; i++)
                    {
                        Config.AutoGearboxOut_Interm_Map_Dn_Full.Items[i + 2] = Config.AutoGearboxOut_Interm_Map_Down.Items[i].Clone();
                    }
                }
                else
                {
                    // Without intermediate gears, the 13 plain map items fill the even full slots
                    // 0, 2, ..., 24, and the odd slots keep their defaults. Both branches write up
                    // to slot 24, so each full map needs at least 25 items.
                    for (int i = 0; i < 13; i++)
                    {
                        Config.AutoGearboxOut_Interm_Map_Up_Full.Items[i * 2] = Config.AutoGearboxOut_Map_Up.Items[i].Clone();
                    }

                    for (int i = 0; i < 13; i++)
                    {
                        Config.AutoGearboxOut_Interm_Map_Dn_Full.Items[i * 2] = Config.AutoGearboxOut_Map_Down.Items[i].Clone();
                    }
                }



            }//if (Versao_COMPAT < 184)
        }

    }
}
