/*
 * Holds the settings of one output: the OutputFunctionEnum value it is assigned to, one of four
 * OutputModeEnum modes, and an integer PWMTimeBase. New instances and GenerateDefaultValues give
 * the same neutral state: Nenhum, GPIO_Normal and 0. Clone makes a new instance from these three
 * values and CopyFrom overwrites an existing one with them. The == and != operators, Equals and
 * GetHashCode all use exactly these three properties, so two separate instances with equal
 * settings compare equal and hash alike. Two static arrays list the Inj_A/Inj_B and Ign members in
 * a fixed order.
 */
using FTManager_Bll;
using System;

namespace FTManager_Bll.FTAdjust.IOSensors.OUT
{
    /// <summary>
    /// Serializable is needed to serialize this type with the formatters that require the
    /// attribute; the nested enums go into that form as their underlying integer values.
    /// </summary>
    [Serializable]
    public class OutSensor
    {

        public OutputFunctionEnum OutputFunction { get; set; }
        public OutputModeEnum OutputMode { get; set; }
        /// <summary>
        /// No range check is applied here; any int is kept as given, and the value feeds directly
        /// into equality and the hash.
        /// </summary>
        public int PWMTimeBase { get; set; }

        /// <summary>
        /// Sets the same three values as GenerateDefaultValues, so a fresh instance and a reset one
        /// compare equal under ==.
        /// </summary>
        public OutSensor()
        {
            OutputFunction = OutputFunctionEnum.Nenhum;
            OutputMode = OutputModeEnum.GPIO_Normal;
            PWMTimeBase = 0;
        }

