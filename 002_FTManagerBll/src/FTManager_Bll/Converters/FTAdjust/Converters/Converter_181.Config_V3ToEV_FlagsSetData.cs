/*
 * Decodes two binary configuration blocks, a V3 block and an EV block, into fields and tables of
 * Ajuste.Config as part of the partial Converter_181 class. Each top-level method walks its buffer
 * with one running index passed by ref, so every read must follow the block's byte layout in
 * order. Fixed-size slices are cut out along the way and handed to helpers, which parse them from
 * their own index zero. Table helpers clear a target table and refill it row by row, keyed by row
 * index. Flag helpers expand a slice into a bit array, check its minimum length and copy low-order
 * bits into boolean fields.
 */
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {

        #region PRIVADOS
        /// <summary>
        /// Fills the V3 configuration fields from one contiguous block, with 16-bit reads and
        /// sub-slices interleaved exactly as the block is laid out. Adding, removing or reordering
        /// any read shifts every value after it, so the field order here has to match the block
        /// definition word for word.
        /// </summary>
        private void Config_V3_SetData(ByteArray buffer)
        {
            try
            {
                // The single cursor shared by every read and slice below. Each ToShort, ToUShort
                // and SubArrayFromRefIdx call takes it by ref and leaves it just past what it
                // consumed.
                var idx = 0;
                // Unscaled values are only widened to double, so a raw 350 is stored as 350.0.
                // ToShort is signed, so a raw 0xFFFF would arrive as -1.
                Ajuste.Config.TCU_Torque_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                AuxOutFlags8_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));  // Adiciona os campos de 8 bytes não contiguos do bloco de flags
                // Relies on the slice call having moved idx past the eight flag bytes, so this
                // read starts right after them rather than re-reading the flag block.
                Ajuste.Config.ThreStep_RollStart_RPMRange = Convert.ToDouble(buffer.ToShort(ref idx));

                // A 0.001 factor turns raw thousandths into units, so a raw 1500 becomes 1.5.
                Ajuste.Config.AutoGearbox_Gear_Min_Timer_DownShift = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
                Ajuste.Config.AutoGearbox_Transbrake_GearSelect = Convert.ToDouble(buffer.ToShort(ref idx));

                // The 248-byte slice must be exactly what AutoGearBox_Timers_SetData reads:
                // TABLECAPACITY rows of four 16-bit values. If the table capacity changes, this
                // length and every later offset must change with it.
                AutoGearBox_Timers_SetData(buffer.SubArrayFromRefIdx(ref idx, 248));

                Ajuste.Config.ElecBlowOff_DeltaTPS_Neg = (buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ElecBlowOff_DeltaTPS_Pos = (buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.ElecBlowOff_MAP_ToAct = (buffer.ToShort(ref idx) * 0.001);
                Ajuste.Config.ElecBlowOff_Tmr = (buffer.ToShort(ref idx) * 0.001);

                // The color components are copied unscaled, as plain integer values widened to
                // double.
                Ajuste.Config.DialBoard_Blue = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DialBoard_Red = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DialBoard_Green = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DialBoard_BackColor_Blue = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DialBoard_BackColor_Red = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DialBoard_BackColor_Green = Convert.ToDouble(buffer.ToShort(ref idx));

                Ajuste.Config.GCM_Stgage_Force_Forward = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
                Ajuste.Config.GCM_Stgage_Force_backward = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001);
                // Multiplying by 1.0 leaves the raw value unchanged. The value is still read as a
                // signed 16-bit word.
                Ajuste.Config.GCM_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 1.0;


                // The 0.01 factor maps hundredths to units, so a raw 250 becomes 2.5.
                Ajuste.Config.MainRelay_Time = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
                Ajuste.Config.WMI_Tps_Out_0 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
                Ajuste.Config.WMI_Tps_Out_100 = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
                Ajuste.Config.WMI_Tps_Min_Out = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
                Ajuste.Config.WMI_Pump_Freq_PWM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WMI_2Step_PWM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WMI_2Step_Enrich = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
                Ajuste.Config.WMI_2Step_Retard = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
                Ajuste.Config.WMI_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WMI_RPM_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WMI_Return_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.WMI_Return_Ramp_Pwm = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WMI_Inj_OFF_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.WMI_Inj_OFF_Ramp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.WMI_Inj_Stage_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.WMI_Ign_OFF_Ramp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.WMI_Ign_Stage_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.WMI_Ign_OFF_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // Because the reads are signed, temperature thresholds below zero survive. A raw
                // -200 becomes -20.0.
                Ajuste.Config.WMI_EngineTemp_Min_Prot = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.10);
                Ajuste.Config.WMI_AirTemp_Min_Prot = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.10);
                Ajuste.Config.WMI_EgtTemp_Min_Prot = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.10);
                Ajuste.Config.GCM_TPS_Min_AtmUpshift = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
                Ajuste.Config.GCM_TPS_Min_PowerRed_UpShift = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
                Ajuste.Config.GCM_RPM_Min_PowerRed_UpShift = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.GCM_RPM_Min_PowerRed_DnShift = Convert.ToDouble(buffer.ToShort(ref idx));
                // The close-table slice (144 bytes, meaning TABLECAPACITY rows of eight 16-bit
                // values) comes before its header words in the layout. The header loop below
                // therefore starts exactly where the slice ended.
                Blip_EtcClose_Table_SetData(buffer.SubArrayFromRefIdx(ref idx, 144));

                // The number of header words read comes from the length of the existing
                // Blip_EtcCloseHeader array, so that array must already be allocated at the size
                // the block expects. These words are unsigned and scaled by 0.1, so a raw 655
                // becomes 65.5.
                for (int j = 0; j < Ajuste.Config.Blip_EtcCloseHeader.Length; j++)
                    Ajuste.Config.Blip_EtcCloseHeader[j] = Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.1;
                // The open table follows the close header and has the same 144-byte shape.
                Blip_EtcOpen_Table_SetData(buffer.SubArrayFromRefIdx(ref idx, 144));
                // Unlike the close header, the open header words are stored unscaled. A raw 3000
                // stays 3000.0.
                for (int i = 0; i < Ajuste.Config.Blip_EtcOpenHeader.Length; i++)
                    Ajuste.Config.Blip_EtcOpenHeader[i] = Convert.ToDouble(buffer.ToUShort(ref idx));

                Ajuste.Config.FuelDiffPressureReference = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TCU_GCM_Cut_Trg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EGate_Overload_PWM = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
                Ajuste.Config.EGate_Overload_Time = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
                Ajuste.Config.EGate_Max_PWM = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1);
                Ajuste.Config.Blip_Act_Delay = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);
                // The 140-byte slice must cover TABLECAPACITY rows of five 16-bit values (10 bytes
                // per row) for AutoGearBox_Hold_Corr_Table_SetData.
                AutoGearBox_Hold_Corr_Table_SetData(buffer.SubArrayFromRefIdx(ref idx, 140));
                // The four boost words that follow are the last fields read from the V3 block. Any
                // bytes after them are ignored.
                Ajuste.Config.Boost3BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost3RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost4BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost4RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));
            }
            catch (Exception ex)
            {
                // Any failure during decoding, such as a read past the end of the buffer,
                // propagates to the caller. Fields assigned before the failure keep their new
                // values.
                throw ex;
            }
        }
        /// <summary>
        /// Rebuilds the automatic gearbox timer table from a slice, reading four unsigned 16-bit
        /// values per row. The first row uses a different scale from the rest.
        /// </summary>
        private void AutoGearBox_Timers_SetData(ByteArray buffer)
        {
            var idx = 0;

            // Clearing first discards rows from any earlier load, so the table ends up holding
            // only this slice's rows under keys 0 to TABLECAPACITY-1.
            Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Clear();

            for (int j = 0; j < AutoGearBox_Timer_Table.TABLECAPACITY; j++)
            {
                var item = new AutoGearBox_Timer_TableItem();

                // Row 0 is scaled by 0.1 and the other rows by 0.001, so the same raw 500 becomes
                // 50.0 in row 0 but 0.5 in any later row.
                if (j == 0)
                {
                    item.TPS_1 = (buffer.ToUShort(ref idx) * 0.1);
                    item.TPS_2 = (buffer.ToUShort(ref idx) * 0.1);
                    item.TPS_3 = (buffer.ToUShort(ref idx) * 0.1);
                    item.TPS_4 = (buffer.ToUShort(ref idx) * 0.1);
                }
                else
                {
                    item.TPS_1 = (buffer.ToUShort(ref idx) * 0.001);
                    item.TPS_2 = (buffer.ToUShort(ref idx) * 0.001);
                    item.TPS_3 = (buffer.ToUShort(ref idx) * 0.001);
                    item.TPS_4 = (buffer.ToUShort(ref idx) * 0.001);
                }

                // The loop counter serves as the key, so rows are stored in the order they appear
                // in the buffer.
                Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Add(j, item);
            }
        }
        /// <summary>
        /// Rebuilds the hold correction table, five 16-bit values per row. The first row is read
        /// unsigned and scaled, while later rows are read signed and stored unscaled.
        /// </summary>
        private void AutoGearBox_Hold_Corr_Table_SetData(ByteArray buffer)
        {
            var idx = 0;

            // Emptying the table before the loop leaves it with exactly TABLECAPACITY rows from
            // this slice.
            Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl.Clear();

            for (int j = 0; j < AutoGearBox_Hold_Corr_Table.TABLECAPACITY; j++)
            {
                var item = new AutoGearBox_Hold_Corr_TableItem();

                // In row 0 the values are unsigned and scaled by 0.1, so a raw 0xFFF6 becomes
                // 6552.6.
                if (j == 0)
                {
                    item.TPS_1 = (buffer.ToUShort(ref idx) * 0.1);
                    item.TPS_2 = (buffer.ToUShort(ref idx) * 0.1);
                    item.TPS_3 = (buffer.ToUShort(ref idx) * 0.1);
                    item.TPS_4 = (buffer.ToUShort(ref idx) * 0.1);
                    item.DownShift = (buffer.ToUShort(ref idx) * 0.1); // (U16)
                }
                else
                {
                    // Later rows are signed and stored unscaled, so the same raw 0xFFF6 would
                    // become -10.
                    item.TPS_1 = buffer.ToShort(ref idx);
                    item.TPS_2 = buffer.ToShort(ref idx);
                    item.TPS_3 = buffer.ToShort(ref idx);
                    item.TPS_4 = buffer.ToShort(ref idx);
                    item.DownShift = buffer.ToShort(ref idx); // (S16)
                }

                // The row index j is the key. Row 0 is the only row with the scaled, unsigned
                // layout.
                Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl.Add(j, item);
            }
        }
        /// <summary>
        /// Rebuilds the blip close table. Each row holds four interleaved time and TPS pairs, eight
        /// unsigned 16-bit values in all.
        /// </summary>
        private void Blip_EtcClose_Table_SetData(ByteArray buffer)
        {
            var idx = 0;
            // The clear is needed so repeated loads replace the old rows instead of adding to
            // them.
            Ajuste.Config.Blip_EtcClose_Table.Tbl.Clear();

            for (int j = 0; j < Blip_EtcClose_Table.TABLECAPACITY; j++)
            {
                var item = new Blip_EtcClose_TableItem();
                // Times use 0.001 and TPS values use 0.1, so a raw pair of 250 and 1000 becomes
                // 0.25 and 100.0.
                item.TIME_1 = (buffer.ToUShort(ref idx) * 0.001);
                item.TPS_1 = (buffer.ToUShort(ref idx) * 0.1);

                item.TIME_2 = (buffer.ToUShort(ref idx) * 0.001);
                item.TPS_2 = (buffer.ToUShort(ref idx) * 0.1);

                item.TIME_3 = (buffer.ToUShort(ref idx) * 0.001);
                item.TPS_3 = (buffer.ToUShort(ref idx) * 0.1);

                item.TIME_4 = (buffer.ToUShort(ref idx) * 0.001);
                item.TPS_4 = (buffer.ToUShort(ref idx) * 0.1);

                // Rows are keyed by position, from 0 to TABLECAPACITY-1.
                Ajuste.Config.Blip_EtcClose_Table.Tbl.Add(j, item);
            }
        }
        /// <summary>
        /// Same row layout and scaling as the close table, but writes Blip_EtcOpen_Table.
        /// </summary>
        private void Blip_EtcOpen_Table_SetData(ByteArray buffer)
        {
            var idx = 0;

            // Previous rows are dropped before the refill, so only rows from this slice remain.
            Ajuste.Config.Blip_EtcOpen_Table.Tbl.Clear();

            for (int j = 0; j < Blip_EtcOpen_Table.TABLECAPACITY; j++)
            {
                var item = new Blip_EtcOpen_TableItem();
                item.TIME_1 = (buffer.ToUShort(ref idx) * 0.001);
                item.TPS_1 = (buffer.ToUShort(ref idx) * 0.1);

                item.TIME_2 = (buffer.ToUShort(ref idx) * 0.001);
                item.TPS_2 = (buffer.ToUShort(ref idx) * 0.1);

                item.TIME_3 = (buffer.ToUShort(ref idx) * 0.001);
                item.TPS_3 = (buffer.ToUShort(ref idx) * 0.1);

                item.TIME_4 = (buffer.ToUShort(ref idx) * 0.001);
                item.TPS_4 = (buffer.ToUShort(ref idx) * 0.1);

                // Each row is keyed by its position in the slice.
                Ajuste.Config.Blip_EtcOpen_Table.Tbl.Add(j, item);

            }
        }

        /// <summary>
        /// Fills the EV configuration fields from one contiguous block using the same
        /// running-cursor scheme as the V3 block. The trailing numbers count 16-bit words from the
        /// start of the block, so a slice marked with two numbers spans two words.
        /// </summary>
        private void Config_EV_SetData(ByteArray buffer)
        {
            try
            {
                // One cursor for the whole block. The slice calls below advance it past each flag
                // group, exactly as the value reads do.
                var idx = 0;
                Ajuste.Config.EV_Inv_Max_Amp = Convert.ToDouble(buffer.ToShort(ref idx));                                      // 1
                Ajuste.Config.EV_Eng_Nom_Amp = Convert.ToDouble(buffer.ToShort(ref idx));                                      // 2
                // The 0.1e0 factor is 0.1, so a raw 125 becomes 12.5.
                Ajuste.Config.EV_Regen_Max_Slip = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1e0;                       // 3
                Ajuste.Config.EV_Regen_Only_Speed = Convert.ToDouble(buffer.ToShort(ref idx));                                 // 4
                // A 4-byte slice, words 5 and 6, decoded as a 32-bit flag set by UTVMaps_SetData.
                UTVMaps_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));                                                   // 5 6
                Ajuste.Config.EV_EPedalPos_TimeTrig = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1e0;                   // 7
                Ajuste.Config.EV_ClutchPedalPressToDetect = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1e0;             // 8
                Ajuste.Config.EV_BattChargeMinToAllowTorque = Convert.ToDouble(buffer.ToShort(ref idx));                       // 9
                Ajuste.Config.EV_BattChargeMaxToAllowRegen = Convert.ToDouble(buffer.ToShort(ref idx));                        // 10
                Ajuste.Config.EV_InverterModels = Convert.ToDouble(buffer.ToShort(ref idx));                                   // 11
                Ajuste.Config.EV_BmsModels = Convert.ToDouble(buffer.ToShort(ref idx));                                        // 12
                Ajuste.Config.EV_MaxPosTorque = Convert.ToDouble(buffer.ToShort(ref idx));                                     // 13
                Ajuste.Config.EV_MaxNegTorque = Convert.ToDouble(buffer.ToShort(ref idx));                                     // 14
                // A 2-byte flag word. EV_DCDCForceStates_SetData requires at least 16 bits from
                // it.
                EV_DCDCForceStates_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));                                        // 15
                Ajuste.Config.EV_DCDCMinVoltage = Convert.ToDouble(buffer.ToShort(ref idx));                                   // 16
                Ajuste.Config.EV_DCDCMaxVoltage = Convert.ToDouble(buffer.ToShort(ref idx));                                   // 17
                Ajuste.Config.EV_DCDCMinHVBatSOC = Convert.ToDouble(buffer.ToShort(ref idx));                                  // 18
                // Words 19 and 20 hold the water pump flags, which are checked for at least 32
                // bits.
                WaterPumpFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));                                            // 19 20
                Ajuste.Config.EV_WaterPumpMinTemp = Convert.ToDouble(buffer.ToShort(ref idx));                                 // 21
                Ajuste.Config.EV_WaterPumpMaxTemp = Convert.ToDouble(buffer.ToShort(ref idx));                                 // 22
                // Two words of display-state flags.
                EV_ScreenCfg_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));                                              // 23 24
                Ajuste.Config.EV_MovingAverageSampleQty = Convert.ToDouble(buffer.ToShort(ref idx));                           // 25
                Ajuste.Config.EV_MovingAverageSampleTimeMs = Convert.ToDouble(buffer.ToShort(ref idx));                        // 26
                Ajuste.Config.EV_CreepingTorqueLimit = Convert.ToDouble(buffer.ToShort(ref idx));                              // 27
                Ajuste.Config.EV_CreepingSpeedTarget = Convert.ToDouble(buffer.ToShort(ref idx));                              // 28
                Ajuste.Config.EV_CreepingRPMTarget = Convert.ToDouble(buffer.ToShort(ref idx));                                // 29
                EV_Creeping_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));                                         // 30
                Ajuste.Config.EV_CreepingPID_Proportional = Convert.ToDouble(buffer.ToShort(ref idx));                         // 31
                Ajuste.Config.EV_CreepingPID_Integral = Convert.ToDouble(buffer.ToShort(ref idx));                             // 32
                Ajuste.Config.EV_CreepingPID_Derivative = Convert.ToDouble(buffer.ToShort(ref idx));                           // 33
                EV_Reverse_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));                                          // 34
                Ajuste.Config.EV_ReverseTorqueLimit = Convert.ToDouble(buffer.ToShort(ref idx));                               // 35
                Ajuste.Config.EV_ReverseSpeedTarget = Convert.ToDouble(buffer.ToShort(ref idx));                               // 36
                Ajuste.Config.EV_ReverseRPMTarget = Convert.ToDouble(buffer.ToShort(ref idx));                                 // 37
                Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange = Convert.ToDouble(buffer.ToShort(ref idx));               // 38
                Ajuste.Config.EV_ReversePID_Proportional = Convert.ToDouble(buffer.ToShort(ref idx));                          // 39
                Ajuste.Config.EV_ReversePID_Integral = Convert.ToDouble(buffer.ToShort(ref idx));                              // 40
                Ajuste.Config.EV_ReversePID_Derivative = Convert.ToDouble(buffer.ToShort(ref idx));                            // 41
                ServoBrakeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));                                           // 42
                // Pressures use 0.001, so a raw 2500 becomes 2.5.
                Ajuste.Config.ServoBrakePressLo = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001e0;                     // 43
                Ajuste.Config.ServoBrakePressHi = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001e0;                     // 44
                Ajuste.Config.ServoBrakeTimeBeforePedalRelease = Convert.ToDouble(buffer.ToShort(ref idx));                    // 45
                BreakLightFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));                                           // 46
                Ajuste.Config.BrakelightEvRegenHi = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1e0;                     // 47
                Ajuste.Config.BrakelightEvRegenLo = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1e0;                     // 48
                TailLightFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));                                            // 49
                EV_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));                                                  // 50
                Ajuste.Config.EV_Creeping_RampupTime = Convert.ToDouble(buffer.ToShort(ref idx));                              // 51
                Ajuste.Config.EV_ObcModels = Convert.ToDouble(buffer.ToShort(ref idx));                                        // 52
                Ajuste.Config.EV_BattFixedDCL = Convert.ToDouble(buffer.ToShort(ref idx));                                     // 53
                Ajuste.Config.EV_BattFixedCCL = Convert.ToDouble(buffer.ToShort(ref idx));                                     // 54
                Ajuste.Config.EV_PrechargeTime = Convert.ToDouble(buffer.ToShort(ref idx));                                    // 55
                Ajuste.Config.EV_TorquePer_PWM_Out_Freq = Convert.ToDouble(buffer.ToShort(ref idx));                           // 56
                // An 8-byte slice (words 57 and 58 in the numbering) goes to a helper whose
                // parsing is defined elsewhere in the class.
                EV_AuxOutFlags1_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));                                           // 57 58
                Ajuste.Config.EV_PowertrainMaxPower = Convert.ToDouble(buffer.ToShort(ref idx));                                   // 59
                Ajuste.Config.EV_BatteryEnergy_kWh = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1e0);                     // 60
                // The alert slices take their lengths from the SIZE_BYTES constants of their flag
                // types, so the cursor offsets after them depend on those constants matching the
                // four words each comment marks.
                EV_AlertEnable_SetData(buffer.SubArrayFromRefIdx(ref idx, EV_AlertEnabledFlagsType.SIZE_BYTES));          // 61 a 64
                EV_AlertAction_SetData(buffer.SubArrayFromRefIdx(ref idx, EV_AlertActionsFlagsType.SIZE_BYTES));          // 65 a 68
                EV_AlertOutputEnable_SetData(buffer.SubArrayFromRefIdx(ref idx, EV_AlertOutputEnableFlagsType.SIZE_BYTES));// 69 a 72
                // Reading resumes right after the three alert slices, at word 73.
                Ajuste.Config.EV_RegenSPDTrigger = Convert.ToDouble(buffer.ToShort(ref idx));                                  // 73
                Ajuste.Config.EV_TorqueMinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1e0;                         // 74
                Ajuste.Config.EV_DCDC_DCL_Min = Convert.ToDouble(buffer.ToShort(ref idx));                                     // 75
                Ajuste.Config.EV_BatteryMinVoltage = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1e0;                   // 76
                Ajuste.Config.EV_BatteryMaxVoltage = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1e0;                   // 77
                Ajuste.Config.EV_BatteryNomVoltage = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1e0;                   // 78
                Ajuste.Config.EV_ServobrakeSafeWorkPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001e0;           // 79
                Ajuste.Config.EV_BrakeBoostHiPressAlert = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001e0;            // 80
                Ajuste.Config.EV_BrakeBoostPressDeltaAlert = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001e0;         // 81
                Ajuste.Config.EV_BrakeBoostTimeDeltaAlert = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1e0;            // 82
                Ajuste.Config.EV_HV_Batt_OCV_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1e0;                      // 83
                Ajuste.Config.EV_HV_Batt_OCV_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1e0;                      // 84
                // Capacities use 0.01, so a raw 4550 becomes 45.5. Word 86 is the last one read
                // from the EV block.
                Ajuste.Config.EV_HV_Batt_Capacity = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01e0;                     // 85
                Ajuste.Config.EV_HV_Batt_ChargeCapacity = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01e0;              // 86

            }
            catch (Exception ex)
            {
                // Exceptions leave the method unchanged. Any fields set before the failure keep
                // their new values.
                throw ex;
            }
        }
        /// <summary>
        /// Maps a 4-byte slice to the UTV map enable flags.
        /// </summary>
        private void UTVMaps_SetData(ByteArray buffer)
        {
            // The slice bytes are expanded into a bit array with ToReverseBitArray. Bit positions
            // below follow that helper's ordering.
            var bits = buffer.ToArray().ToReverseBitArray();

            // A 4-byte slice gives 32 bits. Fewer means the slice was short, and this throws
            // before any flag is changed.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 0 to 8 are torque-map enables and bits 9 to 18 are regen-map enables.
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
            // Bit 19 is the last one used. Bits 20 to 31 are ignored.
            Ajuste.Config.EV_UTVMaps.Torque_Regen_En = bits[19];
        }
        /// <summary>
        /// Reads a 2-byte slice of DC-DC force and control flags.
        /// </summary>
        private void EV_DCDCForceStates_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            // A 2-byte slice gives 16 bits. A shorter one throws before any flag is written.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Only bits 0 to 4 are mapped. The rest of the word is ignored.
            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState = bits[0];
            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState = bits[1];
            Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN = bits[2];
            Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock = bits[3];
            Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady = bits[4];
        }
        /// <summary>
        /// Reads the water pump source and force flags from a 4-byte slice. Only bits 0 to 3 of the
        /// required 32 are used.
        /// </summary>
        private void WaterPumpFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp = bits[0];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp = bits[1];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp = bits[2];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter = bits[3];
        }
        /// <summary>
        /// Reads the display-enable flags for the idle, ready, charging and interlock states from a
        /// 4-byte slice, using bits 0 to 3.
        /// </summary>
        private void EV_ScreenCfg_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState = bits[0];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState = bits[1];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState = bits[2];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState = bits[3];
        }
        /// <summary>
        /// Reads the creeping-mode flags from one word, using bits 0 to 2. The length check runs
        /// first, so a short slice changes nothing.
        /// </summary>
        private void EV_Creeping_Flags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode = bits[0];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef = bits[1];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode = bits[2];
        }
        /// <summary>
        /// Reads the reverse-control flags from one word, using bits 0 to 2.
        /// </summary>
        private void EV_Reverse_Flags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl = bits[0];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef = bits[1];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange = bits[2];

        }
        /// <summary>
        /// Reads the servo brake flags from one word, using bits 0 and 1.
        /// </summary>
        private void ServoBrakeFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType = bits[0];
            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress = bits[1];

        }
        /// <summary>
        /// Reads the brake light control sources from one word, using bits 0 and 1.
        /// </summary>
        private void BreakLightFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal = bits[0];
            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen = bits[1];
        }
        /// <summary>
        /// Reads only bit 0 of its word, into TailLightControl.
        /// </summary>
        private void TailLightFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_TailLightFlags.TailLightControl = bits[0];
        }
        /// <summary>
        /// Maps bits 0 to 7 of one word to general EV feature flags. Bits 8 to 15 are read but not
        /// used.
        /// </summary>
        private void EV_Flags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_Flags.EV_PowerShift_Enable = bits[0];
            Ajuste.Config.EV_Flags.EV_CalcMetrics = bits[1];
            Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En = bits[2];
            Ajuste.Config.EV_Flags.EV_TorqueReverseSignal = bits[3];
            Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En = bits[4];
            Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En = bits[5];
            Ajuste.Config.EV_Flags.EV_ChargeOffInput_En = bits[6];
            Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv = bits[7];


        }

        #endregion

    }
}
