/*
 * Part of Config that resets or seeds configuration values and describes predefined crank trigger
 * wheels. GenerateDefaultValues first lets each owned table build its own defaults, then
 * overwrites chosen entries: injection and ignition angles, VVTI actuator modes and the MAF curve.
 * Those table-level calls must run before the overrides that touch their entries. NHRA_CleanValues
 * zeroes the nitro-stage and wheelie-stage values in place. GetCrankTriggerSettings turns a
 * predefined wheel value into a CrankTriggerSettings object. IsSyncSensorSymmetric uses that
 * object, or the gap table for custom wheels, to decide whether a wheel's gaps repeat evenly.
 */
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace FTManager_Bll.FTAdjust.Configuration {
    public partial class Config {

        #region Clean
        /// <summary>
        /// Hashing is handed to the base class unchanged, so none of the configuration values below
        /// take part in it.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Zeroes the nitro-stage and wheelie-stage settings in place. The arrays keep their length
        /// and identity and only their elements are reset, so code holding a reference to one of
        /// them sees the cleared values. Each array must be non-null, or reading its Length throws.
        /// </summary>
        public void NHRA_CleanValues()
        {
            // Both throttle-position thresholds are cleared together, so neither keeps an old
            // value while the other is zero.
            ProNitroTpsOnAbove = 0d;
            ProNitroTpsOffBelow = 0d;

            // Each delay array is cleared by its own loop because the arrays can differ in length.
            // A zero-length array is passed over without error.
            for (int i = 0; i < ProNitroInjStagesDelay.Length; i++)
            { ProNitroInjStagesDelay[i] = 0d; }

            for (int i = 0; i < ProNitroIgnStagesDelay.Length; i++)
            { ProNitroIgnStagesDelay[i] = 0d; }

            for (int i = 0; i < ProNitroReturnDelay.Length; i++)
            { ProNitroReturnDelay[i] = 0d; }

            // Stage enable flags go to false, so no stage stays switched on with its delays
            // cleared.
            for (int i = 0; i < ProNitro_Stages_EN.Length; i++)
            { ProNitro_Stages_EN[i] = false; }

            // The retard-stage and cut-stage settings are single values and are zeroed directly.
            WheelieRetardStageHeight = 0d;
            WheelieRetardStageYawrate = 0d;
            WheelieRetardStageRetard = 0d;
            WheelieRetardStageRetRamp = 0d;
            WheelieCutStageHeight = 0d;
            WheelieCutStageYawrate = 0d;
            WheelieCutStageDuration = 0d;
        }
        #endregion

        #region Inicialização

        /// <summary>
        /// Seeds a configuration. Each owned table, flag set and sensor first builds its own
        /// defaults, then specific entries are overwritten further down. The order matters. The
        /// loops over InjAngleTable and IgnAngleTable, and the MAF fill, write to entries that
        /// these earlier calls set up. Running the overrides first would leave them with no entries
        /// to change, or let the table-level defaults replace them afterwards.
        /// </summary>
        public void GenerateDefaultValues()
        {
            InjAngleTable.GenerateDefaultValues();
            IgnAngleTable.GenerateDefaultValues();
            WheelGapTable.GenerateDefaultValues();
            CamSyncTeethTable.GenerateDefaultValues();
            AlertasFlags.GenerateDefaultValues();
            GearRamps.GenerateDefaultValues();
            // All four cam sensors, intake and exhaust, build their own defaults before anything
            // below reads them.
            CamSensor_Intake_1.GenerateDefaultValues();
            CamSensor_Intake_2.GenerateDefaultValues();
            CamSensor_Exaust_1.GenerateDefaultValues();
            CamSensor_Exaust_2.GenerateDefaultValues();

            // Each injection entry is tied to the output numbered one above its key, starts on
            // Bancada_A and gets angle 0. For example, key 0 asks TryParseEnum for output 1 and
            // key 3 asks for output 4. The entry's current Saida is passed as the second argument.
            foreach (int Id in InjAngleTable.Table.Keys)
            {
                InjAngleTable.Table[Id].Saida = (Id + 1).TryParseEnum<InjectionAngleItem.InjSaida>(InjAngleTable.Table[Id].Saida);
                InjAngleTable.Table[Id].Bancada = InjectionAngleItem.InjBancada.Bancada_A;
                InjAngleTable.Table[Id].Angulo = 0;
            }

            // Ignition entries follow the same key-plus-one output rule with angle 0. No bank is
            // assigned here, because only injection entries carry Bancada.
            foreach (int Id in IgnAngleTable.Table.Keys)
            {
                IgnAngleTable.Table[Id].Saida = (Id + 1).TryParseEnum<IgnitionAngleItem.IgnSaida>(IgnAngleTable.Table[Id].Saida);
                IgnAngleTable.Table[Id].Angulo = 0;
            }



            // Intake VVTI actuators default to Advance and exhaust actuators to Retard. Only the
            // actuator mode flag is set here, and the other VVTI settings keep whatever values
            // they already hold.
            VVTI_Intake_1.VVTIFlags.Actuator_Mode = VVTIFlagsType.VVTIActuatorModeEnum.Advance;
            VVTI_Intake_2.VVTIFlags.Actuator_Mode = VVTIFlagsType.VVTIActuatorModeEnum.Advance;
            VVTI_Exaust_1.VVTIFlags.Actuator_Mode = VVTIFlagsType.VVTIActuatorModeEnum.Retard;
            VVTI_Exaust_2.VVTIFlags.Actuator_Mode = VVTIFlagsType.VVTIActuatorModeEnum.Retard;

            // The shifter and automatic gearbox maps each build their own defaults. None of the
            // overrides in this method touch them afterwards.
            Shifter_Position_Map.GenerateDefaultValues();
            AutoGearboxOut_Map_Down.GenerateDefaultValues();
            AutoGearboxOut_Map_Up.GenerateDefaultValues();
            AutoGearboxOut_Map_Transb.GenerateDefaultValues();
            AutoGearboxOut_Interm_Map_Up.GenerateDefaultValues();
            AutoGearboxOut_Interm_Map_Down.GenerateDefaultValues();
            // MAFSetupTable must build its entries before GenerateMafDefaultValues runs, because
            // that method indexes keys 0 to 31 directly and overwrites those entries.
            MAFSetupTable.GenerateDefaultValues();
            GenerateMafDefaultValues();
            // The remaining automatic gearbox, blip, clutch and handbrake tables each fill their
            // own defaults. This method sets nothing in them afterwards.
            AutoGearBox_Pwm_Table.GenerateDefaultValues();
            AutoGearBox_Timers_Table.GenerateDefaultValues();
            Blip_EtcClose_Table.GenerateDefaultValues();
            Blip_EtcOpen_Table.GenerateDefaultValues();
            AutoGearBox_Hold_Corr_Table.GenerateDefaultValues();
            Blip_Delay_Table.GenerateDefaultValues();
            AutoGearBox_Gear_Config_Table.GenerateDefaultValues();
            AutoGearBox_GearShift_Config_Up_Table.GenerateDefaultValues();
            AutoGearBox_GearShift_Config_Dn_Table.GenerateDefaultValues();
            AutoGearBox_Vitual_Clutch_Table.GenerateDefaultValues();
            AutoGearBox_Vitual_Handbrake_Table.GenerateDefaultValues();
            AutoGearboxOut_Interm_Map_Up_Full.GenerateDefaultValues();
            AutoGearboxOut_Interm_Map_Dn_Full.GenerateDefaultValues();
        }

        /// <summary>
        /// Fills the 32 MAF points, keys 0 through 31, with a fixed curve. Input_Hz falls at every
        /// step from 3818 to 1073, while Input_Airflow rises from 0.8 to 411.41. Each point's
        /// Output_Airflow equals its Input_Airflow, so the output side starts as a copy of the
        /// input. Filter is 2 at every point. All 32 keys must already exist, which is why
        /// GenerateDefaultValues calls MAFSetupTable.GenerateDefaultValues first.
        /// </summary>
        public void GenerateMafDefaultValues()
        {
            // Point 0 pairs the highest frequency, 3818, with the smallest airflow, 0.8.
            MAFSetupTable.Table[0].Input_Hz = 3818;
            MAFSetupTable.Table[0].Input_Airflow = 0.8;
            MAFSetupTable.Table[0].Filter = 2;
            MAFSetupTable.Table[0].Output_Airflow = 0.8;
            MAFSetupTable.Table[1].Input_Hz = 3570;
            MAFSetupTable.Table[1].Input_Airflow = 1.11;
            MAFSetupTable.Table[1].Filter = 2;
            MAFSetupTable.Table[1].Output_Airflow = 1.11;
            MAFSetupTable.Table[2].Input_Hz = 3352;
            MAFSetupTable.Table[2].Input_Airflow = 1.52;
            MAFSetupTable.Table[2].Filter = 2;
            MAFSetupTable.Table[2].Output_Airflow = 1.52;
            MAFSetupTable.Table[3].Input_Hz = 3222;
            MAFSetupTable.Table[3].Input_Airflow = 1.85;
            MAFSetupTable.Table[3].Filter = 2;
            MAFSetupTable.Table[3].Output_Airflow = 1.85;
            MAFSetupTable.Table[4].Input_Hz = 3133;
            MAFSetupTable.Table[4].Input_Airflow = 2.14;
            MAFSetupTable.Table[4].Filter = 2;
            MAFSetupTable.Table[4].Output_Airflow = 2.14;
            MAFSetupTable.Table[5].Input_Hz = 3028;
            MAFSetupTable.Table[5].Input_Airflow = 2.53;
            MAFSetupTable.Table[5].Filter = 2;
            MAFSetupTable.Table[5].Output_Airflow = 2.53;
            MAFSetupTable.Table[6].Input_Hz = 2945;
            MAFSetupTable.Table[6].Input_Airflow = 2.91;
            MAFSetupTable.Table[6].Filter = 2;
            MAFSetupTable.Table[6].Output_Airflow = 2.91;
            MAFSetupTable.Table[7].Input_Hz = 2849;
            MAFSetupTable.Table[7].Input_Airflow = 3.45;
            MAFSetupTable.Table[7].Filter = 2;
            MAFSetupTable.Table[7].Output_Airflow = 3.45;
            // Point 8 at 2762 carries 4.03, about five times point 0's airflow, while the
            // frequency has dropped by roughly a quarter.
            MAFSetupTable.Table[8].Input_Hz = 2762;
            MAFSetupTable.Table[8].Input_Airflow = 4.03;
            MAFSetupTable.Table[8].Filter = 2;
            MAFSetupTable.Table[8].Output_Airflow = 4.03;
            MAFSetupTable.Table[9].Input_Hz = 2660;
            MAFSetupTable.Table[9].Input_Airflow = 4.85;
            MAFSetupTable.Table[9].Filter = 2;
            MAFSetupTable.Table[9].Output_Airflow = 4.85;
            MAFSetupTable.Table[10].Input_Hz = 2584;
            MAFSetupTable.Table[10].Input_Airflow = 5.52;
            MAFSetupTable.Table[10].Filter = 2;
            MAFSetupTable.Table[10].Output_Airflow = 5.52;
            MAFSetupTable.Table[11].Input_Hz = 2423;
            MAFSetupTable.Table[11].Input_Airflow = 7.73;
            MAFSetupTable.Table[11].Filter = 2;
            MAFSetupTable.Table[11].Output_Airflow = 7.73;
            MAFSetupTable.Table[12].Input_Hz = 2341;
            MAFSetupTable.Table[12].Input_Airflow = 9.19;
            MAFSetupTable.Table[12].Filter = 2;
            MAFSetupTable.Table[12].Output_Airflow = 9.19;
            MAFSetupTable.Table[13].Input_Hz = 2272;
            MAFSetupTable.Table[13].Input_Airflow = 10.67;
            MAFSetupTable.Table[13].Filter = 2;
            MAFSetupTable.Table[13].Output_Airflow = 10.67;
            // At point 14, 2191 carries 12.78. Each frequency step here is about 65 to 80 while
            // the airflow grows by about two per step.
            MAFSetupTable.Table[14].Input_Hz = 2191;
            MAFSetupTable.Table[14].Input_Airflow = 12.78;
            MAFSetupTable.Table[14].Filter = 2;
            MAFSetupTable.Table[14].Output_Airflow = 12.78;
            MAFSetupTable.Table[15].Input_Hz = 2125;
            MAFSetupTable.Table[15].Input_Airflow = 14.84;
            MAFSetupTable.Table[15].Filter = 2;
            MAFSetupTable.Table[15].Output_Airflow = 14.84;
            MAFSetupTable.Table[16].Input_Hz = 2051;
            MAFSetupTable.Table[16].Input_Airflow = 17.66;
            MAFSetupTable.Table[16].Filter = 2;
            MAFSetupTable.Table[16].Output_Airflow = 17.66;
            MAFSetupTable.Table[17].Input_Hz = 1991;
            MAFSetupTable.Table[17].Input_Airflow = 20.45;
            MAFSetupTable.Table[17].Filter = 2;
            MAFSetupTable.Table[17].Output_Airflow = 20.45;
            MAFSetupTable.Table[18].Input_Hz = 1918;
            MAFSetupTable.Table[18].Input_Airflow = 24.58;
            MAFSetupTable.Table[18].Filter = 2;
            MAFSetupTable.Table[18].Output_Airflow = 24.58;
            MAFSetupTable.Table[19].Input_Hz = 1857;
            MAFSetupTable.Table[19].Input_Airflow = 28.71;
            MAFSetupTable.Table[19].Filter = 2;
            MAFSetupTable.Table[19].Output_Airflow = 28.71;
            MAFSetupTable.Table[20].Input_Hz = 1791;
            MAFSetupTable.Table[20].Input_Airflow = 34.15;
            MAFSetupTable.Table[20].Filter = 2;
            MAFSetupTable.Table[20].Output_Airflow = 34.15;
            MAFSetupTable.Table[21].Input_Hz = 1738;
            MAFSetupTable.Table[21].Input_Airflow = 39.56;
            MAFSetupTable.Table[21].Filter = 2;
            MAFSetupTable.Table[21].Output_Airflow = 39.56;
            MAFSetupTable.Table[22].Input_Hz = 1676;
            MAFSetupTable.Table[22].Input_Airflow = 47.31;
            MAFSetupTable.Table[22].Filter = 2;
            MAFSetupTable.Table[22].Output_Airflow = 47.31;
            MAFSetupTable.Table[23].Input_Hz = 1626;
            MAFSetupTable.Table[23].Input_Airflow = 54.82;
            MAFSetupTable.Table[23].Filter = 2;
            MAFSetupTable.Table[23].Output_Airflow = 54.82;
            // Steps widen toward the high end. From point 23 to point 24 the frequency drops by
            // 105 (1626 to 1521) while the airflow jumps from 54.82 to 75.97.
            MAFSetupTable.Table[24].Input_Hz = 1521;
            MAFSetupTable.Table[24].Input_Airflow = 75.97;
            MAFSetupTable.Table[24].Filter = 2;
            MAFSetupTable.Table[24].Output_Airflow = 75.97;
            MAFSetupTable.Table[25].Input_Hz = 1420;
            MAFSetupTable.Table[25].Input_Airflow = 105.55;
            MAFSetupTable.Table[25].Filter = 2;
            MAFSetupTable.Table[25].Output_Airflow = 105.55;
            MAFSetupTable.Table[26].Input_Hz = 1327;
            MAFSetupTable.Table[26].Input_Airflow = 146.33;
            MAFSetupTable.Table[26].Filter = 2;
            MAFSetupTable.Table[26].Output_Airflow = 146.33;
            MAFSetupTable.Table[27].Input_Hz = 1280;
            MAFSetupTable.Table[27].Input_Airflow = 173.91;
            MAFSetupTable.Table[27].Filter = 2;
            MAFSetupTable.Table[27].Output_Airflow = 173.91;
            MAFSetupTable.Table[28].Input_Hz = 1232;
            MAFSetupTable.Table[28].Input_Airflow = 209.9;
            MAFSetupTable.Table[28].Filter = 2;
            MAFSetupTable.Table[28].Output_Airflow = 209.9;
            MAFSetupTable.Table[29].Input_Hz = 1171;
            MAFSetupTable.Table[29].Input_Airflow = 267.92;
            MAFSetupTable.Table[29].Filter = 2;
            MAFSetupTable.Table[29].Output_Airflow = 267.92;
            MAFSetupTable.Table[30].Input_Hz = 1111;
            MAFSetupTable.Table[30].Input_Airflow = 346.85;
            MAFSetupTable.Table[30].Filter = 2;
            MAFSetupTable.Table[30].Output_Airflow = 346.85;
            // Point 31 is the last key written, with the lowest frequency, 1073, and the largest
            // airflow, 411.41.
            MAFSetupTable.Table[31].Input_Hz = 1073;
            MAFSetupTable.Table[31].Input_Airflow = 411.41;
            MAFSetupTable.Table[31].Filter = 2;
            MAFSetupTable.Table[31].Output_Airflow = 411.41;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns if the wheel type has symmetric wheel gaps.
        /// </summary>
        /// <param name="wheel"></param>
        /// <param name="numCyl"></param>
        /// <param name="wheelGapTable"></param>
        /// <returns></returns>
        public static bool IsSyncSensorSymmetric(Config.PredefRefSyncSensorEnum wheel, int numCyl, WheelGapSetupTable wheelGapTable)
        {
            // Three groups decide the result. Even-tooth wheels depend on the cylinder count, the
            // listed multi-gap wheels are always symmetric, and a custom wheel is judged from its
            // gap table. Every other value falls through to false, including the missing-tooth
            // wheels, the additional-tooth wheels and the multi-gap types not named here.
            switch (wheel)
            {
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_1:
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_2:
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_3:
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_4:
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_5:
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_6:
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_8:
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_10:
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_12:
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_24:
                    // For these types the tooth count is the number in the enum name. The wheel is
                    // reported as not symmetric only when its teeth equal half the cylinder count,
                    // using integer division. For example, numCyl 8 gives 4, so WheelTypeEnum_4
                    // returns false and WheelTypeEnum_8 returns true. numCyl 5 also gives 2, the
                    // same as numCyl 4.
                    CrankTriggerSettings crankTriggerSync = GetCrankTriggerSettings(wheel);
                    if (crankTriggerSync.WheelTeeth == (numCyl / 2)) return false;
                    return true;
                // These multi-gap wheels return true without looking at numCyl or the gap table.
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_36m2m2m2_VQ35:
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_36m1m1_VK56:
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_36m2m2:
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_44m2m2:
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_63m1m1m1:
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_20m2m2m2m2m2_Viper:
                    return true;
                case Config.PredefRefSyncSensorEnum.WheelTypeEnum_Custom:
                    // Both flags start at 0 and only become 1 when a compared pair matches. A
                    // table with fewer than two entries, or one whose first pair already has a
                    // zero gap, therefore returns false.
                    int symmetricGapsFlag = 0;
                    int symmetricTeethFlag = 0;

                    // A missing gap table cannot be checked and is reported as not symmetric.
                    if (wheelGapTable == null) return false;
                    // The keys are copied into a list so consecutive entries can be reached by
                    // position. Pairs are taken in the order the table enumerates its keys.
                    List<int> wheelGapIndex = wheelGapTable.Table.Keys.ToList();

                    // Compares each entry with the next one. i stops at Count - 2, so i + 1 always
                    // stays inside the list.
                    for (int i = 0; i < wheelGapIndex.Count - 1; i++)
                    {
                        double gapTeeth1 = wheelGapTable.Table[wheelGapIndex[i]].GapTeeth;
                        double teethNextGap1 = wheelGapTable.Table[wheelGapIndex[i]].TeethNextGap;
                        double threshold1 = wheelGapTable.Table[wheelGapIndex[i]].Threshold;
                        double gapTeeth2 = wheelGapTable.Table[wheelGapIndex[i + 1]].GapTeeth;
                        double teethNextGap2 = wheelGapTable.Table[wheelGapIndex[i + 1]].TeethNextGap;
                        double threshold2 = wheelGapTable.Table[wheelGapIndex[i + 1]].Threshold;
                        // Stopping at a zero gap keeps the flags from the last matching pair. For
                        // example, GapTeeth 2, 2, 0 with TeethNextGap 16, 16 compares a single
                        // pair, sets both flags to 1 and returns true.
                        if (gapTeeth1 == 0 || gapTeeth2 == 0) break; // don use parte do map

                        // teeth gaps
                        if (gapTeeth1 == gapTeeth2)
                        {
                            symmetricGapsFlag = 1;
                        }
                        else
                        {
                            // A single mismatch in gap size ends the scan with the gap flag at 0.
                            // The result is then false, whatever the teeth flag holds from earlier
                            // pairs.
                            symmetricGapsFlag = 0;
                            break;
                        }

                        // teeth between gaps
                        if (teethNextGap1 == teethNextGap2)
                        {
                            symmetricTeethFlag = 1;
                        }
                        else
                        {
                            // A mismatch in teeth between gaps also ends the scan. For example,
                            // TeethNextGap 16 followed by 14 gives false even when every gap size
                            // matched.
                            symmetricTeethFlag = 0;
                            break;
                        }
                    }
                    // Both flags are 1 only when the last compared pair matched on gap size and on
                    // teeth to the next gap, and no earlier pair broke the loop.
                    if (symmetricTeethFlag == 1 && symmetricGapsFlag == 1) return true;
                    return false;
            }
            // Reached by every enum value not named in the cases above.
            return false;
        }

        /// <summary>
        /// Builds a new CrankTriggerSettings for a predefined wheel. The requested value is stored
        /// first, then the switch fills in wheel type, tooth count, gap size, gap threshold and
        /// additional tooth angle. A value with no case, such as WheelTypeEnum_Custom, comes back
        /// with only PredefRefSyncSensor set and the other fields as the constructor left them.
        /// Each call returns a fresh object, so changes a caller makes do not affect later calls.
        /// </summary>
        public static CrankTriggerSettings GetCrankTriggerSettings(Config.PredefRefSyncSensorEnum predefRefSyncSensor)
        {
            CrankTriggerSettings crankTriggerSettings = new CrankTriggerSettings();
            crankTriggerSettings.PredefRefSyncSensor = predefRefSyncSensor;

            switch (predefRefSyncSensor)
            {
                // Plain even-tooth wheels. WheelTeeth is the count in the name, and gap teeth,
                // threshold and extra tooth angle are all 0 because these wheels have neither a
                // gap nor an extra tooth.
                case PredefRefSyncSensorEnum.WheelTypeEnum_1:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Sem_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 1;
                        crankTriggerSettings.GapTeeth = 0;
                        crankTriggerSettings.GapThreshold = 0;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_2:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Sem_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 2;
                        crankTriggerSettings.GapTeeth = 0;
                        crankTriggerSettings.GapThreshold = 0;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_3:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Sem_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 3;
                        crankTriggerSettings.GapTeeth = 0;
                        crankTriggerSettings.GapThreshold = 0;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_4:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Sem_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 4;
                        crankTriggerSettings.GapTeeth = 0;
                        crankTriggerSettings.GapThreshold = 0;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_5:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Sem_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 5;
                        crankTriggerSettings.GapTeeth = 0;
                        crankTriggerSettings.GapThreshold = 0;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_6:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Sem_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 6;
                        crankTriggerSettings.GapTeeth = 0;
                        crankTriggerSettings.GapThreshold = 0;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_8:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Sem_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 8;
                        crankTriggerSettings.GapTeeth = 0;
                        crankTriggerSettings.GapThreshold = 0;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_10:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Sem_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 10;
                        crankTriggerSettings.GapTeeth = 0;
                        crankTriggerSettings.GapThreshold = 0;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_12:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Sem_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 12;
                        crankTriggerSettings.GapTeeth = 0;
                        crankTriggerSettings.GapThreshold = 0;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                // WheelTypeEnum_24 is the largest even-tooth wheel in this group.
                // IsSyncSensorSymmetric compares its 24 teeth against half the cylinder count.
                case PredefRefSyncSensorEnum.WheelTypeEnum_24:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Sem_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 24;
                        crankTriggerSettings.GapTeeth = 0;
                        crankTriggerSettings.GapThreshold = 0;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                // Additional-tooth wheels keep GapTeeth at 0 and set a threshold and a signed
                // extra tooth angle instead. 4p1 uses 0.25 and 15, and 12p1 uses 0.5 and -10.
                case PredefRefSyncSensorEnum.WheelTypeEnum_4p1:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Com_Dente_Adicional;
                        crankTriggerSettings.WheelTeeth = 4;
                        crankTriggerSettings.GapTeeth = 0;
                        crankTriggerSettings.GapThreshold = 0.25;
                        crankTriggerSettings.AdditionalToothAngle = 15;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_12p1:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Com_Dente_Adicional;
                        crankTriggerSettings.WheelTeeth = 12;
                        crankTriggerSettings.GapTeeth = 0;
                        crankTriggerSettings.GapThreshold = 0.5;
                        crankTriggerSettings.AdditionalToothAngle = -10;
                        break;
                    }
                // Missing-tooth wheels follow one threshold rule: one missing tooth uses 1.5, and
                // two or three missing teeth use 1.75. For example, 12m1 gets 1.5, while 12m2 and
                // 12m3 both get 1.75.
                case PredefRefSyncSensorEnum.WheelTypeEnum_12m1:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Com_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 12;
                        crankTriggerSettings.GapTeeth = 1;
                        crankTriggerSettings.GapThreshold = 1.5;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_12m2:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Com_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 12;
                        crankTriggerSettings.GapTeeth = 2;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_12m3:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Com_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 12;
                        crankTriggerSettings.GapTeeth = 3;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_15m2:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Com_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 15;
                        crankTriggerSettings.GapTeeth = 2;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_15m3:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Com_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 15;
                        crankTriggerSettings.GapTeeth = 3;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                // The 24, 30 and 36-tooth missing-tooth wheels repeat the same rule. A gap of 1
                // gives 1.5 and a gap of 2 gives 1.75.
                case PredefRefSyncSensorEnum.WheelTypeEnum_24m1:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Com_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 24;
                        crankTriggerSettings.GapTeeth = 1;
                        crankTriggerSettings.GapThreshold = 1.5;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_24m2:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Com_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 24;
                        crankTriggerSettings.GapTeeth = 2;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_30m1:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Com_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 30;
                        crankTriggerSettings.GapTeeth = 1;
                        crankTriggerSettings.GapThreshold = 1.5;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_30m2:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Com_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 30;
                        crankTriggerSettings.GapTeeth = 2;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_36m1:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Com_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 36;
                        crankTriggerSettings.GapTeeth = 1;
                        crankTriggerSettings.GapThreshold = 1.5;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_36m2:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Com_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 36;
                        crankTriggerSettings.GapTeeth = 2;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_48m2:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Com_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 48;
                        crankTriggerSettings.GapTeeth = 2;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                // The 60-tooth wheel has a gap of 2 and so uses threshold 1.75, like the 48-tooth
                // wheel before it.
                case PredefRefSyncSensorEnum.WheelTypeEnum_60m2:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Com_Dente_Faltando;
                        crankTriggerSettings.WheelTeeth = 60;
                        crankTriggerSettings.GapTeeth = 2;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                // Multi-gap wheels use the same threshold rule keyed on GapTeeth: 2 gives 1.75,
                // and 1 gives 1.5, as for 36m1m1_VK56 and 63m1m1m1. Only one GapTeeth value is
                // stored for each wheel.
                case PredefRefSyncSensorEnum.WheelTypeEnum_36m2m2m2_EJ25:
                    { //subaru
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Multi_Gap; //Multi_Gap
                        crankTriggerSettings.WheelTeeth = 36;
                        crankTriggerSettings.GapTeeth = 2;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                // EJ25, H6 and 36m2m1 hold the same values as VQ35. IsSyncSensorSymmetric lists
                // only VQ35 among these four, so the other three report false there.
                case PredefRefSyncSensorEnum.WheelTypeEnum_36m2m2m2_H6:
                    { //subaru
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Multi_Gap; //Multi_Gap
                        crankTriggerSettings.WheelTeeth = 36;
                        crankTriggerSettings.GapTeeth = 2;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_36m2m1:
                    { //OPEL
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Multi_Gap; //Multi_Gap
                        crankTriggerSettings.WheelTeeth = 36;
                        crankTriggerSettings.GapTeeth = 2;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_36m2m2m2_VQ35:
                    { //nissan
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Multi_Gap; //Multi_Gap
                        crankTriggerSettings.WheelTeeth = 36;
                        crankTriggerSettings.GapTeeth = 2;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                // VK56 is the only 36-tooth multi-gap type with a gap of 1, which gives threshold
                // 1.5.
                case PredefRefSyncSensorEnum.WheelTypeEnum_36m1m1_VK56:
                    { //nissan
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Multi_Gap; //Multi_Gap
                        crankTriggerSettings.WheelTeeth = 36;
                        crankTriggerSettings.GapTeeth = 1;
                        crankTriggerSettings.GapThreshold = 1.5;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_36m2m2:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Multi_Gap; //Multi_Gap
                        crankTriggerSettings.WheelTeeth = 36;
                        crankTriggerSettings.GapTeeth = 2;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                case PredefRefSyncSensorEnum.WheelTypeEnum_44m2m2:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Multi_Gap; //Multi_Gap
                        crankTriggerSettings.WheelTeeth = 44;
                        crankTriggerSettings.GapTeeth = 2;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                // The 63-tooth multi-gap wheel has the highest tooth count in this switch. Its gap
                // of 1 gives threshold 1.5.
                case PredefRefSyncSensorEnum.WheelTypeEnum_63m1m1m1:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Multi_Gap; //Multi_Gap
                        crankTriggerSettings.WheelTeeth = 63;
                        crankTriggerSettings.GapTeeth = 1;
                        crankTriggerSettings.GapThreshold = 1.5;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
                // The 20-tooth multi-gap wheel takes GapTeeth 2, threshold 1.75 and no extra tooth
                // angle.
                case PredefRefSyncSensorEnum.WheelTypeEnum_20m2m2m2m2m2_Viper:
                    {
                        crankTriggerSettings.WheelType = EngineFlagsType.WheelTypeEnum.Multi_Gap; //Multi_Gap
                        crankTriggerSettings.WheelTeeth = 20;
                        crankTriggerSettings.GapTeeth = 2;
                        crankTriggerSettings.GapThreshold = 1.75;
                        crankTriggerSettings.AdditionalToothAngle = 0;
                        break;
                    }
            }

            // Returned whether or not a case matched. Callers get a value for every input, but
            // only the listed types have their tooth fields filled.
            return crankTriggerSettings;
        }



        #endregion
    }
}