        /// <summary>
        /// Every member has an explicit number, so adding, removing or reordering names does not
        /// shift the others. Changing a number, though, changes the hash and any stored value that
        /// maps to it.
        /// </summary>
        public enum OutputFunctionEnum
        {
            /// <summary>
            /// Zero is also default(OutputFunctionEnum), so an unset field of this type reads as
            /// Nenhum.
            /// </summary>
            Nenhum = 0,
            /// <summary>
            /// Members come in blocks whose first value is one above a multiple of 256, for example
            /// 257, 513, 769, 1025, 1281, 1537 and 1793. Within a block the numbers rise by one per
            /// member.
            /// </summary>
            Inj_A_Cil_1 = 257,
            Inj_A_Cil_2 = 258,
            Inj_A_Cil_3 = 259,
            Inj_A_Cil_4 = 260,
            Inj_A_Cil_5 = 261,
            Inj_A_Cil_6 = 262,
            Inj_A_Cil_7 = 263,
            Inj_A_Cil_8 = 264,
            Inj_A_Cil_9 = 265,
            Inj_A_Cil_10 = 266,
            Inj_A_Cil_11 = 267,
            Inj_A_Cil_12 = 268,
            Inj_B_Cil_1 = 513,
            Inj_B_Cil_2 = 514,
            Inj_B_Cil_3 = 515,
            Inj_B_Cil_4 = 516,
            Inj_B_Cil_5 = 517,
            Inj_B_Cil_6 = 518,
            Inj_B_Cil_7 = 519,
            Inj_B_Cil_8 = 520,
            Inj_B_Cil_9 = 521,
            Inj_B_Cil_10 = 522,
            Inj_B_Cil_11 = 523,
            Inj_B_Cil_12 = 524,
            Ign_Cil_1 = 769,
            Ign_Cil_2 = 770,
            Ign_Cil_3 = 771,
            Ign_Cil_4 = 772,
            Ign_Cil_5 = 773,
            Ign_Cil_6 = 774,
            Ign_Cil_7 = 775,
            Ign_Cil_8 = 776,
            Ign_Cil_9 = 777,
            Ign_Cil_10 = 778,
            Ign_Cil_11 = 779,
            Ign_Cil_12 = 780,
            ETPS1_MA = 1025,
            ETPS1_MB = 1026,
            ETPS2_MA = 1027,
            ETPS2_MB = 1028,
            MPasso_1 = 1029,
            MPasso_2 = 1030,
            MPasso_3 = 1031,
            MPasso_4 = 1032,
            Lenta_PWM = 1033,
            TACO = 1281,
            Bomba = 1282,
            Com_Var = 1283,
            Boost = 1284,
            Eletro_1 = 1285,
            Eletro_2 = 1286,
            Dry_Nitro_1 = 1287,
            Dry_Nitro_2 = 1288,
            Wet_Nitro_1 = 1289,
            Wet_Nitro_2 = 1290,
            Wastegate_Boost_Increase = 1291,
            Wastegate_Boost_Decrease = 1292,
            Wastegate_Boost_3Way = 1293,
            TransbreakPulse = 1294,
            DiffCtrl_Eng_1 = 1295,
            DiffCtrl_Eng_2 = 1296,
            GenOut_1 = 1297,
            GenOut_2 = 1298,
            GenOut_3 = 1299,
            GenOut_4 = 1300,
            GenOut_5 = 1301,
            GenOut_6 = 1302,
            GenOut_7 = 1303,
            GenOut_8 = 1304,
            TransbreakPulse_Sec = 1305,
            VVTI_Intake_1 = 1306,
            VVTI_Exaust_1 = 1307,
            VVTI_Intake_2 = 1308,
            VVTI_Exaust_2 = 1309,
            AUTOGBOX_SOLEN_1 = 1310,
            AUTOGBOX_SOLEN_2 = 1311,
            AUTOGBOX_SOLEN_3 = 1312,
            AUTOGBOX_SOLEN_4 = 1313,
            AUTOGBOX_SOLEN_5 = 1314,
            AUTOGBOX_SOLEN_6 = 1315,
            AUTOGBOX_SOLEN_7 = 1316,
            AUTOGBOX_SOLEN_8 = 1317,
            AUTOGBOX_PRESSURE = 1318,
            AUTOGBOX_ACCUMULATOR = 1319,
            LOCKUP = 1320,
            BOOST2_CONTROL_INCREASE = 1321,
            BOOST2_CONTROL_DECREASE = 1322,
            BOOST2_CONTROL_3WAY = 1323,
            EGATE1_MA = 1324,
            EGATE1_MB = 1325,
            EGATE2_MA = 1326,
            EGATE2_MB = 1327,
            EV_TORQUE_PER_PWM = 1328,
            MAF_OUT = 1329,
            ELEC_BLOWOFF_OUT = 1330,
            MAIN_RELAY_OUT = 1331,
            WMI_PUMP_OUT = 1332,
            WMI_SOLENOID_OUT = 1333,
            BLIP_OUT = 1334,
            AC_out = 1537,
            Shift = 1538,
            Saida_MAP = 1539,
            Sol_Lenta = 1540,
            Part_Frio = 1541,
            GearChange = 1542,
            ProNitro_1 = 1543,
            ProNitro_2 = 1544,
            ProNitro_3 = 1545,
            ProNitro_4 = 1546,
            ProNitro_5 = 1547,
            ProNitro_6 = 1548,
            TimeBased_Out = 1549,
            WheelieStg_1 = 1550,
            WheelieStg_2 = 1551,
            GEARCHANGE_RESET = 1552,
            GEARCHANGE_2 = 1553,
            GEARCHANGE_3 = 1554,
            GEARCHANGE_4 = 1555,
            GEARCHANGE_5 = 1556,
            GEARCHANGE_6 = 1557,
            LINELOCK = 1558,
            BURNOUT = 1559,
            STARTER = 1560,
            AUXPUMP = 1561,
            RPMOUT = 1562,
            TracCtrl_Out = 1563,
            MECHFUEL_1 = 1564,
            MECHFUEL_2 = 1565,
            MECHFUEL_3 = 1566,
            MECHFUEL_4 = 1567,
            MECHFUEL_5 = 1568,
            MECHFUEL_6 = 1569,
            MECHFUEL_7 = 1570,
            MECHFUEL_8 = 1571,
            GEARCHANGE_1 = 1572,
            GEARCHANGE_R = 1573,
            GEARCHANGE_7 = 1574,
            GEARCHANGE_8 = 1575,
            GEARCHANGE_9 = 1576,
            GEARCHANGE_10 = 1577,
            Saida_MAP_2 = 1578,
            BRACKET = 1579,
            ALS_OUT = 1580,
            GEARCHGMNGR_UP = 1581,
            GEARCHGMNGR_DN = 1582,
            AIR_COMPRESSOR = 1583,
            ALERT_OUT = 1584,
            THROTTLESTOP_OUT = 1585,
            EV_INVERTER_POWERUP = 1586,
            EV_ENABLE_ALL = 1587,
            EV_ENABLE_DCDC = 1588,
            SERVOBRAKE = 1589,
            TAILLIGHT = 1590,
            BREAKLIGHT = 1591,
            WATERPUMP = 1592,
            EV_ENABLECHARGE = 1593,
            EV_POWERCONTACTOR_POS = 1594,
            EV_POWERCONTACTOR_NEG = 1595,
            EV_MOTOR_BRAKE = 1596,
            EV_MOTOR_FORWARD = 1597,
            EV_MOTOR_REVERSE = 1598,
            EV_PARK_BRAKE = 1599,
            EV_CHARGE_LOCK = 1600,
            Ign_Leading_1 = 1793,
            Ign_Trailing_1 = 1794,
            Ign_Leading_2 = 1795,
            Ign_Trailing_2 = 1796,
            Ign_Leading_3 = 1797,
            Ign_Trailing_3 = 1798,
            Ign_Leading_4 = 1799,
            Ign_Trailing_4 = 1800,
            /// <summary>
            /// Each _Aux member is its non-Aux counterpart plus 1792. For example, Inj_A_Cil_1 is
            /// 257 and Inj_A_Cil_1_Aux is 2049, while Inj_B_Cil_1 is 513 and Inj_B_Cil_1_Aux is
            /// 2305.
            /// </summary>
            Inj_A_Cil_1_Aux = 2049,
            Inj_A_Cil_2_Aux = 2050,
            Inj_A_Cil_3_Aux = 2051,
            Inj_A_Cil_4_Aux = 2052,
            Inj_A_Cil_5_Aux = 2053,
            Inj_A_Cil_6_Aux = 2054,
            Inj_A_Cil_7_Aux = 2055,
            Inj_A_Cil_8_Aux = 2056,
            Inj_A_Cil_9_Aux = 2057,
            Inj_A_Cil_10_Aux = 2058,
            Inj_A_Cil_11_Aux = 2059,
            Inj_A_Cil_12_Aux = 2060,
            Inj_B_Cil_1_Aux = 2305,
            Inj_B_Cil_2_Aux = 2306,
            Inj_B_Cil_3_Aux = 2307,
            Inj_B_Cil_4_Aux = 2308,
            Inj_B_Cil_5_Aux = 2309,
            Inj_B_Cil_6_Aux = 2310,
            Inj_B_Cil_7_Aux = 2311,
            Inj_B_Cil_8_Aux = 2312,
            Inj_B_Cil_9_Aux = 2313,
            Inj_B_Cil_10_Aux = 2314,
            Inj_B_Cil_11_Aux = 2315,
            Inj_B_Cil_12_Aux = 2316,
        }

