/*
 * Describes one access-control entry of a menu: a category (group, item, spec or none), the menu
 * entry it refers to, and a lock flag. Instances are built by either constructor or copied with
 * Clone, and compare by value. The == operator, Equals and GetHashCode all read the same three
 * fields, so entries with equal category, entry and lock flag match each other in comparisons and
 * hashed collections. != simply negates ==.
 */
using System;

namespace FTManager_Bll.FTAdjust.Security
{
    /// <summary>
    /// Marking the class serializable lets formatter-based serializers write the three private
    /// fields. The binary formatter stores enum fields by their numeric value, so renumbering
    /// either enum changes what previously stored instances read back as.
    /// </summary>
    [Serializable()]
    public class SecurityItemMenu
    {
        /// <summary>
        /// The members take the implicit values 0 to 3. SEC_TYPE_NENHUM (3) is what the
        /// parameterless constructor sets, and the numeric value is multiplied into the hash code.
        /// </summary>
        public enum SecurityTypeEnum { SEC_TYPE_GROUP, SEC_TYPE_ITEM, SEC_TYPE_SPEC, SEC_TYPE_NENHUM }
        /// <summary>
        /// Members take consecutive implicit values starting at SEC_GRP_INJECTION_MAPS = 0. The
        /// SEC_GRP_, SEC_SPEC_ and SEC_ITEM_ prefixes are only names: nothing here ties a member to
        /// a matching SecurityTypeEnum value, and SEC_GRP_ELETRIFICATION sits among item entries.
        /// Adding a member directly before SEC_ITEM_NENHUM keeps every earlier value. Inserting one
        /// anywhere else shifts all later values, which changes hash codes and any persisted
        /// numbers.
        /// </summary>
        public enum SecurityItemEnum { 
            SEC_GRP_INJECTION_MAPS,
            SEC_GRP_IGNITION_MAPS,
            SEC_GRP_ADJ_COMPLEMENT,
            SEC_GRP_ADJ_DRAG,
            SEC_GRP_ENGINE_SETUP, 
            SEC_GRP_SENSORS_SETUP,
            SEC_GRP_ALARMS_SETUP, 
            SEC_GRP_INTERF_SETUP,

            /// <summary>
            /// The spec entries come directly after the eight group entries, so SEC_SPEC_INPUTS is
            /// 8 and SEC_SPEC_VELDENIX_TEST is 10.
            /// </summary>
            SEC_SPEC_INPUTS,
            SEC_SPEC_OUTPUTS,
            SEC_SPEC_VELDENIX_TEST,

            SEC_ITEM_INTERF_DASHCFG,              
            SEC_ITEM_INTERF_LEDS,                 

            SEC_ITEM_ADJCMP_IDLECTRL,             
            SEC_ITEM_ADJCMP_CUTOFF,            
            SEC_ITEM_ADJCMP_HARDCUT,           
            SEC_ITEM_ADJCMP_SHIFTLIGHT,        
            SEC_ITEM_ADJCMP_FAN1,              
            SEC_ITEM_ADJCMP_FAN2,              
            SEC_ITEM_ADJCMP_ARCOND,            
            SEC_ITEM_ADJCMP_FUELPUMP,          
            SEC_ITEM_ADJCMP_AUXPUMP,           
            SEC_ITEM_ADJCMP_RPMOUT,            
            SEC_ITEM_ADJCMP_CVVT,              
            SEC_ITEM_ADJCMP_NOXCTRL,                 
            SEC_ITEM_ADJCMP_PROGOUT,           
            SEC_ITEM_ADJCMP_MAPOUT,                    
            SEC_ITEM_ADJCMP_TACOOUT,                 
            SEC_ITEM_ADJCMP_MAPSIGNALOUT,                 
            SEC_ITEM_ADJCMP_WASTEGATE,         
            SEC_ITEM_ADJCMP_GEARCONTROLLER,    
            SEC_ITEM_ADJCMP_STARTER,        
            SEC_ITEM_ADJCMP_BURNOUT,           
            SEC_ITEM_ADJCMP_THREESTEP,         
            SEC_ITEM_ADJCMP_TWOSTEP,           
            SEC_ITEM_ADJCMP_BOOSTSPOOL,        
            SEC_ITEM_ADJCMP_GEARCHANGE,        
            SEC_ITEM_ADJCMP_TMRBASED,          
            SEC_ITEM_ADJCMP_PRONITRO,          
            SEC_ITEM_ADJCMP_TIMEBASEDOUT,      
            SEC_ITEM_ADJCMP_WHEELIE,           
            SEC_ITEM_ADJCMP_DAVISPROFILER,     
            SEC_ITEM_ADJCMP_TRANSBREAKPULSE,      

