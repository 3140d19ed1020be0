/*
 * Turns the tune's settings in Ajuste.Config into ByteArray buffers. Each value is divided by its
 * resolution step, converted to a 16-bit integer and appended in a fixed order.
 * Config_V3_GetBuffer and Config_EV_GetBuffer build two large sections field by field and splice
 * in the buffers returned by table helpers, so each helper's row and column order becomes part of
 * the section layout. Every helper shown here starts a fresh ByteArray, only reads from
 * Ajuste.Config and returns the filled buffer. A value is identified only by its position, so
 * adding, removing or reordering any Add shifts every later field.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {


        /// <summary>
        /// Appends 20 unsigned values per row of the PWM table: a hold value and then an active
        /// value for each of solenoids A to H, LP and ACC, all in tenths. Convert.ToUInt16 rounds
        /// to the nearest integer rather than truncating. For example, 45.3 / 0.1 evaluates to
        /// 452.999..., which rounds to 453. A negative value, or one that scales past 65535, throws
        /// OverflowException instead of wrapping.
        /// </summary>
        private ByteArray AutoGearBox_PWM_GetBuffer()
        {
            ByteArray ba = new ByteArray();
            AutoGearBox_Pwm_TableItem ti = null;
            // Rows are written in the order the Keys collection yields them, and the buffer grows
            // by 20 values for each row in the table.
            foreach (int rowIdx in Ajuste.Config.AutoGearBox_Pwm_Table.Table.Keys)
            {
                ti = Ajuste.Config.AutoGearBox_Pwm_Table.Table[rowIdx];
                ba.Add(Convert.ToUInt16(ti.PWM_HOLD_SolA / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_SolA / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_HOLD_SolB / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_SolB / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_HOLD_SolC / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_SolC / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_HOLD_SolD / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_SolD / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_HOLD_SolE / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_SolE / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_HOLD_SolF / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_SolF / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_HOLD_SolG / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_SolG / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_HOLD_SolH / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_SolH / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_HOLD_SolLP / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_SolLP / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_HOLD_SolACC / 0.1));
                ba.Add(Convert.ToUInt16(ti.PWM_SolACC / 0.1));

            }
            return ba;
        }


        /// <summary>
        /// Field order here is the section layout. The divisor sets each field's resolution: 0.001
        /// stores thousandths, 0.01 hundredths, 0.1 tenths, and no divisor stores the value as a
        /// rounded whole number. Every field goes through Convert.ToInt16, so the scaled result
        /// must fall within -32768 to 32767 or OverflowException is thrown.
        /// </summary>
        private ByteArray Config_V3_GetBuffer()
        {

            ByteArray ba = new ByteArray();
            ba.Add(Convert.ToInt16(Ajuste.Config.TCU_Torque_Max));
            // The returned buffer is inserted whole at this position, so its length moves the
            // offset of every field after it.
            ba.Add(AuxOutFlags8_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.ThreStep_RollStart_RPMRange));
            // A downshift minimum timer of 0.25 is written as 250. Anything above 32.767 scales
            // past the Int16 range and throws.
            ba.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer_DownShift / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Transbrake_GearSelect));
            // The gearbox timers table is spliced in here, between the transbrake gear select and
            // the blow-off values. Its row count therefore decides where the blow-off fields land.
            ba.Add(AutoGearBox_Timers_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_DeltaTPS_Neg / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_DeltaTPS_Pos / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_MAP_ToAct / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_Tmr / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.DialBoard_Blue));
            ba.Add(Convert.ToInt16(Ajuste.Config.DialBoard_Red));
            ba.Add(Convert.ToInt16(Ajuste.Config.DialBoard_Green));
            ba.Add(Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Blue));
            ba.Add(Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Red));
            ba.Add(Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Green));
            ba.Add(Convert.ToInt16(Ajuste.Config.GCM_Stgage_Force_Forward / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.GCM_Stgage_Force_backward / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.GCM_Stgage_Gain));
            ba.Add(Convert.ToInt16(Ajuste.Config.MainRelay_Time / 0.01));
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
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_EngineTemp_Min_Prot / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_AirTemp_Min_Prot / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.WMI_EgtTemp_Min_Prot / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.GCM_TPS_Min_AtmUpshift / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.GCM_TPS_Min_PowerRed_UpShift / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.GCM_RPM_Min_PowerRed_UpShift));
            ba.Add(Convert.ToInt16(Ajuste.Config.GCM_RPM_Min_PowerRed_DnShift));
            // The ETC close table is followed by its header array, and the ETC open table by its
            // own header. The close header is scaled to tenths, while the open header is written
            // as whole numbers. Each header's Length sets how many values it contributes.
            ba.Add(Blip_EtcClose_Table_GetBuffer());
            for (int i = 0; i < Ajuste.Config.Blip_EtcCloseHeader.Length; i++) ba.Add(Convert.ToInt16(Ajuste.Config.Blip_EtcCloseHeader[i] / 0.1));
            ba.Add(Blip_EtcOpen_Table_GetBuffer());
            for (int i = 0; i < Ajuste.Config.Blip_EtcOpenHeader.Length; i++) ba.Add(Convert.ToInt16(Ajuste.Config.Blip_EtcOpenHeader[i]));
            ba.Add(Convert.ToInt16(Ajuste.Config.FuelDiffPressureReference / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.TCU_GCM_Cut_Trg / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EGate_Overload_PWM / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EGate_Overload_Time / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EGate_Max_PWM / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.Blip_Act_Delay / 0.01));
            // The hold correction table sits between the blip activation delay and the
            // Boost3/Boost4 blade and divider values.
            ba.Add(AutoGearBox_Hold_Corr_Table_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost3BladeQtde));
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost3RPMDivider));
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost4BladeQtde));
            ba.Add(Convert.ToInt16(Ajuste.Config.Boost4RPMDivider));
            // The blip delay table comes first, then the 13 fixed gear rows, and the load
            // thresholds follow both.
            ba.Add(Blip_Delay_Table_GetBuffer());
            ba.Add(AutoGearBox_General_Timers_Table_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Low_Load));
            ba.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_High_Load));
            // The upshift PWM rows are written before the downshift rows, using the same per-row
            // layout for each.
            ba.Add(AutoGearBox_GearShift_PWM_Table_Up_Table_GetBuffer());
            ba.Add(AutoGearBox_GearShift_PWM_Table_Dn_Table_GetBuffer());
            // The clutch table and then the handbrake table each contribute one packed solenoid
            // entry per item.
            ba.Add(AutoGearbox_Solenoid_Generic_Config_GetBuffer(Ajuste.Config.AutoGearBox_Vitual_Clutch_Table));
            ba.Add(AutoGearbox_Solenoid_Generic_Config_GetBuffer(Ajuste.Config.AutoGearBox_Vitual_Handbrake_Table));
            // Both intermediate output maps are built by the same helper: up first, then down.
            ba.Add(AutoGearboxOutIntermMapFull_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up_Full));
            ba.Add(AutoGearboxOutIntermMapFull_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Dn_Full));
            ba.Add(Convert.ToInt16(Ajuste.Config.Intermed_InputShaft_1_Teeths / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.Intermed_InputShaft_2_Teeths / 0.1));
            // One whole-number entry is written per element of the launch gear sequence, so the
            // array length sets the count.
            for (int i = 0; i < Ajuste.Config.AutoGearBox_Launch_Gear_Seq_Table.Length; i++) ba.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Launch_Gear_Seq_Table[i]));
            // A shut-off time of 2.5 is written as 2500. This is the last field of the section.
            ba.Add(Convert.ToInt16(Ajuste.Config.TimeBased_Engine_Shut_Off / 0.001));
            return ba;
        }


        /// <summary>
        /// The row with key 0 is written in tenths, and every other row in thousandths. All four
        /// values per row are unsigned. For example, TPS_1 = 25.0 in row 0 gives 250, and TPS_1 =
        /// 0.150 in row 3 gives 150. Non-zero rows are limited to 65.535 before overflow, and any
        /// negative value throws.
        /// </summary>
        private ByteArray AutoGearBox_Timers_GetBuffer()
        {
            ByteArray ba = new ByteArray();
            AutoGearBox_Timer_TableItem ti = null;
            foreach (int rowIdx in Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Keys)
            {
                ti = Ajuste.Config.AutoGearBox_Timers_Table.Tbl[rowIdx];
                // The scale is chosen by the key's value, not by the row's position in the
                // enumeration. Whichever row carries key 0 therefore gets tenths, wherever it
                // appears.
                if (rowIdx == 0)
                {
                    ba.Add(Convert.ToUInt16(ti.TPS_1 / 0.1));
                    ba.Add(Convert.ToUInt16(ti.TPS_2 / 0.1));
                    ba.Add(Convert.ToUInt16(ti.TPS_3 / 0.1));
                    ba.Add(Convert.ToUInt16(ti.TPS_4 / 0.1));
                }
                else
                {
                    ba.Add(Convert.ToUInt16(ti.TPS_1 / 0.001));
                    ba.Add(Convert.ToUInt16(ti.TPS_2 / 0.001));
                    ba.Add(Convert.ToUInt16(ti.TPS_3 / 0.001));
                    ba.Add(Convert.ToUInt16(ti.TPS_4 / 0.001));
                }

            }
            return ba;
        }

        /// <summary>
        /// Five values are written per row: TPS_1 to TPS_4 and then DownShift. Row 0 is unsigned
        /// tenths, so it cannot hold negatives. The other rows are signed and unscaled, rounded to
        /// whole numbers: -12.4 is written as -12 and 7.5 as 8 (ties round to even).
        /// </summary>
        private ByteArray AutoGearBox_Hold_Corr_Table_GetBuffer()
        {
            ByteArray ba = new ByteArray();
            AutoGearBox_Hold_Corr_TableItem ti = null;
            foreach (int rowIdx in Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl.Keys)
            {
                ti = Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl[rowIdx];
                if (rowIdx == 0)
                {
                    ba.Add(Convert.ToUInt16(ti.TPS_1 / 0.1));
                    ba.Add(Convert.ToUInt16(ti.TPS_2 / 0.1));
                    ba.Add(Convert.ToUInt16(ti.TPS_3 / 0.1));
                    ba.Add(Convert.ToUInt16(ti.TPS_4 / 0.1));
                    ba.Add(Convert.ToUInt16(ti.DownShift / 0.1));
                }
                else
                {
                    // No divisor is applied here, so any fraction in a correction value is lost to
                    // rounding.
                    ba.Add(Convert.ToInt16(ti.TPS_1));
                    ba.Add(Convert.ToInt16(ti.TPS_2));
                    ba.Add(Convert.ToInt16(ti.TPS_3));
                    ba.Add(Convert.ToInt16(ti.TPS_4));
                    ba.Add(Convert.ToInt16(ti.DownShift));
                }

            }
            return ba;
        }

        /// <summary>
        /// Each row holds four time/TPS pairs, interleaved as time then TPS. Time is in thousandths
        /// and TPS in tenths, both unsigned. For example, TIME_1 = 0.035 and TPS_1 = 12.5 are
        /// written as 35 and 125.
        /// </summary>
        private ByteArray Blip_EtcClose_Table_GetBuffer()
        {
            ByteArray ba = new ByteArray();
            Blip_EtcClose_TableItem ti = null;
            foreach (int rowIdx in Ajuste.Config.Blip_EtcClose_Table.Tbl.Keys)
            {
                ti = Ajuste.Config.Blip_EtcClose_Table.Tbl[rowIdx];
                ba.Add(Convert.ToUInt16(ti.TIME_1 / 0.001));
                ba.Add(Convert.ToUInt16(ti.TPS_1 / 0.1));
                ba.Add(Convert.ToUInt16(ti.TIME_2 / 0.001));
                ba.Add(Convert.ToUInt16(ti.TPS_2 / 0.1));
                ba.Add(Convert.ToUInt16(ti.TIME_3 / 0.001));
                ba.Add(Convert.ToUInt16(ti.TPS_3 / 0.1));
                ba.Add(Convert.ToUInt16(ti.TIME_4 / 0.001));
                ba.Add(Convert.ToUInt16(ti.TPS_4 / 0.1));
            }
            return ba;
        }

        /// <summary>
        /// The layout and scaling are identical to the ETC close table, applied to the open table's
        /// rows.
        /// </summary>
        private ByteArray Blip_EtcOpen_Table_GetBuffer()
        {
            ByteArray ba = new ByteArray();
            Blip_EtcOpen_TableItem ti = null;
            foreach (int rowIdx in Ajuste.Config.Blip_EtcOpen_Table.Tbl.Keys)
            {
                ti = Ajuste.Config.Blip_EtcOpen_Table.Tbl[rowIdx];
                ba.Add(Convert.ToUInt16(ti.TIME_1 / 0.001));
                ba.Add(Convert.ToUInt16(ti.TPS_1 / 0.1));
                ba.Add(Convert.ToUInt16(ti.TIME_2 / 0.001));
                ba.Add(Convert.ToUInt16(ti.TPS_2 / 0.1));
                ba.Add(Convert.ToUInt16(ti.TIME_3 / 0.001));
                ba.Add(Convert.ToUInt16(ti.TPS_3 / 0.1));
                ba.Add(Convert.ToUInt16(ti.TIME_4 / 0.001));
                ba.Add(Convert.ToUInt16(ti.TPS_4 / 0.1));
            }
            return ba;
        }

        private ByteArray Blip_Delay_Table_GetBuffer()
        {
            ByteArray ba = new ByteArray();
            Blip_Delay_TableItem ti = null;
            // This table is keyed by double rather than int. Two unsigned thousandth values are
            // written per row: the upshift delay, then the downshift delay.
            foreach (double rowIdx in Ajuste.Config.Blip_Delay_Table.Tbl.Keys)
            {
                ti = Ajuste.Config.Blip_Delay_Table.Tbl[rowIdx];
                ba.Add(Convert.ToUInt16(ti.UpShift_Delay / 0.001));
                ba.Add(Convert.ToUInt16(ti.DownShift_Delay / 0.001));
            }
            return ba;
        }

        private ByteArray AutoGearBox_General_Timers_Table_GetBuffer()
        {
            ByteArray ba = new ByteArray();
            AutoGearBox_Gear_Config_TableItem ti = null;
            // Exactly 13 rows are read, keys 0 through 12 inclusive, whatever the table's size.
            // The indexer must find each of these keys, and any rows with other keys are skipped.
            for (int i = 0; i <= 12; i++)
            {
                ti = Ajuste.Config.AutoGearBox_Gear_Config_Table.Tbl[i];

                // Each row writes eight timing values in thousandths, then six PWM values in
                // tenths. Within each pair, the low-load value comes before the high-load value.
                // That makes 14 unsigned values per row and 182 in all.
                ba.Add(Convert.ToUInt16(ti.On_Hold_LowLoad / 0.001));
                ba.Add(Convert.ToUInt16(ti.On_Hold_HighLoad / 0.001));
                ba.Add(Convert.ToUInt16(ti.Rise_Ramp_LowLoad / 0.001));
                ba.Add(Convert.ToUInt16(ti.Rise_Ramp_HighLoad / 0.001));
                ba.Add(Convert.ToUInt16(ti.Off_Hold_LowLoad / 0.001));
                ba.Add(Convert.ToUInt16(ti.Off_Hold_HighLoad / 0.001));
                ba.Add(Convert.ToUInt16(ti.Fall_Ramp_LowLoad / 0.001));
                ba.Add(Convert.ToUInt16(ti.Fall_Ramp_HighLoad / 0.001));
                ba.Add(Convert.ToUInt16(ti.On_Hold_PWM_LowLoad / 0.1));
                ba.Add(Convert.ToUInt16(ti.On_Hold_PWM_HighLoad / 0.1));
                ba.Add(Convert.ToUInt16(ti.Final_PWM_LowLoad / 0.1));
                ba.Add(Convert.ToUInt16(ti.Final_PWM_HighLoad / 0.1));
                ba.Add(Convert.ToUInt16(ti.Off_Hold_PWM_LowLoad / 0.1));
                ba.Add(Convert.ToUInt16(ti.Off_Hold_PWM_HighLoad / 0.1));
            }
            return ba;
        }

        /// <summary>
        /// Unlike the PWM table, these values are signed Int16. A negative PWM such as -5.0 is
        /// stored as -50, and the limits are -3276.8 to 3276.7. Ten values are written per row,
        /// solenoids A to H then LP and ACC, with no hold entries.
        /// </summary>
        private ByteArray AutoGearBox_GearShift_PWM_Table_Up_Table_GetBuffer()
        {
            ByteArray ba = new ByteArray();
            AutoGearBox_GearShift_Config_TableItem ti = null;
            foreach (int rowIdx in Ajuste.Config.AutoGearBox_GearShift_Config_Up_Table.Table.Keys)
            {
                ti = Ajuste.Config.AutoGearBox_GearShift_Config_Up_Table.Table[rowIdx];
                ba.Add(Convert.ToInt16(ti.PWM_SolA / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolB / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolC / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolD / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolE / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolF / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolG / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolH / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolLP / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolACC / 0.1));
            }
            return ba;
        }

        /// <summary>
        /// The same ten-value signed layout is applied to the downshift table. Config_V3_GetBuffer
        /// appends this table directly after the upshift table.
        /// </summary>
        private ByteArray AutoGearBox_GearShift_PWM_Table_Dn_Table_GetBuffer()
        {
            ByteArray ba = new ByteArray();
            AutoGearBox_GearShift_Config_TableItem ti = null;
            foreach (int rowIdx in Ajuste.Config.AutoGearBox_GearShift_Config_Dn_Table.Table.Keys)
            {
                ti = Ajuste.Config.AutoGearBox_GearShift_Config_Dn_Table.Table[rowIdx];
                ba.Add(Convert.ToInt16(ti.PWM_SolA / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolB / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolC / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolD / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolE / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolF / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolG / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolH / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolLP / 0.1));
                ba.Add(Convert.ToInt16(ti.PWM_SolACC / 0.1));
            }
            return ba;
        }

        /// <summary>
        /// Packs each item's eight solenoid flags into bits 0 to 7 of a 16-bit BitArray, and bits 8
        /// to 15 stay false. For example, if only Solenoid_1 and Solenoid_3 are true, bits 0 and 2
        /// are set. The bit array is converted to bytes by BitMisc.FromReverseBitArray, and those
        /// bytes are appended as produced.
        /// </summary>
        private ByteArray AutoGearbox_Solenoid_Generic_Config_GetBuffer(AutoGearboxOut_Generic_Config autoGearboxOutMap)
        {
            ByteArray ba = new ByteArray();
            // The number of items sets the number of entries, and an empty Items array yields an
            // empty buffer.
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // A new BitArray is created for every item, so no flags carry over from the
                // previous item.
                BitArray bitArr = new BitArray(16, false);
                bitArr.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                bitArr.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                bitArr.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                bitArr.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                bitArr.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                bitArr.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                bitArr.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                bitArr.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);
                byte[] temp = BitMisc.FromReverseBitArray(bitArr);
                ba.Add(temp);
            }
            return ba;
        }



        /// <summary>
        /// Builds the electric-vehicle section in a fixed field order. Nested flag and table
        /// buffers are spliced in between the scalar fields. Scalars without a divisor are rounded
        /// to whole numbers by Convert.ToInt16. Scaled scalars follow the same resolutions as the
        /// V3 section, and every scaled result must fit in -32768 to 32767.
        /// </summary>
        private ByteArray Config_EV_GetBuffer()
        {
            ByteArray ba = new ByteArray();
            //EV Start

            ba.Add(Convert.ToInt16(Ajuste.Config.EV_Inv_Max_Amp));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_Eng_Nom_Amp));
            // Regen max slip is stored in tenths, so 2.5 is written as 25.
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Max_Slip / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Only_Speed));
            // The maps buffer is inserted between the regen-only speed and the pedal time trigger.
            // Its size shifts every later EV field.
            ba.Add(UTVMaps_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_EPedalPos_TimeTrig / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ClutchPedalPressToDetect / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMinToAllowTorque));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMaxToAllowRegen));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_InverterModels));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BmsModels));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_MaxPosTorque));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_MaxNegTorque));
            // Each group of flags or states is appended as a nested buffer right before the
            // scalars for the same feature, such as the DC-DC, water pump and screen values.
            ba.Add(EV_DCDCForceStates_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinVoltage));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMaxVoltage));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinHVBatSOC));
            ba.Add(WaterPumpFlags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMinTemp));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMaxTemp));
            ba.Add(EV_ScreenCfg_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleQty));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleTimeMs));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingTorqueLimit));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingSpeedTarget));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingRPMTarget));
            // The creeping flags sit after the creeping torque, speed and RPM targets and before
            // the creeping PID gains. The reverse flags then start the reverse group in the same
            // way.
            ba.Add(EV_Creeping_Flags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Proportional));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Integral));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Derivative));
            ba.Add(EV_Reverse_Flags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseTorqueLimit));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedTarget));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseRPMTarget));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Proportional));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Integral));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Derivative));
            // The servo-brake flags are followed by the low and high pressures. Each pressure is
            // in thousandths, so 1.2 becomes 1200 and anything above 32.767 throws.
            ba.Add(ServoBrakeFlags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressLo / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressHi / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.ServoBrakeTimeBeforePedalRelease));
            // The brake-light flags come before the two regen thresholds, which are in tenths. The
            // tail-light flags and the general EV flags follow those thresholds.
            ba.Add(BreakLightFlags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenHi / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenLo / 0.1));
            ba.Add(TailLightFlags_GetBuffer());
            ba.Add(EV_Flags_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_Creeping_RampupTime));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ObcModels));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedDCL));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedCCL));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_PrechargeTime));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_TorquePer_PWM_Out_Freq));
            // The auxiliary output flags are placed between the torque PWM output frequency and
            // the powertrain max power.
            ba.Add(EV_AuxOutFlags1_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_PowertrainMaxPower));
            // Battery energy is in tenths, so 75.5 kWh is written as 755. Values above 3276.7
            // overflow.
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryEnergy_kWh / 0.1));
            // Three alert buffers are written back to back in a fixed order: enable, actions, then
            // output.
            ba.Add(EV_AlertEnable_GetBuffer());
            ba.Add(EV_AlertActionsFlags_GetBuffer());
            ba.Add(EV_AlertOutput_GetBuffer());
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_RegenSPDTrigger));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_TorqueMinTPS / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_DCDC_DCL_Min));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryMinVoltage / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryMaxVoltage / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryNomVoltage / 0.1));
            // The three brake-boost pressure values use thousandths, while the following time
            // value uses tenths.
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_ServobrakeSafeWorkPress / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostHiPressAlert / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostPressDeltaAlert / 0.001));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostTimeDeltaAlert / 0.1));
            // The open-circuit voltage limits are in tenths, so 403.2 becomes 4032.
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_OCV_Max / 0.1));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_OCV_Min / 0.1));
            // Both capacity fields are in hundredths, so 200 becomes 20000. Anything above 327.67
            // overflows Int16 and throws.
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_Capacity / 0.01));
            ba.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_ChargeCapacity / 0.01));
            return ba;
        }
    }
}
