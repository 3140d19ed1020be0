/*
 * Converts the tuning settings held in Ajuste.Config into ByteArray buffers for this converter.
 * Numeric settings become 16-bit integers, and fractional ones are scaled by dividing by a step
 * size such as 0.1, 0.01 or 0.001. Boolean options are packed into BitArray words.
 * Config_V3_GetBuffer and Config_EV_GetBuffer build the large blocks by reading settings in a
 * fixed sequence and inserting the buffers returned by the table and flag helpers at set points.
 * Every helper starts from a new ByteArray and only reads Ajuste.Config, so calls can come in any
 * order, but the sequence of Add calls inside a method sets the layout and must not be reordered.
 */
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {
        /// <summary>
        /// Writes twenty unsigned values for each PWM table row: a hold value and an actuate value
        /// for each solenoid, A through H, then LP and ACC. The buffer length is therefore twenty
        /// values times the number of rows.
        /// </summary>
        private ByteArray AutoGearBox_PWM_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            AutoGearBox_Pwm_TableItem tableRow = null;
            // Rows are written in the order the Keys collection yields them. The key value itself
            // is never written, so the receiver can only tell rows apart by their position.
            foreach (int key in Ajuste.Config.AutoGearBox_Pwm_Table.Table.Keys)
            {
                tableRow = Ajuste.Config.AutoGearBox_Pwm_Table.Table[key];

                // Dividing by 0.1 stores tenths as an integer: 37.5 becomes 375. Convert.ToUInt16
                // rounds to the nearest integer instead of truncating, so float error such as 12.3
                // / 0.1 being slightly under 123 still gives 123. A negative result or one above
                // 65535 throws OverflowException.
                ba.Add(Convert.ToUInt16(tableRow.PWM_HOLD_SolA / 0.1));  //0 1  Maintains control logic - holds SolA
                ba.Add(Convert.ToUInt16(tableRow.PWM_SolA / 0.1));       //1 0  Actuates SolA
                ba.Add(Convert.ToUInt16(tableRow.PWM_HOLD_SolB / 0.1));  //0 1  Maintains control logic - holds SolB
                ba.Add(Convert.ToUInt16(tableRow.PWM_SolB / 0.1));       //0 1  Actuates SolB
                ba.Add(Convert.ToUInt16(tableRow.PWM_HOLD_SolC / 0.1));  //0 1  Maintains control logic - holds SolC
                ba.Add(Convert.ToUInt16(tableRow.PWM_SolC / 0.1));       //0 1  Actuates SolC
                ba.Add(Convert.ToUInt16(tableRow.PWM_HOLD_SolD / 0.1));  //0 1  Maintains control logic - holds SolD
                ba.Add(Convert.ToUInt16(tableRow.PWM_SolD / 0.1));       //0 1  Actuates SolD
                ba.Add(Convert.ToUInt16(tableRow.PWM_HOLD_SolE / 0.1));  //0 1  Maintains control logic - holds SolE
                ba.Add(Convert.ToUInt16(tableRow.PWM_SolE / 0.1));       //0 1  Actuates SolE
                ba.Add(Convert.ToUInt16(tableRow.PWM_HOLD_SolF / 0.1));  //0 1  Maintains control logic - holds SolF
                ba.Add(Convert.ToUInt16(tableRow.PWM_SolF / 0.1));       //0 1  Actuates SolF
                ba.Add(Convert.ToUInt16(tableRow.PWM_HOLD_SolG / 0.1));  //0 1  Maintains control logic - holds SolG
                ba.Add(Convert.ToUInt16(tableRow.PWM_SolG / 0.1));       //0 1  Actuates SolG
                ba.Add(Convert.ToUInt16(tableRow.PWM_HOLD_SolH / 0.1));  //0 1  Maintains control logic - holds SolH
                ba.Add(Convert.ToUInt16(tableRow.PWM_SolH / 0.1));       //0 1  Actuates SolH
                ba.Add(Convert.ToUInt16(tableRow.PWM_HOLD_SolLP / 0.1)); //0 1  Maintains control logic - holds SolLP
                ba.Add(Convert.ToUInt16(tableRow.PWM_SolLP / 0.1));      //0 1  Actuates SolLP
                ba.Add(Convert.ToUInt16(tableRow.PWM_HOLD_SolACC / 0.1));//0 1  Maintains control logic - holds SolACC
                ba.Add(Convert.ToUInt16(tableRow.PWM_SolACC / 0.1));     //0 1  Actuates SolACC
            }

            // The caller receives only this row data; no row count or length prefix is added here.
            return ba;
        }

        /// <summary>
        /// Builds the large configuration block. It combines scalars, a flag word and the timer,
        /// blip and hold-correction table buffers. A value's position depends on the size of every
        /// nested buffer before it, so changing the row count of a table shifts all later fields.
        /// </summary>
        private ByteArray Config_V3_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            // Sent unscaled. Convert.ToInt16 rounds fractional values and throws OverflowException
            // outside -32768 to 32767.
            ba.Add(Convert.ToInt16(Ajuste.Config.TCU_Torque_Max));
            // Inserts the buffer returned by AuxOutFlags8_GetBuffer between the torque limit and
            // the roll-start RPM range.
            ba.Add(AuxOutFlags8_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.ThreStep_RollStart_RPMRange));
            // Dividing by 0.001 stores thousandths: a setting of 0.25 becomes 250. With Int16,
            // settings above 32.767 overflow and throw.
            ba.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer_DownShift / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Transbrake_GearSelect));

            // The timer table goes in the middle of the block. Its length depends on how many rows
            // the timer table holds.
            ba.Add(AutoGearBox_Timers_GetBuffer());

            // These four blow-off values use signed 16-bit fields, so negative settings such as a
            // negative TPS delta are allowed. For example, -2.5 becomes -25.
            ba.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_DeltaTPS_Neg / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_DeltaTPS_Pos / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_MAP_ToAct / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_Tmr / 0.001));

            // The six colour components are sent as plain integers with no scaling.
            ba.Add(Convert.ToInt16(Ajuste.Config.DialBoard_Blue));
            ba.Add(Convert.ToInt16(Ajuste.Config.DialBoard_Red));
            ba.Add(Convert.ToInt16(Ajuste.Config.DialBoard_Green));
            ba.Add(Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Blue));
            ba.Add(Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Red));
            ba.Add(Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Green));

            // The force settings are scaled to thousandths and the gain is sent as is.
            // MainRelay_Time uses hundredths: 1.5 becomes 150.
            ba.Add(Convert.ToInt16(Ajuste.Config.GCM_Stgage_Force_Forward / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.GCM_Stgage_Force_backward / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.GCM_Stgage_Gain));
            ba.Add(Convert.ToInt16(Ajuste.Config.MainRelay_Time / 0.01));

            // The WMI group mixes steps. The TPS, enrichment, retard and temperature values use
            // tenths. The ramp and delay times use hundredths. Frequency, PWM and RPM values are
            // sent unscaled.
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_Tps_Out_0 / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_Tps_Out_100 / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_Tps_Min_Out / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_Pump_Freq_PWM));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_2Step_PWM));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_2Step_Enrich / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_2Step_Retard / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_RPM_Min));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_RPM_Max));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_Return_Ramp_Time / 0.01));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_Return_Ramp_Pwm));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_Inj_OFF_Delay / 0.01));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_Inj_OFF_Ramp / 0.01));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_Inj_Stage_Delay / 0.01));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_Ign_OFF_Ramp / 0.01));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_Ign_Stage_Delay / 0.01));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_Ign_OFF_Delay / 0.01));
            // The protection temperatures are signed tenths, so values below zero are kept: -5.0
            // becomes -50.
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_EngineTemp_Min_Prot / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_AirTemp_Min_Prot / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_EgtTemp_Min_Prot / 0.1));

            // The TPS thresholds are in tenths, while the RPM thresholds are written as whole
            // numbers.
            ba.Add(Convert.ToInt16(Ajuste.Config.GCM_TPS_Min_AtmUpshift / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.GCM_TPS_Min_PowerRed_UpShift / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.GCM_RPM_Min_PowerRed_UpShift));
            ba.Add(Convert.ToInt16(Ajuste.Config.GCM_RPM_Min_PowerRed_DnShift));

            // The close-blip table rows come first and are then followed by its header values. The
            // receiver has to know the row count and header length to split them apart.
            ba.Add(Blip_EtcClose_Table_GetBuffer());
            // The loop runs once per header entry, so an empty header adds nothing. A null header
            // throws NullReferenceException when Length is read.
            for (int position = 0; position < Ajuste.Config.Blip_EtcCloseHeader.Length; position++)
                ba.Add(Convert.ToInt16(Ajuste.Config.Blip_EtcCloseHeader[position] / 0.1));

            // The open-blip header is written unscaled, unlike the close-blip header above, which
            // is divided by 0.1.
            ba.Add(Blip_EtcOpen_Table_GetBuffer());
            for (int position = 0; position < Ajuste.Config.Blip_EtcOpenHeader.Length; position++)
                ba.Add(Convert.ToInt16(Ajuste.Config.Blip_EtcOpenHeader[position]));

            // The reference pressure is in thousandths and the GCM cut trigger in tenths.
            ba.Add(Convert.ToInt16(Ajuste.Config.FuelDiffPressureReference / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.TCU_GCM_Cut_Trg / 0.1));

            // The EGate PWM and time values use tenths, and the blip activation delay uses
            // hundredths: 0.05 becomes 5.
            ba.Add(Convert.ToInt16(Ajuste.Config.EGate_Overload_PWM / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EGate_Overload_Time / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EGate_Max_PWM / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.Blip_Act_Delay / 0.01));

            // The hold-correction table sits between the blip settings and the boost blade
            // settings. It contributes five values per row.
            ba.Add(AutoGearBox_Hold_Corr_Table_GetBuffer());
            
            // The blade counts and RPM dividers close the block and are sent unscaled.
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost3BladeQtde));
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost3RPMDivider));
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost4BladeQtde));
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost4RPMDivider));

            return ba;
        }

        /// <summary>
        /// Writes four values per timer row, chosen by key. Only the row with key 0 is scaled by
        /// 0.1. Every other row is scaled by 0.001, so the same field name carries a different
        /// resolution depending on the row.
        /// </summary>
        private ByteArray AutoGearBox_Timers_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            AutoGearBox_Timer_TableItem tableRow = null;
            // The key sets the scale as well as the order. Renumbering rows so that another row
            // gets key 0 changes how that row is encoded.
            foreach (int key in Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Keys)
            {
                tableRow = Ajuste.Config.AutoGearBox_Timers_Table.Tbl[key];

                // UpShift and DownShift Time (Criteria)
                if (key == 0)
                {
                    
                    // For the key 0 row, a setting of 1.5 becomes 15. Values must stay between
                    // -0.5 and 6553.5 or the conversion throws.
                    ba.Add(Convert.ToUInt16(tableRow.TPS_1 / 0.1));     // 0 100     1.0 seg
                    ba.Add(Convert.ToUInt16(tableRow.TPS_2 / 0.1));     // 0 100     1.5 seg
                    ba.Add(Convert.ToUInt16(tableRow.TPS_3 / 0.1));     // 0 100     2.0 seg
                    ba.Add(Convert.ToUInt16(tableRow.TPS_4 / 0.1));     // 0 100     2.5 seg
                    
                }
                // Pressure Stage To Shift Inc. or Number T - LOCK (%)
                else
                {
                    // For the other rows, dividing by 0.001 turns 0.2 into 200. The unsigned limit
                    // means settings above 65.535 throw OverflowException.
                    ba.Add(Convert.ToUInt16(tableRow.TPS_1 / 0.001));   // 0 500     200 (%)
                    ba.Add(Convert.ToUInt16(tableRow.TPS_2 / 0.001));   // 0 500     200 (%)
                    ba.Add(Convert.ToUInt16(tableRow.TPS_3 / 0.001));   // 0 500     200 (%)
                    ba.Add(Convert.ToUInt16(tableRow.TPS_4 / 0.001));   // 0 500     200 (%)
                }
            }

            return ba;
        }

        /// <summary>
        /// Writes five values per hold-correction row: four TPS points followed by DownShift. The
        /// row with key 0 is scaled and unsigned, while the other rows are written raw and signed.
        /// </summary>
        private ByteArray AutoGearBox_Hold_Corr_Table_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            AutoGearBox_Hold_Corr_TableItem tableRow = null;
            foreach (int key in Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl.Keys)
            {
                tableRow = Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl[key];

                if (key == 0)
                {

                    // For key 0, tenths are stored: 5.5 becomes 55. Negative values below -0.5
                    // throw, because the conversion is unsigned.
                    ba.Add(Convert.ToUInt16(tableRow.TPS_1 / 0.1));     // 0 1000  0.0 %
                    ba.Add(Convert.ToUInt16(tableRow.TPS_2 / 0.1));     // 0 1000  1.0 %
                    ba.Add(Convert.ToUInt16(tableRow.TPS_3 / 0.1));     // 0 1000  4.0 %
                    ba.Add(Convert.ToUInt16(tableRow.TPS_4 / 0.1));     // 0 1000  5.5 %
                    ba.Add(Convert.ToUInt16(tableRow.DownShift / 0.1)); // 0 1000  0.0 %

                }
                // Pressure Stage To Shift Inc.
                else
                {
                    // Rows other than key 0 are not scaled, and Convert.ToInt16 allows negatives.
                    // A setting of -3.4 rounds to -3, and any fraction is lost.
                    ba.Add(Convert.ToInt16(tableRow.TPS_1));
                    ba.Add(Convert.ToInt16(tableRow.TPS_2));
                    ba.Add(Convert.ToInt16(tableRow.TPS_3));
                    ba.Add(Convert.ToInt16(tableRow.TPS_4));
                    ba.Add(Convert.ToInt16(tableRow.DownShift));
                }
            }

            return ba;
        }

        /// <summary>
        /// Each close-blip row is written as four pairs, each a time followed by a TPS value. That
        /// gives eight unsigned values per row, in the order the keys are enumerated.
        /// </summary>
        private ByteArray Blip_EtcClose_Table_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            Blip_EtcClose_TableItem tableRow = null;
            foreach (int key in Ajuste.Config.Blip_EtcClose_Table.Tbl.Keys)
            {
                tableRow = Ajuste.Config.Blip_EtcClose_Table.Tbl[key];

                // The time is stored in thousandths, so 1.0 becomes 1000. The TPS is stored in
                // tenths, so 100.0 becomes 1000. Neither may be negative.
                ba.Add(Convert.ToUInt16(tableRow.TIME_1 / 0.001));      // 0  4999     1.0 seg
                ba.Add(Convert.ToUInt16(tableRow.TPS_1 / 0.1));         // 0  1000     100.0%
                ba.Add(Convert.ToUInt16(tableRow.TIME_2 / 0.001));      // 0  4999     1.0 seg
                ba.Add(Convert.ToUInt16(tableRow.TPS_2 / 0.1));         // 0  1000     100.0%
                ba.Add(Convert.ToUInt16(tableRow.TIME_3 / 0.001));      // 0  4999     1.0 seg
                ba.Add(Convert.ToUInt16(tableRow.TPS_3 / 0.1));         // 0  1000     100.0%
                ba.Add(Convert.ToUInt16(tableRow.TIME_4 / 0.001));      // 0  4999     1.0 seg
                ba.Add(Convert.ToUInt16(tableRow.TPS_4 / 0.1));         // 0  1000     100.0%

            }

            return ba;
        }

        /// <summary>
        /// Uses the same layout as the close-blip table, with interleaved time and TPS pairs, eight
        /// values per row, read from the open-blip table.
        /// </summary>
        private ByteArray Blip_EtcOpen_Table_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            Blip_EtcOpen_TableItem tableRow = null;
            foreach (int key in Ajuste.Config.Blip_EtcOpen_Table.Tbl.Keys)
            {
                tableRow = Ajuste.Config.Blip_EtcOpen_Table.Tbl[key];

                // Uses the same scaling as the close-blip rows: 0.5 for TIME_1 gives 500, and 25.0
                // for TPS_1 gives 250.
                ba.Add(Convert.ToUInt16(tableRow.TIME_1 / 0.001));      // 0  4999     1.0 seg
                ba.Add(Convert.ToUInt16(tableRow.TPS_1 / 0.1));         // 0  1000     100.0%
                ba.Add(Convert.ToUInt16(tableRow.TIME_2 / 0.001));      // 0  4999     1.0 seg
                ba.Add(Convert.ToUInt16(tableRow.TPS_2 / 0.1));         // 0  1000     100.0%
                ba.Add(Convert.ToUInt16(tableRow.TIME_3 / 0.001));      // 0  4999     1.0 seg
                ba.Add(Convert.ToUInt16(tableRow.TPS_3 / 0.1));         // 0  1000     100.0%
                ba.Add(Convert.ToUInt16(tableRow.TIME_4 / 0.001));      // 0  4999     1.0 seg
                ba.Add(Convert.ToUInt16(tableRow.TPS_4 / 0.1));         // 0  1000     100.0%

            }

            return ba;
        }

        /// <summary>
        /// Builds the EV configuration block. Scalar settings alternate with packed flag words and
        /// alert buffers returned by helpers. Each helper's output lands at a fixed point in the
        /// sequence, so the sizes of the BitArrays below affect the offsets of every later field.
        /// </summary>
        private ByteArray Config_EV_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            // The current limits are sent unscaled. The regen slip limit is sent in tenths: 12.5
            // becomes 125.
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_Inv_Max_Amp));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_Eng_Nom_Amp));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Max_Slip / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Only_Speed));
            // Adds the 32-bit map-enable word built by UTVMaps_GetBuffer.
            ba.Add(UTVMaps_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_EPedalPos_TimeTrig / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ClutchPedalPressToDetect / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMinToAllowTorque));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMaxToAllowRegen));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_InverterModels));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BmsModels));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_MaxPosTorque));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_MaxNegTorque));
            // The DC-DC force flags come immediately before the DC-DC voltage and SOC limits that
            // they relate to.
            ba.Add(EV_DCDCForceStates_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinVoltage));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMaxVoltage));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinHVBatSOC));
            // The water-pump flag word comes before the minimum and maximum pump temperatures.
            ba.Add(WaterPumpFlags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMinTemp));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMaxTemp));
            // The screen-enable flags are followed by the moving-average sample settings.
            ba.Add(EV_ScreenCfg_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleQty));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleTimeMs));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingTorqueLimit));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingSpeedTarget));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingRPMTarget));
            // The creeping flags word sits between the creeping targets and the creeping PID
            // gains. The gains are sent as whole numbers, so fractional gains are rounded.
            ba.Add(EV_Creeping_Flags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Proportional));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Integral));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Derivative));
            // The reverse flags are followed by the reverse limits, targets and PID gains, which
            // repeat the pattern of the creeping group.
            ba.Add(EV_Reverse_Flags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseTorqueLimit));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedTarget));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseRPMTarget));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Proportional));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Integral));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Derivative));
            // The servo-brake flags are followed by the low and high pressures in thousandths: 1.2
            // becomes 1200. Settings above 32.767 overflow Int16.
            ba.Add(ServoBrakeFlags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressLo / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressHi / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.ServoBrakeTimeBeforePedalRelease));
            // The brake-light flags are followed by the regen thresholds in tenths.
            ba.Add(BreakLightFlags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenHi / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenLo / 0.1));
            // The tail-light flags come first, then the general EV flags, and then the creeping
            // ramp-up time.
            ba.Add(TailLightFlags_GetBuffer());
            ba.Add(EV_Flags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_Creeping_RampupTime));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ObcModels));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedDCL));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedCCL));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_PrechargeTime));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_TorquePer_PWM_Out_Freq));
            // Adds the buffer returned by EV_AuxOutFlags1_GetBuffer between the PWM output
            // frequency and the maximum powertrain power.
            ba.Add(EV_AuxOutFlags1_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_PowertrainMaxPower));
            // Battery energy is stored in tenths of its unit: 12.5 becomes 125.
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryEnergy_kWh / 0.1));
            // These three alert buffers come from EV_AlertEnable_GetBuffer,
            // EV_AlertActionsFlags_GetBuffer and EV_AlertOutput_GetBuffer, in that fixed order.
            ba.Add(EV_AlertEnable_GetBuffer());
            ba.Add(EV_AlertActionsFlags_GetBuffer());
            ba.Add(EV_AlertOutput_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_RegenSPDTrigger));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_TorqueMinTPS / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_DCDC_DCL_Min));
            // The battery voltages are in tenths, so 400.0 becomes 4000. A setting above 3276.7
            // overflows Int16 and throws.
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryMinVoltage / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryMaxVoltage / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryNomVoltage / 0.1));
            // The brake-boost pressures use thousandths, and the time delta uses tenths.
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ServobrakeSafeWorkPress / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostHiPressAlert / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostPressDeltaAlert / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostTimeDeltaAlert / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_OCV_Max / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_OCV_Min / 0.1));
            // The capacities use hundredths: 50.25 becomes 5025. Settings above 327.67 throw
            // OverflowException.
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_Capacity / 0.01));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_ChargeCapacity / 0.01));

            return ba;
        }

        /// <summary>
        /// Packs the torque and regen map enable switches into one bit word. Bits 0 to 8 are the
        /// torque sources, bits 9 to 18 are the regen sources, and bit 19 is the overall
        /// torque-regen switch.
        /// </summary>
        private ByteArray UTVMaps_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            // The word is sized at 32 bits. Bits 20 to 31 are never set and stay false.
            BitArray _bits = new BitArray(32, false);

            _bits.Set(0, Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En);
            _bits.Set(1, Ajuste.Config.EV_UTVMaps.Torque_RPM_En);
            _bits.Set(2, Ajuste.Config.EV_UTVMaps.Torque_Speed_En);
            _bits.Set(3, Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En);
            _bits.Set(4, Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En);
            _bits.Set(5, Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En);
            _bits.Set(6, Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En);
            _bits.Set(7, Ajuste.Config.EV_UTVMaps.Torque_TempInv_En);
            _bits.Set(8, Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En);

            _bits.Set(9, Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En);
            _bits.Set(10, Ajuste.Config.EV_UTVMaps.Regen_RPM_En);
            _bits.Set(11, Ajuste.Config.EV_UTVMaps.Regen_Speed_En);
            _bits.Set(12, Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En);
            _bits.Set(13, Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En);
            _bits.Set(14, Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En);
            _bits.Set(15, Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En);
            _bits.Set(16, Ajuste.Config.EV_UTVMaps.Regen_TempInv_En);
            _bits.Set(17, Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En);
            _bits.Set(18, Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En);
            // This overall switch shares the word with the per-source regen bits, directly after
            // Regen_BrakePress_En.
            _bits.Set(19, Ajuste.Config.EV_UTVMaps.Torque_Regen_En);

            // BitMisc.FromReverseBitArray turns the bits into the bytes that are added, so it
            // decides the bit and byte order, not this method.
            byte[] bytes = BitMisc.FromReverseBitArray(_bits);
            ba.Add(bytes);

            return ba;
        }

        /// <summary>
        /// Packs five DC-DC options into bits 0 to 4 of a 16-bit word. The remaining bits stay
        /// false.
        /// </summary>
        private ByteArray EV_DCDCForceStates_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            BitArray _bits = new BitArray(16, false);

            _bits.Set(0, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState);
            _bits.Set(1, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState);
            _bits.Set(2, Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN);
            _bits.Set(3, Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock);
            _bits.Set(4, Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady);

            byte[] bytes = BitMisc.FromReverseBitArray(_bits);
            ba.Add(bytes);

            return ba;
        }

        /// <summary>
        /// Packs four water-pump source and force options into a 32-bit word, so bits 4 to 31 stay
        /// false. It is wider than the 16-bit flag words around it.
        /// </summary>
        private ByteArray WaterPumpFlags_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            BitArray _bits = new BitArray(32, false);

            _bits.Set(0, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp);
            _bits.Set(1, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp);
            _bits.Set(2, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp);
            _bits.Set(3, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter);

            byte[] bytes = BitMisc.FromReverseBitArray(_bits);
            ba.Add(bytes);

            return ba;
        }

        /// <summary>
        /// Packs two servo-brake options into bits 0 and 1 of a 16-bit word.
        /// </summary>
        private ByteArray ServoBrakeFlags_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            BitArray _bits = new BitArray(16, false);

            _bits.Set(0, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType);
            _bits.Set(1, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress);

            byte[] bytes = BitMisc.FromReverseBitArray(_bits);
            ba.Add(bytes);

            return ba;
        }

        /// <summary>
        /// Packs the pedal and regen brake-light control options into bits 0 and 1 of a 16-bit
        /// word.
        /// </summary>
        private ByteArray BreakLightFlags_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            BitArray _bits = new BitArray(16, false);

            _bits.Set(0, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal);
            _bits.Set(1, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen);

            byte[] bytes = BitMisc.FromReverseBitArray(_bits);
            ba.Add(bytes);

            return ba;
        }

        /// <summary>
        /// Sets only bit 0 of a 16-bit word. The other fifteen bits are always false.
        /// </summary>
        private ByteArray TailLightFlags_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            BitArray _bits = new BitArray(16, false);

            _bits.Set(0, Ajuste.Config.EV_TailLightFlags.TailLightControl);

            byte[] bytes = BitMisc.FromReverseBitArray(_bits);
            ba.Add(bytes);

            return ba;
        }

        /// <summary>
        /// Packs eight general EV options into bits 0 to 7 of a 16-bit word. The two ChargeOffInput
        /// bits sit next to each other at 6 and 7.
        /// </summary>
        private ByteArray EV_Flags_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            BitArray _bits = new BitArray(16, false);

            _bits.Set(0, Ajuste.Config.EV_Flags.EV_PowerShift_Enable);
            _bits.Set(1, Ajuste.Config.EV_Flags.EV_CalcMetrics);
            _bits.Set(2, Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En);
            _bits.Set(3, Ajuste.Config.EV_Flags.EV_TorqueReverseSignal);
            _bits.Set(4, Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En);
            _bits.Set(5, Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En);
            _bits.Set(6, Ajuste.Config.EV_Flags.EV_ChargeOffInput_En);
            _bits.Set(7, Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv);

            byte[] bytes = BitMisc.FromReverseBitArray(_bits);
            ba.Add(bytes);

            return ba;
        }

        /// <summary>
        /// Packs four screen-enable states into a 32-bit word, so its width differs from most of
        /// the neighbouring 16-bit flag words.
        /// </summary>
        private ByteArray EV_ScreenCfg_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            BitArray _bits = new BitArray(32, false);

            _bits.Set(0, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState);
            _bits.Set(1, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState);
            _bits.Set(2, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState);
            _bits.Set(3, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState);

            byte[] bytes = BitMisc.FromReverseBitArray(_bits);
            ba.Add(bytes);

            return ba;
        }

        /// <summary>
        /// Packs the creeping enable, source and ramp-up mode options into bits 0 to 2 of a 16-bit
        /// word.
        /// </summary>
        private ByteArray EV_Creeping_Flags_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            BitArray _bits = new BitArray(16, false);

            _bits.Set(0, Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode);
            _bits.Set(1, Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef);
            _bits.Set(2, Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode);

            byte[] bytes = BitMisc.FromReverseBitArray(_bits);
            ba.Add(bytes);

            return ba;
        }

        /// <summary>
        /// Packs the reverse-control enable, source and direction-change options into bits 0 to 2
        /// of a 16-bit word, using the same layout as the creeping flags.
        /// </summary>
        private ByteArray EV_Reverse_Flags_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            BitArray _bits = new BitArray(16, false);

            _bits.Set(0, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl);
            _bits.Set(1, Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef);
            _bits.Set(2, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange);
            byte[] bytes = BitMisc.FromReverseBitArray(_bits);
            ba.Add(bytes);

            return ba;
        }
    }
}