        /// <summary>
        /// No explicit numbers are given, so the values are 0 to 3 in declaration order, and
        /// GPIO_Normal (0) is the default. Inserting a member in the middle renumbers those after
        /// it.
        /// </summary>
        public enum OutputModeEnum
        {
            GPIO_Normal,
            GPIO_Invertido,
            PWM_Normal,
            PWM_Invertido
        }

        /// <summary>
        /// Holds 24 entries in order: Inj_A_Cil_1 to 12, then Inj_B_Cil_1 to 12. The _Aux members
        /// are not included. The array reference is readonly, but its elements can still be
        /// reassigned.
        /// </summary>
        public static readonly OutputFunctionEnum[] INJ_OUTFUNC_LST =
            new OutputFunctionEnum[] {OutputFunctionEnum.Inj_A_Cil_1,    OutputFunctionEnum.Inj_A_Cil_2,   OutputFunctionEnum.Inj_A_Cil_3,
                                      OutputFunctionEnum.Inj_A_Cil_4,    OutputFunctionEnum.Inj_A_Cil_5,   OutputFunctionEnum.Inj_A_Cil_6,
                                      OutputFunctionEnum.Inj_A_Cil_7,    OutputFunctionEnum.Inj_A_Cil_8,   OutputFunctionEnum.Inj_A_Cil_9,
                                      OutputFunctionEnum.Inj_A_Cil_10,   OutputFunctionEnum.Inj_A_Cil_11,  OutputFunctionEnum.Inj_A_Cil_12,
                                      OutputFunctionEnum.Inj_B_Cil_1,    OutputFunctionEnum.Inj_B_Cil_2,   OutputFunctionEnum.Inj_B_Cil_3,
                                      OutputFunctionEnum.Inj_B_Cil_4,    OutputFunctionEnum.Inj_B_Cil_5,   OutputFunctionEnum.Inj_B_Cil_6,
                                      OutputFunctionEnum.Inj_B_Cil_7,    OutputFunctionEnum.Inj_B_Cil_8,   OutputFunctionEnum.Inj_B_Cil_9,
                                      OutputFunctionEnum.Inj_B_Cil_10,   OutputFunctionEnum.Inj_B_Cil_11,  OutputFunctionEnum.Inj_B_Cil_12};