            SEC_ITEM_CFGENG_SPECS,                
            SEC_ITEM_CFGENG_RPMSIGNAL,            
            SEC_ITEM_CFGENG_IGNITION,             
            SEC_ITEM_CFGENG_INJECTION,            
            SEC_ITEM_CFGENG_ETP,                   
            SEC_ITEM_CFGENG_IDLECTRL,              
            SEC_ITEM_CFGENG_INJDEADTIME,           
            SEC_ITEM_CFGENG_IGNDWELL,              
            SEC_ITEM_CFGENG_ADVANCEDOPT,                 

            SEC_ITEM_MAPINJ_MAIN,                  
            SEC_ITEM_MAPINJ_FASTMAIN,              
            SEC_ITEM_MAPINJ_ROTCORRECT,            
            SEC_ITEM_MAPINJ_FASTINJDECAY,            
            SEC_ITEM_MAPINJ_ENGINETEMP,            
            SEC_ITEM_MAPINJ_AIRTEMP,               
            SEC_ITEM_MAPINJ_DEADTIMECORRECT,       
            SEC_ITEM_MAPINJ_TPSMAP,                
            SEC_ITEM_MAPINJ_PRIMEPULSE,            
            SEC_ITEM_MAPINJ_START,                 
            SEC_ITEM_MAPINJ_STARTENRICHMENT,              
            SEC_ITEM_MAPINJ_TPSIDLE,               
            SEC_ITEM_MAPINJ_CILCORRECTION,            
            SEC_ITEM_MAPINJ_PHASEANGLE,            
            SEC_ITEM_MAPINJ_GEARS,                 
            SEC_ITEM_MAPINJ_LAMBDACLOSEDLOOP,      
            SEC_ITEM_MAPINJ_GEARCHANGE,            

            SEC_ITEM_MAPIGN_MAIN,                  
            SEC_ITEM_MAPIGN_FASTMAIN,              
            SEC_ITEM_MAPIGN_TPSMAP,                
            SEC_ITEM_MAPIGN_ENGINETEMP,           
            SEC_ITEM_MAPIGN_AIRTEMP,               
            SEC_ITEM_MAPIGN_TRAILLEAD,             
            SEC_ITEM_MAPIGN_CILCORRECT,            
            SEC_ITEM_MAPIGN_GEARS,                   
            SEC_ITEM_MAPIGN_LIMITS,                
            SEC_ITEM_MAPIGN_STARTUP,               
            SEC_ITEM_MAPIGN_GEARCHANGE,            

            SEC_ITEM_SENSOR_ETC,                  
            SEC_ITEM_SENSOR_IGN,                  
            SEC_ITEM_SENSOR_OILPRESS,              
            SEC_ITEM_SENSOR_COMBPRESS,            
            SEC_ITEM_SENSOR_TEMPAIR,              
            SEC_ITEM_SENSOR_TEMPMOTOR,            
            SEC_ITEM_SENSOR_FRONTWHEEL,           
            SEC_ITEM_SENSOR_REARWHEEL,            
            SEC_ITEM_SENSOR_DRIVESHAFT,           
            SEC_ITEM_SENSOR_INPUTSHAFT,           

