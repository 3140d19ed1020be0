/*
 * Holds one datalogger recording as a serializable object. It carries file metadata, counters, the
 * list of sampled channels, the view window, and the engine map captured with the log, both as a
 * live Adjust object and as its stored stream or text. Static tables sort channel types into math,
 * cut and digital groups, which IsDigitalChannel and LoadIdeSettings use to decide how a channel
 * is treated. Each Create_*_MathChannel method reads source channels from Channels, resamples them
 * on one source's time base through GetTime and InterpolateValue, and returns a new derived
 * channel without adding it to the list; each one needs Adjust set first. Load reads a
 * deflate-compressed BinaryFormatter file, falls back to zipped XML and rewrites that in binary,
 * then rebuilds the map, upgrades older FileVersion data and fills missing tables, in that order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml.Serialization;

namespace FTManager_Bll.CalbeTro
{
    /// <summary>
    /// Marked serializable because SaveToBinary, LoadFromBinary and GetTemporaryFile pass the whole
    /// object through BinaryFormatter, including every channel and the map fields. Any field added
    /// to the class is therefore written to and expected from those files unless it is excluded
    /// from serialization.
    /// </summary>
    [Serializable()]
    public class DataloggerFile : IDisposable
    {
        /// <summary>
        /// Guards Dispose(bool) so the release work runs once. As a plain private field it is also
        /// part of the state BinaryFormatter writes.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Current format number as a static constant. The per-instance FileVersion property is
        /// what CorrigeVersao tests against its thresholds of 22, 26, 31, 34, 37 and 38.
        /// </summary>
        public static readonly int FILE_VERSION = 39;

        /// <summary>
        /// Gives a fresh file a 0 to 10 view window with no time offset, an empty channel list, RPM
        /// as top channel, and empty info and times objects. Clone and XmlSerializer start from
        /// these defaults. BinaryFormatter does not run constructors, so a binary-loaded file gets
        /// FileInfo and Times only from the stream, which is why Load ends with FixEmptyTables.
        /// FileVersion, the counters and the map fields keep their type defaults of 0 or null.
        /// </summary>
        public DataloggerFile()
        {
            StartTime = 0;
            EndTime = 10;
            OffSetTime = 0;

            Channels = new List<DataloggerChannel>();

            TopChannel = InSensor.MeasureTypeEnum.RPMIndex;

            Times = new DataloggerFileTimes();
            FileInfo = new DataloggerFileInfo();
        }

        /// <summary>
        /// Runs the default constructor and then replaces the empty info with the caller's object.
        /// The reference is stored as given, so later changes made through fileInfo show up in this
        /// file.
        /// </summary>
        public DataloggerFile(DataloggerFileInfo fileInfo)
            : this()
        {
            FileInfo = fileInfo;
        }

        public string SW_Version { get; set; }

        /// <summary>
        /// Format level of the data as loaded. CorrigeVersao upgrades the channels step by step
        /// while it is below each of its thresholds, and raises it only in its first two steps.
        /// </summary>
        public int FileVersion { get; set; }

        public int Version { get; set; }

        /// <summary>
        /// The odometer and hourmeter totals and partials are plain unsigned counters stored with
        /// the log and copied as they are by Clone. Nothing in this class derives them from channel
        /// data.
        /// </summary>
        public uint OdometerTotal { get; set; }

        public uint OdometerPartial { get; set; }

        public uint HourmeterTotal { get; set; }

        public uint HourmeterPartial { get; set; }


        /// <summary>
        /// Metadata object whose Nome is overwritten with the file path by Load, LoadFromXML,
        /// SaveToXML and SaveToBinary. A file moved on disk therefore reports its current location
        /// after loading or saving.
        /// </summary>
        public DataloggerFileInfo FileInfo { get; set; }

        public DataloggerFileTimes Times { get; set; }

        /// <summary>
        /// Stored separately from Channels.Count. Clone copies it, and no method here recomputes it
        /// when channels are added or removed.
        /// </summary>
        public int ChannelsCount { get; set; }

        /// <summary>
        /// Recorded and derived channels in file order. Lookups here take the first channel of a
        /// type, so any later duplicate is ignored. The EGT and total-flow builders also use the
        /// first match as their time base.
        /// </summary>
        public List<DataloggerChannel> Channels { get; set; }

        /// <summary>
        /// Channel type to show first. It defaults to engine RPM and is copied by Clone.
        /// </summary>
        public InSensor.MeasureTypeEnum TopChannel { get; set; }

        /// <summary>
        /// StartTime and EndTime bound the view window and start as 0 and 10. Nothing in this class
        /// checks that StartTime is below EndTime.
        /// </summary>
        public double StartTime { get; set; }

        public double EndTime { get; set; }

        /// <summary>
        /// Time shift passed to every GetTime and InterpolateValue call, so all source channels are
        /// sampled on the same shifted axis. A non-zero value also makes
        /// Create_Distance_MathChannel set a value offset on its result.
        /// </summary>
        public double OffSetTime { get; set; }

        // Log
        public byte[] LogStream { get; set; }

        //---------------------------------
        // Salva o mapa
        public int AdjustID { get; set; }

        /// <summary>
        /// Serialized bytes of the map. Save refills it from Adjust before each write, and
        /// LoadAdjust rebuilds Adjust from it when it is non-empty. Clone copies the array, so
        /// changing one file's bytes does not touch the other's.
        /// </summary>
        public byte[] AdjustSream { get; set; }

        /// <summary>
        /// Text form of the map, used as a fallback. Save fills it only when the stream comes back
        /// empty, and LoadAdjust reads it only when the stream is null or has no bytes.
        /// </summary>
        public string AdjustText { get; set; }

        /// <summary>
        /// Live map object. Every Create_*_MathChannel throws "Map is empty" while it is null,
        /// because scale limits, gear ratios, wheel sizes and teeth counts come from it.
        /// </summary>
        public Adjust Adjust { get; set; }

        //-----------------------------
        // Salva o mapa criptografado. Este mapa so pode ser usado na VelnoTor
        // Quando for importado na Ide deve-se seprar antes em Decriptado para que possa ser carregado
        public byte[] AdjustCriptoSream { get; set; }

        public string AdjustCriptoText { get; set; }

        public List<AdjustCriptoItem> AdjustCripto { get; set; }

        /// <summary>
        /// Channel types that are computed from other channels rather than logged. There are
        /// fourteen, and each has its own case with a tailored hint in getMathChannelErrorMsg.
        /// IsDigitalChannel does not consult this list.
        /// </summary>
        public static readonly InSensor.MeasureTypeEnum[] MATH_CHANNELS = new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.Distance_Math,
            InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math,
            InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math,
            InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math,
            InSensor.MeasureTypeEnum.DiffSpeed_Math,
            InSensor.MeasureTypeEnum.EGT_Average_Math,
            InSensor.MeasureTypeEnum.FuelFlowTotal_Math,
            InSensor.MeasureTypeEnum.Clutch_Slip_Math,
            InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math,
            InSensor.MeasureTypeEnum.FuelDiffPress_Math,
            InSensor.MeasureTypeEnum.Flywheel_RPM_Math,
            InSensor.MeasureTypeEnum.Boost_FuelFlow_Math,
            InSensor.MeasureTypeEnum.FuelFlow_RPM_Math,
            InSensor.MeasureTypeEnum.Inputshaft_Compensed_Math
        };

        /// <summary>
        /// Eighteen cut-flag channel types, listed in the same order as CutTypeEnum values 1 to 18,
        /// so position n - 1 here matches cut code n. IsDigitalChannel counts them as digital, and
        /// LoadIdeSettings leaves their Enable unchanged.
        /// </summary>
        public static readonly InSensor.MeasureTypeEnum[] CUT_CHANNELS = new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index,
            InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index,
            InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index,
            InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index,
            InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index,
            InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index,
            InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index,
            InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index,
            InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index,
            InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index,
            InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL,
            InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL,
            InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL,
            InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL,
            InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL,
            InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL,
            InSensor.MeasureTypeEnum.CUT_ALS_CTRL,
            InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL
        };

        /// <summary>
        /// The digital on/off channel types are spread over ten arrays of at most sixteen entries
        /// each. Membership in any of them, or in CUT_CHANNELS, makes a channel digital for both
        /// IsDigitalChannel and LoadIdeSettings. A new digital type must go into one of these
        /// arrays for both methods to see it. This array's order also matches the old codes 500 to
        /// 512 that CorrigeVersao remaps.
        /// </summary>
        public static readonly InSensor.MeasureTypeEnum[] DIGITAL_CHANNELS_1 = new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.TwoStep_Digital_Index,
            InSensor.MeasureTypeEnum.BurnOut_Digital_Index,
            InSensor.MeasureTypeEnum.ComVar_Digital_Index,
            InSensor.MeasureTypeEnum.Eletro1_Digital_Index,
            InSensor.MeasureTypeEnum.Eletro2_Digital_Index,
            InSensor.MeasureTypeEnum.AC_In_Digital_Index,
            InSensor.MeasureTypeEnum.AC_Out_Digital_Index,
            InSensor.MeasureTypeEnum.CutOff_Digital_Index,
            InSensor.MeasureTypeEnum.Pump_Digital_Index,
            InSensor.MeasureTypeEnum.MAP_Out_Digital_Index,
            InSensor.MeasureTypeEnum.Gear_Digital_Index,
            InSensor.MeasureTypeEnum.ThreeStep_Digital_Index,
            InSensor.MeasureTypeEnum.GearChange_Digital_Index,
        };


        /// <summary>
        /// NitroSwitch_Digital_Index appears both here and in DIGITAL_CHANNELS_5. The lists are
        /// only tested with Contains, so the repeat changes no result.
        /// </summary>
        public static readonly InSensor.MeasureTypeEnum[] DIGITAL_CHANNELS_2 = new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.ShiftAlertOut_Digital_Index,
            InSensor.MeasureTypeEnum.ProNitroStage_1_Digital_Index,
            InSensor.MeasureTypeEnum.ProNitroStage_2_Digital_Index,
            InSensor.MeasureTypeEnum.ProNitroStage_3_Digital_Index,
            InSensor.MeasureTypeEnum.ProNitroStage_4_Digital_Index,
            InSensor.MeasureTypeEnum.ProNitroStage_5_Digital_Index,
            InSensor.MeasureTypeEnum.ProNitroStage_6_Digital_Index,
            InSensor.MeasureTypeEnum.ProNitroSwitch_Digital_Index,
            InSensor.MeasureTypeEnum.TimeBasedOut_Digital_Index,
            InSensor.MeasureTypeEnum.NitroSwitch_Digital_Index,
            InSensor.MeasureTypeEnum.GapSync_Digital_Index,
            InSensor.MeasureTypeEnum.SyncSensorOK_Digital_Index,
            InSensor.MeasureTypeEnum.Wheelie_Output1_Digital_Index,
            InSensor.MeasureTypeEnum.Wheelie_Output2_Digital_Index,
            InSensor.MeasureTypeEnum.GearChange_Spool_Digital_Index,
            InSensor.MeasureTypeEnum.GearChange_2_Digital_Index,
        };

        /// <summary>
        /// Continues the digital list. Its first entries through TwoStep_ClutchBtn_Digital_Index
        /// are the targets of the old codes 5029 to 5041 that CorrigeVersao remaps for files below
        /// version 34.
        /// </summary>
        public static readonly InSensor.MeasureTypeEnum[] DIGITAL_CHANNELS_3 = new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.GearChange_3_Digital_Index,
            InSensor.MeasureTypeEnum.GearChange_4_Digital_Index,
            InSensor.MeasureTypeEnum.GearChange_5_Digital_Index,
            InSensor.MeasureTypeEnum.GearChange_6_Digital_Index,
            InSensor.MeasureTypeEnum.GearChange_Upshift_Digital_Index,
            InSensor.MeasureTypeEnum.Gear_Reset_Digital_Index,
            InSensor.MeasureTypeEnum.WstgtCtrl_BoostP_Digital_Index,
            InSensor.MeasureTypeEnum.PWMOutPBtn_Digital_Index,
            InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index,
            InSensor.MeasureTypeEnum.TransbreakPulse_Digital_Index,
            InSensor.MeasureTypeEnum.Burnout_Output_Digital_Index,
            InSensor.MeasureTypeEnum.TwoStep_LineLock_Digital_Index,
            InSensor.MeasureTypeEnum.TwoStep_ClutchBtn_Digital_Index,
            InSensor.MeasureTypeEnum.TwoStep_Button_Digital_Index,
            InSensor.MeasureTypeEnum.AuxPump_Digital_Index,
            InSensor.MeasureTypeEnum.RPMBasedOut_Digital_Index,
        };

        public static readonly InSensor.MeasureTypeEnum[] DIGITAL_CHANNELS_4 = new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.TractCtrl_Table_Digital_Index,
            InSensor.MeasureTypeEnum.ActiveAdjust_Digital_Index,
            InSensor.MeasureTypeEnum.GenInput_1_Digital_Index,
            InSensor.MeasureTypeEnum.GenInput_2_Digital_Index,
            InSensor.MeasureTypeEnum.GenInput_3_Digital_Index,
            InSensor.MeasureTypeEnum.GenInput_4_Digital_Index,
            InSensor.MeasureTypeEnum.GenInput_5_Digital_Index,
            InSensor.MeasureTypeEnum.GenInput_6_Digital_Index,
            InSensor.MeasureTypeEnum.GenInput_7_Digital_Index,
            InSensor.MeasureTypeEnum.GenInput_8_Digital_Index,
            InSensor.MeasureTypeEnum.TractCtrl_Active_Digital_Index
        };

        public static readonly InSensor.MeasureTypeEnum[] DIGITAL_CHANNELS_5 = new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.FastInj_Digital_Index,
            InSensor.MeasureTypeEnum.DecayInj_DigitalIndex,
            InSensor.MeasureTypeEnum.CutOffInj_DigitalIndex,
            InSensor.MeasureTypeEnum.Idle_Digital_Index,
            InSensor.MeasureTypeEnum.PostStart_Digital_Index,
            InSensor.MeasureTypeEnum.PitLimit_Digital_Index,
            InSensor.MeasureTypeEnum.MechFuel_Stage1_Digital_Index,
            InSensor.MeasureTypeEnum.MechFuel_Stage2_Digital_Index,
            InSensor.MeasureTypeEnum.MechFuel_Stage3_Digital_Index,
            InSensor.MeasureTypeEnum.MechFuel_Stage4_Digital_Index,
            InSensor.MeasureTypeEnum.MechFuel_Stage5_Digital_Index,
            InSensor.MeasureTypeEnum.MechFuel_Stage6_Digital_Index,
            InSensor.MeasureTypeEnum.MechFuel_Stage7_Digital_Index,
            InSensor.MeasureTypeEnum.MechFuel_Stage8_Digital_Index,
            InSensor.MeasureTypeEnum.MechFuel_Switch_Digital_Index,
            InSensor.MeasureTypeEnum.NitroSwitch_Digital_Index
        };

        public static readonly InSensor.MeasureTypeEnum[] DIGITAL_CHANNELS_6 = new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.GearChange_1_Digital_Index,
            InSensor.MeasureTypeEnum.GearChange_R_Digital_Index,
            InSensor.MeasureTypeEnum.Blip_Digital_Index,
            InSensor.MeasureTypeEnum.GearDetect_D_Digital_Index,
            InSensor.MeasureTypeEnum.GearDetect_R_Digital_Index,
            InSensor.MeasureTypeEnum.CamSync_DecoderOK_Digital_Index,
            InSensor.MeasureTypeEnum.GearChange_7_Digital_Index,
            InSensor.MeasureTypeEnum.GearChange_8_Digital_Index,
            InSensor.MeasureTypeEnum.GearChange_9_Digital_Index,
            InSensor.MeasureTypeEnum.GearChange_10_Digital_Index,
            InSensor.MeasureTypeEnum.DownShift_Digital_Index,
            InSensor.MeasureTypeEnum.ShifterPosA_Digital_Index,
            InSensor.MeasureTypeEnum.ShifterPosB_Digital_Index,
            InSensor.MeasureTypeEnum.ShifterPosC_Digital_Index,
            InSensor.MeasureTypeEnum.ShifterPosD_Digital_Index,
            InSensor.MeasureTypeEnum.BrakeON_Digital_Index,
        };

        public static readonly InSensor.MeasureTypeEnum[] DIGITAL_CHANNELS_7 = new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.MAP_Out_2_Digital_Index,
            InSensor.MeasureTypeEnum.Bracket_BumpUpBtn_Digital_Index,
            InSensor.MeasureTypeEnum.Bracket_BumpDnBtn_Digital_Index,
            InSensor.MeasureTypeEnum.Bracket_SuperBumpBtn_Digital_Index,
            InSensor.MeasureTypeEnum.Bracket_Out_Digital_Index,
            InSensor.MeasureTypeEnum.LaunchDelay_Running_Digital_Index,
            InSensor.MeasureTypeEnum.TwoStep_Delay1_Run_Digital_Index,
            InSensor.MeasureTypeEnum.TwoStep_Delay2_Run_Digital_Index,
            InSensor.MeasureTypeEnum.LaunchDelay_CrossT_Digital_Index,
            InSensor.MeasureTypeEnum.MultiFuncBtn_1_Digital_Index,
            InSensor.MeasureTypeEnum.GenOut_Btn_1_Digital_Index,
            InSensor.MeasureTypeEnum.GenOut_Btn_2_Digital_Index,
            InSensor.MeasureTypeEnum.GenOut_Btn_3_Digital_Index,
            InSensor.MeasureTypeEnum.GenOut_Btn_4_Digital_Index,
            InSensor.MeasureTypeEnum.GenOut_Btn_5_Digital_Index,
            InSensor.MeasureTypeEnum.GenOut_Btn_6_Digital_Index,
        };

        public static readonly InSensor.MeasureTypeEnum[] DIGITAL_CHANNELS_8 = new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.GenOut_Btn_7_Digital_Index,
            InSensor.MeasureTypeEnum.GenOut_Btn_8_Digital_Index,
            InSensor.MeasureTypeEnum.Engine_Cranking_Digital_Index,
            InSensor.MeasureTypeEnum.Engine_Idle_Digital_Index,
            InSensor.MeasureTypeEnum.Bracket_PreLaunch_Digital_Index,
            InSensor.MeasureTypeEnum.PrimePulse_Digital_Index,
            InSensor.MeasureTypeEnum.P2P_Digital_Index,
            InSensor.MeasureTypeEnum.WstgtCtrl2_BoostP_Digital_Index,
            InSensor.MeasureTypeEnum.ALS_Enabled_Digital_Index,
            InSensor.MeasureTypeEnum.ALS_Button_Digital_Index,
            InSensor.MeasureTypeEnum.ALS_AuxOutput_Digital_Index,
            InSensor.MeasureTypeEnum.AirCompressor_ON_Digital_Index,
            InSensor.MeasureTypeEnum.GChgMngr_Active_Digital_Index,
            InSensor.MeasureTypeEnum.GChgMngr_Up_Digital_Index,
            InSensor.MeasureTypeEnum.GChgMngr_Dn_Digital_Index,
            InSensor.MeasureTypeEnum.GChgMngr_Cut_Digital_Index,
        };

        public static readonly InSensor.MeasureTypeEnum[] DIGITAL_CHANNELS_9 = new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.GChgMngr_Ign_Digital_Index,
            InSensor.MeasureTypeEnum.GChgMngr_ETC_Digital_Index,
            InSensor.MeasureTypeEnum.GChgMngr_UpOut_Digital_Index,
            InSensor.MeasureTypeEnum.GChgMngr_DnOut_Digital_Index,
            InSensor.MeasureTypeEnum.InterLockBtn_Digital_Index,
            InSensor.MeasureTypeEnum.StarterButton_Digital_Index,
            InSensor.MeasureTypeEnum.EGateBoostPBtn_Digital_Index,
            InSensor.MeasureTypeEnum.ExternalCtrl_Mode_Digital_Index,
            InSensor.MeasureTypeEnum.Egate1_ProtectOn_Digital_Index,
            InSensor.MeasureTypeEnum.Egate2_ProtectOn_Digital_Index,
            InSensor.MeasureTypeEnum.Egate_ClosedLoop_Digital_Index,
            InSensor.MeasureTypeEnum.EGate1_PreLoadOn_Digital_Index,
            InSensor.MeasureTypeEnum.EGate2_PreLoadOn_Digital_Index,
            InSensor.MeasureTypeEnum.TStop_LaunchDelay_Running_Digital_Index,
            InSensor.MeasureTypeEnum.TStop_Timer1_Run_Digital_Index,
            InSensor.MeasureTypeEnum.TStop_Timer2_Run_Digital_Index
        };

        public static readonly InSensor.MeasureTypeEnum[] DIGITAL_CHANNELS_10 = new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.Tstop_BumpUpBtn_Digital_Index,
            InSensor.MeasureTypeEnum.Tstop_BumpDnBtn_Digital_Index,
            InSensor.MeasureTypeEnum.Tstop_SupBumpBtn_Digital_Index,
            InSensor.MeasureTypeEnum.Tstop_Out_Digital_Index,
            InSensor.MeasureTypeEnum.Bracket_PreStaging_Digital_Index,
            InSensor.MeasureTypeEnum.NoWake_Btn_Digital_Index,
            InSensor.MeasureTypeEnum.NoWake_On_Digital_Index,
            InSensor.MeasureTypeEnum.EV_DCDC_On_Digital_Index,
            InSensor.MeasureTypeEnum.EV_CAN_RX_BMS_Digital_Index,
            InSensor.MeasureTypeEnum.EV_CAN_RX_OBC_Digital_Index,
            InSensor.MeasureTypeEnum.EV_CAN_RX_Inverter_Digital_Index,
            InSensor.MeasureTypeEnum.ElectronicBlowOff_Out_Digital_Index,
            InSensor.MeasureTypeEnum.WMI_Solenoid_Out_Digital_Index,
            InSensor.MeasureTypeEnum.WMI_Button_Digital_Index,
            InSensor.MeasureTypeEnum.Blip_Out_Digital_Index,
            InSensor.MeasureTypeEnum.TimeBasedEngineShutOff_Digital_Index,
        };

        /// <summary>
        /// Diagnostic flag channel types kept apart from the digital arrays. IsDigitalChannel
        /// returns false for them, and LoadIdeSettings applies their saved Enable setting like any
        /// analog channel.
        /// </summary>
        public static readonly InSensor.MeasureTypeEnum[] ADVANCED_DIAG_CHANNELS = new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.AdvancedDiag_PulseIgnoredByFilter,
            InSensor.MeasureTypeEnum.AdvancedDiag_LostPulse,
            InSensor.MeasureTypeEnum.AdvancedDiag_WheelTimeOut,
            InSensor.MeasureTypeEnum.AdvancedDiag_PhaseTimeOut,
            InSensor.MeasureTypeEnum.AdvancedDiag_WheelTeethTimeOut,
        };

        /// <summary>
        /// Like the diagnostic list, these flags are left out of IsDigitalChannel and out of the
        /// Enable exclusion in LoadIdeSettings.
        /// </summary>
        public static readonly InSensor.MeasureTypeEnum[] DIGITAL_VELDENIX_FLAGS = new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.DigitalVeldeNix_TriggerDetected,
            InSensor.MeasureTypeEnum.DigitalVeldeNix_PowerLevelSignal,
            InSensor.MeasureTypeEnum.DigitalVeldeNix_HiPowerMode,
        };




        /// <summary>
        /// Numeric cut codes from 0, meaning no cut, to 18. Codes 1 to 18 line up by position with
        /// the entries of CUT_CHANNELS.
        /// </summary>
        public enum CutTypeEnum
        {
            CUT_NONE = 0,
            CUT_SECURE_MODE_RPM = 1,
            CUT_HARD_CUT_RPM = 2,
            CUT_BURNOUT_CUT_RPM = 3,
            CUT_BURNOUT_LIMIT_RPM = 4,
            CUT_TWOSTEP_CUT_RPM = 5,
            CUT_REVLIMITER_CTRL = 6,
            CUT_EXTERN_LIMIT = 7,
            CUT_DRIVESHAFT_LIMIT = 8,
            CUT_THREESTEP_CUT_RPM = 9,
            CUT_MSDCUTSECURE_RPM = 10,
            CUT_WHEELIE_CTRL = 11,
            CUT_DAVIS_CTRL = 12,
            CUT_GEARCHANGEOUT_CTRL = 13,
            CUT_GEARCHANGE_CTRL = 14,
            CUT_PITLIMIT_CTRL = 15,
            CUT_TRACTION_CTRL = 16,
            CUT_ALS_CTRL = 17,
            CUT_GEARCHGMNGR_CTRL = 18,
        }

        /// <summary>
        /// Returns true when the type is in CUT_CHANNELS or in any DIGITAL_CHANNELS_n array. The
        /// arrays are checked in order and the method stops at the first hit. Each Contains is a
        /// linear scan, so a non-digital type walks all eleven arrays before false is returned.
        /// Math, diagnostic and VeldeNix flag types return false.
        /// </summary>
        public static bool IsDigitalChannel(InSensor.MeasureTypeEnum measure)
        {
            if (CUT_CHANNELS.Contains(measure))
                return true;
            else if (DIGITAL_CHANNELS_1.Contains(measure))
                return true;
            else if (DIGITAL_CHANNELS_2.Contains(measure))
                return true;
            else if (DIGITAL_CHANNELS_3.Contains(measure))
                return true;
            else if (DIGITAL_CHANNELS_4.Contains(measure) || DIGITAL_CHANNELS_5.Contains(measure) || DIGITAL_CHANNELS_6.Contains(measure) ||
                     DIGITAL_CHANNELS_7.Contains(measure) || DIGITAL_CHANNELS_8.Contains(measure) || DIGITAL_CHANNELS_9.Contains(measure) ||
                     DIGITAL_CHANNELS_10.Contains(measure))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Builds the message thrown when a math channel's sources are missing: the translated
        /// "cant_find_channels" text followed by a hint naming the channels needed. Most hints come
        /// from translation keys. Both clutch-slip kinds share one hint, and any type without a
        /// case gets the prefix alone.
        /// </summary>
        public static string getMathChannelErrorMsg(InSensor.MeasureTypeEnum measure)
        {
            switch (measure)
            {
                case InSensor.MeasureTypeEnum.Distance_Math:
                    return Util.Translate.GetText<string>("cant_find_channels") + Util.Translate.GetText<string>("Speed_MatchChannel");
                case InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math:
                    return Util.Translate.GetText<string>("cant_find_channels") + Util.Translate.GetText<string>("RPM_Driveshaft_MatchChannel");
                case InSensor.MeasureTypeEnum.Inputshaft_Compensed_Math:
                    return Util.Translate.GetText<string>("cant_find_channels") + Util.Translate.GetText<string>("InputShaft_Flywheel");


                case InSensor.MeasureTypeEnum.EGT_Average_Math:
                    // The bracketed suffix here and for flywheel RPM and total flow is a literal,
                    // so it reads the same in every language.
                    return Util.Translate.GetText<string>("cant_find_channels") + " [EGT's].";
                case InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math:
                    return Util.Translate.GetText<string>("cant_find_channels") + Util.Translate.GetText<string>("Gear_Wheel_Traction_Speed");
                case InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math:
                    return Util.Translate.GetText<string>("cant_find_channels") + Util.Translate.GetText<string>("Gear_Driveshaft");

                case InSensor.MeasureTypeEnum.FuelDiffPress_Math:
                    return Util.Translate.GetText<string>("cant_find_channels") + Util.Translate.GetText<string>("MAP_Fuel_Pressure");
                case InSensor.MeasureTypeEnum.DiffSpeed_Math:
                    return Util.Translate.GetText<string>("cant_find_channels") + Util.Translate.GetText<string>("Traction_Speed");
                case InSensor.MeasureTypeEnum.Flywheel_RPM_Math:
                    return Util.Translate.GetText<string>("cant_find_channels") + " [RPM].";
                case InSensor.MeasureTypeEnum.FuelFlowTotal_Math:
                    return Util.Translate.GetText<string>("cant_find_channels") + " [Flow's].";
                case InSensor.MeasureTypeEnum.Boost_FuelFlow_Math:
                    return Util.Translate.GetText<string>("cant_find_channels") + Util.Translate.GetText<string>("MAP_Fuel_flow");
                case InSensor.MeasureTypeEnum.FuelFlow_RPM_Math:
                    return Util.Translate.GetText<string>("cant_find_channels") + Util.Translate.GetText<string>("RPM_Fuel_flow");
                case InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math:
                case InSensor.MeasureTypeEnum.Clutch_Slip_Math:
                    return Util.Translate.GetText<string>("cant_find_channels") + Util.Translate.GetText<string>("RPM_Flywheel_RPM_Inputshaft");
                default:
                    return Util.Translate.GetText<string>("cant_find_channels");
            }
        }


        /// <summary>
        /// Averages every EGT channel present, sample by sample: sixteen cylinders, both banks and
        /// the exhaust, nineteen types in all. The first matching channel in Channels order gives
        /// the time base, sample count and sample rate. Every source, including that first one, is
        /// interpolated at those times.
        /// </summary>
        public DataloggerChannel Create_EgtAverage_MathChannel()
        {
            if (Adjust == null) throw new Exception("Map is empty");

            List<DataloggerChannel> egtChanels = new List<DataloggerChannel>();
            foreach (DataloggerChannel channel in this.Channels)
            {
                if (channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_1_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_2_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_3_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_4_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_5_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_6_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_7_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_8_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_9_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_10_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_11_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_12_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_13_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_14_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_15_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Cylinder_16_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Left_Bank_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Right_Bank_EGTIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.Exhaust_EGTIndex
                    )
                {
                    egtChanels.Add(channel);
                }
            }

            DataloggerChannel egtChannelAvg = null;
            // With no EGT channel the method throws the getMathChannelErrorMsg text instead of
            // returning null. Callers must catch the exception to skip this channel.
            if (egtChanels.Count > 0)
            {
                egtChannelAvg = new DataloggerChannel();

                egtChannelAvg.ChannelType = InSensor.MeasureTypeEnum.EGT_Average_Math;

                // Original info
                egtChannelAvg.SampleRate = egtChanels[0].SampleRate;

                // Enable, visibility, group, order, smoothing and color come from the per-type
                // defaults for the math type, not from the source channels. The other Create_
                // methods follow the same pattern.
                egtChannelAvg.Enable = DataloggerUtils.GetEnabledChannels(egtChannelAvg.ChannelType);
                egtChannelAvg.Visible = DataloggerUtils.GetVisibleChannels(egtChannelAvg.ChannelType);
                egtChannelAvg.Group = DataloggerUtils.GetGroupChannels(egtChannelAvg.ChannelType);
                egtChannelAvg.Order = DataloggerUtils.GetOrderChannels(egtChannelAvg.ChannelType);

                // Starts from the default scale for the math type. If any source channel has a
                // fixed scale, the result is fixed too and takes the mean of those sources'
                // limits. Example: fixed sources of 0–1000 and 200–1200 give 100–1100; sources
                // without a fixed scale are left out of that mean.
                bool egtFixScale = DataloggerUtils.GetFixedScaleConfig(egtChannelAvg.ChannelType);
                double egtMinValue = MeasureValueUtils.GetMeasureMinValue(egtChannelAvg.ChannelType, Adjust);
                double egtMaxValue = MeasureValueUtils.GetMeasureMaxValue(egtChannelAvg.ChannelType, Adjust);
                if (egtChanels.Where(x => x.FixScale).Count() > 0)
                {
                    egtFixScale = true;
                    egtMinValue = egtChanels.Where(x => x.FixScale).Select(x => x.MinValue).Average();
                    egtMaxValue = egtChanels.Where(x => x.FixScale).Select(x => x.MaxValue).Average();
                }
                egtChannelAvg.MinValue = egtMinValue;
                egtChannelAvg.MaxValue = egtMaxValue;
                egtChannelAvg.FixScale = egtFixScale;


                egtChannelAvg.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, egtChannelAvg.ChannelType);
                egtChannelAvg.ColorR = DataloggerUtils.GetChannelColor(egtChannelAvg.ChannelType).R;
                egtChannelAvg.ColorG = DataloggerUtils.GetChannelColor(egtChannelAvg.ChannelType).G;
                egtChannelAvg.ColorB = DataloggerUtils.GetChannelColor(egtChannelAvg.ChannelType).B;

                // The output has exactly as many values as the first source. The other sources are
                // read only through interpolation, so their rates and lengths may differ.
                for (int i = 0; i < egtChanels[0].Values.Count; i++)
                {
                    double time = egtChanels[0].GetTime(i, OffSetTime);
                    double avg = 0;
                    double count = 0;
                    foreach (DataloggerChannel chl in egtChanels)
                    {
                        double egt = 0;
                        // A source that cannot be interpolated at this time adds nothing and does
                        // not raise the count.
                        if (chl.InterpolateValue(time, OffSetTime, out egt))
                        {
                            // Readings at or above 3276.7 are left out of the average. Example:
                            // readings of 800, 820 and 3276.7 give (800 + 820) / 2 = 810.
                            if (egt < 3276.7)
                            {
                                avg += egt;
                                count++;
                            }
                        }
                    }
                    // When no valid reading remains, or the valid readings sum to exactly zero,
                    // the sample is stored as 0. This also avoids dividing by a zero count.
                    if (avg == 0 || count == 0)
                        egtChannelAvg.Values.Add(0);
                    else
                        egtChannelAvg.Values.Add(avg / count);
                }
            }
            else
                throw new Exception(getMathChannelErrorMsg(InSensor.MeasureTypeEnum.EGT_Average_Math));

            return egtChannelAvg;
        }

        /// <summary>
        /// Computes clutch slip in percent as (engine − input shaft) / engine × 100 on the engine
        /// channel's time base. Engine speed prefers the derived flywheel RPM, then the flywheel
        /// RPM input, then plain RPM. Input shaft speed prefers the measured channel, then the
        /// driveshaft-based and then the speed-based derived channels. Those derived channels are
        /// used only if they have already been added to Channels.
        /// </summary>
        public DataloggerChannel Create_ClutchSlip_MathChannel()
        {
            if (Adjust == null) throw new Exception("Map is empty");

            DataloggerChannel channel = null;
            // RPMIndex is only the starting choice; the two checks below replace it when a
            // flywheel source exists.
            DataloggerChannel engineRpmChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.RPMIndex).FirstOrDefault();
            if (Channels.Exists(x => x.ChannelType == InSensor.MeasureTypeEnum.Flywheel_RPM_Math))
                engineRpmChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.Flywheel_RPM_Math).FirstOrDefault();
            else if (Channels.Exists(x => x.ChannelType == InSensor.MeasureTypeEnum.FlywheelRPMIndex))
                engineRpmChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.FlywheelRPMIndex).FirstOrDefault();
            DataloggerChannel inputShaftRpmChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex).FirstOrDefault();
            if (inputShaftRpmChannel == null)
                inputShaftRpmChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math).FirstOrDefault();
            if (inputShaftRpmChannel == null)
                inputShaftRpmChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math).FirstOrDefault();

            // If either source is missing, the method throws with the clutch-slip hint; it never
            // returns null.
            if (engineRpmChannel != null && inputShaftRpmChannel != null)
            {
                channel = new DataloggerChannel();
                // The output type records which engine source was used: a flywheel source gives
                // Flywheel_Clutch_Slip_Math, and plain RPM gives Clutch_Slip_Math.
                if (engineRpmChannel.ChannelType == InSensor.MeasureTypeEnum.Flywheel_RPM_Math || engineRpmChannel.ChannelType == InSensor.MeasureTypeEnum.FlywheelRPMIndex)
                    channel.ChannelType = InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math;
                else
                    channel.ChannelType = InSensor.MeasureTypeEnum.Clutch_Slip_Math;

                // Original info
                channel.SampleRate = engineRpmChannel.SampleRate;

                channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                channel.Group = DataloggerUtils.GetGroupChannels(channel.ChannelType);
                channel.Order = DataloggerUtils.GetOrderChannels(channel.ChannelType);

                channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, Adjust);
                channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, Adjust);
                channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);

                channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                channel.ColorR = DataloggerUtils.GetChannelColor(channel.ChannelType).R;
                channel.ColorG = DataloggerUtils.GetChannelColor(channel.ChannelType).G;
                channel.ColorB = DataloggerUtils.GetChannelColor(channel.ChannelType).B;

                // One output value per engine sample; the input shaft speed is interpolated at
                // each engine timestamp.
                for (int i = 0; i < engineRpmChannel.Values.Count; i++)
                {
                    double time = engineRpmChannel.GetTime(i, OffSetTime);
                    double value = 0;
                    double inputShaftValue = 0;
                    if (inputShaftRpmChannel.InterpolateValue(time, OffSetTime, out inputShaftValue))
                    {
                        // Slip is computed only when both speeds are positive, so a stopped engine
                        // or a zero input reading stays 0 instead of dividing by zero. Example:
                        // engine 5000 and input 4500 give (5000 − 4500) / 5000 × 100 = 10. An
                        // input shaft faster than the engine gives a negative value.
                        if (engineRpmChannel.Values[i] > 0 && inputShaftValue > 0)
                        {
                            value = (engineRpmChannel.Values[i] - inputShaftValue) / engineRpmChannel.Values[i] * 100;
                        }
                    }
                    channel.Values.Add(value);
                }
            }
            else
                throw new Exception(getMathChannelErrorMsg(InSensor.MeasureTypeEnum.Clutch_Slip_Math));

            return channel;
        }

        /// <summary>
        /// Divides engine RPM by the interpolated driveshaft RPM at each engine sample, giving the
        /// overall ratio between the two shafts. Both RPMIndex and DriveShaftRPMIndex must be
        /// present, or the method throws.
        /// </summary>
        public DataloggerChannel Create_RpmVsDriveshaft_MathChannel()
        {
            if (Adjust == null) throw new Exception("Map is empty");

            DataloggerChannel channel = null;
            DataloggerChannel engineRpmChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.RPMIndex).FirstOrDefault();
            DataloggerChannel DriveShaftiRpmChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.DriveShaftRPMIndex).FirstOrDefault();

            if (engineRpmChannel != null && DriveShaftiRpmChannel != null)
            {
                channel = new DataloggerChannel();
                channel.ChannelType = InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math;

                // Original info
                channel.SampleRate = engineRpmChannel.SampleRate;

                channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                channel.Group = DataloggerUtils.GetGroupChannels(channel.ChannelType);
                channel.Order = DataloggerUtils.GetOrderChannels(channel.ChannelType);

                channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, Adjust);
                channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, Adjust);
                channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);

                channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                channel.ColorR = DataloggerUtils.GetChannelColor(channel.ChannelType).R;
                channel.ColorG = DataloggerUtils.GetChannelColor(channel.ChannelType).G;
                channel.ColorB = DataloggerUtils.GetChannelColor(channel.ChannelType).B;

                for (int i = 0; i < engineRpmChannel.Values.Count; i++)
                {
                    double time = engineRpmChannel.GetTime(i, OffSetTime);
                    double value = 0;
                    double DriveShaftValue = 0;
                    if (DriveShaftiRpmChannel.InterpolateValue(time, OffSetTime, out DriveShaftValue))
                    {
                        // Both values must be positive, or the sample stays 0. Example: 6000 over
                        // 2000 gives 3.
                        if (engineRpmChannel.Values[i] > 0 && DriveShaftValue > 0)
                        {
                            value = (engineRpmChannel.Values[i] / DriveShaftValue);
                        }
                    }
                    channel.Values.Add(value);
                }
            }
            else
                throw new Exception(getMathChannelErrorMsg(InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math));

            return channel;
        }

        /// <summary>
        /// Estimates input shaft RPM as driveshaft RPM times the configured ratio of the current
        /// gear, on the driveshaft channel's time base. The gear comes from the gear digital
        /// channel or, if that is absent, from the actual-gear channel.
        /// </summary>
        public DataloggerChannel Create_InputshaftByDriveShaft_MathChannel()
        {
            if (Adjust == null) throw new Exception("Map is empty");

            DataloggerChannel channel = null;
            DataloggerChannel GearChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.Gear_Digital_Index).FirstOrDefault();
            if (GearChannel == null) GearChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ActualGearIndex).FirstOrDefault();
            DataloggerChannel DriveShaftiRpmChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.DriveShaftRPMIndex).FirstOrDefault();

            if (GearChannel != null && DriveShaftiRpmChannel != null)
            {
                channel = new DataloggerChannel();
                channel.ChannelType = InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math;
                // The sample rate comes from the driveshaft channel because it sets the output's
                // time base; the gear channel is only interpolated.
                channel.SampleRate = DriveShaftiRpmChannel.SampleRate;

                channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                channel.Group = DataloggerUtils.GetGroupChannels(channel.ChannelType);
                channel.Order = DataloggerUtils.GetOrderChannels(channel.ChannelType);

                channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, Adjust);
                channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, Adjust);
                channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);

                channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                channel.ColorR = DataloggerUtils.GetChannelColor(channel.ChannelType).R;
                channel.ColorG = DataloggerUtils.GetChannelColor(channel.ChannelType).G;
                channel.ColorB = DataloggerUtils.GetChannelColor(channel.ChannelType).B;

                for (int i = 0; i < DriveShaftiRpmChannel.Values.Count; i++)
                {
                    double time = DriveShaftiRpmChannel.GetTime(i, OffSetTime);
                    double value = 0;

                    double currentGear = 0;
                    if (GearChannel.InterpolateValue(time, OffSetTime, out currentGear))
                    {
                        double gearRation = 0;
                        #region Switch current gear
                        // Convert.ToInt32 rounds the interpolated gear to the nearest integer,
                        // sending halves to the even number, so 2.4 and 2.5 both become 2 and 3.5
                        // becomes 4. Gears 1 to 10 pick GearSpeedRatio_NEW[gear − 1]. Zero,
                        // negative values and gears above 10 leave the ratio at 0.
                        int currentGearInt = Convert.ToInt32(currentGear);
                        switch (currentGearInt)
                        {
                            case (1):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[0];
                                break;
                            case (2):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[1];
                                break;
                            case (3):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[2];
                                break;
                            case (4):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[3];
                                break;
                            case (5):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[4];
                                break;
                            case (6):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[5];
                                break;
                            case (7):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[6];
                                break;
                            case (8):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[7];
                                break;
                            case (9):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[8];
                                break;
                            case (10):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[9];
                                break;
                            default:
                                break;
                        }
                        #endregion

                        // A zero ratio, from a gear outside 1–10 or a table entry of 0, leaves the
                        // sample at 0. Example: driveshaft 1500 in gear 3 with ratio 1.4 gives
                        // 2100.
                        if (gearRation != 0)
                        {
                            value = DriveShaftiRpmChannel.Values[i] * gearRation;
                        }
                    }
                    channel.Values.Add(value);
                }
            }
            else
                throw new Exception(getMathChannelErrorMsg(InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math));

            return channel;
        }

        /// <summary>
        /// Estimates input shaft RPM from wheel speed. Speed is turned into wheel revolutions per
        /// minute using a tire diameter taken from the map, then multiplied by DriveShaftRatio and
        /// the current gear's ratio. Traction hi-res speed is preferred over WheelSpeed1. Gear
        /// selection uses the same rounding and 1–10 table as the driveshaft-based method.
        /// </summary>
        public DataloggerChannel Create_InputshaftBySpeed_MathChannel()
        {
            if (Adjust == null) throw new Exception("Map is empty");

            DataloggerChannel channel = null;
            DataloggerChannel GearChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.Gear_Digital_Index).FirstOrDefault();
            if (GearChannel == null) GearChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ActualGearIndex).FirstOrDefault();
            DataloggerChannel WheelSpeedChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.WheelSpeed_TractionHiResIndex).FirstOrDefault();
            if (WheelSpeedChannel == null) WheelSpeedChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.WheelSpeed1Index).FirstOrDefault();

            if (GearChannel != null && WheelSpeedChannel != null)
            {
                channel = new DataloggerChannel();
                channel.ChannelType = InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math;
                channel.SampleRate = WheelSpeedChannel.SampleRate;

                channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                channel.Group = DataloggerUtils.GetGroupChannels(channel.ChannelType);
                channel.Order = DataloggerUtils.GetOrderChannels(channel.ChannelType);

                channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, Adjust);
                channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, Adjust);
                channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);

                channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                channel.ColorR = DataloggerUtils.GetChannelColor(channel.ChannelType).R;
                channel.ColorG = DataloggerUtils.GetChannelColor(channel.ChannelType).G;
                channel.ColorB = DataloggerUtils.GetChannelColor(channel.ChannelType).B;

                // Tire diameter in meters for the driven axle: RWD uses the rear wheel settings,
                // and every other traction type uses the front ones. A slick uses its height in
                // inches × 0.0254. Other tires add the two sidewalls, width × aspect / 100 × 2 /
                // 1000, to the rim size in inches × 0.0254.
                double tireDiameter = 0;
                if(Adjust.Config.WheelFlags.TractionType == WheelFlagsType.TractionTypeEnum.RWD)
                {
                    // Rear Wheel Calc
                    if (Adjust.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick)
                    {
                        tireDiameter = Adjust.Config.WheelRearSlickHeight * 0.0254;
                    }
                    else
                    {
                        double wheelHeight = ((Adjust.Config.WheelRearWidth * (Adjust.Config.WheelRearHeight / 100)) * 2) / 1000;
                        double rimSize = Adjust.Config.WheelRearRim * 0.0254;
                        tireDiameter = rimSize + wheelHeight;
                    }
                }
                else
                {
                    // Front Wheel Calc
                    if (Adjust.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick)
                    {
                        tireDiameter = Adjust.Config.WheelFrontSlickHeight * 0.0254;
                    }
                    else
                    {
                        double wheelHeight = ((Adjust.Config.WheelFrontWidth * (Adjust.Config.WheelFrontHeight / 100)) * 2) / 1000;
                        double rimSize = Adjust.Config.WheelFrontRim * 0.0254;
                        tireDiameter = rimSize + wheelHeight;
                    }
                }

                // A zero diameter aborts before any sample is computed, because the diameter
                // divides the wheel speed below.
                if (tireDiameter == 0) throw new Exception("Diameter is 0");
                for (int i = 0; i < WheelSpeedChannel.Values.Count; i++)
                {
                    // Speed / 3.6 converts km/h to m/s; dividing by the circumference π × diameter
                    // gives revolutions per second, and × 60 gives revolutions per minute.
                    // Example: 100 km/h on a 0.8382 m slick is 27.78 m/s / 2.633 m = 10.55 rev/s,
                    // about 633 RPM.
                    double metersPerSecond = WheelSpeedChannel.Values[i] / 3.6;

                    double wheelRps = metersPerSecond / (tireDiameter * Math.PI);
                    double RPM = wheelRps * 60;

                    double value = 0;
                    double time = WheelSpeedChannel.GetTime(i, OffSetTime);
                    double currentGear = 0;
                    if (GearChannel.InterpolateValue(time, OffSetTime, out currentGear))
                    {
                        double gearRation = 0;
                        #region Switch current gear
                        int currentGearInt = Convert.ToInt32(currentGear);
                        switch (currentGearInt)
                        {
                            case (1):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[0];
                                break;
                            case (2):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[1];
                                break;
                            case (3):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[2];
                                break;
                            case (4):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[3];
                                break;
                            case (5):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[4];
                                break;
                            case (6):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[5];
                                break;
                            case (7):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[6];
                                break;
                            case (8):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[7];
                                break;
                            case (9):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[8];
                                break;
                            case (10):
                                gearRation = Adjust.Config.GearSpeedRatio_NEW[9];
                                break;
                            default:
                                break;
                        }
                        #endregion

                        // Example continued: with DriveShaftRatio 3.5 and gear ratio 1.2, 633 ×
                        // 4.2 gives about 2658. Wheel RPM is worked out for every sample, but it
                        // is stored only when the gear ratio is non-zero.
                        if (gearRation != 0)
                        {
                            value = RPM * (Adjust.Config.DriveShaftRatio * gearRation);
                        }
                    }
                    channel.Values.Add(value);
                }
            }
            else
                throw new Exception(getMathChannelErrorMsg(InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math));

            return channel;
        }

        /// <summary>
        /// Subtracts the drag wheel speed from the traction wheel speed at each traction sample, so
        /// a positive value means the traction wheels read faster. Hi-res channels are preferred
        /// over WheelSpeed1 and WheelSpeed2.
        /// </summary>
        public DataloggerChannel Create_DiffSpeed_MathChannel()
        {
            if (Adjust == null) throw new Exception("Map is empty");
            DataloggerChannel tractionChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.WheelSpeed_TractionHiResIndex).FirstOrDefault();
            if (tractionChannel == null) tractionChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.WheelSpeed1Index).FirstOrDefault();
            DataloggerChannel dragChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.WheelSpeed_DragHiResIndex).FirstOrDefault();
            if (dragChannel == null) dragChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.WheelSpeed2Index).FirstOrDefault();

            DataloggerChannel channel = null;
            if (tractionChannel != null && dragChannel != null)
            {
                channel = new DataloggerChannel();
                channel.ChannelType = InSensor.MeasureTypeEnum.DiffSpeed_Math;

                // Original info
                channel.SampleRate = tractionChannel.SampleRate;

                channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                channel.Group = DataloggerUtils.GetGroupChannels(channel.ChannelType);
                channel.Order = DataloggerUtils.GetOrderChannels(channel.ChannelType);

                channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, Adjust);
                channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, Adjust);
                channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);

                channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                channel.ColorR = DataloggerUtils.GetChannelColor(channel.ChannelType).R;
                channel.ColorG = DataloggerUtils.GetChannelColor(channel.ChannelType).G;
                channel.ColorB = DataloggerUtils.GetChannelColor(channel.ChannelType).B;

                for (int i = 0; i < tractionChannel.Values.Count; i++)
                {
                    double time = tractionChannel.GetTime(i, OffSetTime);
                    double value = 0;
                    double drag = 0;
                    // If the drag channel cannot be interpolated at this time, the sample is 0,
                    // not the traction speed. Example: 105 minus 100 gives 5.
                    if (dragChannel.InterpolateValue(time, OffSetTime, out drag))
                    {
                        value = tractionChannel.Values[i] - drag;
                    }
                    channel.Values.Add(value);
                }
            }
            else
                throw new Exception(getMathChannelErrorMsg(InSensor.MeasureTypeEnum.DiffSpeed_Math));

            return channel;
        }

        /// <summary>
        /// Integrates one speed channel over time into cumulative distance. The source is chosen in
        /// this order: drag hi-res speed, then WheelSpeed2. Failing those, RWD tries the front-left
        /// and then front-right hi-res speeds, and other traction types try rear-left and then
        /// rear-right. The traction speeds come last.
        /// </summary>
        public DataloggerChannel Create_Distance_MathChannel()
        {
            if (Adjust == null) throw new Exception("Map is empty");

            DataloggerChannel channel = null;

            DataloggerChannel speedChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.WheelSpeed_DragHiResIndex).FirstOrDefault();
            if (speedChannel == null) speedChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.WheelSpeed2Index).FirstOrDefault();

            if (speedChannel == null && Adjust != null)
            {
                if (Adjust.Config.WheelFlags.TractionType == WheelFlagsType.TractionTypeEnum.RWD)
                {
                    speedChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.WheelSpeed_FLHiResIndex).FirstOrDefault();
                    if (speedChannel == null) speedChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.WheelSpeed_FRHiResIndex).FirstOrDefault();
                }
                else
                {
                    speedChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.WheelSpeed_RLHiResIndex).FirstOrDefault();
                    if (speedChannel == null) speedChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.WheelSpeed_RRHiResIndex).FirstOrDefault();
                }
            }

            if (speedChannel == null) speedChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.WheelSpeed_TractionHiResIndex).FirstOrDefault();
            if (speedChannel == null) speedChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.WheelSpeed1Index).FirstOrDefault();

            if (speedChannel != null)
            {
                channel = new DataloggerChannel();
                channel.ChannelType = InSensor.MeasureTypeEnum.Distance_Math;

                // Original info
                channel.SampleRate = speedChannel.SampleRate;

                channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                channel.Group = DataloggerUtils.GetGroupChannels(channel.ChannelType);
                channel.Order = DataloggerUtils.GetOrderChannels(channel.ChannelType);

                channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, Adjust);
                channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, Adjust);
                channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);

                channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                channel.ColorR = DataloggerUtils.GetChannelColor(channel.ChannelType).R;
                channel.ColorG = DataloggerUtils.GetChannelColor(channel.ChannelType).G;
                channel.ColorB = DataloggerUtils.GetChannelColor(channel.ChannelType).B;

                double distance = 0;
                // The loop starts at index 1 and multiplies each sample's speed by the interval
                // back to the previous sample. The output therefore has one value fewer than the
                // source, and its first value is the distance after the first interval. Example:
                // speeds of 0, 36 and 72 km/h taken 0.1 s apart give 1 m and then 3 m.
                for (int i = 1; i < speedChannel.Values.Count; i++)
                {
                    double time = speedChannel.GetTime(i, OffSetTime) - speedChannel.GetTime(i - 1, OffSetTime);
                    double ms = speedChannel.Values[i] / 3.6;

                    distance += (ms * time);
                    channel.Values.Add(distance);
                }
                // The scale limits are replaced by the actual range of the integrated data,
                // overriding the defaults set above. With fewer than two source samples the list
                // is empty and Min throws. After this, a non-zero OffSetTime stores the negated
                // value found at time 0 as ValOffset.
                channel.MinValue = channel.Values.Min();
                channel.MaxValue = channel.Values.Max();
            }
            else
                throw new Exception(getMathChannelErrorMsg(InSensor.MeasureTypeEnum.Distance_Math));

            // Zera a base de tempo
            if (OffSetTime != 0)
                channel.ValOffset = channel.GetValueByTime(0, OffSetTime) * -1;
            return channel;
        }

        /// <summary>
        /// Adds the bank A and bank B fuel flow channels sample by sample, on the time base of
        /// whichever appears first in Channels. With only one bank present, the result follows that
        /// bank alone.
        /// </summary>
        public DataloggerChannel Create_TotalFlow_MathChannel()
        {
            if (Adjust == null) throw new Exception("Map is empty");

            List<DataloggerChannel> flwChannels = new List<DataloggerChannel>();
            foreach (DataloggerChannel channel in this.Channels)
            {
                if (channel.ChannelType == InSensor.MeasureTypeEnum.FuelFlowBankAIndex ||
                    channel.ChannelType == InSensor.MeasureTypeEnum.FuelFlowBankBIndex)
                {
                    flwChannels.Add(channel);
                }
            }

            DataloggerChannel flwChannel = null;
            if (flwChannels.Count > 0)
            {
                flwChannel = new DataloggerChannel();

                flwChannel.ChannelType = InSensor.MeasureTypeEnum.FuelFlowTotal_Math;

                // Original info
                flwChannel.SampleRate = flwChannels[0].SampleRate;

                flwChannel.Enable = DataloggerUtils.GetEnabledChannels(flwChannel.ChannelType);
                flwChannel.Visible = DataloggerUtils.GetVisibleChannels(flwChannel.ChannelType);
                flwChannel.Group = DataloggerUtils.GetGroupChannels(flwChannel.ChannelType);
                flwChannel.Order = DataloggerUtils.GetOrderChannels(flwChannel.ChannelType);

                // Unlike the EGT average, the scale limits here come only from the defaults for
                // the math type, and the sources' fixed scales are ignored.
                bool fixScale = DataloggerUtils.GetFixedScaleConfig(flwChannel.ChannelType);
                double minValue = MeasureValueUtils.GetMeasureMinValue(flwChannel.ChannelType, Adjust);
                double maxValue = MeasureValueUtils.GetMeasureMaxValue(flwChannel.ChannelType, Adjust);

                flwChannel.MinValue = minValue;
                flwChannel.MaxValue = maxValue;
                flwChannel.FixScale = fixScale;

                flwChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, flwChannel.ChannelType);
                flwChannel.ColorR = DataloggerUtils.GetChannelColor(flwChannel.ChannelType).R;
                flwChannel.ColorG = DataloggerUtils.GetChannelColor(flwChannel.ChannelType).G;
                flwChannel.ColorB = DataloggerUtils.GetChannelColor(flwChannel.ChannelType).B;

                for (int i = 0; i < flwChannels[0].Values.Count; i++)
                {
                    double time = flwChannels[0].GetTime(i, OffSetTime);
                    double sum = 0;

                    foreach (DataloggerChannel chl in flwChannels)
                    {
                        double flw = 0;
                        // A bank that cannot be interpolated at a time adds nothing, so the sum
                        // falls to the other bank's value rather than to 0. Example: 12.5 and 11.0
                        // give 23.5.
                        if (chl.InterpolateValue(time, OffSetTime, out flw))
                        {
                            sum += flw;
                        }
                    }
                    flwChannel.Values.Add(sum);
                }
            }
            else
                throw new Exception(getMathChannelErrorMsg(InSensor.MeasureTypeEnum.FuelFlowTotal_Math));

            return flwChannel;
        }

        /// <summary>
        /// Fuel pressure minus MAP at each MAP sample, with fuel pressure interpolated at the MAP
        /// channel's times. Both channels are required, or the method throws.
        /// </summary>
        public DataloggerChannel Create_FuelDiffPress_MathChannel()
        {
            if (Adjust == null) throw new Exception("Map is empty");

            DataloggerChannel diffChannel = null;
            DataloggerChannel boostChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.MAPIndex).FirstOrDefault();
            DataloggerChannel fuelPressureChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.FuelPressureIndex).FirstOrDefault();

            if (boostChannel != null && fuelPressureChannel != null)
            {
                diffChannel = new DataloggerChannel();
                diffChannel.ChannelType = InSensor.MeasureTypeEnum.FuelDiffPress_Math;

                // Original info
                diffChannel.SampleRate = boostChannel.SampleRate;

                diffChannel.Enable = DataloggerUtils.GetEnabledChannels(diffChannel.ChannelType);
                diffChannel.Visible = DataloggerUtils.GetVisibleChannels(diffChannel.ChannelType);
                diffChannel.Group = DataloggerUtils.GetGroupChannels(diffChannel.ChannelType);
                diffChannel.Order = DataloggerUtils.GetOrderChannels(diffChannel.ChannelType);

                diffChannel.MinValue = MeasureValueUtils.GetMeasureMinValue(diffChannel.ChannelType, Adjust);
                diffChannel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(diffChannel.ChannelType, Adjust);
                diffChannel.FixScale = DataloggerUtils.GetFixedScaleConfig(diffChannel.ChannelType);

                diffChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, diffChannel.ChannelType);
                diffChannel.ColorR = DataloggerUtils.GetChannelColor(diffChannel.ChannelType).R;
                diffChannel.ColorG = DataloggerUtils.GetChannelColor(diffChannel.ChannelType).G;
                diffChannel.ColorB = DataloggerUtils.GetChannelColor(diffChannel.ChannelType).B;

                for (int i = 0; i < boostChannel.Values.Count; i++)
                {
                    try
                    {
                        double time = boostChannel.GetTime(i, OffSetTime);
                        double fuelPressure = 0;
                        fuelPressureChannel.InterpolateValue(time, OffSetTime, out fuelPressure);

                        // Example: fuel pressure 4.0 with MAP 1.5 gives 2.5. The result goes
                        // negative whenever MAP exceeds fuel pressure.
                        diffChannel.Values.Add(fuelPressure - boostChannel.Values[i]);
                    }
                    catch(Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            else
                throw new Exception(getMathChannelErrorMsg(InSensor.MeasureTypeEnum.FuelDiffPress_Math));

            return diffChannel;
        }

        /// <summary>
        /// Divides each engine RPM sample by fator, keeping the RPM channel's samples one to one
        /// without interpolation. Example: a fator of 2 turns 6000 into 3000. This is double
        /// division, so a fator of 0 gives infinities or NaN rather than an exception.
        /// </summary>
        public DataloggerChannel Create_FlywheelRPM_MathChannel(double fator)
        {
            if (Adjust == null) throw new Exception("Map is empty");

            DataloggerChannel channel = null;
            DataloggerChannel rpmChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.RPMIndex).FirstOrDefault();

            if (rpmChannel != null)
            {
                channel = new DataloggerChannel();
                channel.ChannelType = InSensor.MeasureTypeEnum.Flywheel_RPM_Math;

                // Original info
                channel.SampleRate = rpmChannel.SampleRate;

                channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                channel.Group = DataloggerUtils.GetGroupChannels(channel.ChannelType);
                channel.Order = DataloggerUtils.GetOrderChannels(channel.ChannelType);

                channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, Adjust);
                channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, Adjust);
                channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);

                channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                channel.ColorR = DataloggerUtils.GetChannelColor(channel.ChannelType).R;
                channel.ColorG = DataloggerUtils.GetChannelColor(channel.ChannelType).G;
                channel.ColorB = DataloggerUtils.GetChannelColor(channel.ChannelType).B;

                for (int i = 0; i < rpmChannel.Values.Count; i++)
                {
                    channel.Values.Add(rpmChannel.Values[i] / fator);
                }
            }
            else
                throw new Exception(getMathChannelErrorMsg(InSensor.MeasureTypeEnum.Flywheel_RPM_Math));

            return channel;
        }

        /// <summary>
        /// Ratio of boost pressure to fuel flow on the MAP channel's time base. Flow comes from the
        /// total-flow channel when one exists. Otherwise it comes from pump A, with pump B added
        /// when that channel exists too.
        /// </summary>
        public DataloggerChannel Create_BoostFuelFlow_MathChannel()
        {
            if (Adjust == null) throw new Exception("Map is empty");

            DataloggerChannel channel = null;
            DataloggerChannel boostChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.MAPIndex).FirstOrDefault();
            DataloggerChannel flytotChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.Flow_Util_Total_Index).FirstOrDefault();

            DataloggerChannel pumpBChannel = null;
            // pumpBChannel is looked up only when no total channel exists, so a total is never
            // added to pump B.
            if (flytotChannel == null)
            {
                flytotChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.Flow_PumpA_Index).FirstOrDefault();
                pumpBChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.Flow_PumpB_Index).FirstOrDefault();
            }

            if (flytotChannel != null && boostChannel != null)
            {
                channel = new DataloggerChannel();
                channel.ChannelType = InSensor.MeasureTypeEnum.Boost_FuelFlow_Math;

                // Original info
                channel.SampleRate = boostChannel.SampleRate;

                channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                channel.Group = DataloggerUtils.GetGroupChannels(channel.ChannelType);
                channel.Order = DataloggerUtils.GetOrderChannels(channel.ChannelType);

                channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, Adjust);
                channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, Adjust);
                channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);

                channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                channel.ColorR = DataloggerUtils.GetChannelColor(channel.ChannelType).R;
                channel.ColorG = DataloggerUtils.GetChannelColor(channel.ChannelType).G;
                channel.ColorB = DataloggerUtils.GetChannelColor(channel.ChannelType).B;

                for (int i = 0; i < boostChannel.Values.Count; i++)
                {
                    double time = boostChannel.GetTime(i, OffSetTime);
                    double value = 0;
                    double mainFlow = 0;
                    double pumpBFlow = 0;
                    if (flytotChannel.InterpolateValue(time, OffSetTime, out mainFlow))
                    {
                        // If pump B cannot be interpolated, its contribution stays 0 and the main
                        // flow is used alone.
                        if (pumpBChannel != null) pumpBChannel.InterpolateValue(time, OffSetTime, out pumpBFlow);

                        value = mainFlow + pumpBFlow;
                        // The ratio is computed only when both MAP and flow are positive. Flow is
                        // divided by 3.7854 and MAP is multiplied by 14.5038 into psi, then psi is
                        // divided by flow. Example: MAP 2.0 with flow 37.854 gives 29.0076 / 10 =
                        // 2.90.
                        if (boostChannel.Values[i] > 0 && value > 0)
                        {
                            double flow = (value / 3.7854);
                            double psi = boostChannel.Values[i] * 14.5038;
                            value = psi / flow;
                        }
                    }
                    channel.Values.Add(value);
                }
            }
            else
                throw new Exception(getMathChannelErrorMsg(InSensor.MeasureTypeEnum.Boost_FuelFlow_Math));

            return channel;
        }

        /// <summary>
        /// Fuel flow × 1000 divided by engine RPM at each RPM sample. The flow source is the same
        /// total-or-pump-A-plus-B choice as in the boost ratio.
        /// </summary>
        public DataloggerChannel Create_FuelFlowRPM_MathChannel()
        {
            if (Adjust == null) throw new Exception("Map is empty");

            DataloggerChannel channel = null;
            DataloggerChannel rpmChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.RPMIndex).FirstOrDefault();
            DataloggerChannel flytotChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.Flow_Util_Total_Index).FirstOrDefault();

            DataloggerChannel pumpBChannel = null;
            if (flytotChannel == null)
            {
                flytotChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.Flow_PumpA_Index).FirstOrDefault();
                pumpBChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.Flow_PumpB_Index).FirstOrDefault();
            }

            if (flytotChannel != null && rpmChannel != null)
            {
                channel = new DataloggerChannel();
                channel.ChannelType = InSensor.MeasureTypeEnum.FuelFlow_RPM_Math;

                // Original info
                channel.SampleRate = rpmChannel.SampleRate;

                channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                channel.Group = DataloggerUtils.GetGroupChannels(channel.ChannelType);
                channel.Order = DataloggerUtils.GetOrderChannels(channel.ChannelType);

                channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, Adjust);
                channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, Adjust);
                channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);

                channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                channel.ColorR = DataloggerUtils.GetChannelColor(channel.ChannelType).R;
                channel.ColorG = DataloggerUtils.GetChannelColor(channel.ChannelType).G;
                channel.ColorB = DataloggerUtils.GetChannelColor(channel.ChannelType).B;

                for (int i = 0; i < rpmChannel.Values.Count; i++)
                {
                    double time = rpmChannel.GetTime(i, OffSetTime);
                    double value = 0;
                    double mainFlow = 0;
                    double pumpBFlow = 0;
                    if (flytotChannel.InterpolateValue(time, OffSetTime, out mainFlow))
                    {
                        if (pumpBChannel != null) pumpBChannel.InterpolateValue(time, OffSetTime, out pumpBFlow);

                        value = mainFlow + pumpBFlow;
                        // RPM and flow must both be positive before the division. Example: flow 50
                        // at 5000 RPM gives 50000 / 5000 = 10.
                        if (rpmChannel.Values[i] > 0 && value > 0)
                        {
                            double flow = (value * 1000);
                            value = flow / rpmChannel.Values[i];
                        }
                    }
                    channel.Values.Add(value);
                }
            }
            else
                throw new Exception(getMathChannelErrorMsg(InSensor.MeasureTypeEnum.FuelFlow_RPM_Math));

            return channel;
        }

        /// <summary>
        /// Rescales the measured input shaft RPM by the flywheel teeth ratio. It runs only when the
        /// map enables the flywheel feature and throws otherwise, even if the input channel exists.
        /// Display settings are copied from the source channel, with Order + 1 placing the result
        /// right after it; only the color comes from the math type's defaults.
        /// </summary>
        public DataloggerChannel Create_InputshaftCompensed_MathChannel()
        {
            if (Adjust == null) throw new Exception("Map is empty");

            DataloggerChannel channel = null;
            DataloggerChannel inputRpmChannel = Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex).FirstOrDefault();

            if (inputRpmChannel != null && Adjust.Config.AuxOutFlags4.FlyWheel_En)
            {
                channel = new DataloggerChannel();
                channel.ChannelType = InSensor.MeasureTypeEnum.Inputshaft_Compensed_Math;

                // Original info
                channel.SampleRate = inputRpmChannel.SampleRate;

                channel.Enable = inputRpmChannel.Enable;
                channel.Visible = inputRpmChannel.Visible;
                channel.Group = inputRpmChannel.Group;
                channel.Order = inputRpmChannel.Order + 1;

                channel.MinValue = inputRpmChannel.MinValue;
                channel.MaxValue = inputRpmChannel.MaxValue;
                channel.FixScale = inputRpmChannel.FixScale;

                channel.Smooth = inputRpmChannel.Smooth;
                channel.ColorR = DataloggerUtils.GetChannelColor(channel.ChannelType).R;
                channel.ColorG = DataloggerUtils.GetChannelColor(channel.ChannelType).G;
                channel.ColorB = DataloggerUtils.GetChannelColor(channel.ChannelType).B;

                // Each sample is divided by Eng_Teeth / Main_Teeth. Example: 60 and 30 teeth give
                // a ratio of 2, so 4000 becomes 2000.
                double teethRatio = Adjust.Config.FlyWheelRPM_Eng_Teeth / Adjust.Config.FlyWheelRPM_Main_Teeth;

                for (int i = 0; i < inputRpmChannel.Values.Count; i++)
                {
                    channel.Values.Add(inputRpmChannel.Values[i] / teethRatio);
                }
            }
            else
                throw new Exception(getMathChannelErrorMsg(InSensor.MeasureTypeEnum.Inputshaft_Compensed_Math));

            return channel;
        }

        /// <summary>
        /// Returns the first channel of the given type in list order, or null when there is none. A
        /// duplicate after the first is never returned.
        /// </summary>
        public DataloggerChannel GetChannelByType(InSensor.MeasureTypeEnum type)
        {
            DataloggerChannel chnl = null;
            List<DataloggerChannel> lstChl = Channels.Where(x => x.ChannelType == type).ToList();
            if (lstChl != null && lstChl.Count > 0)
            {
                chnl = lstChl.First();
            }
            return chnl;
        }

        /// <summary>
        /// Applies saved display settings to each channel by matching ChannelID to ChannelType.
        /// Visibility, color, smoothing, group, order, automatic limits and scale all come from the
        /// setting.
        /// </summary>
        public void LoadIdeSettings(List<FTManagerChannelConfig> settings)
        {
            foreach (DataloggerChannel channel in this.Channels)
            {
                FTManagerChannelConfig st = settings.Where(x => x.ChannelID == channel.ChannelType).FirstOrDefault();
                // A channel without a saved entry gets a default config built for its type. That
                // default is not added to settings, so it is rebuilt on every call.
                if (st == null) st = Adjust.CreateDataloggerFTManagerChannelConfig(channel.ChannelType);

                channel.Visible = st.Visible;
                channel.ColorR = st.ColorR;
                channel.ColorG = st.ColorG;
                channel.ColorB = st.ColorB;
                channel.Smooth = st.Smooth;
                channel.Group = st.Group;
                channel.Order = st.Order;
                channel.MinAuto = st.MinAuto;
                channel.MaxAuto = st.MaxAuto;
                channel.MaxValue = st.MaxValue;
                channel.MinValue = st.MinValue;
                channel.FixScale = st.FixScale;

                // Enable is taken from the setting only for non-digital, non-cut types; digital
                // and cut channels keep their current Enable. The arrays tested are the same ones
                // IsDigitalChannel uses, so diagnostic and VeldeNix flags do follow the setting.
                if (!CUT_CHANNELS.Contains(channel.ChannelType) &&
                    !DIGITAL_CHANNELS_1.Contains(channel.ChannelType) &&
                    !DIGITAL_CHANNELS_2.Contains(channel.ChannelType) &&
                    !DIGITAL_CHANNELS_3.Contains(channel.ChannelType) &&
                    !DIGITAL_CHANNELS_4.Contains(channel.ChannelType) &&
                    !DIGITAL_CHANNELS_5.Contains(channel.ChannelType) &&
                    !DIGITAL_CHANNELS_6.Contains(channel.ChannelType) &&
                    !DIGITAL_CHANNELS_7.Contains(channel.ChannelType) &&
                    !DIGITAL_CHANNELS_8.Contains(channel.ChannelType) &&
                    !DIGITAL_CHANNELS_9.Contains(channel.ChannelType) &&
                    !DIGITAL_CHANNELS_10.Contains(channel.ChannelType)
                    )
                {
                    channel.Enable = st.Enable;
                }

                if (Adjust != null)
                {
                    // When a map is loaded, driveshaft RPM gets DriveShaftRatio as both dividend
                    // and divider. CorrigeVersao sets the same values for files below version 37.
                    if (channel.ChannelType == InSensor.MeasureTypeEnum.DriveShaftRPMIndex)
                    {
                        channel.Dividend = Adjust.Config.DriveShaftRatio;
                        channel.Divider = Adjust.Config.DriveShaftRatio;
                    }
                }
            }
        }

        #region IDisposable Support
        /// <summary>
        /// On the first call only, releases the sample data: each channel's value list is cleared
        /// and dropped, then the info, times, channel list, log bytes and map byte arrays are
        /// released. Afterwards Channels is null, so the math builders, lookups and Clone throw if
        /// used on this instance. The Adjust object itself is left assigned.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    foreach (DataloggerChannel chnl in this.Channels)
                    {
                        chnl.Values.Clear();
                        chnl.Values = null;
                    }

                    FileInfo = null;
                    Times = null;

                    Channels.Clear();
                    Channels = null;

                    AdjustSream = null;
                    AdjustText = null;
                    LogStream = null;

                    AdjustCriptoSream = null;
                }

                disposed = true;
            }
        }

        // Código adicionado para implementar corretamente o padrão descartável.
        public void Dispose()
        {
            // Não altere este código. Coloque o código de limpeza em Dispose(bool disposing) acima.
            Dispose(true);
            // Tells the runtime that no finalizer work remains once Dispose has run.
            GC.SuppressFinalize(this);
        }
        #endregion


        /// <summary>
        /// Builds a deep copy. Info, times and every channel are cloned, and the map and log bytes
        /// are copied into new arrays. Adjust is cloned after FixEmptyTables is run on this
        /// instance's map, so cloning also fills empty tables in the source. Strings are shared
        /// between the two objects because strings cannot be changed.
        /// </summary>
        public object Clone()
        {
            DataloggerFile ret = new DataloggerFile();
            ret.SW_Version = this.SW_Version;
            ret.FileVersion = this.FileVersion;
            ret.Version = this.Version;
            ret.HourmeterTotal = this.HourmeterTotal;
            ret.HourmeterPartial = this.HourmeterPartial;
            ret.OdometerTotal = this.OdometerTotal;
            ret.OdometerPartial = this.OdometerPartial;

            // Clone expects FileInfo and Times to be non-null; Load's final FixEmptyTables step
            // ensures that for files read from disk.
            ret.FileInfo = this.FileInfo.Clone() as DataloggerFileInfo;
            ret.Times = this.Times.Clone() as DataloggerFileTimes;

            ret.ChannelsCount = this.ChannelsCount;
            // ret starts with the constructor's empty list, so cloned channels are appended to it
            // in the same order.
            foreach (DataloggerChannel chnl in this.Channels)
                ret.Channels.Add(chnl.Clone() as DataloggerChannel);

            ret.TopChannel = this.TopChannel;
            ret.StartTime = this.StartTime;
            ret.EndTime = this.EndTime;
            ret.OffSetTime = this.OffSetTime;

            ret.AdjustID = this.AdjustID;
            // A null array in the source stays null in the copy. A non-null one gets a new array
            // of the same length, so later edits do not cross between the two files.
            if (this.AdjustSream != null)
            {
                ret.AdjustSream = new byte[this.AdjustSream.Length];
                Array.Copy(this.AdjustSream, ret.AdjustSream, this.AdjustSream.Length);
            }

            ret.AdjustText = this.AdjustText;
            if (this.Adjust != null)
            {
                this.Adjust.FixEmptyTables();
                ret.Adjust = this.Adjust.Clone();
            }

            if (this.LogStream != null)
            {
                ret.LogStream = new byte[this.LogStream.Length];
                Array.Copy(this.LogStream, ret.LogStream, this.LogStream.Length);
            }

            if (this.AdjustCriptoSream != null)
            {
                ret.AdjustCriptoSream = new byte[this.AdjustCriptoSream.Length];
                Array.Copy(this.AdjustCriptoSream, ret.AdjustCriptoSream, this.AdjustCriptoSream.Length);
            }

            return ret;
        }

        /// <summary>
        /// Reads a log from path, trying the binary format first and the zipped XML format only
        /// when that fails. An XML file is upgraded in place: its enums are corrected and it is
        /// saved as binary to the same path, replacing the XML. Any file that was read then gets
        /// its path as Nome, its map rebuilt from the stored stream or text, version upgrades and
        /// empty-table fixes. That order matters because CorrigeVersao reads Adjust.
        /// </summary>
        public static DataloggerFile Load(string path, out Exception erro)
        {
            // a primeira tentativa será de usar o novo formato
            Exception binErr = null;
            Exception xmlErr = null;

            //-------------------------
            // Se der erro no binario tente nos antigos XML's
            DataloggerFile dlfile = LoadFromBinary(path, out binErr);
            if (dlfile == null)
            {
                // tenta no arquivo xml direto
                dlfile = LoadFromXML(path, out xmlErr);

                if (dlfile != null)
                {
                    // corrige os enums e salva no novo formato
                    dlfile = CorrigeEnums(dlfile);
                    // Save writes the binary format over the XML file at path, and its error goes
                    // into xmlErr.
                    Save(dlfile, path, out xmlErr);
                }
            }

            if (dlfile != null)
            {
                dlfile.FileInfo.Nome = path;

                // LoadAdjust reuses binErr as its out argument, so from here on binErr holds any
                // map loading error rather than the binary read error.
                LoadAdjust(dlfile, out binErr);

                // Fix File Log Version
                CorrigeVersao(dlfile);

                dlfile.FixEmptyTables();
            }


            // erro reports the map error when there is one, and otherwise the XML read or re-save
            // error. When neither format could be read, binErr still holds the binary failure and
            // is returned with a null file.
            erro = binErr;
            if (erro == null) erro = xmlErr;
            return dlfile;
        }

        /// <summary>
        /// Upgrades channel data from older formats, each step running when FileVersion is below
        /// its threshold. Only the two grouping steps raise FileVersion, to 23 and then 26; the
        /// later steps do not change it.
        /// </summary>
        public static void CorrigeVersao(DataloggerFile dlfile)
        {
            // add informação de agrupamento nos modelos -----------------
            if (dlfile.FileVersion < 22)
            {
                // Below version 22, each channel's limits and fixed-scale flag are reset to the
                // current defaults for its type. If no channel is in group 0, every group is
                // shifted down by one. Example: groups 1, 2 and 3 become 0, 1 and 2.
                bool addGroup = false;
                if ((from x in dlfile.Channels where x.Group == 0 select x).Count() == 0)
                    addGroup = true;
                foreach (DataloggerChannel chnl in dlfile.Channels)
                {
                    chnl.MinValue = MeasureValueUtils.GetMeasureMinValue(chnl.ChannelType, dlfile.Adjust);
                    chnl.MaxValue = MeasureValueUtils.GetMeasureMaxValue(chnl.ChannelType, dlfile.Adjust);
                    chnl.FixScale = DataloggerUtils.GetFixedScaleConfig(chnl.ChannelType);
                    if (addGroup) chnl.Group -= 1;
                }

                dlfile.FileVersion = 23;
            }

            if (dlfile.FileVersion < 26)
            {
                // Below 26, the same shift is applied again only if group 0 is still unused. The
                // file from the example above, now at 23 and with a group 0, is left alone.
                if ((from x in dlfile.Channels where x.Group == 0 select x).Count() == 0)
                {
                    foreach (DataloggerChannel chnl in dlfile.Channels)
                    {
                        chnl.Group -= 1;
                    }
                }

                dlfile.FileVersion = 26;
            }
            // ------------------------------------

            // Datalogger Log File -----------------
            if (dlfile.FileVersion < 31)
            {
                // Below 31, raw channel type codes from older files are rewritten to current enum
                // members, and types outside these codes are left unchanged. Convert.ToInt32 reads
                // the enum's numeric value. Codes 500 to 526 follow DIGITAL_CHANNELS_1 and then
                // DIGITAL_CHANNELS_2, and codes 701 to 712 follow the first twelve entries of
                // CUT_CHANNELS.
                foreach (DataloggerChannel chnl in dlfile.Channels)
                {
                    // Correções das variaveis logadas de controle digital
                    if (Convert.ToInt32(chnl.ChannelType) == 500) chnl.ChannelType = InSensor.MeasureTypeEnum.TwoStep_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 501) chnl.ChannelType = InSensor.MeasureTypeEnum.BurnOut_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 502) chnl.ChannelType = InSensor.MeasureTypeEnum.ComVar_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 503) chnl.ChannelType = InSensor.MeasureTypeEnum.Eletro1_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 504) chnl.ChannelType = InSensor.MeasureTypeEnum.Eletro2_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 505) chnl.ChannelType = InSensor.MeasureTypeEnum.AC_In_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 506) chnl.ChannelType = InSensor.MeasureTypeEnum.AC_Out_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 507) chnl.ChannelType = InSensor.MeasureTypeEnum.CutOff_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 508) chnl.ChannelType = InSensor.MeasureTypeEnum.Pump_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 509) chnl.ChannelType = InSensor.MeasureTypeEnum.MAP_Out_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 510) chnl.ChannelType = InSensor.MeasureTypeEnum.Gear_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 511) chnl.ChannelType = InSensor.MeasureTypeEnum.ThreeStep_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 512) chnl.ChannelType = InSensor.MeasureTypeEnum.GearChange_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 513) chnl.ChannelType = InSensor.MeasureTypeEnum.ShiftAlertOut_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 514) chnl.ChannelType = InSensor.MeasureTypeEnum.ProNitroStage_1_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 515) chnl.ChannelType = InSensor.MeasureTypeEnum.ProNitroStage_2_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 516) chnl.ChannelType = InSensor.MeasureTypeEnum.ProNitroStage_3_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 517) chnl.ChannelType = InSensor.MeasureTypeEnum.ProNitroStage_4_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 518) chnl.ChannelType = InSensor.MeasureTypeEnum.ProNitroStage_5_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 519) chnl.ChannelType = InSensor.MeasureTypeEnum.ProNitroStage_6_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 520) chnl.ChannelType = InSensor.MeasureTypeEnum.ProNitroSwitch_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 521) chnl.ChannelType = InSensor.MeasureTypeEnum.TimeBasedOut_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 522) chnl.ChannelType = InSensor.MeasureTypeEnum.NitroSwitch_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 523) chnl.ChannelType = InSensor.MeasureTypeEnum.GapSync_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 524) chnl.ChannelType = InSensor.MeasureTypeEnum.SyncSensorOK_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 525) chnl.ChannelType = InSensor.MeasureTypeEnum.Wheelie_Output1_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 526) chnl.ChannelType = InSensor.MeasureTypeEnum.Wheelie_Output2_Digital_Index;

                    // Correções das variaveis logadas de CUTS
                    else if (Convert.ToInt32(chnl.ChannelType) == 701) chnl.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 702) chnl.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 703) chnl.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 704) chnl.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 705) chnl.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 706) chnl.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 707) chnl.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 708) chnl.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 709) chnl.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 710) chnl.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 711) chnl.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
                    else if (Convert.ToInt32(chnl.ChannelType) == 712) chnl.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;

                    // Corrige Delta TPS
                    else if (Convert.ToInt32(chnl.ChannelType) == 65519) chnl.ChannelType = InSensor.MeasureTypeEnum.DeltaTPS_Index;
                }
            }

            if (dlfile.FileVersion < 34)
            {
                foreach (DataloggerChannel chnl in dlfile.Channels)
                {
                    // Below 34, codes 5014 to 5041 are remapped the same way. They run in list
                    // order from ProNitroStage_1 in DIGITAL_CHANNELS_2 into DIGITAL_CHANNELS_3.
                    if (Convert.ToInt32(chnl.ChannelType) == 5014) chnl.ChannelType = InSensor.MeasureTypeEnum.ProNitroStage_1_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5015) chnl.ChannelType = InSensor.MeasureTypeEnum.ProNitroStage_2_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5016) chnl.ChannelType = InSensor.MeasureTypeEnum.ProNitroStage_3_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5017) chnl.ChannelType = InSensor.MeasureTypeEnum.ProNitroStage_4_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5018) chnl.ChannelType = InSensor.MeasureTypeEnum.ProNitroStage_5_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5019) chnl.ChannelType = InSensor.MeasureTypeEnum.ProNitroStage_6_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5020) chnl.ChannelType = InSensor.MeasureTypeEnum.ProNitroSwitch_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5021) chnl.ChannelType = InSensor.MeasureTypeEnum.TimeBasedOut_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5022) chnl.ChannelType = InSensor.MeasureTypeEnum.NitroSwitch_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5023) chnl.ChannelType = InSensor.MeasureTypeEnum.GapSync_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5024) chnl.ChannelType = InSensor.MeasureTypeEnum.SyncSensorOK_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5025) chnl.ChannelType = InSensor.MeasureTypeEnum.Wheelie_Output1_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5026) chnl.ChannelType = InSensor.MeasureTypeEnum.Wheelie_Output2_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5027) chnl.ChannelType = InSensor.MeasureTypeEnum.GearChange_Spool_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5028) chnl.ChannelType = InSensor.MeasureTypeEnum.GearChange_2_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5029) chnl.ChannelType = InSensor.MeasureTypeEnum.GearChange_3_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5030) chnl.ChannelType = InSensor.MeasureTypeEnum.GearChange_4_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5031) chnl.ChannelType = InSensor.MeasureTypeEnum.GearChange_5_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5032) chnl.ChannelType = InSensor.MeasureTypeEnum.GearChange_6_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5033) chnl.ChannelType = InSensor.MeasureTypeEnum.GearChange_Upshift_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5034) chnl.ChannelType = InSensor.MeasureTypeEnum.Gear_Reset_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5035) chnl.ChannelType = InSensor.MeasureTypeEnum.WstgtCtrl_BoostP_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5036) chnl.ChannelType = InSensor.MeasureTypeEnum.PWMOutPBtn_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5037) chnl.ChannelType = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5038) chnl.ChannelType = InSensor.MeasureTypeEnum.TransbreakPulse_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5039) chnl.ChannelType = InSensor.MeasureTypeEnum.Burnout_Output_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5040) chnl.ChannelType = InSensor.MeasureTypeEnum.TwoStep_LineLock_Digital_Index;
                    else if (Convert.ToInt32(chnl.ChannelType) == 5041) chnl.ChannelType = InSensor.MeasureTypeEnum.TwoStep_ClutchBtn_Digital_Index;
                }
            }

            if (dlfile.FileVersion < 37)
            {
                foreach (DataloggerChannel chnl in dlfile.Channels)
                {
                    // Below 37, every channel's dividend and divider are reset to 1. The exception
                    // is driveshaft RPM, which gets DriveShaftRatio for both when a map is loaded.
                    chnl.Dividend = 1;
                    chnl.Divider = 1;

                    if (dlfile.Adjust != null)
                    {
                        if (chnl.ChannelType == InSensor.MeasureTypeEnum.DriveShaftRPMIndex)
                        {
                            chnl.Dividend = dlfile.Adjust.Config.DriveShaftRatio;
                            chnl.Divider = dlfile.Adjust.Config.DriveShaftRatio;
                        }
                    }
                }
            }

            if(dlfile.FileVersion < 38)
            {
                // Below 38, a stored distance channel is removed and recomputed from the current
                // speed data. If Create_Distance_MathChannel throws, the exception is swallowed
                // and the file keeps no distance channel. A rebuilt channel is appended at the end
                // of the list, not at its old position.
                DataloggerChannel distanceChannel = dlfile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.Distance_Math).FirstOrDefault();
                if (distanceChannel != null)
                {
                    dlfile.Channels.Remove(distanceChannel);
                    try
                    {
                        dlfile.Channels.Add(dlfile.Create_Distance_MathChannel());
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Rebuilds Adjust from the stored map, preferring a non-empty AdjustSream and otherwise
        /// using AdjustText when present. A null result from either loader keeps the current
        /// Adjust.
        /// </summary>
        public static void LoadAdjust(DataloggerFile dlfile, out Exception erro)
        {
            Exception er = null;
            try
            {
                if (dlfile.AdjustSream != null && dlfile.AdjustSream.Length != 0)
                {
                    Adjust adj = Adjust.LoadFromStream(dlfile.AdjustSream, out erro);
                    if (adj != null)
                        dlfile.Adjust = adj;
                }
                else if (dlfile.AdjustText != null)
                {
                    Adjust adj = Adjust.LoadFromText(dlfile.AdjustText, out erro);
                    if (adj != null)
                        dlfile.Adjust = adj;
                }
            }
            catch (Exception e)
            {
                er = e;
            }

            // This assignment replaces whatever the loaders wrote to erro. The caller therefore
            // sees only an exception thrown inside the try, or null.
            erro = er;
        }



        /// <summary>
        /// Refreshes the stored map from Adjust before writing: the stream form always, and the
        /// text form only when the stream comes back empty. It then writes the binary file. The out
        /// error ends up holding SaveToBinary's result, replacing any error from the map
        /// serialization.
        /// </summary>
        public static bool Save(DataloggerFile logfile, string path, out Exception erro)
        {
            logfile.AdjustSream = Adjust.SaveToStream(logfile.Adjust, out erro);
            if (logfile.AdjustSream.Length == 0) logfile.AdjustText = Adjust.SaveToText(logfile.Adjust, out erro);

            return SaveToBinary(logfile, path, out erro);
        }

        /// <summary>
        /// Renames the two older duty-cycle channel types to the current injector duty types. Load
        /// uses it only on the XML path, before re-saving. The object passed in is changed in place
        /// and returned.
        /// </summary>
        public static DataloggerFile CorrigeEnums(DataloggerFile log)
        {
            // Nao precisamos corrigir o mapa pois ele é salvo em binario junto com o arquivo ....
            for (int i = 0; i < log.Channels.Count; i++)
            {
                if (log.Channels[i].ChannelType == InSensor.MeasureTypeEnum.DutyBankA) log.Channels[i].ChannelType = InSensor.MeasureTypeEnum.InjBankADutyIndex;
                if (log.Channels[i].ChannelType == InSensor.MeasureTypeEnum.DutyBankB) log.Channels[i].ChannelType = InSensor.MeasureTypeEnum.InjBankBDutyIndex;
            }
            return log;
        }

        /// <summary>
        /// Recreates FileInfo and Times when they are missing, since a deserialized stream can
        /// carry them as null and BinaryFormatter does not run the constructor. It then lets them
        /// and the map fill their own empty tables.
        /// </summary>
        public void FixEmptyTables()
        {
            // corrige tabelas vazias no encapsulador
            if (FileInfo == null) FileInfo = new DataloggerFileInfo();
            if (Times == null) Times = new DataloggerFileTimes();

            FileInfo.FixEmptyTables();
            Times.FixEmptyTables();

            if (Adjust != null) Adjust.FixEmptyTables();
        }

        /// <summary>
        /// Tries a plain XML read first and, if that fails, a read that corrects the text before
        /// deserializing. erro carries the first attempt's exception, so it is null only when the
        /// plain read succeeded.
        /// </summary>
        static DataloggerFile LoadFromXML(string path, out Exception erro)
        {
            // XML precisa corrigir os flags primeiro, pois durante o deserialize o flags é corrido no map
            Exception e1 = null;
            Exception e2 = null;

            DataloggerFile dlf = LoadFromXML(path, false, out e1);
            if (dlf == null)
                dlf = LoadFromXML(path, true, out e2);

            erro = e1;
            return dlf;
        }

        /// <summary>
        /// corrige selects how the zipped file is read. With true, the whole file is unzipped into
        /// memory, enum names are fixed in the UTF-8 text, the text is deserialized, and the map's
        /// security flags are then corrected from the same text. With false, the file is
        /// deserialized straight from ZipHelper's unzipped stream. Either way the path becomes
        /// Nome, and any exception yields null with erro set.
        /// </summary>
        static DataloggerFile LoadFromXML(string path, bool corrige, out Exception erro)
        {
            DataloggerFile ret = null;
            FileStream fs = null;
            try
            {
                if (corrige)
                {
                    byte[] arqz = File.ReadAllBytes(path);
                    byte[] _unz = ZipHelper.Unzip(arqz);
                    string txt = Encoding.UTF8.GetString(_unz);

                    txt = Adjust.CorrigeEditedEnums(txt);

                    XmlSerializer ser = new XmlSerializer(typeof(DataloggerFile));
                    ret = (DataloggerFile)ser.Deserialize(new StringReader(txt));

                    ret.Adjust = Adjust.CorrigeEditedSecurityFlags(ret.Adjust, txt);
                }
                else
                {
                    fs = ZipHelper.UnzipToFileStream(path);
                    XmlSerializer ser = new XmlSerializer(typeof(DataloggerFile));
                    ret = (DataloggerFile)ser.Deserialize(fs);
                }

                ret.FileInfo.Nome = path;
                erro = null;
            }
            catch (Exception e)
            {
                erro = e;
                ret = null;
            }
            finally
            {
                // Only the plain path opens fs; the corrected path works on byte arrays and a
                // StringReader, so it has nothing here to close.
                if (fs != null)
                    fs.Close();
            }
            return ret;
        }

        /// <summary>
        /// Writes the log as compressed XML by passing compress as true.
        /// </summary>
        private static bool SaveToXML(DataloggerFile logfile, string path, out Exception erro)
        {
            return SaveToXML(logfile, path, true, out erro);
        }

        /// <summary>
        /// Serializes into memory first, so the target file is written only after serialization has
        /// succeeded. With compress set, the bytes go through ZipHelper.Zip before writing. Nome is
        /// set to the path before serializing, so the saved file holds its own path.
        /// </summary>
        private static bool SaveToXML(DataloggerFile logfile, string path, bool compress, out Exception erro)
        {
            try
            {
                logfile.FileInfo.Nome = path;
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlSerializer ser = new XmlSerializer(typeof(DataloggerFile));
                    ser.Serialize(ms, logfile);
                    ms.Position = 0;

                    if (compress)
                    {
                        byte[] arqz = ZipHelper.Zip(ms.ToArray());
                        System.IO.File.WriteAllBytes(path, arqz);
                    }
                    else
                    {
                        System.IO.File.WriteAllBytes(path, ms.ToArray());
                    }
                }

                erro = null;
            }
            catch (Exception e)
            {
                erro = e;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the raw Deflate stream that SaveToBinary writes. The file is decompressed in
        /// 4096-byte chunks into a temporary file that is deleted when closed, then deserialized
        /// from its start, with DataloggerFileDeserializationBinder resolving the stored types. Any
        /// failure returns null with the exception in erro, which is what lets Load fall back to
        /// XML.
        /// </summary>
        static DataloggerFile LoadFromBinary(string path, out Exception erro)
        {
            erro = null;
            DataloggerFile ret = null;
            FileStream fs = null;
            try
            {
                fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);

                // Path.GetTempFileName creates a uniquely named empty file, which File.Create
                // reopens and truncates with delete-on-close.
                using (FileStream fsd = File.Create(Path.GetTempFileName(), 4096, FileOptions.DeleteOnClose))
                {
                    using (DeflateStream decompressionStream = new DeflateStream(fs, CompressionMode.Decompress))
                    {
                        byte[] buffer = new byte[4096];
                        int counter;
                        while ((counter = decompressionStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            fsd.Write(buffer, 0, counter);
                        }
                    }
                    // Rewinds the temporary copy; without this, the formatter would start reading
                    // at its end.
                    fsd.Position = 0;

                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Binder = new DataloggerFileDeserializationBinder();
                    ret = (DataloggerFile)formatter.Deserialize(fsd);
                }
            }
            catch (Exception e)
            {
                erro = e;
                ret = null;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
            return ret;
        }

        /// <summary>
        /// Serializes to a delete-on-close temporary file first, and only then opens the target. A
        /// serialization error therefore leaves the existing file untouched. The temporary data is
        /// then Deflate-compressed into the target.
        /// </summary>
        private static bool SaveToBinary(DataloggerFile logfile, string path, out Exception erro)
        {
            erro = null;
            FileStream fileStream = null;
            try
            {
                string tmppath = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString() + ".ftltmp";

                // Nome is set before serializing, so the stored path matches the place the file is
                // written to.
                logfile.FileInfo.Nome = path;

                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new DataloggerFileDeserializationBinder();

                FileStream s = new FileStream(tmppath, FileMode.Create, FileAccess.ReadWrite, FileShare.None, 4096, FileOptions.DeleteOnClose);
                formatter.Serialize(s, logfile);
                s.Position = 0;

                // FileMode.Create truncates an existing file, so from this point a failure during
                // compression leaves a partial file at path.
                fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);

                // Disposing the DeflateStream flushes the last compressed block into fileStream;
                // the finally block closes fileStream as well.
                using (DeflateStream compressionStream = new DeflateStream(fileStream, CompressionMode.Compress))
                {
                    s.CopyTo(compressionStream);
                }

                if (s != null) s.Close();
            }
            catch (Exception e)
            {
                erro = e;
                return false;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
            return true;
        }

        /// <summary>
        /// Writes a compressed binary copy of this log to the temp folder, named after
        /// FileInfo.Nome with the extension .ftml, and returns that path. It uses the same
        /// serialize-then-deflate steps as SaveToBinary but leaves Nome unchanged. An existing file
        /// of that name is overwritten, and exceptions are not caught here.
        /// </summary>
        public string GetTemporaryFile()
        {
            string ret = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(this.FileInfo.Nome) + ".ftml");
            string tmpfile = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString() + ".ftltmp";
            using (FileStream fileStream = new FileStream(tmpfile, FileMode.Create, FileAccess.ReadWrite, FileShare.None, 4096, FileOptions.DeleteOnClose))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new DataloggerFileDeserializationBinder();
                formatter.Serialize(fileStream, this);
                fileStream.Position = 0;

                using (FileStream fileStreamDest = new FileStream(ret, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    using (DeflateStream compressionStream = new DeflateStream(fileStreamDest, CompressionMode.Compress))
                    {
                        fileStream.CopyTo(compressionStream);
                    }
                }
            }

            return ret;
        }
    }
}
