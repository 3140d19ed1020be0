/*
 * Holds a run of EcuTable slots on the partial FunctionTables class, one public auto-implemented
 * property per table, grouped by name prefix: a boost series and two nitro series keyed by gear
 * number, electric-drive torque and regen tables, and MAF, ETC, Egate, WMI, TCU and AutoGearBox
 * entries. No member reads another or holds logic, so no call order is needed among them. Each
 * slot is null until some code assigns it, and each setter swaps the reference with no check or
 * notification, so readers must handle an unassigned slot.
 */
using FTManager_Bll.FTAdjust.Tables.Generic;

namespace FTManager_Bll.FTAdjust.Functions
{
    public partial class FunctionTables
    {
        /// <summary>
        /// The boost series here covers gears 8 to 10. As with every property below, the getter
        /// returns whatever reference was last stored, so two slots share one EcuTable instance if
        /// the same object is assigned to both.
        /// </summary>
        public EcuTable Boost_Gear8_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Boost_Gear9_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Boost_Gear10_RPM_Table
        {
            get;
            set;
        }

        /// <summary>
        /// The Nitro1 RPM slots run from gear 1 to gear 10, ten properties of identical shape. No
        /// indexer or collection ties them together, so code that walks them by gear must name each
        /// property.
        /// </summary>
        public EcuTable Nitro1_Gear1_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear2_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear3_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear4_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear5_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear6_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear7_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear8_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear9_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear10_RPM_Table
        {
            get;
            set;
        }

        /// <summary>
        /// The Nitro2 RPM set mirrors Nitro1 gear for gear. A gear added to one series needs a
        /// matching property in the other to keep the two symmetric.
        /// </summary>
        public EcuTable Nitro2_Gear1_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear2_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear3_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear4_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear5_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear6_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear7_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear8_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear9_RPM_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear10_RPM_Table
        {
            get;
            set;
        }

        /// <summary>
        /// The TIME series repeats the same ten-gear layout for Nitro1. Any link to the RPM table
        /// of the same series and gear, such as Nitro1_Gear3_TIME_Table beside
        /// Nitro1_Gear3_RPM_Table, exists only in the names and is not enforced by this class.
        /// </summary>
        public EcuTable Nitro1_Gear1_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear2_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear3_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear4_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear5_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear6_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear7_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear8_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear9_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro1_Gear10_TIME_Table
        {
            get;
            set;
        }

        /// <summary>
        /// The Nitro2 TIME slots complete the fourth ten-gear block, giving forty nitro properties
        /// in all across RPM and TIME.
        /// </summary>
        public EcuTable Nitro2_Gear1_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear2_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear3_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear4_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear5_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear6_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear7_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear8_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear9_TIME_Table
        {
            get;
            set;
        }

        public EcuTable Nitro2_Gear10_TIME_Table
        {
            get;
            set;
        }

        /// <summary>
        /// EV torque has one table per suffix: pedal position, RPM, speed, open battery and cell
        /// voltage, SOC, and inverter, motor and battery temperature. They are independent slots,
        /// and no ordering or combination among them is defined here.
        /// </summary>
        public EcuTable EV_Torque_PedalPos_Table
        {
            get;
            set;
        }

        public EcuTable EV_Torque_RPM_Table
        {
            get;
            set;
        }

        public EcuTable EV_Torque_Speed_Table
        {
            get;
            set;
        }

        public EcuTable EV_Torque_OpenBatteryVoltage_Table
        {
            get;
            set;
        }

        public EcuTable EV_Torque_OpenCellVoltage_Table
        {
            get;
            set;
        }

        public EcuTable EV_Torque_BatterySOC_Table
        {
            get;
            set;
        }

        public EcuTable EV_Torque_TempInv_Table
        {
            get;
            set;
        }

        public EcuTable EV_Torque_TempMotor_Table
        {
            get;
            set;
        }

        public EcuTable EV_Torque_TempBattery_Table
        {
            get;
            set;
        }

        /// <summary>
        /// The EV regen group covers the same suffixes plus brake pressure but declares them in a
        /// different order from the torque group. Matching torque and regen tables by declaration
        /// position instead of by name would pair the wrong ones.
        /// </summary>
        public EcuTable EV_Regen_BrakePres_Table
        {
            get;
            set;
        }

        public EcuTable EV_Regen_PedalPos_Table
        {
            get;
            set;
        }