            SEC_ITEM_SENSOR_GEARS,               
            SEC_ITEM_SENSOR_TRACTION,             
            SEC_ITEM_SENSOR_NITROPRESS,           
            SEC_ITEM_SENSOR_CLUTCHPOSITION,       
            SEC_ITEM_SENSOR_CLUTCHPRESS,          
            SEC_ITEM_SENSOR_RIDEHEIGHT,           
            SEC_ITEM_SENSOR_YAWRATE,              
            SEC_ITEM_SENSOR_CANCONFIG,            
            SEC_ITEM_SENSOR_LAMBDA,               
            SEC_ITEM_SENSOR_LAMBDANARROW,         
            SEC_ITEM_SENSOR_EGT,                  
            SEC_ITEM_SENSOR_WASTEGATEPRESS,          
            SEC_ITEM_SENSOR_ACCEL,                  
            SEC_ITEM_ALERTS,                       
            SEC_ITEM_SENSOR_BRAKEP,
            SEC_ITEM_ADJCMP_LINELOCK,
            SEC_ITEM_ADJCMP_DIFFCTRL,
            SEC_ITEM_SENSOR_NITROPRESS2,
            SEC_ITEM_SENSOR_FRONTSHOCK,
            SEC_ITEM_SENSOR_REARSHOCK,

            SEC_ITEM_SENSOR_FLEXFUEL,            
            SEC_ITEM_SENSOR_BACKPRESS,            
            SEC_ITEM_SENSOR_PANVACUUN,
            SEC_ITEM_SENSOR_TRANSPRESS,
            SEC_ITEM_SENSOR_TORQCONVPRESS,  

            SEC_ITEM_SENSOR_OILTEMP,               
            SEC_ITEM_SENSOR_INTERTEMP,             
            SEC_ITEM_SENSOR_TRANSTEMP,
            
            SEC_ITEM_ADJUST_CHANGER,

            SEC_ITEM_ADJCMP_PITLIMIT,
            SEC_ITEM_SENSOR_MAP,
            SEC_ITEM_ADJCMP_TRACTIONCTRL,

            SEC_ITEM_SENSOR_GPS,
            SEC_ITEM_SENSOR_FRONTTIRETEMP,
            SEC_ITEM_SENSOR_REARTIRETEMP,
            SEC_ITEM_SENSOR_TRACKTEMP,

            SEC_ITEM_ADJCMP_GENOUT,
            SEC_ITEM_SENSOR_WATERPRESS,
            SEC_ITEM_SENSOR_TURNSIGNALS,
            SEC_ITEM_SENSOR_BEAMS,
            SEC_ITEM_SENSOR_BOOSTRPM_1,
            SEC_ITEM_SENSOR_BOOSTRPM_2,
            SEC_ITEM_SENSOR_FUELFLOW,
            SEC_ITEM_ADJCMP_FLEXFUEL,
            SEC_ITEM_ADJCMP_MECHFUEL,
            SEC_ITEM_ADJCMP_VVTI,
            SEC_ITEM_ADJCMP_BLIP,
            SEC_ITEM_ADJCMP_NOXCTRL2,
            SEC_ITEM_SENSOR_FLYWHEELRPM,
            SEC_ITEM_CFGENG_CAMSIGNAL,
            SEC_ITEM_SENSOR_CAMS,
            SEC_ITEM_SENSOR_TEMPBAT,
            SEC_ITEM_SENSOR_SHIFTER,

            SEC_ITEM_ADJCMP_AUTOGEARBOX,
            SEC_ITEM_SENSOR_BRAKESW,
            SEC_ITEM_SENSOR_PADDLESHF,
            SEC_ITEM_ADJCMP_LOCKUP,
            SEC_ITEM_ADJCMP_MAPOUT2,
            SEC_ITEM_ADJCMP_BRACKET,
            SEC_ITEM_SENSOR_MULTFNCBTN,
            SEC_ITEM_ADJCMP_P2P,
            SEC_ITEM_ADJCMP_WASTEGATE2,
            SEC_ITEM_SENSOR_WASTEGATEPRESS2,
            SEC_ITEM_ADJCMP_ALS,
            SEC_ITEM_ADJCMP_GEARCHGMNGR,
            SEC_ITEM_SENSOR_COMPAIR_PRESS,
            SEC_ITEM_ADJCMP_AIRCOMPRESSOR,
            SEC_ITEM_ADJCMP_EGATE,
            SEC_ITEM_SENSOR_EGATE1_POSITION,
            SEC_ITEM_SENSOR_EGATE1_TEMPERATURE,
            SEC_ITEM_SENSOR_EGATE2_POSITION,
            SEC_ITEM_SENSOR_EGATE2_TEMPERATURE,
            SEC_ITEM_SENSOR_EXTETC_REF,
            SEC_ITEM_SENSOR_EXTIGN_REF,
            SEC_ITEM_ADJCMP_BYPASS_IGN_ETC,
            SEC_ITEM_ADJCMP_TACO,
            SEC_ITEM_ADJCMP_CYLTRIMTIMEIGN,
            SEC_ITEM_ADJCMP_CYLTRIMTIMEINJ,
            SEC_ITEM_SENSOR_FUELTANK,
            SEC_ITEM_ADJCMP_DIALBOARD,
            SEC_ITEM_ADJCMP_THROTTLESTOP,

