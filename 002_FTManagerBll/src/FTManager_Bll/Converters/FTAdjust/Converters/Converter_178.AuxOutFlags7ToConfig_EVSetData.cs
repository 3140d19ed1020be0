/*
 * Unpacks binary configuration blocks, received as ByteArray buffers, into the shared
 * Ajuste.Config model as private members of Converter_178. Flag blocks become one bit sequence,
 * and each flag or multi-bit field is read from a fixed position in it. Numeric blocks are read in
 * sequence through an index passed by ref to every read, which acts as the cursor through the
 * buffer. Config_EV_SetData walks one large EV block that way, handing fixed-size slices to the
 * per-block SetData methods between its scalar reads. Field order and widths must match the
 * block's byte layout exactly, because nothing in the buffer marks where a field starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags7Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.EGateFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.IdleFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AutoGearboxFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Classe responsável por conversões para ajuste
    /// </summary>
    public partial class Converter_178 : IConverter
    {

        /// <summary>
        /// Método para popular a flag do config em binario
        /// </summary>
        /// <param name="buffer"></param>
        private void AuxOutFlags7_SetData(ByteArray buffer)
        {
            // The whole buffer becomes one bit sequence, and every flag below is addressed by its
            // position in it, so the buffer must cover at least 64 positions, which is checked
            // next.
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            // Fewer than 64 bits would leave the higher fields with nothing to read, so a short
            // buffer is rejected before any AuxOutFlags7 property is changed.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Multi-bit fields are rebuilt by listing their positions from highest to lowest index
            // into a new BitArray and copying it into one byte. CopyTo puts the first element in
            // the lowest bit, so the lowest position becomes the most significant bit. For
            // positions 0..3 holding 1,0,0,0, the list is {0,0,0,1} and the byte is 8.
            Byte[] nitro_mode = new Byte[1];
            new BitArray(new Boolean[] { bits.Get(3), bits.Get(2) ,
                                         bits.Get(1),bits.Get(0)  }).CopyTo(nitro_mode, 0);
            // The resulting 0..15 value goes to TryParseEnum along with the property's current
            // value, and the result replaces that property.
            Ajuste.Config.AuxOutFlags7.Nitro1_Mode = ((int)nitro_mode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Nitro1_Mode);
            // Single flags map one position straight to one boolean, with no conversion.
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc = bits[4];
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc = bits[5];
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN = bits[6];
            // A one-element list can only yield 0 or 1, so this mode is limited to the first two
            // values of its enum.
            Byte[] stagingOutMode = new Byte[1];
            new BitArray(new Boolean[] { bits.Get(7) }).CopyTo(stagingOutMode, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode = ((int)stagingOutMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode);
            Byte[] stagingOutEnableMode = new Byte[1];
            // Positions 8 to 10 give a value from 0 to 7, with position 8 as the high bit;
            // positions 8, 9, 10 holding 1,1,0 give 6.
            new BitArray(new Boolean[] { bits.Get(10), bits.Get(9) ,
                                         bits.Get(8)  }).CopyTo(stagingOutEnableMode, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode = ((int)stagingOutEnableMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv = bits[11];
            Ajuste.Config.AuxOutFlags7.DialBoard_EN = bits[12];
            // Positions 13 to 19 are independent throttle-stop booleans: the run mode, the output
            // config, the three button inversions and the enable.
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
            Byte[] gearDetectMode = new Byte[1];
            // The gear-detect speed source is a single bit, so it can only be 0 or 1 before the
            // enum parse.
            new BitArray(new Boolean[] { bits.Get(24) }).CopyTo(gearDetectMode, 0);
            Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc = ((int)gearDetectMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc);
            Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN = bits[25];
            Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN = bits[26];
            Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN = bits[27];    
            Ajuste.Config.AuxOutFlags7.Sm_CalibInv = bits[28];
            Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv = bits[29];
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv = bits[30]; 
            Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN = bits[31];

            // Positions 32 and up are the second half of the 64. Two-bit fields like this give 0
            // to 3, with position 32 as the high bit, so 32 and 33 holding 0,1 give 1.
            Byte[] lockupOnEnableMode = new Byte[1];
            new BitArray(new Boolean[] { bits.Get(33), bits.Get(32) }).CopyTo(lockupOnEnableMode, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode = ((int)lockupOnEnableMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode);

            // Same two-bit scheme for positions 34 and 35, read independently of the lockup-on
            // mode.
            Byte[] lockupOffEnableMode = new Byte[1];
            new BitArray(new Boolean[] { bits.Get(35), bits.Get(34) }).CopyTo(lockupOffEnableMode, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode = ((int)lockupOffEnableMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode);

            Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv = bits[36];
            Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv = bits[37];
            Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN = bits[38];
            Ajuste.Config.AuxOutFlags7.MAFCtrl_EN = bits[39];
            Ajuste.Config.AuxOutFlags7.BlockStartOnSplash = bits[40];  
            Ajuste.Config.AuxOutFlags7.NoWake_EN = bits[41];
            Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN = bits[42];
            Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv = bits[43];

            // StepMotorModel comes from positions 44 and 45, giving 0 to 3 with 44 as the high
            // bit.
            Byte[] stepMotorMode = new Byte[1];
            new BitArray(new Boolean[] { bits.Get(45), bits.Get(44) }).CopyTo(stepMotorMode, 0);
            Ajuste.Config.AuxOutFlags7.StepMotorModel = ((int)stepMotorMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.StepMotorModel);
            Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN = bits[46];
            Ajuste.Config.AuxOutFlags7.MAF_InputInvert = bits[47];
            Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN = bits[48];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN = bits[49];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN = bits[50];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN = bits[51];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN = bits[52];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN = bits[53];
            // vehicleMode comes from positions 54 and 55, with 54 as the high bit; both set gives
            // 3.
            Byte[] vehicleMode = new Byte[1];
            new BitArray(new Boolean[] { bits.Get(55), bits.Get(54) }).CopyTo(vehicleMode, 0);
            Ajuste.Config.AuxOutFlags7.vehicleMode = ((int)vehicleMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.vehicleMode);
            Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN = bits[56];
            // Positions 57 to 59 give 0 to 7 for Eletro2_Source, with 57 as the high bit, so only
            // 59 set gives 1.
            byte[] eletroTempSource = new Byte[1];
            new BitArray(new Boolean[] { bits.Get(59), bits.Get(58), bits.Get(57) }).CopyTo(eletroTempSource, 0);
            Ajuste.Config.AuxOutFlags7.Eletro2_Source = ((int)eletroTempSource[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Eletro2_Source);
            Byte[] acRPM_Source = new Byte[1];
            new BitArray(new Boolean[] { bits.Get(61), bits.Get(60) }).CopyTo(acRPM_Source, 0);
            Ajuste.Config.AuxOutFlags7.Ac_RPM_Source = ((int)acRPM_Source[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source);
            // The last field takes positions 62 and 63, the top of the 64 bits the length check
            // requires.
            Byte[] timeBasedOutRPMSource = new Byte[1];
            new BitArray(new Boolean[] { bits.Get(63), bits.Get(62) }).CopyTo(timeBasedOutRPMSource, 0);
            Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source = ((int)timeBasedOutRPMSource[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source);
        }
        /// <summary>
        /// Método para popular as flags do bloco Gearchgmngr_Flags
        /// </summary>
        /// <param name="buffer"></param>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            // Same bit-sequence approach as AuxOutFlags7, with a 32-bit minimum.
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            // Only positions 0 to 23 are read, but the block must still hold at least 32 bits, or
            // nothing is assigned.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Position 0 is the enable; the mode field starts right after it.
            Ajuste.Config.Gearchgmngr_Flags.Enabled = bits[0];
            // Mode comes from positions 1 to 3, listed high index first like the CopyTo-based
            // fields, and BitsToInt turns them into the integer parsed as
            // GearChangeManagerModeEnum.
            Ajuste.Config.Gearchgmngr_Flags.Mode = BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }).TryParseEnum<GearChangeManagerModeEnum>();

            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = bits[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = bits[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = bits[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = bits[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = bits[8];
            // Each power-reduction mode is one bit wrapped in a one-element list, so it goes
            // through the same BitsToInt and enum parse path as the wider Mode field.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = BitMisc.BitsToInt(new bool[] { bits[9] }).TryParseEnum<PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = bits[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(new bool[] { bits[11] }).TryParseEnum<PwrRedIgnModeEnum>();
            // Positions 12 to 18 mirror the upshift layout at 5 to 11, in the same order, for
            // downshift.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = bits[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = bits[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = bits[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = bits[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = BitMisc.BitsToInt(new bool[] { bits[16] }).TryParseEnum<PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = bits[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(new bool[] { bits[18] }).TryParseEnum<PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = bits[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = bits[20];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = BitMisc.BitsToInt(new bool[] { bits[21] }).TryParseEnum<PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = bits[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = bits[23];
        }
        /// <summary>
        /// Método para popular as flags do bloco EGateCtrl_Flags
        /// </summary>
        /// <param name="buffer"></param>
        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            // Same bit-sequence approach, with a 32-bit minimum; positions above 28 are not read.
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EGateCtrl_Flags.Enabled = bits.Get(0);
            Byte[] mode = new Byte[1];
            // Mode and OperationType are 4-bit fields at positions 1..4 and 5..8, each giving 0 to
            // 15 with the lower position as the high bit.
            new BitArray(new Boolean[] { bits.Get(4), bits.Get(3), bits.Get(2), bits.Get(1) }).CopyTo(mode, 0);
            Ajuste.Config.EGateCtrl_Flags.Mode = ((int)mode[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.Mode);
            Byte[] opmode = new Byte[1];
            new BitArray(new Boolean[] { bits.Get(8), bits.Get(7), bits.Get(6), bits.Get(5) }).CopyTo(opmode, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType = ((int)opmode[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.OperationType);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = bits.Get(9);

            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = bits.Get(10);
            Byte[] reaction = new Byte[1];
            // ControlReaction spans six positions, 11 to 16, and is stored as a raw number from 0
            // to 63 with no enum parse. If only position 11 is set, the byte is 32; if only 16 is
            // set, it is 1.
            new BitArray(new Boolean[] { bits.Get(16), bits.Get(15),
                                         bits.Get(14), bits.Get(13),
                                         bits.Get(12), bits.Get(11) }).CopyTo(reaction, 0);
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = reaction[0];
            Ajuste.Config.EGateCtrl_Flags.ALS_En = bits.Get(17);
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = bits.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = bits.Get(19);
            Byte[] idlePosMode = new Byte[1];
            // IdlePos_Mode uses positions 20 and 21, giving 0 to 3 with 20 as the high bit.
            new BitArray(new Boolean[] { bits.Get(21), bits.Get(20) }).CopyTo(idlePosMode, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = ((int)idlePosMode[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);
            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = bits.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = bits.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = bits.Get(24);
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = bits.Get(25);

            Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En = bits.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = bits.Get(27);
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = bits.Get(28);
        }
        /// <summary>
        /// Método para popular os dados do bloc MAFTable
        /// </summary>
        /// <param name="buffer"></param>
        private void MAFTable_SetData(ByteArray buffer)
        {
            // i is the read index shared by every ToUShort call in the loop, so items are taken
            // back to back, each as four unsigned 16-bit values in the order below.
            int i = 0;
            // The table is emptied first so that it ends up holding only the entries read here,
            // keyed 0 up to MAFSETUPTABLECAPACITY minus one.
            Ajuste.Config.MAFSetupTable.Table.Clear();
            for (int item = 0; item < MAFSetupTable.MAFSETUPTABLECAPACITY; item++)
            {
                MAFSetupItem mafItem = new MAFSetupItem();
                // Input_Hz is kept as the raw unsigned value, with no scaling.
                mafItem.Input_Hz = buffer.ToUShort(ref i);
                // Airflow values are stored in tenths: a raw 1234 becomes 123.4.
                mafItem.Input_Airflow = (buffer.ToUShort(ref i) * 0.1);
                mafItem.Output_Airflow = (buffer.ToUShort(ref i) * 0.1);
                // Filter is a raw integer and is not scaled.
                mafItem.Filter = Convert.ToInt32(buffer.ToUShort(ref i));
                // The loop index is the key, so entry order follows buffer order.
                Ajuste.Config.MAFSetupTable.Table.Add(item, mafItem);
            }
        }
        /// <summary>
        /// Método para popular as configurações de tempo de saída do câmbio automático com os bytes passados por parâmetro.
        /// </summary>       
        /// <param name="autoGearboxOutTimeConfig"></param>
        /// <param name="buffer"></param>
        private void AutoGearboxOutTimeConfig_SetData(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutTimeConfig autoGearboxOutTimeConfig, ByteArray buffer)
        {
            // The target object is passed in rather than taken from Ajuste.Config. Both values are
            // signed 16-bit readings scaled by 0.001, so a raw 1500 becomes 1.5, and a raw value
            // above 32767 reads as negative.
            int i = 0;
            autoGearboxOutTimeConfig.FallTime = (Convert.ToDouble(buffer.ToShort(ref i)) * 0.001);
            autoGearboxOutTimeConfig.HoldTime = (Convert.ToDouble(buffer.ToShort(ref i)) * 0.001);
        }
        /// <summary>
        /// Método para popular dados do PWM Sol
        /// </summary>
        /// <param name="buffer"></param>
        private void AutoGearBox_PWM_SetData(ByteArray buffer)
        {
            // Each item reads twenty unsigned 16-bit values: a hold PWM and an active PWM for
            // solenoids A to H, then LP, then ACC, in that order, all in tenths (a raw 505 gives
            // 50.5).
            int i = 0;
            // Emptied first so the table holds exactly PWMTABLECAPACITY entries from this buffer,
            // keyed by index.
            Ajuste.Config.AutoGearBox_Pwm_Table.Table.Clear();
            for (int item = 0; item < AutoGearBox_Pwm_Table.PWMTABLECAPACITY; item++)
            {
                AutoGearBox_Pwm_TableItem mafItem = new AutoGearBox_Pwm_TableItem();
                mafItem.PWM_HOLD_SolA = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_SolA = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_HOLD_SolB = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_SolB = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_HOLD_SolC = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_SolC = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_HOLD_SolD = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_SolD = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_HOLD_SolE = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_SolE = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_HOLD_SolF = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_SolF = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_HOLD_SolG = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_SolG = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_HOLD_SolH = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_SolH = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_HOLD_SolLP = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_SolLP = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_HOLD_SolACC = (buffer.ToUShort(ref i) * 0.1);
                mafItem.PWM_SolACC = (buffer.ToUShort(ref i) * 0.1);

                // The variable name mafItem is reused here, but it holds a PWM item.
                Ajuste.Config.AutoGearBox_Pwm_Table.Table.Add(item, mafItem);
            }
        }

        /// <summary>
        /// Popula os campos dos blocos da configuração EV.
        /// </summary>
        /// <param name="buffer"></param>
        private void Config_EV_SetData(ByteArray buffer)
        {
            try
            {
                // i is the cursor through the whole EV block. Scalar reads and SubArrayFromRefIdx
                // slices both take it by ref, so inserting, removing or resizing any field shifts
                // every field after it.
                int i = 0;
                // Most scalars are signed 16-bit values stored as plain doubles; those multiplied
                // by 0.1 or 0.001 are kept in tenths or thousandths. For example, a raw 25 for
                // EV_Regen_Max_Slip becomes 2.5.
                Ajuste.Config.EV_Inv_Max_Amp = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_Eng_Nom_Amp = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_Regen_Max_Slip = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EV_Regen_Only_Speed = Convert.ToDouble(buffer.ToShort(ref i));
                // UTVMaps_SetData gets a 4-byte slice. The sizes passed here define the layout and
                // must equal what each SetData method expects to read.
                UTVMaps_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Config.EV_EPedalPos_TimeTrig = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EV_ClutchPedalPressToDetect = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EV_BattChargeMinToAllowTorque = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_BattChargeMaxToAllowRegen = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_InverterModels = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_BmsModels = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_MaxPosTorque = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_MaxNegTorque = Convert.ToDouble(buffer.ToShort(ref i));
                // The DC-DC force states are a 2-byte slice read between the torque limits and the
                // DC-DC voltage values.
                EV_DCDCForceStates_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.EV_DCDCMinVoltage = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_DCDCMaxVoltage = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_DCDCMinHVBatSOC = Convert.ToDouble(buffer.ToShort(ref i));
                WaterPumpFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Config.EV_WaterPumpMinTemp = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_WaterPumpMaxTemp = Convert.ToDouble(buffer.ToShort(ref i));
                EV_ScreenCfg_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                // The moving-average, creeping and reverse values below are stored unscaled.
                Ajuste.Config.EV_MovingAverageSampleQty = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_MovingAverageSampleTimeMs = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_CreepingTorqueLimit = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_CreepingSpeedTarget = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_CreepingRPMTarget = Convert.ToDouble(buffer.ToShort(ref i));
                // The creeping flags sit between the creeping targets and the creeping PID gains,
                // so their 2 bytes must stay at this point in the layout.
                EV_Creeping_Flags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.EV_CreepingPID_Proportional = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_CreepingPID_Integral = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_CreepingPID_Derivative = Convert.ToDouble(buffer.ToShort(ref i));
                // The reverse flags take 2 bytes ahead of the reverse limits, targets and PID
                // gains.
                EV_Reverse_Flags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.EV_ReverseTorqueLimit = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_ReverseSpeedTarget = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_ReverseRPMTarget = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_ReversePID_Proportional = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_ReversePID_Integral = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_ReversePID_Derivative = Convert.ToDouble(buffer.ToShort(ref i));
                ServoBrakeFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                // Servo brake pressures are in thousandths, so a raw 2500 gives 2.5.
                Ajuste.Config.ServoBrakePressLo = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.ServoBrakePressHi = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.ServoBrakeTimeBeforePedalRelease = Convert.ToDouble(buffer.ToShort(ref i));
                // The brake-light flags take 2 bytes, followed by the two regen brake-light
                // thresholds in tenths.
                BreakLightFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.BrakelightEvRegenHi = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.BrakelightEvRegenLo = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The tail-light and EV flag slices are read back to back, 2 bytes each, with no
                // scalar between them.
                TailLightFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                EV_Flags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Config.EV_Creeping_RampupTime = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_ObcModels = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_BattFixedDCL = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_BattFixedCCL = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_PrechargeTime = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_TorquePer_PWM_Out_Freq = Convert.ToDouble(buffer.ToShort(ref i));
                // EV_AuxOutFlags1 takes an 8-byte slice, the largest of the literal slice sizes in
                // this block.
                EV_AuxOutFlags1_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                Ajuste.Config.EV_PowertrainMaxPower = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.EV_BatteryEnergy_kWh = Convert.ToDouble(buffer.ToShort(ref i));
                // The three alert slices take their widths from each flags type's SIZE_BYTES
                // constant, so changing any of those constants moves every field read after it.
                EV_AlertEnable_SetData(buffer.SubArrayFromRefIdx(ref i, EV_AlertEnabledFlagsType.SIZE_BYTES));
                EV_AlertAction_SetData(buffer.SubArrayFromRefIdx(ref i, EV_AlertActionsFlagsType.SIZE_BYTES));
                EV_AlertOutputEnable_SetData(buffer.SubArrayFromRefIdx(ref i, EV_AlertOutputEnableFlagsType.SIZE_BYTES));
                Ajuste.Config.EV_RegenSPDTrigger = Convert.ToDouble(buffer.ToShort(ref i));
                // EV_TorqueMinTPS is in tenths, so a raw 150 gives 15.0.
                Ajuste.Config.EV_TorqueMinTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EV_DCDC_DCL_Min = Convert.ToDouble(buffer.ToShort(ref i));
                // Battery voltages are in tenths, so a raw 3600 gives 360.0.
                Ajuste.Config.EV_BatteryMinVoltage = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EV_BatteryMaxVoltage = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EV_BatteryNomVoltage = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The brake-boost pressures are in thousandths, matching the servo brake pressures
                // above.
                Ajuste.Config.EV_ServobrakeSafeWorkPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.EV_BrakeBoostHiPressAlert = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.EV_BrakeBoostPressDeltaAlert = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The time delta is in tenths, unlike the pressure values before it.
                Ajuste.Config.EV_BrakeBoostTimeDeltaAlert = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown to the caller. Fields assigned before the failing read
                // keep their new values, because nothing is rolled back.
                throw ex;
            }
        }
    }
}
