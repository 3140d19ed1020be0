/*
 * Builds parts of the binary configuration image that is sent to the device. Each method reads
 * values from Ajuste.Config, turns every real-valued setting into a whole number by dividing it by
 * its resolution, and appends the results to a ByteArray. The order of those appends is the
 * layout. Config_V3_GetBuffer and Config_EV_GetBuffer write long flat runs of fields and splice in
 * buffers from the table helpers at fixed points, so their calls have to stay in this order. A
 * value that is negative where an unsigned type is used, or that is too large for 16 bits after
 * scaling, makes the Convert call throw OverflowException and stops the whole buffer.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {

        /// <summary>
        /// Writes 20 unsigned values for each row of the PWM table, in the order the table's Keys
        /// collection returns them. For each solenoid A to H, then LP and ACC, the hold value comes
        /// first and then the main value. The values are in tenths, so 37.5 becomes 375. An empty
        /// table gives an empty buffer.
        /// </summary>
        private ByteArray AutoGearBox_PWM_GetBuffer()
        {
            ByteArray output = new ByteArray();
            FTManager_Bll.FTAdjust.Functions.AutoGearBox_Pwm_TableItem item = null;
            // The key is used only to look up the row. It is never written, so the device learns a
            // row's identity only from its position in the buffer.
            foreach (int count in Ajuste.Config.AutoGearBox_Pwm_Table.Table.Keys)
            {
                item = Ajuste.Config.AutoGearBox_Pwm_Table.Table[count];
                // Convert.ToUInt16 rounds to the nearest whole number instead of cutting off the
                // fraction. This matters because 0.3 / 0.1 is 2.9999999999999996 in floating
                // point, and rounding still gives 3. A negative input, or one above 6553.5 before
                // scaling, throws.
                output.Add(Convert.ToUInt16(item.PWM_HOLD_SolA / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_SolA / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_HOLD_SolB / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_SolB / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_HOLD_SolC / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_SolC / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_HOLD_SolD / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_SolD / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_HOLD_SolE / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_SolE / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_HOLD_SolF / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_SolF / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_HOLD_SolG / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_SolG / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_HOLD_SolH / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_SolH / 0.1));

                // LP and ACC come after the eight lettered solenoids, so each row has exactly 20
                // fields.
                output.Add(Convert.ToUInt16(item.PWM_HOLD_SolLP / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_SolLP / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_HOLD_SolACC / 0.1));
                output.Add(Convert.ToUInt16(item.PWM_SolACC / 0.1));
            }



            return output;
        }
        /// <summary>
        /// Builds the extended general configuration block. Scalar settings are mixed with buffers
        /// from the helper methods and with raw arrays. Scalars are written as signed 16-bit values
        /// at the resolution each divisor sets: 0.1 means tenths, 0.01 hundredths, and 0.001
        /// thousandths. A divisor of 0.001 limits the input to about plus or minus 32.767 before
        /// scaling.
        /// </summary>
        private ByteArray Config_V3_GetBuffer()
        {
            ByteArray output = new ByteArray();

            // This setting has no divisor, so only whole units survive. Convert.ToInt16 rounds a
            // fraction to the nearest integer, and an exact .5 goes to the even neighbour.
            output.Add(Convert.ToInt16(Ajuste.Config.TCU_Torque_Max));
            // AuxOutFlags8_GetBuffer and the other flag helpers called here are defined elsewhere
            // in this partial class. Their output is placed here directly, between the scalar
            // fields.
            output.Add(AuxOutFlags8_GetBuffer());

            output.Add(Convert.ToInt16(Ajuste.Config.ThreStep_RollStart_RPMRange)); 

            // Stored in thousandths, so a setting of 0.25 is written as 250.
            output.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer_DownShift / 0.001)); 
            output.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Transbrake_GearSelect));

            // The throttle-timer table goes here, between the transbrake gear selection and the
            // blow-off settings.
            output.Add(AutoGearBox_Timers_GetBuffer());

            // Each blow-off setting has its own resolution. The two delta-TPS values are in
            // tenths, while the MAP value and the timer are in thousandths.
            output.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_DeltaTPS_Neg / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_DeltaTPS_Pos / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_MAP_ToAct / 0.001));
            output.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_Tmr / 0.001));
            // The six colour components are written without scaling, foreground first and then
            // background. Each one is in blue, red, green order.
            output.Add(Convert.ToInt16(Ajuste.Config.DialBoard_Blue));
            output.Add(Convert.ToInt16(Ajuste.Config.DialBoard_Red));
            output.Add(Convert.ToInt16(Ajuste.Config.DialBoard_Green));
            output.Add(Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Blue));
            output.Add(Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Red));
            output.Add(Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Green));
            // These two strain-gauge force thresholds are in thousandths. The gain that follows is
            // a whole number.
            output.Add(Convert.ToInt16(Ajuste.Config.GCM_Stgage_Force_Forward / 0.001));
            output.Add(Convert.ToInt16(Ajuste.Config.GCM_Stgage_Force_backward / 0.001));
            output.Add(Convert.ToInt16(Ajuste.Config.GCM_Stgage_Gain));
            // In hundredths, so 1.5 becomes 150.
            output.Add(Convert.ToInt16(Ajuste.Config.MainRelay_Time / 0.01));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_Tps_Out_0 / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_Tps_Out_100 / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_Tps_Min_Out / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_Pump_Freq_PWM));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_2Step_PWM));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_2Step_Enrich / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_2Step_Retard / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_RPM_Min));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_RPM_Max));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_Return_Ramp_Time / 0.01));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_Return_Ramp_Pwm));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_Inj_OFF_Delay / 0.01));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_Inj_OFF_Ramp / 0.01));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_Inj_Stage_Delay / 0.01));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_Ign_OFF_Ramp / 0.01));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_Ign_Stage_Delay / 0.01));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_Ign_OFF_Delay / 0.01));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_EngineTemp_Min_Prot / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_AirTemp_Min_Prot / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.WMI_EgtTemp_Min_Prot / 0.1));

            output.Add(Convert.ToInt16(Ajuste.Config.GCM_TPS_Min_AtmUpshift / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.GCM_TPS_Min_PowerRed_UpShift / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.GCM_RPM_Min_PowerRed_UpShift));
            output.Add(Convert.ToInt16(Ajuste.Config.GCM_RPM_Min_PowerRed_DnShift));

            // Each blip table is followed by its header array. The close header is scaled to
            // tenths, but the open header is written as whole units. Every element of each array
            // is written, so the header length changes the size of this block.
            output.Add(Blip_EtcClose_Table_GetBuffer());
            for (int count = 0; count < Ajuste.Config.Blip_EtcCloseHeader.Length; count++)
                output.Add(Convert.ToInt16(Ajuste.Config.Blip_EtcCloseHeader[count] / 0.1));

            // The open-table header has no divisor, unlike the close header above. Any fraction in
            // its elements is rounded away.
            output.Add(Blip_EtcOpen_Table_GetBuffer());
            for (int count = 0; count < Ajuste.Config.Blip_EtcOpenHeader.Length; count++)
                output.Add(Convert.ToInt16(Ajuste.Config.Blip_EtcOpenHeader[count]));
           
            output.Add(Convert.ToInt16(Ajuste.Config.FuelDiffPressureReference / 0.001));
            output.Add(Convert.ToInt16(Ajuste.Config.TCU_GCM_Cut_Trg / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.EGate_Overload_PWM / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.EGate_Overload_Time / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.EGate_Max_PWM / 0.1));

            output.Add(Convert.ToInt16(Ajuste.Config.Blip_Act_Delay / 0.01));

            // The hold-correction table goes here, between the blip activation delay and the boost
            // blade settings.
            output.Add(AutoGearBox_Hold_Corr_Table_GetBuffer());

            // Blade counts and RPM dividers for two boost inputs, written as whole numbers. They
            // are paired as count then divider for each input.
            output.Add(Convert.ToInt16(Ajuste.Config.Boost3BladeQtde));
            output.Add(Convert.ToInt16(Ajuste.Config.Boost3RPMDivider));
            output.Add(Convert.ToInt16(Ajuste.Config.Boost4BladeQtde));
            output.Add(Convert.ToInt16(Ajuste.Config.Boost4RPMDivider));

            // The blip delay table and the per-gear timer table follow each other directly. The
            // timer table always adds a fixed-size block.
            output.Add(Blip_Delay_Table_GetBuffer());

            output.Add(AutoGearBox_General_Timers_Table_GetBuffer());

            output.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Low_Load));
            output.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_High_Load));

            // The upshift table is written before the downshift table. The two share the same row
            // layout, so only their position tells them apart.
            output.Add(AutoGearBox_GearShift_PWM_Table_Up_Table_GetBuffer());
            output.Add(AutoGearBox_GearShift_PWM_Table_Dn_Table_GetBuffer());

            // Both virtual-output maps go through the same bit-packing helper, clutch first and
            // then handbrake. Each adds one packed entry per item.
            output.Add(AutoGearbox_Solenoid_Generic_Config_GetBuffer(Ajuste.Config.AutoGearBox_Vitual_Clutch_Table));
            output.Add(AutoGearbox_Solenoid_Generic_Config_GetBuffer(Ajuste.Config.AutoGearBox_Vitual_Handbrake_Table));

            // The upshift and downshift intermediate maps are built by a helper that is not
            // defined in this file.
            output.Add(AutoGearboxOutIntermMapFull_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up_Full));
            output.Add(AutoGearboxOutIntermMapFull_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Dn_Full));

            // Tooth counts for the two input shafts are stored in tenths, so a count of 23 is
            // written as 230.
            output.Add(Convert.ToInt16(Ajuste.Config.Intermed_InputShaft_1_Teeths / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.Intermed_InputShaft_2_Teeths / 0.1));

            // The launch gear sequence is copied element by element with no scaling. Its length is
            // set by the array itself, not by a fixed count.
            for (int count = 0; count < Ajuste.Config.AutoGearBox_Launch_Gear_Seq_Table.Length; count++)
                output.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Launch_Gear_Seq_Table[count]));

            // This is the last field of the block. It is in thousandths, so 2 becomes 2000.
            output.Add(Convert.ToInt16(Ajuste.Config.TimeBased_Engine_Shut_Off / 0.001));
            return output;
        }
        /// <summary>
        /// Writes four values per row of the throttle-timer table. The row with key 0 is scaled to
        /// tenths, and every other row is scaled to thousandths. All values are unsigned, so every
        /// entry must be zero or more.
        /// </summary>
        private ByteArray AutoGearBox_Timers_GetBuffer()
        {
            ByteArray output = new ByteArray();
            FTManager_Bll.FTAdjust.Functions.AutoGearBox_Timer_TableItem item = null;
            foreach (int count in Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Keys)
            {
                item = Ajuste.Config.AutoGearBox_Timers_Table.Tbl[count];
                // Key 0 gets coarser scaling than the other rows. A TPS value of 50 in that row
                // becomes 500, while 0.25 in any other row becomes 250.
                if (count == 0)
                {
                    output.Add(Convert.ToUInt16(item.TPS_1 / 0.1));
                    output.Add(Convert.ToUInt16(item.TPS_2 / 0.1));
                    output.Add(Convert.ToUInt16(item.TPS_3 / 0.1));
                    output.Add(Convert.ToUInt16(item.TPS_4 / 0.1));
                }
                else
                {
                    // At 0.001 resolution, the unsigned range allows at most 65.535 before
                    // scaling. Anything above that throws.
                    output.Add(Convert.ToUInt16(item.TPS_1 / 0.001));
                    output.Add(Convert.ToUInt16(item.TPS_2 / 0.001));
                    output.Add(Convert.ToUInt16(item.TPS_3 / 0.001));
                    output.Add(Convert.ToUInt16(item.TPS_4 / 0.001));
                }
            }
            return output;
        }
        /// <summary>
        /// Writes five values per row of the hold-correction table: four TPS columns and then
        /// DownShift. The row with key 0 is written as unsigned tenths. The other rows are written
        /// unscaled as signed values, so only those rows can hold negative corrections.
        /// </summary>
        private ByteArray AutoGearBox_Hold_Corr_Table_GetBuffer()
        {
            ByteArray output = new ByteArray();
            FTManager_Bll.FTAdjust.Functions.AutoGearBox_Hold_Corr_TableItem item = null;
            foreach (int count in Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl.Keys)
            {
                item = Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl[count];
                // In the row with key 0, a negative value throws, because ToUInt16 cannot
                // represent it.
                if (count == 0)
                {
                    output.Add(Convert.ToUInt16(item.TPS_1 / 0.1));
                    output.Add(Convert.ToUInt16(item.TPS_2 / 0.1));
                    output.Add(Convert.ToUInt16(item.TPS_3 / 0.1));
                    output.Add(Convert.ToUInt16(item.TPS_4 / 0.1));
                    output.Add(Convert.ToUInt16(item.DownShift / 0.1));
                }
                else
                {
                    // These rows have no divisor, so 12.4 is sent as 12. Values between -32768 and
                    // 32767 are accepted.
                    output.Add(Convert.ToInt16(item.TPS_1));
                    output.Add(Convert.ToInt16(item.TPS_2));
                    output.Add(Convert.ToInt16(item.TPS_3));
                    output.Add(Convert.ToInt16(item.TPS_4));
                    output.Add(Convert.ToInt16(item.DownShift));
                }
            }
            return output;
        }
        /// <summary>
        /// Writes four time and TPS pairs per row of the throttle-close blip table. Times are in
        /// thousandths and TPS is in tenths, so a pair of 0.05 and 20 becomes 50 and 200.
        /// </summary>
        private ByteArray Blip_EtcClose_Table_GetBuffer()
        {
            ByteArray output = new ByteArray();
            FTManager_Bll.FTAdjust.Functions.Blip_EtcClose_TableItem item = null;
            foreach (int count in Ajuste.Config.Blip_EtcClose_Table.Tbl.Keys)
            {
                item = Ajuste.Config.Blip_EtcClose_Table.Tbl[count];
                // Time and TPS alternate inside each row, and they are not grouped by kind.
                output.Add(Convert.ToUInt16(item.TIME_1 / 0.001));
                output.Add(Convert.ToUInt16(item.TPS_1 / 0.1));
                output.Add(Convert.ToUInt16(item.TIME_2 / 0.001));
                output.Add(Convert.ToUInt16(item.TPS_2 / 0.1));
                output.Add(Convert.ToUInt16(item.TIME_3 / 0.001));
                output.Add(Convert.ToUInt16(item.TPS_3 / 0.1));
                output.Add(Convert.ToUInt16(item.TIME_4 / 0.001));
                output.Add(Convert.ToUInt16(item.TPS_4 / 0.1));
            }
            return output;
        }
        /// <summary>
        /// Uses the same eight-field layout and scaling as the close table, but reads the
        /// open-table rows.
        /// </summary>
        private ByteArray Blip_EtcOpen_Table_GetBuffer()
        {
            ByteArray output = new ByteArray();
            FTManager_Bll.FTAdjust.Functions.Blip_EtcOpen_TableItem item = null;
            foreach (int count in Ajuste.Config.Blip_EtcOpen_Table.Tbl.Keys)
            {
                item = Ajuste.Config.Blip_EtcOpen_Table.Tbl[count];
                output.Add(Convert.ToUInt16(item.TIME_1 / 0.001));
                output.Add(Convert.ToUInt16(item.TPS_1 / 0.1));
                output.Add(Convert.ToUInt16(item.TIME_2 / 0.001));
                output.Add(Convert.ToUInt16(item.TPS_2 / 0.1));
                output.Add(Convert.ToUInt16(item.TIME_3 / 0.001));
                output.Add(Convert.ToUInt16(item.TPS_3 / 0.1));
                output.Add(Convert.ToUInt16(item.TIME_4 / 0.001));
                output.Add(Convert.ToUInt16(item.TPS_4 / 0.1));
            }
            return output;
        }
        /// <summary>
        /// Writes the upshift delay and then the downshift delay for each row, both in unsigned
        /// thousandths. A delay of 0.12 becomes 120.
        /// </summary>
        private ByteArray Blip_Delay_Table_GetBuffer()
        {
            ByteArray output = new ByteArray();
            FTManager_Bll.FTAdjust.Functions.Blip_Delay_TableItem item = null;
            // The keys of this table are doubles, unlike the integer keys in the other tables.
            // They are used only to look up each row.
            foreach (double count in Ajuste.Config.Blip_Delay_Table.Tbl.Keys)
            {
                item = Ajuste.Config.Blip_Delay_Table.Tbl[count];
                output.Add(Convert.ToUInt16(item.UpShift_Delay / 0.001));
                output.Add(Convert.ToUInt16(item.DownShift_Delay / 0.001));
            }
            return output;
        }

        /// <summary>
        /// Always writes exactly 13 rows, indices 0 through 12, whatever else the table holds. Each
        /// row has 14 unsigned fields, so the block has 182 values. The table must have an entry
        /// for every one of those indices.
        /// </summary>
        private ByteArray AutoGearBox_General_Timers_Table_GetBuffer()
        {
            ByteArray output = new ByteArray();
            // The bound uses <=, so 12 is included in the loop.
            for (int Count = 0; Count <= 12; Count++)
            {
                // The table is indexed directly by position instead of by walking its keys. Rows
                // beyond 12 are never written.
                FTManager_Bll.FTAdjust.Functions.AutoGearBox_Gear_Config_TableItem item = Ajuste.Config.AutoGearBox_Gear_Config_Table.Tbl[Count];
                // The first eight fields are the on-hold, rise-ramp, off-hold and fall-ramp times,
                // in thousandths. For each one, the low-load value comes before the high-load
                // value.
                output.Add(Convert.ToUInt16(item.On_Hold_LowLoad / 0.001));
                output.Add(Convert.ToUInt16(item.On_Hold_HighLoad / 0.001));
                output.Add(Convert.ToUInt16(item.Rise_Ramp_LowLoad / 0.001));
                output.Add(Convert.ToUInt16(item.Rise_Ramp_HighLoad / 0.001));
                output.Add(Convert.ToUInt16(item.Off_Hold_LowLoad / 0.001));
                output.Add(Convert.ToUInt16(item.Off_Hold_HighLoad / 0.001));
                output.Add(Convert.ToUInt16(item.Fall_Ramp_LowLoad / 0.001));
                output.Add(Convert.ToUInt16(item.Fall_Ramp_HighLoad / 0.001));
                // The last six fields are PWM levels in tenths, in the same low-then-high pairing
                // as the times above.
                output.Add(Convert.ToUInt16(item.On_Hold_PWM_LowLoad / 0.1));
                output.Add(Convert.ToUInt16(item.On_Hold_PWM_HighLoad / 0.1));
                output.Add(Convert.ToUInt16(item.Final_PWM_LowLoad / 0.1));
                output.Add(Convert.ToUInt16(item.Final_PWM_HighLoad / 0.1));
                output.Add(Convert.ToUInt16(item.Off_Hold_PWM_LowLoad / 0.1));
                output.Add(Convert.ToUInt16(item.Off_Hold_PWM_HighLoad / 0.1));
            }
            return output;
        }

        /// <summary>
        /// Writes ten signed PWM values per row of the upshift table, in tenths: solenoids A to H,
        /// then LP and ACC. There is no hold value here, unlike the PWM table at the top.
        /// </summary>
        private ByteArray AutoGearBox_GearShift_PWM_Table_Up_Table_GetBuffer()
        {
            ByteArray output = new ByteArray();
            FTManager_Bll.FTAdjust.Functions.AutoGearBox_GearShift_Config_TableItem item = null;
            foreach (int count in Ajuste.Config.AutoGearBox_GearShift_Config_Up_Table.Table.Keys)
            {
                item = Ajuste.Config.AutoGearBox_GearShift_Config_Up_Table.Table[count];
                output.Add(Convert.ToInt16(item.PWM_SolA / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolB / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolC / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolD / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolE / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolF / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolG / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolH / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolLP / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolACC / 0.1));
            }
            return output;
        }
        /// <summary>
        /// Same layout as the upshift writer, but it reads the downshift table. The two methods
        /// must stay field-for-field identical for the device to read both blocks the same way.
        /// </summary>
        private ByteArray AutoGearBox_GearShift_PWM_Table_Dn_Table_GetBuffer()
        {
            ByteArray output = new ByteArray();
            FTManager_Bll.FTAdjust.Functions.AutoGearBox_GearShift_Config_TableItem item = null;
            foreach (int count in Ajuste.Config.AutoGearBox_GearShift_Config_Dn_Table.Table.Keys)
            {
                item = Ajuste.Config.AutoGearBox_GearShift_Config_Dn_Table.Table[count];
                output.Add(Convert.ToInt16(item.PWM_SolA / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolB / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolC / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolD / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolE / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolF / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolG / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolH / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolLP / 0.1));
                output.Add(Convert.ToInt16(item.PWM_SolACC / 0.1));
            }
            return output;
        }

        /// <summary>
        /// Packs each item's eight solenoid booleans into a 16-bit BitArray, which
        /// BitMisc.FromReverseBitArray turns into bytes. One packed entry is appended per item. An
        /// empty Items array gives an empty buffer.
        /// </summary>
        private ByteArray AutoGearbox_Solenoid_Generic_Config_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOut_Generic_Config autoGearboxOutMap)
        {
            ByteArray output = new ByteArray();
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // Only bits 0 to 7 are set below. Bits 8 to 15 stay false after SetAll(false).
                BitArray b = new BitArray(16);
                b.SetAll(false);
                // Solenoid_1 goes in bit 0, and so on up to Solenoid_8 in bit 7.
                b.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                b.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                b.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                b.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                b.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                b.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                b.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                b.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                byte[] myBytes = BitMisc.FromReverseBitArray(b);
                output.Add(myBytes);
            }
            return output;
        }

        /// <summary>
        /// Builds the electric-vehicle configuration block. Inverter, battery, DC-DC, pump,
        /// creeping, reverse, brake and light settings are mixed with flag, map and alert buffers
        /// from helpers defined elsewhere in the class. Most fields are signed 16-bit whole
        /// numbers, and scaled fields use tenths, hundredths or thousandths.
        /// </summary>
        private ByteArray Config_EV_GetBuffer()
        {
            ByteArray output = new ByteArray();
            output.Add(Convert.ToInt16(Ajuste.Config.EV_Inv_Max_Amp));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_Eng_Nom_Amp));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Max_Slip / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Only_Speed));
            // The UTV map buffer sits between the regen speed setting and the pedal-timing
            // settings.
            output.Add(UTVMaps_GetBuffer());
            output.Add(Convert.ToInt16(Ajuste.Config.EV_EPedalPos_TimeTrig / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_ClutchPedalPressToDetect / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMinToAllowTorque));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMaxToAllowRegen));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_InverterModels));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_BmsModels));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_MaxPosTorque));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_MaxNegTorque));
            output.Add(EV_DCDCForceStates_GetBuffer());
            output.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinVoltage));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMaxVoltage));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinHVBatSOC));
            output.Add(WaterPumpFlags_GetBuffer());
            output.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMinTemp));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMaxTemp));
            output.Add(EV_ScreenCfg_GetBuffer());
            output.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleQty));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleTimeMs));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingTorqueLimit));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingSpeedTarget));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingRPMTarget));
            // The creeping flags go after the creeping targets and before the PID gains. The
            // reverse group repeats the same pattern further down.
            output.Add(EV_Creeping_Flags_GetBuffer());
            // The PID gains have no divisor, so they are written as whole numbers.
            output.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Proportional));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Integral));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Derivative));
            output.Add(EV_Reverse_Flags_GetBuffer());
            output.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseTorqueLimit));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedTarget));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseRPMTarget));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Proportional));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Integral));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Derivative));
            output.Add(ServoBrakeFlags_GetBuffer());
            // Servo-brake pressures are in thousandths, which limits them to about 32.767 before
            // scaling.
            output.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressLo / 0.001));
            output.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressHi / 0.001));
            output.Add(Convert.ToInt16(Ajuste.Config.ServoBrakeTimeBeforePedalRelease));
            output.Add(BreakLightFlags_GetBuffer());
            output.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenHi / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenLo / 0.1));
            output.Add(TailLightFlags_GetBuffer());
            output.Add(EV_Flags_GetBuffer());
            output.Add(Convert.ToInt16(Ajuste.Config.EV_Creeping_RampupTime));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_ObcModels));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedDCL));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedCCL));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_PrechargeTime));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_TorquePer_PWM_Out_Freq));
            output.Add(EV_AuxOutFlags1_GetBuffer());
            output.Add(Convert.ToInt16(Ajuste.Config.EV_PowertrainMaxPower));
            // Battery energy is in tenths, so 45.6 kWh is written as 456.
            output.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryEnergy_kWh / 0.1));
            // The three alert buffers go one after another: enable, then actions, then output.
            output.Add(EV_AlertEnable_GetBuffer());
            output.Add(EV_AlertActionsFlags_GetBuffer());
            output.Add(EV_AlertOutput_GetBuffer());
            output.Add(Convert.ToInt16(Ajuste.Config.EV_RegenSPDTrigger));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_TorqueMinTPS / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_DCDC_DCL_Min));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryMinVoltage / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryMaxVoltage / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryNomVoltage / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_ServobrakeSafeWorkPress / 0.001));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostHiPressAlert / 0.001));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostPressDeltaAlert / 0.001));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostTimeDeltaAlert / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_OCV_Max / 0.1));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_OCV_Min / 0.1));
            // Battery capacities are in hundredths, so 60.25 becomes 6025. The input must stay
            // below about 327.67.
            output.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_Capacity / 0.01));
            output.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_ChargeCapacity / 0.01));
            return output;
        }

    }
}
