/*
 * Serializes the adjustment settings in this.Ajuste.Config into ByteArray buffers: automatic
 * gearbox PWM, timer and hold correction tables, a block of general V3 settings, and a block of
 * electric-vehicle settings. Each GetBuffer method builds a new ByteArray, appends values in a
 * fixed order and returns it. Only the order of the Add calls decides where each value lands.
 * Numeric settings are divided by a step such as 0.1 or 0.001 and converted to a 16-bit integer,
 * which turns a decimal setting into a whole count of that step. Boolean flags are packed into 16-
 * or 32-bit BitArray masks and passed through BitMisc.FromReverseBitArray. Config_V3_GetBuffer and
 * Config_EV_GetBuffer nest the smaller table and flag buffers inside their own output at fixed
 * points.
 */
using System;
using FTManager_Bll.Converters.FTAdjust;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using Functions = FTManager_Bll.FTAdjust.Functions;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_181 : IConverter
	{
		#region IConverter Members

		#endregion

        /// <summary>
        /// Writes twenty unsigned values for each PWM table row, pairing a HOLD value with a PWM
        /// value for solenoids A to H, then LP, then ACC. Every value is stored in tenths, so 42.5
        /// / 0.1 gives 425. Convert.ToUInt16 rounds to the nearest integer, so a quotient of
        /// 424.99999 from floating-point division still becomes 425. It throws OverflowException
        /// when the scaled value rounds outside 0 to 65535, for example a setting of -1 or one
        /// above 6553.5.
        /// </summary>
        private ByteArray AutoGearBox_PWM_GetBuffer()
		{
            ByteArray b = new ByteArray();
            Functions.AutoGearBox_Pwm_TableItem item = null;
            // Rows are written in the order the Keys collection yields them, with nothing marking
            // where a row starts, so row boundaries follow only from the fixed count of twenty
            // values per row; an empty table adds nothing.
            foreach (int k in this.Ajuste.Config.AutoGearBox_Pwm_Table.Table.Keys)
            {
                item = this.Ajuste.Config.AutoGearBox_Pwm_Table.Table[k];
                // HOLD always comes before PWM within a solenoid pair, so swapping two lines would
                // put each value in the other's slot.
                b.Add(Convert.ToUInt16(item.PWM_HOLD_SolA / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_SolA / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_HOLD_SolB / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_SolB / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_HOLD_SolC / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_SolC / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_HOLD_SolD / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_SolD / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_HOLD_SolE / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_SolE / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_HOLD_SolF / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_SolF / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_HOLD_SolG / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_SolG / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_HOLD_SolH / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_SolH / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_HOLD_SolLP / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_SolLP / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_HOLD_SolACC / 0.1));
                b.Add(Convert.ToUInt16(item.PWM_SolACC / 0.1));
            }
			
            return b;
		}

		/// <summary>
		/// Builds the general settings block from scalar settings plus the nested timer, blip and
		/// hold correction buffers, in one fixed sequence. Inserting, removing or reordering any
		/// Add shifts every later value to a new position. Conversion here is signed: each scaled
		/// setting must round into -32768 to 32767, or Convert.ToInt16 throws OverflowException and
		/// no buffer is returned.
		/// </summary>
		private ByteArray Config_V3_GetBuffer()
		{
			ByteArray b = new ByteArray();

			b.Add(Convert.ToInt16(this.Ajuste.Config.TCU_Torque_Max));
			// The auxiliary output flags buffer sits between the torque limit and the roll start
			// RPM range.
			b.Add(this.AuxOutFlags8_GetBuffer());
			b.Add(Convert.ToInt16(this.Ajuste.Config.ThreStep_RollStart_RPMRange));
			// Downshift minimum timer in thousandths: 0.25 / 0.001 gives 250, and anything above
			// about 32.767 overflows Int16.
			b.Add(Convert.ToInt16(this.Ajuste.Config.AutoGearbox_Gear_Min_Timer_DownShift / 0.001));
			b.Add(Convert.ToInt16(this.Ajuste.Config.AutoGearbox_Transbrake_GearSelect));
			// The gearbox timer table goes between the transbrake gear select and the blow-off
			// settings; its length grows with the number of rows in that table.
			b.Add(this.AutoGearBox_Timers_GetBuffer());
			b.Add(Convert.ToInt16(this.Ajuste.Config.ElecBlowOff_DeltaTPS_Neg / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.ElecBlowOff_DeltaTPS_Pos / 0.1));
			// The MAP threshold and timer use a 0.001 step, unlike the two TPS deltas before them,
			// which use 0.1.
			b.Add(Convert.ToInt16(this.Ajuste.Config.ElecBlowOff_MAP_ToAct / 0.001));
			b.Add(Convert.ToInt16(this.Ajuste.Config.ElecBlowOff_Tmr / 0.001));

			// Dial board colour components are written unscaled: foreground blue, red, green, then
			// background in the same order.
			b.Add(Convert.ToInt16(this.Ajuste.Config.DialBoard_Blue));
			b.Add(Convert.ToInt16(this.Ajuste.Config.DialBoard_Red));
			b.Add(Convert.ToInt16(this.Ajuste.Config.DialBoard_Green));
			b.Add(Convert.ToInt16(this.Ajuste.Config.DialBoard_BackColor_Blue));
			b.Add(Convert.ToInt16(this.Ajuste.Config.DialBoard_BackColor_Red));
			b.Add(Convert.ToInt16(this.Ajuste.Config.DialBoard_BackColor_Green));
			b.Add(Convert.ToInt16(this.Ajuste.Config.GCM_Stgage_Force_Forward / 0.001));
			b.Add(Convert.ToInt16(this.Ajuste.Config.GCM_Stgage_Force_backward / 0.001));
			b.Add(Convert.ToInt16(this.Ajuste.Config.GCM_Stgage_Gain));
			// Main relay time in hundredths: 1.5 / 0.01 gives 150.
			b.Add(Convert.ToInt16(this.Ajuste.Config.MainRelay_Time / 0.01));

			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_Tps_Out_0 / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_Tps_Out_100 / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_Tps_Min_Out / 0.1));
			// Pump frequency and 2-step PWM are not scaled, unlike the TPS outputs before them.
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_Pump_Freq_PWM));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_2Step_PWM));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_2Step_Enrich / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_2Step_Retard / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_RPM_Min));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_RPM_Max));
			// The WMI ramp, delay and stage times all use a 0.01 step, so 0.75 becomes 75.
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_Return_Ramp_Time / 0.01));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_Return_Ramp_Pwm));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_Inj_OFF_Delay / 0.01));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_Inj_OFF_Ramp / 0.01));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_Inj_Stage_Delay / 0.01));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_Ign_OFF_Ramp / 0.01));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_Ign_Stage_Delay / 0.01));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_Ign_OFF_Delay / 0.01));
			// Minimum protection temperatures are stored in tenths. Because the conversion is
			// signed, a temperature below zero is accepted, for example -5.5 becomes -55.
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_EngineTemp_Min_Prot / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_AirTemp_Min_Prot / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.WMI_EgtTemp_Min_Prot / 0.1));

			// The two GCM TPS thresholds are stored in tenths; the two RPM thresholds after them
			// are written as whole numbers.
			b.Add(Convert.ToInt16(this.Ajuste.Config.GCM_TPS_Min_AtmUpshift / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.GCM_TPS_Min_PowerRed_UpShift / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.GCM_RPM_Min_PowerRed_UpShift));
			b.Add(Convert.ToInt16(this.Ajuste.Config.GCM_RPM_Min_PowerRed_DnShift));

			// Each blip table is followed directly by its header values. The loop writes one value
			// per header element, so the count depends on the header array's length, and an empty
			// header adds nothing.
			b.Add(Blip_EtcClose_Table_GetBuffer());
			for (int i = 0; i < this.Ajuste.Config.Blip_EtcCloseHeader.Length; i++)
				b.Add(Convert.ToInt16(this.Ajuste.Config.Blip_EtcCloseHeader[i] / 0.1));
						
			b.Add(Blip_EtcOpen_Table_GetBuffer());
			// Open table header values are written unscaled, while the close header values before
			// them are stored in tenths.
			for (int i = 0; i < this.Ajuste.Config.Blip_EtcOpenHeader.Length; i++)
				b.Add(Convert.ToInt16(this.Ajuste.Config.Blip_EtcOpenHeader[i]));

			// Fuel differential pressure reference in thousandths: 3.2 / 0.001 gives 3200.
			b.Add(Convert.ToInt16(this.Ajuste.Config.FuelDiffPressureReference / 0.001));

			b.Add(Convert.ToInt16(this.Ajuste.Config.TCU_GCM_Cut_Trg / 0.1));

			// The wastegate overload PWM, overload time and maximum PWM are all stored in tenths,
			// so 87.5 becomes 875.
			b.Add(Convert.ToInt16(this.Ajuste.Config.EGate_Overload_PWM / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EGate_Overload_Time / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EGate_Max_PWM / 0.1));

			b.Add(Convert.ToInt16(this.Ajuste.Config.Blip_Act_Delay / 0.01));

			// The hold correction table comes before the four blade count and RPM divider values
			// that close the block.
			b.Add(AutoGearBox_Hold_Corr_Table_GetBuffer());
			b.Add(Convert.ToInt16(this.Ajuste.Config.Boost3BladeQtde));
			b.Add(Convert.ToInt16(this.Ajuste.Config.Boost3RPMDivider));
			b.Add(Convert.ToInt16(this.Ajuste.Config.Boost4BladeQtde));
			b.Add(Convert.ToInt16(this.Ajuste.Config.Boost4RPMDivider));

			return b;
		}

		/// <summary>
		/// Writes four unsigned values per timer table row. The row with key 0 is scaled by 0.1 and
		/// every other row by 0.001. So row 0 holds tenths, where 35.0 becomes 350, and the
		/// remaining rows hold thousandths, where 0.35 also becomes 350. Rows other than 0 overflow
		/// above 65.535. The test uses the key itself, not the loop position, so a table with no
		/// key 0 writes every row at the 0.001 step.
		/// </summary>
		private ByteArray AutoGearBox_Timers_GetBuffer()
		{
			ByteArray b = new ByteArray();
			Functions.AutoGearBox_Timer_TableItem item = null;
			foreach (int k in this.Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Keys)
			{
				item = this.Ajuste.Config.AutoGearBox_Timers_Table.Tbl[k];

				if (k == 0)
				{
					b.Add(Convert.ToUInt16(item.TPS_1 / 0.1));
					b.Add(Convert.ToUInt16(item.TPS_2 / 0.1));
					b.Add(Convert.ToUInt16(item.TPS_3 / 0.1));
					b.Add(Convert.ToUInt16(item.TPS_4 / 0.1));
				}
				else
				{
					b.Add(Convert.ToUInt16(item.TPS_1 / 0.001));
					b.Add(Convert.ToUInt16(item.TPS_2 / 0.001));
					b.Add(Convert.ToUInt16(item.TPS_3 / 0.001));
					b.Add(Convert.ToUInt16(item.TPS_4 / 0.001));
				}
			}

			return b;
		}

		/// <summary>
		/// Writes five values per row: TPS_1 to TPS_4, then DownShift. The row with key 0 is stored
		/// unsigned in tenths, so 50.0 becomes 500. Every other row is written as a signed whole
		/// number without scaling, so those rows may hold negative values such as -3. Any
		/// fractional part is rounded to the nearest integer, with halves going to even: 2.6
		/// becomes 3 but 2.5 becomes 2.
		/// </summary>
		private ByteArray AutoGearBox_Hold_Corr_Table_GetBuffer()
		{
			ByteArray b = new ByteArray();
			Functions.AutoGearBox_Hold_Corr_TableItem item = null;
			foreach (int i in this.Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl.Keys)
			{
				item = this.Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl[i];

				if (i == 0)
				{
					b.Add(Convert.ToUInt16(item.TPS_1 / 0.1));
					b.Add(Convert.ToUInt16(item.TPS_2 / 0.1));
					b.Add(Convert.ToUInt16(item.TPS_3 / 0.1));
					b.Add(Convert.ToUInt16(item.TPS_4 / 0.1));
					b.Add(Convert.ToUInt16(item.DownShift / 0.1));
				}
				else
				{
					b.Add(Convert.ToInt16(item.TPS_1));
					b.Add(Convert.ToInt16(item.TPS_2));
					b.Add(Convert.ToInt16(item.TPS_3));
					b.Add(Convert.ToInt16(item.TPS_4));
					b.Add(Convert.ToInt16(item.DownShift));
				}
			}

			return b;
		}

		/// <summary>
		/// Writes eight unsigned values per row as four time and throttle pairs: TIME_n in
		/// thousandths, then TPS_n in tenths. For example, a time of 0.12 and a TPS of 45.5 become
		/// 120 and 455. A time above 65.535, or any value that rounds below zero, throws
		/// OverflowException.
		/// </summary>
		private ByteArray Blip_EtcClose_Table_GetBuffer()
		{
			ByteArray b = new ByteArray();
			Functions.Blip_EtcClose_TableItem item = null;
			foreach (int k in this.Ajuste.Config.Blip_EtcClose_Table.Tbl.Keys)
			{
				item = this.Ajuste.Config.Blip_EtcClose_Table.Tbl[k];
				b.Add(Convert.ToUInt16(item.TIME_1 / 0.001));
				b.Add(Convert.ToUInt16(item.TPS_1 / 0.1));
				b.Add(Convert.ToUInt16(item.TIME_2 / 0.001));
				b.Add(Convert.ToUInt16(item.TPS_2 / 0.1));
				b.Add(Convert.ToUInt16(item.TIME_3 / 0.001));
				b.Add(Convert.ToUInt16(item.TPS_3 / 0.1));
				b.Add(Convert.ToUInt16(item.TIME_4 / 0.001));
				b.Add(Convert.ToUInt16(item.TPS_4 / 0.1));
			}

			return b;
		}

		/// <summary>
		/// Uses the same eight-value row layout and scaling as the close table, so both tables give
		/// buffers of equal length when they have the same number of rows.
		/// </summary>
		private ByteArray Blip_EtcOpen_Table_GetBuffer()
		{
			ByteArray b = new ByteArray();
			Functions.Blip_EtcOpen_TableItem item = null;
			foreach (int k in this.Ajuste.Config.Blip_EtcOpen_Table.Tbl.Keys)
			{
				item = this.Ajuste.Config.Blip_EtcOpen_Table.Tbl[k];
				b.Add(Convert.ToUInt16(item.TIME_1 / 0.001));
				b.Add(Convert.ToUInt16(item.TPS_1 / 0.1));
				b.Add(Convert.ToUInt16(item.TIME_2 / 0.001));
				b.Add(Convert.ToUInt16(item.TPS_2 / 0.1));
				b.Add(Convert.ToUInt16(item.TIME_3 / 0.001));
				b.Add(Convert.ToUInt16(item.TPS_3 / 0.1));
				b.Add(Convert.ToUInt16(item.TIME_4 / 0.001));
				b.Add(Convert.ToUInt16(item.TPS_4 / 0.1));
			}

			return b;
		}

		/// <summary>
		/// Builds the electric-vehicle settings block. Scalar settings are interleaved with flag
		/// buffers, including the bit-packing methods below, each at a fixed point in the sequence.
		/// As in the V3 block, only position identifies a value. Every scaled value must fit Int16,
		/// or the call throws before anything is returned.
		/// </summary>
		private ByteArray Config_EV_GetBuffer()
		{
			ByteArray b = new ByteArray();

			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_Inv_Max_Amp));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_Eng_Nom_Amp));
			// Regen maximum slip in tenths: 12.5 becomes 125.
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_Regen_Max_Slip / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_Regen_Only_Speed));
			// The UTV map enable mask sits between the regen-only speed and the pedal trigger
			// time.
			b.Add(this.UTVMaps_GetBuffer());

			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_EPedalPos_TimeTrig / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_ClutchPedalPressToDetect / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_BattChargeMinToAllowTorque));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_BattChargeMaxToAllowRegen));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_InverterModels));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_BmsModels));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_MaxPosTorque));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_MaxNegTorque));

			// DC-DC force flags come before the DC-DC voltage and state-of-charge limits.
			b.Add(this.EV_DCDCForceStates_GetBuffer());
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_DCDCMinVoltage));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_DCDCMaxVoltage));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_DCDCMinHVBatSOC));

			// Water pump flags come before the pump's minimum and maximum temperatures.
			b.Add(this.WaterPumpFlags_GetBuffer());            
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_WaterPumpMinTemp));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_WaterPumpMaxTemp));

			b.Add(EV_ScreenCfg_GetBuffer());

			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_MovingAverageSampleQty));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_MovingAverageSampleTimeMs));

			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_CreepingTorqueLimit));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_CreepingSpeedTarget));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_CreepingRPMTarget));

			// Creeping flags sit between the creeping targets and the creeping PID gains.
			b.Add(EV_Creeping_Flags_GetBuffer());

			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_CreepingPID_Proportional));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_CreepingPID_Integral));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_CreepingPID_Derivative));

			// Reverse flags follow the same pattern as creeping: flags, targets, then PID gains.
			b.Add(EV_Reverse_Flags_GetBuffer());

			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_ReverseTorqueLimit));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_ReverseSpeedTarget));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_ReverseRPMTarget));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange));

			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_ReversePID_Proportional));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_ReversePID_Integral));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_ReversePID_Derivative));

			b.Add(ServoBrakeFlags_GetBuffer());
			// Servo brake pressures in thousandths: 0.8 becomes 800, and anything above about
			// 32.767 overflows Int16.
			b.Add(Convert.ToInt16(this.Ajuste.Config.ServoBrakePressLo / 0.001));
			b.Add(Convert.ToInt16(this.Ajuste.Config.ServoBrakePressHi / 0.001));
			b.Add(Convert.ToInt16(this.Ajuste.Config.ServoBrakeTimeBeforePedalRelease));

			b.Add(BreakLightFlags_GetBuffer());
			// Brake light regen thresholds are stored in tenths; the high threshold comes before
			// the low one.
			b.Add(Convert.ToInt16(this.Ajuste.Config.BrakelightEvRegenHi / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.BrakelightEvRegenLo / 0.1));

			b.Add(TailLightFlags_GetBuffer());
			// Tail light flags and the general EV flags are appended back to back, each as its own
			// mask.
			b.Add(EV_Flags_GetBuffer());
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_Creeping_RampupTime));

			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_ObcModels));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_BattFixedDCL));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_BattFixedCCL));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_PrechargeTime));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_TorquePer_PWM_Out_Freq));
			b.Add(this.EV_AuxOutFlags1_GetBuffer());

			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_PowertrainMaxPower));
			// Battery energy in tenths of a kWh: 52.3 becomes 523.
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_BatteryEnergy_kWh / 0.1));
			// The alert enable, alert action and alert output buffers follow in that order.
			b.Add(this.EV_AlertEnable_GetBuffer());
			b.Add(this.EV_AlertActionsFlags_GetBuffer());
			b.Add(this.EV_AlertOutput_GetBuffer());

			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_RegenSPDTrigger));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_TorqueMinTPS / 0.1));

			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_DCDC_DCL_Min));
			// Battery voltages are stored in tenths: 400.0 becomes 4000, and values above about
			// 3276.7 overflow.
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_BatteryMinVoltage / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_BatteryMaxVoltage / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_BatteryNomVoltage / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_ServobrakeSafeWorkPress / 0.001));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_BrakeBoostHiPressAlert / 0.001));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_BrakeBoostPressDeltaAlert / 0.001));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_BrakeBoostTimeDeltaAlert / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_HV_Batt_OCV_Max / 0.1));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_HV_Batt_OCV_Min / 0.1));
			// Capacities use a 0.01 step: 120.5 becomes 12050, with a limit of about 327.67.
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_HV_Batt_Capacity / 0.01));
			b.Add(Convert.ToInt16(this.Ajuste.Config.EV_HV_Batt_ChargeCapacity / 0.01));

			return b;
		}

		/// <summary>
		/// Packs the UTV map enables into a 32-bit mask. Bits 0 to 8 hold the torque map enables,
		/// bits 9 to 18 the regen map enables, and bit 19 the torque regen enable; bits 20 to 31
		/// stay false from the constructor. For example, enabling only Torque_RPM_En and
		/// Regen_PedalPos_En sets bits 1 and 9. The bytes written are whatever
		/// BitMisc.FromReverseBitArray returns for this mask.
		/// </summary>
		private ByteArray UTVMaps_GetBuffer()
		{
			ByteArray b = new ByteArray();

			System.Collections.BitArray bitArrayEVCfg = new System.Collections.BitArray(32, false);

			bitArrayEVCfg.Set(0, this.Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En);
			bitArrayEVCfg.Set(1, this.Ajuste.Config.EV_UTVMaps.Torque_RPM_En);
			bitArrayEVCfg.Set(2, this.Ajuste.Config.EV_UTVMaps.Torque_Speed_En);
			bitArrayEVCfg.Set(3, this.Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En);
			bitArrayEVCfg.Set(4, this.Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En);
			bitArrayEVCfg.Set(5, this.Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En);
			bitArrayEVCfg.Set(6, this.Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En);
			bitArrayEVCfg.Set(7, this.Ajuste.Config.EV_UTVMaps.Torque_TempInv_En);
			bitArrayEVCfg.Set(8, this.Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En);
			bitArrayEVCfg.Set(9, this.Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En);
			bitArrayEVCfg.Set(10, this.Ajuste.Config.EV_UTVMaps.Regen_RPM_En);
			bitArrayEVCfg.Set(11, this.Ajuste.Config.EV_UTVMaps.Regen_Speed_En);
			bitArrayEVCfg.Set(12, this.Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En);
			bitArrayEVCfg.Set(13, this.Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En);
			bitArrayEVCfg.Set(14, this.Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En);
			bitArrayEVCfg.Set(15, this.Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En);
			bitArrayEVCfg.Set(16, this.Ajuste.Config.EV_UTVMaps.Regen_TempInv_En);
			bitArrayEVCfg.Set(17, this.Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En);
			bitArrayEVCfg.Set(18, this.Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En);
			bitArrayEVCfg.Set(19, this.Ajuste.Config.EV_UTVMaps.Torque_Regen_En);

			byte[] evcfg = BitMisc.FromReverseBitArray(bitArrayEVCfg);
			b.Add(evcfg);

			return b;
		}

		/// <summary>
		/// Uses a 16-bit mask with five DC-DC flags in bits 0 to 4; bits 5 to 15 are always false.
		/// </summary>
		private ByteArray EV_DCDCForceStates_GetBuffer()
		{
			ByteArray b = new ByteArray();

			System.Collections.BitArray bitArrayEVCfg = new System.Collections.BitArray(16, false);
			bitArrayEVCfg.Set(0, this.Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState);
			bitArrayEVCfg.Set(1, this.Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState);
			bitArrayEVCfg.Set(2, this.Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN);
			bitArrayEVCfg.Set(3, this.Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock);
			bitArrayEVCfg.Set(4, this.Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady);

			byte[] evcfg = BitMisc.FromReverseBitArray(bitArrayEVCfg);
			b.Add(evcfg);

			return b;
		}

		/// <summary>
		/// Only bits 0 to 3 of this 32-bit mask carry flags, in the order inverter temperature,
		/// motor temperature, HV battery temperature, force on inverter; the other 28 bits stay
		/// false.
		/// </summary>
		private ByteArray WaterPumpFlags_GetBuffer()
		{
			ByteArray b = new ByteArray();

			System.Collections.BitArray bitArrayEVCfg = new System.Collections.BitArray(32, false);
			bitArrayEVCfg.Set(0, this.Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp);
			bitArrayEVCfg.Set(1, this.Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp);
			bitArrayEVCfg.Set(2, this.Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp);
			bitArrayEVCfg.Set(3, this.Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter);

			byte[] evcfg = BitMisc.FromReverseBitArray(bitArrayEVCfg);
			b.Add(evcfg);

			return b;
		}

		/// <summary>
		/// Bit 0 holds the servo brake input type and bit 1 forces activation on pedal press; the
		/// remaining 14 bits are false.
		/// </summary>
		private ByteArray ServoBrakeFlags_GetBuffer()
		{
			ByteArray b = new ByteArray();

			System.Collections.BitArray bitArrayEVCfg = new System.Collections.BitArray(16, false);
			bitArrayEVCfg.Set(0, this.Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType);
			bitArrayEVCfg.Set(1, this.Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress);

			byte[] evcfg = BitMisc.FromReverseBitArray(bitArrayEVCfg);
			b.Add(evcfg);

			return b;
		}

		/// <summary>
		/// Bit 0 enables brake light control by pedal and bit 1 enables control by EV regen; the
		/// remaining 14 bits are false.
		/// </summary>
		private ByteArray BreakLightFlags_GetBuffer()
		{
			ByteArray b = new ByteArray();

			System.Collections.BitArray bitArrayEVCfg = new System.Collections.BitArray(16, false);
			bitArrayEVCfg.Set(0, this.Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal);
			bitArrayEVCfg.Set(1, this.Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen);

			byte[] evcfg = BitMisc.FromReverseBitArray(bitArrayEVCfg);
			b.Add(evcfg);

			return b;
		}

		/// <summary>
		/// Only bit 0 of the 16-bit mask is used, for tail light control.
		/// </summary>
		private ByteArray TailLightFlags_GetBuffer()
		{
			ByteArray b = new ByteArray();

			System.Collections.BitArray bitArrayEVCfg = new System.Collections.BitArray(16, false);
			bitArrayEVCfg.Set(0, this.Ajuste.Config.EV_TailLightFlags.TailLightControl);

			byte[] evcfg = BitMisc.FromReverseBitArray(bitArrayEVCfg);
			b.Add(evcfg);

			return b;
		}

		/// <summary>
		/// Eight EV flags fill bits 0 to 7, and bits 8 to 15 are always false. Moving a flag to
		/// another index changes which bit it sets.
		/// </summary>
		private ByteArray EV_Flags_GetBuffer()
		{
			ByteArray b = new ByteArray();

			System.Collections.BitArray bitArrayEVCfg = new System.Collections.BitArray(16, false);
			bitArrayEVCfg.Set(0, this.Ajuste.Config.EV_Flags.EV_PowerShift_Enable);
			bitArrayEVCfg.Set(1, this.Ajuste.Config.EV_Flags.EV_CalcMetrics);
			bitArrayEVCfg.Set(2, this.Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En);
			bitArrayEVCfg.Set(3, this.Ajuste.Config.EV_Flags.EV_TorqueReverseSignal);
			bitArrayEVCfg.Set(4, this.Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En);
			bitArrayEVCfg.Set(5, this.Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En);
			bitArrayEVCfg.Set(6, this.Ajuste.Config.EV_Flags.EV_ChargeOffInput_En);
			bitArrayEVCfg.Set(7, this.Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv);

			byte[] evcfg = BitMisc.FromReverseBitArray(bitArrayEVCfg);
			b.Add(evcfg);

			return b;
		}

		/// <summary>
		/// A 32-bit mask where bits 0 to 3 enable the screen in the idle, ready, charging and
		/// interlock states, in that order.
		/// </summary>
		private ByteArray EV_ScreenCfg_GetBuffer()
		{
			ByteArray b = new ByteArray();

			System.Collections.BitArray bitArrayEVCfg = new System.Collections.BitArray(32, false);
			bitArrayEVCfg.Set(0, this.Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState);
			bitArrayEVCfg.Set(1, this.Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState);
			bitArrayEVCfg.Set(2, this.Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState);
			bitArrayEVCfg.Set(3, this.Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState);

			byte[] evcfg = BitMisc.FromReverseBitArray(bitArrayEVCfg);
			b.Add(evcfg);

			return b;
		}

		/// <summary>
		/// Bits 0 to 2 hold the creeping enable, source reference and ramp-up mode; the rest of the
		/// 16 bits are false.
		/// </summary>
		private ByteArray EV_Creeping_Flags_GetBuffer()
		{
			ByteArray b = new ByteArray();

			System.Collections.BitArray bitArrayEVCfg = new System.Collections.BitArray(16, false);
			bitArrayEVCfg.Set(0, this.Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode);
			bitArrayEVCfg.Set(1, this.Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef);
			bitArrayEVCfg.Set(2, this.Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode);

			byte[] evcfg = BitMisc.FromReverseBitArray(bitArrayEVCfg);
			b.Add(evcfg);

			return b;
		}

		/// <summary>
		/// Bits 0 to 2 hold the reverse control enable, source reference and
		/// speed-to-allow-direction-change enable, mirroring the creeping flag layout.
		/// </summary>
		private ByteArray EV_Reverse_Flags_GetBuffer()
		{
			ByteArray b = new ByteArray();

			System.Collections.BitArray bitArrayEVCfg = new System.Collections.BitArray(16, false);
			bitArrayEVCfg.Set(0, this.Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl);
			bitArrayEVCfg.Set(1, this.Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef);
			bitArrayEVCfg.Set(2, this.Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange);

			byte[] evcfg = BitMisc.FromReverseBitArray(bitArrayEVCfg);
			b.Add(evcfg);

			return b;
		}
	}
}
