/*
 * Decodes two binary configuration blocks into the shared Ajuste.Config object, one block for the
 * general V3 settings and one for the EV settings. Each top-level method walks its buffer with a
 * single cursor, reading 16-bit values in a fixed order and scaling each one to a double.
 * Fixed-size slices are handed to helpers that either rebuild a keyed table row by row or unpack
 * single bits into flag objects. Each helper reads its slice from index zero. If a read or a size
 * check throws partway through, the fields assigned before it keep their new values and the rest
 * keep their old ones.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {

        /// <summary>
        /// Decodes the V3 block strictly by position. Each value is a signed 16-bit read followed
        /// by an optional scale factor, and the tables and flag groups sit at fixed offsets in
        /// between. The wire layout is defined only by the order of the statements below.
        /// </summary>
        private void Config_V3_SetData(ByteArray buffer)
        {
            try
            {
                // Single cursor for the whole block. Every read and slice call takes it by ref, so
                // inserting, removing or reordering one statement shifts the meaning of every
                // field after it.
                int refIdx = 0;
                // Unscaled signed read: a raw value of 300 is stored as 300.0, and a raw value of
                // -1 as -1.0.
                Ajuste.Config.TCU_Torque_Max = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Eight-byte slice taken at the cursor and handed to the aux-output flag decoder.
                // The ref cursor lets the next read continue after those eight bytes.
                AuxOutFlags8_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                Ajuste.Config.ThreStep_RollStart_RPMRange = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Millisecond-style scaling: a raw value of 2500 becomes 2.5. Because the read is
                // signed, any raw value above 32767 arrives negative.
                Ajuste.Config.AutoGearbox_Gear_Min_Timer_DownShift = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.AutoGearbox_Transbrake_GearSelect = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Each timer row reads four 2-byte values, which is 8 bytes, so the 248-byte slice
                // carries 31 rows' worth of data for the timer table helper.
                AutoGearBox_Timers_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 248));

                // Tenth-unit scaling on a signed read: a raw value of -25 gives -2.5 and a raw
                // value of 125 gives 12.5.
                Ajuste.Config.ElecBlowOff_DeltaTPS_Neg = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.ElecBlowOff_DeltaTPS_Pos = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.ElecBlowOff_MAP_ToAct = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.ElecBlowOff_Tmr = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;

                // The six colour components, foreground then background, are stored unscaled in
                // the order blue, red, green.
                Ajuste.Config.DialBoard_Blue = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.DialBoard_Red = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.DialBoard_Green = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.DialBoard_BackColor_Blue = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.DialBoard_BackColor_Red = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.DialBoard_BackColor_Green = Convert.ToDouble(buffer.ToShort(ref refIdx));

                // Thousandth scaling: a raw value of 1200 becomes 1.2.
                Ajuste.Config.GCM_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.GCM_Stgage_Force_backward = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.GCM_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Hundredth scaling: a raw value of 150 becomes 1.5.
                Ajuste.Config.MainRelay_Time = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.WMI_Tps_Out_0 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WMI_Tps_Out_100 = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WMI_Tps_Min_Out = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WMI_Pump_Freq_PWM = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.WMI_2Step_PWM = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.WMI_2Step_Enrich = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WMI_2Step_Retard = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WMI_RPM_Min = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.WMI_RPM_Max = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.WMI_Return_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.WMI_Return_Ramp_Pwm = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.WMI_Inj_OFF_Delay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.WMI_Inj_OFF_Ramp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.WMI_Inj_Stage_Delay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.WMI_Ign_OFF_Ramp = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.WMI_Ign_Stage_Delay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.WMI_Ign_OFF_Delay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                // The minimum protection temperatures use tenth scaling, so a raw value of 850
                // becomes 85.0. Since the read is signed, negative thresholds are representable.
                Ajuste.Config.WMI_EngineTemp_Min_Prot = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WMI_AirTemp_Min_Prot = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.WMI_EgtTemp_Min_Prot = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.GCM_TPS_Min_AtmUpshift = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.GCM_TPS_Min_PowerRed_UpShift = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.GCM_RPM_Min_PowerRed_UpShift = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.GCM_RPM_Min_PowerRed_DnShift = Convert.ToDouble(buffer.ToShort(ref refIdx));

                // Each blip row reads eight 2-byte values, which is 16 bytes, so the 144-byte
                // slice carries 9 rows. The header values follow immediately after that slice in
                // the main buffer.
                Blip_EtcClose_Table_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 144));
                // The number of header values read comes from the length of the array already in
                // Ajuste.Config, not from the buffer. The array must therefore be allocated at the
                // right size before this runs, or every later field is misaligned. The read is
                // unsigned, so a raw value of 65000 gives 6500.0 rather than a negative number.
                for (int i = 0; i < Ajuste.Config.Blip_EtcCloseHeader.Length; i++)
                    Ajuste.Config.Blip_EtcCloseHeader[i] = Convert.ToDouble(buffer.ToUShort(ref refIdx)) * 0.1;

                // Same 144-byte, 9-row layout as the close table, followed directly by its own
                // header values.
                Blip_EtcOpen_Table_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 144));
                // Unlike the close header, these values are stored unscaled, so a raw value of
                // 4000 stays 4000.0.
                for (int i = 0; i < Ajuste.Config.Blip_EtcOpenHeader.Length; i++)
                    Ajuste.Config.Blip_EtcOpenHeader[i] = Convert.ToDouble(buffer.ToUShort(ref refIdx));

                // Thousandth scaling on a signed read: a raw value of 3000 becomes 3.0.
                Ajuste.Config.FuelDiffPressureReference = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.TCU_GCM_Cut_Trg = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EGate_Overload_PWM = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EGate_Overload_Time = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EGate_Max_PWM = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.Blip_Act_Delay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                // Each hold-correction row reads five 2-byte values, which is 10 bytes, so the
                // 140-byte slice carries 14 rows.
                AutoGearBox_Hold_Corr_Table_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 140));
                // These four values close the block. Bytes beyond this point in the buffer are not
                // read.
                Ajuste.Config.Boost3BladeQtde = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.Boost3RPMDivider = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.Boost4BladeQtde = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.Boost4RPMDivider = Convert.ToDouble(buffer.ToShort(ref refIdx));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Rebuilds the auto-gearbox timer table from its slice. Each row holds four unsigned
        /// 16-bit values, and only the scale factor differs between the first row and the rest.
        /// </summary>
        private void AutoGearBox_Timers_SetData(ByteArray buffer)
        {
            // Local cursor into the slice, independent of the caller's refIdx.
            int i = 0;
            // Clearing first means the table holds only rows from this load, and each idx key is
            // added exactly once.
            Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Clear();
            // The row count comes from the table type's capacity constant. If that constant grows
            // past what the slice holds, the reads run beyond the slice.
            for (int idx = 0; idx < AutoGearBox_Timer_Table.TABLECAPACITY; idx++)
            {
                AutoGearBox_Timer_TableItem newItem = new AutoGearBox_Timer_TableItem();
                // Row 0 uses tenth scaling, while the remaining rows use thousandth scaling.
                if (idx == 0)
                {
                    // A raw value of 500 in row 0 becomes 50.0.
                    newItem.TPS_1 = buffer.ToUShort(ref i) * 0.1;
                    newItem.TPS_2 = buffer.ToUShort(ref i) * 0.1;
                    newItem.TPS_3 = buffer.ToUShort(ref i) * 0.1;
                    newItem.TPS_4 = buffer.ToUShort(ref i) * 0.1;
                }
                else
                {
                    // The same raw value of 500 in any later row becomes 0.5.
                    newItem.TPS_1 = buffer.ToUShort(ref i) * 0.001;
                    newItem.TPS_2 = buffer.ToUShort(ref i) * 0.001;
                    newItem.TPS_3 = buffer.ToUShort(ref i) * 0.001;
                    newItem.TPS_4 = buffer.ToUShort(ref i) * 0.001;
                }
                // Rows are keyed by their position, 0 up to capacity minus one.
                Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Add(idx, newItem);
            }
        }

        /// <summary>
        /// Rebuilds the hold-correction table. The first row is decoded differently from the
        /// others, and each row carries a fifth DownShift value.
        /// </summary>
        private void AutoGearBox_Hold_Corr_Table_SetData(ByteArray buffer)
        {
            int i = 0;
            // Cleared before refilling so that rows from an earlier load never remain and each key
            // is added once.
            Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl.Clear();
            for (int idx = 0; idx < AutoGearBox_Hold_Corr_Table.TABLECAPACITY; idx++)
            {
                AutoGearBox_Hold_Corr_TableItem newItem = new AutoGearBox_Hold_Corr_TableItem();
                // Row 0 is read unsigned with tenth scaling, so a raw value of 1000 gives 100.0.
                if (idx == 0)
                {
                    newItem.TPS_1 = buffer.ToUShort(ref i) * 0.1;
                    newItem.TPS_2 = buffer.ToUShort(ref i) * 0.1;
                    newItem.TPS_3 = buffer.ToUShort(ref i) * 0.1;
                    newItem.TPS_4 = buffer.ToUShort(ref i) * 0.1;
                    newItem.DownShift = buffer.ToUShort(ref i) * 0.1;
                }
                else
                {
                    // Later rows are read signed and unscaled, keeping values from -32768 to
                    // 32767. A raw value of 65535 here becomes -1, whereas in row 0 it would
                    // become 6553.5.
                    newItem.TPS_1 = buffer.ToShort(ref i);
                    newItem.TPS_2 = buffer.ToShort(ref i);
                    newItem.TPS_3 = buffer.ToShort(ref i);
                    newItem.TPS_4 = buffer.ToShort(ref i);
                    newItem.DownShift = buffer.ToShort(ref i);
                }
                Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl.Add(idx, newItem);
            }
        }

        /// <summary>
        /// Rebuilds the throttle-close blip table. Each row holds four interleaved time/position
        /// pairs, all unsigned.
        /// </summary>
        private void Blip_EtcClose_Table_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.Config.Blip_EtcClose_Table.Tbl.Clear();
            for (int idx = 0; idx < Blip_EtcClose_Table.TABLECAPACITY; idx++)
            {
                Blip_EtcClose_TableItem newItem = new Blip_EtcClose_TableItem();
                // Times use thousandth scaling and positions use tenth scaling. For example, a raw
                // pair of 250 and 300 gives TIME_1 = 0.25 and TPS_1 = 30.0.
                newItem.TIME_1 = buffer.ToUShort(ref i) * 0.001;
                newItem.TPS_1 = buffer.ToUShort(ref i) * 0.1;
                newItem.TIME_2 = buffer.ToUShort(ref i) * 0.001;
                newItem.TPS_2 = buffer.ToUShort(ref i) * 0.1;
                newItem.TIME_3 = buffer.ToUShort(ref i) * 0.001;
                newItem.TPS_3 = buffer.ToUShort(ref i) * 0.1;
                newItem.TIME_4 = buffer.ToUShort(ref i) * 0.001;
                newItem.TPS_4 = buffer.ToUShort(ref i) * 0.1;
                // Keyed by row index after the earlier Clear, so a reload replaces rows instead of
                // adding to them.
                Ajuste.Config.Blip_EtcClose_Table.Tbl.Add(idx, newItem);
            }
        }

        /// <summary>
        /// Same row format and scaling as the close table, but written to the separate open table.
        /// </summary>
        private void Blip_EtcOpen_Table_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.Config.Blip_EtcOpen_Table.Tbl.Clear();
            for (int idx = 0; idx < Blip_EtcOpen_Table.TABLECAPACITY; idx++)
            {
                Blip_EtcOpen_TableItem newItem = new Blip_EtcOpen_TableItem();
                // A raw pair of 1000 and 955 gives TIME_1 = 1.0 and TPS_1 = 95.5.
                newItem.TIME_1 = buffer.ToUShort(ref i) * 0.001;
                newItem.TPS_1 = buffer.ToUShort(ref i) * 0.1;
                newItem.TIME_2 = buffer.ToUShort(ref i) * 0.001;
                newItem.TPS_2 = buffer.ToUShort(ref i) * 0.1;
                newItem.TIME_3 = buffer.ToUShort(ref i) * 0.001;
                newItem.TPS_3 = buffer.ToUShort(ref i) * 0.1;
                newItem.TIME_4 = buffer.ToUShort(ref i) * 0.001;
                newItem.TPS_4 = buffer.ToUShort(ref i) * 0.1;
                Ajuste.Config.Blip_EtcOpen_Table.Tbl.Add(idx, newItem);
            }
        }

        /// <summary>
        /// Decodes the EV block with the same sequential cursor scheme. Plain values alternate with
        /// small flag slices and with alert flag groups whose widths come from type constants.
        /// </summary>
        private void Config_EV_SetData(ByteArray buffer)
        {
            try
            {
                // As in the V3 block, this one cursor fixes the wire order, so any edit to a read
                // shifts all later fields.
                int refIdx = 0;
                Ajuste.Config.EV_Inv_Max_Amp = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_Eng_Nom_Amp = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Tenth scaling: a raw value of 150 becomes 15.0.
                Ajuste.Config.EV_Regen_Max_Slip = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EV_Regen_Only_Speed = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Four-byte slice; the UTV map helper expects at least 32 bits from it.
                UTVMaps_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
                Ajuste.Config.EV_EPedalPos_TimeTrig = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EV_ClutchPedalPressToDetect = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EV_BattChargeMinToAllowTorque = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_BattChargeMaxToAllowRegen = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_InverterModels = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_BmsModels = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_MaxPosTorque = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_MaxNegTorque = Convert.ToDouble(buffer.ToShort(ref refIdx));

                // Two-byte slice for the DC-DC flags, which must supply at least 16 bits.
                EV_DCDCForceStates_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                Ajuste.Config.EV_DCDCMinVoltage = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_DCDCMaxVoltage = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_DCDCMinHVBatSOC = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Four-byte slice; the water pump helper requires 32 bits even though it reads
                // only the first four.
                WaterPumpFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
                Ajuste.Config.EV_WaterPumpMinTemp = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_WaterPumpMaxTemp = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Four-byte slice for the display flags, checked for 32 bits.
                EV_ScreenCfg_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
                Ajuste.Config.EV_MovingAverageSampleQty = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_MovingAverageSampleTimeMs = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_CreepingTorqueLimit = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_CreepingSpeedTarget = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_CreepingRPMTarget = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Each of the following flag slices is two bytes wide and is checked for 16 bits
                // by its helper.
                EV_Creeping_Flags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                Ajuste.Config.EV_CreepingPID_Proportional = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_CreepingPID_Integral = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_CreepingPID_Derivative = Convert.ToDouble(buffer.ToShort(ref refIdx));
                EV_Reverse_Flags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                Ajuste.Config.EV_ReverseTorqueLimit = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_ReverseSpeedTarget = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_ReverseRPMTarget = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_ReversePID_Proportional = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_ReversePID_Integral = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_ReversePID_Derivative = Convert.ToDouble(buffer.ToShort(ref refIdx));
                ServoBrakeFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                // Thousandth scaling: a raw value of 2500 becomes 2.5.
                Ajuste.Config.ServoBrakePressLo = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.ServoBrakePressHi = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.ServoBrakeTimeBeforePedalRelease = Convert.ToDouble(buffer.ToShort(ref refIdx));
                BreakLightFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                Ajuste.Config.BrakelightEvRegenHi = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.BrakelightEvRegenLo = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                TailLightFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                EV_Flags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                Ajuste.Config.EV_Creeping_RampupTime = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_ObcModels = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_BattFixedDCL = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_BattFixedCCL = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_PrechargeTime = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_TorquePer_PWM_Out_Freq = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Eight-byte slice for the EV aux-output flags, taken the same way as the V3
                // aux-output slice.
                EV_AuxOutFlags1_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                Ajuste.Config.EV_PowertrainMaxPower = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Tenth scaling: a raw value of 603 becomes 60.3.
                Ajuste.Config.EV_BatteryEnergy_kWh = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                // These three slice widths come from the flag types' SIZE_BYTES constants.
                // Changing any of those constants moves every field read after this point.
                EV_AlertEnable_SetData(buffer.SubArrayFromRefIdx(ref refIdx, EV_AlertEnabledFlagsType.SIZE_BYTES));
                EV_AlertAction_SetData(buffer.SubArrayFromRefIdx(ref refIdx, EV_AlertActionsFlagsType.SIZE_BYTES));
                EV_AlertOutputEnable_SetData(buffer.SubArrayFromRefIdx(ref refIdx, EV_AlertOutputEnableFlagsType.SIZE_BYTES));
                Ajuste.Config.EV_RegenSPDTrigger = Convert.ToDouble(buffer.ToShort(ref refIdx));
                Ajuste.Config.EV_TorqueMinTPS = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EV_DCDC_DCL_Min = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // The battery voltages use tenth scaling, so a raw value of 4000 becomes 400.0. On
                // a signed read, raw values above 32767 come out negative.
                Ajuste.Config.EV_BatteryMinVoltage = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EV_BatteryMaxVoltage = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EV_BatteryNomVoltage = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EV_ServobrakeSafeWorkPress = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.EV_BrakeBoostHiPressAlert = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                Ajuste.Config.EV_BrakeBoostPressDeltaAlert = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
                // Unlike the pressure values just above, which use thousandth scaling, this time
                // value uses tenth scaling.
                Ajuste.Config.EV_BrakeBoostTimeDeltaAlert = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;

                // The last four values in the block. The OCV limits use tenth scaling and the
                // capacities use hundredth scaling, so a raw value of 5000 becomes 50.0.
                Ajuste.Config.EV_HV_Batt_OCV_Max = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EV_HV_Batt_OCV_Min = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
                Ajuste.Config.EV_HV_Batt_Capacity = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                Ajuste.Config.EV_HV_Batt_ChargeCapacity = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Unpacks the UTV map enable flags. Positions 0–8 are torque inputs, 9–18 are regeneration
        /// inputs, and 19 is the overall torque-regen switch. Higher bits in the slice are ignored.
        /// </summary>
        private void UTVMaps_SetData(ByteArray buffer)
        {
            // The slice is converted to its byte array and expanded into bits. Index n below
            // refers to position n in the BitArray that the helper returns.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Rejects a slice shorter than the expected 32 bits. Without this check, a short slice
            // would fail on the bit indexer instead, with a less descriptive error.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En = bits[0];
            Ajuste.Config.EV_UTVMaps.Torque_RPM_En = bits[1];
            Ajuste.Config.EV_UTVMaps.Torque_Speed_En = bits[2];
            Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En = bits[3];
            Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En = bits[4];
            Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En = bits[5];
            Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En = bits[6];
            Ajuste.Config.EV_UTVMaps.Torque_TempInv_En = bits[7];
            Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En = bits[8];
            Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En = bits[9];
            Ajuste.Config.EV_UTVMaps.Regen_RPM_En = bits[10];
            Ajuste.Config.EV_UTVMaps.Regen_Speed_En = bits[11];
            Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En = bits[12];
            Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En = bits[13];
            Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En = bits[14];
            Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En = bits[15];
            Ajuste.Config.EV_UTVMaps.Regen_TempInv_En = bits[16];
            Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En = bits[17];
            Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En = bits[18];
            Ajuste.Config.EV_UTVMaps.Torque_Regen_En = bits[19];
        }

        /// <summary>
        /// Unpacks the five DC-DC flags from bits 0–4 of a slice that must supply at least 16 bits.
        /// </summary>
        private void EV_DCDCForceStates_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState = bits[0];
            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState = bits[1];
            Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN = bits[2];
            Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock = bits[3];
            Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady = bits[4];
        }

        /// <summary>
        /// Unpacks the four water pump source and force flags from bits 0–3 of a 32-bit slice.
        /// </summary>
        private void WaterPumpFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp = bits[0];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp = bits[1];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp = bits[2];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter = bits[3];
        }

        /// <summary>
        /// Sets, from bits 0–3, whether the screen is enabled in each of four states: idle, ready,
        /// charging and interlock.
        /// </summary>
        private void EV_ScreenCfg_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState = bits[0];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState = bits[1];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState = bits[2];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState = bits[3];
        }

        /// <summary>
        /// Reads bits 0–2 as the creeping enable, source and ramp-up mode flags. A 16-bit minimum
        /// is required.
        /// </summary>
        private void EV_Creeping_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode = bits[0];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef = bits[1];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode = bits[2];
        }

        /// <summary>
        /// Reads bits 0–2 as the reverse control enable, source and direction-change flags, using
        /// the same layout as the creeping flags.
        /// </summary>
        private void EV_Reverse_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl = bits[0];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef = bits[1];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange = bits[2];
        }

        /// <summary>
        /// Reads bits 0–1 as the servo brake input type and the force-active flag.
        /// </summary>
        private void ServoBrakeFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType = bits[0];
            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress = bits[1];
        }

        /// <summary>
        /// Reads bits 0–1 as the pedal-controlled and regen-controlled brake light flags.
        /// </summary>
        private void BreakLightFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal = bits[0];
            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen = bits[1];
        }

        /// <summary>
        /// Uses only bit 0 of the 16-bit slice; the remaining bits are ignored.
        /// </summary>
        private void TailLightFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_TailLightFlags.TailLightControl = bits[0];
        }

        /// <summary>
        /// Unpacks the eight general EV flags from bits 0–7 of a slice that must supply at least 16
        /// bits.
        /// </summary>
        private void EV_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_Flags.EV_PowerShift_Enable = bits[0];
            Ajuste.Config.EV_Flags.EV_CalcMetrics = bits[1];
            Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En = bits[2];
            Ajuste.Config.EV_Flags.EV_TorqueReverseSignal = bits[3];
            Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En = bits[4];
            Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En = bits[5];
            Ajuste.Config.EV_Flags.EV_ChargeOffInput_En = bits[6];
            Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv = bits[7];
        }
    }
}