        public EcuTable EV_Regen_OpenBatteryVoltage_Table
        {
            get;
            set;
        }

        public EcuTable EV_Regen_OpenCellVoltage_Table
        {
            get;
            set;
        }

        public EcuTable EV_Regen_Speed_Table
        {
            get;
            set;
        }

        public EcuTable EV_Regen_TempBattery_Table
        {
            get;
            set;
        }

        public EcuTable EV_Regen_BatterySOC_Table
        {
            get;
            set;
        }

        public EcuTable EV_Regen_RPM_Table
        {
            get;
            set;
        }

        public EcuTable EV_Regen_TempMotor_Table
        {
            get;
            set;
        }

        public EcuTable EV_Regen_TempInv_Table
        {
            get;
            set;
        }

        /// <summary>
        /// A single torque PWM output table, kept apart by name from the torque and regen groups
        /// above it.
        /// </summary>
        public EcuTable EV_TorquePWMOut_Table
        {
            get;
            set;
        }

        /// <summary>
        /// The MAF limit tables come in RPM, TPS and MAP variants and are followed by the ETC
        /// slew-rate pair, which is split into separate open and close tables.
        /// </summary>
        public EcuTable MAF_Lim_RPM_Table
        {
            get;
            set;
        }

        public EcuTable MAF_Lim_TPS_Table
        {
            get;
            set;
        }

        public EcuTable MAF_Lim_MAP_Table
        {
            get;
            set;
        }

        public EcuTable ETC_SlewRate_Open_Table
        {
            get;
            set;
        }

        public EcuTable ETC_SlewRate_Close_Table
        {
            get;
            set;
        }

        /// <summary>
        /// Egate correction has one TPS-keyed slot, stored independently of the TPS tables in the
        /// MAF, WMI and TCU groups.
        /// </summary>
        public EcuTable Egate_Correction_TPS_Table
        {
            get;
            set;
        }

        /// <summary>
        /// WMI is the largest block outside the nitro series, with thirteen slots: enrichment by
        /// map, TPS and PWM, retard by PWM and RPM, then map, time, air-temperature and EGT tables,
        /// then four CompPwm tables.
        /// </summary>
        public EcuTable WMI_Enrichement_Map_Table
        {
            get;
            set;
        }

        public EcuTable WMI_Enrichement_TPS_Table
        {
            get;
            set;
        }

        public EcuTable WMI_Enrichement_PWM_Table
        {
            get;
            set;
        }

        public EcuTable WMI_Retard_PWM_Table
        {
            get;
            set;
        }

        public EcuTable WMI_Retard_RPM_Table
        {
            get;
            set;
        }

        public EcuTable WMI_Map_Table
        {
            get;
            set;
        }

        public EcuTable WMI_Time_Table
        {
            get;
            set;
        }

        public EcuTable WMI_AirTemp_Table
        {
            get;
            set;
        }

        public EcuTable WMI_EgtTemp_Table
        {
            get;
            set;
        }

        /// <summary>
        /// The CompPwm tables are named for engine temperature, air temperature, EGT and lambda
        /// target. They are stored apart from WMI_AirTemp_Table and WMI_EgtTemp_Table even though
        /// the names overlap, so assigning one leaves the other untouched.
        /// </summary>
        public EcuTable WMI_CompPwm_EngineTemp_Table
        {
            get;
            set;
        }

        public EcuTable WMI_CompPwm_AirTemp_Table
        {
            get;
            set;
        }

        public EcuTable WMI_CompPwm_EgtTemp_Table
        {
            get;
            set;
        }

        public EcuTable WMI_CompPwm_LambdaTarget_Table
        {
            get;
            set;
        }

        /// <summary>
        /// TCU torque has two slots, keyed by TPS and by MAP.
        /// </summary>
        public EcuTable TCU_Torque_TPS_Table
        {
            get;
            set;
        }

        public EcuTable TCU_Torque_MAP_Table
        {
            get;
            set;
        }

        /// <summary>
        /// The AutoGearBox clutch and handbrake PWM tables close this part of the class. Like the
        /// rest, they hold only references, so replacing one after a reader has fetched it leaves
        /// that reader holding the older table.
        /// </summary>
        public EcuTable AutoGearBox_Virtual_Clutch_PWM_Table
        {
            get;
            set;
        }

        public EcuTable AutoGearBox_Virtual_Handbrake_PWM_Table
        {
            get;
            set;
        }
    }
}
