/*
 * Serializes the tuning configuration held in Ajuste.Config into ByteArray buffers whose field
 * order mirrors the C structure members named in the trailing comments. Each GetBuffer method
 * creates a fresh ByteArray, appends values in a fixed order and returns it. Config_V3_GetBuffer
 * and Config_EV_GetBuffer call the table and flag builders and splice their output in at the
 * position of the matching struct member. Real-valued settings are divided by their resolution
 * (0.1, 0.01 or 0.001) and rounded into 16-bit integers, while boolean options are packed into 16-
 * or 32-bit BitArrays. Because the position of every append defines the layout, reordering, adding
 * or removing a line shifts every field after it.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
  public partial class Converter_179 : IConverter
  {

    /// <summary>
    /// Writes one block per entry of AutoGearBox_Pwm_Table in the order its Keys enumerate, so the
    /// table's key order decides where each row lands. Each row contributes 20 unsigned 16-bit
    /// values: a hold value followed by the drive value for each of solenoids A to H, LP and ACC.
    /// Values are stored in tenths, so a PWM of 35.5 becomes 355. Convert.ToUInt16 throws
    /// OverflowException for a negative result or one above 65535, so a PWM below 0 or above 6553.5
    /// aborts the whole buffer.
    /// </summary>
    FTManager_Bll.Util.ByteArray AutoGearBox_PWM_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
      FTManager_Bll.FTAdjust.Functions.AutoGearBox_Pwm_TableItem i = null;
      foreach (int v in Ajuste.Config.AutoGearBox_Pwm_Table.Table.Keys)
      {
        i = Ajuste.Config.AutoGearBox_Pwm_Table.Table[v];
        // Dividing by 0.1 can land just off the integer; for example, 0.3/0.1 is
        // 2.9999999999999996. Convert.ToUInt16 rounds to nearest with ties to even and brings that
        // back to 3, whereas a plain cast would truncate it to 2.
        b.Add(System.Convert.ToUInt16(i.PWM_HOLD_SolA/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_HOLD_SolA[20];
        b.Add(System.Convert.ToUInt16(i.PWM_SolA/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_SolA[20];
        b.Add(System.Convert.ToUInt16(i.PWM_HOLD_SolB/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_HOLD_SolB[20];
        b.Add(System.Convert.ToUInt16(i.PWM_SolB/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_SolB[20];
        b.Add(System.Convert.ToUInt16(i.PWM_HOLD_SolC/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_HOLD_SolC[20];
        b.Add(System.Convert.ToUInt16(i.PWM_SolC/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_SolC[20];
        b.Add(System.Convert.ToUInt16(i.PWM_HOLD_SolD/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_HOLD_SolD[20];
        b.Add(System.Convert.ToUInt16(i.PWM_SolD/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_SolD[20];
        b.Add(System.Convert.ToUInt16(i.PWM_HOLD_SolE/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_HOLD_SolE[20];
        b.Add(System.Convert.ToUInt16(i.PWM_SolE/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_SolE[20];
        b.Add(System.Convert.ToUInt16(i.PWM_HOLD_SolF/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_HOLD_SolF[20];
        b.Add(System.Convert.ToUInt16(i.PWM_SolF/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_SolF[20];
        b.Add(System.Convert.ToUInt16(i.PWM_HOLD_SolG/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_HOLD_SolG[20];
        b.Add(System.Convert.ToUInt16(i.PWM_SolG/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_SolG[20];
        b.Add(System.Convert.ToUInt16(i.PWM_HOLD_SolH/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_HOLD_SolH[20];
        b.Add(System.Convert.ToUInt16(i.PWM_SolH/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_SolH[20];
        b.Add(System.Convert.ToUInt16(i.PWM_HOLD_SolLP/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_HOLD_SolLP[20];
        b.Add(System.Convert.ToUInt16(i.PWM_SolLP/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_SolLP[20];
        b.Add(System.Convert.ToUInt16(i.PWM_HOLD_SolACC/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_HOLD_SolACC[20];
        b.Add(System.Convert.ToUInt16(i.PWM_SolACC/0.1)); // uint16_t AutoGearboxIShift_Pwm_Table_PWM_SolACC[20];
      }
      return b;
    }

    /// <summary>
    /// Builds the V3 configuration block as a flat sequence of signed 16-bit values, with the aux
    /// output flags, gearbox timers and the two blip throttle tables inserted in place.
    /// Convert.ToInt16 rounds to nearest with ties to even and throws OverflowException outside
    /// -32768..32767. That limits each scaled field: one divided by 0.001 must stay within about
    /// ±32.767 in its own unit, one divided by 0.01 within ±327.67, and one divided by 0.1 within
    /// ±3276.7.
    /// </summary>
    FTManager_Bll.Util.ByteArray Config_V3_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();

      // Unscaled fields are rounded to whole units, so a torque of 450.6 is written as 451.
      b.Add(System.Convert.ToInt16(Ajuste.Config.TCU_Torque_Max)); // int AutoGearbox_TCUTorqueMax;
      // Whatever bytes AuxOutFlags8_GetBuffer returns are inserted here, and every later field is
      // offset by their length.
      b.Add(AuxOutFlags8_GetBuffer()); // uint8_t AuxOutputType[8];
      b.Add(System.Convert.ToInt16(Ajuste.Config.ThreStep_RollStart_RPMRange)); // int AutoGearbox_RollStartRPMRange;
      // Stored in thousandths: 0.25 becomes 250, while 40 would give 40000 and throw because it
      // exceeds Int16.MaxValue.
      b.Add(System.Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer_DownShift/0.001)); // int AutoGearbox_Gear_Min_Timer_DownShift;
      b.Add(System.Convert.ToInt16(Ajuste.Config.AutoGearbox_Transbrake_GearSelect)); // int AutoGearbox_Transbrake_GearSelect;
      // The timers table is inserted whole, so its row count decides the offset of the blow-off
      // fields that follow.
      b.Add(AutoGearBox_Timers_GetBuffer()); // AutoGearboxConfig_Timers_Table_t;
      b.Add(System.Convert.ToInt16(Ajuste.Config.ElecBlowOff_DeltaTPS_Neg/0.1)); // int16_t Blipper_ElecBlowOff_DeltaTPS_Neg;
      b.Add(System.Convert.ToInt16(Ajuste.Config.ElecBlowOff_DeltaTPS_Pos/0.1)); // int16_t Blipper_ElecBlowOff_DeltaTPS_Pos;
      b.Add(System.Convert.ToInt16(Ajuste.Config.ElecBlowOff_MAP_ToAct/0.001)); // int16_t Blipper_ElecBlowOff_MAP_ToAct;
      b.Add(System.Convert.ToInt16(Ajuste.Config.ElecBlowOff_Tmr/0.001)); // int16_t Blipper_ElecBlowOff_Tmr;
      // The six dial board colour components are written unscaled, in blue, red, green order for
      // the foreground and then the background in the same channel order.
      b.Add(System.Convert.ToInt16(Ajuste.Config.DialBoard_Blue));
      b.Add(System.Convert.ToInt16(Ajuste.Config.DialBoard_Red));
      b.Add(System.Convert.ToInt16(Ajuste.Config.DialBoard_Green));
      b.Add(System.Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Blue));
      b.Add(System.Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Red));
      b.Add(System.Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Green));
      b.Add(System.Convert.ToInt16(Ajuste.Config.GCM_Stgage_Force_Forward/0.001)); // int16_t GCMet_Gage1_Range_FR;
      b.Add(System.Convert.ToInt16(Ajuste.Config.GCM_Stgage_Force_backward/0.001)); // int16_t GCMet_Gage2_Range_BW;
      b.Add(System.Convert.ToInt16(Ajuste.Config.GCM_Stgage_Gain));
      // Stored in hundredths, so a relay time of 2.5 becomes 250.
      b.Add(System.Convert.ToInt16(Ajuste.Config.MainRelay_Time/0.01)); // uint16_t MainRelay_Timer;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_Tps_Out_0/0.1)); // int tps0_out;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_Tps_Out_100/0.1)); // int tps100_out;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_Tps_Min_Out/0.1)); // int tps_min_out;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_Pump_Freq_PWM)); // int PWM_Duty1;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_2Step_PWM)); // int PWM_Duty2;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_2Step_Enrich/0.1)); // int2step_inj;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_2Step_Retard/0.1)); // int2step_ign;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_RPM_Min)); // int rpmlim_min_out;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_RPM_Max)); // int rpmlim_max_out;
      // This ramp time and the delay and ramp timings that follow it down to ign_off_delay are
      // stored in hundredths, so 1.2 becomes 120 and the largest value that fits is 327.67.
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_Return_Ramp_Time/0.01)); // int return_ramp_time;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_Return_Ramp_Pwm)); // int return_ramp_pwm;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_Inj_OFF_Delay/0.01)); // int inj_off_delay;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_Inj_OFF_Ramp/0.01)); // int inj_off_ramp;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_Inj_Stage_Delay/0.01)); // int inj_stage_delay;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_Ign_OFF_Ramp/0.01)); // int ign_off_ramp;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_Ign_Stage_Delay/0.01)); // int ign_stage_delay;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_Ign_OFF_Delay/0.01)); // int ign_off_delay;
      // The three protection temperatures are stored in tenths, so 85.5 becomes 855.
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_EngineTemp_Min_Prot/0.1)); // int min_temp_engine_prot;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_AirTemp_Min_Prot/0.1)); // int max_temp_air_prot;
      b.Add(System.Convert.ToInt16(Ajuste.Config.WMI_EgtTemp_Min_Prot/0.1)); // int max_temp_egt_prot;
      b.Add(System.Convert.ToInt16(Ajuste.Config.GCM_TPS_Min_AtmUpshift/0.1)); // int clean_tps_min;
      b.Add(System.Convert.ToInt16(Ajuste.Config.GCM_TPS_Min_PowerRed_UpShift/0.1)); // int clean_tps_dwn_min;
      b.Add(System.Convert.ToInt16(Ajuste.Config.GCM_RPM_Min_PowerRed_UpShift)); // int clean_rpm_min;
      b.Add(System.Convert.ToInt16(Ajuste.Config.GCM_RPM_Min_PowerRed_DnShift)); // int clean_rpm_dwn_min;
      // Each blip table is immediately followed by its header array. The close header is scaled to
      // tenths (12.5 becomes 125), while the open header is written unscaled.
      b.Add(Blip_EtcClose_Table_GetBuffer()); // Blip_EtcClose_TableItem_t Blip_EtcClose_Table;
      // The loop writes as many entries as Blip_EtcCloseHeader holds, so the array length sets how
      // many 16-bit values occupy this slot and where the open table starts.
      for (int i = 0; i < Ajuste.Config.Blip_EtcCloseHeader.Length; i++)
        b.Add(System.Convert.ToInt16(Ajuste.Config.Blip_EtcCloseHeader[i]/0.1)); // uint16_t Blip_EtcCloseHeader[20];
      b.Add(Blip_EtcOpen_Table_GetBuffer()); // Blip_EtcOpen_TableItem_t Blip_EtcOpen_Table;
      // Same as the close header loop but without scaling, so a header value of 3000 is written as
      // 3000.
      for (int i = 0; i < Ajuste.Config.Blip_EtcOpenHeader.Length; i++)
        b.Add(System.Convert.ToInt16(Ajuste.Config.Blip_EtcOpenHeader[i])); // uint16_t Blip_EtcOpenHeader[20];
      // Stored in thousandths, so a reference of 3.5 becomes 3500; values beyond 32.767 throw.
      b.Add(System.Convert.ToInt16(Ajuste.Config.FuelDiffPressureReference/0.001)); // int16_t FuelDiffPressureReference;
      b.Add(System.Convert.ToInt16(Ajuste.Config.TCU_GCM_Cut_Trg/0.1)); // int16_t TCU_GCM_Cut_Trg;
      // The three EGate values are stored in tenths, so a PWM of 55.5 becomes 555.
      b.Add(System.Convert.ToInt16(Ajuste.Config.EGate_Overload_PWM/0.1)); // int16_t EGate_Overload_PWM;
      b.Add(System.Convert.ToInt16(Ajuste.Config.EGate_Overload_Time/0.1)); // int16_t EGate_Overload_Time;
      b.Add(System.Convert.ToInt16(Ajuste.Config.EGate_Max_PWM/0.1)); // int16_t EGate_Max_PWM;
      return b;
    }

    /// <summary>
    /// Writes four unsigned 16-bit values per row of AutoGearBox_Timers_Table, in Keys enumeration
    /// order. The row keyed 0 is scaled to tenths and every other row to thousandths; for example,
    /// 25.0 on row 0 and 0.25 on row 1 both become 250. The finer scaling means rows other than 0
    /// must stay within 0 to 65.535 or Convert.ToUInt16 throws.
    /// </summary>
    FTManager_Bll.Util.ByteArray AutoGearBox_Timers_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
      FTManager_Bll.FTAdjust.Functions.AutoGearBox_Timer_TableItem i = null;
      foreach (int v in Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Keys)
      {
        i = Ajuste.Config.AutoGearBox_Timers_Table.Tbl[v];
        // The check is on the key value, not on position, so whichever row is keyed 0 gets tenths
        // even if it is not enumerated first.
        if (v == 0)
        {
          b.Add(System.Convert.ToUInt16(i.TPS_1/0.1));
          b.Add(System.Convert.ToUInt16(i.TPS_2/0.1));
          b.Add(System.Convert.ToUInt16(i.TPS_3/0.1));
          b.Add(System.Convert.ToUInt16(i.TPS_4/0.1));
        }
        else
        {
          b.Add(System.Convert.ToUInt16(i.TPS_1/0.001));
          b.Add(System.Convert.ToUInt16(i.TPS_2/0.001));
          b.Add(System.Convert.ToUInt16(i.TPS_3/0.001));
          b.Add(System.Convert.ToUInt16(i.TPS_4/0.001));
        }
      }
      return b;
    }

    /// <summary>
    /// Each row yields four time/TPS pairs, with the time in thousandths and the TPS in tenths,
    /// giving eight unsigned 16-bit values per row in Keys order. For example, TIME_1 = 0.05 and
    /// TPS_1 = 12.5 become 50 and 125. A negative value, or a time of 65.536 or more, throws
    /// OverflowException.
    /// </summary>
    FTManager_Bll.Util.ByteArray Blip_EtcClose_Table_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
      FTManager_Bll.FTAdjust.Functions.Blip_EtcClose_TableItem i = null;
      foreach (int v in Ajuste.Config.Blip_EtcClose_Table.Tbl.Keys)
      {
        i = Ajuste.Config.Blip_EtcClose_Table.Tbl[v];
        b.Add(System.Convert.ToUInt16(i.TIME_1/0.001));
        b.Add(System.Convert.ToUInt16(i.TPS_1/0.1));
        b.Add(System.Convert.ToUInt16(i.TIME_2/0.001));
        b.Add(System.Convert.ToUInt16(i.TPS_2/0.1));
        b.Add(System.Convert.ToUInt16(i.TIME_3/0.001));
        b.Add(System.Convert.ToUInt16(i.TPS_3/0.1));
        b.Add(System.Convert.ToUInt16(i.TIME_4/0.001));
        b.Add(System.Convert.ToUInt16(i.TPS_4/0.1));
      }
      return b;
    }

    /// <summary>
    /// Uses the same pair layout and scaling as the close table builder, reading Blip_EtcOpen_Table
    /// instead. A TPS of 100 becomes 1000 and a time of 0.2 becomes 200.
    /// </summary>
    FTManager_Bll.Util.ByteArray Blip_EtcOpen_Table_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
      FTManager_Bll.FTAdjust.Functions.Blip_EtcOpen_TableItem i = null;
      foreach (int v in Ajuste.Config.Blip_EtcOpen_Table.Tbl.Keys)
      {
        i = Ajuste.Config.Blip_EtcOpen_Table.Tbl[v];
        b.Add(System.Convert.ToUInt16(i.TIME_1/0.001));
        b.Add(System.Convert.ToUInt16(i.TPS_1/0.1));
        b.Add(System.Convert.ToUInt16(i.TIME_2/0.001));
        b.Add(System.Convert.ToUInt16(i.TPS_2/0.1));
        b.Add(System.Convert.ToUInt16(i.TIME_3/0.001));
        b.Add(System.Convert.ToUInt16(i.TPS_3/0.1));
        b.Add(System.Convert.ToUInt16(i.TIME_4/0.001));
        b.Add(System.Convert.ToUInt16(i.TPS_4/0.1));
      }
      return b;
    }

    /// <summary>
    /// Builds the EV block from signed 16-bit settings interleaved with packed flag words and other
    /// sub-buffers, each inserted where its struct member is named in the trailing comment. Fields
    /// without a scale factor are rounded to whole units. Scaled fields follow the same tenths,
    /// hundredths and thousandths rules as the V3 block. Every Convert.ToInt16 call throws
    /// OverflowException outside -32768..32767, so one out-of-range setting stops the whole block
    /// from being built.
    /// </summary>
    FTManager_Bll.Util.ByteArray Config_EV_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();

      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_Inv_Max_Amp));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_Eng_Nom_Amp));
      // Slip is stored in tenths, so 2.5 becomes 25.
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_Regen_Max_Slip/0.1));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_Regen_Only_Speed));
      // The packed map-enable word sits between the regen speed and the pedal trigger time, so its
      // byte count shifts every later EV field.
      b.Add(UTVMaps_GetBuffer()); // EV_UTVMaps_t EV_UTVMaps;
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_EPedalPos_TimeTrig/0.1));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_ClutchPedalPressToDetect/0.1));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_BattChargeMinToAllowTorque));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_BattChargeMaxToAllowRegen));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_InverterModels));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_BmsModels));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_MaxPosTorque));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_MaxNegTorque));
      b.Add(EV_DCDCForceStates_GetBuffer()); // EV_DcDc_State_Force_t EV_DcDcFlags;
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_DCDCMinVoltage));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_DCDCMaxVoltage));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_DCDCMinHVBatSOC));
      b.Add(WaterPumpFlags_GetBuffer()); // EV_WaterPumpFlags_t EV_WaterPumpFlags;
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_WaterPumpMinTemp));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_WaterPumpMaxTemp));
      b.Add(EV_ScreenCfg_GetBuffer());
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleQty));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleTimeMs));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_CreepingTorqueLimit));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_CreepingSpeedTarget));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_CreepingRPMTarget));
      b.Add(EV_Creeping_Flags_GetBuffer()); // EV_CreepingFlags_t EV_CreepingFlags;
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Proportional));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Integral));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Derivative));
      b.Add(EV_Reverse_Flags_GetBuffer()); // EV_ReverseCtrlFlags_t EV_ReverseCtrlFlags;
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_ReverseTorqueLimit));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedTarget));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_ReverseRPMTarget));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_ReversePID_Proportional));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_ReversePID_Integral));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_ReversePID_Derivative));
      b.Add(ServoBrakeFlags_GetBuffer()); // EV_ServoBrakeFlags_t ServoBrakeFlags;
      // Servo brake pressures are stored in thousandths, so 1.2 becomes 1200 and values beyond
      // 32.767 throw.
      b.Add(System.Convert.ToInt16(Ajuste.Config.ServoBrakePressLo/0.001));
      b.Add(System.Convert.ToInt16(Ajuste.Config.ServoBrakePressHi/0.001));
      b.Add(System.Convert.ToInt16(Ajuste.Config.ServoBrakeTimeBeforePedalRelease));
      b.Add(BreakLightFlags_GetBuffer()); // EV_BrakeLightFlags_t EV_BrakeLightFlags;
      b.Add(System.Convert.ToInt16(Ajuste.Config.BrakelightEvRegenHi/0.1));
      b.Add(System.Convert.ToInt16(Ajuste.Config.BrakelightEvRegenLo/0.1));
      b.Add(TailLightFlags_GetBuffer()); // EV_TailLightFlags_t EV_TailLightFlags;
      b.Add(EV_Flags_GetBuffer()); // EV_Flags_t EV_Flags;
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_Creeping_RampupTime));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_ObcModels));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_BattFixedDCL));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_BattFixedCCL));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_PrechargeTime));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_TorquePer_PWM_Out_Freq));
      b.Add(EV_AuxOutFlags1_GetBuffer()); // uint8_t EV_AuxOutFlags[8];
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_PowertrainMaxPower));
      // Energy is stored in tenths, so 15.3 kWh becomes 153.
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_BatteryEnergy_kWh/0.1));
      b.Add(EV_AlertEnable_GetBuffer()); // EV_AlertEnableFlags_t EV_AlertEnable;
      b.Add(EV_AlertActionsFlags_GetBuffer()); // EV_AlertActionsFlags_t EV_AlertActionsFlags;
      b.Add(EV_AlertOutput_GetBuffer()); // EV_AlertOutput_t EV_AlertOutput;
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_RegenSPDTrigger));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_TorqueMinTPS/0.1));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_DCDC_DCL_Min));
      // Battery voltages are stored in tenths, so 400.0 becomes 4000 and the largest value that
      // fits is 3276.7.
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_BatteryMinVoltage/0.1));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_BatteryMaxVoltage/0.1));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_BatteryNomVoltage/0.1));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_ServobrakeSafeWorkPress/0.001));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_BrakeBoostHiPressAlert/0.001));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_BrakeBoostPressDeltaAlert/0.001));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_BrakeBoostTimeDeltaAlert/0.1));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_HV_Batt_OCV_Max/0.1));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_HV_Batt_OCV_Min/0.1));
      // Capacities are stored in hundredths, so 100.5 becomes 10050; anything above 327.67
      // overflows Int16.
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_HV_Batt_Capacity/0.01));
      b.Add(System.Convert.ToInt16(Ajuste.Config.EV_HV_Batt_ChargeCapacity/0.01));
      return b;
    }

    /// <summary>
    /// Packs 20 enable options into a 32-bit BitArray: torque map enables in bits 0 to 8, regen map
    /// enables in bits 9 to 18 and the combined torque regen enable in bit 19. Bits 20 to 31 stay
    /// false because the array is created cleared. The array is converted by
    /// BitMisc.FromReverseBitArray and the resulting bytes are appended as they are, so the index
    /// passed to Set is what decides each option's position.
    /// </summary>
    FTManager_Bll.Util.ByteArray UTVMaps_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
      System.Collections.BitArray b1 = new System.Collections.BitArray(32, false);
      b1.Set(0, Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En);
      b1.Set(1, Ajuste.Config.EV_UTVMaps.Torque_RPM_En);
      b1.Set(2, Ajuste.Config.EV_UTVMaps.Torque_Speed_En);
      b1.Set(3, Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En);
      b1.Set(4, Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En);
      b1.Set(5, Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En);
      b1.Set(6, Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En);
      b1.Set(7, Ajuste.Config.EV_UTVMaps.Torque_TempInv_En);
      b1.Set(8, Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En);
      b1.Set(9, Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En);
      b1.Set(10, Ajuste.Config.EV_UTVMaps.Regen_RPM_En);
      b1.Set(11, Ajuste.Config.EV_UTVMaps.Regen_Speed_En);
      b1.Set(12, Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En);
      b1.Set(13, Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En);
      b1.Set(14, Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En);
      b1.Set(15, Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En);
      b1.Set(16, Ajuste.Config.EV_UTVMaps.Regen_TempInv_En);
      b1.Set(17, Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En);
      b1.Set(18, Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En);
      b1.Set(19, Ajuste.Config.EV_UTVMaps.Torque_Regen_En);
      byte[] b2 = FTManager_Bll.Util.BitMisc.FromReverseBitArray(b1);
      b.Add(b2);
      return b;
    }

    /// <summary>
    /// Five DC-DC options occupy bits 0 to 4 of a 16-bit array, sized to the uint16_t bitfield
    /// named in the comments; the other 11 bits stay false.
    /// </summary>
    FTManager_Bll.Util.ByteArray EV_DCDCForceStates_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
      System.Collections.BitArray b1 = new System.Collections.BitArray(16, false);
      b1.Set(0, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState); // uint16_t EV_AlwaysOnChargingState : 1;
      b1.Set(1, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState); // uint16_t EV_AlwaysOnReadyState : 1;
      b1.Set(2, Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN); // uint16_t DCDC_Ctrl_EN : 1;
      b1.Set(3, Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock); // uint16_t DCDC_DCL_Lock : 1;
      b1.Set(4, Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady); // uint16_t DCDC_VoltageControlOnReady : 1;
      byte[] b2 = FTManager_Bll.Util.BitMisc.FromReverseBitArray(b1);
      b.Add(b2);
      return b;
    }

    /// <summary>
    /// Uses a 32-bit array to match the uint32_t bitfield. Only bits 0 to 3 are set, one per
    /// temperature source or force-on option, and the rest stay false.
    /// </summary>
    FTManager_Bll.Util.ByteArray WaterPumpFlags_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
      System.Collections.BitArray b1 = new System.Collections.BitArray(32, false);
      b1.Set(0, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp); // uint32_t EV_WaterPumpUseInverterTemp : 1;
      b1.Set(1, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp); // uint32_t EV_WaterPumpUseMotorTemp : 1;
      b1.Set(2, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp); // uint32_t EV_WaterPumpUseHVBatTemp : 1;
      b1.Set(3, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter); // uint32_t EV_WaterPumpForceOnInverter : 1;
      byte[] b2 = FTManager_Bll.Util.BitMisc.FromReverseBitArray(b1);
      b.Add(b2);
      return b;
    }

    /// <summary>
    /// Two servo brake options take bits 0 and 1 of a 16-bit array, with every higher bit left
    /// false.
    /// </summary>
    FTManager_Bll.Util.ByteArray ServoBrakeFlags_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
      System.Collections.BitArray b1 = new System.Collections.BitArray(16, false);
      b1.Set(0, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType); // uint16_t ServoBrakeInputType : 1;
      b1.Set(1, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress); // uint16_t ServoBrakeForceActiveWhenPedalPress : 1;
      byte[] b2 = FTManager_Bll.Util.BitMisc.FromReverseBitArray(b1);
      b.Add(b2);
      return b;
    }

    /// <summary>
    /// Pedal control in bit 0 and regen control in bit 1; both can be set at once, since each is an
    /// independent bit.
    /// </summary>
    FTManager_Bll.Util.ByteArray BreakLightFlags_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
      System.Collections.BitArray b1 = new System.Collections.BitArray(16, false);
      b1.Set(0, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal); // uint16_t BreaklightControlByPedal : 1;
      b1.Set(1, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen); // uint16_t BreaklightControlByEvRegen : 1;
      byte[] b2 = FTManager_Bll.Util.BitMisc.FromReverseBitArray(b1);
      b.Add(b2);
      return b;
    }

    /// <summary>
    /// Only bit 0 carries a value; the other 15 bits of the word are always written as false.
    /// </summary>
    FTManager_Bll.Util.ByteArray TailLightFlags_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
      System.Collections.BitArray b1 = new System.Collections.BitArray(16, false);
      b1.Set(0, Ajuste.Config.EV_TailLightFlags.TailLightControl); // uint16_t TailLightControl : 1;
      byte[] b2 = FTManager_Bll.Util.BitMisc.FromReverseBitArray(b1);
      b.Add(b2);
      return b;
    }

    /// <summary>
    /// Eight EV options fill bits 0 to 7, leaving the upper eight bits of the 16-bit word false.
    /// </summary>
    FTManager_Bll.Util.ByteArray EV_Flags_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
      System.Collections.BitArray b1 = new System.Collections.BitArray(16, false);
      b1.Set(0, Ajuste.Config.EV_Flags.EV_PowerShift_Enable); // uint16_t EV_PowerShift_Enable : 1;
      b1.Set(1, Ajuste.Config.EV_Flags.EV_CalcMetrics); // uint16_t EV_CalcMetrics : 1;
      b1.Set(2, Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En); // uint16_t EV_CVW500_TorqueMode_En : 1;
      b1.Set(3, Ajuste.Config.EV_Flags.EV_TorqueReverseSignal); // uint16_t EV_TorqueReverseSignal : 1;
      b1.Set(4, Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En); // uint16_t EV_Broadcast_Stellantis_En : 1;
      b1.Set(5, Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En); // uint16_t EV_ChargeOffDashBT_En : 1;
      b1.Set(6, Ajuste.Config.EV_Flags.EV_ChargeOffInput_En); // uint16_t EV_ChargeOffInput_En : 1;
      b1.Set(7, Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv); // uint16_t EV_ChargeOffInput_Inv : 1;
      byte[] b2 = FTManager_Bll.Util.BitMisc.FromReverseBitArray(b1);
      b.Add(b2);
      return b;
    }

    /// <summary>
    /// Uses a 32-bit array to match the uint32_t bitfield. Bits 0 to 3 each enable the screen in
    /// one vehicle state (idle, ready, charging, interlock), independently of one another.
    /// </summary>
    FTManager_Bll.Util.ByteArray EV_ScreenCfg_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
      System.Collections.BitArray b1 = new System.Collections.BitArray(32, false);
      b1.Set(0, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState); // uint32_t EV_EnableScreenOnIdleState : 1;
      b1.Set(1, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState); // uint32_t EV_EnableScreenOnReadyState : 1;
      b1.Set(2, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState); // uint32_t EV_EnableScreenOnChargingState : 1;
      b1.Set(3, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState); // uint32_t EV_EnableScreenOnInterlockState : 1;
      byte[] b2 = FTManager_Bll.Util.BitMisc.FromReverseBitArray(b1);
      b.Add(b2);
      return b;
    }

    /// <summary>
    /// Three creeping options occupy bits 0 to 2 of a 16-bit array; the enable flag is bit 0.
    /// </summary>
    FTManager_Bll.Util.ByteArray EV_Creeping_Flags_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
      System.Collections.BitArray b1 = new System.Collections.BitArray(16, false);
      b1.Set(0, Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode); // uint16_t EV_EnableCreepingMode : 1;
      b1.Set(1, Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef); // uint16_t EV_CreepingSourceRef : 1;
      b1.Set(2, Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode); // uint16_t EV_CreepingRampupMode : 1;
      byte[] b2 = FTManager_Bll.Util.BitMisc.FromReverseBitArray(b1);
      b.Add(b2);
      return b;
    }

    /// <summary>
    /// Three reverse-control options occupy bits 0 to 2, laid out the same way as the creeping
    /// flags, with the enable flag in bit 0.
    /// </summary>
    FTManager_Bll.Util.ByteArray EV_Reverse_Flags_GetBuffer()
    {
      FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
      System.Collections.BitArray b1 = new System.Collections.BitArray(16, false);
      b1.Set(0, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl); // uint16_t EV_EnableReverseCtrl : 1;
      b1.Set(1, Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef); // uint16_t EV_ReverseSourceRef : 1;
      b1.Set(2, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange); // uint16_t EV_EnableSpeedToAllowDirectionChange : 1;
      byte[] b2 = FTManager_Bll.Util.BitMisc.FromReverseBitArray(b1);
      b.Add(b2);
      return b;
    }
  }
}
