/*
 * Decodes raw configuration blocks from byte buffers into the shared Ajuste.Config object, with
 * one private method per block. Flag blocks are first turned into an indexed bit sequence by
 * BitMisc.ToReverseBitArray and checked for a minimum bit count. They are then unpacked field by
 * field, and multi-bit fields are rebuilt as small integers and passed to TryParseEnum. Table and
 * numeric blocks are read with a cursor passed by ref to ToUShort or ToShort, so each value is
 * taken in buffer order and then scaled. Config_EV_SetData walks one large block with a single
 * cursor and hands fixed-size slices to the flag decoders further down, so the order of its reads
 * must match the buffer layout exactly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags7Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {

        #region Metodos privados
        
        /// <summary>
        /// Unpacks bits 0 to 56 of this flag block into AuxOutFlags7. Single-bit flags are copied
        /// straight across as bools. Every multi-bit field is rebuilt into a byte, with its
        /// lowest-indexed bit becoming the most significant bit of the value.
        /// </summary>
        private void AuxOutFlags7_SetData(ByteArray buffer)
        {
            // Every bit number used below refers to the ordering produced here, so all the indices
            // in this method depend on ToReverseBitArray's layout.
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The guard runs before any field is written, so a short buffer throws and leaves
            // AuxOutFlags7 exactly as it was.
            if (bitarray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            var buff = new byte[1];
            // BitArray treats the first array element as bit 0, and CopyTo puts bit 0 in the
            // lowest bit of the byte. Listing the bits from 3 down to 0 therefore makes bit 0 the
            // high bit. Example: bits 0..3 = true, false, false, true gives 8 + 1 = 9, and the
            // range is 0 to 15.
            var bits =  new BitArray(new[] { bitarray.Get(3), bitarray.Get(2),
                                                bitarray.Get(1), bitarray.Get(0) });
            bits.CopyTo(buff, 0);

            // The decoded integer is handed to TryParseEnum together with the property's current
            // value; every enum field in this method follows the same pattern.
            Ajuste.Config.AuxOutFlags7.Nitro1_Mode =
                    ((int)buff[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Nitro1_Mode);
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc = bitarray[4];
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc = bitarray[5];
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN = bitarray[6];

            var buf2 = new byte[1];
            // A one-element array can only yield 0 or 1, so only the first two values of this enum
            // can be decoded.
            var bits2 = new BitArray(new[] {bitarray.Get(7)});
            bits2.CopyTo(buf2, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode =
                ((int)buf2[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode);

            var buf3 = new byte[1];
            // Three bits with bit 8 as the most significant give 0 to 7. For example, bit 8 set
            // alone gives 4, and bit 10 set alone gives 1.
            var bits3 = new BitArray(new[] { bitarray.Get(10), bitarray.Get(9), bitarray.Get(8)});
            bits3.CopyTo(buf3, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode =
                ((int)buf3[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode);

            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv = bitarray[11];
            Ajuste.Config.AuxOutFlags7.DialBoard_EN = bitarray[12];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode = bitarray[13];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig = bitarray[14];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv = bitarray[15];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv = bitarray[16];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv = bitarray[17];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv = bitarray[18];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_EN = bitarray[19];
            Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN = bitarray[20];
            Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped = bitarray[21];
            Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom = bitarray[22];
            Ajuste.Config.AuxOutFlags7.FuelCalc_EN = bitarray[23];

            var buf4 = new byte[1];
            // Single bit, so the speed source decodes to 0 or 1.
            var bits4 = new BitArray(new[] {bitarray.Get(24)});
            bits4.CopyTo(buf4, 0);
            Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc =
                ((int)buf4[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc);

            Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN = bitarray[25];
            Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN = bitarray[26];
            Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN = bitarray[27];
            Ajuste.Config.AuxOutFlags7.Sm_CalibInv = bitarray[28];
            Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv = bitarray[29];
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv = bitarray[30];
            Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN = bitarray[31];

            var buf5 = new byte[1];
            // Bit 32 is the high bit here. Bits 32, 33 = true, false give 2, and false, true give
            // 1.
            var bits5 = new BitArray(new [] { bitarray.Get(33), bitarray.Get(32)});
            bits5.CopyTo(buf5,0);
            Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode =
                ((int)buf5[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode);

            var buf6 = new byte[1];
            // Same two-bit layout as the field above, moved to bits 34 and 35 with bit 34 high.
            var bits6 = new BitArray(new[] {bitarray.Get(35), bitarray.Get(34)});
            bits6.CopyTo(buf6, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode =
                ((int)buf6[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode);

            Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv = bitarray[36];
            Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv = bitarray[37];
            Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN = bitarray[38];
            Ajuste.Config.AuxOutFlags7.MAFCtrl_EN = bitarray[39];
            Ajuste.Config.AuxOutFlags7.BlockStartOnSplash = bitarray[40];
            Ajuste.Config.AuxOutFlags7.NoWake_EN = bitarray[41];
            Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN = bitarray[42];
            Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv = bitarray[43];

            var buf7 = new byte[1];
            // Two bits with bit 44 high, so the model value ranges from 0 to 3.
            var bits7 = new BitArray(new[] {bitarray.Get(45), bitarray.Get(44)});
            bits7.CopyTo(buf7, 0);
            Ajuste.Config.AuxOutFlags7.StepMotorModel =
                ((int)buf7[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.StepMotorModel);

            Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN = bitarray[46];
            Ajuste.Config.AuxOutFlags7.MAF_InputInvert = bitarray[47];
            Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN = bitarray[48];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN = bitarray[49];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN = bitarray[50];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN = bitarray[51];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN = bitarray[52];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN = bitarray[53];
            var buf8 = new byte[1];
            // Two bits with bit 54 high. Bit 54 set alone gives 2, and bit 55 set alone gives 1.
            var bits8 = new BitArray(new[] {bitarray.Get(55), bitarray.Get(54)});
            bits8.CopyTo(buf8, 0);
            Ajuste.Config.AuxOutFlags7.vehicleMode =
                ((int)buf8[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.vehicleMode);
            // Bit 56 is the last bit read. The 64-bit minimum above therefore leaves bits 57 to 63
            // unused.
            Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN = bitarray[56];
        }

        /// <summary>
        /// Unpacks the gear change manager block into Gearchgmngr_Flags, reading bits 0 to 23 of at
        /// least 32. The upshift fields sit in bits 4 to 11 and the downshift fields in bits 12 to
        /// 23, so bits 24 to 31 are not read.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitarray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Gearchgmngr_Flags.Enabled = bitarray[0];
            // The mode bits go to BitsToInt from 3 down to 1, the same descending order used for
            // multi-bit fields elsewhere in this class. Here the enum type is given explicitly
            // instead of being taken from the current value.
            Ajuste.Config.Gearchgmngr_Flags.Mode =
                BitMisc.BitsToInt(new[] { bitarray[3], bitarray[2], bitarray[1] }).TryParseEnum<GearChangeManagerModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = bitarray[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = bitarray[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = bitarray[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = bitarray[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = bitarray[8];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode =
                BitMisc.BitsToInt(new[] { bitarray[9] }).TryParseEnum<PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = bitarray[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode =
                BitMisc.BitsToInt(new[] { bitarray[11] }).TryParseEnum<PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = bitarray[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = bitarray[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = bitarray[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = bitarray[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode =
                BitMisc.BitsToInt(new[] { bitarray[16] }).TryParseEnum<PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = bitarray[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode =
                BitMisc.BitsToInt(new[] { bitarray[18] }).TryParseEnum<PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = bitarray[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = bitarray[20];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode =
                BitMisc.BitsToInt(new[] { bitarray[21] }).TryParseEnum<PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = bitarray[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = bitarray[23];
        }

        /// <summary>
        /// Unpacks the EGateCtrl block into EGateCtrl_Flags, reading bits 0 to 28 of at least 32.
        /// It mixes single-bit flags with two four-bit enum fields, a two-bit enum field and a
        /// six-bit number stored raw.
        /// </summary>
        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitarray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EGateCtrl_Flags.Enabled = bitarray.Get(0);
            var buf = new byte[1];
            // Four bits with bit 1 as the high bit. Example: bits 1..4 = false, true, false, true
            // gives 4 + 1 = 5.
            var bits = new BitArray(new[] { bitarray.Get(4), bitarray.Get(3),
                bitarray.Get(2), bitarray.Get(1)});
            bits.CopyTo(buf, 0);
            Ajuste.Config.EGateCtrl_Flags.Mode = ((int)buf[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.Mode);

            var buf2 = new byte[1];
            // Same four-bit layout, moved to bits 5 to 8 with bit 5 high.
            var bits2 = new BitArray(new[] { bitarray.Get(8), bitarray.Get(7),
                bitarray.Get(6), bitarray.Get(5)});
            bits2.CopyTo(buf2, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType =
                    ((int)buf2[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.OperationType);

            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = bitarray.Get(9);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = bitarray.Get(10);

            var buf3 = new byte[1];
            // Six bits with bit 11 high form a plain number from 0 to 63, which is stored without
            // enum parsing. For example, only bits 11 and 16 set give 32 + 1 = 33.
            var bits3 = new BitArray(new [] { bitarray.Get(16), bitarray.Get(15),
                bitarray.Get(14), bitarray.Get(13), bitarray.Get(12), bitarray.Get(11)});
            bits3.CopyTo(buf3, 0);
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = buf3[0];


            Ajuste.Config.EGateCtrl_Flags.ALS_En = bitarray.Get(17);
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = bitarray.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = bitarray.Get(19);

            var buf4 = new byte[1];
            // Two bits with bit 20 high give an IdlePos_Mode value from 0 to 3.
            var bits4 = new BitArray(new [] {bitarray.Get(21), bitarray.Get(20)});
            bits4.CopyTo(buf4, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode =
                ((int)buf4[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);

            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = bitarray.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = bitarray.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = bitarray.Get(24);
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = bitarray.Get(25);
            Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En = bitarray.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = bitarray.Get(27);
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = bitarray.Get(28);
        }

        /// <summary>
        /// Rebuilds MAFSetupTable from a flat buffer of rows. Each row holds four unsigned values
        /// in this order: input frequency, input airflow, output airflow and filter.
        /// </summary>
        private void MAFTable_SetData(ByteArray buffer)
        {
            var q = 0;
            // The table is cleared first, so afterwards it holds only the MAFSETUPTABLECAPACITY
            // rows read here, keyed from 0 upward. If a read fails partway, the rows added before
            // it stay in the table.
            Ajuste.Config.MAFSetupTable.Table.Clear();
            for (var i = 0; i < FTManager_Bll.FTAdjust.Functions.MAFSetupTable.MAFSETUPTABLECAPACITY; i++)
            {
                var maftable_item = new FTManager_Bll.FTAdjust.Functions.MAFSetupItem();
                // Each ToUShort call advances q, so the four reads in a row must keep this order.
                maftable_item.Input_Hz = buffer.ToUShort(ref q);
                // Airflow values are stored in tenths: raw 1234 becomes 123.4. The output airflow
                // uses the same scale.
                maftable_item.Input_Airflow = buffer.ToUShort(ref q) * 0.1;
                maftable_item.Output_Airflow = buffer.ToUShort(ref q) * 0.1;
                // The filter is kept as a whole number with no scaling.
                maftable_item.Filter = Convert.ToInt32(buffer.ToUShort(ref q));
                Ajuste.Config.MAFSetupTable.Table.Add(i, maftable_item);
            }
        }

        /// <summary>
        /// Fills the instance passed in rather than Ajuste.Config, so the caller chooses which
        /// AutoGearboxOutTimeConfig receives the two timings.
        /// </summary>
        private void AutoGearboxOutTimeConfig_SetData(AutoGearboxOutTimeConfig autoGearboxOutTimeConfig,
                                                      ByteArray buffer)
        {
            var q = 0;
            // Raw values are in thousandths: 250 becomes 0.25. The fall time must be read before
            // the hold time because both reads share cursor q.
            autoGearboxOutTimeConfig.FallTime = Convert.ToDouble(buffer.ToShort(ref q)) * 0.001;
            autoGearboxOutTimeConfig.HoldTime = Convert.ToDouble(buffer.ToShort(ref q)) * 0.001;
        }

        /// <summary>
        /// Rebuilds AutoGearBox_Pwm_Table with PWMTABLECAPACITY rows of twenty values each. Each
        /// solenoid from A to H, plus LP and ACC, has a hold value followed by an active value.
        /// </summary>
        private void AutoGearBox_PWM_SetData(ByteArray buffer)
        {
            var q = 0;
            // The table is cleared first, so it holds only the rows read from this buffer, keyed
            // from 0.
            Ajuste.Config.AutoGearBox_Pwm_Table.Table.Clear();
            for (var i = 0; i < FTManager_Bll.FTAdjust.Functions.AutoGearBox_Pwm_Table.PWMTABLECAPACITY; i++)
            {
                // Object initializer assignments run in the order they are written, so this list
                // is the buffer order within a row. Swapping two lines swaps which buffer values
                // land in those properties. Each value is in tenths, so raw 455 becomes 45.5.
                var gear = new FTManager_Bll.FTAdjust.Functions.AutoGearBox_Pwm_TableItem
                {
                    PWM_HOLD_SolA = buffer.ToUShort(ref q) * 0.1,
                    PWM_SolA = buffer.ToUShort(ref q) * 0.1,
                    PWM_HOLD_SolB = buffer.ToUShort(ref q) * 0.1,
                    PWM_SolB = buffer.ToUShort(ref q) * 0.1,
                    PWM_HOLD_SolC = buffer.ToUShort(ref q) * 0.1,
                    PWM_SolC = buffer.ToUShort(ref q) * 0.1,
                    PWM_HOLD_SolD = buffer.ToUShort(ref q) * 0.1,
                    PWM_SolD = buffer.ToUShort(ref q) * 0.1,
                    PWM_HOLD_SolE = buffer.ToUShort(ref q) * 0.1,
                    PWM_SolE = buffer.ToUShort(ref q) * 0.1,
                    PWM_HOLD_SolF = buffer.ToUShort(ref q) * 0.1,
                    PWM_SolF = buffer.ToUShort(ref q) * 0.1,
                    PWM_HOLD_SolG = buffer.ToUShort(ref q) * 0.1,
                    PWM_SolG = buffer.ToUShort(ref q) * 0.1,
                    PWM_HOLD_SolH = buffer.ToUShort(ref q) * 0.1,
                    PWM_SolH = buffer.ToUShort(ref q) * 0.1,
                    PWM_HOLD_SolLP = buffer.ToUShort(ref q) * 0.1,
                    PWM_SolLP = buffer.ToUShort(ref q) * 0.1,
                    PWM_HOLD_SolACC = buffer.ToUShort(ref q) * 0.1,
                    PWM_SolACC = buffer.ToUShort(ref q) * 0.1
                };

                Ajuste.Config.AutoGearBox_Pwm_Table.Table.Add(i, gear);
            }
        }

        /// <summary>
        /// Reads the whole EV configuration block in one pass. A single cursor, index, is passed by
        /// ref to every scalar read and every SubArrayFromRefIdx call, so adding, removing or
        /// moving any line shifts every field after it. Assignments happen one at a time, so an
        /// exception partway leaves the earlier fields updated and the later ones unchanged.
        /// </summary>
        private void Config_EV_SetData(ByteArray buffer)
        {
            try
            {
                var index = 0;
                Ajuste.Config.EV_Inv_Max_Amp = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_Eng_Nom_Amp = Convert.ToDouble(buffer.ToShort(ref index));
                // Scaled to tenths: raw 125 becomes 12.5. Every field below multiplied by 0.1 uses
                // the same rule.
                Ajuste.Config.EV_Regen_Max_Slip = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EV_Regen_Only_Speed = Convert.ToDouble(buffer.ToShort(ref index));
                // This slice length must agree with the bit-count check inside UTVMaps_SetData,
                // which rejects fewer than 32 bits.
                UTVMaps_SetData(buffer.SubArrayFromRefIdx(ref index,
                    4));
                Ajuste.Config.EV_EPedalPos_TimeTrig = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EV_ClutchPedalPressToDetect = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EV_BattChargeMinToAllowTorque = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_BattChargeMaxToAllowRegen = Convert.ToDouble(buffer.ToShort(ref index));
                // Model selections are read as numbers and stored as doubles, not parsed into
                // enums.
                Ajuste.Config.EV_InverterModels = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_BmsModels = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_MaxPosTorque = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_MaxNegTorque = Convert.ToDouble(buffer.ToShort(ref index));
                // A 2-byte slice for EV_DCDCForceStates_SetData, whose guard asks for at least 16
                // bits.
                EV_DCDCForceStates_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                Ajuste.Config.EV_DCDCMinVoltage = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_DCDCMaxVoltage = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_DCDCMinHVBatSOC = Convert.ToDouble(buffer.ToShort(ref index));
                // A 4-byte slice for WaterPumpFlags_SetData, whose guard asks for at least 32
                // bits.
                WaterPumpFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
                Ajuste.Config.EV_WaterPumpMinTemp = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_WaterPumpMaxTemp = Convert.ToDouble(buffer.ToShort(ref index));
                // A 4-byte slice for EV_ScreenCfg_SetData, whose guard asks for at least 32 bits.
                EV_ScreenCfg_SetData(buffer.SubArrayFromRefIdx(ref index,
                    4));
                Ajuste.Config.EV_MovingAverageSampleQty = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_MovingAverageSampleTimeMs = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_CreepingTorqueLimit = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_CreepingSpeedTarget = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_CreepingRPMTarget = Convert.ToDouble(buffer.ToShort(ref index));
                EV_Creeping_Flags_SetData(
                    buffer.SubArrayFromRefIdx(ref index, 2));
                // PID gains are stored unscaled, so raw 5 becomes a gain of 5.0; the reverse gains
                // below work the same way.
                Ajuste.Config.EV_CreepingPID_Proportional = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_CreepingPID_Integral = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_CreepingPID_Derivative = Convert.ToDouble(buffer.ToShort(ref index));
                EV_Reverse_Flags_SetData(
                    buffer.SubArrayFromRefIdx(ref index, 2));
                Ajuste.Config.EV_ReverseTorqueLimit = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_ReverseSpeedTarget = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_ReverseRPMTarget = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_ReversePID_Proportional = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_ReversePID_Integral = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_ReversePID_Derivative = Convert.ToDouble(buffer.ToShort(ref index));
                ServoBrakeFlags_SetData(
                    buffer.SubArrayFromRefIdx(ref index, 2));
                // Brake pressure limits are in thousandths: raw 1500 becomes 1.5.
                Ajuste.Config.ServoBrakePressLo = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.ServoBrakePressHi = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.ServoBrakeTimeBeforePedalRelease = Convert.ToDouble(buffer.ToShort(ref index));
                BreakLightFlags_SetData(
                    buffer.SubArrayFromRefIdx(ref index, 2));
                // Brake light regen thresholds are in tenths: raw 300 becomes 30.0.
                Ajuste.Config.BrakelightEvRegenHi = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.BrakelightEvRegenLo = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                TailLightFlags_SetData(
                    buffer.SubArrayFromRefIdx(ref index, 2));
                // The tail light and EV flag slices sit back to back, each 2 bytes, with no scalar
                // between them.
                EV_Flags_SetData(buffer.SubArrayFromRefIdx(ref index,
                    2));
                Ajuste.Config.EV_Creeping_RampupTime = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_ObcModels = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_BattFixedDCL = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_BattFixedCCL = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_PrechargeTime = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_TorquePer_PWM_Out_Freq = Convert.ToDouble(buffer.ToShort(ref index));
                // An 8-byte slice for EV_AuxOutFlags1_SetData, the widest fixed-length slice in
                // this block.
                EV_AuxOutFlags1_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                Ajuste.Config.EV_PowertrainMaxPower = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EV_BatteryEnergy_kWh = Convert.ToDouble(buffer.ToShort(ref index));
                // Both alert slices take their lengths from the SIZE_BYTES constants of their flag
                // types. Changing either size moves every field read after them.
                EV_AlertEnable_SetData(
                    buffer.SubArrayFromRefIdx(ref index, EV_AlertasFlagsType.SIZE_BYTES));
                EV_AlertAction_SetData(
                    buffer.SubArrayFromRefIdx(ref index, EV_AlertActionsFlagsType.SIZE_BYTES));
                Ajuste.Config.EV_RegenSPDTrigger = Convert.ToDouble(buffer.ToShort(ref index));
                // This is the last field read, and nothing reads the buffer past this point.
                Ajuste.Config.EV_TorqueMinTPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unpacks the EV_UTVMaps enable flags. Bits 0 to 8 switch the torque maps, bits 9 to 18
        /// the regen maps, and bit 19 sets Torque_Regen_En. Bits 20 onward of the required 32 are
        /// not read.
        /// </summary>
        private void UTVMaps_SetData(ByteArray buffer)
        {
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitarray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En = bitarray[0];
            Ajuste.Config.EV_UTVMaps.Torque_RPM_En = bitarray[1];
            Ajuste.Config.EV_UTVMaps.Torque_Speed_En = bitarray[2];
            Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En = bitarray[3];
            Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En = bitarray[4];
            Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En = bitarray[5];
            Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En = bitarray[6];
            Ajuste.Config.EV_UTVMaps.Torque_TempInv_En = bitarray[7];
            Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En = bitarray[8];
            Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En = bitarray[9];
            Ajuste.Config.EV_UTVMaps.Regen_RPM_En = bitarray[10];
            Ajuste.Config.EV_UTVMaps.Regen_Speed_En = bitarray[11];
            Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En = bitarray[12];
            Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En = bitarray[13];
            Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En = bitarray[14];
            Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En = bitarray[15];
            Ajuste.Config.EV_UTVMaps.Regen_TempInv_En = bitarray[16];
            Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En = bitarray[17];
            Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En = bitarray[18];
            Ajuste.Config.EV_UTVMaps.Torque_Regen_En = bitarray[19];
        }

        /// <summary>
        /// Copies bits 0 to 2 into EV_DcDcFlags. At 16 bits, this guard has the smallest minimum in
        /// this class.
        /// </summary>
        private void EV_DCDCForceStates_SetData(ByteArray buffer)
        {
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitarray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState = bitarray[0];
            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState = bitarray[1];
            Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN = bitarray[2];
        }

        /// <summary>
        /// Copies bits 0 to 2 into EV_WaterPumpFlags. The guard asks for 32 bits although only
        /// three are used.
        /// </summary>
        private void WaterPumpFlags_SetData(ByteArray buffer)
        {
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitarray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp = bitarray[0];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp = bitarray[1];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp = bitarray[2];
        }

        /// <summary>
        /// Copies bits 0 to 3 into EV_EnablaDisplayFlags, one flag per listed state. Bits 4 onward
        /// of the required 32 are ignored.
        /// </summary>
        private void EV_ScreenCfg_SetData(ByteArray buffer)
        {
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitarray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState = bitarray[0];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState = bitarray[1];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState = bitarray[2];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState = bitarray[3];
        }
        
        #endregion
    }
}
