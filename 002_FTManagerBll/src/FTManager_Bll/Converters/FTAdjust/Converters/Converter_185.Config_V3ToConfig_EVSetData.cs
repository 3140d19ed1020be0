/*
 * Decodes two fixed-layout configuration blocks from a byte buffer into the shared Ajuste.Config
 * object. Config_V3_SetData covers gearbox, blip, blow-off, water-methanol and related settings,
 * and Config_EV_SetData covers electric-drivetrain settings. Each method reads fields in a fixed
 * order through one running offset j. It turns signed or unsigned 16-bit integers into doubles and
 * applies a per-field scale such as 0.1 or 0.001. Nested tables are cut out as fixed-length slices
 * and handed to helpers, which start their own offset at zero and rebuild the target table row by
 * row. Because the reads share that offset, the order of statements is the buffer layout.
 */
using System;
using System.Collections;
using System.Linq;

using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {

        /// <summary>
        /// Reads the V3 block from offset 0 of the given slice. Every ToShort read and
        /// SubArrayFromRefIdx cut moves the same cursor j, so each statement's position here is its
        /// position in the buffer. Inserting, removing or reordering one line shifts every field
        /// after it. Fields without a multiplier keep the raw integer, and the others are scaled
        /// down, so a raw 1500 with * 0.001 becomes 1.5.
        /// </summary>
        private void Config_V3_SetData(ByteArray buffer)
        {
	        try
	        {
                int j = 0;
    
                Ajuste.Config.TCU_Torque_Max = Convert.ToDouble(buffer.ToShort(ref j));
				
				// Eight bytes are cut off as a unit for the aux-out flags, so the next field
				// starts 8 bytes further on.
				AuxOutFlags8_SetData(buffer.SubArrayFromRefIdx(ref j, 8));
				
                Ajuste.Config.ThreStep_RollStart_RPMRange = Convert.ToDouble(buffer.ToShort(ref j));

                // The minimum downshift timer is in thousandths, so a raw 250 gives 0.25. The
                // transbrake gear select that follows is kept unscaled.
                Ajuste.Config.AutoGearbox_Gear_Min_Timer_DownShift  = Convert.ToDouble(buffer.ToShort(ref j)) * 0.001;
                Ajuste.Config.AutoGearbox_Transbrake_GearSelect     = Convert.ToDouble(buffer.ToShort(ref j));
				// The timer table gets a fixed 248-byte slice. At four 2-byte values per row that
				// is room for 31 rows, so this length and AutoGearBox_Timer_Table.TABLECAPACITY
				// have to be changed together.
				AutoGearBox_Timers_SetData(buffer.SubArrayFromRefIdx(ref j, 248));

                // The blow-off delta TPS values are in tenths (raw 35 becomes 3.5), while the MAP
                // trigger and the timer are in thousandths.
                Ajuste.Config.ElecBlowOff_DeltaTPS_Neg = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.ElecBlowOff_DeltaTPS_Pos = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.ElecBlowOff_MAP_ToAct    = Convert.ToDouble(buffer.ToShort(ref j)) * 0.001;
                Ajuste.Config.ElecBlowOff_Tmr          = Convert.ToDouble(buffer.ToShort(ref j)) * 0.001;

                // Six raw colour components are read in the order blue, red, green, first for the
                // dial and then for its background.
                Ajuste.Config.DialBoard_Blue = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.DialBoard_Red = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.DialBoard_Green = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.DialBoard_BackColor_Blue = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.DialBoard_BackColor_Red = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.DialBoard_BackColor_Green = Convert.ToDouble(buffer.ToShort(ref j));

				// The two force thresholds are in thousandths, and the gain is stored raw.
				Ajuste.Config.GCM_Stgage_Force_Forward  = Convert.ToDouble(buffer.ToShort(ref j)) * 0.001;
				Ajuste.Config.GCM_Stgage_Force_backward = Convert.ToDouble(buffer.ToShort(ref j)) * 0.001;
				Ajuste.Config.GCM_Stgage_Gain            = Convert.ToDouble(buffer.ToShort(ref j));

                // Main relay time is in hundredths, so a raw 150 becomes 1.5.
                Ajuste.Config.MainRelay_Time = Convert.ToDouble(buffer.ToShort(ref j)) * 0.01;

                // The WMI group is twenty consecutive shorts with mixed scales. TPS, enrichment,
                // retard and temperatures are in tenths, ramp and delay times in hundredths, and
                // frequency, PWM and RPM are raw. Each multiplier must stay with its own field.
                Ajuste.Config.WMI_Tps_Out_0 = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.WMI_Tps_Out_100 = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.WMI_Tps_Min_Out = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.WMI_Pump_Freq_PWM = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.WMI_2Step_PWM = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.WMI_2Step_Enrich = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.WMI_2Step_Retard = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.WMI_RPM_Min = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.WMI_RPM_Max = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.WMI_Return_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref j)) * 0.01;
                Ajuste.Config.WMI_Return_Ramp_Pwm = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.WMI_Inj_OFF_Delay = Convert.ToDouble(buffer.ToShort(ref j)) * 0.01;
                Ajuste.Config.WMI_Inj_OFF_Ramp = Convert.ToDouble(buffer.ToShort(ref j)) * 0.01;
                Ajuste.Config.WMI_Inj_Stage_Delay = Convert.ToDouble(buffer.ToShort(ref j)) * 0.01;
                Ajuste.Config.WMI_Ign_OFF_Ramp = Convert.ToDouble(buffer.ToShort(ref j)) * 0.01;
                Ajuste.Config.WMI_Ign_Stage_Delay = Convert.ToDouble(buffer.ToShort(ref j)) * 0.01;
                Ajuste.Config.WMI_Ign_OFF_Delay = Convert.ToDouble(buffer.ToShort(ref j)) * 0.01;
                Ajuste.Config.WMI_EngineTemp_Min_Prot = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.WMI_AirTemp_Min_Prot = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.WMI_EgtTemp_Min_Prot = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;

                Ajuste.Config.GCM_TPS_Min_AtmUpshift = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.GCM_TPS_Min_PowerRed_UpShift = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.GCM_RPM_Min_PowerRed_UpShift = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.GCM_RPM_Min_PowerRed_DnShift = Convert.ToDouble(buffer.ToShort(ref j));

				// Each etc-close row holds four time/TPS pairs, which is eight 2-byte values or 16
				// bytes, so the 144-byte slice covers 9 rows.
				Blip_EtcClose_Table_SetData(buffer.SubArrayFromRefIdx(ref j, 144));
				
				// The header follows the table directly. Its array length, not a constant here,
				// decides how many unsigned 2-byte values are consumed, so resizing
				// Blip_EtcCloseHeader shifts every later field. Values are in tenths, so a raw
				// 1000 becomes 100.0.
				for (int i = 0; i < Ajuste.Config.Blip_EtcCloseHeader.Length; i++)
                {
                    Ajuste.Config.Blip_EtcCloseHeader[i] = Convert.ToDouble(buffer.ToUShort(ref j)) * 0.1;
				}
				
				Blip_EtcOpen_Table_SetData(buffer.SubArrayFromRefIdx(ref j, 144));
				
				// Unlike the close header, open-header values are stored raw with no scale, while
				// the array length still sets how many values are read.
				for (int i = 0; i < Ajuste.Config.Blip_EtcOpenHeader.Length; i++)
                {
                    Ajuste.Config.Blip_EtcOpenHeader[i] = Convert.ToDouble(buffer.ToUShort(ref j));
				}

                // The fuel pressure reference is in thousandths, the next four values are in
                // tenths, and the blip actuation delay is in hundredths.
                Ajuste.Config.FuelDiffPressureReference = Convert.ToDouble(buffer.ToShort(ref j)) * 0.001;
                Ajuste.Config.TCU_GCM_Cut_Trg           = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.EGate_Overload_PWM = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.EGate_Overload_Time = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.EGate_Max_PWM = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.Blip_Act_Delay = Convert.ToDouble(buffer.ToShort(ref j)) * 0.01;

				// At five 2-byte values per row, 140 bytes gives 14 rows for the hold correction
				// table.
				AutoGearBox_Hold_Corr_Table_SetData(buffer.SubArrayFromRefIdx(ref j, 140));

                // The two blade counts and two RPM dividers are stored as raw integers.
                Ajuste.Config.Boost3BladeQtde   = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.Boost3RPMDivider  = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.Boost4BladeQtde   = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.Boost4RPMDivider  = Convert.ToDouble(buffer.ToShort(ref j));
                
                // Two 2-byte delays per row means the 36 bytes cover 9 rows.
                Blip_Delay_Table_SetData(buffer.SubArrayFromRefIdx(ref j, 36));

                // The 364 bytes are exactly 13 rows of fourteen 2-byte values (13 × 28), which
                // matches the fixed 0..12 loop in AutoGearBox_Gear_Config_Table_SetData.
                AutoGearBox_Gear_Config_Table_SetData(buffer.SubArrayFromRefIdx(ref j, 364));
				
                Ajuste.Config.AutoGearBox_Low_Load              = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.AutoGearBox_High_Load             = Convert.ToDouble(buffer.ToShort(ref j));

				// Each PWM row is ten signed 2-byte values, so each 200-byte slice holds 10 rows.
				// The up and down tables share one layout and are read back to back, up first.
				AutoGearBox_GearShift_PWM_Table_Up_SetData(buffer.SubArrayFromRefIdx(ref j, 200));
				AutoGearBox_GearShift_PWM_Table_Dn_SetData(buffer.SubArrayFromRefIdx(ref j, 200));
				// The virtual clutch and handbrake maps take 26 bytes each at two bytes per item,
				// which is 13 items when Items has that length.
				AutoGearbox_Solenoid_Generic_Config_SetData(Ajuste.Config.AutoGearBox_Vitual_Clutch_Table, buffer.SubArrayFromRefIdx(ref j, 26));
				AutoGearbox_Solenoid_Generic_Config_SetData(Ajuste.Config.AutoGearBox_Vitual_Handbrake_Table, buffer.SubArrayFromRefIdx(ref j, 26));
				// The two intermediate output maps take 50 bytes each, with the up map read before
				// the down map.
				AutoGearboxOutIntermMapFull_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up_Full, buffer.SubArrayFromRefIdx(ref j, 50));
				AutoGearboxOutIntermMapFull_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Dn_Full, buffer.SubArrayFromRefIdx(ref j, 50));
				
				// Both tooth counts are stored in tenths, so a raw 235 becomes 23.5.
				Ajuste.Config.Intermed_InputShaft_1_Teeths      = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
				Ajuste.Config.Intermed_InputShaft_2_Teeths      = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;

				// As with the blip headers, this array's length sets how many unsigned 2-byte
				// values are read, and the values are kept raw.
				for (int i = 0; i < Ajuste.Config.AutoGearBox_Launch_Gear_Seq_Table.Length; i++)
				{
					Ajuste.Config.AutoGearBox_Launch_Gear_Seq_Table[i] = Convert.ToDouble(buffer.ToUShort(ref j));
				}
				
                // This is the last V3 field, stored in thousandths, so a raw 3000 becomes 3.0.
                Ajuste.Config.TimeBased_Engine_Shut_Off = Convert.ToDouble(buffer.ToShort(ref j)) * 0.001;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
		
        /// <summary>
        /// Rebuilds the timer table from its own slice, using a local offset that starts at 0. Row
        /// 0 is decoded in tenths and every other row in thousandths, so the same raw 500 becomes
        /// 50.0 in row 0 but 0.5 in row 1. Reads are unsigned, so no value comes out negative.
        /// </summary>
        private void AutoGearBox_Timers_SetData(ByteArray buffer)
        {
            int idx = 0;

            // The table is cleared first so it is rebuilt from key 0 and no rows from an earlier
            // load remain.
            Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Clear();

            for (int i = 0; i < AutoGearBox_Timer_Table.TABLECAPACITY; i++)
            {
                AutoGearBox_Timer_TableItem item = new AutoGearBox_Timer_TableItem();

                if (i == 0)
                {
                    item.TPS_1 = buffer.ToUShort(ref idx) * 0.1;
                    item.TPS_2 = buffer.ToUShort(ref idx) * 0.1;
                    item.TPS_3 = buffer.ToUShort(ref idx) * 0.1;
                    item.TPS_4 = buffer.ToUShort(ref idx) * 0.1;
                }
                else
                {
                    item.TPS_1 = buffer.ToUShort(ref idx) * 0.001;
                    item.TPS_2 = buffer.ToUShort(ref idx) * 0.001;
                    item.TPS_3 = buffer.ToUShort(ref idx) * 0.001;
                    item.TPS_4 = buffer.ToUShort(ref idx) * 0.001;
                }

                Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Add(i, item);
            }
        }

		/// <summary>
		/// Row 0 differs from later rows in both sign and scale. Row 0 is unsigned in tenths, while
		/// later rows are signed and unscaled, so the two bytes that read as -1 in row 1 read as
		/// 6553.5 in row 0.
		/// </summary>
		private void AutoGearBox_Hold_Corr_Table_SetData(ByteArray buffer)
		{
			int idx = 0;

			Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl.Clear();

			for (int i = 0; i < AutoGearBox_Hold_Corr_Table.TABLECAPACITY; i++)
			{
				AutoGearBox_Hold_Corr_TableItem item = new AutoGearBox_Hold_Corr_TableItem();

                // Primeira calibração que é TPS e hold corr
				if (i == 0)
				{
                    item.TPS_1 = buffer.ToUShort(ref idx) * 0.1;
                    item.TPS_2 = buffer.ToUShort(ref idx) * 0.1;
                    item.TPS_3 = buffer.ToUShort(ref idx) * 0.1;
                    item.TPS_4 = buffer.ToUShort(ref idx) * 0.1;
                    item.DownShift = buffer.ToUShort(ref idx) * 0.1;
				}
				else
                {
                    // Signed reads let correction rows carry negative values, and no scale is
                    // applied to them.
                    item.TPS_1 = buffer.ToShort(ref idx);
                    item.TPS_2 = buffer.ToShort(ref idx);
                    item.TPS_3 = buffer.ToShort(ref idx);
                    item.TPS_4 = buffer.ToShort(ref idx);
                    item.DownShift = buffer.ToShort(ref idx);
				}

				Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl.Add(i, item);
			}
		}

        /// <summary>
        /// Each row interleaves time and TPS, with time in thousandths and TPS in tenths, so raw
        /// 200 and 450 give 0.2 and 45.0. The table is cleared and refilled by key up to
        /// TABLECAPACITY.
        /// </summary>
        private void Blip_EtcClose_Table_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.Config.Blip_EtcClose_Table.Tbl.Clear();

            for (int i = 0; i < Blip_EtcClose_Table.TABLECAPACITY; i++)
            {
                Blip_EtcClose_TableItem item = new Blip_EtcClose_TableItem();

                item.TIME_1 = buffer.ToUShort(ref idx) * 0.001;
                item.TPS_1 = buffer.ToUShort(ref idx) * 0.1;

                item.TIME_2 = buffer.ToUShort(ref idx) * 0.001;
                item.TPS_2 = buffer.ToUShort(ref idx) * 0.1;

                item.TIME_3 = buffer.ToUShort(ref idx) * 0.001;
                item.TPS_3 = buffer.ToUShort(ref idx) * 0.1;

                item.TIME_4 = buffer.ToUShort(ref idx) * 0.001;
                item.TPS_4 = buffer.ToUShort(ref idx) * 0.1;

                Ajuste.Config.Blip_EtcClose_Table.Tbl.Add(i, item);
            }
        }

        /// <summary>
        /// Uses the same layout and scaling as the close table but writes to the open table.
        /// </summary>
        private void Blip_EtcOpen_Table_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.Config.Blip_EtcOpen_Table.Tbl.Clear();

            for (int i = 0; i < Blip_EtcOpen_Table.TABLECAPACITY; i++)
            {
                Blip_EtcOpen_TableItem item = new Blip_EtcOpen_TableItem();

                item.TIME_1 = buffer.ToUShort(ref idx) * 0.001;
                item.TPS_1 = buffer.ToUShort(ref idx) * 0.1;

                item.TIME_2 = buffer.ToUShort(ref idx) * 0.001;
                item.TPS_2 = buffer.ToUShort(ref idx) * 0.1;

                item.TIME_3 = buffer.ToUShort(ref idx) * 0.001;
                item.TPS_3 = buffer.ToUShort(ref idx) * 0.1;

                item.TIME_4 = buffer.ToUShort(ref idx) * 0.001;
                item.TPS_4 = buffer.ToUShort(ref idx) * 0.1;

                Ajuste.Config.Blip_EtcOpen_Table.Tbl.Add(i, item);
            }
        }

        /// <summary>
        /// Each row holds two unsigned delays in thousandths, upshift first and then downshift, so
        /// a raw 80 becomes 0.08.
        /// </summary>
        private void Blip_Delay_Table_SetData(ByteArray buffer)
        {
    	    int idx = 0;

    	    Ajuste.Config.Blip_Delay_Table.Tbl.Clear ();

    	    for (int i = 0; i < Blip_Delay_Table.TABLECAPACITY; i++)
            {
    		    Blip_Delay_TableItem item = new Blip_Delay_TableItem ();

    		    item.UpShift_Delay = buffer.ToUShort(ref idx) * 0.001;
    		    item.DownShift_Delay = buffer.ToUShort(ref idx) * 0.001;

    		    Ajuste.Config.Blip_Delay_Table.Tbl.Add (i, item);
            }
        }

		/// <summary>
		/// Fills exactly 13 rows, indices 0 through 12, each with fourteen unsigned values. The
		/// first eight are timings in thousandths and the last six are PWM values in tenths. The
		/// row count is fixed by the loop bound rather than taken from a capacity constant.
		/// </summary>
		private void AutoGearBox_Gear_Config_Table_SetData(ByteArray buffer)
		{
			int index = 0;

			for (int i = 0; i <= 12; i++)
			{
                AutoGearBox_Gear_Config_TableItem conf = new AutoGearBox_Gear_Config_TableItem();
				
                conf.On_Hold_LowLoad = buffer.ToUShort(ref index) * 0.001;
                conf.On_Hold_HighLoad = buffer.ToUShort(ref index) * 0.001;

                conf.Rise_Ramp_LowLoad = buffer.ToUShort(ref index) * 0.001;
                conf.Rise_Ramp_HighLoad = buffer.ToUShort(ref index) * 0.001;

                conf.Off_Hold_LowLoad = buffer.ToUShort(ref index) * 0.001;
                conf.Off_Hold_HighLoad = buffer.ToUShort(ref index) * 0.001;

                conf.Fall_Ramp_LowLoad = buffer.ToUShort(ref index) * 0.001;
                conf.Fall_Ramp_HighLoad = buffer.ToUShort(ref index) * 0.001;

                // The PWM fields switch to tenths, so a raw 655 becomes 65.5.
                conf.On_Hold_PWM_LowLoad = buffer.ToUShort(ref index) * 0.1;
                conf.On_Hold_PWM_HighLoad = buffer.ToUShort(ref index) * 0.1;

                conf.Final_PWM_LowLoad = buffer.ToUShort(ref index) * 0.1;
                conf.Final_PWM_HighLoad = buffer.ToUShort(ref index) * 0.1;

                conf.Off_Hold_PWM_LowLoad = buffer.ToUShort(ref index) * 0.1;
                conf.Off_Hold_PWM_HighLoad = buffer.ToUShort(ref index) * 0.1;

                // Rows are stored through the indexer with no Clear beforehand, unlike the other
                // table loaders in this class.
                Ajuste.Config.AutoGearBox_Gear_Config_Table.Tbl[i] = conf;
			}
		}

		/// <summary>
		/// Each row holds ten signed PWM values in tenths, from SolA to SolH, then LP and ACC, so a
		/// raw 455 becomes 45.5. The row count comes from PWMTABLECAPACITY.
		/// </summary>
		private void AutoGearBox_GearShift_PWM_Table_Up_SetData(ByteArray buffer)
		{
			int idx = 0;

			Ajuste.Config.AutoGearBox_GearShift_Config_Up_Table.Table.Clear();

			for (int i = 0; i < FTManager_Bll.FTAdjust.Functions.AutoGearBox_GearShift_Config_Table.PWMTABLECAPACITY; i++)
			{
				FTManager_Bll.FTAdjust.Functions.AutoGearBox_GearShift_Config_TableItem item = new FTManager_Bll.FTAdjust.Functions.AutoGearBox_GearShift_Config_TableItem();

				item.PWM_SolA   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolB   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolC   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolD   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolE   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolF   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolG   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolH   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolLP  = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolACC = buffer.ToShort(ref idx) * 0.1;

				Ajuste.Config.AutoGearBox_GearShift_Config_Up_Table.Table.Add(i, item);
			}
		}
		
		/// <summary>
		/// Mirrors the up-shift loader but writes to the down-shift table, and both must keep the
		/// same field order.
		/// </summary>
		private void AutoGearBox_GearShift_PWM_Table_Dn_SetData(ByteArray buffer)
		{
			int idx = 0;

			Ajuste.Config.AutoGearBox_GearShift_Config_Dn_Table.Table.Clear();

			for (int i = 0; i < FTManager_Bll.FTAdjust.Functions.AutoGearBox_GearShift_Config_Table.PWMTABLECAPACITY; i++)
			{
				FTManager_Bll.FTAdjust.Functions.AutoGearBox_GearShift_Config_TableItem item = new FTManager_Bll.FTAdjust.Functions.AutoGearBox_GearShift_Config_TableItem();

				item.PWM_SolA   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolB   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolC   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolD   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolE   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolF   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolG   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolH   = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolLP  = buffer.ToShort(ref idx) * 0.1;
				item.PWM_SolACC = buffer.ToShort(ref idx) * 0.1;

				Ajuste.Config.AutoGearBox_GearShift_Config_Dn_Table.Table.Add(i, item);
			}
		}

		/// <summary>
		/// Fills an existing map in place instead of creating rows. Each item takes one 2-byte
		/// chunk, which is turned into a BitArray whose first eight entries become Solenoid_1 to
		/// Solenoid_8. The other entries are not read, and the number of chunks consumed equals
		/// autoGearboxOutMap.Items.Length.
		/// </summary>
		private void AutoGearbox_Solenoid_Generic_Config_SetData(AutoGearboxOut_Generic_Config autoGearboxOutMap, ByteArray buffer)
		{
			int index = 0;

			for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
			{
				// The cursor advances 2 bytes per item however many bits are used, so item i
				// starts at byte 2 × i.
				BitArray b = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray());
				
				autoGearboxOutMap.Items[i].Solenoid_1 = b[0];
			    autoGearboxOutMap.Items[i].Solenoid_2 = b[1];
			    autoGearboxOutMap.Items[i].Solenoid_3 = b[2];
			    autoGearboxOutMap.Items[i].Solenoid_4 = b[3];
			    autoGearboxOutMap.Items[i].Solenoid_5 = b[4];
			    autoGearboxOutMap.Items[i].Solenoid_6 = b[5];
			    autoGearboxOutMap.Items[i].Solenoid_7 = b[6];
			    autoGearboxOutMap.Items[i].Solenoid_8 = b[7];
			}
		}

		
        /// <summary>
        /// Reads the EV block the same way as the V3 block, with one cursor j, a fixed field order
        /// and fixed-size slices for flag groups. Most fields stay raw, and the scaled ones use
        /// tenths, hundredths or thousandths.
        /// </summary>
        private void Config_EV_SetData(ByteArray buffer)
        {
	        try
	        {
                int j = 0;
    
                Ajuste.Config.EV_Inv_Max_Amp            = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_Eng_Nom_Amp            = Convert.ToDouble(buffer.ToShort(ref j));
				// Regen slip is in tenths, so a raw 125 becomes 12.5.
				Ajuste.Config.EV_Regen_Max_Slip	        = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
				Ajuste.Config.EV_Regen_Only_Speed       = Convert.ToDouble(buffer.ToShort(ref j));
				
				// Four bytes go to the UTV maps, and later cuts of 2, 4 or 8 bytes likewise hand
				// whole flag groups to their helpers.
				UTVMaps_SetData(buffer.SubArrayFromRefIdx(ref j, 4));
				
				Ajuste.Config.EV_EPedalPos_TimeTrig		    = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
				Ajuste.Config.EV_ClutchPedalPressToDetect	= Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
				
				Ajuste.Config.EV_BattChargeMinToAllowTorque = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_BattChargeMaxToAllowRegen  = Convert.ToDouble(buffer.ToShort(ref j));
				// Model selectors are stored as raw numbers converted to double.
				Ajuste.Config.EV_InverterModels             = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_BmsModels                  = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_MaxPosTorque               = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_MaxNegTorque               = Convert.ToDouble(buffer.ToShort(ref j));

				EV_DCDCForceStates_SetData(buffer.SubArrayFromRefIdx(ref j, 2));
				
				Ajuste.Config.EV_DCDCMinVoltage				= Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_DCDCMaxVoltage				= Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_DCDCMinHVBatSOC			= Convert.ToDouble(buffer.ToShort(ref j));
				
				WaterPumpFlags_SetData(buffer.SubArrayFromRefIdx(ref j, 4));
				
				Ajuste.Config.EV_WaterPumpMinTemp            = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_WaterPumpMaxTemp            = Convert.ToDouble(buffer.ToShort(ref j));
				
				EV_ScreenCfg_SetData(buffer.SubArrayFromRefIdx(ref j, 4));
				
				Ajuste.Config.EV_MovingAverageSampleQty     = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_MovingAverageSampleTimeMs  = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_CreepingTorqueLimit		= Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_CreepingSpeedTarget		= Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_CreepingRPMTarget			= Convert.ToDouble(buffer.ToShort(ref j));
				
				EV_Creeping_Flags_SetData(buffer.SubArrayFromRefIdx(ref j, 2));
				
				// The PID gains for creeping and reverse are kept as raw integers with no scale.
				Ajuste.Config.EV_CreepingPID_Proportional   = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_CreepingPID_Integral	    = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_CreepingPID_Derivative		= Convert.ToDouble(buffer.ToShort(ref j));
				
				EV_Reverse_Flags_SetData(buffer.SubArrayFromRefIdx(ref j, 2));
				
				Ajuste.Config.EV_ReverseTorqueLimit				        = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_ReverseSpeedTarget		                = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_ReverseRPMTarget			            = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange     = Convert.ToDouble(buffer.ToShort(ref j));
				
				Ajuste.Config.EV_ReversePID_Proportional   = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_ReversePID_Integral	    = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_ReversePID_Derivative		= Convert.ToDouble(buffer.ToShort(ref j));
				
				ServoBrakeFlags_SetData(buffer.SubArrayFromRefIdx(ref j, 2));
				
				// Servo brake pressures are in thousandths, and the release time is raw.
				Ajuste.Config.ServoBrakePressLo              = Convert.ToDouble(buffer.ToShort(ref j)) * 0.001;
				Ajuste.Config.ServoBrakePressHi              = Convert.ToDouble(buffer.ToShort(ref j)) * 0.001;
				Ajuste.Config.ServoBrakeTimeBeforePedalRelease = Convert.ToDouble(buffer.ToShort(ref j));
				
				BreakLightFlags_SetData(buffer.SubArrayFromRefIdx(ref j, 2));
				
				// Brake light regen thresholds are in tenths.
				Ajuste.Config.BrakelightEvRegenHi = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
				Ajuste.Config.BrakelightEvRegenLo = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;			
				
				TailLightFlags_SetData(buffer.SubArrayFromRefIdx(ref j, 2));
				
				EV_Flags_SetData(buffer.SubArrayFromRefIdx(ref j, 2));
				
				Ajuste.Config.EV_Creeping_RampupTime = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_ObcModels = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_BattFixedDCL = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_BattFixedCCL = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_PrechargeTime = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_TorquePer_PWM_Out_Freq = Convert.ToDouble(buffer.ToShort(ref j));
				
				EV_AuxOutFlags1_SetData(buffer.SubArrayFromRefIdx(ref j, 8));
				
				Ajuste.Config.EV_PowertrainMaxPower = Convert.ToDouble(buffer.ToShort(ref j));
				Ajuste.Config.EV_BatteryEnergy_kWh  = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
				
				// The three alert slices take their lengths from SIZE_BYTES constants on the flag
				// types, so changing one of those constants moves every field after it.
				EV_AlertEnable_SetData(buffer.SubArrayFromRefIdx(ref j, EV_AlertEnabledFlagsType.SIZE_BYTES));
				EV_AlertAction_SetData(buffer.SubArrayFromRefIdx(ref j, EV_AlertActionsFlagsType.SIZE_BYTES));
				EV_AlertOutputEnable_SetData(buffer.SubArrayFromRefIdx(ref j, EV_AlertOutputEnableFlagsType.SIZE_BYTES));
				
                Ajuste.Config.EV_RegenSPDTrigger            = Convert.ToDouble(buffer.ToShort(ref j));
                Ajuste.Config.EV_TorqueMinTPS               = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                
                Ajuste.Config.EV_DCDC_DCL_Min               = Convert.ToDouble(buffer.ToShort(ref j));
                
                // Battery voltages are in tenths, so a raw 3600 becomes 360.0.
                Ajuste.Config.EV_BatteryMinVoltage          = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.EV_BatteryMaxVoltage          = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.EV_BatteryNomVoltage          = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                
                // Brake pressures are in thousandths, and the time delta is in tenths.
                Ajuste.Config.EV_ServobrakeSafeWorkPress    = Convert.ToDouble(buffer.ToShort(ref j)) * 0.001;
                Ajuste.Config.EV_BrakeBoostHiPressAlert     = Convert.ToDouble(buffer.ToShort(ref j)) * 0.001;
                Ajuste.Config.EV_BrakeBoostPressDeltaAlert  = Convert.ToDouble(buffer.ToShort(ref j)) * 0.001;
                Ajuste.Config.EV_BrakeBoostTimeDeltaAlert   = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                
                // Open-circuit voltages are in tenths and capacities in hundredths, so a raw 5000
                // capacity becomes 50.0. These are the last four fields of the EV block.
                Ajuste.Config.EV_HV_Batt_OCV_Max            = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.EV_HV_Batt_OCV_Min            = Convert.ToDouble(buffer.ToShort(ref j)) * 0.1;
                Ajuste.Config.EV_HV_Batt_Capacity           = Convert.ToDouble(buffer.ToShort(ref j)) * 0.01;
                Ajuste.Config.EV_HV_Batt_ChargeCapacity     = Convert.ToDouble(buffer.ToShort(ref j)) * 0.01;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
