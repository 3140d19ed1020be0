/*
 * Holds the datalogger recording settings of an adjust (start thresholds, sample rate, the
 * recorded channel list and a parallel list of per-channel FT manager configurations) and keeps
 * the derived math channels in step with them. GenerateDefaultValues fills both lists with a fixed
 * default set and builds each FT manager entry through the Adjust object. Clone, the equality
 * operators and Equals copy or compare both lists element by element. The static CanEnableChannel,
 * AddMathChannel and ResetMathChannels work on adjust.Datalogger rather than on an instance:
 * ResetMathChannels strips all math channels from FTManagerChannels and re-adds, through
 * AddMathChannel, each one whose source channels CanEnableChannel finds. FixEmptyTables should run
 * before Clone or Equals on an object whose lists may be null, since both dereference the lists.
 */
using FTManager_Bll.CalbeTro;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using System;
using System.Collections.Generic;
using System.Linq;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.FTAdjust.Datalogger
{
    /// <summary>
    /// Datalogger Settings class
    /// </summary>
    [Serializable]
    public class DataloggerSettings
    {
        /// <summary>
        /// Datalogger flags
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public DataloggerFlagsType DataloggerFlags { get; set; }
        /// <summary>
        /// Min RPM to start recording
        /// </summary>
        public double RPM_Start { get; set; }

        /// <summary>
        /// Records per second
        /// </summary>
        public SampleRateEnum SampleRate { get; set; }
        /// <summary>
        /// Minimum vehicle speed to start recording
        /// </summary>
        public double Speed_Start { get; set; }
        /// <summary>
        /// TPS minimum to start recording
        /// </summary>
        public double TPS { get; set; }
        /// <summary>
        /// Delay to stop recording after finish criteria are met
        /// </summary>
        public double TimeOut_Finish { get; set; }

        /// <summary>
        /// Number of active channels in datalogger
        /// </summary>
        public int ChannelCount { get; set; }

        /// <summary>
        /// Datalogger recorded channels list
        /// </summary>
        public List<DataloggerChannelItem> Channels { get; set; }

        /// <summary>
        /// FT manager datalogger channels list
        /// </summary>
        public List<FTManagerChannelConfig> FTManagerChannels { get; set; }

        /// <summary>
        /// Datalogger 64 channels capacity
        /// </summary>
        public static readonly int DATALOGGER_CHANNELS_CAPACITY_64 = 64;
        /// <summary>
        /// Datalogger 128 channels capacity
        /// </summary>
        public static readonly int DATALOGGER_CHANNELS_CAPACITY_128 = 128;
        /// <summary>
        /// Datalogger 256 channels capacity
        /// </summary>
        public static readonly int DATALOGGER_CHANNELS_CAPACITY_256 = 256;

        /// <summary>
        /// FT manager datalogger settings version
        /// </summary>
        public static readonly ushort FTMANAGER_SETTINGS_VERSION = 2;
        /// <summary>
        /// FT manager datalogger settings version 1 buffer size
        /// </summary>
        public static readonly int FTMANAGER_SETTINGS_BUFFER_SIZE_V1 = 2178;
        /// <summary>
        /// FT manager datalogger settings version 1 capacity
        /// </summary>
        public static readonly int FTMANAGER_SETTINGS_CAPACITY_V1 = 167;
        /// <summary>
        /// FT manager datalogger settings version 2 buffer size
        /// </summary>
        public static readonly int FTMANAGER_SETTINGS_BUFFER_SIZE_V2 = 2178;
        /// <summary>
        /// FT manager datalogger settings version 2 capacity
        /// </summary>
        public static readonly int FTMANAGER_SETTINGS_CAPACITY_V2 = 334;
        /// <summary>
        /// FT manager datalogger settings buffer size total
        /// </summary>
        public static readonly int FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL = FTMANAGER_SETTINGS_BUFFER_SIZE_V1 + FTMANAGER_SETTINGS_BUFFER_SIZE_V2;

        /// <summary>
        /// This enum defines allowed sample rate values
        /// </summary>
        public enum SampleRateEnum
        {
            /// <summary>
            /// No sample
            /// </summary>
            DISABLED = 0,
            /// <summary>
            /// 1 sample per second
            /// </summary>
            SAMPLE_1HZ = 1,
            /// <summary>
            /// 5 samples per second
            /// </summary>
            SAMPLE_5HZ = 5,
            /// <summary>
            /// 25 samples per second
            /// </summary>
            SAMPLE_25HZ = 25,
            /// <summary>
            /// 50 samples per second
            /// </summary>
            SAMPLE_50HZ = 50,
            /// <summary>
            /// 100 samples per second
            /// </summary>
            SAMPLE_100HZ = 100,
            /// <summary>
            /// 200 samples per second
            /// </summary>
            SAMPLE_200HZ = 200
        }

        /// <summary>
        /// Datalogger settings constructor default values
        /// </summary>
        public DataloggerSettings()
        {
            // Every field gets a start value here except TPS, which stays at the double default of
            // 0. Both lists start empty, so Clone, Equals and the list methods can use them
            // without null checks.
            DataloggerFlags = new DataloggerFlagsType();
            RPM_Start = 5000;
            // The enum value equals samples per second, so SAMPLE_50HZ means 50 records each
            // second.
            SampleRate = SampleRateEnum.SAMPLE_50HZ;
            Speed_Start = 40;
            TimeOut_Finish = 2;
            // ChannelCount is stored apart from Channels.Count and stays 0 until
            // GenerateDefaultValues or a caller sets it.
            ChannelCount = 0;
            Channels = new List<DataloggerChannelItem>();
            FTManagerChannels = new List<FTManagerChannelConfig>();
        }

        /// <summary>
        /// Datalogger settings clone method
        /// </summary>
        /// <returns>Return cloned datalogger settings</returns>
        public object Clone()
        {
            // Builds a deep copy by overwriting a fresh instance's defaults field by field, so any
            // field not listed here keeps its constructor value in the copy.
            DataloggerSettings ds = new DataloggerSettings();
            // The flags object is cloned rather than shared, which needs DataloggerFlags to be
            // non-null here.
            ds.DataloggerFlags = DataloggerFlags.Clone() as DataloggerFlagsType;
            ds.RPM_Start = RPM_Start;
            ds.SampleRate = SampleRate;
            ds.Speed_Start = Speed_Start;
            ds.TPS = TPS;
            ds.TimeOut_Finish = TimeOut_Finish;
            ds.ChannelCount = ChannelCount;
            // ConvertAll makes a new list holding a clone of each item, so editing the copy's
            // channels leaves this object's channels untouched. A null item stays null through the
            // ?. operator, but Channels itself must be non-null, which FixEmptyTables ensures.
            ds.Channels = Channels.ConvertAll(c => (DataloggerChannelItem)c?.Clone());
            // Same element-wise copy for the FT manager configurations; order is kept, which
            // matters because Equals compares the lists by index.
            ds.FTManagerChannels = FTManagerChannels.ConvertAll(c => (FTManagerChannelConfig)c?.Clone());
            // Returned as object, so callers cast the result back to DataloggerSettings.
            return ds;
        }

        /// <summary>
        /// Datalogger settings different auto generated method
        /// </summary>
        /// <param name="objeto1">Datalogger setting data</param>
        /// <param name="objeto2">Datalogger setting data</param>
        /// <returns>Return true if different, or false if not</returns>
        public static bool operator !=(DataloggerSettings objeto1, DataloggerSettings objeto2)
        {
            // Defined as the negation of ==, so the two operators always agree.
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Data logger settings equal auto generated method
        /// </summary>
        /// <param name="objeto1">Datalogger setting data</param>
        /// <param name="objeto2">Datalogger setting data</param>
        /// <returns>Return true if equal, or false if different</returns>
        public static bool operator ==(DataloggerSettings objeto1, DataloggerSettings objeto2)
        {
            // The same reference, including both arguments null, is equal.
            if (ReferenceEquals(objeto1, objeto2))
                return true;
            // Exactly one null is unequal. The pattern 'is null' is used because writing == null
            // here would call this operator again and recurse.
            if (objeto1 is null || objeto2 is null)
                return false;
            // Uses whatever != DataloggerFlagsType defines; if that type defines none, this is a
            // reference comparison.
            if (objeto1.DataloggerFlags != objeto2.DataloggerFlags) return false;
            if (objeto1.RPM_Start != objeto2.RPM_Start) return false;
            if (objeto1.SampleRate != objeto2.SampleRate) return false;
            if (objeto1.Speed_Start != objeto2.Speed_Start) return false;
            if (objeto1.TimeOut_Finish != objeto2.TimeOut_Finish) return false;
            // List != is reference inequality, since List<T> defines no operator. Two lists pass
            // when they are the same reference (including both null) or both non-null with
            // SequenceEqual true, which compares items pairwise in order through their Equals. For
            // example, [A,B] against [B,A] fails, and a null list against an empty one fails.
            if (objeto1.Channels != objeto2.Channels && (objeto1.Channels == null || objeto2.Channels == null || !objeto1.Channels.SequenceEqual(objeto2.Channels))) return false;
            if (objeto1.ChannelCount != objeto2.ChannelCount) return false;
            // Same rule for the FT manager configuration list.
            if (objeto1.FTManagerChannels != objeto2.FTManagerChannels && (objeto1.FTManagerChannels == null || objeto2.FTManagerChannels == null || !objeto1.FTManagerChannels.SequenceEqual(objeto2.FTManagerChannels))) return false;
            return true;
        }

        /// <summary>
        /// Datalogger setting equals auto generated method
        /// </summary>
        /// <param name="obj">FT manager datalogger setting data</param>
        /// <returns>Return true if equals, or false if different</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
            // The direct cast throws InvalidCastException when obj is another type; a null obj
            // passes the cast and is caught by the next check.
            DataloggerSettings o = (DataloggerSettings)obj;
            if (this is null || o is null)
                return false;
            // DataloggerFlags must be non-null on this side; the flags type's own Equals decides
            // the result.
            if (!DataloggerFlags.Equals(o.DataloggerFlags)) return false;
            if (!RPM_Start.Equals(o.RPM_Start)) return false;
            if (!SampleRate.Equals(o.SampleRate)) return false;
            if (!Speed_Start.Equals(o.Speed_Start)) return false;
            if (!TimeOut_Finish.Equals(o.TimeOut_Finish)) return false;
            if (!ChannelCount.Equals(o.ChannelCount)) return false;
            // Counts are checked first so the index loop never reads past the end of o.Channels;
            // both lists must be non-null.
            if (this.Channels.Count != o.Channels.Count) return false;
            for (int i = 0; i < this.Channels.Count; i++)
            {
                // Items are compared by position through their Equals, so the same channels in a
                // different order compare unequal, and a null item in this.Channels throws here.
                if (!this.Channels[i].Equals(o.Channels[i])) return false;
            }
            // Same count-then-index comparison for the FT manager configurations.
            if (this.FTManagerChannels.Count != o.FTManagerChannels.Count) return false;
            for (int i = 0; i < this.FTManagerChannels.Count; i++)
            {
                if (!this.FTManagerChannels[i].Equals(o.FTManagerChannels[i])) return false;
            }
            return true;
        }

        /// <summary>
        /// Datalogger settings get hash code auto generated method
        /// </summary>
        /// <returns>Return settings hash code</returns>
        public override int GetHashCode()
        {
            // Delegates to the base class hash; none of the fields compared above feeds into it.
            return base.GetHashCode();
        }

        /// <summary>
        /// Fix empty null tables
        /// </summary>
        public void FixEmptyTables()
        {
            // Only a null list is replaced; an existing list, empty or not, is kept. Clone, Equals
            // and the static channel methods dereference these lists, so this sets up what they
            // need.
            if (this.Channels == null) this.Channels = new List<DataloggerChannelItem>();
            if (this.FTManagerChannels == null) this.FTManagerChannels = new List<FTManagerChannelConfig>();
        }

        /// <summary>
        /// Generate default values
        /// </summary>
        /// <param name="adjust">FT manager adjust data</param>
        public void GenerateDefaultValues(Adjust adjust)
        {
            // Discards any existing channels and installs a fixed default set of 22 entries, all
            // built with the same second argument, 20. List order follows these calls.
            this.Channels = new List<DataloggerChannelItem>();
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.DigitalChannelIndex, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.DigitalChannel2Index, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.DigitalChannel3Index, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.DigitalChannel4Index, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.DigitalChannel5Index, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.DigitalChannel6Index, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.DigitalChannel7Index, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.DigitalChannel8Index, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.IgnCutIndex, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.RPMIndex, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.RPM2Index, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.TPSIndex, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.MAPIndex, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.VBatIndex, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.InjBankAIndex, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.InjBankADutyIndex, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.InjAdvanceIndex, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.IgnAdvanceIndex, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.VPGNDIndex, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.StatusEventIndex, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.HbridgeFB1Index, 20));
            this.Channels.Add(new DataloggerChannelItem(MeasureTypeEnum.HbridgeFB2Index, 20));
            // ChannelCount is taken from the list just built, here 22, so the count matches
            // Channels after defaults are generated.
            this.ChannelCount = this.Channels.Count;

            // FTManagerChannels is rebuilt with one config per channel, in the same order as
            // Channels, each created by adjust from the channel ID, so adjust must be non-null.
            // Math channel entries that were in the old list are dropped; ResetMathChannels can
            // add them back.
            this.FTManagerChannels = new List<FTManagerChannelConfig>();
            foreach (DataloggerChannelItem c in this.Channels)
            {
                this.FTManagerChannels.Add(adjust.CreateDataloggerFTManagerChannelConfig(c.ChannelID));
            }
        }

        /// <summary>
        /// Check if the given math channel can be activated, requires activation of the channel or channels from which the calculation of the channel is generated
        /// </summary>
        /// <param name="measure">Measure channel</param>
        /// <param name="adjust">FT manager adjust data</param>
        /// <returns>Return true if can be activated or false if not</returns>
        public static bool CanEnableChannel(MeasureTypeEnum measure, Adjust adjust)
        {
            // Collects the distinct IDs in adjust.Datalogger.Channels. The method reads
            // adjust.Datalogger, not an instance, so it reflects whatever settings the adjust
            // holds at call time.
            List<MeasureTypeEnum> measures = adjust.Datalogger.Channels.Select(x => x.ChannelID).Distinct().ToList();
            List<FTManagerChannelConfig> FTManagerChannels;
            // The filter depends on the datalogger edition mode. In Avancado mode a config counts
            // when it is enabled and its ID is among the recorded channels, or when its ID is a
            // math channel whatever its Enable flag, because && binds tighter than ||. In any
            // other mode Enable is ignored: a recorded ID or any math channel ID is enough.
            if (adjust.Config.EditionModeFlags.DataloggerMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado)
            {
                FTManagerChannels = adjust.Datalogger.FTManagerChannels.FindAll(x => (x.Enable && measures.Contains(x.ChannelID) || DataloggerFile.MATH_CHANNELS.Contains(x.ChannelID)));
            }
            else
            {
                FTManagerChannels = adjust.Datalogger.FTManagerChannels.FindAll(x => (measures.Contains(x.ChannelID) || DataloggerFile.MATH_CHANNELS.Contains(x.ChannelID)));
            }
            // Each case looks up the source channels its math channel is computed from in the
            // filtered list. A case that finds them returns true; every other path, including the
            // default for non-math IDs, ends at false.
            switch (measure)
            {
                // Distance needs either of the two listed wheel speed channels.
                case MeasureTypeEnum.Distance_Math:
                    if ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.WheelSpeed_DragHiResIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.WheelSpeed2Index) != null))
                    {
                        return true;
                    }
                    break;
                // Needs both the engine RPM and the drive shaft RPM channels; one alone returns
                // false.
                case MeasureTypeEnum.Rpm_Driveshaft_Math:
                    if ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.RPMIndex) != null)
                        && (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.DriveShaftRPMIndex) != null))
                    {
                        return true;
                    }
                    break;
                // Besides the input shaft RPM channel, this depends on the FlyWheel_En flag in the
                // adjust's configuration, so toggling that flag can change the result with no
                // channel change.
                case MeasureTypeEnum.Inputshaft_Compensed_Math:
                    if ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.InputShaftRPMIndex) != null)
                        && adjust.Config.AuxOutFlags4.FlyWheel_En)
                    {
                        return true;
                    }
                    break;
                // The average is allowed as soon as any one of the nineteen listed EGT channels is
                // present.
                case MeasureTypeEnum.EGT_Average_Math:
                    if ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_1_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_2_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_3_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_4_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_5_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_6_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_7_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_8_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_9_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_10_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_11_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_12_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_13_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_14_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_15_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Cylinder_16_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Left_Bank_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Right_Bank_EGTIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Exhaust_EGTIndex) != null))
                    {
                        return true;
                    }
                    break;
                // Needs a gear source (either gear channel) and a traction wheel speed source
                // (high-res or WheelSpeed1). For example, ActualGear plus WheelSpeed1 returns
                // true, while ActualGear alone returns false.
                case MeasureTypeEnum.Rpm_InputshaftBySpeed_Math:
                    if (((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Gear_Digital_Index) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.ActualGearIndex) != null))
                        && ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.WheelSpeed_TractionHiResIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.WheelSpeed1Index) != null)))
                    {
                        return true;
                    }
                    break;
                // Needs a gear source and the drive shaft RPM channel.
                case MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math:
                    if (((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Gear_Digital_Index) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.ActualGearIndex) != null))
                        && (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.DriveShaftRPMIndex) != null))
                    {
                        return true;
                    }
                    break;
                // Needs both MAP and fuel pressure.
                case MeasureTypeEnum.FuelDiffPress_Math:
                    if ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.MAPIndex) != null)
                        && (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.FuelPressureIndex) != null))
                    {
                        return true;
                    }
                    break;
                // Needs one wheel speed from the traction pair and one from the drag pair.
                case MeasureTypeEnum.DiffSpeed_Math:
                    if (((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.WheelSpeed_TractionHiResIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.WheelSpeed1Index) != null))
                        && ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.WheelSpeed_DragHiResIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.WheelSpeed2Index) != null)))
                    {
                        return true;
                    }
                    break;
                // Only the engine RPM channel is required.
                case MeasureTypeEnum.Flywheel_RPM_Math:
                    if (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.RPMIndex) != null)
                    {
                        return true;
                    }
                    break;
                // Either fuel flow bank is enough.
                case MeasureTypeEnum.FuelFlowTotal_Math:
                    if ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.FuelFlowBankAIndex) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.FuelFlowBankBIndex) != null))
                    {
                        return true;
                    }
                    break;
                // Needs a flow channel (total or pump A) together with MAP.
                case MeasureTypeEnum.Boost_FuelFlow_Math:
                    if (((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Flow_Util_Total_Index) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Flow_PumpA_Index) != null))
                        && (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.MAPIndex) != null))
                    {
                        return true;
                    }
                    break;
                // Needs a flow channel (total or pump A) together with engine RPM.
                case MeasureTypeEnum.FuelFlow_RPM_Math:
                    if (((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Flow_Util_Total_Index) != null)
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Flow_PumpA_Index) != null))
                        && (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.RPMIndex) != null))
                    {
                        return true;
                    }
                    break;
                // Requires engine RPM and no flywheel RPM source in the list (neither the math
                // channel nor FlywheelRPMIndex), while Flywheel_RPM_Math could still be enabled.
                // It also needs an input shaft RPM source: the measured channel, or one of the two
                // input shaft math channels that is both present and enableable. Its flywheel
                // condition is the opposite of the next case, so at most one of the two returns
                // true for the same list.
                case MeasureTypeEnum.Clutch_Slip_Math:
                    if ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.RPMIndex) != null)
                        && ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Flywheel_RPM_Math) == null && CanEnableChannel(MeasureTypeEnum.Flywheel_RPM_Math, adjust))
                                && (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.FlywheelRPMIndex) == null))
                                && ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.InputShaftRPMIndex) != null)
                                    || ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) != null) &&
                                    CanEnableChannel(MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math, adjust))
                                    || ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Rpm_InputshaftBySpeed_Math) != null) &&
                                    CanEnableChannel(MeasureTypeEnum.Rpm_InputshaftBySpeed_Math, adjust))))
                    {
                        return true;
                    }
                    break;
                // Requires a flywheel RPM source (the flywheel math channel present and
                // enableable, or the measured FlywheelRPMIndex) plus the same input shaft sources
                // as the case above. The nested calls target Flywheel_RPM_Math and the two input
                // shaft math cases, none of which calls CanEnableChannel again, so recursion ends
                // after one level.
                case MeasureTypeEnum.Flywheel_Clutch_Slip_Math:
                    if (((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Flywheel_RPM_Math) != null && CanEnableChannel(MeasureTypeEnum.Flywheel_RPM_Math, adjust))
                        || (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.FlywheelRPMIndex) != null))
                        && ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.InputShaftRPMIndex) != null)
                            || ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) != null) &&
                            CanEnableChannel(MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math, adjust))
                            || ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Rpm_InputshaftBySpeed_Math) != null) &&
                            CanEnableChannel(MeasureTypeEnum.Rpm_InputshaftBySpeed_Math, adjust))))
                    {
                        return true;
                    }
                    break;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// This method adds the specified math channel to the datalogger list, only if it has not been added previously. This is necessary to perform post-processing
        /// for these channels after downloading the data.
        /// </summary>
        /// <param name="measure">Measure channel</param>
        /// <param name="adjust">FT manager adjust data</param>
        public static void AddMathChannel(MeasureTypeEnum measure, Adjust adjust)
        {
            // Looks up an existing config by ID, so a second call for the same measure adds
            // nothing. Only a missing entry is created through adjust and appended to the end of
            // adjust.Datalogger.FTManagerChannels, with no check of CanEnableChannel here.
            FTManagerChannelConfig fTManagerChannelConfig = adjust.Datalogger.FTManagerChannels.Find(x => x.ChannelID == measure);
            if (fTManagerChannelConfig == null)
            {
                fTManagerChannelConfig = adjust.CreateDataloggerFTManagerChannelConfig(measure);
                adjust.Datalogger.FTManagerChannels.Add(fTManagerChannelConfig);
            }
        }

        /// <summary>
        /// The method performs the reset of the list of channels that represent math channels, and proceeds to establish them based on the
        /// current initial conditions
        /// </summary>
        /// <param name="adjust">FT manager adjust data</param>
        public static void ResetMathChannels(Adjust adjust)
        {
            // Removes every math entry first, so the list ends up holding only the math channels
            // that pass the checks below, with none left from earlier settings.
            adjust.Datalogger.FTManagerChannels.RemoveAll(x => (DataloggerFile.MATH_CHANNELS.Contains(x.ChannelID)));

            // The checks run in a fixed order. Each CanEnableChannel call rebuilds its filtered
            // list from adjust.Datalogger.FTManagerChannels, which already holds the entries added
            // by the calls before it.
            if (CanEnableChannel(MeasureTypeEnum.Rpm_Driveshaft_Math, adjust))
            {
                DataloggerSettings.AddMathChannel(MeasureTypeEnum.Rpm_Driveshaft_Math, adjust);
            }

            if (CanEnableChannel(MeasureTypeEnum.DiffSpeed_Math, adjust))
            {
                DataloggerSettings.AddMathChannel(MeasureTypeEnum.DiffSpeed_Math, adjust);
            }

            // The flywheel-based slip channel takes precedence, and the plain clutch slip channel
            // is tried only when it cannot be enabled, so at most one slip channel is added here.
            if (CanEnableChannel(MeasureTypeEnum.Flywheel_Clutch_Slip_Math, adjust))
            {
                DataloggerSettings.AddMathChannel(MeasureTypeEnum.Flywheel_Clutch_Slip_Math, adjust);
            }
            else if (CanEnableChannel(MeasureTypeEnum.Clutch_Slip_Math, adjust))
            {
                DataloggerSettings.AddMathChannel(MeasureTypeEnum.Clutch_Slip_Math, adjust);
            }

            if (CanEnableChannel(MeasureTypeEnum.EGT_Average_Math, adjust))
            {
                DataloggerSettings.AddMathChannel(MeasureTypeEnum.EGT_Average_Math, adjust);
            }

            if (CanEnableChannel(MeasureTypeEnum.FuelFlowTotal_Math, adjust))
            {
                DataloggerSettings.AddMathChannel(MeasureTypeEnum.FuelFlowTotal_Math, adjust);
            }

            if (CanEnableChannel(MeasureTypeEnum.FuelDiffPress_Math, adjust))
            {
                DataloggerSettings.AddMathChannel(MeasureTypeEnum.FuelDiffPress_Math, adjust);
            }

            if (CanEnableChannel(MeasureTypeEnum.Inputshaft_Compensed_Math, adjust))
            {
                DataloggerSettings.AddMathChannel(MeasureTypeEnum.Inputshaft_Compensed_Math, adjust);
            }

            // Recorded IDs are collected again; the adds above change only FTManagerChannels, not
            // Channels.
            List<MeasureTypeEnum> measures = adjust.Datalogger.Channels.Select(x => x.ChannelID).Distinct().ToList();
            List<FTManagerChannelConfig> FTManagerChannels;
            // Rebuilds the filtered list for the input shaft checks. In Avancado mode it matches
            // CanEnableChannel's filter; in any other mode it keeps only configs whose ID is among
            // the recorded channels.
            if (adjust.Config.EditionModeFlags.DataloggerMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado)
            {
                FTManagerChannels = adjust.Datalogger.FTManagerChannels.FindAll(x => (x.Enable && measures.Contains(x.ChannelID) || DataloggerFile.MATH_CHANNELS.Contains(x.ChannelID)));
            }
            else
            {
                FTManagerChannels = adjust.Datalogger.FTManagerChannels.FindAll(x => (measures.Contains(x.ChannelID)));
            }

            // FindAll returned a new list, so lookups here see the configs present at that call,
            // not entries AddMathChannel appends afterwards. The drive-shaft-based input shaft
            // channel is considered only when the measured InputShaftRPMIndex is in that list.
            if (FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.InputShaftRPMIndex) != null)
            {
                if (CanEnableChannel(MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math, adjust))
                {
                    DataloggerSettings.AddMathChannel(MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math, adjust);
                }
            }

            // On top of the measured input shaft RPM channel, the speed-based input shaft channel
            // also needs the drive-shaft-based one to be in the filtered list and enableable.
            if ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.InputShaftRPMIndex) != null) &&
                ((FTManagerChannels.Find(x => x.ChannelID == MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) != null) && (CanEnableChannel(MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math, adjust))))
            {
                if (CanEnableChannel(MeasureTypeEnum.Rpm_InputshaftBySpeed_Math, adjust))
                {
                    DataloggerSettings.AddMathChannel(MeasureTypeEnum.Rpm_InputshaftBySpeed_Math, adjust);
                }
            }
        }
    }
}