            SEC_ITEM_ADJCOMP_JETSKI_DIRCTRL,
            SEC_ITEM_SENSOR_JTSKREVER_LEVER,
            SEC_ITEM_ADJCMP_WATERPUMP1,

            // Electrification
            SEC_GRP_ELETRIFICATION,

            /// <summary>
            /// The electrification items follow the SEC_GRP_ELETRIFICATION member in declaration
            /// order. Their numbers depend on every member above them.
            /// </summary>
            SEC_ITEM_ELETRIFICATION_TORQUEREGEN,
            SEC_ITEM_ELETRIFICATION_EVSTATECONTROL,
            SEC_ITEM_ELETRIFICATION_POWERTRAIN,
            SEC_ITEM_ELETRIFICATION_BATTERY,
            SEC_ITEM_ELETRIFICATION_ACESSORIES,
            SEC_ITEM_ELETRIFICATION_DRIVING,
            SEC_ITEM_ELETRIFICATION_CHARGE,
            SEC_ITEM_ELETRIFICATION_HYBRID,

            SEC_ITEM_ADJCMP_SIGNALIZATION,
            SEC_ITEM_ADJCMP_SERVOBRAKE,
            SEC_ITEM_ADJCMP_MAF,
            SEC_ITEM_ADJCMP_LAUNCHCTRL,
            SEC_ITEM_SENSOR_TEMPWATER,
            SEC_ITEM_ALERTS_ENGINE,
            SEC_ITEM_ALERTS_EV,
            SEC_ITEM_SENSOR_SERVOBRAKEPRESS,
            SEC_ITEM_ADJCOMP_EXRTERNALTCUCTRL,
            SEC_ITEM_ADJCOMP_ELECBLOWOFFCTRL,
            SEC_ITEM_ADJCOMP_MAINRELAYCTRL,
            SEC_ITEM_ADJCOMP_WMICTRL,
            SEC_ITEM_SENSOR_BOOSTRPM_3,
            SEC_ITEM_SENSOR_BOOSTRPM_4,

            /// <summary>
            /// SEC_ITEM_NENHUM is the "none" entry used by the parameterless constructor. Being
            /// last, it has the largest value of the enum.
            /// </summary>
            SEC_ITEM_NENHUM
        }

        // Membros privados
        private SecurityTypeEnum securityType;
        /// <summary>
        /// The backing fields are read directly by GetHashCode, while the equality members go
        /// through the properties. Both paths return the same values because the properties add no
        /// logic.
        /// </summary>
        private SecurityItemEnum securityItem;
        private bool locked;

        /// <summary>
        /// Builds a placeholder entry with no category, no menu entry and Locked set to true. Clone
        /// starts from this state and then overwrites all three properties.
        /// </summary>
        public SecurityItemMenu()
        {
            SecurityType = SecurityTypeEnum.SEC_TYPE_NENHUM;
            SecurityItem = SecurityItemEnum.SEC_ITEM_NENHUM;
            Locked = true;
        }

        /// <summary>
        /// The third argument is stored unchanged in Locked, so passing true yields a locked entry.
        /// </summary>
        public SecurityItemMenu(SecurityTypeEnum secType, SecurityItemEnum secItem, bool enabled)
        {
            SecurityType = secType;
            SecurityItem = secItem;
            Locked = enabled;
        }