        /// <summary>
        /// Holds 20 entries in order: Ign_Cil_1 to 12, then the four Ign_Trailing members, then the
        /// four Ign_Leading members. Trailing comes before Leading here, unlike their order in the
        /// enum.
        /// </summary>
        public static readonly OutputFunctionEnum[] IGN_OUTFUNC_LST =
            new OutputFunctionEnum[] {OutputFunctionEnum.Ign_Cil_1,      OutputFunctionEnum.Ign_Cil_2,     OutputFunctionEnum.Ign_Cil_3,
                                      OutputFunctionEnum.Ign_Cil_4,      OutputFunctionEnum.Ign_Cil_5,     OutputFunctionEnum.Ign_Cil_6,
                                      OutputFunctionEnum.Ign_Cil_7,      OutputFunctionEnum.Ign_Cil_8,     OutputFunctionEnum.Ign_Cil_9,
                                      OutputFunctionEnum.Ign_Cil_10,     OutputFunctionEnum.Ign_Cil_11,    OutputFunctionEnum.Ign_Cil_12,
                                      OutputFunctionEnum.Ign_Trailing_1, OutputFunctionEnum.Ign_Trailing_2, OutputFunctionEnum.Ign_Trailing_3,
                                      OutputFunctionEnum.Ign_Trailing_4, OutputFunctionEnum.Ign_Leading_1,  OutputFunctionEnum.Ign_Leading_2,
                                      OutputFunctionEnum.Ign_Leading_3,  OutputFunctionEnum.Ign_Leading_4 }; 

        /// <summary>
        /// Método que copia um sensor
        /// </summary>
        public object Clone()
        {
            // All three properties are value types, so the clone shares no state with the source,
            // and later changes to either one do not affect the other.
            OutSensor outSensor = new OutSensor();
            outSensor.OutputFunction = OutputFunction;
            outSensor.OutputMode = OutputMode;
            outSensor.PWMTimeBase = PWMTimeBase;

            return outSensor;
        }

        /// <summary>
        /// Método de comparação entre dois objetos
        /// </summary>
        /// <param name="objeto1">Objeto 1</param>
        /// <param name="objeto2">Objeto 2</param>
        public static bool operator !=(OutSensor objeto1, OutSensor objeto2)
        {
            // Defined through == so both operators always agree, including for null operands.
            return !(objeto1 == objeto2);
        }
        /// <summary>
        /// Método de comparação entre dois objetos
        /// </summary>
        /// <param name="objeto1">Objeto 1</param>
        /// <param name="objeto2">Objeto 2</param>
        public static bool operator ==(OutSensor objeto1, OutSensor objeto2)
        {
            // This covers both operands being null, which returns true, and the same instance,
            // where field comparison is skipped.
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // The casts to object make these null tests use reference comparison. Writing objeto1
            // == null directly would call this operator again and recurse without end.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }

            // The order of these checks only affects how soon a mismatch returns. All three
            // properties must match for a true result.
            if (!objeto1.OutputFunction.Equals(objeto2.OutputFunction)) return false;
            if (!objeto1.OutputMode.Equals(objeto2.OutputMode)) return false;
            if (!objeto1.PWMTimeBase.Equals(objeto2.PWMTimeBase)) return false;

            return true;
        }

        /// <summary>
        /// Método de comparação entre dois objetos
        /// </summary>
        /// <param name="obj">Objeto</param>
        public override bool Equals(object obj)
        {

            // Returns true for the same instance before any cast or field access is done.
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // A null obj casts to a null reference, so the following check returns false for it.
            OutSensor objeto2 = (OutSensor)obj;
            if ((object)this == null || (object)objeto2 == null)
            {
                return false;
            }

            // Compares the same three properties as operator ==, so Equals and == give the same
            // answer for two non-null OutSensor instances.
            if (!OutputFunction.Equals(objeto2.OutputFunction)) return false;
            if (!OutputMode.Equals(objeto2.OutputMode)) return false;
            if (!PWMTimeBase.Equals(objeto2.PWMTimeBase)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Combines the three properties that equality uses, so equal instances always get
                // the same hash. For example, with Inj_A_Cil_1 (257), PWM_Normal (2) and
                // PWMTimeBase 100: 257*31+2 = 7969, then 7969*31+100 = 247139.
                int hash = (int)OutputFunction;
                hash = hash * 31 + (int)OutputMode;
                // The unchecked block lets large values wrap around instead of throwing
                // OverflowException when the project is built with overflow checking.
                hash = hash * 31 + PWMTimeBase;
                return hash;
            }
        }

        public void CopyFrom(OutSensor sensor)
        {
            // A null sensor throws NullReferenceException on this first read, before any property
            // of this instance has changed. After the call, this instance compares equal to sensor
            // under == and Equals.
            this.OutputFunction = sensor.OutputFunction;
            this.OutputMode = sensor.OutputMode;
            this.PWMTimeBase = sensor.PWMTimeBase;
        }

        /// <summary>
        /// Gera alguns valores padrões
        /// </summary>
        public void GenerateDefaultValues()
        {
            // Resets to the same values as the constructor, so the instance then compares equal to
            // a newly created OutSensor.
            this.OutputFunction = OutputFunctionEnum.Nenhum;
            this.OutputMode = OutputModeEnum.GPIO_Normal;
            this.PWMTimeBase = 0;
        }

        public void ConfigureOutput(Adjust ajuste)
        {
        }

    }
}
