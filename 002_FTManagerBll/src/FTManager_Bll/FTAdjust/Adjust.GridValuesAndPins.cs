/*
 * Builds default contents for a set of engine function tables and, when pin mode is automatic,
 * assigns injection and ignition functions to output channels. Table axes come from fixed
 * breakpoint lists clipped to the configured maximum RPM, pressure or gear count by
 * GetListWithLimiter, and a few value rows depend on the model check. Each pin-assignment method
 * first clears every output holding its own group of functions. It then walks the outputs from
 * index zero and gives each free output the next cylinder's function, so output order decides
 * cylinder order. Both pin methods read the shared Config flags and change the sensor objects in
 * place instead of returning anything.
 */
using System;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Tables.Generic;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.FTAdjust
{
    public partial class Adjust
    {
        /// <summary>
        /// Fills each function table with factory defaults: some get explicit value rows through
        /// GenerateValues, others get a single constant through GenerateDefaultValues. Gear axes
        /// are clipped to Config.GearQtde and long RPM axes to Config.MaxRPM. For example, GearQtde
        /// 4 turns {1..6} into {1,2,3,4}, and MaxRPM 9500 turns the 1000–16000 list into 1000..9000
        /// followed by 9500.
        /// </summary>
        public void GenerateGridValues()
        {
            // Table Two Spool
            EcuTable tabela = FuncTables.Func_TwoStepSpool_Table;
            // With MaxRPM 7000 the axis becomes {2000,4000,6000,7000}. With MaxRPM 9000 nothing is
            // below the cut, so the last point is replaced: {2000,4000,6000,9000}.
            List<double> gridRPM = GetListWithLimiter(new List<double> { 2000, 4000, 6000, 8000 }, Config.MaxRPM, true);
            // Same clipping on pressure: MaxPress 1.5 gives {0,0.5,1.0,1.5}, and MaxPress 3 gives
            // {0,0.5,1.0,3.0}.
            List<double> gridMPS = GetListWithLimiter(new List<double> { 0.0, 0.5, 1.0, 2.0 }, Config.MaxPress, true);
            // Each inner array is one row passed unchanged to GenerateValues. These rows are not
            // trimmed when the RPM or pressure axis above is clipped.
            var valuesMap = new[] { new[] { 35.0, 27.5, 23.8, 20.0 }, new[] { -20.0, -7.5, -1.3, 5.0 }, new[] { -20.0, -10.0, 2.5, 15.0 }, new[] { 20.0, 20.0, 20.0, 20.0 }, new[] { 20.0, 20.0, 20.0, 20.0 } };
            tabela.GenerateValues(gridRPM, gridMPS, valuesMap);

            // TABLE MT RETARD
            FuncTables.Func_CrankShaftTimeRetardValue_Table.GenerateValues(DefaultValues.DEFAULT_ROW, new List<double> { 0.0, 1.0, 2.7 }, Is_NHRA_CENT_Model() ? new[] { new[] { 0.0, 0.0, 0.0 } } : new[] { new[] { -5, -10, -10.0 } });
            // For the NHRA CENT model the RPM row is held flat at 9500 at every axis point instead
            // of ramping from 4200 up to 9500.
            FuncTables.Func_CrankShaftTimeRetardRPM_Table.GenerateValues(DefaultValues.DEFAULT_ROW, new List<double> { 0.0, 0.8, 1.2, 2.0, 2.3, 2.5, 2.7 }, Is_NHRA_CENT_Model() ? new[] { new[] { 9500.0, 9500.0, 9500.0, 9500.0, 9500.0, 9500.0, 9500.0 } } : new[] { new[] { 4200.0, 4300.0, 4500.0, 5500.0, 6400.0, 7500.0, 9500.0 } });

            // TIMETIMING RETARD
            FuncTables.Func_TimeTimingRetard_Table.GenerateValues(DefaultValues.DEFAULT_ROW, new List<double> { 0.0, 0.15, 0.25, 0.4, 0.7, 2.0 }, new[] { new[] { 0.0, 0.0, -15.0, -15.0, 0.0, 0.0 } });
            // TIMETIMING ENRICHMENT
            FuncTables.Func_TimeEnrichment_Table.GenerateDefaultValues(DefaultValues.DEFAULT_ROW, new List<double> { 0.0, 0.8, 1.2, 2.0, 2.3, 2.5, 2.7 }, 0);

            // TABLE GEAR RETARD            
            FuncTables.Func_GearRetard_Table.GenerateDefaultValues(GetListWithLimiter(new List<double> { 1, 2, 3, 4, 5, 6 }, Config.GearQtde, true), GetListWithLimiter(new List<double> { 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000, 10000, 11000, 12000, 13000, 14000, 15000, 16000 }, Config.MaxRPM, true), 0);

            // TABLE GEAR ENRICHMENT
            FuncTables.Func_GearEnrich_Table.GenerateDefaultValues(GetListWithLimiter(new List<double> { 1, 2, 3, 4, 5, 6 }, Config.GearQtde, true), GetListWithLimiter(new List<double> { 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000, 10000, 11000, 12000, 13000, 14000, 15000, 16000 }, Config.MaxRPM, true), 0);

            // TABLE DS RETARD VALUE INFLATION
            FuncTables.Func_DriveShaftTimeRetardValueInf_Table.GenerateValues(DefaultValues.DEFAULT_ROW, new List<double> { 0.0, 1.8, 3.4, 5.3, 8.8 }, new[] { new[] { -10.5, -9.5, -8.3, -5.5, -5.5 } });

            // TABLE DS RETARD VALUE SUPERCHARGE
            FuncTables.Func_DriveShaftTimeRetardValueSup_Table.GenerateValues(DefaultValues.DEFAULT_ROW, new List<double> { 0.0, 1.8, 3.4, 5.3, 8.8 }, new[] { new[] { -7.0, -8.0, -7.5, -4.5, -4.5 } });

            // TABLE DS RETARD RPM INFLATION
            FuncTables.Func_DriveShaftTimeRetardRPMInf_Table.GenerateValues(DefaultValues.DEFAULT_ROW, new List<double> { 0.0, 0.5, 0.8, 1.0, 1.3, 1.7, 2.8, 3.9, 5.3, 8.8 }, new[] { new[] { 2000.0, 2000.0, 2050.0, 2200.0, 2700.0, 3400.0, 5300.0, 6900.0, 9500.0, 9500.0 } });

            // TABLE DS RETARD RPM SUPERCHARGE
            FuncTables.Func_DriveShaftTimeRetardRPMSup_Table.GenerateValues(DefaultValues.DEFAULT_ROW, new List<double> { 0.0, 0.5, 0.8, 1.2, 1.7, 2.8, 3.9, 5.3, 8.8 }, new[] { new[] { 2100.0, 2100.0, 2200.0, 2900.0, 3700.0, 5600.0, 7200.0, 9800.0, 9800 } });

            // TABLE DS RETARD REV LIMITER RPM
            FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table.GenerateValues(DefaultValues.DEFAULT_ROW, new List<double> { 0.0, 0.5, 0.7, 1.0, 1.7, 2.4, 3.1, 4.0, 4.8, 5.6, 6.3, 7.0 }, new[] { new[] { 2100.0, 2200.0, 2300.0, 2800.0, 3900.0, 5100.0, 6300.0, 7500.0, 8400.0, 9000.0, 9300.0, 9500.0 } });

            // TABLE DS RETARD SPEED INFLATION
            FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table.GenerateValues(DefaultValues.DEFAULT_ROW, new List<double> { 0.0, 0.55, 1.2, 1.9, 3.0, 4.5, 5.3, 8.8 }, new[] { new[] { 40.0, 40.0, 55.0, 85.0, 115.0, 140.0, 150.0, 190.0 } });

            // TABLE DS RETARD SPEED SUPERCHARGE
            FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table.GenerateValues(DefaultValues.DEFAULT_ROW, new List<double> { 0.0, 0.55, 1.2, 1.9, 3.0, 4.5, 5.3, 8.8 }, new[] { new[] { 50.0, 50.0, 70.0, 100.0, 125.0, 150.0, 160.0, 200.0 } });

            // TABLE DS RETARD REV LIMITER SPEED
            FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table.GenerateValues(DefaultValues.DEFAULT_ROW, new List<double> { 0.0, 0.5, 1.1, 1.8, 3.0, 4.6, 5.8, 7.5, 9.0, 10 }, new[] { new[] { 55.0, 57.0, 75.0, 100.0, 130.0, 150.0, 165.0, 185.0, 190.0, 200.0 } });

            // TABLE GEARSHIFT RETARD RPM
            FuncTables.Func_GearRetard_Table.GenerateDefaultValues(GetListWithLimiter(new List<double> { 1, 2, 3, 4, 5, 6 }, Config.GearQtde, true), GetListWithLimiter(new List<double> { 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000, 10000, 11000, 12000, 13000, 14000, 15000, 16000 }, Config.MaxRPM, true), 0);

            // TABLE GEARSHIFT TARGET RPM
            FuncTables.Wstgt_Target_Gear_RPM_Table.GenerateValues(GetListWithLimiter(new List<double> { 1, 2, 3, 4, 5, 6 }, Config.GearQtde, true), new List<double> { 3000, 5000, 6000, 7000, 8000, 9000, 10000 }, new[] { new[] { 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5 }, new[] { 1.4, 1.23, 1.14, 1.06, 0.97, 0.89, 0.8 }, new[] { 1.8, 1.63, 1.54, 1.46, 1.37, 1.29, 1.2 }, new[] { 1.8, 1.8, 1.8, 1.8, 1.8, 1.8, 1.8 }, new[] { 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0 }, new[] { 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0 } });

            // TABLE GEARSHIFT TARGET TIME
            FuncTables.Wstgt_Target_Gear_Time_Table.GenerateValues(GetListWithLimiter(new List<double> { 1, 2, 3, 4, 5, 6 }, Config.GearQtde, true), new List<double> { 0.0, 0.2, 0.5, 0.8, 1.2, 2.0, 3.0 }, new[] { new[] { 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5 }, new[] { 1.4, 1.23, 1.14, 1.06, 0.97, 0.89, 0.8 }, new[] { 1.8, 1.63, 1.54, 1.46, 1.37, 1.29, 1.2 }, new[] { 1.8, 1.8, 1.8, 1.8, 1.8, 1.8, 1.8 }, new[] { 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0 }, new[] { 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0 } });
        }

        /// <summary>
        /// Maps a flat output number to its named configuration object. Any number outside 0–31
        /// falls through the switch and yields null.
        /// </summary>
        private OutSensor GetSensor(int outNum)
        {
            // This local is named Config, so inside this method it hides the class's own Config
            // member.
            OutSensor Config = null;
            switch (outNum)
            {
                // Numbers 0–7 map to A1–A8, 8–15 to B1–B8 and 16–19 to C1–C4.
                case 0: Config = IOSensors.Config_A1; break;
                case 1: Config = IOSensors.Config_A2; break;
                case 2: Config = IOSensors.Config_A3; break;
                case 3: Config = IOSensors.Config_A4; break;
                case 4: Config = IOSensors.Config_A5; break;
                case 5: Config = IOSensors.Config_A6; break;
                case 6: Config = IOSensors.Config_A7; break;
                case 7: Config = IOSensors.Config_A8; break;
                case 8: Config = IOSensors.Config_B1; break;
                case 9: Config = IOSensors.Config_B2; break;
                case 10: Config = IOSensors.Config_B3; break;
                case 11: Config = IOSensors.Config_B4; break;
                case 12: Config = IOSensors.Config_B5; break;
                case 13: Config = IOSensors.Config_B6; break;
                case 14: Config = IOSensors.Config_B7; break;
                case 15: Config = IOSensors.Config_B8; break;
                case 16: Config = IOSensors.Config_C1; break;
                case 17: Config = IOSensors.Config_C2; break;
                case 18: Config = IOSensors.Config_C3; break;
                case 19: Config = IOSensors.Config_C4; break;
                // The sequence then continues: 20–27 map to A9–A16 and 28–31 to C5–C8, so
                // numbering is not in bank order.
                case 20: Config = IOSensors.Config_A9; break;
                case 21: Config = IOSensors.Config_A10; break;
                case 22: Config = IOSensors.Config_A11; break;
                case 23: Config = IOSensors.Config_A12; break;
                case 24: Config = IOSensors.Config_A13; break;
                case 25: Config = IOSensors.Config_A14; break;
                case 26: Config = IOSensors.Config_A15; break;
                case 27: Config = IOSensors.Config_A16; break;
                case 28: Config = IOSensors.Config_C5; break;
                case 29: Config = IOSensors.Config_C6; break;
                case 30: Config = IOSensors.Config_C7; break;
                case 31: Config = IOSensors.Config_C8; break;
            }
            return Config;
        }

        /// <summary>
        /// Same as the three-argument form with addLimiter false, so the result is truncated at the
        /// limit rather than capped with it.
        /// </summary>
        public static List<double> GetListWithLimiter(List<double> lista, double value)
        {
            return GetListWithLimiter(lista, value, false);
        }

        /// <summary>
        /// With addLimiter true it keeps the entries strictly below value and then makes value the
        /// last point. With addLimiter false it copies entries up to and including the first one
        /// that reaches value. The input list is never modified, and a new list is always returned.
        /// </summary>
        public static List<double> GetListWithLimiter(List<double> lista, double value, bool addLimiter)
        {
            var newList = new List<double>();
            // In limiter mode the result always ends with value itself. If value is at or below
            // the first entry, the result is just {value}.
            if (addLimiter)
            {
                for (int i = 0; i < lista.Count; i++)
                    if (lista[i] < value) newList.Add(lista[i]);
                // If some entry was dropped, value is appended, so {1..6} with 4 gives {1,2,3,4}.
                // If none was dropped, the last kept entry is overwritten, so {1..6} with 9 gives
                // {1,2,3,4,5,9}. The overwrite needs a non-empty input list.
                if (newList.Count < lista.Count) newList.Add(value);
                else newList[newList.Count - 1] = value;
            }
            else
            {
                // Without the limiter, {1,2,3,4,5,6} with value 3 gives {1,2,3}. A value above
                // every entry returns a full copy.
                for (int i = 0; i < lista.Count; i++)
                {
                    newList.Add(lista[i]);
                    // The comparison runs after the Add, so the first entry that reaches the limit
                    // is kept and the copy stops there.
                    if (lista[i] >= value)
                        break;
                }
            }
            return newList;
        }

        /// <summary>
        /// Assigns injector functions for bank A and bank B to free outputs. It only does so when
        /// injection pin mode is Auto; otherwise it leaves every output as it is.
        /// </summary>
        public void AttribInjPins()
        {
            // In any non-Auto mode the user's manual pin choices stay as they are, including
            // existing injection assignments.
            if (Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
            {
                // Limpa os sensores de injeção
                for (int i = 0; i < InOutSensors.SENSOR_OUT_COUNT; i++)
                {
                    // Clearing step: every output whose function is in the injection list is reset
                    // to no function, normal GPIO and a zero PWM time base. Assignment then starts
                    // from a clean slate.
                    OutSensor sensor = IOSensors.GetOutSensorByIndex(i);
                    if (sensor != null) if (OutSensor.INJ_OUTFUNC_LST.Contains(sensor.OutputFunction))
                        {
                            sensor.OutputFunction = OutSensor.OutputFunctionEnum.Nenhum;
                            sensor.OutputMode = OutSensor.OutputModeEnum.GPIO_Normal;
                            sensor.PWMTimeBase = 0;
                        }
                }

                // Se bank A está habilitado
                if (Config.EngineFlags.BankA_Enabled)
                {
                    // Configura os pinos para BankA
                    int noBankA = 0;
                    // Batch and semi-sequential banks use the configured output count. Sequential
                    // banks use one output per cylinder. Any other mode leaves the count at zero,
                    // so the bank gets no outputs.
                    if (Config.EngineFlags.BankA_Mode == Configuration.Engine.EngineFlagsType.BankModeEnum.Batch || Config.EngineFlags.BankA_Mode == Configuration.Engine.EngineFlagsType.BankModeEnum.SemiSequencial)
                        noBankA = Config.BankAOutNum;
                    else if (Config.EngineFlags.BankA_Mode == Configuration.Engine.EngineFlagsType.BankModeEnum.Sequencial)
                        noBankA = Config.NoCilindros;

                    // Atribui os pinos
                    for (int i = 0; i < noBankA; i++)
                    {
                        // The scan restarts at index 0 for every cylinder. It works only because
                        // each assignment marks the chosen output as injection, so the next pass
                        // skips it.
                        for (int j = 0; j < InOutSensors.SENSOR_OUT_COUNT; j++)
                        {
                            // Outputs already carrying an ignition or injection function are
                            // skipped, so injectors never take over ignition pins. Outputs with
                            // any other function can be reassigned.
                            if (GetOutInjByIndex(j) != null) if (!OutSensor.IGN_OUTFUNC_LST.Contains(GetOutInjByIndex(j).OutputFunction) && !OutSensor.INJ_OUTFUNC_LST.Contains(GetOutInjByIndex(j).OutputFunction))
                                {
                                    // This relies on the injection enum members being consecutive:
                                    // i = 2 gives the member two past Inj_A_Cil_1. Outputs are
                                    // handed out in scan order, so the first free output gets
                                    // cylinder 1.
                                    GetOutInjByIndex(j).OutputFunction = (OutSensor.OutputFunctionEnum)((int)OutSensor.OutputFunctionEnum.Inj_A_Cil_1 + i);
                                    GetOutInjByIndex(j).OutputMode = OutSensor.OutputModeEnum.GPIO_Normal;
                                    GetOutInjByIndex(j).PWMTimeBase = 0;
                                    // Stops after one output per cylinder. If no free output is
                                    // found, that cylinder simply gets no pin, and the loop moves
                                    // on.
                                    break;
                                }
                        }
                    }
                }

                // Se bank B está habilitado
                if (Config.EngineFlags.BankB_Enabled)
                {
                    // Configura os pinos para BankB
                    int noBankB = 0;
                    // Bank B follows the same count rules as bank A, using BankBOutNum for batch
                    // and semi-sequential modes.
                    if (Config.EngineFlags.BankB_Mode == Configuration.Engine.EngineFlagsType.BankModeEnum.Batch || Config.EngineFlags.BankB_Mode == Configuration.Engine.EngineFlagsType.BankModeEnum.SemiSequencial)
                        noBankB = Config.BankBOutNum;
                    else if (Config.EngineFlags.BankB_Mode == Configuration.Engine.EngineFlagsType.BankModeEnum.Sequencial)
                        noBankB = Config.NoCilindros;

                    // Atribui os pinos
                    for (int i = 0; i < noBankB; i++)
                    {
                        // Bank B assignment runs after bank A, so it only finds outputs that bank
                        // A did not already claim.
                        for (int j = 0; j < InOutSensors.SENSOR_OUT_COUNT; j++)
                        {
                            if (GetOutInjByIndex(j) != null) if (!OutSensor.INJ_OUTFUNC_LST.Contains(GetOutInjByIndex(j).OutputFunction) && !OutSensor.IGN_OUTFUNC_LST.Contains(GetOutInjByIndex(j).OutputFunction))
                                {
                                    // Bank B cylinders are numbered from Inj_B_Cil_1 with the same
                                    // consecutive-enum arithmetic as bank A.
                                    GetOutInjByIndex(j).OutputFunction = (OutSensor.OutputFunctionEnum)((int)OutSensor.OutputFunctionEnum.Inj_B_Cil_1 + i);
                                    GetOutInjByIndex(j).OutputMode = OutSensor.OutputModeEnum.GPIO_Normal;
                                    GetOutInjByIndex(j).PWMTimeBase = 0;
                                    break;
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Assigns ignition functions to outputs when ignition pin mode is Auto. The number of
        /// outputs and their functions depend on engine type, distributor, VeldeNix bus,
        /// wasted-spark and coil settings. It can also set input 9 up as an MSD cut input.
        /// </summary>
        public void AttribIgnPins()
        {
            if (Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
            {
                // Limpa os sensores de ignição
                for (int i = 0; i < InOutSensors.SENSOR_OUT_COUNT; i++)
                {
                    // The clearing runs before the Ignition_Enabled check. So in Auto mode,
                    // turning ignition off leaves no output with an ignition function.
                    OutSensor sensor = IOSensors.GetOutSensorByIndex(i);
                    if (sensor != null) if (OutSensor.IGN_OUTFUNC_LST.Contains(sensor.OutputFunction))
                        {
                            sensor.OutputFunction = OutSensor.OutputFunctionEnum.Nenhum;
                            sensor.OutputMode = OutSensor.OutputModeEnum.GPIO_Normal;
                            sensor.PWMTimeBase = 0;
                        }
                }

                int noIgn = 0;
                // Pin offset used only for the single-output MSD distributor case below. It is
                // output 8 normally and output 0 on the FT45 class.
                int off = 8; // Offset de 8 pinos
                if (FT_CLASS == EcuClassEnum.FT45_CLASS) off = 0;

                // Se ignição ligada
                if (Config.EngineFlags.Ignition_Enabled)
                {
                    // Se for rotativo então 2 chaves por cilindro
                    if (Config.EngineFlags.EngineType == Configuration.Engine.EngineFlagsType.EngineTypeEnum.Rotativo)
                    {
                        // Ignição COP
                        noIgn = Config.NoCilindros;
                        // Rotary engines get two ignition outputs per rotor: all leading outputs
                        // are assigned first, then all trailing ones.
                        for (int i = 0; i < noIgn; i++)
                        {
                            // Unlike injection, this scan only skips outputs that already hold an
                            // ignition function. An output with an injection or other function
                            // here can be reassigned.
                            for (int j = 0; j < InOutSensors.SENSOR_OUT_COUNT; j++)
                            {
                                // Ignição Principal
                                if (GetOutIgnByIndex(j) != null)
                                    if (!OutSensor.IGN_OUTFUNC_LST.Contains(GetOutIgnByIndex(j).OutputFunction))
                                    {
                                        // Leading and trailing members are taken with a stride of
                                        // 2 from their first member. So i = 1 gives the member two
                                        // past Ign_Leading_1.
                                        GetOutIgnByIndex(j).OutputFunction = (OutSensor.OutputFunctionEnum)((int)OutSensor.OutputFunctionEnum.Ign_Leading_1 + (i * 2));
                                        GetOutIgnByIndex(j).OutputMode = OutSensor.OutputModeEnum.GPIO_Normal;
                                        GetOutIgnByIndex(j).PWMTimeBase = 0;
                                        break;
                                    }
                            }
                        }
                        // The trailing pass starts after all leading outputs are set. With 2
                        // rotors, the outputs in scan order get Leading 1, Leading 2, Trailing 1,
                        // Trailing 2.
                        for (int i = 0; i < noIgn; i++)
                        {
                            for (int j = 0; j < InOutSensors.SENSOR_OUT_COUNT; j++)
                            {
                                // Ignição Global
                                if (GetOutIgnByIndex(j) != null)
                                    if (!OutSensor.IGN_OUTFUNC_LST.Contains(GetOutIgnByIndex(j).OutputFunction))
                                    {
                                        GetOutIgnByIndex(j).OutputFunction = (OutSensor.OutputFunctionEnum)((int)OutSensor.OutputFunctionEnum.Ign_Trailing_1 + (i * 2));
                                        GetOutIgnByIndex(j).OutputMode = OutSensor.OutputModeEnum.GPIO_Normal;
                                        GetOutIgnByIndex(j).PWMTimeBase = 0;
                                        break;
                                    }
                            }
                        }
                    }
                    else
                    {
                        // Com distribuidor ou VeldeNix só usa um pino
                        if (Config.EngineFlags.Distributor || (Config.EngineFlags.VeldeNix_EN && Config.EngineFlags.VeldeNixBus))
                            noIgn = 1;
                        else if (Config.EngineFlags.WastedSpark == Configuration.Engine.EngineFlagsType.WastedSparkEnum.Perdida) // Faísca perdida
                        {
                            // Wasted spark with double coils fires cylinder pairs: 8 cylinders
                            // give 4 outputs.
                            if (Config.EngineFlags.Coil == Configuration.Engine.EngineFlagsType.CoilEnum.Double) // Ignição Dupla
                            {
                                noIgn = Config.NoCilindros / 2; // metade dos cilindros
                                // Keeps at least one output when integer division gives zero, for
                                // example with a single cylinder.
                                if (noIgn == 0) noIgn = 1;
                            }
                            else
                            {
                                noIgn = Config.NoCilindros;
                                // Wasted spark with single coils uses one output per cylinder,
                                // capped at 8.
                                if (noIgn > 8) noIgn = 8;
                            }
                        }
                        else
                        {
                            noIgn = Config.NoCilindros; // Faísca sequencial
                            // Sequential spark is capped at 12 outputs, so a 16-cylinder engine
                            // gets only Ign_Cil_1 through the member eleven past it.
                            if (noIgn > 12) noIgn = 12; // Ignition limit 12 output
                        }

                        // Com distribuidor MSD ou VeldeNix gera só o pino Ign Cil 1
                        if ((Config.EngineFlags.Distributor && Config.EngineFlags.IgnOutputEdge == Configuration.Engine.EngineFlagsType.IgnOutputEdgeEnum.MSD) || (Config.EngineFlags.VeldeNix_EN && Config.EngineFlags.VeldeNixBus))
                        {
                            // Ignição Principal
                            if (Config.EngineFlags.VeldeNix_EN && Config.EngineFlags.VeldeNixBus)
                            {
                                // VeldeNix over the bus always writes output index 0, ignoring the
                                // offset and whatever function it held.
                                if (GetOutIgnByIndex(0) != null)
                                {
                                    GetOutIgnByIndex(0).OutputFunction = OutSensor.OutputFunctionEnum.Ign_Cil_1;
                                    GetOutIgnByIndex(0).OutputMode = OutSensor.OutputModeEnum.GPIO_Normal;
                                    GetOutIgnByIndex(0).PWMTimeBase = 0;
                                }
                            }
                            else
                            {
                                // The MSD distributor output goes straight to the offset index, 8
                                // or 0. It is written whatever that output held before and without
                                // the free-output scan.
                                if (GetOutIgnByIndex(off) != null)
                                {
                                    GetOutIgnByIndex(off).OutputFunction = OutSensor.OutputFunctionEnum.Ign_Cil_1;
                                    GetOutIgnByIndex(off).OutputMode = OutSensor.OutputModeEnum.GPIO_Normal;
                                    GetOutIgnByIndex(off).PWMTimeBase = 0;
                                }
                            }
                        }
                        else
                        {
                            // Ignição da bobina ou VeldeNix
                            for (int i = 0; i < noIgn; i++)
                            {
                                // Coil case: each of the noIgn cylinders takes the first output
                                // not already holding an ignition function, in ascending index
                                // order.
                                for (int j = 0; j < InOutSensors.SENSOR_OUT_COUNT; j++)
                                {
                                    if (GetOutIgnByIndex(j) != null)
                                        if (!OutSensor.IGN_OUTFUNC_LST.Contains(GetOutIgnByIndex(j).OutputFunction))
                                        {
                                            // The member i past Ign_Cil_1 is used, which again
                                            // assumes the per-cylinder ignition members are
                                            // consecutive.
                                            GetOutIgnByIndex(j).OutputFunction = (OutSensor.OutputFunctionEnum)((int)OutSensor.OutputFunctionEnum.Ign_Cil_1 + i);
                                            GetOutIgnByIndex(j).OutputMode = OutSensor.OutputModeEnum.GPIO_Normal;
                                            GetOutIgnByIndex(j).PWMTimeBase = 0;
                                            break;
                                        }
                                }
                            }
                        }
                    }

                    // Verifica se tem MSD para configurar
                    if (!(FT_CLASS == EcuClassEnum.FT45_CLASS) && Config.EngineFlags.IgnOutputEdge == Configuration.Engine.EngineFlagsType.IgnOutputEdgeEnum.MSD && Config.EngineFlags.MSDCut_Enabled && Config.EngineFlags.Distributor)
                    {
                        // Runs only for non-FT45 units with MSD edge, MSD cut enabled and a
                        // distributor. It sets input 9 up as a digital MSD cut input measuring
                        // ignition-cut RPM. When these conditions are false, this method leaves
                        // the input's settings unchanged.
                        IOSensors.GetInSensorByIndex(9).SensorType = InSensor.SensorTypeEnum.MSDCutOut;
                        IOSensors.GetInSensorByIndex(9).MeasureType = InSensor.MeasureTypeEnum.IGNCutRPM;
                        IOSensors.GetInSensorByIndex(9).ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                        IOSensors.GetInSensorByIndex(9).DigitalConfig = InSensor.DigitalConfigEnum.DigitalLevelOut;
                    }
                }
            }
        }
    }
}