        /// <summary>
        /// The result is typed as object, so callers must cast it back to SecurityItemMenu. All
        /// three fields are value types, so later changes to the copy do not affect the source. The
        /// copy compares equal to the source under == and Equals until one of them is modified.
        /// </summary>
        public object Clone()
        {
            SecurityItemMenu auxObj = new SecurityItemMenu();

            auxObj.SecurityType = SecurityType;
            auxObj.SecurityItem = SecurityItem;
            auxObj.Locked = Locked;

            return auxObj;            
        }

        public SecurityTypeEnum SecurityType 
        {
            get{ return this.securityType;}
            set{ this.securityType = value; }        
        }

        public SecurityItemEnum SecurityItem 
        {
            get{ return this.securityItem;}
            set{ this.securityItem = value; }        
        }

        public bool Locked
        {
            get { return this.locked; }
            set{ this.locked = value; }        
        }

        /// <summary>
        /// Defined as the exact negation of ==, so both operators always agree, null cases
        /// included.
        /// </summary>
        public static bool operator !=(SecurityItemMenu objeto1,
                                      SecurityItemMenu objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Two null references are equal, because ReferenceEquals(null, null) is true in the first
        /// check. A null and a non-null reference are unequal. Otherwise the fields are checked in
        /// order (type, item, lock), and the first mismatch returns false.
        /// </summary>
        public static bool operator ==(SecurityItemMenu objeto1,
                                      SecurityItemMenu objeto2)
        {
            if (Object.ReferenceEquals(objeto1, objeto2))
                return true;

            // Se não são iguais na referência, tenha certeza de que nenhum dos dois é nulo antes de compará-los         
            if (Object.ReferenceEquals(objeto1, null) || Object.ReferenceEquals(objeto2, null))
                return false;

            if (!objeto1.SecurityType.Equals(objeto2.SecurityType))
                return false;

            if (!objeto1.SecurityItem.Equals(objeto2.SecurityItem))
                return false;

            if (!objeto1.Locked.Equals(objeto2.Locked))
                return false;

            // Se todos os testes forem verificados, é feita a comparação entre os dois objetos
            return true;
        }

        /// <summary>
        /// Because obj is typed as object, the first == resolves to reference comparison rather
        /// than the overloaded operator. A null obj survives the cast, then objeto == null is true
        /// through the overloaded operator, so the method returns false. A non-null argument of any
        /// other type makes the cast throw InvalidCastException.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            // Está se testando se os objetos estão na mesma referência
            if (this == obj)
                return true;

            // A direct cast, not "as", so an argument of an unrelated type raises an exception
            // here instead of yielding false.
            SecurityItemMenu objeto = (SecurityItemMenu)obj;

            // Se o objeto for nulo, retornar false
            if (this == null || objeto == null)
                return false;
            // These checks repeat the field comparison of the == operator, so Equals and == give
            // the same answer for two non-null SecurityItemMenu instances.
            if (!this.SecurityType.Equals(objeto.SecurityType))
                return false;
            if (!this.SecurityItem.Equals(objeto.SecurityItem))
                return false;
            if (!this.Locked.Equals(objeto.Locked))
                return false;
            
            // Se todos os testes forem verificados, é feita a comparação entre os dois objetos
            return true;
        }

        /// <summary>
        /// The hash is built from the same three fields that equality compares, so equal entries
        /// always produce equal hash codes, as hashed collections require.
        /// </summary>
        public override int GetHashCode()
        {
            // The type is multiplied by 397 and XOR-ed with the item, then the result is doubled
            // so the lock flag occupies the lowest bit. For SEC_TYPE_ITEM (1),
            // SEC_ITEM_INTERF_DASHCFG (11) and locked: 397 ^ 11 = 390, 390 * 2 = 780, +1 = 781.
            // The unlocked entry gives 780. unchecked lets any overflow wrap instead of throwing.
            return unchecked((((int)this.securityType * 397) ^ (int)this.securityItem) * 2 + (this.locked ? 1 : 0));
        }
    }
}
