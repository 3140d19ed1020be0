/*
 * Converts an Adjust configuration stored at an older compatibility level into the current layout
 * before it is written to the ECU. ConvOnWriteECU is a chain of blocks, each gated on
 * Versao_COMPAT being below a threshold; they run in ascending order, so a configuration at an old
 * level passes through every block whose threshold is above that level. Each block changes the
 * shared Datalogger, IOSensors, Interface, Config, FuncTables and IgnTables objects in place. Some
 * blocks build on earlier ones: the 158 block overwrites GearCtrl_Cut_Ign after the 137 block has
 * already clamped it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Ignition;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Datalogger;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;



namespace FTManager_Bll.FTAdjust
{
    public partial class Adjust
    {
        /// <summary>
        /// Runs every step whose threshold is above Versao_COMPAT, and this method never changes
        /// Versao_COMPAT. A second call on the same data therefore repeats every step. Some steps
        /// are not repeatable without changing the result, such as the TwoStep_Lauch_Delay
        /// multiplication, so the method must run exactly once per loaded configuration.
        /// </summary>
        public void ConvOnWriteECU()
        {
            #region Compatibility_122_125
            if (Versao_COMPAT < 129)
            { 
                // Configurations below level 129 may hold at most 64 datalogger channels. The
                // trimming loop after this block removes any channels past that count.
                if (Datalogger.ChannelCount > 64) Datalogger.ChannelCount = 64;

                // Maps each old O2 measure type to a lambda type. Exhaust and right-bank sensors
                // become Lambda1, and left-bank sensors become Lambda2. Each lookup runs again
                // inside its own line, so the null check and the assignment both act on the
                // current sensor set.
                if (IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.Exhaust_O2Index) != null) IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.Exhaust_O2Index).MeasureType = InSensor.MeasureTypeEnum.Lambda1Index;
                if (IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.Right_Bank_O2Index) != null) IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.Right_Bank_O2Index).MeasureType = InSensor.MeasureTypeEnum.Lambda1Index;
                if (IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.Left_Bank_O2Index) != null) IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.Left_Bank_O2Index).MeasureType = InSensor.MeasureTypeEnum.Lambda2Index;

                // The counts are taken once, before the loop renames anything. The left/right
                // decision below therefore reflects the dashboard as it was loaded.
                int O2_Exaust_DashItems = Interface.DashItems.Where(x => x.DashItem == InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_EXAUST).Count();
                int O2_Left_DashItems = Interface.DashItems.Where(x => x.DashItem == InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_LEFT).Count();
                int O2_Right_DashItems = Interface.DashItems.Where(x => x.DashItem == InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_RIGHT).Count();

                for (int i = 0; i < Interface.DashItems.Length; i++)
                {
                    // When both a left and a right O2 item exist, left becomes LAMBDA1 and right
                    // becomes LAMBDA2. In every other case, the lines below turn each remaining O2
                    // item into LAMBDA1. For example, a dashboard with only one O2_RIGHT item ends
                    // with one LAMBDA1 item.
                    if (O2_Right_DashItems > 0 && O2_Left_DashItems > 0)
                    {
                        if (Interface.DashItems[i].DashItem == InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_LEFT) Interface.DashItems[i].DashItem = InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAMBDA1;
                        if (Interface.DashItems[i].DashItem == InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_RIGHT) Interface.DashItems[i].DashItem = InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAMBDA2;
                    }
                    // These run after the paired renaming above, so an item already renamed to
                    // LAMBDA1 or LAMBDA2 no longer matches here.
                    if (Interface.DashItems[i].DashItem == InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_LEFT) Interface.DashItems[i].DashItem = InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAMBDA1;
                    if (Interface.DashItems[i].DashItem == InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_RIGHT) Interface.DashItems[i].DashItem = InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAMBDA1;
                    if (Interface.DashItems[i].DashItem == InterfaceDashItem.DashItemsEnum.DASH_ITEM_O2_EXAUST) Interface.DashItems[i].DashItem = InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAMBDA1;

                }
            }

            // This runs for every level, not only old ones. It drops channels from the end until
            // the list is no longer than ChannelCount. For example, 70 channels with a count of 64
            // loses its last 6.
            while (Datalogger.Channels.Count > Datalogger.ChannelCount)
            {
                Datalogger.Channels.RemoveAt(Datalogger.Channels.Count - 1);
            }
            #endregion

            #region Compatibility_125_130
            if (Versao_COMPAT < 130)
            {
                if (FuncTables.Func_TimeBasedRevLimiter_Table.Colunas.Count > 16)
                {
                    // Sorts the column values in ascending order and collects those past position
                    // 15, so only the 16 smallest columns remain. For example, columns 0 to 19
                    // give a removal list of 16, 17, 18 and 19.
                    List<double> remove = FuncTables.Func_TimeBasedRevLimiter_Table.Colunas.OrderBy(x => x).Select((val, index) => new { val, index }).Where(x => x.index > 15).Select(z => z.val).ToList();

                    if (remove != null && remove.Count > 0)
                    {
                        // Tabela is keyed by row value and then by column value. Only the first
                        // row's cells are removed along with the columns.
                        double firstRow = FuncTables.Func_TimeBasedRevLimiter_Table.Linhas[0];

                        foreach (double item in remove)
                        {
                            FuncTables.Func_TimeBasedRevLimiter_Table.Colunas.Remove(item);
                            FuncTables.Func_TimeBasedRevLimiter_Table.Tabela[firstRow].Remove(item);
                        }
                    }
                }
            }
            #endregion

            #region Compatibility_129_137
            if (Versao_COMPAT < 137)
            {
                if (FT_CLASS != EcuClassEnum.FT6_CLASS)
                {
                    // For every ECU class except FT6, inputs 12 to 20 are replaced with freshly
                    // constructed sensors.
                    IOSensors.Config_In_12 = new InSensor();
                    IOSensors.Config_In_13 = new InSensor();
                    IOSensors.Config_In_14 = new InSensor();
                    IOSensors.Config_In_15 = new InSensor();
                    IOSensors.Config_In_16 = new InSensor();
                    IOSensors.Config_In_17 = new InSensor();
                    IOSensors.Config_In_18 = new InSensor();
                    IOSensors.Config_In_19 = new InSensor();
                    IOSensors.Config_In_20 = new InSensor();
                }
            }
            // This block uses <= rather than <, so it also runs at level 137. Any gear-cut
            // ignition value above 50 is reset to 0.
            if (Versao_COMPAT <= 137)
            {
                for (int i = 0; i < Config.GearCtrl_Cut_Ign.Length; i++) 
                {
                    if (Config.GearCtrl_Cut_Ign[i] > 50) Config.GearCtrl_Cut_Ign[i] = 0;
                }
            }
            #endregion

            #region Compatibility_130_138
            if (Versao_COMPAT < 138)
            {
                if (this.IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.TPSIndex) != null )
                {
                    this.IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.TPSIndex).ChConfig.DigitalFilter_EN = true;
                    // Enables the digital filter on the TPS input with a cutoff value of 125.
                    this.IOSensors.GetInSensorByMeasureType(InSensor.MeasureTypeEnum.TPSIndex).DigFilterFc = 125;
                }
                Config.EditionModeFlags.RpmSettingsMode = FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado;
                // First clears every stage-enable flag. It then enables the first ProNitro_Stages
                // entries using the old stage count, and only after that sets the count to 6. For
                // example, an old count of 3 leaves stages 0 to 2 enabled, with the count then set
                // to 6. Swapping these steps would enable six stages.
                for (int i = 0; i < Config.ProNitro_Stages_EN.Length; i++) Config.ProNitro_Stages_EN[i] = false;
                for(int i = 0; i < Config.ProNitro_Stages; i++) Config.ProNitro_Stages_EN[i] = true;
                Config.ProNitro_Stages = 6;
            }
            #endregion

            #region Compatibility_138_139
            if (Versao_COMPAT < 139)
            {
                // Inputs whose sensor type is one of these four button types get their digital
                // filter turned off.
                List<InSensor.SensorTypeEnum> ButtonSensors = new List<InSensor.SensorTypeEnum>()
                {
                    InSensor.SensorTypeEnum.Button_ActiveHi_Index, InSensor.SensorTypeEnum.Button_ActiveHi_PU_Index,
                    InSensor.SensorTypeEnum.Button_ActiveLo_Index, InSensor.SensorTypeEnum.Button_ActiveLo_PU_Index,
                };

                for(int i = 0; i < InOutSensors.SENSOR_IN_COUNT; i++)
                {
                    if (ButtonSensors.Contains(IOSensors.GetInSensorByIndex(i).SensorType)) IOSensors.GetInSensorByIndex(i).ChConfig.DigitalFilter_EN = false;
                }
            }
            #endregion

            #region Compatibility_139_140
            if (Versao_COMPAT < 140)
            {
                if (IgnTables.Ign_Startup_Temp_Table.Tabela.Count > 0)
                {
                    // Uses the first row key and first column key to read one cell of the startup
                    // temperature table. That cell becomes the single StartUpIgnition value. The
                    // Count check keeps an empty table from being read.
                    double row = IgnTables.Ign_Startup_Temp_Table.Linhas.First();
                    double column = IgnTables.Ign_Startup_Temp_Table.Colunas.First();

                    Config.StartUpIgnition = IgnTables.Ign_Startup_Temp_Table.Tabela[row][column];
                }

                // If the fuel pump enable flag is off, the fuel pump mode becomes Disabled.
                // Otherwise the mode is left as it is.
                if(!Config.AuxOutFlags3.FuelPump_En)
                {
                    Config.AuxOutFlags.FuelPumpMode = FlagsType.AuxOutFlagsType.FuelPumpModeEnum.Disabled;
                }
            }
            #endregion

            #region Compatibility_140_143
            if (Versao_COMPAT < 143)
            {
                // Translates the inverted AC input flag into the actuation setting: inverted gives
                // Negativo, and not inverted gives Positivo.
                if (Config.AuxOutFlags3.AC_InvertInput) Config.AuxOutFlags.AC_Actuation = FlagsType.AuxOutFlagsType.AC_ActuationEnum.Negativo;
                else Config.AuxOutFlags.AC_Actuation = FlagsType.AuxOutFlagsType.AC_ActuationEnum.Positivo;
            }
            #endregion

            #region Compatibility_143_147
            if (Versao_COMPAT < 147)
            {
                for (int i = 0; i < InOutSensors.SENSOR_IN_COUNT; i++)
                {
                    InSensor inSensor = this.IOSensors.GetInSensorByIndex(i);

                    // Sets each input's Minimum and Maximum from the lowest and highest values in
                    // its linearisation table. Inputs with an empty table keep their current
                    // range.
                    if (inSensor.LineaTable.Tabela.Count > 0)
                    {
                        inSensor.Minimum = inSensor.LineaTable.Tabela.Select(x => x.Value).Min();
                        inSensor.Maximum = inSensor.LineaTable.Tabela.Select(x => x.Value).Max();
                    }

                    // A MAP measurement on an input whose type is not MapOut turns on the external
                    // MAP flag. The flag is only ever set here, never cleared.
                    if (inSensor.MeasureType == InSensor.MeasureTypeEnum.MAPIndex && inSensor.SensorType != InSensor.SensorTypeEnum.MapOut) Config.AuxOutFlags4.MAP_ExternalSensor_En = true;
                }

                // When the wheelie cut stage is disabled, its duration is forced to 0.
                if (!Config.AuxOutFlags2.Wheelie_CutStage_EN)
                {
                    Config.WheelieCutStageDuration = 0;
                }
            }
            #endregion

            #region Compatibility_147_148
            if (Versao_COMPAT < 148)
            {
                // Only for the ETPS idle actuator: the ETC-specific target table and the cold and
                // hot position references are copied into the general idle settings.
                if(Config.IdleFlags.ActuatorType == FlagsType.IdleFlagsType.ActuatorTypeEnum.ETPS)
                {
                    FuncTables.Func_IdleTargetPosition_Table.CopyFrom(FuncTables.Func_IdleTargetPosition_ETC_Table);
                    Config.IdlePositionReference = Config.Idle_Start_Pos_Ref_Cold_ETC;
                    Config.IdlePositionReferenceHot = Config.Idle_Start_Pos_Ref_Hot_ETC;
                }
            }
            #endregion

            #region Compatibility_148_153
            if (Versao_COMPAT < 153)
            {
                for (int i = 0; i < InOutSensors.SENSOR_IN_COUNT; i++)
                {
                    // Sets percent mode and the delta sample count by measure type. TPS and the
                    // four Borb inputs get 2 samples, MAP gets 4, and every other input has
                    // percent mode off with 10 samples.
                    if (this.IOSensors.GetInSensorByIndex(i).MeasureType == InSensor.MeasureTypeEnum.TPSIndex)
                    {
                        this.IOSensors.GetInSensorByIndex(i).ChConfig.PercentMode = true;
                        this.IOSensors.GetInSensorByIndex(i).DeltaPercentSamples = 2;
                    }
                    else if (this.IOSensors.GetInSensorByIndex(i).MeasureType == InSensor.MeasureTypeEnum.Borb1AIndex ||
                        this.IOSensors.GetInSensorByIndex(i).MeasureType == InSensor.MeasureTypeEnum.Borb1BIndex ||
                        this.IOSensors.GetInSensorByIndex(i).MeasureType == InSensor.MeasureTypeEnum.Borb2AIndex ||
                        this.IOSensors.GetInSensorByIndex(i).MeasureType == InSensor.MeasureTypeEnum.Borb2BIndex)
                    {
                        this.IOSensors.GetInSensorByIndex(i).ChConfig.PercentMode = true;
                        this.IOSensors.GetInSensorByIndex(i).DeltaPercentSamples = 2;
                    }
                    else if (this.IOSensors.GetInSensorByIndex(i).MeasureType == InSensor.MeasureTypeEnum.MAPIndex)
                    {
                        this.IOSensors.GetInSensorByIndex(i).ChConfig.PercentMode = true;
                        this.IOSensors.GetInSensorByIndex(i).DeltaPercentSamples = 4;
                    }
                    else
                    {
                        this.IOSensors.GetInSensorByIndex(i).ChConfig.PercentMode = false;
                        this.IOSensors.GetInSensorByIndex(i).DeltaPercentSamples = 10;
                    }
                }
            }
            #endregion

            #region Compatibility_153_156
            if (Versao_COMPAT < 156)
            {
                // Moves the gear-change output duration mode from AuxOutFlags4 to AuxOutFlags2.
                Config.AuxOutFlags2.GearChangeOut_DurationMode = Config.AuxOutFlags4.GearChangeOut_DurationMode;
            }
            #endregion

            #region Compatibility_156_158
            if (Versao_COMPAT < 158)
            {
                // Each array is copied element by element from its _NEW counterpart. The loop
                // bound is the destination length, so each source must be at least that long.
                for (int i = 0; i < Config.GearRPMDrop.Length; i++)
                {
                    Config.GearRPMDrop[i] = Config.GearRPMDrop_NEW[i];
                }

                for (int i = 0; i < Config.GearSpeedRatio.Length; i++)
                {
                    Config.GearSpeedRatio[i] = Config.GearSpeedRatio_NEW[i];
                }

                for (int i = 0; i < Config.GearAnalogLevels.Length; i++)
                {
                    // This copy is shifted by one: destination i takes source i + 1. Source
                    // element 0 is never copied.
                    Config.GearAnalogLevels[i] = Config.GearAnalogLevels_NEW[i + 1];
                }

                for (int i = 0; i < Config.ShiftAlertOutRpmGear.Length; i++)
                {
                    Config.ShiftAlertOutRpmGear[i] = Config.GearChangeOutRpm_NEW[i];
                }

                for (int i = 0; i < Config.ShiftAlertRpmGear.Length; i++)
                {
                    Config.ShiftAlertRpmGear[i] = Config.ShiftAlertRpmGear_NEW[i];
                }

                for (int i = 0; i < Config.GearCtrl_Cut_Duration.Length; i++)
                {
                    Config.GearCtrl_Cut_Duration[i] = Config.GearCtrl_Cut_Duration_NEW[i];
                }

                for (int i = 0; i < Config.GearCtrl_Cut_Ign.Length; i++)
                {
                    // This overwrites GearCtrl_Cut_Ign, including any values the 137 block reset
                    // to 0 above.
                    Config.GearCtrl_Cut_Ign[i] = Config.GearCtrl_Cut_Ign_NEW[i];
                }

                for (int i = 0; i < Config.GearCtrl_Cut_Level.Length; i++)
                {
                    Config.GearCtrl_Cut_Level[i] = Config.GearCtrl_Cut_Level_NEW[i];
                }

                for (int i = 0; i < Config.WSTGT_Target_Fast_Gear.Length; i++)
                {
                    Config.WSTGT_Target_Fast_Gear[i] = Config.WSTGT_Target_Fast_Gear_NEW[i];
                }

                for (int i = 0; i < Config.GearChangeOut_PowerRed_Dur.Length; i++)
                {
                    Config.GearChangeOut_PowerRed_Dur[i] = Config.GearChangeOut_PowerRed_Dur_NEW[i];
                }

                for (int i = 0; i < Config.GearChangeOut_PowerRed_Ign.Length; i++)
                {
                    Config.GearChangeOut_PowerRed_Ign[i] = Config.GearChangeOut_PowerRed_Ign_NEW[i];
                }

                for (int i = 0; i < Config.GearChangeOut_PowerRed_Cut.Length; i++)
                {
                    Config.GearChangeOut_PowerRed_Cut[i] = Config.GearChangeOut_PowerRed_Cut_NEW[i];
                }

                for (int i = 0; i < Config.GearDetect_Delay.Length; i++)
                {
                    Config.GearDetect_Delay[i] = Config.GearDetect_Delay_NEW[i];
                }

                // Replaces each gear-related table with the contents of its _NEW variant before
                // the row cleanup below.
                FuncTables.Func_GearRetard_Table.CopyFrom(FuncTables.Func_GearRetard_NEW_Table);
                FuncTables.Func_GearEnrich_Table.CopyFrom(FuncTables.Func_GearEnrich_NEW_Table);
                FuncTables.Func_GearChangeEnrichment_Table.CopyFrom(FuncTables.Func_GearChangeEnrichment_NEW_Table);
                FuncTables.Gear_Change_Retard_Table.CopyFrom(FuncTables.Gear_Change_Retard_NEW_Table);
                FuncTables.LedBar_RPM_Table.CopyFrom(FuncTables.LedBar_RPM_NEW_Table);

                // Row keys 1 to 6 are candidates for removal from the copied tables.
                var removeList = Enumerable.Range(1, 6).ToList();

                // DefaultIfEmpty makes an empty row list yield a maximum of 0, so nothing is
                // removed. When the largest row key is above 6, keys 1 to 6 are removed from both
                // Linhas and Tabela, and keys that are not present are skipped. For example, rows
                // 1 to 12 leave rows 7 to 12.
                if (Convert.ToInt32(FuncTables.Func_GearRetard_Table.Linhas.DefaultIfEmpty().Max()) > 6)
                {
                    for (int i = 0; i < removeList.Count; i++)
                    {
                        FuncTables.Func_GearRetard_Table.Linhas.Remove(removeList[i]);
                        FuncTables.Func_GearRetard_Table.Tabela.Remove(removeList[i]);
                    }
                }

                if (Convert.ToInt32(FuncTables.Func_GearEnrich_Table.Linhas.DefaultIfEmpty().Max()) > 6)
                {
                    for (int i = 0; i < removeList.Count; i++)
                    {
                        FuncTables.Func_GearEnrich_Table.Linhas.Remove(removeList[i]);
                        FuncTables.Func_GearEnrich_Table.Tabela.Remove(removeList[i]);
                    }
                }

                // The two gear-change tables use a threshold of 5 instead of 6. Their rows 1 to 6
                // are removed once any row key exceeds 5.
                if (Convert.ToInt32(FuncTables.Func_GearChangeEnrichment_Table.Linhas.DefaultIfEmpty().Max()) > 5)
                {
                    for (int i = 0; i < removeList.Count; i++)
                    {
                        FuncTables.Func_GearChangeEnrichment_Table.Linhas.Remove(removeList[i]);
                        FuncTables.Func_GearChangeEnrichment_Table.Tabela.Remove(removeList[i]);
                    }
                }

                if (Convert.ToInt32(FuncTables.Gear_Change_Retard_Table.Linhas.DefaultIfEmpty().Max()) > 5)
                {
                    for (int i = 0; i < removeList.Count; i++)
                    {
                        FuncTables.Gear_Change_Retard_Table.Linhas.Remove(removeList[i]);
                        FuncTables.Gear_Change_Retard_Table.Tabela.Remove(removeList[i]);
                    }
                }

                if (Convert.ToInt32(FuncTables.LedBar_RPM_Table.Linhas.DefaultIfEmpty().Max()) > 6)
                {
                    for (int i = 0; i < removeList.Count; i++)
                    {
                        FuncTables.LedBar_RPM_Table.Linhas.Remove(removeList[i]);
                        FuncTables.LedBar_RPM_Table.Tabela.Remove(removeList[i]);
                    }
                }

                // Takes the gear detection mode from the new field in AuxOutFlags4.
                Config.AuxOutFlags.GearDetectionMode = Config.AuxOutFlags4.GearDetectionMode_New;

                // Multiplies the stored delay by 1000, so a value of 2 becomes 2000.
                Config.TwoStep_Lauch_Delay *= 1000;
            }
            #endregion

            #region Compatibility_156-179
            if (Versao_COMPAT < 179)
            {
                // Moves the three-step input mode and the downshift ETC blip enable out of
                // AuxOutFlags8 into their new flag groups.
                Config.LaunchControlFlags.ThreeStepInputMode = Config.AuxOutFlags8.ThreeStepInputMode;
                Config.Gearchgmngr_Flags.Downshift_ETC_En = Config.AuxOutFlags8.GCM_BlipEN;
                // The blip input mode becomes a boolean: gearCut maps to true, and any other mode
                // maps to false.
                if (Config.AuxOutFlags8.Blip_InputMode == FlagsType.AuxOutFlags8Type.Blip_Mode_Enum.gearCut)
                {
                    Config.AuxOutFlags6.BlipInputMode = true;
                }
                else
                {
                    Config.AuxOutFlags6.BlipInputMode = false;
                }
            }
            #endregion

            #region Compatibility_179-184
            if(Versao_COMPAT < 184)
            {
                // With intermediate gears enabled, full-map items 0 and 2 go to slots 0 and 1.
                // Slots 2 to 22 then take full-map items 4 to 24, so items 1 and 3 are skipped.
                // For example, slot 2 gets item 4 and slot 22 gets item 24. Each item is cloned
                // rather than shared between maps.
                if(Config.AuxOutFlags7.AutoGearBox_InterGears_EN)
                {
                    // copy predefined items
                    Config.AutoGearboxOut_Interm_Map_Down.Items[0] = Config.AutoGearboxOut_Interm_Map_Dn_Full.Items[0].Clone();
                    Config.AutoGearboxOut_Interm_Map_Down.Items[1] = Config.AutoGearboxOut_Interm_Map_Dn_Full.Items[2].Clone();
                    Config.AutoGearboxOut_Interm_Map_Up.Items[0] = Config.AutoGearboxOut_Interm_Map_Up_Full.Items[0].Clone();
                    Config.AutoGearboxOut_Interm_Map_Up.Items[1] = Config.AutoGearboxOut_Interm_Map_Up_Full.Items[2].Clone();
                    // copy the rest of the old items
                    for (int i = 2; i < 23; i++)
                    {
                        Config.AutoGearboxOut_Interm_Map_Up.Items[i] = Config.AutoGearboxOut_Interm_Map_Up_Full.Items[i+2].Clone();
                    }
                    for (int i = 2; i < 23; i++)
                    {
                        Config.AutoGearboxOut_Interm_Map_Down.Items[i] = Config.AutoGearboxOut_Interm_Map_Dn_Full.Items[i + 2].Clone();
                    }
                }
                else // copy the old data to the new maps, with only on itermediatte map
                {
                    // Without intermediate gears, slots 0 to 12 of the regular maps take the
                    // even-numbered full-map items 0, 2, up to 24.
                    for (int i = 0; i < 13; i++)
                    {
                        Config.AutoGearboxOut_Map_Up.Items[i] = Config.AutoGearboxOut_Interm_Map_Up_Full.Items[i*2].Clone();
                    }
                    for (int i = 0; i < 13; i++)
                    {
                        Config.AutoGearboxOut_Map_Down.Items[i] = Config.AutoGearboxOut_Interm_Map_Dn_Full.Items[i * 2].Clone();
                    }
                }
            }
            #endregion

        }
    }
}
