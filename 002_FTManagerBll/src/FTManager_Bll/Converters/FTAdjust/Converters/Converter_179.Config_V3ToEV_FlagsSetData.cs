/*
 * Decodes two fixed-layout binary configuration blocks into the shared Ajuste.Config object. One
 * block holds general, gearbox, blip and WMI settings; the other holds EV settings. Each top-level
 * routine walks its buffer with one cursor, reads 16-bit values, scales them into doubles and
 * hands fixed-length slices to helpers that build tables or unpack bit flags. Each helper starts
 * its own cursor at zero on the slice it receives, so the parent cursor moves only through
 * SubArrayFromRefIdx. Field order and slice lengths define the layout, and a failure part way
 * through leaves every field written before it already changed.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179
        : IConverter
    {

        #region rotinas

        /// <summary>
        /// Reads the block front to back with the single cursor idx. Each ToShort call reads a
        /// signed value at idx and moves idx past it, so each field's position is fixed by the
        /// reads above it. Adding, removing or reordering one read shifts every later field. Scaled
        /// fields store the raw value times a factor: a raw 1500 for
        /// AutoGearbox_Gear_Min_Timer_DownShift becomes 1.5, and a raw -25 under a 0.1 factor
        /// becomes -2.5 because the read is signed.
        /// </summary>
        private void Config_V3_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                // Fields with no factor keep the raw integer as a double, so a raw 400 here is
                // stored as 400.0.
                Ajuste.Config.TCU_Torque_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                // The aux output flags take a fixed 8-byte slice, and idx moves past all 8 bytes
                // whatever the helper itself reads.
                AuxOutFlags8_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.ThreStep_RollStart_RPMRange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.AutoGearbox_Gear_Min_Timer_DownShift = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.AutoGearbox_Transbrake_GearSelect = Convert.ToDouble(buffer.ToShort(ref idx));
                // The gear timer table gets a 248-byte slice. AutoGearBox_Timers_SetData reads
                // from offset 0 of that slice, so only this call moves the parent cursor.
                AutoGearBox_Timers_SetData(buffer.SubArrayFromRefIdx(ref idx, 248));
                Ajuste.Config.ElecBlowOff_DeltaTPS_Neg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ElecBlowOff_DeltaTPS_Pos = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ElecBlowOff_MAP_ToAct = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.ElecBlowOff_Tmr = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.DialBoard_Blue = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DialBoard_Red = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DialBoard_Green = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DialBoard_BackColor_Blue = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DialBoard_BackColor_Red = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DialBoard_BackColor_Green = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.GCM_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.GCM_Stgage_Force_backward = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.GCM_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                // MainRelay_Time and the WMI delay and ramp fields use 0.01, so a raw 250 becomes
                // 2.5.
                Ajuste.Config.MainRelay_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.WMI_Tps_Out_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WMI_Tps_Out_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WMI_Tps_Min_Out = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WMI_Pump_Freq_PWM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WMI_2Step_PWM = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.WMI_2Step_Enrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WMI_2Step_Retard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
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
                Ajuste.Config.WMI_EngineTemp_Min_Prot = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WMI_AirTemp_Min_Prot = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.WMI_EgtTemp_Min_Prot = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.GCM_TPS_Min_AtmUpshift = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.GCM_TPS_Min_PowerRed_UpShift = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.GCM_RPM_Min_PowerRed_UpShift = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.GCM_RPM_Min_PowerRed_DnShift = Convert.ToDouble(buffer.ToShort(ref idx));
                // Each blip table takes a fixed 144-byte slice. Its header values follow directly
                // and are read from the main buffer, not from the slice.
                Blip_EtcClose_Table_SetData(buffer.SubArrayFromRefIdx(ref idx, 144));
                // The header loop reads unsigned values, one per existing element of
                // Blip_EtcCloseHeader. The bytes consumed here depend on that array's length, not
                // on the buffer. The close header is scaled by 0.1, so a raw 455 becomes 45.5.
                for (int nIdx = 0; nIdx < Ajuste.Config.Blip_EtcCloseHeader.Length; nIdx++) Ajuste.Config.Blip_EtcCloseHeader[nIdx] = Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.1;
                Blip_EtcOpen_Table_SetData(buffer.SubArrayFromRefIdx(ref idx, 144));
                // This loop is also driven by the array length, but the open header is stored
                // unscaled. Because the read is unsigned, a raw 40000 stays 40000.0 and does not
                // turn negative.
                for (int nIdx = 0; nIdx < Ajuste.Config.Blip_EtcOpenHeader.Length; nIdx++) Ajuste.Config.Blip_EtcOpenHeader[nIdx] = Convert.ToDouble(buffer.ToUShort(ref idx));
                Ajuste.Config.FuelDiffPressureReference = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TCU_GCM_Cut_Trg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EGate_Overload_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EGate_Overload_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // This is the last field read, so any trailing bytes in buffer are left unread.
                Ajuste.Config.EGate_Max_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Rebuilds the timer table from its slice. It creates TABLECAPACITY rows keyed 0 to
        /// TABLECAPACITY-1, each holding four unsigned values read in sequence. The row count, not
        /// the slice length, decides how many values are read.
        /// </summary>
        private void AutoGearBox_Timers_SetData(ByteArray buffer)
        {
            int idx = 0;
            // Clearing first means no row from an earlier load survives, and the keyed Add calls
            // below start from an empty table.
            Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Clear();
            for (int nLin = 0; nLin < AutoGearBox_Timer_Table.TABLECAPACITY; nLin++)
            {
                AutoGearBox_Timer_TableItem tItem = new AutoGearBox_Timer_TableItem();
                // Row 0 uses a 0.1 factor and every other row uses 0.001. The same raw 500 becomes
                // 50.0 in row 0 but 0.5 in row 1.
                if (nLin == 0)
                {
                    tItem.TPS_1 = buffer.ToUShort(ref idx) * 0.1;
                    tItem.TPS_2 = buffer.ToUShort(ref idx) * 0.1;
                    tItem.TPS_3 = buffer.ToUShort(ref idx) * 0.1;
                    tItem.TPS_4 = buffer.ToUShort(ref idx) * 0.1;
                }
                else
                {
                    tItem.TPS_1 = buffer.ToUShort(ref idx) * 0.001;
                    tItem.TPS_2 = buffer.ToUShort(ref idx) * 0.001;
                    tItem.TPS_3 = buffer.ToUShort(ref idx) * 0.001;
                    tItem.TPS_4 = buffer.ToUShort(ref idx) * 0.001;
                }
                Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Add(nLin, tItem);
            }
        }
        /// <summary>
        /// Fills the close table with TABLECAPACITY rows. Each row is read as four interleaved
        /// pairs of a time scaled by 0.001 and a TPS scaled by 0.1, so one row consumes eight
        /// unsigned values.
        /// </summary>
        private void Blip_EtcClose_Table_SetData(ByteArray buffer)
        {
            int idx = 0;
            // Clearing first leaves the table holding only the rows built from this slice.
            Ajuste.Config.Blip_EtcClose_Table.Tbl.Clear();
            for (int nLin = 0; nLin < Blip_EtcClose_Table.TABLECAPACITY; nLin++)
            {
                Blip_EtcClose_TableItem tItem = new Blip_EtcClose_TableItem();
                // For example, raw values 250 then 455 give TIME_1 = 0.25 and TPS_1 = 45.5. The
                // time/TPS interleaving must stay in this order to match the layout.
                tItem.TIME_1 = buffer.ToUShort(ref idx) * 0.001;
                tItem.TPS_1 = buffer.ToUShort(ref idx) * 0.1;
                tItem.TIME_2 = buffer.ToUShort(ref idx) * 0.001;
                tItem.TPS_2 = buffer.ToUShort(ref idx) * 0.1;
                tItem.TIME_3 = buffer.ToUShort(ref idx) * 0.001;
                tItem.TPS_3 = buffer.ToUShort(ref idx) * 0.1;
                tItem.TIME_4 = buffer.ToUShort(ref idx) * 0.001;
                tItem.TPS_4 = buffer.ToUShort(ref idx) * 0.1;
                Ajuste.Config.Blip_EtcClose_Table.Tbl.Add(nLin, tItem);
            }
        }
        /// <summary>
        /// Uses the same eight-value row layout and scaling as Blip_EtcClose_Table_SetData, but
        /// writes into Blip_EtcOpen_Table.
        /// </summary>
        private void Blip_EtcOpen_Table_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.Config.Blip_EtcOpen_Table.Tbl.Clear();
            for (int nLin = 0; nLin < Blip_EtcOpen_Table.TABLECAPACITY; nLin++)
            {
                Blip_EtcOpen_TableItem tItem = new Blip_EtcOpen_TableItem();
                tItem.TIME_1 = buffer.ToUShort(ref idx) * 0.001;
                tItem.TPS_1 = buffer.ToUShort(ref idx) * 0.1;
                tItem.TIME_2 = buffer.ToUShort(ref idx) * 0.001;
                tItem.TPS_2 = buffer.ToUShort(ref idx) * 0.1;
                tItem.TIME_3 = buffer.ToUShort(ref idx) * 0.001;
                tItem.TPS_3 = buffer.ToUShort(ref idx) * 0.1;
                tItem.TIME_4 = buffer.ToUShort(ref idx) * 0.001;
                tItem.TPS_4 = buffer.ToUShort(ref idx) * 0.1;
                Ajuste.Config.Blip_EtcOpen_Table.Tbl.Add(nLin, tItem);
            }
        }
        /// <summary>
        /// Reads the EV block with the same single-cursor scheme as Config_V3_SetData. Scalars are
        /// read inline, flag groups come as fixed 2- or 4-byte slices, and alert groups come as
        /// slices sized by each flags type's SIZE_BYTES constant. Ajuste.Config is written field by
        /// field, so an exception from a flag helper leaves the earlier EV fields already replaced.
        /// </summary>
        private void Config_EV_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                Ajuste.Config.EV_Inv_Max_Amp = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_Eng_Nom_Amp = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_Regen_Max_Slip = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EV_Regen_Only_Speed = Convert.ToDouble(buffer.ToShort(ref idx));
                // The torque and regen map switches take 4 bytes, and UTVMaps_SetData needs at
                // least 32 bits from them.
                UTVMaps_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.EV_EPedalPos_TimeTrig = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EV_ClutchPedalPressToDetect = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EV_BattChargeMinToAllowTorque = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_BattChargeMaxToAllowRegen = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_InverterModels = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_BmsModels = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_MaxPosTorque = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_MaxNegTorque = Convert.ToDouble(buffer.ToShort(ref idx));
                // The DC-DC force-state flags take 2 bytes and must yield at least 16 bits after
                // conversion.
                EV_DCDCForceStates_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.EV_DCDCMinVoltage = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_DCDCMaxVoltage = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_DCDCMinHVBatSOC = Convert.ToDouble(buffer.ToShort(ref idx));
                // The water pump and screen groups each take 4 bytes and are checked for 32 bits,
                // unlike the 2-byte groups around them.
                WaterPumpFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.EV_WaterPumpMinTemp = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_WaterPumpMaxTemp = Convert.ToDouble(buffer.ToShort(ref idx));
                EV_ScreenCfg_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.EV_MovingAverageSampleQty = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_MovingAverageSampleTimeMs = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_CreepingTorqueLimit = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_CreepingSpeedTarget = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_CreepingRPMTarget = Convert.ToDouble(buffer.ToShort(ref idx));
                EV_Creeping_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.EV_CreepingPID_Proportional = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_CreepingPID_Integral = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_CreepingPID_Derivative = Convert.ToDouble(buffer.ToShort(ref idx));
                EV_Reverse_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.EV_ReverseTorqueLimit = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_ReverseSpeedTarget = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_ReverseRPMTarget = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_ReversePID_Proportional = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_ReversePID_Integral = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_ReversePID_Derivative = Convert.ToDouble(buffer.ToShort(ref idx));
                ServoBrakeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // Servo brake pressures use a 0.001 factor, so a raw 2500 becomes 2.5.
                Ajuste.Config.ServoBrakePressLo = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.ServoBrakePressHi = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.ServoBrakeTimeBeforePedalRelease = Convert.ToDouble(buffer.ToShort(ref idx));
                BreakLightFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.BrakelightEvRegenHi = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.BrakelightEvRegenLo = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                TailLightFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                EV_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.EV_Creeping_RampupTime = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_ObcModels = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_BattFixedDCL = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_BattFixedCCL = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_PrechargeTime = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_TorquePer_PWM_Out_Freq = Convert.ToDouble(buffer.ToShort(ref idx));
                EV_AuxOutFlags1_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.EV_PowertrainMaxPower = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_BatteryEnergy_kWh = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // The alert slice lengths come from the SIZE_BYTES constants, so changing one of
                // those constants moves every field read after it.
                EV_AlertEnable_SetData(buffer.SubArrayFromRefIdx(ref idx, EV_AlertEnabledFlagsType.SIZE_BYTES));
                EV_AlertAction_SetData(buffer.SubArrayFromRefIdx(ref idx, EV_AlertActionsFlagsType.SIZE_BYTES));
                EV_AlertOutputEnable_SetData(buffer.SubArrayFromRefIdx(ref idx, EV_AlertOutputEnableFlagsType.SIZE_BYTES));
                Ajuste.Config.EV_RegenSPDTrigger = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_TorqueMinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EV_DCDC_DCL_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                // Voltages use 0.1, so a raw 4032 becomes 403.2. Because the read is signed, the
                // largest value these fields can hold is 3276.7.
                Ajuste.Config.EV_BatteryMinVoltage = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EV_BatteryMaxVoltage = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EV_BatteryNomVoltage = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EV_ServobrakeSafeWorkPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.EV_BrakeBoostHiPressAlert = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.EV_BrakeBoostPressDeltaAlert = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.EV_BrakeBoostTimeDeltaAlert = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EV_HV_Batt_OCV_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EV_HV_Batt_OCV_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                // Capacity values use 0.01, so a raw 6000 becomes 60.0.
                Ajuste.Config.EV_HV_Batt_Capacity = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                Ajuste.Config.EV_HV_Batt_ChargeCapacity = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Converts the 4-byte slice to bits with BitMisc.ToReverseBitArray, whose ordering decides
        /// which index maps to which switch. Fewer than 32 bits throws InvalidOperationException
        /// before any switch is set. Indexes 0-8 feed the torque switches, 9-18 the regen switches
        /// and 19 Torque_Regen_En; the remaining bits are ignored.
        /// </summary>
        private void UTVMaps_SetData(ByteArray buffer)
        {
            BitArray v = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (v.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En = v[0];
            Ajuste.Config.EV_UTVMaps.Torque_RPM_En = v[1];
            Ajuste.Config.EV_UTVMaps.Torque_Speed_En = v[2];
            Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En = v[3];
            Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En = v[4];
            Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En = v[5];
            Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En = v[6];
            Ajuste.Config.EV_UTVMaps.Torque_TempInv_En = v[7];
            Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En = v[8];
            Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En = v[9];
            Ajuste.Config.EV_UTVMaps.Regen_RPM_En = v[10];
            Ajuste.Config.EV_UTVMaps.Regen_Speed_En = v[11];
            Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En = v[12];
            Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En = v[13];
            Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En = v[14];
            Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En = v[15];
            Ajuste.Config.EV_UTVMaps.Regen_TempInv_En = v[16];
            Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En = v[17];
            Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En = v[18];
            Ajuste.Config.EV_UTVMaps.Torque_Regen_En = v[19];
        }
        /// <summary>
        /// Needs at least 16 bits but stores only indexes 0 to 4; the other bits are converted and
        /// then dropped.
        /// </summary>
        private void EV_DCDCForceStates_SetData(ByteArray buffer)
        {
            BitArray v = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (v.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState = v[0];
            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState = v[1];
            Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN = v[2];
            Ajuste.Config.EV_DcDcFlags.DCDC_DCL_Lock = v[3];
            Ajuste.Config.EV_DcDcFlags.DCDC_VoltageControlOnReady = v[4];

        }
        /// <summary>
        /// The 32-bit minimum applies even though only indexes 0 to 3 are stored in
        /// EV_WaterPumpFlags.
        /// </summary>
        private void WaterPumpFlags_SetData(ByteArray buffer)
        {
            BitArray v = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (v.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp = v[0];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp = v[1];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp = v[2];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpForceOnInverter = v[3];
        }
        /// <summary>
        /// Like the water pump flags, this needs 32 bits and stores indexes 0 to 3, one per
        /// screen-enable state field.
        /// </summary>
        private void EV_ScreenCfg_SetData(ByteArray buffer)
        {
            BitArray v = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (v.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState = v[0];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState = v[1];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState = v[2];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState = v[3];
        }
        /// <summary>
        /// Needs 16 bits and stores indexes 0 to 2. In the EV block this group sits between the
        /// creeping targets and the creeping PID values.
        /// </summary>
        private void EV_Creeping_Flags_SetData(ByteArray buffer)
        {
            BitArray v = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (v.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode = v[0];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef = v[1];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode = v[2];
        }
        /// <summary>
        /// Needs 16 bits and stores indexes 0 to 2. In the EV block this group comes just before
        /// the reverse limits, targets and PID values.
        /// </summary>
        private void EV_Reverse_Flags_SetData(ByteArray buffer)
        {
            BitArray v = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (v.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl = v[0];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef = v[1];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange = v[2];
        }
        /// <summary>
        /// Only indexes 0 and 1 of the 16 required bits are stored.
        /// </summary>
        private void ServoBrakeFlags_SetData(ByteArray buffer)
        {
            BitArray v = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (v.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType = v[0];
            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress = v[1];
        }
        /// <summary>
        /// Only indexes 0 and 1 are stored, into EV_BrakeLightFlags.
        /// </summary>
        private void BreakLightFlags_SetData(ByteArray buffer)
        {
            BitArray v = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (v.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal = v[0];
            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen = v[1];
        }
        /// <summary>
        /// A 16-bit group of which only index 0 is kept.
        /// </summary>
        private void TailLightFlags_SetData(ByteArray buffer)
        {
            BitArray v = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (v.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_TailLightFlags.TailLightControl = v[0];
        }
        /// <summary>
        /// Maps indexes 0 to 7 of the 16-bit group; the upper eight bits are not stored.
        /// </summary>
        private void EV_Flags_SetData(ByteArray buffer)
        {
            BitArray v = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (v.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_Flags.EV_PowerShift_Enable = v[0];
            Ajuste.Config.EV_Flags.EV_CalcMetrics = v[1];
            Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En = v[2];
            Ajuste.Config.EV_Flags.EV_TorqueReverseSignal = v[3];
            Ajuste.Config.EV_Flags.EV_Broadcast_Stellantis_En = v[4];
            Ajuste.Config.EV_Flags.EV_ChargeOffDashBT_En = v[5];
            Ajuste.Config.EV_Flags.EV_ChargeOffInput_En = v[6];
            Ajuste.Config.EV_Flags.EV_ChargeOffInput_Inv = v[7];
        }
        #endregion
    }
}
