/*
 * Decodes two fixed-layout byte blocks into the properties and tables of this.Ajuste.Config: one
 * block holds the V3 settings and the other the EV settings. Each entry method walks its buffer
 * with one cursor. It reads signed or unsigned 16-bit values in turn, converts each to a double
 * and scales it, and hands fixed-size byte slices to helper methods. Those helpers fill tables,
 * bit flags and solenoid maps, each using its own local cursor that starts at zero. The order of
 * reads and the slice sizes together define the byte layout, so inserting, removing or resizing
 * any entry shifts every later field. The table helpers rebuild or overwrite the existing config
 * objects in place, so a new call replaces what an earlier load left there.
 */
using System;
using System.Linq;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {

        //V3
        private void Config_V3_SetData(ByteArray buffer)
        {
            try
            {
                // One cursor is passed by ref to every read and slice call, and each call moves it
                // forward. Fields are therefore taken strictly in the order written below, and the
                // buffer must be at least as long as everything read here.
                int readBufferIdx = 0;

                // Unscaled fields keep the raw signed 16-bit value, from -32768 to 32767. Scaled
                // fields are multiplied after the conversion, so a raw 1500 with factor 0.001
                // becomes 1.5.
                this.Ajuste.Config.TCU_Torque_Max = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                // The slice call takes exactly 8 bytes and moves the outer cursor past all of
                // them. The position of the next field depends on this count, not on how many
                // bytes AuxOutFlags8_SetData actually reads from the slice.
                this.AuxOutFlags8_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 8));
                this.Ajuste.Config.ThreStep_RollStart_RPMRange = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                // Factor 0.001 on a signed read: a raw 250 gives 0.25, and a raw -250 gives -0.25.
                this.Ajuste.Config.AutoGearbox_Gear_Min_Timer_DownShift = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.001;
                this.Ajuste.Config.AutoGearbox_Transbrake_GearSelect = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                // The timers helper reads four 16-bit values per row, which is 8 bytes. A 248-byte
                // slice therefore spans 31 rows' worth of data.
                this.AutoGearBox_Timers_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 248));
                // Factor 0.1 on a signed read: a raw 35 gives 3.5, and the largest possible value
                // is 3276.7.
                this.Ajuste.Config.ElecBlowOff_DeltaTPS_Neg = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.ElecBlowOff_DeltaTPS_Pos = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.ElecBlowOff_MAP_ToAct = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.001;
                this.Ajuste.Config.ElecBlowOff_Tmr = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.001;
                // The six colour fields that follow are stored as raw integers with no scaling.
                this.Ajuste.Config.DialBoard_Blue = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.DialBoard_Red = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.DialBoard_Green = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.DialBoard_BackColor_Blue = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.DialBoard_BackColor_Red = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.DialBoard_BackColor_Green = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.GCM_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.001;
                this.Ajuste.Config.GCM_Stgage_Force_backward = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.001;
                this.Ajuste.Config.GCM_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                // Factor 0.01: a raw 150 becomes 1.5.
                this.Ajuste.Config.MainRelay_Time = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.01;
                this.Ajuste.Config.WMI_Tps_Out_0 = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.WMI_Tps_Out_100 = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.WMI_Tps_Min_Out = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.WMI_Pump_Freq_PWM = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.WMI_2Step_PWM = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.WMI_2Step_Enrich = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.WMI_2Step_Retard = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.WMI_RPM_Min = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.WMI_RPM_Max = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                // The WMI ramp and delay fields from here to the next group use factor 0.01, so a
                // raw 200 gives 2.0.
                this.Ajuste.Config.WMI_Return_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.01;
                this.Ajuste.Config.WMI_Return_Ramp_Pwm = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.WMI_Inj_OFF_Delay = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.01;
                this.Ajuste.Config.WMI_Inj_OFF_Ramp = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.01;
                this.Ajuste.Config.WMI_Inj_Stage_Delay = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.01;
                this.Ajuste.Config.WMI_Ign_OFF_Ramp = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.01;
                this.Ajuste.Config.WMI_Ign_Stage_Delay = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.01;
                this.Ajuste.Config.WMI_Ign_OFF_Delay = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.01;
                // The three temperature limits use factor 0.1 on signed reads, so a raw -50 gives
                // -5.0.
                this.Ajuste.Config.WMI_EngineTemp_Min_Prot = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.WMI_AirTemp_Min_Prot = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.WMI_EgtTemp_Min_Prot = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.GCM_TPS_Min_AtmUpshift = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.GCM_TPS_Min_PowerRed_UpShift = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.GCM_RPM_Min_PowerRed_UpShift = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.GCM_RPM_Min_PowerRed_DnShift = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                // Each Blip throttle row is eight 16-bit values, which is 16 bytes. The 144-byte
                // slice therefore covers 9 rows' worth of data.
                this.Blip_EtcClose_Table_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 144));

                // This header has no fixed slice. It consumes two bytes for each element of the
                // existing Blip_EtcCloseHeader array, so that array's length decides where every
                // later field starts. The read is unsigned with factor 0.1, so a raw 65535 becomes
                // 6553.5 and the result is never negative.
                for (int i = 0; i < this.Ajuste.Config.Blip_EtcCloseHeader.Length; i++) this.Ajuste.Config.Blip_EtcCloseHeader[i] = Convert.ToDouble(buffer.ToUShort(ref readBufferIdx)) * 0.1;

                // The open table takes its own 144-byte slice directly after the close header.
                this.Blip_EtcOpen_Table_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 144));

                // Uses the same length-driven pattern as the close header, but the values are
                // unsigned and unscaled.
                for (int i = 0; i < this.Ajuste.Config.Blip_EtcOpenHeader.Length; i++) this.Ajuste.Config.Blip_EtcOpenHeader[i] = Convert.ToDouble(buffer.ToUShort(ref readBufferIdx));

                this.Ajuste.Config.FuelDiffPressureReference = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.001;
                this.Ajuste.Config.TCU_GCM_Cut_Trg = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.EGate_Overload_PWM = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.EGate_Overload_Time = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.EGate_Max_PWM = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.Blip_Act_Delay = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.01;
                // The hold-correction helper reads five 16-bit values per row, which is 10 bytes,
                // so this 140-byte slice spans 14 rows' worth of data.
                this.AutoGearBox_Hold_Corr_Table_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 140));
                this.Ajuste.Config.Boost3BladeQtde = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.Boost3RPMDivider = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.Boost4BladeQtde = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.Boost4RPMDivider = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                // The delay helper reads two 16-bit values per row, which is 4 bytes, so this
                // 36-byte slice spans 9 rows' worth of data.
                this.Blip_Delay_Table_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 36));
                // The gear helper reads 13 gears of 14 values at 2 bytes each, and 13 × 28 = 364.
                // This slice is therefore consumed exactly.
                this.AutoGearBox_Gear_Config_Table_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 364));
                this.Ajuste.Config.AutoGearBox_Low_Load = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.AutoGearBox_High_Load = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                // Each PWM row is ten signed 16-bit values, which is 20 bytes, so this 200-byte
                // slice spans 10 rows' worth of data. The down table follows immediately with the
                // same size.
                this.AutoGearBox_GearShift_PWM_Table_Up_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 200));
                this.AutoGearBox_GearShift_PWM_Table_Dn_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 200));
                // One solenoid decoder fills two different config objects, each from its own
                // 26-byte slice. The clutch-then-handbrake order is part of the layout.
                this.AutoGearbox_Solenoid_Generic_Config_SetData(Ajuste.Config.AutoGearBox_Vitual_Clutch_Table, buffer.SubArrayFromRefIdx(ref readBufferIdx, 26));
                this.AutoGearbox_Solenoid_Generic_Config_SetData(Ajuste.Config.AutoGearBox_Vitual_Handbrake_Table, buffer.SubArrayFromRefIdx(ref readBufferIdx, 26));
                // The up map comes first, then the down map, each in its own 50-byte slice.
                this.AutoGearboxOutIntermMapFull_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up_Full, buffer.SubArrayFromRefIdx(ref readBufferIdx, 50));
                this.AutoGearboxOutIntermMapFull_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Dn_Full, buffer.SubArrayFromRefIdx(ref readBufferIdx, 50));
                this.Ajuste.Config.Intermed_InputShaft_1_Teeths = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.Intermed_InputShaft_2_Teeths = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;

                // Like the Blip headers, this loop has no fixed slice. It consumes two bytes for
                // each element already in AutoGearBox_Launch_Gear_Seq_Table.
                for (int i = 0; i < this.Ajuste.Config.AutoGearBox_Launch_Gear_Seq_Table.Length; i++) this.Ajuste.Config.AutoGearBox_Launch_Gear_Seq_Table[i] = Convert.ToDouble(buffer.ToUShort(ref readBufferIdx));

                // This is the last field read. Any bytes after it in the buffer are ignored.
                this.Ajuste.Config.TimeBased_Engine_Shut_Off = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.001;
            }
            catch (Exception ex)
            {
                // An exception from any read propagates to the caller. Fields assigned before the
                // failure keep their new values, because nothing is rolled back.
                throw ex;
            }
        }

        /// <summary>
        /// Rebuilds the timer table with TABLECAPACITY rows keyed 0 upward. Each row holds four
        /// unsigned values. Row 0 is scaled by 0.1 and every later row by 0.001, so the same raw
        /// 500 becomes 50.0 in row 0 and 0.5 in any other row.
        /// </summary>
        private void AutoGearBox_Timers_SetData(ByteArray buffer)
        {
            int readBufferIdx = 0;

            // The table is emptied first, so it holds only the rows read here and each key is
            // added once per load.
            this.Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Clear();

            for (int i = 0; i < AutoGearBox_Timer_Table.TABLECAPACITY; i++)
            {
                AutoGearBox_Timer_TableItem item = new AutoGearBox_Timer_TableItem();

                // Row 0 uses a different scale from the data rows. Moving this test or changing
                // its index would misscale the whole table.
                if (i == 0)
                {
                    item.TPS_1 = buffer.ToUShort(ref readBufferIdx) * 0.1;
                    item.TPS_2 = buffer.ToUShort(ref readBufferIdx) * 0.1;
                    item.TPS_3 = buffer.ToUShort(ref readBufferIdx) * 0.1;
                    item.TPS_4 = buffer.ToUShort(ref readBufferIdx) * 0.1;
                }
                else
                {
                    item.TPS_1 = buffer.ToUShort(ref readBufferIdx) * 0.001;
                    item.TPS_2 = buffer.ToUShort(ref readBufferIdx) * 0.001;
                    item.TPS_3 = buffer.ToUShort(ref readBufferIdx) * 0.001;
                    item.TPS_4 = buffer.ToUShort(ref readBufferIdx) * 0.001;
                }

                // The key is the loop index, so row keys run 0 to TABLECAPACITY - 1 in read order.
                this.Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Add(i, item);
            }
        }

        /// <summary>
        /// Rebuilds the hold-correction table in the same keyed way. Row 0 reads five unsigned
        /// values scaled by 0.1. Later rows read the same five slots as signed, unscaled integers.
        /// A raw 0xFFFF therefore gives 6553.5 in row 0 but -1 in any other row.
        /// </summary>
        private void AutoGearBox_Hold_Corr_Table_SetData(ByteArray buffer)
        {
            int readBufferIdx = 0;

            // Clearing first means rows from an earlier load never mix with this one.
            this.Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl.Clear();

            for (int i = 0; i < AutoGearBox_Hold_Corr_Table.TABLECAPACITY; i++)
            {
                AutoGearBox_Hold_Corr_TableItem item = new AutoGearBox_Hold_Corr_TableItem();

                if (i == 0)
                {
                    item.TPS_1 = buffer.ToUShort(ref readBufferIdx) * 0.1;
                    item.TPS_2 = buffer.ToUShort(ref readBufferIdx) * 0.1;
                    item.TPS_3 = buffer.ToUShort(ref readBufferIdx) * 0.1;
                    item.TPS_4 = buffer.ToUShort(ref readBufferIdx) * 0.1;
                    item.DownShift = buffer.ToUShort(ref readBufferIdx) * 0.1;
                }
                else
                {
                    // Data rows are signed, so negative corrections can be stored. The values are
                    // raw, with no scale factor.
                    item.TPS_1 = buffer.ToShort(ref readBufferIdx);
                    item.TPS_2 = buffer.ToShort(ref readBufferIdx);
                    item.TPS_3 = buffer.ToShort(ref readBufferIdx);
                    item.TPS_4 = buffer.ToShort(ref readBufferIdx);
                    item.DownShift = buffer.ToShort(ref readBufferIdx);
                }

                this.Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl.Add(i, item);
            }
        }

        /// <summary>
        /// Each row holds four time/throttle pairs, read time first. Times are scaled by 0.001 and
        /// throttle values by 0.1, so raw 250 then 800 give 0.25 and 80.0.
        /// </summary>
        private void Blip_EtcClose_Table_SetData(ByteArray buffer)
        {
            int readBufferIdx = 0;

            // Emptied before rebuilding, so the table ends with exactly TABLECAPACITY rows keyed
            // from 0.
            this.Ajuste.Config.Blip_EtcClose_Table.Tbl.Clear();

            for (int i = 0; i < Blip_EtcClose_Table.TABLECAPACITY; i++)
            {
                Blip_EtcClose_TableItem item = new Blip_EtcClose_TableItem();
                item.TIME_1 = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.TPS_1 = buffer.ToUShort(ref readBufferIdx) * 0.1;
                item.TIME_2 = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.TPS_2 = buffer.ToUShort(ref readBufferIdx) * 0.1;
                item.TIME_3 = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.TPS_3 = buffer.ToUShort(ref readBufferIdx) * 0.1;
                item.TIME_4 = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.TPS_4 = buffer.ToUShort(ref readBufferIdx) * 0.1;

                this.Ajuste.Config.Blip_EtcClose_Table.Tbl.Add(i, item);
            }
        }

        /// <summary>
        /// Uses the same interleaved time/throttle layout and scales as the close table, but fills
        /// Blip_EtcOpen_Table and bounds the loop with that table's own capacity.
        /// </summary>
        private void Blip_EtcOpen_Table_SetData(ByteArray buffer)
        {
            int readBufferIdx = 0;

            this.Ajuste.Config.Blip_EtcOpen_Table.Tbl.Clear();

            for (int i = 0; i < Blip_EtcOpen_Table.TABLECAPACITY; i++)
            {
                Blip_EtcOpen_TableItem item = new Blip_EtcOpen_TableItem();
                item.TIME_1 = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.TPS_1 = buffer.ToUShort(ref readBufferIdx) * 0.1;
                item.TIME_2 = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.TPS_2 = buffer.ToUShort(ref readBufferIdx) * 0.1;
                item.TIME_3 = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.TPS_3 = buffer.ToUShort(ref readBufferIdx) * 0.1;
                item.TIME_4 = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.TPS_4 = buffer.ToUShort(ref readBufferIdx) * 0.1;

                this.Ajuste.Config.Blip_EtcOpen_Table.Tbl.Add(i, item);
            }
        }

        /// <summary>
        /// Each row is an upshift delay followed by a downshift delay, both unsigned and scaled by
        /// 0.001. A raw 120 becomes 0.12.
        /// </summary>
        private void Blip_Delay_Table_SetData(ByteArray buffer)
        {
            int readBufferIdx = 0;

            this.Ajuste.Config.Blip_Delay_Table.Tbl.Clear();

            for (int i = 0; i < Blip_Delay_Table.TABLECAPACITY; i++)
            {
                Blip_Delay_TableItem item = new Blip_Delay_TableItem();
                item.UpShift_Delay = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.DownShift_Delay = buffer.ToUShort(ref readBufferIdx) * 0.001;

                this.Ajuste.Config.Blip_Delay_Table.Tbl.Add(i, item);
            }
        }

        /// <summary>
        /// Fills a fixed 13 gears, indices 0 to 12, instead of a TABLECAPACITY constant. It assigns
        /// through the indexer without clearing first, so only those 13 slots are written. The
        /// eight timing fields use factor 0.001 and the six PWM fields use factor 0.1.
        /// </summary>
        private void AutoGearBox_Gear_Config_Table_SetData(ByteArray buffer)
        {
            int readBufferIdx = 0;

            // The bound is inclusive, giving 13 iterations of 28 bytes each, which is 364 bytes.
            // This must match the slice size the V3 reader passes in.
            for (int gear = 0; gear <= 12; gear++)
            {
                AutoGearBox_Gear_Config_TableItem item = new AutoGearBox_Gear_Config_TableItem();
                // Timing values are read in on-hold, rise, off-hold, fall order, each as a
                // low-load then high-load pair. The same slot order must be kept when writing the
                // block.
                item.On_Hold_LowLoad = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.On_Hold_HighLoad = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.Rise_Ramp_LowLoad = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.Rise_Ramp_HighLoad = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.Off_Hold_LowLoad = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.Off_Hold_HighLoad = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.Fall_Ramp_LowLoad = buffer.ToUShort(ref readBufferIdx) * 0.001;
                item.Fall_Ramp_HighLoad = buffer.ToUShort(ref readBufferIdx) * 0.001;
                // The PWM values start here, again as low-load then high-load pairs, with factor
                // 0.1: a raw 455 becomes 45.5.
                item.On_Hold_PWM_LowLoad = buffer.ToUShort(ref readBufferIdx) * 0.1;
                item.On_Hold_PWM_HighLoad = buffer.ToUShort(ref readBufferIdx) * 0.1;
                item.Final_PWM_LowLoad = buffer.ToUShort(ref readBufferIdx) * 0.1;
                item.Final_PWM_HighLoad = buffer.ToUShort(ref readBufferIdx) * 0.1;
                item.Off_Hold_PWM_LowLoad = buffer.ToUShort(ref readBufferIdx) * 0.1;
                item.Off_Hold_PWM_HighLoad = buffer.ToUShort(ref readBufferIdx) * 0.1;

                this.Ajuste.Config.AutoGearBox_Gear_Config_Table.Tbl[gear] = item;
            }
        }

        /// <summary>
        /// Rebuilds the upshift solenoid PWM table with PWMTABLECAPACITY rows. Each row has ten
        /// signed values scaled by 0.1, so a raw -100 gives -10.0.
        /// </summary>
        private void AutoGearBox_GearShift_PWM_Table_Up_SetData(ByteArray buffer)
        {
            int readBufferIdx = 0;

            // Emptied first so the rows added below, keyed by position, are the only ones present.
            this.Ajuste.Config.AutoGearBox_GearShift_Config_Up_Table.Table.Clear();

            for (int i = 0; i < AutoGearBox_GearShift_Config_Table.PWMTABLECAPACITY; i++)
            {
                AutoGearBox_GearShift_Config_TableItem item = new AutoGearBox_GearShift_Config_TableItem();
                item.PWM_SolA = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolB = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolC = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolD = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolE = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolF = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolG = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolH = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolLP = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolACC = buffer.ToShort(ref readBufferIdx) * 0.1;

                this.Ajuste.Config.AutoGearBox_GearShift_Config_Up_Table.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Uses the same row layout as the upshift table but targets the downshift table. Changing
        /// one reader without the other makes the two blocks decode differently.
        /// </summary>
        private void AutoGearBox_GearShift_PWM_Table_Dn_SetData(ByteArray buffer)
        {
            int readBufferIdx = 0;

            // Emptied first so the rows added below, keyed by position, are the only ones present.
            this.Ajuste.Config.AutoGearBox_GearShift_Config_Dn_Table.Table.Clear();

            for (int i = 0; i < AutoGearBox_GearShift_Config_Table.PWMTABLECAPACITY; i++)
            {
                AutoGearBox_GearShift_Config_TableItem item = new AutoGearBox_GearShift_Config_TableItem();
                item.PWM_SolA = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolB = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolC = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolD = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolE = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolF = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolG = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolH = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolLP = buffer.ToShort(ref readBufferIdx) * 0.1;
                item.PWM_SolACC = buffer.ToShort(ref readBufferIdx) * 0.1;

                this.Ajuste.Config.AutoGearBox_GearShift_Config_Dn_Table.Table.Add(i, item);
            }
        }
        /// <summary>
        /// Fills the Items of the given map in place, using two bytes per position. The loop count
        /// comes from Items.Length, not from the slice. With the 26-byte slices passed by the V3
        /// reader, 13 positions use every byte.
        /// </summary>
        private void AutoGearbox_Solenoid_Generic_Config_SetData(AutoGearboxOut_Generic_Config autoGearboxOutMap, ByteArray buffer)
        {
            // This cursor starts at zero inside the slice and is separate from the caller's
            // cursor.
            int readBufferIdx = 0;

            for (int posIdx = 0; posIdx < autoGearboxOutMap.Items.Length; posIdx++)
            {
                // Each two-byte group is turned into a BitArray by BitMisc.ToReverseBitArray. Only
                // the first eight entries of that array are used, so the remaining bits of the
                // pair never reach the map.
                System.Collections.BitArray barray2Byte = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref readBufferIdx, 2).ToArray());

                // Entry n-1 of the bit array becomes Solenoid_n, for Solenoid_1 to Solenoid_8.
                autoGearboxOutMap.Items[posIdx].Solenoid_1 = barray2Byte[0];
                autoGearboxOutMap.Items[posIdx].Solenoid_2 = barray2Byte[1];
                autoGearboxOutMap.Items[posIdx].Solenoid_3 = barray2Byte[2];
                autoGearboxOutMap.Items[posIdx].Solenoid_4 = barray2Byte[3];
                autoGearboxOutMap.Items[posIdx].Solenoid_5 = barray2Byte[4];
                autoGearboxOutMap.Items[posIdx].Solenoid_6 = barray2Byte[5];
                autoGearboxOutMap.Items[posIdx].Solenoid_7 = barray2Byte[6];
                autoGearboxOutMap.Items[posIdx].Solenoid_8 = barray2Byte[7];
            }
        }
        //EV
        private void Config_EV_SetData(ByteArray buffer)
        {
            try
            {
                // The EV block is read with the same single forward cursor, so its field order and
                // slice sizes form a layout separate from the V3 block.
                int readBufferIdx = 0;

                // The current and torque limits here are stored as raw signed integers with no
                // scaling.
                this.Ajuste.Config.EV_Inv_Max_Amp = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_Eng_Nom_Amp = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_Regen_Max_Slip = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.EV_Regen_Only_Speed = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                // The UTV maps take a 4-byte slice, and reading continues right after it.
                this.UTVMaps_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 4));
                this.Ajuste.Config.EV_EPedalPos_TimeTrig = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.EV_ClutchPedalPressToDetect = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.EV_BattChargeMinToAllowTorque = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_BattChargeMaxToAllowRegen = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                // The inverter, BMS and, further down, OBC model values are stored as raw numbers
                // and converted to double like any other field.
                this.Ajuste.Config.EV_InverterModels = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_BmsModels = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_MaxPosTorque = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_MaxNegTorque = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                // Each two-byte flag slice, such as this one and the creeping, reverse, servo
                // brake, brake light and tail light ones below, is decoded by its own method. The
                // outer cursor moves exactly 2 bytes each time.
                this.EV_DCDCForceStates_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 2));
                this.Ajuste.Config.EV_DCDCMinVoltage = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_DCDCMaxVoltage = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_DCDCMinHVBatSOC = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                // The water pump flags take a 4-byte slice instead of 2, which affects where every
                // following field begins.
                this.WaterPumpFlags_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 4));
                this.Ajuste.Config.EV_WaterPumpMinTemp = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_WaterPumpMaxTemp = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.EV_ScreenCfg_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 4));
                this.Ajuste.Config.EV_MovingAverageSampleQty = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_MovingAverageSampleTimeMs = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_CreepingTorqueLimit = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_CreepingSpeedTarget = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_CreepingRPMTarget = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.EV_Creeping_Flags_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 2));
                // The PID gains for creeping and reverse are stored as raw signed integers with no
                // fractional scaling.
                this.Ajuste.Config.EV_CreepingPID_Proportional = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_CreepingPID_Integral = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_CreepingPID_Derivative = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.EV_Reverse_Flags_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 2));
                this.Ajuste.Config.EV_ReverseTorqueLimit = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_ReverseSpeedTarget = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_ReverseRPMTarget = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_ReversePID_Proportional = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_ReversePID_Integral = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_ReversePID_Derivative = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.ServoBrakeFlags_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 2));
                // Pressure fields use factor 0.001, so a raw 2500 becomes 2.5.
                this.Ajuste.Config.ServoBrakePressLo = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.001;
                this.Ajuste.Config.ServoBrakePressHi = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.001;
                this.Ajuste.Config.ServoBrakeTimeBeforePedalRelease = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.BreakLightFlags_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 2));
                this.Ajuste.Config.BrakelightEvRegenHi = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.BrakelightEvRegenLo = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.TailLightFlags_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 2));
                this.EV_Flags_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 2));
                this.Ajuste.Config.EV_Creeping_RampupTime = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_ObcModels = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_BattFixedDCL = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_BattFixedCCL = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_PrechargeTime = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_TorquePer_PWM_Out_Freq = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                // This auxiliary output flag block is 8 bytes wide.
                this.EV_AuxOutFlags1_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, 8));
                this.Ajuste.Config.EV_PowertrainMaxPower = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                // Factor 0.1: a raw 754 gives 75.4.
                this.Ajuste.Config.EV_BatteryEnergy_kWh = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                // These three alert slice widths come from the SIZE_BYTES constants on the flag
                // types, not from literals. Changing any of those constants moves every field read
                // after it.
                EV_AlertEnable_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, EV_AlertEnabledFlagsType.SIZE_BYTES));
                EV_AlertAction_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, EV_AlertActionsFlagsType.SIZE_BYTES));
                EV_AlertOutputEnable_SetData(buffer.SubArrayFromRefIdx(ref readBufferIdx, EV_AlertOutputEnableFlagsType.SIZE_BYTES));
                this.Ajuste.Config.EV_RegenSPDTrigger = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                this.Ajuste.Config.EV_TorqueMinTPS = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.EV_DCDC_DCL_Min = Convert.ToDouble(buffer.ToShort(ref readBufferIdx));
                // The battery voltage limits use factor 0.1, so a raw 4032 gives 403.2.
                this.Ajuste.Config.EV_BatteryMinVoltage = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.EV_BatteryMaxVoltage = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.EV_BatteryNomVoltage = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.EV_ServobrakeSafeWorkPress = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.001;
                this.Ajuste.Config.EV_BrakeBoostHiPressAlert = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.001;
                this.Ajuste.Config.EV_BrakeBoostPressDeltaAlert = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.001;
                this.Ajuste.Config.EV_BrakeBoostTimeDeltaAlert = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.EV_HV_Batt_OCV_Max = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                this.Ajuste.Config.EV_HV_Batt_OCV_Min = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.1;
                // The capacity fields use factor 0.01: a raw 12050 becomes 120.5.
                this.Ajuste.Config.EV_HV_Batt_Capacity = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.01;
                // This is the last EV field read. Any bytes after it are ignored.
                this.Ajuste.Config.EV_HV_Batt_ChargeCapacity = Convert.ToDouble(buffer.ToShort(ref readBufferIdx)) * 0.01;
            }
            catch (Exception ex)
            {
                // An exception from any read propagates to the caller, and EV fields set before
                // the failure keep their new values.
                throw ex;
            }
        }
    }
}
