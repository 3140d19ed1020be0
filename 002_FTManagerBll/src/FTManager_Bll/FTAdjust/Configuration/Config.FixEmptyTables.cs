/*
 * Repairs a Config in place by giving a fresh default to each settings group, flag set, table and
 * per-gear array that is null, has no rows, or is shorter than expected. Members that pass their
 * check are left untouched. FixEmptyTables walks the groups in a fixed order. Null objects get a
 * new instance, tables whose Table or Tbl is empty are rebuilt, and short arrays are replaced by a
 * new array of the expected size, either zero-filled or seeded with listed defaults. Some steps
 * rely on earlier ones in the same call: cam sensors are created before their tooth tables are
 * read, the alert flags before their output flags, and the blip open table is seeded from
 * Blip_ETC_Opening and Blip_Timeout already on the object.
 */
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.FTAdjust.Functions;

namespace FTManager_Bll.FTAdjust.Configuration
{
    public partial class Config
    {
        /// <summary>
        /// Values are only replaced, never merged or padded, so a short array loses its existing
        /// entries: a GearRPMDrop holding 3 values becomes five zeros. Because each array check
        /// uses Length with &lt;, an array at or above the expected size is kept as loaded,
        /// including one that is longer.
        /// </summary>
        public void FixEmptyTables()
        {
            ////
            //// INJ
            ////
            #region <<<<< INJ >>>>>

            if (InjAngleTable == null || InjAngleTable.Table.Count == 0)
                InjAngleTable = new InjectionAngleTable();

            // Flag groups are tested for null only, so a non-null instance is kept whatever its
            // contents.
            if (InjLambdaSensorsFlags == null)
                InjLambdaSensorsFlags = new InjLambdaSensorsFlagsType();

            // WstgtFlags and Wstgt2Flags share a type but are checked and created separately, so
            // when both are null each gets its own new object.
            if (WstgtFlags == null)
                WstgtFlags = new WstgtFlagsType();

            if (Wstgt2Flags == null)
                Wstgt2Flags = new WstgtFlagsType();

            #endregion <<<<< INJ >>>>>

            #region <<<<< VVTI... >>>>>

            // Each of the four VVTI_ slots is filled on its own, so one missing slot does not
            // reset the others.
            if (VVTI_Exaust_1 == null) VVTI_Exaust_1 = new VVTISettings();
            if (VVTI_Exaust_2 == null) VVTI_Exaust_2 = new VVTISettings();
            if (VVTI_Intake_1 == null) VVTI_Intake_1 = new VVTISettings();
            if (VVTI_Intake_2 == null) VVTI_Intake_2 = new VVTISettings();

            #endregion <<<<< VVTI... >>>>>

            ////
            //// CAM
            ////

            #region <<<<< CAM SYNC >>>>>

            if (CamSyncTeethTable == null || CamSyncTeethTable.Table.Count == 0)
                CamSyncTeethTable = new CamSyncSetupTable(true);

            // The four cam sensor objects must exist before the Teeth_Table checks below
            // dereference them, which is why these null checks come first.
            if (CamSensor_Intake_1 == null)
                CamSensor_Intake_1 = new CamSensorSettings();
            if (CamSensor_Intake_2 == null)
                CamSensor_Intake_2 = new CamSensorSettings();
            if (CamSensor_Exaust_1 == null)
                CamSensor_Exaust_1 = new CamSensorSettings();
            if (CamSensor_Exaust_2 == null)
                CamSensor_Exaust_2 = new CamSensorSettings();

            // A tooth table counts as missing when it is null or its Table has no rows. Both cases
            // get the same CamSyncSetupTable(true) used for the shared CamSyncTeethTable above.
            if (CamSensor_Intake_1.Teeth_Table == null || CamSensor_Intake_1.Teeth_Table.Table.Count == 0)
                CamSensor_Intake_1.Teeth_Table = new CamSyncSetupTable(true);
            if (CamSensor_Intake_2.Teeth_Table == null || CamSensor_Intake_2.Teeth_Table.Table.Count == 0)
                CamSensor_Intake_2.Teeth_Table = new CamSyncSetupTable(true);
            if (CamSensor_Exaust_1.Teeth_Table == null || CamSensor_Exaust_1.Teeth_Table.Table.Count == 0)
                CamSensor_Exaust_1.Teeth_Table = new CamSyncSetupTable(true);
            if (CamSensor_Exaust_2.Teeth_Table == null || CamSensor_Exaust_2.Teeth_Table.Table.Count == 0)
                CamSensor_Exaust_2.Teeth_Table = new CamSyncSetupTable(true);

            #endregion <<<<< CAM SYNC >>>>>

            ////
            //// IGN
            ////
            #region <<<<< IGN >>>>>

            if (IgnAngleTable == null || IgnAngleTable.Table.Count == 0)
                IgnAngleTable = new IgnitionAngleTable();

            // WheelGapTable follows the same null-or-no-rows rule as IgnAngleTable, so a table
            // with at least one row stays exactly as loaded.
            if (WheelGapTable == null || WheelGapTable.Table.Count == 0)
                WheelGapTable = new WheelGapSetupTable();

            #endregion <<<<< IGN >>>>>

            ////
            //// GEAR
            ////
            #region <<<<< GEAR CUT >>>>>

            if (FiringOrder == null || FiringOrder.Length < 12) FiringOrder = new int[12] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
            // GearRamps, like FiringOrder just above, is replaced only when missing or incomplete.
            // FiringOrder falls back to the twelve values 1 through 12 in sequence.
            if (GearRamps == null || GearRamps.Table.Count == 0) GearRamps = new GearRampTable();

            // These older gear arrays are sized 5, 6 or 8 and default to zeros unless values are
            // listed. A GearAnalogLevels of 7 entries is discarded for eight zeros, while one of
            // 10 entries is kept.
            if (GearRPMDrop == null || GearRPMDrop.Length < 5) GearRPMDrop = new double[5];
            if (GearSpeedRatio == null || GearSpeedRatio.Length < 6) GearSpeedRatio = new double[6];
            if (GearAnalogLevels == null || GearAnalogLevels.Length < 8) GearAnalogLevels = new double[8];
            // Shift alert RPMs default to 8000 in every entry: five entries for
            // ShiftAlertOutRpmGear and six for ShiftAlertRpmGear.
            if (ShiftAlertOutRpmGear == null || ShiftAlertOutRpmGear.Length < 5) ShiftAlertOutRpmGear = new double[5] { 8000, 8000, 8000, 8000, 8000 };
            if (ShiftAlertRpmGear == null || ShiftAlertRpmGear.Length < 6) ShiftAlertRpmGear = new double[6] { 8000, 8000, 8000, 8000, 8000, 8000 };
            // Cut durations default to 220 and fall to 150 over five entries. Cut level defaults
            // to 90 throughout, and cut ignition defaults to zeros.
            if (GearCtrl_Cut_Duration == null || GearCtrl_Cut_Duration.Length < 5) GearCtrl_Cut_Duration = new double[5] { 220, 190, 170, 160, 150 };
            if (GearCtrl_Cut_Ign == null || GearCtrl_Cut_Ign.Length < 5) GearCtrl_Cut_Ign = new double[5];
            if (GearCtrl_Cut_Level == null || GearCtrl_Cut_Level.Length < 5) GearCtrl_Cut_Level = new double[5] { 90, 90, 90, 90, 90 };
            // AuxOutFlags2 and AuxOutFlags3 sit among the gear arrays but follow the flag rule of
            // a null check only.
            if (AuxOutFlags2 == null) AuxOutFlags2 = new AuxOutFlags2Type();
            if (AuxOutFlags3 == null) AuxOutFlags3 = new AuxOutFlags3Type();
            // The power reduction defaults are 0.15 for duration, -40 for ignition and 20 for cut,
            // five entries each. The _NEW and Gearchgmngr arrays further down reuse these three
            // numbers with nine entries.
            if (GearChangeOut_PowerRed_Dur == null || GearChangeOut_PowerRed_Dur.Length < 5) GearChangeOut_PowerRed_Dur = new double[5] { 0.15, 0.15, 0.15, 0.15, 0.15 };
            if (GearChangeOut_PowerRed_Ign == null || GearChangeOut_PowerRed_Ign.Length < 5) GearChangeOut_PowerRed_Ign = new double[5] { -40, -40, -40, -40, -40 };
            if (GearChangeOut_PowerRed_Cut == null || GearChangeOut_PowerRed_Cut.Length < 5) GearChangeOut_PowerRed_Cut = new double[5] { 20, 20, 20, 20, 20 };
            // GearDetect_Delay falls back to five zeros, while GearDetect_Delay_NEW below gets
            // nine explicit zeros.
            if (GearDetect_Delay == null || GearDetect_Delay.Length < 5) GearDetect_Delay = new double[5];
            #endregion <<<<< GEAR CUT >>>>>

            #region <<<<< ProNitro >>>>>

            // ProNitro_Stages_EN defaults to the first four of its six stages enabled and the last
            // two disabled.
            if (ProNitro_Stages_EN == null || ProNitro_Stages_EN.Length < 6) ProNitro_Stages_EN = new bool[6] { true, true, true, true, false, false };
            // WSTGT_Target_Fast_Gear keeps six entries, while WSTGT_Target_Fast_Gear_NEW below has
            // ten. Each is checked on its own, and neither is copied into the other.
            if (WSTGT_Target_Fast_Gear == null || WSTGT_Target_Fast_Gear.Length < 6) WSTGT_Target_Fast_Gear = new double[6];
            // Adjust_Changer_EN falls back to five false values, the default for a new bool array.
            if (Adjust_Changer_EN == null || Adjust_Changer_EN.Length < 5) Adjust_Changer_EN = new bool[5];
            if (AuxOutFlags4 == null) AuxOutFlags4 = new AuxOutFlags4Type();

            #endregion <<<<< ProNitro >>>>>

            ////
            //// MECH+FUEL
            ////

            // MechFuel
            #region <<<<< MECH+FUEL >>>>>

            if (MechFuelStage_1 == null) MechFuelStage_1 = new MechFuelStage();
            // The eight MechFuelStage slots are checked one by one, so only the null ones are
            // created.
            if (MechFuelStage_2 == null) MechFuelStage_2 = new MechFuelStage();
            if (MechFuelStage_3 == null) MechFuelStage_3 = new MechFuelStage();
            if (MechFuelStage_4 == null) MechFuelStage_4 = new MechFuelStage();
            if (MechFuelStage_5 == null) MechFuelStage_5 = new MechFuelStage();
            if (MechFuelStage_6 == null) MechFuelStage_6 = new MechFuelStage();
            if (MechFuelStage_7 == null) MechFuelStage_7 = new MechFuelStage();
            if (MechFuelStage_8 == null) MechFuelStage_8 = new MechFuelStage();

            #endregion <<<<< MECH+FUEL >>>>>

            #region TRACTION
            /// |------------------------|
            /// | TRACTION CONTROL       |
            /// |------------------------|
            /// 

            if (TractionCtrlFlags == null) TractionCtrlFlags = new TractionCtrlFlagsType();
            // TractionCtrl_Analog_Levels falls back to six zeros when missing or short.
            if (TractionCtrl_Analog_Levels == null || TractionCtrl_Analog_Levels.Length < 6) TractionCtrl_Analog_Levels = new double[6];
            #endregion

            #region <<<<< GENERIC OUTPUT >>>>>

            // The eight generic output flag sets are independent instances of the same type, each
            // created only when null.
            if (GenericOutput_1 == null) GenericOutput_1 = new GenericOutputFlagsType();
            if (GenericOutput_2 == null) GenericOutput_2 = new GenericOutputFlagsType();
            if (GenericOutput_3 == null) GenericOutput_3 = new GenericOutputFlagsType();
            if (GenericOutput_4 == null) GenericOutput_4 = new GenericOutputFlagsType();
            if (GenericOutput_5 == null) GenericOutput_5 = new GenericOutputFlagsType();
            if (GenericOutput_6 == null) GenericOutput_6 = new GenericOutputFlagsType();
            if (GenericOutput_7 == null) GenericOutput_7 = new GenericOutputFlagsType();
            if (GenericOutput_8 == null) GenericOutput_8 = new GenericOutputFlagsType();

            #endregion <<<<< GENERIC OUTPUT >>>>>

            ////
            //// NEW GEAR TABLES
            ////
            #region <<<<< GEAR CUT >>>>>

            // RPM
            if (GearRPMDrop_NEW == null || GearRPMDrop_NEW.Length < 9)
                GearRPMDrop_NEW = new double[9] { 500, 500, 500, 500, 500, 500, 500, 500, 500 };

            // Speed
            if (GearSpeedRatio_NEW == null || GearSpeedRatio_NEW.Length < 10)
                GearSpeedRatio_NEW = new double[10] { 4.7, 2.99, 2.15, 1.8, 1.52, 1.28, 1.00, 0.85, 0.69, 0.64 };

            // Analog
            if (GearAnalogLevels_NEW == null || GearAnalogLevels_NEW.Length < 13)
                GearAnalogLevels_NEW = new double[13];

            // Shift Alert
            if (GearChangeOutRpm_NEW == null || GearChangeOutRpm_NEW.Length < 9)
                GearChangeOutRpm_NEW = new double[9] { 8000, 8000, 8000, 8000, 8000, 8000, 8000, 8000, 8000 };
            // The _NEW sizes are not uniform. ShiftAlertRpmGear_NEW, GearSpeedRatio_NEW and the
            // target arrays take ten entries, GearAnalogLevels_NEW takes thirteen, and most of the
            // others take nine.
            if (ShiftAlertRpmGear_NEW == null || ShiftAlertRpmGear_NEW.Length < 10)
                ShiftAlertRpmGear_NEW = new double[10] { 8000, 8000, 8000, 8000, 8000, 8000, 8000, 8000, 8000, 8000 };

            // Cut
            if (GearCtrl_Cut_Duration_NEW == null || GearCtrl_Cut_Duration_NEW.Length < 9)
                GearCtrl_Cut_Duration_NEW = new double[9] { 220, 190, 170, 160, 150, 150, 150, 150, 150 };
            // The _NEW cut ignition and cut level default to -40 and 20. The older
            // GearCtrl_Cut_Ign and GearCtrl_Cut_Level default to zeros and 90 instead.
            if (GearCtrl_Cut_Ign_NEW == null || GearCtrl_Cut_Ign_NEW.Length < 9)
                GearCtrl_Cut_Ign_NEW = new double[9] { -40, -40, -40, -40, -40, -40, -40, -40, -40 };
            if (GearCtrl_Cut_Level_NEW == null || GearCtrl_Cut_Level_NEW.Length < 9)
                GearCtrl_Cut_Level_NEW = new double[9] { 20, 20, 20, 20, 20, 20, 20, 20, 20 };

            // Pronitro Target FAST Gear
            if (WSTGT_Target_Fast_Gear_NEW == null || WSTGT_Target_Fast_Gear_NEW.Length < 10)
                WSTGT_Target_Fast_Gear_NEW = new double[10];

            // Downshift Pwr Red
            if (GearChangeOut_PowerRed_Dur_NEW == null || GearChangeOut_PowerRed_Dur_NEW.Length < 9)
                GearChangeOut_PowerRed_Dur_NEW = new double[9] { 0.15, 0.15, 0.15, 0.15, 0.15, 0.15, 0.15, 0.15, 0.15 };
            // The _NEW downshift power reduction repeats the 0.15, -40 and 20 defaults of the
            // five-entry arrays, stretched to nine entries.
            if (GearChangeOut_PowerRed_Ign_NEW == null || GearChangeOut_PowerRed_Ign_NEW.Length < 9)
                GearChangeOut_PowerRed_Ign_NEW = new double[9] { -40, -40, -40, -40, -40, -40, -40, -40, -40 };
            if (GearChangeOut_PowerRed_Cut_NEW == null || GearChangeOut_PowerRed_Cut_NEW.Length < 9)
                GearChangeOut_PowerRed_Cut_NEW = new double[9] { 20, 20, 20, 20, 20, 20, 20, 20, 20 };

            // Gear Detect Delay
            if (GearDetect_Delay_NEW == null || GearDetect_Delay_NEW.Length < 9)
                GearDetect_Delay_NEW = new double[9] { 0, 0, 0, 0, 0, 0, 0, 0, 0 };

            // TractionCtrl_Gear_Map defaults to the values 1 through 6 for its first six entries,
            // and 6 is repeated for the remaining four.
            if (TractionCtrl_Gear_Map == null || TractionCtrl_Gear_Map.Length < 10)
                TractionCtrl_Gear_Map = new double[10] { 1, 2, 3, 4, 5, 6, 6, 6, 6, 6 };
            #endregion <<<<< GEAR CUT >>>>>

            ////
            // NEW SHIFTER & ANALOG
            ////
            #region <<<<< GEAR SHIFTER >>>>>
            if (ShifterFlags == null) ShifterFlags = new FTManager_Bll.FTAdjust.Configuration.FlagsType.ShifterFlagsType();
            // Shifter_Analog_Volts gets nine zeros when short. Shifter_Position_Map is only
            // checked for null, so an existing map is never resized here.
            if (Shifter_Analog_Volts == null || Shifter_Analog_Volts.Length < 9) Shifter_Analog_Volts = new double[9];
            if (Shifter_Position_Map == null) Shifter_Position_Map = new AutoGearboxInMap();
            #endregion <<<<< GEAR SHIFTER >>>>>

            ////
            // AUTOGEARBOX
            ////
            #region <<<<< AUTOGEARBOX >>>>>

            if (AutoGearboxFlags == null) AutoGearboxFlags = new FTManager_Bll.FTAdjust.Configuration.FlagsType.AutoGearboxFlagsType();
            // The eight solenoid outputs, plus PRESS and ACC, all use AutoGearboxOutConfig, and
            // each is created on its own when null.
            if (AutoGearboxOut_Cfg_Sol_1 == null) AutoGearboxOut_Cfg_Sol_1 = new AutoGearboxOutConfig();
            if (AutoGearboxOut_Cfg_Sol_2 == null) AutoGearboxOut_Cfg_Sol_2 = new AutoGearboxOutConfig();
            if (AutoGearboxOut_Cfg_Sol_3 == null) AutoGearboxOut_Cfg_Sol_3 = new AutoGearboxOutConfig();
            if (AutoGearboxOut_Cfg_Sol_4 == null) AutoGearboxOut_Cfg_Sol_4 = new AutoGearboxOutConfig();
            if (AutoGearboxOut_Cfg_Sol_5 == null) AutoGearboxOut_Cfg_Sol_5 = new AutoGearboxOutConfig();
            if (AutoGearboxOut_Cfg_Sol_6 == null) AutoGearboxOut_Cfg_Sol_6 = new AutoGearboxOutConfig();
            if (AutoGearboxOut_Cfg_Sol_7 == null) AutoGearboxOut_Cfg_Sol_7 = new AutoGearboxOutConfig();
            if (AutoGearboxOut_Cfg_Sol_8 == null) AutoGearboxOut_Cfg_Sol_8 = new AutoGearboxOutConfig();
            if (AutoGearboxOut_Cfg_PRESS == null) AutoGearboxOut_Cfg_PRESS = new AutoGearboxOutConfig();
            if (LockupFlags == null) LockupFlags = new LockupFlagsType();
            if (AutoGearboxOut_Cfg_ACC == null) AutoGearboxOut_Cfg_ACC = new AutoGearboxOutConfig();
            // The up and down maps are separate objects, so a missing down map is rebuilt without
            // affecting a loaded up map.
            if (AutoGearboxOut_Map_Up == null) AutoGearboxOut_Map_Up = new AutoGearboxOutMap();
            if (AutoGearboxOut_Map_Down == null) AutoGearboxOut_Map_Down = new AutoGearboxOutMap();
            // AutoGearbox_RPM_Max defaults to 16000 in all nine entries. AutoGearbox_Speed_Min
            // climbs from 20 in steps of 20 to 180.
            if (AutoGearbox_RPM_Max == null || AutoGearbox_RPM_Max.Length < 9) AutoGearbox_RPM_Max = new double[9] { 16000, 16000, 16000, 16000, 16000, 16000, 16000, 16000, 16000 };
            if (AutoGearbox_Speed_Min == null || AutoGearbox_Speed_Min.Length < 9) AutoGearbox_Speed_Min = new double[9] { 20, 40, 60, 80, 100, 120, 140, 160, 180 };
            if (AuxOutFlags5 == null) AuxOutFlags5 = new FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type();

            // Shifter_PWM_Duty falls back to nine zeros.
            if (Shifter_PWM_Duty == null || Shifter_PWM_Duty.Length < 9) Shifter_PWM_Duty = new double[9];

            if (AutoGearboxOut_Map_Transb == null) AutoGearboxOut_Map_Transb = new AutoGearboxOutTransbreak();
            // AutoGearbox_Downshift_Speed_Max defaults to 20 above AutoGearbox_Speed_Min at each
            // of its nine entries, from 40 up to 200.
            if (AutoGearbox_Downshift_Speed_Max == null || AutoGearbox_Downshift_Speed_Max.Length < 9) AutoGearbox_Downshift_Speed_Max = new double[9] { 40, 60, 80, 100, 120, 140, 160, 180, 200 };

            #endregion <<<<< AUTOGEARBOX >>>>>

            #region <<<<< WSTGT 2 >>>>>

            // Wstgt2_Target_Fast_Gear_NEW mirrors WSTGT_Target_Fast_Gear_NEW with ten zero entries
            // but is checked independently.
            if (Wstgt2_Target_Fast_Gear_NEW == null || Wstgt2_Target_Fast_Gear_NEW.Length < 10) Wstgt2_Target_Fast_Gear_NEW = new double[10];

            #endregion <<<<< WSTGT 2 >>>>>

            ////
            // AUX & ENGINE
            ////
            #region <<<<< AUX =6 and Engine =2>>>>>
            /// |------------------------|
            /// | Flags: AuxOutFlags6Type
            /// |------------------------|
            if (AuxOutFlags6 == null) AuxOutFlags6 = new FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type();
            /// |------------------------|
            /// | Holder_Engine_Flags_2
            /// |------------------------|
            if (EngineFlags2 == null)
                EngineFlags2 = new FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlags2Type();
            #endregion <<<<< AUX =6 and Engine =2>>>>>

            #region <<<<< GEAR MANAGER >>>>>
            // The gear change manager flags are created only when null and are not linked to the
            // older gear cut arrays.
            if (Gearchgmngr_Flags == null)
                Gearchgmngr_Flags = new GearChangeManagerFlagsType();

            // The upshift and downshift blocks mirror each other: auto RPM 8000 and power
            // reduction 0.15, -40 and 20, nine entries each. Changing a default on one side leaves
            // the other side unchanged.
            if (Gearchgmngr_UP_Auto_RPM_Gear == null || Gearchgmngr_UP_Auto_RPM_Gear.Length < 9)
                Gearchgmngr_UP_Auto_RPM_Gear = new double[9] { 8000, 8000, 8000, 8000, 8000, 8000, 8000, 8000, 8000 };

            if (Gearchgmngr_UP_PwrRed_Dur == null || Gearchgmngr_UP_PwrRed_Dur.Length < 9)
                Gearchgmngr_UP_PwrRed_Dur = new double[9] { 0.15, 0.15, 0.15, 0.15, 0.15, 0.15, 0.15, 0.15, 0.15 };
            if (Gearchgmngr_UP_PwrRed_Ign == null || Gearchgmngr_UP_PwrRed_Ign.Length < 9)
                Gearchgmngr_UP_PwrRed_Ign = new double[9] { -40, -40, -40, -40, -40, -40, -40, -40, -40 };
            if (Gearchgmngr_UP_PwrRed_Cut == null || Gearchgmngr_UP_PwrRed_Cut.Length < 9)
                Gearchgmngr_UP_PwrRed_Cut = new double[9] { 20, 20, 20, 20, 20, 20, 20, 20, 20 };

            if (Gearchgmngr_DN_Auto_RPM_Gear == null || Gearchgmngr_DN_Auto_RPM_Gear.Length < 9)
                Gearchgmngr_DN_Auto_RPM_Gear = new double[9] { 8000, 8000, 8000, 8000, 8000, 8000, 8000, 8000, 8000 };

            if (Gearchgmngr_DN_PwrRed_Dur == null || Gearchgmngr_DN_PwrRed_Dur.Length < 9)
                Gearchgmngr_DN_PwrRed_Dur = new double[9] { 0.15, 0.15, 0.15, 0.15, 0.15, 0.15, 0.15, 0.15, 0.15 };
            if (Gearchgmngr_DN_PwrRed_Ign == null || Gearchgmngr_DN_PwrRed_Ign.Length < 9)
                Gearchgmngr_DN_PwrRed_Ign = new double[9] { -40, -40, -40, -40, -40, -40, -40, -40, -40 };
            if (Gearchgmngr_DN_PwrRed_Cut == null || Gearchgmngr_DN_PwrRed_Cut.Length < 9)
                Gearchgmngr_DN_PwrRed_Cut = new double[9] { 20, 20, 20, 20, 20, 20, 20, 20, 20 };
            #endregion <<<<< GEAR MANAGER >>>>>

            #region <<<<< E-GATE >>>>>

            // E-gate flags follow the null-only rule, while its target array needs ten entries or
            // falls back to ten zeros.
            if (EGateCtrl_Flags == null) EGateCtrl_Flags = new EGateFlagsType();
            if (EGateCtrl_Target_Fast_Gear == null || EGateCtrl_Target_Fast_Gear.Length < 10) EGateCtrl_Target_Fast_Gear = new double[10];

            #endregion <<<<< E-GATE >>>>>

            #region <<<<< IGN EXT >>>>>

            // ExtIgn_Position falls back to eight zeros when missing or short.
            if (ExtIgn_Position == null || ExtIgn_Position.Length < 8) ExtIgn_Position = new double[8];

            #endregion <<<<< IGN EXT >>>>>

            #region <<<<< AUTOGEARBOX v2 >>>>>

            // The intermediate up and down maps are only null-checked, so an existing map keeps
            // whatever it holds.
            if (AutoGearboxOut_Interm_Map_Down == null) AutoGearboxOut_Interm_Map_Down = new AutoGearboxOutIntermMap();
            if (AutoGearboxOut_Interm_Map_Up == null) AutoGearboxOut_Interm_Map_Up = new AutoGearboxOutIntermMap();

            // Both autogearbox timer arrays need twelve entries and start at zero when replaced.
            if (AutoGearBox_Gear_Comp_Timer == null || AutoGearBox_Gear_Comp_Timer.Length < 12) AutoGearBox_Gear_Comp_Timer = new double[12];
            if (AutoGearBox_Gear_Detect_Timer == null || AutoGearBox_Gear_Detect_Timer.Length < 12) AutoGearBox_Gear_Detect_Timer = new double[12];

            #endregion <<<<< AUTOGEARBOX v2 >>>>>

            #region ALf

            // AlertasFlags must exist before its AlertOutputFlags is read below. A loaded
            // AlertasFlags whose AlertOutputFlags is null keeps its other values and only gains
            // the nested object.
            if (AlertasFlags == null)
                AlertasFlags = new AlertasFlagsType();
            /// |------------------------|
            /// | OutputFlags
            /// |------------------------|
            if (AlertasFlags.AlertOutputFlags == null)
                AlertasFlags.AlertOutputFlags = new AlertOutputEnableFlagsType();

            #endregion ALf

            #region AUX

            /// |------------------------|
            /// | Flags: AuxOutFlag7Type
            /// |------------------------|
            if (AuxOutFlags7 == null)
                AuxOutFlags7 = new FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags7Type();
            #endregion

            #region <<<<< MAF Setup >>>>>
            // MAF Calibration
            if (MAFSetupTable == null || MAFSetupTable.Table.Count == 0)
            {
                // MAFSetupTable is only constructed here, with no GenerateDefaultValues call, so
                // any default rows come from its constructor.
                MAFSetupTable = new MAFSetupTable();
            }
            #endregion

            #region <<<<< BLIP >>>>>
            // AuxOutFlags8 follows the null-only flag rule like the other AuxOutFlags groups.
            if (AuxOutFlags8 == null)
                AuxOutFlags8 = new AuxOutFlags8Type();

            // These headers are the table axes. The close header defaults to 0, 25, 70 and 100,
            // and the open header defaults to 1000, 3000, 5000 and 8000.
            if (Blip_EtcCloseHeader == null || Blip_EtcCloseHeader.Length < 4) Blip_EtcCloseHeader = new double[4] { 0, 25, 70, 100 };
            // Each header is checked independently of its table. A loaded four-entry header is
            // kept even when the matching table is rebuilt below.
            if (Blip_EtcOpenHeader == null || Blip_EtcOpenHeader.Length < 4) Blip_EtcOpenHeader = new double[4] { 1000, 3000, 5000, 8000 };


            /// |------------------------|
            /// | Blip_EtcCloseTable
            /// |------------------------|
            if (Blip_EtcClose_Table == null || Blip_EtcClose_Table.Tbl.Count == 0)
            {
                // The close table is rebuilt only when null or when Tbl has no rows. It is then
                // seeded by GenerateDefaultValues_II with all eight arguments set to zero.
                Blip_EtcClose_Table = new FTManager_Bll.FTAdjust.Functions.Blip_EtcClose_Table();
                Blip_EtcClose_Table.GenerateDefaultValues_II(0, 0, 0, 0, 0, 0, 0, 0);
            }
            /// |------------------------|
            /// | Blip_EtcOpenTable
            /// |------------------------|
            if (Blip_EtcOpen_Table == null || Blip_EtcOpen_Table.Tbl.Count == 0)
            {
                // The open table seed uses two X values of 0, two Y values equal to
                // Blip_ETC_Opening, and four Z values equal to Blip_Timeout divided by 1000. Those
                // two fields must therefore already hold their loaded values; with a Blip_Timeout
                // of 2000, each Z is 2.
                double X1 = 0; double X2 = 0;
                double Y1 = Blip_ETC_Opening; double Y2 = Blip_ETC_Opening;
                double Z1 = Blip_Timeout / 1000; double Z2 = Blip_Timeout / 1000;
                double Z3 = Blip_Timeout / 1000; double Z4 = Blip_Timeout / 1000;
                // The new table is created only after the seed values are computed, and
                // GenerateDefaultValues_II receives them in X, Y, Z order.
                Blip_EtcOpen_Table = new FTManager_Bll.FTAdjust.Functions.Blip_EtcOpen_Table();
                Blip_EtcOpen_Table.GenerateDefaultValues_II(X1, X2, Y1, Y2, Z1, Z2, Z3, Z4);
            }

            #endregion

            #region <<<<< AUTOGEARBOX HOLD RELEASE TABLE >>>>>
            // Unlike the row-counted tables above, the hold correction table is rebuilt only when
            // null, so an existing instance with no rows stays as it is.
            if (AutoGearBox_Hold_Corr_Table == null)
            {
                AutoGearBox_Hold_Corr_Table = new AutoGearBox_Hold_Corr_Table();
                AutoGearBox_Hold_Corr_Table.GenerateDefaultValues();
            }
            #endregion <<<<< AUTOGEARBOX HOLD RELEASE TABLE >>>>>

            #region <<<<< BLIP DELAY TABLE >>>>>
            // The blip delay table uses the same null-only rule and gets its contents from its own
            // GenerateDefaultValues call.
            if (Blip_Delay_Table == null)
            {
                Blip_Delay_Table = new Blip_Delay_Table();
                Blip_Delay_Table.GenerateDefaultValues();
            }
            #endregion <<<<< BLIP  DELAY TABLE >>>>>

            #region AUTOGEARBOX v4
            // This test looks at the first entry of Tbl rather than at a row count. A null first
            // entry triggers a whole new table filled by GenerateDefaultValues, which replaces any
            // later entries as well.
            if (AutoGearBox_Gear_Config_Table.Tbl[0] == null)
            {
                AutoGearBox_Gear_Config_Table = new FTManager_Bll.FTAdjust.Functions.AutoGearBox_Gear_Config_Table();
                AutoGearBox_Gear_Config_Table.GenerateDefaultValues();

            }

            // The up and down gear shift tables are tested by row count alone and rebuilt
            // separately, each with its own new instance and defaults.
            if (AutoGearBox_GearShift_Config_Up_Table.Table.Count==0)
            {
                AutoGearBox_GearShift_Config_Up_Table = new FTManager_Bll.FTAdjust.Functions.AutoGearBox_GearShift_Config_Table();
                AutoGearBox_GearShift_Config_Up_Table.GenerateDefaultValues();
            }

            if (AutoGearBox_GearShift_Config_Dn_Table.Table.Count == 0)
            {
                AutoGearBox_GearShift_Config_Dn_Table = new FTManager_Bll.FTAdjust.Functions.AutoGearBox_GearShift_Config_Table();
                AutoGearBox_GearShift_Config_Dn_Table.GenerateDefaultValues();
            }

            // Virtual clutch and virtual handbrake share the AutoGearboxOut_Generic_Config type
            // and its default routine, but they are created as two separate objects.
            if (AutoGearBox_Vitual_Clutch_Table == null)
            {
                AutoGearBox_Vitual_Clutch_Table = new AutoGearboxOut_Generic_Config();
                AutoGearBox_Vitual_Clutch_Table.GenerateDefaultValues();
            }

            if (AutoGearBox_Vitual_Handbrake_Table == null)
            {
                AutoGearBox_Vitual_Handbrake_Table = new AutoGearboxOut_Generic_Config();
                AutoGearBox_Vitual_Handbrake_Table.GenerateDefaultValues();
            }

            // The full intermediate maps are independent of the shorter
            // AutoGearboxOut_Interm_Map_Up and AutoGearboxOut_Interm_Map_Down checked earlier, so
            // filling one pair does not touch the other.
            if (AutoGearboxOut_Interm_Map_Up_Full == null)
            {
                AutoGearboxOut_Interm_Map_Up_Full = new AutoGearboxOutIntermMapFull();
                AutoGearboxOut_Interm_Map_Up_Full.GenerateDefaultValues();
            }
            if (AutoGearboxOut_Interm_Map_Dn_Full == null)
            {
                AutoGearboxOut_Interm_Map_Dn_Full = new AutoGearboxOutIntermMapFull();
                AutoGearboxOut_Interm_Map_Dn_Full.GenerateDefaultValues();
            }
            #endregion
        }
    }
}
