/*
 * Serializes the Ajuste.Config settings for Converter_180 into ByteArray buffers: a PWM table, a
 * general configuration block, an EV configuration block and several small flag words. Each helper
 * starts with an empty ByteArray, appends values in a fixed order and returns the buffer. The two
 * large builders, Config_V3_GetBuffer and Config_EV_GetBuffer, insert the smaller helpers' results
 * into their own stream at set positions. Real-valued settings are divided by a step such as 0.1,
 * 0.01 or 0.001 and rounded to a 16-bit integer, so 12.5 at step 0.1 is written as 125. Flag
 * groups are packed into a BitArray and turned into bytes by BitMisc.FromReverseBitArray.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {


        #region Local
        /// <summary>
        /// Writes two unsigned 16-bit words for each solenoid in every row of the PWM table, hold
        /// value first, then main value. It covers solenoids A to H, LP and ACC, which gives 20
        /// words per row. Rows come out in the order the table's Keys enumerate, and an empty table
        /// gives an empty buffer. Each value is scaled by 0.1, so 37.5 becomes 375.
        /// Convert.ToUInt16 rounds to the nearest integer and throws OverflowException for negative
        /// inputs or inputs above 6553.5.
        /// </summary>
        private ByteArray AutoGearBox_PWM_GetBuffer()
        {
            ByteArray aBuffer = new ByteArray();
            FTManager_Bll.FTAdjust.Functions.AutoGearBox_Pwm_TableItem aPwmItem = null;

            foreach (int aKey in Ajuste.Config.AutoGearBox_Pwm_Table.Table.Keys)
            {
                // The local is reused for each row. Only the values read from it reach the buffer,
                // not the reference itself.
                aPwmItem = Ajuste.Config.AutoGearBox_Pwm_Table.Table[aKey];
                // Within each pair the hold word comes before the main word. Swapping the two
                // lines of a pair swaps the values at those offsets in the output.
                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_HOLD_SolA / 0.1));
                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_SolA / 0.1));

                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_HOLD_SolB / 0.1));
                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_SolB / 0.1));

                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_HOLD_SolC / 0.1));
                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_SolC / 0.1));

                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_HOLD_SolD / 0.1));
                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_SolD / 0.1));

                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_HOLD_SolE / 0.1));
                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_SolE / 0.1));

                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_HOLD_SolF / 0.1));
                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_SolF / 0.1));

                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_HOLD_SolG / 0.1));
                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_SolG / 0.1));

                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_HOLD_SolH / 0.1));
                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_SolH / 0.1));

                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_HOLD_SolLP / 0.1));
                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_SolLP / 0.1));

                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_HOLD_SolACC / 0.1));
                aBuffer.Add(Convert.ToUInt16(aPwmItem.PWM_SolACC / 0.1));
            }

            return aBuffer;
        }
        /// <summary>
        /// Builds the general configuration block as one flat stream. It holds scalars plus the
        /// nested buffers from AuxOutFlags8_GetBuffer, AutoGearBox_Timers_GetBuffer and the two
        /// blip tables, each placed where it is called. No separators or tags are written, so the
        /// order and width of each Add fix the layout. Adding, removing or moving a line shifts
        /// every field after it. Scalars go through Convert.ToInt16, which rounds to the nearest
        /// integer and throws OverflowException outside -32768..32767. That means a value at step
        /// 0.001 must stay within about ±32.767.
        /// </summary>
        private ByteArray Config_V3_GetBuffer()
        {
            ByteArray aBuffer = new ByteArray();

            // Written without scaling, so a fractional setting is rounded; for example, 250.6
            // becomes 251.
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.TCU_Torque_Max));

            // The flag buffer goes right after the first scalar. Its byte count is whatever
            // AuxOutFlags8_GetBuffer returns.
            aBuffer.Add(AuxOutFlags8_GetBuffer());
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.ThreStep_RollStart_RPMRange));
            // At step 0.001, a value of 0.35 is written as 350. Anything above 32.767 overflows
            // Int16 and throws.
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer_DownShift / 0.001));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Transbrake_GearSelect));

            // The timer table is placed here as a whole, 4 words per row, between the transbrake
            // gear select and the blow-off settings.
            aBuffer.Add(AutoGearBox_Timers_GetBuffer());

            // These use signed Int16 rather than the unsigned words of the tables, so negative
            // deltas are accepted here, down to -3276.8 at step 0.1.
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_DeltaTPS_Neg / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_DeltaTPS_Pos / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_MAP_ToAct / 0.001));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.ElecBlowOff_Tmr / 0.001));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.DialBoard_Blue));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.DialBoard_Red));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.DialBoard_Green));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Blue));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Red));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.DialBoard_BackColor_Green));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.GCM_Stgage_Force_Forward / 0.001));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.GCM_Stgage_Force_backward / 0.001));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.GCM_Stgage_Gain));
            // At step 0.01, a time of 1.5 becomes 150. The largest value that fits is 327.67.
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.MainRelay_Time / 0.01));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Tps_Out_0 / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Tps_Out_100 / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Tps_Min_Out / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Pump_Freq_PWM));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_2Step_PWM));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_2Step_Enrich / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_2Step_Retard / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_RPM_Min));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_RPM_Max));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Return_Ramp_Time / 0.01));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Return_Ramp_Pwm));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Inj_OFF_Delay / 0.01));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Inj_OFF_Ramp / 0.01));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Inj_Stage_Delay / 0.01));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Ign_OFF_Ramp / 0.01));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Ign_Stage_Delay / 0.01));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_Ign_OFF_Delay / 0.01));
            // Minimum temperatures are signed at step 0.1, so -5.0 is written as -50.
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_EngineTemp_Min_Prot / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_AirTemp_Min_Prot / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.WMI_EgtTemp_Min_Prot / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.GCM_TPS_Min_AtmUpshift / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.GCM_TPS_Min_PowerRed_UpShift / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.GCM_RPM_Min_PowerRed_UpShift));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.GCM_RPM_Min_PowerRed_DnShift));

            // The close table's rows are followed directly by its header array. The number of
            // header words equals the array's length, so resizing the array changes the size of
            // the block and moves every later field.
            aBuffer.Add(Blip_EtcClose_Table_GetBuffer());
            for (int aIdx = 0; aIdx < Ajuste.Config.Blip_EtcCloseHeader.Length; aIdx++)
                aBuffer.Add(Convert.ToInt16(Ajuste.Config.Blip_EtcCloseHeader[aIdx] / 0.1));

            // The open table is laid out the same way, rows first and then its header array.
            aBuffer.Add(Blip_EtcOpen_Table_GetBuffer());
            for (int aIdx = 0; aIdx < Ajuste.Config.Blip_EtcOpenHeader.Length; aIdx++)
                aBuffer.Add(Convert.ToInt16(Ajuste.Config.Blip_EtcOpenHeader[aIdx]));

            // At step 0.001 this pressure reference must stay below 32.768 to fit in Int16.
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.FuelDiffPressureReference / 0.001));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.TCU_GCM_Cut_Trg / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EGate_Overload_PWM / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EGate_Overload_Time / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EGate_Max_PWM / 0.1));

            return aBuffer;
        }
        /// <summary>
        /// Writes four unsigned 16-bit words per row of the timer table, in the order the keys
        /// enumerate. The row with key 0 is scaled by 0.1 and every other row by 0.001. So a key-0
        /// entry of 25.0 becomes 250, and 0.5 in any other row becomes 500. Negative inputs throw
        /// OverflowException. Above 65535 after scaling also throws, which caps the non-zero rows
        /// at 65.535.
        /// </summary>
        private ByteArray AutoGearBox_Timers_GetBuffer()
        {
            ByteArray aBuffer = new ByteArray();
            FTManager_Bll.FTAdjust.Functions.AutoGearBox_Timer_TableItem aTimerItem = null;

            foreach (int aKey in Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Keys)
            {
                aTimerItem = Ajuste.Config.AutoGearBox_Timers_Table.Tbl[aKey];

                // The test uses the key value, not the position in the enumeration. The coarser
                // step therefore applies to whichever row has key 0, wherever it appears.
                if (aKey == 0)
                {
                    aBuffer.Add(Convert.ToUInt16(aTimerItem.TPS_1 / 0.1));
                    aBuffer.Add(Convert.ToUInt16(aTimerItem.TPS_2 / 0.1));
                    aBuffer.Add(Convert.ToUInt16(aTimerItem.TPS_3 / 0.1));
                    aBuffer.Add(Convert.ToUInt16(aTimerItem.TPS_4 / 0.1));
                }
                else
                {
                    aBuffer.Add(Convert.ToUInt16(aTimerItem.TPS_1 / 0.001));
                    aBuffer.Add(Convert.ToUInt16(aTimerItem.TPS_2 / 0.001));
                    aBuffer.Add(Convert.ToUInt16(aTimerItem.TPS_3 / 0.001));
                    aBuffer.Add(Convert.ToUInt16(aTimerItem.TPS_4 / 0.001));
                }
            }

            return aBuffer;
        }
        /// <summary>
        /// Writes each row of the close-blip table as four time/TPS pairs in the order time, TPS,
        /// time, TPS. Times are scaled by 0.001 and TPS by 0.1, so a pair of 0.12 and 45.0 becomes
        /// 120 and 450. All eight words per row are unsigned, so a negative input throws
        /// OverflowException, as does a time above 65.535.
        /// </summary>
        private ByteArray Blip_EtcClose_Table_GetBuffer()
        {
            ByteArray aBuffer = new ByteArray();
            FTManager_Bll.FTAdjust.Functions.Blip_EtcClose_TableItem aItem = null;

            foreach (int aKey in Ajuste.Config.Blip_EtcClose_Table.Tbl.Keys)
            {
                aItem = Ajuste.Config.Blip_EtcClose_Table.Tbl[aKey];
                aBuffer.Add(Convert.ToUInt16(aItem.TIME_1 / 0.001));
                aBuffer.Add(Convert.ToUInt16(aItem.TPS_1 / 0.1));
                aBuffer.Add(Convert.ToUInt16(aItem.TIME_2 / 0.001));
                aBuffer.Add(Convert.ToUInt16(aItem.TPS_2 / 0.1));
                aBuffer.Add(Convert.ToUInt16(aItem.TIME_3 / 0.001));
                aBuffer.Add(Convert.ToUInt16(aItem.TPS_3 / 0.1));
                aBuffer.Add(Convert.ToUInt16(aItem.TIME_4 / 0.001));
                aBuffer.Add(Convert.ToUInt16(aItem.TPS_4 / 0.1));
            }

            return aBuffer;
        }
        /// <summary>
        /// Uses the same row layout and scaling as the close-blip table, read from
        /// Blip_EtcOpen_Table. Config_V3_GetBuffer writes this output directly before the open
        /// header, so a change to the row shape moves that header.
        /// </summary>
        private ByteArray Blip_EtcOpen_Table_GetBuffer()
        {
            ByteArray aBuffer = new ByteArray();
            FTManager_Bll.FTAdjust.Functions.Blip_EtcOpen_TableItem aItem = null;

            foreach (int aKey in Ajuste.Config.Blip_EtcOpen_Table.Tbl.Keys)
            {
                aItem = Ajuste.Config.Blip_EtcOpen_Table.Tbl[aKey];
                aBuffer.Add(Convert.ToUInt16(aItem.TIME_1 / 0.001));
                aBuffer.Add(Convert.ToUInt16(aItem.TPS_1 / 0.1));
                aBuffer.Add(Convert.ToUInt16(aItem.TIME_2 / 0.001));
                aBuffer.Add(Convert.ToUInt16(aItem.TPS_2 / 0.1));
                aBuffer.Add(Convert.ToUInt16(aItem.TIME_3 / 0.001));
                aBuffer.Add(Convert.ToUInt16(aItem.TPS_3 / 0.1));
                aBuffer.Add(Convert.ToUInt16(aItem.TIME_4 / 0.001));
                aBuffer.Add(Convert.ToUInt16(aItem.TPS_4 / 0.1));
            }

            return aBuffer;
        }
        /// <summary>
        /// Builds the EV configuration block the same way as Config_V3_GetBuffer. Int16 scalars are
        /// interleaved with flag words and other buffers from the helper methods, and the order of
        /// the calls alone sets each field's offset. Each nested helper adds as many bytes as its
        /// BitArray conversion produces. Changing a helper's width moves every field after it, just
        /// as inserting a scalar would.
        /// </summary>
        private ByteArray Config_EV_GetBuffer()
        {
            ByteArray aBuffer = new ByteArray();
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_Inv_Max_Amp));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_Eng_Nom_Amp));
            // At step 0.1, a slip of 12.5 is written as 125. Unscaled neighbours such as
            // EV_Regen_Only_Speed are only rounded.
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Max_Slip / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Only_Speed));
            // The packed map-enable flags sit between EV_Regen_Only_Speed and
            // EV_EPedalPos_TimeTrig.
            aBuffer.Add(UTVMaps_GetBuffer());
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_EPedalPos_TimeTrig / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_ClutchPedalPressToDetect / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMinToAllowTorque));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMaxToAllowRegen));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_InverterModels));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_BmsModels));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_MaxPosTorque));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_MaxNegTorque));
            aBuffer.Add(EV_DCDCForceStates_GetBuffer());
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinVoltage));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMaxVoltage));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinHVBatSOC));
            aBuffer.Add(WaterPumpFlags_GetBuffer());
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMinTemp));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMaxTemp));
            aBuffer.Add(EV_ScreenCfg_GetBuffer());
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleQty));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleTimeMs));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingTorqueLimit));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingSpeedTarget));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingRPMTarget));
            aBuffer.Add(EV_Creeping_Flags_GetBuffer());
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Proportional));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Integral));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Derivative));
            aBuffer.Add(EV_Reverse_Flags_GetBuffer());
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseTorqueLimit));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedTarget));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseRPMTarget));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Proportional));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Integral));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Derivative));
            aBuffer.Add(ServoBrakeFlags_GetBuffer());
            // Pressures at step 0.001 must stay below 32.768 to fit in Int16. For example, 2.5
            // becomes 2500.
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressLo / 0.001));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressHi / 0.001));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.ServoBrakeTimeBeforePedalRelease));
            aBuffer.Add(BreakLightFlags_GetBuffer());
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenHi / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenLo / 0.1));
            aBuffer.Add(TailLightFlags_GetBuffer());
            aBuffer.Add(EV_Flags_GetBuffer());
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_Creeping_RampupTime));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_ObcModels));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedDCL));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedCCL));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_PrechargeTime));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_TorquePer_PWM_Out_Freq));
            aBuffer.Add(EV_AuxOutFlags1_GetBuffer());
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_PowertrainMaxPower));
            // At step 0.1, a battery energy of 52.5 becomes 525. The limit before overflow is
            // 3276.7.
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryEnergy_kWh / 0.1));
            aBuffer.Add(EV_AlertEnable_GetBuffer());
            aBuffer.Add(EV_AlertActionsFlags_GetBuffer());
            aBuffer.Add(EV_AlertOutput_GetBuffer());
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_RegenSPDTrigger));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_TorqueMinTPS / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDC_DCL_Min));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryMinVoltage / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryMaxVoltage / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryNomVoltage / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_ServobrakeSafeWorkPress / 0.001));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostHiPressAlert / 0.001));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostPressDeltaAlert / 0.001));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_BrakeBoostTimeDeltaAlert / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_OCV_Max / 0.1));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_OCV_Min / 0.1));
            // Capacities at step 0.01 overflow Int16 above 327.67. For example, 150.25 becomes
            // 15025.
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_Capacity / 0.01));
            aBuffer.Add(Convert.ToInt16(Ajuste.Config.EV_HV_Batt_ChargeCapacity / 0.01));
            return aBuffer;
        }
        /// <summary>
        /// Packs twenty map-enable booleans into a 32-bit BitArray. Bits 0–8 are the torque
        /// enables, bits 9–18 the regen enables, and bit 19 is Torque_Regen_En. Bits 20–31 stay
        /// false because the array is created with all bits cleared. BitArray.Set throws
        /// ArgumentOutOfRangeException for an index of 32 or more, so more flags would need a wider
        /// array.
        /// </summary>
        private ByteArray UTVMaps_GetBuffer()
        {
            var aBuffer = new ByteArray();

            // Convert.ToInt32((float)Math.Ceiling(32F)) evaluates to 32. The other flag helpers
            // use the same expression with 16F, which gives 16.
            System.Collections.BitArray aBits = new System.Collections.BitArray(Convert.ToInt32((float)Math.Ceiling(32F)), false);
            aBits.Set(0, Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En);
            aBits.Set(1, Ajuste.Config.EV_UTVMaps.Torque_RPM_En);
            aBits.Set(2, Ajuste.Config.EV_UTVMaps.Torque_Speed_En);
            aBits.Set(3, Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En);
            aBits.Set(4, Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En);
            aBits.Set(5, Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En);
            aBits.Set(6, Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En);
            aBits.Set(7, Ajuste.Config.EV_UTVMaps.Torque_TempInv_En);
            aBits.Set(8, Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En);
            aBits.Set(9, Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En);
            aBits.Set(10, Ajuste.Config.EV_UTVMaps.Regen_RPM_En);
            aBits.Set(11, Ajuste.Config.EV_UTVMaps.Regen_Speed_En);
            aBits.Set(12, Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En);
            aBits.Set(13, Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En);
            aBits.Set(14, Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En);
            aBits.Set(15, Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En);
            aBits.Set(16, Ajuste.Config.EV_UTVMaps.Regen_TempInv_En);
            aBits.Set(17, Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En);
            aBits.Set(18, Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En);
            aBits.Set(19, Ajuste.Config.EV_UTVMaps.Torque_Regen_En);

            // BitMisc.FromReverseBitArray turns the bits into the byte array that is appended
            // here. That method decides the bit-to-byte order and the number of bytes, and every
            // flag helper depends on it in the same way.
            byte[] array1 = BitMisc.FromReverseBitArray(aBits);
            aBuffer.Add(array1);
            return aBuffer;
        }
        /// <summary>
        /// Packs five DC-DC flags into bits 0–4 of a 16-bit array. Bits 5–15 stay false.
        /// </summary>
        private ByteArray EV_DCDCForceStates_GetBuffer()
        {
            var aBuffer = new ByteArray();

            System.Collections.BitArray aBits = new System.Collections.BitArray(Convert.ToInt32((float)Math.Ceiling(16F)), false);
            aBits.Set(0, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState);
            aBits.Set(1, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState);
            aBits.Set(2, Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN);
            aBits.Set(3, Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock);
            aBits.Set(4, Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady);

            byte[] array1 = BitMisc.FromReverseBitArray(aBits);
            aBuffer.Add(array1);
            return aBuffer;
        }
        /// <summary>
        /// Uses a 32-bit array although only bits 0–3 are set, unlike the 16-bit helpers. Width
        /// feeds FromReverseBitArray, so changing it here can change the size of this field in the
        /// EV block.
        /// </summary>
        private ByteArray WaterPumpFlags_GetBuffer()
        {
            var aBuffer = new ByteArray();

            System.Collections.BitArray aBits = new System.Collections.BitArray(Convert.ToInt32((float)Math.Ceiling(32F)), false);
            aBits.Set(0, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp);
            aBits.Set(1, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp);
            aBits.Set(2, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp);
            aBits.Set(3, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter);

            byte[] array1 = BitMisc.FromReverseBitArray(aBits);
            aBuffer.Add(array1);
            return aBuffer;
        }
        /// <summary>
        /// Two servo-brake flags go into bits 0 and 1 of a 16-bit array. The rest stay false.
        /// </summary>
        private ByteArray ServoBrakeFlags_GetBuffer()
        {
            var aBuffer = new ByteArray();

            System.Collections.BitArray aBits = new System.Collections.BitArray(Convert.ToInt32((float)Math.Ceiling(16F)), false);
            aBits.Set(0, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType);
            aBits.Set(1, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress);

            byte[] array1 = BitMisc.FromReverseBitArray(aBits);
            aBuffer.Add(array1);
            return aBuffer;
        }
        /// <summary>
        /// Two brake-light flags go into bits 0 and 1, pedal control first and EV regen control
        /// second.
        /// </summary>
        private ByteArray BreakLightFlags_GetBuffer()
        {
            var aBuffer = new ByteArray();

            System.Collections.BitArray aBits = new System.Collections.BitArray(Convert.ToInt32((float)Math.Ceiling(16F)), false);
            aBits.Set(0, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal);
            aBits.Set(1, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen);

            byte[] array1 = BitMisc.FromReverseBitArray(aBits);
            aBuffer.Add(array1);
            return aBuffer;
        }
        /// <summary>
        /// Only bit 0 of the 16-bit array is used, for TailLightControl.
        /// </summary>
        private ByteArray TailLightFlags_GetBuffer()
        {
            var aBuffer = new ByteArray();

            System.Collections.BitArray aBits = new System.Collections.BitArray(Convert.ToInt32((float)Math.Ceiling(16F)), false);
            aBits.Set(0, Ajuste.Config.EV_TailLightFlags.TailLightControl);

            byte[] array1 = BitMisc.FromReverseBitArray(aBits);
            aBuffer.Add(array1);
            return aBuffer;
        }
        /// <summary>
        /// Eight EV flags fill bits 0–7 of a 16-bit array, leaving the upper eight bits false. Any
        /// new flag must use indexes 8–15 to fit without widening the array.
        /// </summary>
        private ByteArray EV_Flags_GetBuffer()
        {
            var aBuffer = new ByteArray();

            System.Collections.BitArray aBits = new System.Collections.BitArray(Convert.ToInt32((float)Math.Ceiling(16F)), false);
            aBits.Set(0, Ajuste.Config.EV_Flags.EV_PowerShift_Enable);
            aBits.Set(1, Ajuste.Config.EV_Flags.EV_CalcMetrics);
            aBits.Set(2, Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En);
            aBits.Set(3, Ajuste.Config.EV_Flags.EV_TorqueReverseSignal);
            aBits.Set(4, Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En);
            aBits.Set(5, Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En);
            aBits.Set(6, Ajuste.Config.EV_Flags.EV_ChargeOffInput_En);
            aBits.Set(7, Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv);

            byte[] array1 = BitMisc.FromReverseBitArray(aBits);
            aBuffer.Add(array1);
            return aBuffer;
        }
        /// <summary>
        /// Four display-enable flags go into bits 0–3 of a 32-bit array, the same width as the map
        /// and water-pump helpers.
        /// </summary>
        private ByteArray EV_ScreenCfg_GetBuffer()
        {
            var aBuffer = new ByteArray();

            System.Collections.BitArray aBits = new System.Collections.BitArray(Convert.ToInt32((float)Math.Ceiling(32F)), false);
            aBits.Set(0, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState);
            aBits.Set(1, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState);
            aBits.Set(2, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState);
            aBits.Set(3, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState);

            byte[] array1 = BitMisc.FromReverseBitArray(aBits);
            aBuffer.Add(array1);
            return aBuffer;
        }
        /// <summary>
        /// Three creeping flags fill bits 0–2 of a 16-bit array: enable, source reference and
        /// ramp-up mode.
        /// </summary>
        private ByteArray EV_Creeping_Flags_GetBuffer()
        {
            var aBuffer = new ByteArray();

            System.Collections.BitArray aBits = new System.Collections.BitArray(Convert.ToInt32((float)Math.Ceiling(16F)), false);
            aBits.Set(0, Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode);
            aBits.Set(1, Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef);
            aBits.Set(2, Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode);

            byte[] array1 = BitMisc.FromReverseBitArray(aBits);
            aBuffer.Add(array1);
            return aBuffer;
        }
        /// <summary>
        /// Three reverse-control flags fill bits 0–2 of a 16-bit array: enable, source reference,
        /// then direction-change speed enable. Config_EV_GetBuffer writes this word just before
        /// EV_ReverseTorqueLimit.
        /// </summary>
        private ByteArray EV_Reverse_Flags_GetBuffer()
        {
            var aBuffer = new ByteArray();

            System.Collections.BitArray aBits = new System.Collections.BitArray(Convert.ToInt32((float)Math.Ceiling(16F)), false);
            aBits.Set(0, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl);
            aBits.Set(1, Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef);
            aBits.Set(2, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange);

            byte[] array1 = BitMisc.FromReverseBitArray(aBits);
            aBuffer.Add(array1);
            return aBuffer;
        }
        #endregion Local
    }
}
