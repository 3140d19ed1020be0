/*
 * Holds the CAN bus configuration: per data ID enable tables, channel assignments for EGT modules
 * and keypads, the OEM vehicle choice and the baud rates of buses A and B. The constructor gives
 * every member a value. FixEmptyTables restores the channel objects and the two enable tables when
 * they are null or too short. Clone, == and Equals then walk the same member list and dereference
 * each member. Lookups by measure type go through the static DataID_ConfigTable, whose Index picks
 * a slot in either CanDataID_EN or CanGMLan_EN. The EGT and keypad helpers turn a measure into a
 * (product or keypad model, channel) pair and back, so a caller can find where a measure is
 * assigned and write a new assignment.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;

#endregion

namespace FTManager_Bll.FTAdjust.CAN
{
    [Serializable()]
    public partial class CanSettings
    {
        public static readonly int CANDATAID_EN_SIZE = 1024; // one enable bit per CAN data ID: the ECU block is 128 bytes
        /// <summary>
        /// Maps each measure type to a CAN data ID and a slot Index. Every lookup method below
        /// scans it in list order and uses the first match, so a duplicate measure or data ID hides
        /// any later entries.
        /// </summary>
        public static readonly List<CanMeasureConfigItem> DataID_ConfigTable;
        public static readonly List<CanMeasureConfigItem> DataID_OEM_MeasuresConfigTable;

        /// <summary>
        /// Builds a complete default instance. Both enable tables get CANDATAID_EN_SIZE entries,
        /// all false. Each channel container is new, the vehicle is Corvette_C6 rather than the
        /// first enum member, and both buses are set to CAN_EV_1000Kbps.
        /// </summary>
        public CanSettings()
        {
            CanFlags = new CanFlagsType();
            CanAlarmFlags = new CanAlarmFlagsType();            
            CanDataID_EN = new bool[CANDATAID_EN_SIZE];
            CanEgt_A_Channels = new CanEgtChannels();
            CanEgt_B_Channels = new CanEgtChannels();                       
            CanEgt4_A_Channels = new CanEgt4Channels();            
            CanEgt4_B_Channels = new CanEgt4Channels();            
            CanEgt4_C_Channels = new CanEgt4Channels();
            CanEgt4_D_Channels = new CanEgt4Channels();
            CanKeyPad_8_Channels = new CanKeyPad_8_Channels();            
            CanGMLan_EN = new bool[CANDATAID_EN_SIZE];
            CanOemVehicle = CanOemVehicleEnum.Corvette_C6;
            CanKeyPad_4_Channels = new CanKeyPad_4_Channels();
            CanKeyPad_5_Channels = new CanKeyPad_5_Channels();
            CanKeyPad_8M_Channels = new CanKeyPad_8_Channels();
            CAN_A_EV_Baudrate = CanEvBaudrateEnum.CAN_EV_1000Kbps;
            CAN_B_EV_Baudrate = CanEvBaudrateEnum.CAN_EV_1000Kbps;            
        }



        /// <summary>
        /// ExpandableObjectConverter makes a property grid show the nested members of this object
        /// as an expandable node instead of a single text value. The same attribute is used on each
        /// channel container below.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public CanFlagsType CanFlags { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public CanAlarmFlagsType CanAlarmFlags { get; set; }

        
        /// <summary>
        /// The setter accepts an array of any length. The getters and setters check Index against
        /// Length, so a slot past the end reads as false and writes to it are dropped.
        /// FixEmptyTables pads a shorter array back to CANDATAID_EN_SIZE.
        /// </summary>
        public bool[] CanDataID_EN { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public CanEgtChannels CanEgt_A_Channels { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public CanEgtChannels CanEgt_B_Channels { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public CanKeyPad_8_Channels CanKeyPad_8_Channels { get; set; }

        
        /// <summary>
        /// Is indexed by the same DataID_ConfigTable Index as CanDataID_EN, so a measure uses slot
        /// N in both tables.
        /// </summary>
        public bool[] CanGMLan_EN { get; set; }
        
        /// <summary>
        /// Is compared and copied by value in ==, Equals and Clone. FixEmptyTables does not touch
        /// it.
        /// </summary>
        public CanOemVehicleEnum CanOemVehicle { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public CanKeyPad_4_Channels CanKeyPad_4_Channels { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public CanKeyPad_5_Channels CanKeyPad_5_Channels { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public CanKeyPad_8_Channels CanKeyPad_8M_Channels { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public CanEgt4Channels CanEgt4_A_Channels { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public CanEgt4Channels CanEgt4_B_Channels { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public CanEgt4Channels CanEgt4_C_Channels { get; set; }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public CanEgt4Channels CanEgt4_D_Channels { get; set; }
        
        /// <summary>
        /// Stores an enum whose underlying byte is not always the bit rate. See CanEvBaudrateEnum.
        /// </summary>
        public CanEvBaudrateEnum CAN_A_EV_Baudrate { get; set; }
        
        public CanEvBaudrateEnum CAN_B_EV_Baudrate { get; set; }




        /// <summary>
        /// Returns a deep copy by calling Clone on each nested container and copying the two bool
        /// tables element by element. Every reference member must be non-null, or the call throws
        /// NullReferenceException. Each result is cast with 'as', so a member Clone that returns a
        /// different type leaves that member null in the copy.
        /// </summary>
        public object Clone()
        {
            var res = new CanSettings();
            res.CanFlags = CanFlags.Clone() as CanFlagsType;
            res.CanAlarmFlags = CanAlarmFlags.Clone() as CanAlarmFlagsType;            
            // The copy's array was just created with CANDATAID_EN_SIZE entries by the constructor.
            // A shorter source fills only its own length and leaves the rest false. A longer
            // source makes Array.Copy throw, because the destination is too short.
            Array.Copy(CanDataID_EN, res.CanDataID_EN, CanDataID_EN.Length);
            res.CanEgt_A_Channels = CanEgt_A_Channels.Clone() as CanEgtChannels;
            res.CanEgt_B_Channels = CanEgt_B_Channels.Clone() as CanEgtChannels;
            res.CanEgt4_A_Channels = CanEgt4_A_Channels.Clone() as CanEgt4Channels;
            res.CanEgt4_B_Channels = CanEgt4_B_Channels.Clone() as CanEgt4Channels;
            res.CanEgt4_C_Channels = CanEgt4_C_Channels.Clone() as CanEgt4Channels;
            res.CanEgt4_D_Channels = CanEgt4_D_Channels.Clone() as CanEgt4Channels;
            // Is cloned as CanKeyPad_8_Channels, the same type used for CanKeyPad_8M_Channels at
            // the 8M line below.
            res.CanKeyPad_8_Channels = this.CanKeyPad_8_Channels.Clone() as CanKeyPad_8_Channels;
            Array.Copy(CanGMLan_EN, res.CanGMLan_EN, CanGMLan_EN.Length);
            // Enums are value types, so plain assignment copies them.
            res.CanOemVehicle = CanOemVehicle;
            res.CanKeyPad_4_Channels = this.CanKeyPad_4_Channels.Clone() as CanKeyPad_4_Channels;
            res.CanKeyPad_5_Channels = this.CanKeyPad_5_Channels.Clone() as CanKeyPad_5_Channels;
            res.CanKeyPad_8M_Channels = CanKeyPad_8M_Channels.Clone() as CanKeyPad_8_Channels;
            res.CAN_A_EV_Baudrate = CAN_A_EV_Baudrate;
            res.CAN_B_EV_Baudrate = CAN_B_EV_Baudrate;
            return res;
        }




        /// <summary>
        /// Is defined as the negation of ==, so the two operators always agree.
        /// </summary>
        public static bool operator !=(CanSettings objeto1, CanSettings objeto2)
        {
            return !(objeto1 == objeto2);
        }




        /// <summary>
        /// Compares field by field and uses each nested type's own != operator, not Equals. It
        /// returns at the first difference.
        /// </summary>
        public static bool operator ==(CanSettings objeto1, CanSettings objeto2)
        {
            // Casting one side to Object makes this a reference comparison instead of a recursive
            // call into this operator. Two nulls or the same instance are therefore equal.
            if (objeto1 == (Object)objeto2)
            {
                return true;
            }
            // Both casts keep this null test from re-entering the overloaded operator. Exactly one
            // null side gives false.
            if ((Object)objeto1 == null || (Object)objeto2 == null)
            {
                return false;
            }
            
            // The nested containers are dereferenced here, so a non-null CanSettings with a null
            // CanFlags throws. The same holds for every member compared below.
            if (objeto1.CanFlags != objeto2.CanFlags) return false;
            if (objeto1.CanAlarmFlags != objeto2.CanAlarmFlags) return false;
            
            // The length test runs first so that arrays of different size are unequal before
            // SequenceEqual walks them.
            if (objeto1.CanDataID_EN.Length != objeto2.CanDataID_EN.Length) return false;
            if (!objeto1.CanDataID_EN.SequenceEqual(objeto2.CanDataID_EN)) return false;
            
            if (objeto1.CanEgt_A_Channels != objeto2.CanEgt_A_Channels) return false;
            if (objeto1.CanEgt_B_Channels != objeto2.CanEgt_B_Channels) return false;

            if (objeto1.CanEgt4_A_Channels != objeto2.CanEgt4_A_Channels) return false;
            if (objeto1.CanEgt4_B_Channels != objeto2.CanEgt4_B_Channels) return false;
            if (objeto1.CanEgt4_C_Channels != objeto2.CanEgt4_C_Channels) return false;
            if (objeto1.CanEgt4_D_Channels != objeto2.CanEgt4_D_Channels) return false;

            if (objeto1.CanKeyPad_8_Channels != objeto2.CanKeyPad_8_Channels) return false;            
            
            if (objeto1.CanGMLan_EN.Length != objeto2.CanGMLan_EN.Length) return false;
            if (!objeto1.CanGMLan_EN.SequenceEqual(objeto2.CanGMLan_EN)) return false;

            if (objeto1.CanOemVehicle != objeto2.CanOemVehicle) return false;

            if (objeto1.CanKeyPad_4_Channels != objeto2.CanKeyPad_4_Channels) return false;
            if (objeto1.CanKeyPad_5_Channels != objeto2.CanKeyPad_5_Channels) return false;
            if (objeto1.CanKeyPad_8M_Channels != objeto2.CanKeyPad_8M_Channels) return false;

            if (objeto1.CAN_A_EV_Baudrate != objeto2.CAN_A_EV_Baudrate) return false;
            if (objeto1.CAN_B_EV_Baudrate != objeto2.CAN_B_EV_Baudrate) return false;
            return true;
        }




        /// <summary>
        /// Compares the same members in the same order as ==, but calls Equals on each nested
        /// object instead of its == operator.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // A non-CanSettings argument becomes null through 'as'. It is then rejected by the
            // null test below.
            var objeto2 = obj as CanSettings;
            var objeto1 = this;
            // Uses the overloaded ==. Comparing with null leaves through its second null test, so
            // this returns false without recursing.
            if (objeto1 == null || objeto2 == null)
            {
                return false;
            }
            
            // Throws if this instance has a null CanFlags. Call FixEmptyTables first on instances
            // whose members may be null.
            if (!objeto1.CanFlags.Equals(objeto2.CanFlags)) return false;
            if (!objeto1.CanAlarmFlags.Equals(objeto2.CanAlarmFlags)) return false;

            if (objeto1.CanDataID_EN.Length != objeto2.CanDataID_EN.Length) return false;
            if (!objeto1.CanDataID_EN.SequenceEqual(objeto2.CanDataID_EN)) return false;
            
            if (!objeto1.CanEgt_A_Channels.Equals(objeto2.CanEgt_A_Channels)) return false;
            if (!objeto1.CanEgt_B_Channels.Equals(objeto2.CanEgt_B_Channels)) return false;

            if (!objeto1.CanEgt4_A_Channels.Equals(objeto2.CanEgt4_A_Channels)) return false;
            if (!objeto1.CanEgt4_B_Channels.Equals(objeto2.CanEgt4_B_Channels)) return false;
            if (!objeto1.CanEgt4_C_Channels.Equals(objeto2.CanEgt4_C_Channels)) return false;
            if (!objeto1.CanEgt4_D_Channels.Equals(objeto2.CanEgt4_D_Channels)) return false;

            if (!objeto1.CanKeyPad_8_Channels.Equals(objeto2.CanKeyPad_8_Channels)) return false;
                        
            if (objeto1.CanGMLan_EN.Length != objeto2.CanGMLan_EN.Length) return false;
            if (!objeto1.CanGMLan_EN.SequenceEqual(objeto2.CanGMLan_EN)) return false;

            if (objeto1.CanOemVehicle != objeto2.CanOemVehicle) return false;

            if (!objeto1.CanKeyPad_4_Channels.Equals(objeto2.CanKeyPad_4_Channels)) return false;
            if (!objeto1.CanKeyPad_5_Channels.Equals(objeto2.CanKeyPad_5_Channels)) return false;
            if (!objeto1.CanKeyPad_8M_Channels.Equals(objeto2.CanKeyPad_8M_Channels)) return false;

            if (objeto1.CAN_A_EV_Baudrate != objeto2.CAN_A_EV_Baudrate) return false;
            if (objeto1.CAN_B_EV_Baudrate != objeto2.CAN_B_EV_Baudrate) return false;
            return true;
        }



        /// <summary>
        /// Returns the identity-based hash inherited from object. None of the fields that Equals
        /// compares are used.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }



        
        /// <summary>
        /// Takes the first DataID_ConfigTable entry for the measure and reads CanDataID_EN at its
        /// Index. For example, an entry with Index 5 returns CanDataID_EN[5]. It returns false when
        /// no entry exists or when Index is not below the table length.
        /// </summary>
        public bool GetDataID_Enabled(InSensor.MeasureTypeEnum measure)
        {
            // Where plus FirstOrDefault returns null when nothing matches. The null test below
            // relies on that.
            var configItem = DataID_ConfigTable.Where(x => x.MeasureType == measure).FirstOrDefault();
            if (configItem != null)
            {
                if (configItem.Index < CanDataID_EN.Length)
                {
                    return CanDataID_EN[configItem.Index];
                }
            }
            return false;
        }



        /// <summary>
        /// Performs the reverse lookup by data ID. The first matching entry wins, and an unknown
        /// data ID yields MeasureTypeEnum.Nenhum.
        /// </summary>
        public InSensor.MeasureTypeEnum GetMeasureFromDataID(CanMeasureConfigItem.CanDataIDEnum DataID)
        {
            var configItem = DataID_ConfigTable.Where(x => x.DataID == DataID).FirstOrDefault();
            if (configItem != null)
            {
                    return configItem.MeasureType;
            }
            return InSensor.MeasureTypeEnum.Nenhum;
        }

        /// <summary>
        /// Returns the data ID of the first entry with this measure, or DataID_Unknown when the
        /// measure has no entry.
        /// </summary>
        public CanMeasureConfigItem.CanDataIDEnum GetDataIDFromMeasure(InSensor.MeasureTypeEnum measure)
        {
            var configItem = DataID_ConfigTable.Where(x => x.MeasureType == measure).FirstOrDefault();
            if (configItem != null)
            {
                    return configItem.DataID;
            }
            return CanMeasureConfigItem.CanDataIDEnum.DataID_Unknown;
        }

        /// <summary>
        /// Writes the flag into the CanDataID_EN slot named by the measure's Index. A measure with
        /// no entry, or an Index at or past the table length, makes the call do nothing, without
        /// error.
        /// </summary>
        public void SetDataID_Enabled(InSensor.MeasureTypeEnum measure, bool enabled)
        {
            var configItem = DataID_ConfigTable.Where(x => x.MeasureType == measure).FirstOrDefault();
            if (configItem != null)
            {
                if (configItem.Index < CanDataID_EN.Length)
                {
                    CanDataID_EN[configItem.Index] = enabled;
                }
            }
        }

        
        /// <summary>
        /// Performs the same Index lookup as GetDataID_Enabled, but reads CanGMLan_EN. It returns
        /// false for an unknown measure or an Index beyond the table.
        /// </summary>
        public bool GetGMLan_Enabled(InSensor.MeasureTypeEnum measure)
        {
            var configItem = DataID_ConfigTable.Where(x => x.MeasureType == measure).FirstOrDefault();
            if (configItem != null)
            {
                if (configItem.Index < CanGMLan_EN.Length)
                {
                    return CanGMLan_EN[configItem.Index];
                }
            }

            return false;
        }



        /// <summary>
        /// Writes into CanGMLan_EN through the shared Index. Unknown measures and out-of-range
        /// slots are ignored.
        /// </summary>
        public void SetGMLan_Enabled(InSensor.MeasureTypeEnum measure, bool enabled)
        {
            var configItem = DataID_ConfigTable.Where(x => x.MeasureType == measure).FirstOrDefault();
            if (configItem != null)
            {
                if (configItem.Index < CanGMLan_EN.Length)
                {
                    CanGMLan_EN[configItem.Index] = enabled;
                }
            }
        }

        
        /// <summary>
        /// The constructor picks Corvette_C6 as the default, not NoOemVehicle.
        /// </summary>
        public enum CanOemVehicleEnum
        {
            NoOemVehicle,
            Corvette_C5,
            Corvette_C6,
            Allison_OEM,
            John_Deere_Marine,
            OEM_Marine
        }
        
        /// <summary>
        /// Only the 125 and 250 members carry their speed in kbps as the byte value. The 500 and
        /// 1000 members are stored as 0 and 1, so a bit rate cannot be computed from the numeric
        /// value.
        /// </summary>
        public enum CanEvBaudrateEnum : byte
        {
            CAN_EV_125Kbps = 125,
            CAN_EV_250Kbps = 250,
            CAN_EV_500Kbps = 0,
            CAN_EV_1000Kbps = 1,
            CAN_EV_Uninited = 0xFF
        }
        


        #region ENUM_CAN

        /// <summary>
        /// GetModelFromProductID matches these values against a product ID shifted right by 5 bits.
        /// </summary>
        public enum ProductTypeIdEnum : int
        {
            Unknown = 0,
            EGT4_FT_A = 44,
            EGT4_FT_B = 147,
            EGT_PCS_A = 45,
            EGT_PCS_B = 148,
            EGT4_FT_C = 251,
            EGT4_FT_D = 354
        }

        /// <summary>
        /// Unknown tells IsKeyPadMeasureDefined to search all four keypad models. GetKeyPadChannel
        /// and SetKeyPadChannel do nothing with it.
        /// </summary>
        public enum KeyPadModelEnum
        {
            Unknown = 0,
            KeyPad_4,
            KeyPad_5,
            KeyPad_8,
            KeyPad_8M
        }

        #endregion

        #region GERENCIA_SENSORES_EM_CANAIS

        
        /// <summary>
        /// Brings an instance back to the shape the constructor builds. Null channel containers are
        /// replaced with new empty ones. A null enable table is created with CANDATAID_EN_SIZE
        /// false entries. CanFlags, CanAlarmFlags, the vehicle and the baud rates are not touched,
        /// so they must already be set before Clone or the comparisons are used.
        /// </summary>
        public void FixEmptyTables()
        {
            if (CanDataID_EN == null)
            {
                CanDataID_EN = new bool[CANDATAID_EN_SIZE];
            }
            else if (CanDataID_EN.Length < CANDATAID_EN_SIZE)
            {
                var newTable = new bool[CANDATAID_EN_SIZE];
                Array.Copy(CanDataID_EN, newTable, CanDataID_EN.Length);
                CanDataID_EN = newTable;
            }

            if (CanEgt4_A_Channels == null) CanEgt4_A_Channels = new CanEgt4Channels();
            if (CanEgt4_B_Channels == null) CanEgt4_B_Channels = new CanEgt4Channels();
            if (CanEgt4_C_Channels == null) CanEgt4_C_Channels = new CanEgt4Channels();
            if (CanEgt4_D_Channels == null) CanEgt4_D_Channels = new CanEgt4Channels();

            if (CanEgt_A_Channels == null) CanEgt_A_Channels = new CanEgtChannels();
            if (CanEgt_B_Channels == null) CanEgt_B_Channels = new CanEgtChannels();

            if (CanKeyPad_8_Channels == null) CanKeyPad_8_Channels = new CanKeyPad_8_Channels();

            // The GMLan table gets the same null and padding treatment as CanDataID_EN.
            if (CanGMLan_EN == null)
            {
                CanGMLan_EN = new bool[CANDATAID_EN_SIZE];
            }
            else if (CanGMLan_EN.Length < CANDATAID_EN_SIZE)
            {
                var newTable = new bool[CANDATAID_EN_SIZE];
                Array.Copy(CanGMLan_EN, newTable, CanGMLan_EN.Length);
                CanGMLan_EN = newTable;
            }

            if (CanKeyPad_4_Channels == null) CanKeyPad_4_Channels = new CanKeyPad_4_Channels();
            if (CanKeyPad_5_Channels == null) CanKeyPad_5_Channels = new CanKeyPad_5_Channels();
            if (CanKeyPad_8M_Channels == null) CanKeyPad_8M_Channels = new CanKeyPad_8_Channels();
        }

        /// <summary>
        /// Drops the low 5 bits of the product ID and matches what remains against
        /// ProductTypeIdEnum. For example, 1408 &gt;&gt; 5 = 44, which is EGT4_FT_A, and 354
        /// &lt;&lt; 5 = 11328 still fits in Int16. The shifted value goes to
        /// Extensions.TryParseEnum together with Unknown as the starting model.
        /// </summary>
        public static ProductTypeIdEnum GetModelFromProductID(Int16 productID)
        {
            // The shift is done on an int and converted back to Int16. The result of a right shift
            // of an Int16 always fits, so the conversion cannot overflow.
            var shiftedValue = Convert.ToInt16(productID >> 5);
            var model = ProductTypeIdEnum.Unknown;
            model = Extensions.TryParseEnum(shiftedValue, model);
            return model;
        }

        /// <summary>
        /// Searches the EGT assignments in a fixed order: EGT_PCS_A channels 1 to 8, then EGT_PCS_B
        /// 1 to 8, then EGT4 modules A to D, channels 1 to 4 each. The first channel holding the
        /// measure sets product and the 1-based channel index and returns true. Later assignments
        /// of the same measure are never reported.
        /// </summary>
        public bool IsEgtMeasureDefined(
            InSensor.MeasureTypeEnum measure,
            ref ProductTypeIdEnum product,
            ref int index)
        {
            var res = false;
            // Both ref outputs are reset before the search, so whatever the caller passed in is
            // discarded. A miss leaves Unknown and 0.
            product = ProductTypeIdEnum.Unknown;
            index = 0;

            if (CanEgt_A_Channels.Channel_1 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_A;
                index = 1;
            }
            else if (CanEgt_A_Channels.Channel_2 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_A;
                index = 2;
            }
            else if (CanEgt_A_Channels.Channel_3 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_A;
                index = 3;
            }
            else if (CanEgt_A_Channels.Channel_4 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_A;
                index = 4;
            }
            else if (CanEgt_A_Channels.Channel_5 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_A;
                index = 5;
            }
            else if (CanEgt_A_Channels.Channel_6 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_A;
                index = 6;
            }
            else if (CanEgt_A_Channels.Channel_7 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_A;
                index = 7;
            }
            else if (CanEgt_A_Channels.Channel_8 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_A;
                index = 8;
            }

            else if (CanEgt_B_Channels.Channel_1 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_B;
                index = 1;
            }
            else if (CanEgt_B_Channels.Channel_2 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_B;
                index = 2;
            }
            else if (CanEgt_B_Channels.Channel_3 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_B;
                index = 3;
            }
            else if (CanEgt_B_Channels.Channel_4 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_B;
                index = 4;
            }
            else if (CanEgt_B_Channels.Channel_5 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_B;
                index = 5;
            }
            else if (CanEgt_B_Channels.Channel_6 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_B;
                index = 6;
            }
            else if (CanEgt_B_Channels.Channel_7 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_B;
                index = 7;
            }
            else if (CanEgt_B_Channels.Channel_8 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT_PCS_B;
                index = 8;
            }

            else if (CanEgt4_A_Channels.Channel_1 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_A;
                index = 1;
            }
            else if (CanEgt4_A_Channels.Channel_2 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_A;
                index = 2;
            }
            else if (CanEgt4_A_Channels.Channel_3 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_A;
                index = 3;
            }
            else if (CanEgt4_A_Channels.Channel_4 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_A;
                index = 4;
            }

            else if (CanEgt4_B_Channels.Channel_1 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_B;
                index = 1;
            }
            else if (CanEgt4_B_Channels.Channel_2 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_B;
                index = 2;
            }
            else if (CanEgt4_B_Channels.Channel_3 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_B;
                index = 3;
            }
            else if (CanEgt4_B_Channels.Channel_4 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_B;
                index = 4;
            }

            else if (CanEgt4_C_Channels.Channel_1 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_C;
                index = 1;
            }
            else if (CanEgt4_C_Channels.Channel_2 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_C;
                index = 2;
            }
            else if (CanEgt4_C_Channels.Channel_3 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_C;
                index = 3;
            }
            else if (CanEgt4_C_Channels.Channel_4 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_C;
                index = 4;
            }


            else if (CanEgt4_D_Channels.Channel_1 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_D;
                index = 1;
            }
            else if (CanEgt4_D_Channels.Channel_2 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_D;
                index = 2;
            }
            else if (CanEgt4_D_Channels.Channel_3 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_D;
                index = 3;
            }
            else if (CanEgt4_D_Channels.Channel_4 == measure)
            {
                res = true;
                product = ProductTypeIdEnum.EGT4_FT_D;
                index = 4;
            }

            return res;
        }

        /// <summary>
        /// Is the write-side counterpart of IsEgtMeasureDefined. A product and 1-based index that
        /// it returned put the measure back on the same channel. An unlisted product, or an index
        /// outside 1 to 8 for EGT_PCS or 1 to 4 for EGT4, is silently ignored.
        /// </summary>
        public void SetEgtChannel(ProductTypeIdEnum product, int index, InSensor.MeasureTypeEnum measure)
        {
            if (product == ProductTypeIdEnum.EGT_PCS_A)
            {
                if (index == 1) CanEgt_A_Channels.Channel_1 = measure;
                else if (index == 2) CanEgt_A_Channels.Channel_2 = measure;
                else if (index == 3) CanEgt_A_Channels.Channel_3 = measure;
                else if (index == 4) CanEgt_A_Channels.Channel_4 = measure;
                else if (index == 5) CanEgt_A_Channels.Channel_5 = measure;
                else if (index == 6) CanEgt_A_Channels.Channel_6 = measure;
                else if (index == 7) CanEgt_A_Channels.Channel_7 = measure;
                else if (index == 8) CanEgt_A_Channels.Channel_8 = measure;
            }
            else if (product == ProductTypeIdEnum.EGT_PCS_B)
            {
                if (index == 1) CanEgt_B_Channels.Channel_1 = measure;
                else if (index == 2) CanEgt_B_Channels.Channel_2 = measure;
                else if (index == 3) CanEgt_B_Channels.Channel_3 = measure;
                else if (index == 4) CanEgt_B_Channels.Channel_4 = measure;
                else if (index == 5) CanEgt_B_Channels.Channel_5 = measure;
                else if (index == 6) CanEgt_B_Channels.Channel_6 = measure;
                else if (index == 7) CanEgt_B_Channels.Channel_7 = measure;
                else if (index == 8) CanEgt_B_Channels.Channel_8 = measure;
            }

            else if (product == ProductTypeIdEnum.EGT4_FT_A)
            {
                if (index == 1) CanEgt4_A_Channels.Channel_1 = measure;
                else if (index == 2) CanEgt4_A_Channels.Channel_2 = measure;
                else if (index == 3) CanEgt4_A_Channels.Channel_3 = measure;
                else if (index == 4) CanEgt4_A_Channels.Channel_4 = measure;
            }
            else if (product == ProductTypeIdEnum.EGT4_FT_B)
            {
                if (index == 1) CanEgt4_B_Channels.Channel_1 = measure;
                else if (index == 2) CanEgt4_B_Channels.Channel_2 = measure;
                else if (index == 3) CanEgt4_B_Channels.Channel_3 = measure;
                else if (index == 4) CanEgt4_B_Channels.Channel_4 = measure;
            }
            else if (product == ProductTypeIdEnum.EGT4_FT_C)
            {
                if (index == 1) CanEgt4_C_Channels.Channel_1 = measure;
                else if (index == 2) CanEgt4_C_Channels.Channel_2 = measure;
                else if (index == 3) CanEgt4_C_Channels.Channel_3 = measure;
                else if (index == 4) CanEgt4_C_Channels.Channel_4 = measure;
            }
            else if (product == ProductTypeIdEnum.EGT4_FT_D)
            {
                if (index == 1) CanEgt4_D_Channels.Channel_1 = measure;
                else if (index == 2) CanEgt4_D_Channels.Channel_2 = measure;
                else if (index == 3) CanEgt4_D_Channels.Channel_3 = measure;
                else if (index == 4) CanEgt4_D_Channels.Channel_4 = measure;
            }
        }

        /// <summary>
        /// keyPad is both input and output. A specific model limits the search to that keypad's
        /// channels, and Unknown probes KeyPad_4, KeyPad_5, KeyPad_8 and KeyPad_8M in that order.
        /// The index value comes from the keypad container's IsMeasureDefined.
        /// </summary>
        public bool IsKeyPadMeasureDefined(
            InSensor.MeasureTypeEnum measure,
            ref int index,
            ref KeyPadModelEnum keyPad)
        {
            var res = false;
            // The index is cleared before delegating. Any keyPad value outside the listed cases
            // returns false, with keyPad unchanged and index 0.
            index = 0;

            switch (keyPad)
            {
                case KeyPadModelEnum.KeyPad_4:
                    res = CanKeyPad_4_Channels.IsMeasureDefined(measure, ref index);
                    keyPad = KeyPadModelEnum.KeyPad_4;
                    break;
                case KeyPadModelEnum.KeyPad_5:
                    res = CanKeyPad_5_Channels.IsMeasureDefined(measure, ref index);
                    keyPad = KeyPadModelEnum.KeyPad_5;
                    break;
                case KeyPadModelEnum.KeyPad_8:
                    res = CanKeyPad_8_Channels.IsMeasureDefined(measure, ref index);
                    keyPad = KeyPadModelEnum.KeyPad_8;
                    break;
                case KeyPadModelEnum.KeyPad_8M:
                    res = CanKeyPad_8M_Channels.IsMeasureDefined(measure, ref index);
                    keyPad = KeyPadModelEnum.KeyPad_8M;
                    break;
                // When probing, the first keypad model that holds the measure wins. The same index
                // variable is passed to each probe in turn.
                case KeyPadModelEnum.Unknown:
                    if (CanKeyPad_4_Channels.IsMeasureDefined(measure, ref index))
                    {
                        res = true;
                        keyPad = KeyPadModelEnum.KeyPad_4;
                        
                    }
                    else if (CanKeyPad_5_Channels.IsMeasureDefined(measure, ref index))
                    {
                        res = true;
                        keyPad = KeyPadModelEnum.KeyPad_5;
                    }
                    else if (CanKeyPad_8_Channels.IsMeasureDefined(measure, ref index))
                    {
                        res = true;
                        keyPad = KeyPadModelEnum.KeyPad_8;
                    }
                    else if (CanKeyPad_8M_Channels.IsMeasureDefined(measure, ref index))
                    {
                        res = true;
                        keyPad = KeyPadModelEnum.KeyPad_8M;
                    }
                    else
                    {
                        res = false;
                        keyPad = KeyPadModelEnum.Unknown;
                    }
                    break;
            }
            return res;
        }

        /// <summary>
        /// Returns the channel index reported by the chosen keypad's IsMeasureDefined, or 0 when
        /// the measure is not found there. Unknown or any other unlisted model also returns 0.
        /// </summary>
        public int GetKeyPadChannel(
            InSensor.MeasureTypeEnum measure,
            KeyPadModelEnum keyPad)
        {
            var res = 0;
            var index = 0;

            switch (keyPad)
            {
                case KeyPadModelEnum.KeyPad_4:
                    // The index is taken only when the lookup reports success. Otherwise res stays
                    // 0.
                    if (CanKeyPad_4_Channels.IsMeasureDefined(measure, ref index)) res = index;
                    break;
                case KeyPadModelEnum.KeyPad_5:
                    if (CanKeyPad_5_Channels.IsMeasureDefined(measure, ref index)) res = index;
                    break;
                case KeyPadModelEnum.KeyPad_8:
                    if (CanKeyPad_8_Channels.IsMeasureDefined(measure, ref index)) res = index;
                    break;
                case KeyPadModelEnum.KeyPad_8M:
                    if (CanKeyPad_8M_Channels.IsMeasureDefined(measure, ref index)) res = index;
                    break;
            }
            return res;
        }
        
        /// <summary>
        /// Forwards the assignment to the chosen keypad's SetChannelByIndex, which handles the
        /// index. For Unknown, nothing is written.
        /// </summary>
        public void SetKeyPadChannel(
            KeyPadModelEnum keyPad,
            int index,
            InSensor.MeasureTypeEnum measure)
        {
            switch (keyPad)
            {
                case KeyPadModelEnum.KeyPad_4:
                    CanKeyPad_4_Channels.SetChannelByIndex(index, measure);
                    break;
                case KeyPadModelEnum.KeyPad_5:
                    CanKeyPad_5_Channels.SetChannelByIndex(index, measure);
                    break;
                case KeyPadModelEnum.KeyPad_8:
                    CanKeyPad_8_Channels.SetChannelByIndex(index, measure);
                    break;
                case KeyPadModelEnum.KeyPad_8M:
                    CanKeyPad_8M_Channels.SetChannelByIndex(index, measure);
                    break;
            }

        }
        


        #endregion
    }
}
