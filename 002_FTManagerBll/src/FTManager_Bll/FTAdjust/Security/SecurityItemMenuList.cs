/*
 * Keeps a list of menu security entries, each pairing a SecurityItemEnum value with its type and a
 * Locked flag, and answers whether a given item is locked. The static helpers sort each enum value
 * into group, spec or plain item, list the members of each group, and build a default list with
 * one entry per enum value except SEC_ITEM_NENHUM. GenerateDefaultValues and FixEmptyTables both
 * start from that default list and then set every Locked flag explicitly. Lookups and updates go
 * through the enum value and take the first matching entry. Clone and CopyFrom build a separate
 * list of cloned entries, and equality compares entries position by position, so the same entries
 * in a different order count as different.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace FTManager_Bll.FTAdjust.Security
{
    /// <summary>
    /// Holds the lock state of menu security items in a flat list that is searched by
    /// SecurityItemEnum value rather than indexed by it. Nothing here stops the list from holding
    /// the same enum value twice; every lookup takes the first match, so a later duplicate is never
    /// read or changed.
    /// </summary>
    [Serializable]
    public class SecurityItemMenuList
    {
        /// <summary>
        /// Entries in the order they were added or generated. GetSecurityItemLocked and
        /// SetSecurityItem accept a null list, treating it as empty or creating it. CopyFrom,
        /// Equals and the == operator read it directly and need it set.
        /// </summary>
        public List<SecurityItemMenu> Lista { get; set; }

        /// <summary>
        /// Starts with an empty list, not the default one; GenerateDefaultValues or FixEmptyTables
        /// fill it with one entry per enum value.
        /// </summary>
        public SecurityItemMenuList()
        {
            Lista = new List<SecurityItemMenu>();
        }

        /// <summary>
        /// Builds a fresh instance and lets CopyFrom replace its list, so the copy shares neither
        /// the list nor its entries with this one. Changing a Locked flag on the clone leaves the
        /// original as it was. The result is typed as object and needs a cast.
        /// </summary>
        public object Clone()
        {
            SecurityItemMenuList objeto = new SecurityItemMenuList();

            objeto.CopyFrom(this);

            return objeto;
        }

        /// <summary>
        /// Defined as the exact negation of ==, so both operators agree on the null and
        /// same-reference cases.
        /// </summary>
        public static bool operator !=(SecurityItemMenuList objeto1, SecurityItemMenuList objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        /// <summary>
        /// Two null references are equal through the ReferenceEquals check, and exactly one null
        /// gives false. Otherwise the lists must have the same length and match entry by entry at
        /// each index, using SecurityItemMenu's own != operator. Order matters: [A locked, B
        /// unlocked] and [B unlocked, A locked] have equal counts but differ at index 0, so the
        /// result is false.
        /// </summary>
        public static bool operator ==(SecurityItemMenuList objeto1, SecurityItemMenuList objeto2)
        {

            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // The casts to object force a plain reference comparison; written as objeto1 == null,
            // the check would call this same operator again and recurse without end.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }

            //Lista
            if (objeto1.Lista.Count != objeto2.Lista.Count)
                return false;
            else
            {
                // The loop is reached only when the counts are equal, so indexing objeto2 with i
                // stays in range.
                for (int i = 0; i < objeto1.Lista.Count; i++)
                {
                    if (objeto1.Lista[i] != objeto2.Lista[i])
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Follows the same rules as == but compares entries with SecurityItemMenu.Equals instead
        /// of its != operator. A null argument passes the cast as null and is caught by the null
        /// check below, which returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If parameter is null return false.

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            SecurityItemMenuList objetoCasted = (SecurityItemMenuList)obj;

            if ((object)this == null || (object)objetoCasted == null)
            {
                return false;
            }

            //Lista
            if (this.Lista.Count != objetoCasted.Lista.Count)
                return false;
            else
            {
                for (int i = 0; i < this.Lista.Count; i++)
                {
                    // Entries are compared by index, so the same entries in another order make the
                    // lists unequal.
                    if (!this.Lista[i].Equals(objetoCasted.Lista[i]))
                        return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Replaces the whole list, without merging. source and source.Lista must not be null, or
        /// the loop throws. Each entry is its own Clone result instead of the source's reference.
        /// </summary>
        public void CopyFrom(SecurityItemMenuList source)
        {
            // A new list is assigned rather than the old one cleared, so a list reference taken
            // earlier from Lista keeps its old entries.
            this.Lista = new List<SecurityItemMenu>();

            // Entries are appended in the source's order, which the index-by-index comparison in
            // == and Equals depends on.
            foreach (SecurityItemMenu item in source.Lista)
            {
                SecurityItemMenu newItem = item.Clone() as SecurityItemMenu;
                this.Lista.Add(newItem);
            }

        }

        /// <summary>
        /// Discards whatever the list held, rebuilds it from GetDefaultSecurityItemList, then locks
        /// every entry. This includes SEC_ITEM_INTERF_DASHCFG, which FixEmptyTables leaves
        /// unlocked. Unlike FixEmptyTables, it runs no matter what the list held before.
        /// </summary>
        public void GenerateDefaultValues()
        {
            // GetDefaultSecurityItemList returns newly built entries, so locking them below
            // touches no other list.
            this.Lista = GetDefaultSecurityItemList();

            // Volta o padrão de todos para lockado
            foreach (SecurityItemMenu item in this.Lista)
            {
                // The switch has only a default branch, so each entry takes the locked path.
                switch (item.SecurityItem)
                {
                    default:
                        // Where(...).First() looks the entry up again by enum value. In the
                        // freshly built list that is the entry being visited, as long as no two
                        // entries share a value. Only a property is set and the list itself is not
                        // changed, so the foreach keeps running.
                        this.Lista.Where(x => x.SecurityItem == item.SecurityItem).First().Locked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Repairs only a missing or empty list. A list with even one entry is left exactly as it
        /// is and gains no entries for the other enum values. GetSecurityItemLocked then reports
        /// those missing values as unlocked.
        /// </summary>
        public void FixEmptyTables()
        {
            if (this.Lista == null || this.Lista.Count == 0)
            {
                this.Lista = SecurityItemMenuList.GetDefaultSecurityItemList();

                // Volta o padrão de todos para lockado
                foreach (SecurityItemMenu item in this.Lista)
                {
                    // Every entry ends locked except SEC_ITEM_INTERF_DASHCFG. Afterwards
                    // GetSecurityItemLocked returns false for SEC_ITEM_INTERF_DASHCFG and true for
                    // any other value but SEC_ITEM_NENHUM, which has no entry and so also reads as
                    // false.
                    switch (item.SecurityItem)
                    {
                        // Padrão desbloqueado para estes itens
                        case SecurityItemMenu.SecurityItemEnum.SEC_ITEM_INTERF_DASHCFG:
                            this.Lista.Where(x => x.SecurityItem == item.SecurityItem).First().Locked = false;
                            break;
                        default:
                            // Both branches set Locked explicitly, so the outcome does not depend
                            // on the value the default list was built with.
                            this.Lista.Where(x => x.SecurityItem == item.SecurityItem).First().Locked = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when an entry for the value exists and is locked. A null list or a
        /// value with no entry reads as unlocked, so an item missing from the list is not
        /// restricted. When the value appears twice, the first matching entry decides.
        /// </summary>
        public bool GetSecurityItemLocked(SecurityItemMenu.SecurityItemEnum item)
        {
            if (this.Lista != null)
            {
                SecurityItemMenu itemSecurity = this.Lista.Where(x => x.SecurityItem == item).FirstOrDefault();
                return (itemSecurity != null) ? itemSecurity.Locked : false;
            }
            return false;
        }

        /// <summary>
        /// Inserts or updates a single entry: it creates the list if it is null, then either sets
        /// Locked on the first entry for the value or appends a new one. A new entry takes its type
        /// from GetSecurityType. For example, calling it on an empty list with SEC_GRP_ALARMS_SETUP
        /// and true adds one locked entry of type SEC_TYPE_GROUP.
        /// </summary>
        public void SetSecurityItem(SecurityItemMenu.SecurityItemEnum item, bool locked)
        {
            if (this.Lista == null)
            {
                // Creating the list here lets this method run even after a caller has set Lista to
                // null.
                this.Lista = new List<SecurityItemMenu>();
            }

            // List.Find returns the first match, or null when there is none, and that choice
            // decides between updating and appending.
            SecurityItemMenu newItem = this.Lista.Find(x => x.SecurityItem == item);

            if (newItem == null)
            {
                newItem = new SecurityItemMenu()
                {
                    SecurityType = GetSecurityType(item),
                    SecurityItem = item,
                    Locked = locked
                };

                // New entries go at the end, so existing entries keep the positions that == and
                // Equals compare by.
                this.Lista.Add(newItem);
            }
            else
            {
                newItem.Locked = locked;
            }
        }


        /// <summary>
        /// Maps each enum value to its category. The nine SEC_GRP_ values are groups and the three
        /// SEC_SPEC_ values are specs. Every other value, including SEC_ITEM_NENHUM, falls to the
        /// default and is a plain item. A new group or spec value must be listed here, or it is
        /// classed as an item.
        /// </summary>
        public static SecurityItemMenu.SecurityTypeEnum GetSecurityType(SecurityItemMenu.SecurityItemEnum secItem)
        {
            switch (secItem)
            {
                #region SEC_GRP_
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_INJECTION_MAPS:
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_IGNITION_MAPS:
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_ELETRIFICATION:
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_ADJ_COMPLEMENT:
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_ADJ_DRAG:
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_ENGINE_SETUP:
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_SENSORS_SETUP:
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_ALARMS_SETUP:
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_INTERF_SETUP:
                    return SecurityItemMenu.SecurityTypeEnum.SEC_TYPE_GROUP;

                #endregion SEC_GRP_

                #region SEC_SPEC_
                case SecurityItemMenu.SecurityItemEnum.SEC_SPEC_INPUTS:
                case SecurityItemMenu.SecurityItemEnum.SEC_SPEC_OUTPUTS:
                case SecurityItemMenu.SecurityItemEnum.SEC_SPEC_VELDENIX_TEST:
                    return SecurityItemMenu.SecurityTypeEnum.SEC_TYPE_SPEC;
                #endregion SEC_SPEC_

                default:
                    return SecurityItemMenu.SecurityTypeEnum.SEC_TYPE_ITEM;
            }
        }

        /// <summary>
        /// Returns the member items of a group value as a new list on each call, so callers may
        /// change it freely. A value that is not one of the nine groups, including a spec or plain
        /// item, matches no case and yields an empty list. Membership is fixed here and is not read
        /// from Lista, and no group lists another group.
        /// </summary>
        public static List<SecurityItemMenu.SecurityItemEnum> GetGroupItemList(SecurityItemMenu.SecurityItemEnum secItem)
        {
            List<SecurityItemMenu.SecurityItemEnum> item = new List<SecurityItemMenu.SecurityItemEnum>();

            switch (secItem)
            {
                #region SEC_GRP_INJECTION_MAPS
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_INJECTION_MAPS:
                    item.AddRange(new SecurityItemMenu.SecurityItemEnum[]
                    {
                        //Mapas de Inje┤┐o
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_MAIN,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_FASTMAIN,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_ROTCORRECT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_FASTINJDECAY,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_ENGINETEMP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_AIRTEMP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_DEADTIMECORRECT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_TPSMAP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_PRIMEPULSE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_START,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_STARTENRICHMENT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_TPSIDLE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_CILCORRECTION,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_PHASEANGLE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_GEARS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_LAMBDACLOSEDLOOP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPINJ_GEARCHANGE
                    });
                    break;
                #endregion SEC_GRP_INJECTION_MAPS

                #region SEC_GRP_IGNITION_MAPS
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_IGNITION_MAPS:
                    item.AddRange(new SecurityItemMenu.SecurityItemEnum[]
                    {
                        //Mapas de Igni┤┐o
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPIGN_MAIN,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPIGN_FASTMAIN,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPIGN_TPSMAP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPIGN_ENGINETEMP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPIGN_AIRTEMP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPIGN_TRAILLEAD,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPIGN_CILCORRECT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPIGN_GEARS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPIGN_LIMITS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPIGN_STARTUP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_MAPIGN_GEARCHANGE
                    });
                    break;
                #endregion

                #region SEC_GRP_ELETRIFICATION
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_ELETRIFICATION:
                    item.AddRange(new SecurityItemMenu.SecurityItemEnum[]
                    {
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ELETRIFICATION_TORQUEREGEN,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ELETRIFICATION_EVSTATECONTROL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ELETRIFICATION_POWERTRAIN,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ELETRIFICATION_BATTERY,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ELETRIFICATION_ACESSORIES,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ELETRIFICATION_DRIVING,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ELETRIFICATION_CHARGE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ELETRIFICATION_HYBRID
                    });
                    break;
                #endregion SEC_GRP_ELETRIFICATION

                #region SEC_GRP_ADJ_COMPLEMENT
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_ADJ_COMPLEMENT:
                    item.AddRange(new SecurityItemMenu.SecurityItemEnum[]
                    {
                        //Ajuste Complementar
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_IDLECTRL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_CUTOFF,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_HARDCUT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_SHIFTLIGHT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_FAN1,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_FAN2,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_WATERPUMP1,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_SIGNALIZATION,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_SERVOBRAKE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_ARCOND,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_FUELPUMP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_AUXPUMP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_RPMOUT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_CVVT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_NOXCTRL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_NOXCTRL2,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_PROGOUT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_MAPOUT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_MAPOUT2,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_TACOOUT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_MAPSIGNALOUT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_WASTEGATE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_WASTEGATE2,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_GEARCONTROLLER,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_STARTER,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_DIFFCTRL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJUST_CHANGER,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_PITLIMIT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_TRACTIONCTRL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_GENOUT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_FLEXFUEL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_VVTI,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_BLIP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_AUTOGEARBOX,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_LOCKUP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_P2P,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_ALS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_GEARCHGMNGR,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_AIRCOMPRESSOR,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_EGATE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_BYPASS_IGN_ETC,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_TACO,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCOMP_JETSKI_DIRCTRL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_MAF,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCOMP_EXRTERNALTCUCTRL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCOMP_ELECBLOWOFFCTRL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCOMP_MAINRELAYCTRL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCOMP_WMICTRL
                    });
                    break;
                #endregion SEC_GRP_ADJ_COMPLEMENT

                #region SEC_GRP_ADJ_DRAG
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_ADJ_DRAG:
                    item.AddRange(new SecurityItemMenu.SecurityItemEnum[]
                    {
                        //Ajuste Drag
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_TWOSTEP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_BOOSTSPOOL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_BURNOUT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_PRONITRO,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_GEARCHANGE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_THREESTEP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_TMRBASED,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_TIMEBASEDOUT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_WHEELIE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_DAVISPROFILER,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_TRANSBREAKPULSE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_LINELOCK,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_MECHFUEL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_BRACKET,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_CYLTRIMTIMEIGN,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_CYLTRIMTIMEINJ,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_DIALBOARD,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_THROTTLESTOP
                    });
                    break;
                #endregion SEC_GRP_ADJ_DRAG

                #region SEC_GRP_ENGINE_SETUP
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_ENGINE_SETUP:
                    item.AddRange(new SecurityItemMenu.SecurityItemEnum[]
                    {
                        //Ajustes do Motor
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_CFGENG_SPECS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_CFGENG_RPMSIGNAL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_CFGENG_CAMSIGNAL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_CFGENG_IGNITION,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_CFGENG_INJECTION,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_CFGENG_ETP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_CFGENG_IDLECTRL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_CFGENG_INJDEADTIME,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_CFGENG_IGNDWELL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_CFGENG_ADVANCEDOPT
                    });
                    break;
                #endregion SEC_GRP_ENGINE_SETUP

                #region SEC_GRP_SENSORS_SETUP
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_SENSORS_SETUP:
                    // This group lists the three SEC_SPEC_ values alongside plain items, so a
                    // group's members are not all of type SEC_TYPE_ITEM.
                    item.AddRange(new SecurityItemMenu.SecurityItemEnum[]
                    {
                        //Config. Sensores
                        SecurityItemMenu.SecurityItemEnum.SEC_SPEC_INPUTS,
                        SecurityItemMenu.SecurityItemEnum.SEC_SPEC_OUTPUTS,
                        SecurityItemMenu.SecurityItemEnum.SEC_SPEC_VELDENIX_TEST,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_ETC,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_IGN,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_OILPRESS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_COMBPRESS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_TEMPAIR,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_TEMPMOTOR,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_FRONTWHEEL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_REARWHEEL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_DRIVESHAFT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_INPUTSHAFT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_GEARS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_TRACTION,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_NITROPRESS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_NITROPRESS2,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_CLUTCHPOSITION,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_CLUTCHPRESS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_RIDEHEIGHT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_YAWRATE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_CANCONFIG,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_LAMBDA,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_LAMBDANARROW,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EGT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_WASTEGATEPRESS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_WASTEGATEPRESS2,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_ACCEL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_BRAKEP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_FRONTSHOCK,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_REARSHOCK,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_FLEXFUEL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_BACKPRESS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_PANVACUUN,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_TRANSPRESS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_TORQCONVPRESS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_OILTEMP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_INTERTEMP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_TRANSTEMP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_MAP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_GPS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_FRONTTIRETEMP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_REARTIRETEMP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_TRACKTEMP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_WATERPRESS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_TURNSIGNALS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_BEAMS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_FLYWHEELRPM,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_BOOSTRPM_1,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_BOOSTRPM_2,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_BOOSTRPM_3,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_BOOSTRPM_4,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_FUELFLOW,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_MULTFNCBTN,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_SHIFTER,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_PADDLESHF,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_COMPAIR_PRESS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EGATE1_POSITION,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EGATE1_TEMPERATURE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EGATE2_POSITION,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EGATE2_TEMPERATURE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EXTETC_REF,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EXTIGN_REF,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_FUELTANK,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_JTSKREVER_LEVER,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_SERVOBRAKEPRESS
                    });
                    break;
                #endregion SEC_GRP_SENSORS_SETUP

                #region SEC_GRP_ALARMS_SETUP
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_ALARMS_SETUP:
                    item.AddRange(new SecurityItemMenu.SecurityItemEnum[]
                    {
                        //Alertas
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ALERTS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ALERTS_ENGINE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ALERTS_EV
                    });
                    break;
                #endregion SEC_GRP_ALARMS_SETUP

                #region SEC_GRP_INTERF_SETUP
                case SecurityItemMenu.SecurityItemEnum.SEC_GRP_INTERF_SETUP:
                    // SEC_ITEM_INTERF_DASHCFG, listed here, is the one entry FixEmptyTables leaves
                    // unlocked.
                    item.AddRange(new SecurityItemMenu.SecurityItemEnum[]
                    {
                        //Interface
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_INTERF_DASHCFG,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_INTERF_LEDS
                    });
                    break;
                #endregion SEC_GRP_INTERF_SETUP
            }

            return item;
        }

        /// <summary>
        /// Builds an entry for every enum value except SEC_ITEM_NENHUM, group and spec values
        /// included. Each entry is typed by GetSecurityType and gets false as its last constructor
        /// argument. Every call returns new entries, so callers can change them without affecting
        /// any other list.
        /// </summary>
        public static List<SecurityItemMenu> GetDefaultSecurityItemList()
        {
            List<SecurityItemMenu> securityList = new List<SecurityItemMenu>();

            // Enum.GetValues orders values by their unsigned magnitude, while OrderBy on the int
            // value puts them in signed order, so a negative value comes first. For values -1, 0
            // and 5, GetValues gives 0, 5, -1 and the result is -1, 0, 5.
            var allItens = Enum.GetValues(typeof(SecurityItemMenu.SecurityItemEnum))
                                          .Cast<SecurityItemMenu.SecurityItemEnum>()
                                          .Where(x => x != SecurityItemMenu.SecurityItemEnum.SEC_ITEM_NENHUM)
                                          .OrderBy(x => (int) x);
            foreach(var item in allItens)
            {
                SecurityItemMenu itemSecurity = new SecurityItemMenu(GetSecurityType(item), item, false);
                securityList.Add(itemSecurity);
            }

            return securityList;
        }

        public static readonly int ITEMS_MAX_SIZE = 512;
    }

}
