/*
 * Serializes the calibration in Ajuste.Config into Util.ByteArray blocks covering
 * automatic-gearbox tables, blip throttle, water-methanol, boost and electric-vehicle settings.
 * Config_V3_GetBuffer and Config_EV_GetBuffer append scalar fields in a fixed sequence and splice
 * in buffers returned by smaller table and flag builders, so the byte layout is set entirely by
 * call order. Physical values become integer counts by dividing by a resolution (0.1, 0.01 or
 * 0.001) and passing the quotient to Convert.ToInt16 or Convert.ToUInt16. Boolean options are
 * packed into BitArray words at positions given by the private enums, then turned into bytes by
 * Util.BitMisc.FromReverseBitArray. Every builder starts a fresh buffer and keeps no state of its
 * own.
 */
using System;
using FTManager_Bll.FTAdjust;
using System.Collections;
using FTManager_Bll.FTAdjust.Functions;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {


        // Mapas
        private Util.ByteArray AutoGearBox_PWM_GetBuffer()
        {
            // Builds the solenoid PWM block: one group of values per key of
            // AutoGearBox_Pwm_Table.Table, written in the order the keys enumerate. An empty table
            // yields an empty buffer.
            Util.ByteArray buffer = new Util.ByteArray();
            AutoGearBox_Pwm_TableItem aTbl = null;

            // Each entry contributes exactly 20 UInt16 values: ten hold/active pairs for solenoids
            // A to H, LP and ACC, with the hold value first in every pair. Reordering these lines
            // changes the layout the receiver reads.
            foreach (int Solenoid in Ajuste.Config.AutoGearBox_Pwm_Table.Table.Keys)
            {
                aTbl = Ajuste.Config.AutoGearBox_Pwm_Table.Table[Solenoid];
                // Dividing by 0.1 stores tenths, so 35.0 becomes 350. Convert.ToUInt16 rounds to
                // nearest rather than truncating, which keeps a quotient like 349.99999 at 350. A
                // negative value or one above 6553.5 throws OverflowException and aborts the whole
                // buffer.
                buffer.Add(Convert.ToUInt16(aTbl.PWM_HOLD_SolA / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.PWM_SolA / 0.1));

                buffer.Add(Convert.ToUInt16(aTbl.PWM_HOLD_SolB / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.PWM_SolB / 0.1));

                buffer.Add(Convert.ToUInt16(aTbl.PWM_HOLD_SolC / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.PWM_SolC / 0.1));

                buffer.Add(Convert.ToUInt16(aTbl.PWM_HOLD_SolD / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.PWM_SolD / 0.1));

                buffer.Add(Convert.ToUInt16(aTbl.PWM_HOLD_SolE / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.PWM_SolE / 0.1));

                buffer.Add(Convert.ToUInt16(aTbl.PWM_HOLD_SolF / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.PWM_SolF / 0.1));

                buffer.Add(Convert.ToUInt16(aTbl.PWM_HOLD_SolG / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.PWM_SolG / 0.1));

                buffer.Add(Convert.ToUInt16(aTbl.PWM_HOLD_SolH / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.PWM_SolH / 0.1));

                buffer.Add(Convert.ToUInt16(aTbl.PWM_HOLD_SolLP / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.PWM_SolLP / 0.1));

                buffer.Add(Convert.ToUInt16(aTbl.PWM_HOLD_SolACC / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.PWM_SolACC / 0.1));
            }

            return buffer;
        }

        // Conversores de Bloco
        private Util.ByteArray Config_V3_GetBuffer()
        {
            // Assembles the V3 configuration block by appending scalars and nested buffers in a
            // fixed order; inserting, removing or moving any line shifts every later field.
            // Convert.ToInt16 throws OverflowException for out-of-range input, so a single bad
            // setting fails the entire block.
            Util.ByteArray buffer = new Util.ByteArray();

            // Fields without a divisor are written as plain counts. For a floating-point setting,
            // Convert.ToInt16 rounds to the nearest integer, with ties going to even.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TCU_Torque_Max));
            // The aux-output flag bits are inserted inline here, between the torque limit and the
            // roll-start RPM range.
            buffer.Add(AuxOutFlags8_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreStep_RollStart_RPMRange));
            // Resolution 0.001 turns 0.35 into 350. Because the target is Int16, the largest value
            // that fits is 32.767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer_DownShift / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Transbrake_GearSelect));
            // The timer table is spliced in whole, so its length depends on how many rows
            // AutoGearBox_Timers_Table holds. Every field after it moves if that row count
            // changes.
            buffer.Add(AutoGearBox_Timers_GetBuffer());
            // Signed Int16 is used here, so negative tenths such as -2.5 become -25 without
            // throwing.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_DeltaTPS_Neg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_DeltaTPS_Pos / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_MAP_ToAct / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_Tmr / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DialBoard_Blue));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DialBoard_Red));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DialBoard_Green));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Blue));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Red));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Green));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GCM_Stgage_Force_Forward / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GCM_Stgage_Force_backward / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GCM_Stgage_Gain));
            // Resolution 0.01 stores hundredths, so 1.5 becomes 150.
            buffer.Add(Convert.ToInt16(Ajuste.Config.MainRelay_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Tps_Out_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Tps_Out_100 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Tps_Min_Out / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Pump_Freq_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_2Step_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_2Step_Enrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_2Step_Retard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_RPM_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Return_Ramp_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Return_Ramp_Pwm));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Inj_OFF_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Inj_OFF_Ramp / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Inj_Stage_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Ign_OFF_Ramp / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Ign_Stage_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Ign_OFF_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_EngineTemp_Min_Prot / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_AirTemp_Min_Prot / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WMI_EgtTemp_Min_Prot / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GCM_TPS_Min_AtmUpshift / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GCM_TPS_Min_PowerRed_UpShift / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GCM_RPM_Min_PowerRed_UpShift));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GCM_RPM_Min_PowerRed_DnShift));
            // Each blip table is followed by its own header array. This method writes no element
            // count before the tables or headers, so the reader must already know their lengths.
            buffer.Add(Blip_EtcClose_Table_GetBuffer());
            // Close-table header values are stored in tenths, so 12.5 becomes 125.
            for (int i = 0; i < Ajuste.Config.Blip_EtcCloseHeader.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Blip_EtcCloseHeader[i] / 0.1));
            buffer.Add(Blip_EtcOpen_Table_GetBuffer());
            // Open-table header values, unlike the close header, are written without scaling.
            for (int i = 0; i < Ajuste.Config.Blip_EtcOpenHeader.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Blip_EtcOpenHeader[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelDiffPressureReference / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TCU_GCM_Cut_Trg / 0.1)); // TCU protection 
            // The three EGate values share resolution 0.1, so Int16 caps each at 3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate_Overload_PWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate_Overload_Time / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate_Max_PWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Blip_Act_Delay / 0.01));
            // The hold-correction table is spliced in here, after the blip delay and before the
            // boost blade and divider settings.
            buffer.Add(AutoGearBox_Hold_Corr_Table_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost3BladeQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost3RPMDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost4BladeQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost4RPMDivider));

            return buffer;
        }

        /// <summary>
        /// Builds the shift-timer table, one row per key of AutoGearBox_Timers_Table.Tbl and four
        /// UInt16 values per row, in key enumeration order.
        /// </summary>
        private Util.ByteArray AutoGearBox_Timers_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            AutoGearBox_Timer_TableItem aTbl = null;

            foreach (int Header in Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Keys)
            {
                aTbl = Ajuste.Config.AutoGearBox_Timers_Table.Tbl[Header];
                // The row keyed 0 is treated as the TPS header and stored in tenths, so 25.0
                // becomes 250.
                if (Header == 0)
                {
                    buffer.Add(Convert.ToUInt16(aTbl.TPS_1 / 0.1));
                    buffer.Add(Convert.ToUInt16(aTbl.TPS_2 / 0.1));
                    buffer.Add(Convert.ToUInt16(aTbl.TPS_3 / 0.1));
                    buffer.Add(Convert.ToUInt16(aTbl.TPS_4 / 0.1));
                }
                else
                {
                    // Every other row is stored at resolution 0.001, so 0.25 becomes 250. UInt16
                    // rejects negatives and anything above 65.535 with OverflowException.
                    buffer.Add(Convert.ToUInt16(aTbl.TPS_1 / 0.001));
                    buffer.Add(Convert.ToUInt16(aTbl.TPS_2 / 0.001));
                    buffer.Add(Convert.ToUInt16(aTbl.TPS_3 / 0.001));
                    buffer.Add(Convert.ToUInt16(aTbl.TPS_4 / 0.001));
                }
            }

            return buffer;
        }

        /// <summary>
        /// Builds the hold-correction table, five values per row (TPS_1 to TPS_4 and DownShift),
        /// one row per key of AutoGearBox_Hold_Corr_Table.Tbl.
        /// </summary>
        private Util.ByteArray AutoGearBox_Hold_Corr_Table_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            AutoGearBox_Hold_Corr_TableItem aTbl = null;

            foreach (int Header in Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl.Keys)
            {
                aTbl = Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl[Header];
                // The row keyed 0 is the header: unsigned and stored in tenths.
                if (Header == 0)
                {
                    buffer.Add(Convert.ToUInt16(aTbl.TPS_1 / 0.1));
                    buffer.Add(Convert.ToUInt16(aTbl.TPS_2 / 0.1));
                    buffer.Add(Convert.ToUInt16(aTbl.TPS_3 / 0.1));
                    buffer.Add(Convert.ToUInt16(aTbl.TPS_4 / 0.1));
                    buffer.Add(Convert.ToUInt16(aTbl.DownShift / 0.1));
                }
                else
                {
                    // Data rows are signed Int16 with no scaling, so negative corrections are
                    // allowed; a fractional value such as 3.6 is rounded to 4.
                    buffer.Add(Convert.ToInt16(aTbl.TPS_1));
                    buffer.Add(Convert.ToInt16(aTbl.TPS_2));
                    buffer.Add(Convert.ToInt16(aTbl.TPS_3));
                    buffer.Add(Convert.ToInt16(aTbl.TPS_4));
                    buffer.Add(Convert.ToInt16(aTbl.DownShift));
                }
            }

            return buffer;
        }

        /// <summary>
        /// Builds the throttle-close blip table: per row, four time/TPS pairs, with time stored at
        /// 0.001 resolution and TPS in tenths. For example, 0.05 and 30.0 become 50 and 300.
        /// </summary>
        private Util.ByteArray Blip_EtcClose_Table_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            Blip_EtcClose_TableItem aTbl = null;

            foreach (int Header in Ajuste.Config.Blip_EtcClose_Table.Tbl.Keys)
            {
                aTbl = Ajuste.Config.Blip_EtcClose_Table.Tbl[Header];
                // The interleaved order (TIME_1, TPS_1, TIME_2, ...) is the layout the receiver
                // expects; grouping all times first would break it.
                buffer.Add(Convert.ToUInt16(aTbl.TIME_1 / 0.001));
                buffer.Add(Convert.ToUInt16(aTbl.TPS_1 / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.TIME_2 / 0.001));
                buffer.Add(Convert.ToUInt16(aTbl.TPS_2 / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.TIME_3 / 0.001));
                buffer.Add(Convert.ToUInt16(aTbl.TPS_3 / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.TIME_4 / 0.001));
                buffer.Add(Convert.ToUInt16(aTbl.TPS_4 / 0.1));
            }

            return buffer;
        }

        /// <summary>
        /// Same row layout and scaling as the close table, read from Blip_EtcOpen_Table.
        /// </summary>
        private Util.ByteArray Blip_EtcOpen_Table_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            Blip_EtcOpen_TableItem aTbl = null;

            foreach (int Header in Ajuste.Config.Blip_EtcOpen_Table.Tbl.Keys)
            {
                aTbl = Ajuste.Config.Blip_EtcOpen_Table.Tbl[Header];
                buffer.Add(Convert.ToUInt16(aTbl.TIME_1 / 0.001));
                buffer.Add(Convert.ToUInt16(aTbl.TPS_1 / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.TIME_2 / 0.001));
                buffer.Add(Convert.ToUInt16(aTbl.TPS_2 / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.TIME_3 / 0.001));
                buffer.Add(Convert.ToUInt16(aTbl.TPS_3 / 0.1));
                buffer.Add(Convert.ToUInt16(aTbl.TIME_4 / 0.001));
                buffer.Add(Convert.ToUInt16(aTbl.TPS_4 / 0.1));
            }

            return buffer;
        }

        /// <summary>
        /// Assembles the electric-vehicle configuration block in a fixed field order. It mixes
        /// plain Int16 counts, scaled values and the flag words from the builders below, with the
        /// EV map-enable bits placed right after the first four fields.
        /// </summary>
        private Util.ByteArray Config_EV_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();

            // Current and speed limits here are written unscaled; only the regen slip is converted
            // to tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Inv_Max_Amp));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Eng_Nom_Amp));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Max_Slip / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Only_Speed));

            // Mapas EV
            buffer.Add(UTVMaps_GetBuffer());

            // Tenths resolution: a trigger time of 1.5 is written as 15.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_EPedalPos_TimeTrig / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ClutchPedalPressToDetect / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMinToAllowTorque));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMaxToAllowRegen));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_InverterModels));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BmsModels));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MaxPosTorque));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MaxNegTorque));
            // The DC-DC force-state flags come from a 16-bit BitArray and are inserted between the
            // max negative torque and the DC-DC voltage limits.
            buffer.Add(EV_DCDCForceStates_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinVoltage));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMaxVoltage));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinHVBatSOC));
            // The water-pump flags come from a 32-bit BitArray, unlike most of the other flag
            // words here, which use 16 bits.
            buffer.Add(WaterPumpFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMinTemp));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMaxTemp));
            // The display-state flags are also built from a 32-bit BitArray.
            buffer.Add(EV_ScreenCfg_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleQty));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleTimeMs));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingTorqueLimit));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingSpeedTarget));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingRPMTarget));
            // The creeping flags precede the creeping PID gains; the gains are written as raw
            // integers without scaling.
            buffer.Add(EV_Creeping_Flags_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Proportional));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Integral));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Derivative));

            // The reverse-control flags lead the reverse group, followed by its limits, targets
            // and PID gains.
            buffer.Add(EV_Reverse_Flags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseTorqueLimit));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedTarget));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseRPMTarget));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Proportional));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Integral));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Derivative));

            buffer.Add(ServoBrakeFlags_GetBuffer());
            // Pressure at 0.001 resolution: 2.5 becomes 2500, and Int16 caps it at 32.767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressLo / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressHi / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ServoBrakeTimeBeforePedalRelease));

            // The brake-light flags come before the two regen thresholds, which are written in
            // tenths.
            buffer.Add(BreakLightFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenHi / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenLo / 0.1));

            buffer.Add(TailLightFlags_GetBuffer());
            buffer.Add(EV_Flags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Creeping_RampupTime));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ObcModels));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedDCL));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedCCL));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_PrechargeTime));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_TorquePer_PWM_Out_Freq));
            // The EV aux-output flags are placed between the PWM output frequency and the
            // powertrain max power.
            buffer.Add(EV_AuxOutFlags1_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_PowertrainMaxPower));
            // Battery energy in tenths: 35.2 kWh becomes 352.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryEnergy_kWh / 0.1));
            // The three alert blocks are appended consecutively: enable, actions, then output.
            buffer.Add(EV_AlertEnable_GetBuffer());
            buffer.Add(EV_AlertActionsFlags_GetBuffer());
            buffer.Add(EV_AlertOutput_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_RegenSPDTrigger));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_TorqueMinTPS / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDC_DCL_Min));
            // The battery voltage limits use tenths, so 400.0 becomes 4000. Int16 limits these to
            // 3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryMinVoltage / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryMaxVoltage / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryNomVoltage / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ServobrakeSafeWorkPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostHiPressAlert / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostPressDeltaAlert / 0.001));
            // The time delta uses tenths, while the three pressures before it use 0.001.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostTimeDeltaAlert / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_OCV_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_OCV_Min / 0.1));
            // Capacities use hundredths, so 100.5 becomes 10050. Int16 limits these to 327.67.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_Capacity / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_ChargeCapacity / 0.01));

            return buffer;
        }

        /// <summary>
        /// Packs the EV map enable switches into one 32-bit word, each switch at its MapsEv
        /// position.
        /// </summary>
        private Util.ByteArray UTVMaps_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            // All bits start false, so any position not set below, including 20 to 31, is sent as
            // zero.
            BitArray bits = new BitArray(32, false);

            bits.Set((int)MapsEv.Torque_PedalPos, Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En);
            bits.Set((int)MapsEv.Torque_RPM, Ajuste.Config.EV_UTVMaps.Torque_RPM_En);
            bits.Set((int)MapsEv.Torque_Speed, Ajuste.Config.EV_UTVMaps.Torque_Speed_En);
            bits.Set((int)MapsEv.Torque_OpenBatteryVoltage, Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En);
            bits.Set((int)MapsEv.Torque_BatterySOC, Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En);
            bits.Set((int)MapsEv.Torque_OpenCellVoltage, Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En);
            bits.Set((int)MapsEv.Torque_TempBattery, Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En);
            bits.Set((int)MapsEv.Torque_TempInv, Ajuste.Config.EV_UTVMaps.Torque_TempInv_En);
            bits.Set((int)MapsEv.Torque_TempMotor, Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En);

            bits.Set((int)MapsEv.Regen_PedalPos, Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En);
            bits.Set((int)MapsEv.Regen_RPM, Ajuste.Config.EV_UTVMaps.Regen_RPM_En);
            bits.Set((int)MapsEv.Regen_Speed, Ajuste.Config.EV_UTVMaps.Regen_Speed_En);
            bits.Set((int)MapsEv.Regen_OpenBatteryVoltage, Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En);
            bits.Set((int)MapsEv.Regen_BatterySOC, Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En);
            bits.Set((int)MapsEv.Regen_OpenCellVoltage, Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En);
            bits.Set((int)MapsEv.Regen_TempBattery, Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En);
            bits.Set((int)MapsEv.Regen_TempInv, Ajuste.Config.EV_UTVMaps.Regen_TempInv_En);
            bits.Set((int)MapsEv.Regen_TempMotor, Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En);
            bits.Set((int)MapsEv.Regen_BrakePress, Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En);
            bits.Set((int)MapsEv.Torque_Regen, Ajuste.Config.EV_UTVMaps.Torque_Regen_En);

            // The bit array becomes bytes through Util.BitMisc.FromReverseBitArray before being
            // appended; the bit ordering follows that helper.
            byte[] bytes = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Packs the five DC-DC force-state switches into bits 0 to 4 of a 16-bit word.
        /// </summary>
        private Util.ByteArray EV_DCDCForceStates_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set((int)EnumDCDCSettings.EV_AlwaysOnChargingState, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState);
            bits.Set((int)EnumDCDCSettings.EV_AlwaysOnReadyState, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState);
            bits.Set((int)EnumDCDCSettings.DCDC_Ctrl_EN, Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN);
            bits.Set((int)EnumDCDCSettings.DCDC_DCL_Lock, Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock);
            bits.Set((int)EnumDCDCSettings.DCDC_VoltageControlOnReady, Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady);

            byte[] bytes = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Packs the four water-pump options into bits 0 to 3 of a 32-bit word; bits 4 to 31 stay
        /// clear.
        /// </summary>
        private Util.ByteArray WaterPumpFlags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray bits = new BitArray(32, false);

            bits.Set((int)WaterPumpFlags.EV_WaterPumpUseInverterTemp, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp);
            bits.Set((int)WaterPumpFlags.EV_WaterPumpUseMotorTemp, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp);
            bits.Set((int)WaterPumpFlags.EV_WaterPumpUseHVBatTemp, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp);
            bits.Set((int)WaterPumpFlags.EV_WaterPumpForceOnInverter, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter);

            byte[] bytes = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Packs the two servo-brake options into bits 0 and 1 of a 16-bit word.
        /// </summary>
        private Util.ByteArray ServoBrakeFlags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set((int)ServoBrakeFlags.ServoBrakeInputType, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType);
            bits.Set((int)ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress);

            byte[] bytes = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Packs the brake-light control sources into bits 0 and 1 of a 16-bit word. The pedal and
        /// EV-regen bits are independent, so both may be set.
        /// </summary>
        private Util.ByteArray BreakLightFlags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set((int)BreaklightFlags.BreaklightControlByPedal, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal);
            bits.Set((int)BreaklightFlags.BreaklightControlByEvRegen, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen);

            byte[] bytes = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Packs the single tail-light control option into bit 0 of a 16-bit word.
        /// </summary>
        private Util.ByteArray TailLightFlags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set((int)TailLightFlags.TailLightControl, Ajuste.Config.EV_TailLightFlags.TailLightControl);

            byte[] bytes = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Packs the eight EV enable options into bits 0 to 7 of a 16-bit word; bits 8 to 15 stay
        /// clear.
        /// </summary>
        private Util.ByteArray EV_Flags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set((int)EnableFlags.EV_PowerShift_Enable, Ajuste.Config.EV_Flags.EV_PowerShift_Enable);
            bits.Set((int)EnableFlags.EV_CalcMetrics, Ajuste.Config.EV_Flags.EV_CalcMetrics);
            bits.Set((int)EnableFlags.EV_CVW500_TorqueMode_En, Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En);
            bits.Set((int)EnableFlags.EV_TorqueReverseSignal, Ajuste.Config.EV_Flags.EV_TorqueReverseSignal);
            bits.Set((int)EnableFlags.EV_Broadcast_Stellantis_En, Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En);
            bits.Set((int)EnableFlags.EV_ChargeOffDashBT_En, Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En);
            bits.Set((int)EnableFlags.EV_ChargeOffInput_En, Ajuste.Config.EV_Flags.EV_ChargeOffInput_En);
            bits.Set((int)EnableFlags.EV_ChargeOffInput_Inv, Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv);

            byte[] bytes = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Packs the four screen-enable states into bits 0 to 3 of a 32-bit word.
        /// </summary>
        private Util.ByteArray EV_ScreenCfg_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray bits = new BitArray(32, false);

            bits.Set((int)EnableDisplayFlags.EV_EnableScreenOnIdleState, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState);
            bits.Set((int)EnableDisplayFlags.EV_EnableScreenOnReadyState, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState);
            bits.Set((int)EnableDisplayFlags.EV_EnableScreenOnChargingState, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState);
            bits.Set((int)EnableDisplayFlags.EV_EnableScreenOnInterlockState, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState);

            byte[] bytes = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Packs the three creeping options into bits 0 to 2 of a 16-bit word.
        /// </summary>
        private Util.ByteArray EV_Creeping_Flags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set((int)CreepingFlags.EV_EnableCreepingMode, Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode);
            bits.Set((int)CreepingFlags.EV_CreepingSourceRef, Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef);
            bits.Set((int)CreepingFlags.EV_CreepingRampupMode, Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode);

            byte[] bytes = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Packs the three reverse-control options into bits 0 to 2 of a 16-bit word.
        /// </summary>
        private Util.ByteArray EV_Reverse_Flags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set((int)EnumReverseSetup.EV_EnableReverseCtrl, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl);
            bits.Set((int)EnumReverseSetup.EV_ReverseSourceRef, Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef);
            bits.Set((int)EnumReverseSetup.EV_EnableSpeedToAllowDirectionChange, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange);

            byte[] bytes = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        // Bit positions of the EV flag words above; SetData reads the same positions.
        private enum MapsEv
        {
            /// <summary>
            /// The values run from 0 to 19 and fit the 32-bit array in UTVMaps_GetBuffer. A value
            /// of 32 or more would make BitArray.Set throw ArgumentOutOfRangeException.
            /// </summary>
            Torque_PedalPos = 0,
            Torque_RPM = 1,
            Torque_Speed = 2,
            Torque_OpenBatteryVoltage = 3,
            Torque_BatterySOC = 4,
            Torque_OpenCellVoltage = 5,
            Torque_TempBattery = 6,
            Torque_TempInv = 7,
            Torque_TempMotor = 8,
            Regen_PedalPos = 9,
            Regen_RPM = 10,
            Regen_Speed = 11,
            Regen_OpenBatteryVoltage = 12,
            Regen_BatterySOC = 13,
            Regen_OpenCellVoltage = 14,
            Regen_TempBattery = 15,
            Regen_TempInv = 16,
            Regen_TempMotor = 17,
            Regen_BrakePress = 18,
            /// <summary>
            /// Torque_Regen takes position 19, after all the Regen entries, even though its name
            /// begins with Torque.
            /// </summary>
            Torque_Regen = 19
        }

        /// <summary>
        /// Positions for the 16-bit DC-DC word; values must stay below 16.
        /// </summary>
        private enum EnumDCDCSettings
        {
            EV_AlwaysOnChargingState = 0,
            EV_AlwaysOnReadyState = 1,
            DCDC_Ctrl_EN = 2,
            DCDC_DCL_Lock = 3,
            DCDC_VoltageControlOnReady = 4
        }

        /// <summary>
        /// Positions for the 32-bit water-pump word.
        /// </summary>
        private enum WaterPumpFlags
        {
            EV_WaterPumpUseInverterTemp = 0,
            EV_WaterPumpUseMotorTemp = 1,
            EV_WaterPumpUseHVBatTemp = 2,
            EV_WaterPumpForceOnInverter = 3
        }

        /// <summary>
        /// Positions for the 16-bit servo-brake word.
        /// </summary>
        private enum ServoBrakeFlags
        {
            ServoBrakeInputType = 0,
            ServoBrakeForceActiveWhenPedalPress = 1
        }

        private enum BreaklightFlags
        {
            BreaklightControlByPedal = 0,
            BreaklightControlByEvRegen = 1
        }

        private enum TailLightFlags
        {
            TailLightControl = 0
        }

        /// <summary>
        /// All eight positions sit in the low byte of the 16-bit EV flag word.
        /// </summary>
        private enum EnableFlags
        {
            EV_PowerShift_Enable = 0,
            EV_CalcMetrics = 1,
            EV_CVW500_TorqueMode_En = 2,
            EV_TorqueReverseSignal = 3,
            EV_Broadcast_Stellantis_En = 4,
            EV_ChargeOffDashBT_En = 5,
            EV_ChargeOffInput_En = 6,
            EV_ChargeOffInput_Inv = 7
        }

        /// <summary>
        /// Positions for the 32-bit screen configuration word.
        /// </summary>
        private enum EnableDisplayFlags
        {
            EV_EnableScreenOnIdleState = 0,
            EV_EnableScreenOnReadyState = 1,
            EV_EnableScreenOnChargingState = 2,
            EV_EnableScreenOnInterlockState = 3
        }

        private enum CreepingFlags
        {
            EV_EnableCreepingMode = 0,
            EV_CreepingSourceRef = 1,
            EV_CreepingRampupMode = 2
        }

        /// <summary>
        /// Positions for the 16-bit reverse-control word; they match the CreepingFlags layout one
        /// for one.
        /// </summary>
        private enum EnumReverseSetup
        {
            EV_EnableReverseCtrl = 0,
            EV_ReverseSourceRef = 1,
            EV_EnableSpeedToAllowDirectionChange = 2
        }
    }
}
