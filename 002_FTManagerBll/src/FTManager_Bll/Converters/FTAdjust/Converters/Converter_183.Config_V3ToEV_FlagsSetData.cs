/*
 * Decodes two binary configuration blocks into the shared Ajuste.Config object: Config_V3_SetData
 * handles the V3 block and Config_EV_SetData handles the EV block. Each walks its buffer in a
 * fixed order with one running index passed by ref, turning each raw short into a scaled double.
 * At set points it hands a fixed-length slice to a helper. The table helpers start their own index
 * at zero, clear their target table and refill it row by row. The flag helpers expand bytes with
 * BitMisc.ToReverseBitArray and copy chosen bit positions into boolean flags. The read order is
 * the wire layout, so reordering, adding or resizing any read shifts every field after it.
 */
using System;
using System.Linq;
using System.Collections;
using System.Drawing.Design;

using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Functions;

using FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {

        /// <summary>
        /// Fills the V3 config fields from the buffer in wire order. Scalar fields are read as
        /// signed shorts, so each raw value lies in -32768..32767 before scaling. Table and flag
        /// sub-blocks are cut out with SubArrayFromRefIdx, which takes idx by ref so the reads that
        /// follow continue after the slice.
        /// </summary>
        private void Config_V3_SetData(ByteArray buffer)
        {
            try
            {
                // Single cursor for the whole block; every scalar read and every slice cut depends
                // on it having been advanced exactly by the reads before it.
                int idx = 0;
                Ajuste.Config.TCU_Torque_Max = Convert.ToDouble(buffer.ToShort(ref idx));
                // Fixed 8-byte slice; changing this length misaligns every later field.
                this.AuxOutFlags8_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));                                  //SET:: Aux.Outputs
                Ajuste.Config.ThreStep_RollStart_RPMRange = Convert.ToDouble(buffer.ToShort(ref idx));
                // Scale 0.001: a raw 1500 becomes 1.5.
                Ajuste.Config.AutoGearbox_Gear_Min_Timer_DownShift = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.AutoGearbox_Transbrake_GearSelect = Convert.ToDouble(buffer.ToShort(ref idx));
                // 0xF8 is 248 bytes. AutoGearBox_Timers_SetData reads its rows from this slice
                // alone, starting at offset zero.
                this.AutoGearBox_Timers_SetData(buffer.SubArrayFromRefIdx(ref idx, 0xF8));                         //SET:: Auto.GearBox.Timer.Table
                // Scale 0.1: a raw 125 becomes 12.5; a negative raw such as -30 becomes -3.0.
                Ajuste.Config.ElecBlowOff_DeltaTPS_Neg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ElecBlowOff_DeltaTPS_Pos = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.ElecBlowOff_MAP_ToAct = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.ElecBlowOff_Tmr = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                // The six colour components that follow are stored unscaled, as read.
                Ajuste.Config.DialBoard_Blue = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DialBoard_Red = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DialBoard_Green = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DialBoard_BackColor_Blue = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DialBoard_BackColor_Red = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.DialBoard_BackColor_Green = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.GCM_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.GCM_Stgage_Force_backward = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.GCM_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
                // Scale 0.01: a raw 250 becomes 2.5.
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
                // The two TPS fields use 0.1; the two RPM fields after them stay unscaled.
                Ajuste.Config.GCM_TPS_Min_AtmUpshift = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.GCM_TPS_Min_PowerRed_UpShift = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.GCM_RPM_Min_PowerRed_UpShift = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.GCM_RPM_Min_PowerRed_DnShift = Convert.ToDouble(buffer.ToShort(ref idx));
                // 144-byte slice for the close table; its headers are read next from the main
                // buffer, not from this slice.
                this.Blip_EtcClose_Table_SetData(buffer.SubArrayFromRefIdx(ref idx, 144)); //SET:: Blip_EtcClose_Table
                // Headers are read unsigned, unlike most scalars here, and scaled by 0.1 (raw 500
                // becomes 50.0). The loop count comes from the header array's length, so resizing
                // that array changes how many values are consumed here and shifts every later
                // field.
                for (int i = 0; i < Ajuste.Config.Blip_EtcCloseHeader.Length; i++) Ajuste.Config.Blip_EtcCloseHeader[i] = Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.1;  // SET:: ETC.Close Table Headers
                this.Blip_EtcOpen_Table_SetData(buffer.SubArrayFromRefIdx(ref idx, 144));  //SET:: Blip_EtcOpen_Table
                // Open-table headers are unsigned and unscaled; the count is again set by the
                // array length.
                for (int i = 0; i < Ajuste.Config.Blip_EtcOpenHeader.Length; i++) Ajuste.Config.Blip_EtcOpenHeader[i] = Convert.ToDouble(buffer.ToUShort(ref idx)); // SET:: ETC.Open Table Headers
                Ajuste.Config.FuelDiffPressureReference = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                Ajuste.Config.TCU_GCM_Cut_Trg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EGate_Overload_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EGate_Overload_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EGate_Max_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.Blip_Act_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                // 140-byte slice, given to AutoGearBox_Hold_Corr_Table_SetData.
                this.AutoGearBox_Hold_Corr_Table_SetData(buffer.SubArrayFromRefIdx(ref idx, 140)); //SET:: AutoGearBox Hold Corr Table
                // The four blade-count and divider values that end the block are stored unscaled.
                Ajuste.Config.Boost3BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost3RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost4BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.Boost4RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));

            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        #region "AutoGearBox_Timers_Table"

        /// <summary>
        /// Rebuilds the timer table from its slice with a local index starting at zero. Each of the
        /// TABLECAPACITY rows reads four unsigned values and is added under key i, so keys run
        /// 0..TABLECAPACITY-1 in buffer order.
        /// </summary>
        private void AutoGearBox_Timers_SetData(ByteArray buffer)
        {
            int idx = 0;
            // Cleared first, so the table ends up holding only rows from this buffer.
            this.Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Clear();
            for (int i = 0; i < AutoGearBox_Timer_Table.TABLECAPACITY; i++)
            {
                AutoGearBox_Timer_TableItem item = new AutoGearBox_Timer_TableItem();
                // Row 0 is scaled by 0.1 and every other row by 0.001: a raw 250 gives 25.0 in row
                // 0 but 0.25 in row 1.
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

                this.Ajuste.Config.AutoGearBox_Timers_Table.Tbl.Add(i, item);
            }
        }
        #endregion

        #region "AutoGearBox_Hold_Corr_Table"

        /// <summary>
        /// Rebuilds the hold-correction table: five values per row (four TPS columns plus
        /// DownShift), with keys 0..TABLECAPACITY-1 in buffer order.
        /// </summary>
        private void AutoGearBox_Hold_Corr_Table_SetData(ByteArray buffer)
        {
            int idx = 0;
            // Cleared first, so the table ends up holding only rows from this buffer.
            this.Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl.Clear();
            for (int i = 0; i < AutoGearBox_Hold_Corr_Table.TABLECAPACITY; i++)
            {
                AutoGearBox_Hold_Corr_TableItem item = new AutoGearBox_Hold_Corr_TableItem();
                // Row 0 is read unsigned and scaled by 0.1, for example raw 300 gives 30.0.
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
                    // The other rows are read signed and kept unscaled, so negative values pass
                    // through as they are: raw -20 stays -20.
                    item.TPS_1 = buffer.ToShort(ref idx);
                    item.TPS_2 = buffer.ToShort(ref idx);
                    item.TPS_3 = buffer.ToShort(ref idx);
                    item.TPS_4 = buffer.ToShort(ref idx);
                    item.DownShift = buffer.ToShort(ref idx);
                }

                this.Ajuste.Config.AutoGearBox_Hold_Corr_Table.Tbl.Add(i, item);
            }
        }
        #endregion

        #region "Blip_EtcClose_Table"

        /// <summary>
        /// Rebuilds the close table from its 144-byte slice. Each row holds four TIME/TPS pairs,
        /// all read unsigned.
        /// </summary>
        private void Blip_EtcClose_Table_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.Config.Blip_EtcClose_Table.Tbl.Clear();
            for (int i = 0; i < Blip_EtcClose_Table.TABLECAPACITY; i++)
            {
                Blip_EtcClose_TableItem item = new Blip_EtcClose_TableItem();
                // TIME values are scaled by 0.001 and TPS values by 0.1: raw 50 and 800 give 0.05
                // and 80.0.
                item.TIME_1 = buffer.ToUShort(ref idx) * 0.001;
                item.TPS_1 = buffer.ToUShort(ref idx) * 0.1;
                item.TIME_2 = buffer.ToUShort(ref idx) * 0.001;
                item.TPS_2 = buffer.ToUShort(ref idx) * 0.1;
                item.TIME_3 = buffer.ToUShort(ref idx) * 0.001;
                item.TPS_3 = buffer.ToUShort(ref idx) * 0.1;
                item.TIME_4 = buffer.ToUShort(ref idx) * 0.001;
                item.TPS_4 = buffer.ToUShort(ref idx) * 0.1;

                this.Ajuste.Config.Blip_EtcClose_Table.Tbl.Add(i, item);
            }
        }
        #endregion

        #region "Blip_EtcOpen_Table"

        /// <summary>
        /// Same row layout and scaling as the close table, applied to the open table. It reads only
        /// its own 144-byte slice, so the two tables cannot affect each other's offsets.
        /// </summary>
        private void Blip_EtcOpen_Table_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.Config.Blip_EtcOpen_Table.Tbl.Clear();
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

                this.Ajuste.Config.Blip_EtcOpen_Table.Tbl.Add(i, item);
            }
        }
        #endregion

        /// <summary>
        /// Fills the EV config fields in wire order using byteIdx as the running cursor. Flag
        /// groups are cut out as 2-, 4- or 8-byte slices, or sized by the alert flag types'
        /// SIZE_BYTES constants. Each flag helper checks the bit count of the slice it gets.
        /// </summary>
        private void Config_EV_SetData(ByteArray buffer)
        {
            try
            {
                int byteIdx = 0;
                Ajuste.Config.EV_Inv_Max_Amp = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_Eng_Nom_Amp = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                // Scale 0.1: a raw 35 becomes 3.5.
                Ajuste.Config.EV_Regen_Max_Slip = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                Ajuste.Config.EV_Regen_Only_Speed = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                // 4-byte slice; UTVMaps_SetData rejects it with InvalidOperationException if it
                // yields fewer than 32 bits.
                this.UTVMaps_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 4)); //SET:: UTV Control Enabled Maps

                Ajuste.Config.EV_EPedalPos_TimeTrig = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                Ajuste.Config.EV_ClutchPedalPressToDetect = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                Ajuste.Config.EV_BattChargeMinToAllowTorque = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_BattChargeMaxToAllowRegen = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_InverterModels = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_BmsModels = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_MaxPosTorque = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_MaxNegTorque = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                // 2-byte slice, checked for at least 16 bits by EV_DCDCForceStates_SetData.
                this.EV_DCDCForceStates_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 2)); //SET:: DcDC Force States
                Ajuste.Config.EV_DCDCMinVoltage = Convert.ToDouble(buffer.ToShort(ref byteIdx)); ;
                Ajuste.Config.EV_DCDCMaxVoltage = Convert.ToDouble(buffer.ToShort(ref byteIdx)); ;
                Ajuste.Config.EV_DCDCMinHVBatSOC = Convert.ToDouble(buffer.ToShort(ref byteIdx));

                // 4-byte slice; WaterPumpFlags_SetData needs 32 bits even though it reads only
                // four.
                this.WaterPumpFlags_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 4));//SET:: Water pump
                Ajuste.Config.EV_WaterPumpMinTemp = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_WaterPumpMaxTemp = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                this.EV_ScreenCfg_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 4)); //SET:: Enable Screen on states

                // The moving-average, creeping and PID values that follow are stored unscaled.
                Ajuste.Config.EV_MovingAverageSampleQty = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_MovingAverageSampleTimeMs = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_CreepingTorqueLimit = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_CreepingSpeedTarget = Convert.ToDouble(buffer.ToShort(ref byteIdx)); ;
                Ajuste.Config.EV_CreepingRPMTarget = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                this.EV_Creeping_Flags_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 2));
                Ajuste.Config.EV_CreepingPID_Proportional = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_CreepingPID_Integral = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_CreepingPID_Derivative = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                this.EV_Reverse_Flags_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 2));
                Ajuste.Config.EV_ReverseTorqueLimit = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_ReverseSpeedTarget = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_ReverseRPMTarget = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange = Convert.ToDouble(buffer.ToShort(ref byteIdx)); ;
                Ajuste.Config.EV_ReversePID_Proportional = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_ReversePID_Integral = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                Ajuste.Config.EV_ReversePID_Derivative = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                this.ServoBrakeFlags_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 2));
                // Scale 0.001: a raw 2500 becomes 2.5.
                Ajuste.Config.ServoBrakePressLo = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                Ajuste.Config.ServoBrakePressHi = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                Ajuste.Config.ServoBrakeTimeBeforePedalRelease = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                this.BreakLightFlags_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 2));
                // Scale 0.1: a raw 150 becomes 15.0.
                Ajuste.Config.BrakelightEvRegenHi = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                Ajuste.Config.BrakelightEvRegenLo = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                this.TailLightFlags_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 2));


                #region "EV_Flags"
                // The region marker only groups the code; the reads below still continue from the
                // same byteIdx.
                this.EV_Flags_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 2));                                ;
                Ajuste.Config.EV_Creeping_RampupTime = Convert.ToDouble(buffer.ToShort(ref byteIdx));            ;
                Ajuste.Config.EV_ObcModels = Convert.ToDouble(buffer.ToShort(ref byteIdx));                      ;
                Ajuste.Config.EV_BattFixedDCL = Convert.ToDouble(buffer.ToShort(ref byteIdx));                   ;
                Ajuste.Config.EV_BattFixedCCL = Convert.ToDouble(buffer.ToShort(ref byteIdx));                   ;
                Ajuste.Config.EV_PrechargeTime = Convert.ToDouble(buffer.ToShort(ref byteIdx));                  ;
                Ajuste.Config.EV_TorquePer_PWM_Out_Freq = Convert.ToDouble(buffer.ToShort(ref byteIdx));         ;
                // 8-byte slice, passed to EV_AuxOutFlags1_SetData.
                this.EV_AuxOutFlags1_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 8));                         ;
                Ajuste.Config.EV_PowertrainMaxPower = Convert.ToDouble(buffer.ToShort(ref byteIdx));             ;
                // Scale 0.1: a raw 605 becomes 60.5.
                Ajuste.Config.EV_BatteryEnergy_kWh = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;         ;
                // The three alert blocks take their lengths from their flag types' SIZE_BYTES, so
                // changing one of those constants moves every field read after it.
                this.EV_AlertEnable_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, EV_AlertEnabledFlagsType.SIZE_BYTES)); ;
                this.EV_AlertAction_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, EV_AlertActionsFlagsType.SIZE_BYTES)); ;
                this.EV_AlertOutputEnable_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, EV_AlertOutputEnableFlagsType.SIZE_BYTES)); ;
                Ajuste.Config.EV_RegenSPDTrigger = Convert.ToDouble(buffer.ToShort(ref byteIdx));                ;
                Ajuste.Config.EV_TorqueMinTPS = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;             ;
                Ajuste.Config.EV_DCDC_DCL_Min = Convert.ToDouble(buffer.ToShort(ref byteIdx));                   ;
                // The three battery voltages use scale 0.1: a raw 3996 becomes 399.6.
                Ajuste.Config.EV_BatteryMinVoltage = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;        ;
                Ajuste.Config.EV_BatteryMaxVoltage = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;        ;
                Ajuste.Config.EV_BatteryNomVoltage = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;        ;
                // The three brake pressures use scale 0.001.
                Ajuste.Config.EV_ServobrakeSafeWorkPress = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;;
                Ajuste.Config.EV_BrakeBoostHiPressAlert = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001; ;
                Ajuste.Config.EV_BrakeBoostPressDeltaAlert = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;;
                Ajuste.Config.EV_BrakeBoostTimeDeltaAlert = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1; ;
                Ajuste.Config.EV_HV_Batt_OCV_Max = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;          ;
                Ajuste.Config.EV_HV_Batt_OCV_Min = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;          ;
                // The two capacity fields use scale 0.01: a raw 4000 becomes 40.0.
                Ajuste.Config.EV_HV_Batt_Capacity = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;        ;
                Ajuste.Config.EV_HV_Batt_ChargeCapacity = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;  ;
                #endregion
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Expands the 4-byte slice into bits and maps them by position. Bits 0-8 are the
        /// torque-map enables and bits 9-18 are the regen-map enables. Bit 19 is Torque_Regen_En,
        /// and bits 20 and above are ignored.
        /// </summary>
        private void UTVMaps_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // A short slice fails here with a clear message, not with an index error further down.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //= SENSORES - PEDAL + RPM + VEL
            Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En = bits[0];
            // Torque enables keep the order pedal, RPM, speed, battery, inverter and motor, and
            // the regen enables from bit 9 repeat it, adding brake pressure at bit 18.
            Ajuste.Config.EV_UTVMaps.Torque_RPM_En = bits[1];
            Ajuste.Config.EV_UTVMaps.Torque_Speed_En = bits[2];
            //= BMS
            Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En = bits[3];
            Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En = bits[4];
            Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En = bits[5];
            Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En = bits[6];
            //= INVERSOR + MOTOR 
            Ajuste.Config.EV_UTVMaps.Torque_TempInv_En = bits[7];
            Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En = bits[8];

            //= SENSORES - PEDAL + RPM + VEL
            Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En = bits[9];
            Ajuste.Config.EV_UTVMaps.Regen_RPM_En = bits[10];
            Ajuste.Config.EV_UTVMaps.Regen_Speed_En = bits[11];
            //= BMS
            Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En = bits[12];
            Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En = bits[13];
            Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En = bits[14];
            Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En = bits[15];
            //= INVERSOR + MOTOR 
            Ajuste.Config.EV_UTVMaps.Regen_TempInv_En = bits[16];
            Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En = bits[17];
            Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En = bits[18];
            Ajuste.Config.EV_UTVMaps.Torque_Regen_En = bits[19];           
        }

        /// <summary>
        /// Needs at least 16 bits; only bits 0-4 are mapped, and the remaining bits are not read.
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
        /// Requires 32 bits although only bits 0-3 are read; the check matches the 4-byte slice
        /// passed by Config_EV_SetData.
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
        /// Requires 32 bits from its 4-byte slice; bits 0-3 enable the screen in four separate
        /// states.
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
        /// Needs at least 16 bits; bits 0-2 are mapped and the remaining bits are not read.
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
        /// Same pattern as the creeping flags: bits 0-2 of a 2-byte slice.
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
        /// Only bits 0 and 1 of the 16 are read.
        /// </summary>
        private void ServoBrakeFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeInputType = bits[0];
            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress = bits[1];
        }

        /// <summary>
        /// Bits 0 and 1 select brake-light control by pedal and by EV regen; the two can be set
        /// independently.
        /// </summary>
        private void BreakLightFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal = bits[0];
            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen = bits[1];
        }

        /// <summary>
        /// A single flag taken from bit 0 of a 2-byte slice.
        /// </summary>
        private void TailLightFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_TailLightFlags.TailLightControl = bits[0];
        }

        /// <summary>
        /// Needs at least 16 bits; bits 0-7 are mapped and bits 8-15 are not read.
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
