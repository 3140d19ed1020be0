/*
 * Decodes raw configuration buffers into fields of Ajuste.Config: auxiliary-output,
 * gear-change-manager and electronic-gate flag words, the MAF setup and automatic-gearbox PWM
 * tables, gearbox output timing and the EV parameter block. Flag words are turned into a bit
 * sequence, checked for a minimum length, and then read at fixed positions. Single bits become
 * booleans and runs of bits become small integers for enum or numeric fields. Tables are cleared
 * and refilled row by row from consecutive 16-bit reads. The EV block moves one shared cursor
 * through the buffer and hands fixed-size slices to other setters of this class, so every field
 * depends on the exact byte order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags7Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {

        /// <summary>
        /// Unpacks a 64-bit flag word into AuxOutFlags7, writing one property per bit or bit group.
        /// Bits 0 to 63 are all read, the last at the final bit-pair group.
        /// </summary>
        private void AuxOutFlags7_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Every index up to 63 is read below, so a shorter sequence is rejected here rather
            // than failing part-way through with some properties already overwritten.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            {
                byte[] v = new byte[1] { 0 };
                // A BitArray copied into a byte puts its first element in the least significant
                // bit, so listing the bits from 3 down to 0 makes bit 0 the high bit of the
                // nibble. For example, bits 0 and 3 set gives 8 + 1 = 9. The same reversed listing
                // is used for every multi-bit field in this method.
                new System.Collections.BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1), bits.Get(0) }).CopyTo(v, 0);
                // The byte is converted to the enum through TryParseEnum, which also receives the
                // property's current value as its second argument.
                Ajuste.Config.AuxOutFlags7.Nitro1_Mode = Util.Extensions.TryParseEnum(v[0], Ajuste.Config.AuxOutFlags7.Nitro1_Mode);

            }
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc = bits[4];
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc = bits[5];
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN = bits[6];
            {
                byte[] v = new byte[1] { 0 };
                // A one-element BitArray yields 0 or 1, so this enum is picked from just its first
                // two members by bit 7.
                new System.Collections.BitArray(new[] { bits.Get(7) }).CopyTo(v, 0);
                Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode = Util.Extensions.TryParseEnum(v[0], Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode);

            }
            {
                byte[] v = new byte[1] { 0 };
                // Three bits with bit 8 as the high bit, giving a range of 0 to 7. Only bit 8 set
                // gives 4, and only bit 10 set gives 1.
                new System.Collections.BitArray(new[] { bits.Get(10), bits.Get(9), bits.Get(8) }).CopyTo(v, 0);
                Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode = Util.Extensions.TryParseEnum(v[0], Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode);

            }
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv = bits[11];
            Ajuste.Config.AuxOutFlags7.DialBoard_EN = bits[12];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode = bits[13];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig = bits[14];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv = bits[15];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv = bits[16];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv = bits[17];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv = bits[18];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_EN = bits[19];
            Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN = bits[20];
            Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped = bits[21];
            Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom = bits[22];
            Ajuste.Config.AuxOutFlags7.FuelCalc_EN = bits[23];
            {
                byte[] v = new byte[1] { 0 };
                // A single bit again, so GearDetect_SpdSrc is read as value 0 or 1.
                new System.Collections.BitArray(new[] { bits.Get(24) }).CopyTo(v, 0);
                Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc = Util.Extensions.TryParseEnum(v[0], Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc);

            }
            Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN = bits[25];
            Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN = bits[26];
            Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN = bits[27];
            Ajuste.Config.AuxOutFlags7.Sm_CalibInv = bits[28];
            Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv = bits[29];
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv = bits[30];
            Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN = bits[31];
            {
                byte[] v = new byte[1] { 0 };
                // Two-bit field with bit 32 as the high bit. Bit 32 set and bit 33 clear gives 2,
                // and both set gives 3.
                new System.Collections.BitArray(new[] { bits.Get(33), bits.Get(32) }).CopyTo(v, 0);
                Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode = Util.Extensions.TryParseEnum(v[0], Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode);

            }
            {
                byte[] v = new byte[1] { 0 };
                // Same two-bit layout as the ON mode above, shifted to bits 34 and 35.
                new System.Collections.BitArray(new[] { bits.Get(35), bits.Get(34) }).CopyTo(v, 0);
                Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode = Util.Extensions.TryParseEnum(v[0], Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode);

            }
            Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv = bits[36];
            Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv = bits[37];
            Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN = bits[38];
            Ajuste.Config.AuxOutFlags7.MAFCtrl_EN = bits[39];
            Ajuste.Config.AuxOutFlags7.BlockStartOnSplash = bits[40];
            Ajuste.Config.AuxOutFlags7.NoWake_EN = bits[41];
            Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN = bits[42];
            Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv = bits[43];
            {
                byte[] v = new byte[1] { 0 };
                // Bits 44 and 45 form the step motor model number, range 0 to 3.
                new System.Collections.BitArray(new[] { bits.Get(45), bits.Get(44) }).CopyTo(v, 0);
                Ajuste.Config.AuxOutFlags7.StepMotorModel = Util.Extensions.TryParseEnum(v[0], Ajuste.Config.AuxOutFlags7.StepMotorModel);

            }
            Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN = bits[46];
            Ajuste.Config.AuxOutFlags7.MAF_InputInvert = bits[47];
            Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN = bits[48];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN = bits[49];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN = bits[50];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN = bits[51];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN = bits[52];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN = bits[53];
            {
                byte[] v = new byte[1] { 0 };
                // Bits 54 and 55 select vehicleMode, with bit 54 as the high bit.
                new System.Collections.BitArray(new[] { bits.Get(55), bits.Get(54) }).CopyTo(v, 0);
                Ajuste.Config.AuxOutFlags7.vehicleMode = Util.Extensions.TryParseEnum(v[0], Ajuste.Config.AuxOutFlags7.vehicleMode);

            }
            Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN = bits[56];
            {
                byte[] v = new byte[1] { 0 };
                // Three bits from 57 to 59, with bit 57 as the high bit, giving a value from 0 to
                // 7 for Eletro2_Source.
                new System.Collections.BitArray(new[] { bits.Get(59), bits.Get(58), bits.Get(57) }).CopyTo(v, 0);
                Ajuste.Config.AuxOutFlags7.Eletro2_Source = Util.Extensions.TryParseEnum(v[0], Ajuste.Config.AuxOutFlags7.Eletro2_Source);

            }
            {
                byte[] v = new byte[1] { 0 };
                new System.Collections.BitArray(new[] { bits.Get(61), bits.Get(60) }).CopyTo(v, 0);
                Ajuste.Config.AuxOutFlags7.Ac_RPM_Source = Util.Extensions.TryParseEnum(v[0], Ajuste.Config.AuxOutFlags7.Ac_RPM_Source);

            }
            {
                byte[] v = new byte[1] { 0 };
                // The last pair, bits 62 and 63, uses up the full 64-bit word required above.
                new System.Collections.BitArray(new[] { bits.Get(63), bits.Get(62) }).CopyTo(v, 0);
                Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source = Util.Extensions.TryParseEnum(v[0], Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source);
            }
        }

        /// <summary>
        /// Fills Gearchgmngr_Flags from a 32-bit flag word. Only bits 0 to 23 are read, and bits 24
        /// to 31 are ignored.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The minimum is the full 32-bit word, although the highest index used below is 23.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Gearchgmngr_Flags.Enabled = bits[0];
            // Multi-bit fields here go through BitMisc.BitsToInt and the generic TryParseEnum
            // overload instead of the BitArray-to-byte pattern. The bits are listed high index
            // first, as in the other methods.
            Ajuste.Config.Gearchgmngr_Flags.Mode = Util.Extensions.TryParseEnum<GearChangeManagerModeEnum>(BitMisc.BitsToInt(new[] { bits[3], bits[2], bits[1] }));
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = bits[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = bits[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = bits[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = bits[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = bits[8];
            // A one-bit field still passes through the enum conversion, so its mode is one of two
            // values selected by bit 9.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = Util.Extensions.TryParseEnum<PwrRedModeEnum>(BitMisc.BitsToInt(new[] { bits[9] }));
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = bits[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = Util.Extensions.TryParseEnum<PwrRedIgnModeEnum>(BitMisc.BitsToInt(new[] { bits[11] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = bits[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = bits[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = bits[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = bits[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = Util.Extensions.TryParseEnum<PwrRedModeEnum>(BitMisc.BitsToInt(new[] { bits[16] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = bits[17];
            // Downshift settings repeat the upshift layout seven bits higher: enable, output
            // enable, invert, power reduction enable, mode, closed-loop enable and ignition mode.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = Util.Extensions.TryParseEnum<PwrRedIgnModeEnum>(BitMisc.BitsToInt(new[] { bits[18] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = bits[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = bits[20];
            // Downshift_PwrRed2_Mode reuses PwrRedIgnModeEnum, the same enum as the ignition
            // modes, decoded from bit 21.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = Util.Extensions.TryParseEnum<PwrRedIgnModeEnum>(BitMisc.BitsToInt(new[] { bits[21] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = bits[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = bits[23];
        }

        /// <summary>
        /// Fills EGateCtrl_Flags from a 32-bit flag word using bits 0 to 28. Bits 29 to 31 are not
        /// read.
        /// </summary>
        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EGateCtrl_Flags.Enabled = bits.Get(0);
            {
                byte[] v = new byte[1] { 0 };
                // A four-bit field with bit 1 as the high bit, range 0 to 15. Bits 1 and 4 set
                // gives 8 + 1 = 9.
                new System.Collections.BitArray(new[] { bits.Get(4), bits.Get(3), bits.Get(2), bits.Get(1) }).CopyTo(v, 0);
                Ajuste.Config.EGateCtrl_Flags.Mode = Util.Extensions.TryParseEnum(v[0], Ajuste.Config.EGateCtrl_Flags.Mode);

            }
            {
                byte[] v = new byte[1] { 0 };
                // OperationType takes the next four bits, 5 to 8, with bit 5 as the high bit.
                new System.Collections.BitArray(new[] { bits.Get(8), bits.Get(7), bits.Get(6), bits.Get(5) }).CopyTo(v, 0);
                Ajuste.Config.EGateCtrl_Flags.OperationType = Util.Extensions.TryParseEnum(v[0], Ajuste.Config.EGateCtrl_Flags.OperationType);

            }
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = bits.Get(9);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = bits.Get(10);
            {
                byte[] v = new byte[1] { 0 };
                // Six bits, 11 to 16, form ControlReaction. It is stored as a plain number from 0
                // to 63, not converted to an enum. Only bit 11 set gives 32, and only bit 16 set
                // gives 1.
                new System.Collections.BitArray(new[] { bits.Get(16), bits.Get(15), bits.Get(14), bits.Get(13), bits.Get(12), bits.Get(11) }).CopyTo(v, 0);
                Ajuste.Config.EGateCtrl_Flags.ControlReaction = v[0];

            }
            Ajuste.Config.EGateCtrl_Flags.ALS_En = bits.Get(17);
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = bits.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = bits.Get(19);
            {
                byte[] v = new byte[1] { 0 };
                new System.Collections.BitArray(new[] { bits.Get(21), bits.Get(20) }).CopyTo(v, 0);
                // Two-bit idle position mode from bits 20 and 21, with bit 20 as the high bit.
                Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = Util.Extensions.TryParseEnum(v[0], Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);

            }
            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = bits.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = bits.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = bits.Get(24);
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = bits.Get(25);
            Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En = bits.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = bits.Get(27);
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = bits.Get(28);
        }

        /// <summary>
        /// Rebuilds the MAF setup table with MAFSETUPTABLECAPACITY rows. Each row reads four
        /// consecutive unsigned 16-bit values through the shared idx cursor, so the buffer must
        /// hold capacity × 4 values in row order.
        /// </summary>
        private void MAFTable_SetData(ByteArray buffer)
        {
            int idx = 0;

            // Clearing first leaves the table holding only the rows added below, under keys 0 up
            // to capacity − 1.
            Ajuste.Config.MAFSetupTable.Table.Clear();
            for (int b = 0; b < MAFSetupTable.MAFSETUPTABLECAPACITY; b++)
            {
                MAFSetupItem item = new MAFSetupItem();
                item.Input_Hz = buffer.ToUShort(ref idx);
                // Both airflow values are stored in tenths, so a raw 1234 becomes 123.4. Input_Hz
                // and Filter keep their raw integer values.
                item.Input_Airflow = buffer.ToUShort(ref idx) * 0.1;
                item.Output_Airflow = buffer.ToUShort(ref idx) * 0.1;
                item.Filter = Convert.ToInt32(buffer.ToUShort(ref idx));
                Ajuste.Config.MAFSetupTable.Table.Add(b, item);
            }

        }

        /// <summary>
        /// Fills the passed-in timing object instead of a fixed Ajuste.Config member, so the same
        /// decoding can serve any output's timing. The two signed 16-bit values are in thousandths,
        /// so a raw 250 becomes 0.25 and a negative raw value stays negative.
        /// </summary>
        private void AutoGearboxOutTimeConfig_SetData(AutoGearboxOutTimeConfig autoGearboxOutTimeConfig, ByteArray buffer)
        {
            int idx = 0;
            autoGearboxOutTimeConfig.FallTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            autoGearboxOutTimeConfig.HoldTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
        }

        /// <summary>
        /// Rebuilds the automatic-gearbox PWM table with PWMTABLECAPACITY rows. Each row holds
        /// twenty unsigned 16-bit values, a hold value followed by an active value for each
        /// solenoid A to H, then LP and ACC.
        /// </summary>
        private void AutoGearBox_PWM_SetData(ByteArray buffer)
        {
            int idx = 0;

            // Cleared first so the table ends up holding exactly the rows keyed 0 up to capacity −
            // 1 from this buffer.
            Ajuste.Config.AutoGearBox_Pwm_Table.Table.Clear();
            for (int i = 0; i < AutoGearBox_Pwm_Table.PWMTABLECAPACITY; i++)
            {
                AutoGearBox_Pwm_TableItem item = new AutoGearBox_Pwm_TableItem();
                // Every PWM value is in tenths, so a raw 455 becomes 45.5.
                item.PWM_HOLD_SolA = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_SolA = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_HOLD_SolB = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_SolB = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_HOLD_SolC = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_SolC = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_HOLD_SolD = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_SolD = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_HOLD_SolE = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_SolE = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_HOLD_SolF = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_SolF = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_HOLD_SolG = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_SolG = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_HOLD_SolH = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_SolH = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_HOLD_SolLP = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_SolLP = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_HOLD_SolACC = buffer.ToUShort(ref idx) * 0.1;
                item.PWM_SolACC = buffer.ToUShort(ref idx) * 0.1;
                Ajuste.Config.AutoGearBox_Pwm_Table.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Reads the EV parameter block in strict wire order. Each plain field is a signed 16-bit
        /// value taken through the shared idx cursor, and each flag group is passed to its own
        /// setter as a slice of fixed byte length. Adding, removing or reordering any read shifts
        /// every field after it.
        /// </summary>
        private void Config_EV_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                // Unscaled fields keep the raw signed value, so a raw −200 is stored as −200.0.
                Ajuste.Config.EV_Inv_Max_Amp = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_Eng_Nom_Amp = Convert.ToDouble(buffer.ToShort(ref idx));
                // Slip is stored in tenths, so a raw 35 becomes 3.5.
                Ajuste.Config.EV_Regen_Max_Slip = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EV_Regen_Only_Speed = Convert.ToDouble(buffer.ToShort(ref idx));
                // The slice is taken with idx passed by reference, so the following reads continue
                // in the shared cursor after the slice's four bytes.
                this.UTVMaps_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                // The tenths scaling happens before the conversion to double, which gives the same
                // value as scaling after it.
                Ajuste.Config.EV_EPedalPos_TimeTrig = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);
                Ajuste.Config.EV_ClutchPedalPressToDetect = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                Ajuste.Config.EV_BattChargeMinToAllowTorque = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_BattChargeMaxToAllowRegen = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_InverterModels = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_BmsModels = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_MaxPosTorque = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_MaxNegTorque = Convert.ToDouble(buffer.ToShort(ref idx));
                // DCDC force states take a two-byte slice, unlike the four-byte slices around
                // them.
                this.EV_DCDCForceStates_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Config.EV_DCDCMinVoltage = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_DCDCMaxVoltage = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_DCDCMinHVBatSOC = Convert.ToDouble(buffer.ToShort(ref idx));
                this.WaterPumpFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.EV_WaterPumpMinTemp = Convert.ToDouble(buffer.ToShort(ref idx));
                Ajuste.Config.EV_WaterPumpMaxTemp = Convert.ToDouble(buffer.ToShort(ref idx));
                {
                    // Screen configuration is a four-byte slice. The creeping and reverse settings
                    // that follow each begin with their own two-byte flag slice.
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
                    // Servo brake pressures are in thousandths, so a raw 1500 becomes 1.5.
                    Ajuste.Config.ServoBrakePressLo = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                    Ajuste.Config.ServoBrakePressHi = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                    Ajuste.Config.ServoBrakeTimeBeforePedalRelease = Convert.ToDouble(buffer.ToShort(ref idx));
                    BreakLightFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                    // Brake light regeneration thresholds are stored in tenths.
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
                    // The auxiliary output flags for the EV take an eight-byte slice, the largest
                    // fixed slice in this block.
                    EV_AuxOutFlags1_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                    Ajuste.Config.EV_PowertrainMaxPower = Convert.ToDouble(buffer.ToShort(ref idx));
                    Ajuste.Config.EV_BatteryEnergy_kWh = Convert.ToDouble(buffer.ToShort(ref idx));
                    // The three alert slices take their lengths from the SIZE_BYTES constant of
                    // each flags type, so the cursor moves by whatever those types declare.
                    EV_AlertEnable_SetData(buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertEnabledFlagsType.SIZE_BYTES));
                    EV_AlertAction_SetData(buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.SIZE_BYTES));
                    EV_AlertOutputEnable_SetData(buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertOutputEnableFlagsType.SIZE_BYTES));
                    Ajuste.Config.EV_RegenSPDTrigger = Convert.ToDouble(buffer.ToShort(ref idx));
                    Ajuste.Config.EV_TorqueMinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                    Ajuste.Config.EV_DCDC_DCL_Min = Convert.ToDouble(buffer.ToShort(ref idx));
                    // Battery voltages are in tenths, so a raw 4032 becomes 403.2.
                    Ajuste.Config.EV_BatteryMinVoltage = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                    Ajuste.Config.EV_BatteryMaxVoltage = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                    Ajuste.Config.EV_BatteryNomVoltage = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                    // Brake pressure limits are in thousandths, like the servo brake pressures.
                    // The time delta that follows is in tenths.
                    Ajuste.Config.EV_ServobrakeSafeWorkPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                    Ajuste.Config.EV_BrakeBoostHiPressAlert = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                    Ajuste.Config.EV_BrakeBoostPressDeltaAlert = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
                    Ajuste.Config.EV_BrakeBoostTimeDeltaAlert = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
