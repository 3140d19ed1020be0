/*
 * Serializes automatic gearbox output settings, solenoid maps, lockup and auxiliary output flags,
 * gear change manager flags, and input and output sensor definitions into ByteArray buffers for
 * this partial converter. Each method creates a new ByteArray, appends values in a fixed order and
 * returns it. That order is the layout the receiver reads, so moving one append shifts every later
 * field. Boolean options are placed at fixed BitArray positions and passed to
 * BitMisc.FromReverseBitArray, while numbers go through System.Convert, which rounds fractions and
 * throws OverflowException when a value is out of range. InSensorGetBuffer builds on
 * ChConfig_GetBuffer and LineaTable_GetBuffer, and the parameterless flag methods read shared
 * settings from Ajuste.Config.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
   
    public partial class Converter_172 : IConverter
    {

        /// <summary>
        /// Builds the gearbox output config record: first a packed flag word with Enabled at
        /// position 0 and Inverted at position 1, then Frequency and the ramp time as signed 16-bit
        /// values. Positions 2 to 15 of the flag array stay false.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            ByteArray buffer = new ByteArray();
            var n = new BitArray(16, false);
            n.Set(0, autoGearboxOut.Enabled);
            n.Set(1, autoGearboxOut.Inverted);
            var BIT0to1 = BitMisc.FromReverseBitArray(n);
            buffer.Add(BIT0to1);

            // Convert.ToInt16 rounds a fractional Frequency to the nearest integer, sending halves
            // to the even neighbour. It throws OverflowException outside -32768 to 32767.
            buffer.Add(System.Convert.ToInt16(autoGearboxOut.Frequency));
            // RampTime is sent in thousandths, so 0.25 becomes 250. Any RampTime above about
            // 32.767 exceeds Int16 and throws.
            buffer.Add(System.Convert.ToInt16((autoGearboxOut.RampTime / 0.001)));

            return buffer;
        }
        /// <summary>
        /// Writes one packed entry per map item, in item order. An empty Items array gives an empty
        /// buffer, and a null Items throws NullReferenceException when Length is read.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            ByteArray buffer = new ByteArray();

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // Only positions 0 to 7 carry solenoids 1 to 8. Positions 8 to 15 stay false but
                // still belong to the 16-position array given to FromReverseBitArray.
                var n = new BitArray(16, false);
                n.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                n.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                n.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                n.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                n.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                n.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                n.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                n.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                var BIT0_7 = BitMisc.FromReverseBitArray(n);
                buffer.Add(BIT0_7);
            }

            return buffer;
        }
        /// <summary>
        /// Uses the same per-item solenoid packing as AutoGearboxOutMap_GetBuffer, applied to the
        /// intermediate map items. The two layouts must change together if the solenoid positions
        /// change.
        /// </summary>
        private ByteArray AutoGearboxOutIntermMap_GetBuffer(AutoGearboxOutIntermMap autoGearboxOutMap)
        {
            ByteArray buffer = new ByteArray();

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var n = new BitArray(16, false);
                n.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                n.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                n.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                n.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                n.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                n.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                n.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                n.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                var BIT0_7 = BitMisc.FromReverseBitArray(n);
                buffer.Add(BIT0_7);
            }

            return buffer;
        }
        /// <summary>
        /// Uses the same per-item solenoid packing for the transbreak items. It has the same
        /// behaviour on empty and null Items as the other two map methods.
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            ByteArray buffer = new ByteArray();

            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var n = new BitArray(16, false);
                n.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                n.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                n.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                n.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                n.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                n.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                n.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                n.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);

                var BIT0_7 = BitMisc.FromReverseBitArray(n);
                buffer.Add(BIT0_7);
            }

            return buffer;
        }
        /// <summary>
        /// Reads the lockup settings from Ajuste.Config rather than from a parameter, so that
        /// configuration must be loaded first. Positions 0 to 2 hold Enabled, OutInverted and
        /// LockupOnBrake, and positions 3 to 15 stay false.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var n = new BitArray(16, false);
            n.Set(0, Ajuste.Config.LockupFlags.Enabled);
            n.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            n.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);

            var BIT0_7 = BitMisc.FromReverseBitArray(n);
            buffer.Add(BIT0_7);

            return buffer;
        }
        /// <summary>
        /// Packs the AuxOutFlags5 options into one 64-position block read from Ajuste.Config. Every
        /// position from 0 to 63 is assigned, so a new option cannot be added here without changing
        /// the block size. Multi-bit modes are written high bit first: bit 1 of a two-bit mode
        /// takes the lower position and bit 0 takes the next one.
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var n = new BitArray(64, false);
            n.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);                   //Enabled da saída 2
            // MapOut_2_Mode fills positions 1 and 2, with bit 1 first.
            n.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));

            n.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            n.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            n.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            n.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);

            n.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            // Only bit 0 of TwoStep_ButtonMode is written here, so any higher bits of that value
            // are not sent.
            n.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            n.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            n.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);

            n.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            n.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);            //Bit  0x0800 - Inverte saída bump dn do Bracket                                                                            
            n.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);         //Bits 0x1000 - Inverte saída super bump do Bracket
            n.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);

            n.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
            n.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));  // Fonte de busca para o corte de RPM por tempo

            n.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
            n.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            n.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));      // Fonte de acionamento da eletro 2
            n.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));                // Fonte do Acessório
            // GearChange_CutMode takes positions 20 and 21, and GearController_CutMode below takes
            // 22 and 23, both high bit first.
            n.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
            n.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));

            n.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
            n.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
            n.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
            n.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);                       // Usa botão de multifunções no lançamento da LineLock
            n.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));       // Fonte de busca para o Pitch do Wheelie


            n.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
            n.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));
            // Nitro 1
            n.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            n.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            n.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
            // Nitro 2
            n.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            n.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            n.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
            n.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
            n.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);							 	// Habilita TPS mínimo na saída para as linelocks saírem
            n.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));

            n.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
            // Positions 39 and 40 take bits 1 and 0 of Eletro2_Source_old2, whose bit 0 also fills
            // position 18 above.
            n.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));       // Fonte de acionamento da eletro aux 2
            n.Set(40, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            n.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);                          // Habilita 5 segundo no número max de tentativas do botão de start
            n.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);                        // Habilita partidas automáticas

            n.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);
            n.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);                   // Habilita TPS mínimo para subir a Gear Change Out
            n.Set(45, Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);                             // Habilita Conjunto de proteções para o motor de arranque
            n.Set(46, Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);                       // Habilita proteção da embreagem

            n.Set(47, Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);                       // Habilita proteção do freio
            n.Set(48, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);                       // Habilita proteção da posição P da caixa de velocidades
            n.Set(49, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);                       // Habilita proteção da posição N da caixa de velocidades
            n.Set(50, Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);                        // Habilita Timeout do estado de interface realizado pelo botão de Start/Engine Off, se o motor não for acionado no período, o estado terminará
            n.Set(51, Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);                       // Habilita Timeout do estado de interface realizado pelo botão de Start/Engine Off, se o motor não for acionado no período, o estado terminará

            n.Set(52, Ajuste.Config.AuxOutFlags5.P2P_En);
            n.Set(53, Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);
            n.Set(54, Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);
            // A BitArray built from an int array puts the least significant bit of that int at
            // index 0. A mode of 2 (binary 10) therefore sets position 55 true and position 56
            // false. Convert.ToInt16 throws if the mode is outside the Int16 range.
            BitArray Inj_Lambda_GearProt_Mode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
            n.Set(55, Inj_Lambda_GearProt_Mode[1]);
            n.Set(56, Inj_Lambda_GearProt_Mode[0]);

            n.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            // ALS_EnMode fills positions 58 and 59, high bit first. Only bit 0 of ALS_BrakeMode
            // and of ALS_ClutchMode is sent, at positions 61 and 63.
            n.Set(58, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
            n.Set(59, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));
            n.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);

            n.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
            n.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            n.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));

            var arrayBuff = BitMisc.FromReverseBitArray(n);
            buffer.Add(arrayBuff);

            return buffer;
        }
        /// <summary>
        /// Packs the AuxOutFlags6 options from Ajuste.Config into another 64-position block with
        /// the same high-bit-first rule for modes. Positions 0 to 63 are all assigned here too.
        /// </summary>
        private ByteArray AuxOutFlags6_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var n = new BitArray(64, false);

            n.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            n.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            n.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            n.Set(3, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));
            n.Set(4, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));
            n.Set(5, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));
            n.Set(6, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));
            n.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));
            n.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);

            n.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
            n.Set(10, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));
            n.Set(11, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));
            n.Set(12, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));
            n.Set(13, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));
            // The front and rear wheel side selections and AlertMinOilPressRpmSource each use two
            // positions, at 14-15, 16-17 and 18-19, bit 1 before bit 0.
            n.Set(14, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));
            n.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));

            n.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));
            n.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));
            n.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));
            n.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));
            n.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);

            n.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
            n.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
            n.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));
            n.Set(24, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);
            n.Set(25, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);
            n.Set(26, Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
            n.Set(27, Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
            n.Set(28, Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);
            n.Set(29, Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En);
            n.Set(30, Ajuste.Config.AuxOutFlags6.TacoFunction_En);
            n.Set(31, Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv);

            n.Set(32, Ajuste.Config.AuxOutFlags6.ExtCtrl_En);
            n.Set(33, Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En);
            n.Set(34, Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En);
            n.Set(35, Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En);
            n.Set(36, Ajuste.Config.AuxOutFlags6.TacoMode);
            n.Set(37, Ajuste.Config.AuxOutFlags6.BlipInputMode);
            n.Set(38, Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act);
            n.Set(39, Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act);

            n.Set(40, Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv);
            n.Set(41, Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv);
            n.Set(42, Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv);
            n.Set(43, Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv);
            n.Set(44, Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv);
            n.Set(45, Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv);
            n.Set(46, Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv);
            n.Set(47, Ajuste.Config.AuxOutFlags6.Alert_Out_Inv);

            n.Set(48, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN);
            n.Set(49, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN);
            n.Set(50, Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset);
            n.Set(51, Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En);
            n.Set(52, Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En);
            // AC_Mode and FuelCalc_Cons_Mode each take two positions, bit 1 first.
            n.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 1));
            n.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 0));
            n.Set(55, Ajuste.Config.AuxOutFlags6.Shift_Out_Inv);
            n.Set(56, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 1));
            n.Set(57, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 0));
            n.Set(58, Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode);
            n.Set(59, Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv);
            // Nitro2_Mode spans four positions: bit 3 at position 60 down to bit 0 at position 63.
            n.Set(60, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 3));
            n.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 2));
            n.Set(62, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 1));

            n.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 0));

            var arrayBuff = BitMisc.FromReverseBitArray(n);
            buffer.Add(arrayBuff);

            return buffer;
        }
        /// <summary>
        /// Packs the gear change manager flags into a 32-position array. Only positions 0 to 23 are
        /// used, and positions 24 to 31 stay false. Mode takes positions 1 to 3 with bit 2 first,
        /// and each power-reduction mode sends only its bit 0.
        /// </summary>
        private ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var n = new BitArray(32, false);

            n.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
            n.Set(1, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 2));
            n.Set(2, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 1));
            n.Set(3, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 0));
            n.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
            n.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
            n.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            n.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
            n.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            n.Set(9, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));
            n.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
            n.Set(11, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode, 0));
            n.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            n.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
            n.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
            n.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            n.Set(16, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode, 0));
            n.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
            n.Set(18, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode, 0));

            n.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);

            n.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            n.Set(21, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode, 0));

            n.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            n.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);

            var arrayBuff = BitMisc.FromReverseBitArray(n);
            buffer.Add(arrayBuff);

            return buffer;
        }
        /// <summary>
        /// Builds an output sensor record: OutputFunction and OutputMode as UInt16, then
        /// PWMTimeBase. Convert.ToUInt16 throws for negative values or values above 65535.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(System.Convert.ToUInt16(outSensor.OutputFunction));

            buffer.Add(System.Convert.ToUInt16(outSensor.OutputMode));

            // PWMTimeBase is appended without conversion, so its declared type picks the
            // ByteArray.Add overload and therefore its width in the record.
            buffer.Add(outSensor.PWMTimeBase);

            return buffer;
        }
        /// <summary>
        /// Builds the input sensor record in a fixed field order: scalar settings, the channel flag
        /// word, limits, the linearization table and its size, filtering and trigger values,
        /// fixed-width texts, and calibration values.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray buffer = new ByteArray();

            // A LineaTableSize of zero is replaced by 1 on the caller's own object before anything
            // is written. The size sent is therefore never zero, and the change remains after the
            // call.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            buffer.Add(System.Convert.ToUInt16(inSensor.SensorType));

            buffer.Add(System.Convert.ToUInt16(inSensor.MeasureType));

            buffer.Add(System.Convert.ToInt16(inSensor.OffSet));

            // The packed channel flags sit between OffSet and Maximum in the record.
            buffer.Add(ChConfig_GetBuffer(inSensor));

            buffer.Add(System.Convert.ToInt16(inSensor.Maximum));

            buffer.Add(System.Convert.ToInt16(inSensor.Minimum));

            // The table is written before its size field. Its length is always IN_SENSOR_SIZE
            // entries per array, whatever LineaTableSize says.
            buffer.Add(LineaTable_GetBuffer(inSensor));

            buffer.Add(System.Convert.ToUInt16(inSensor.LineaTableSize));

            // AvrgPoints and DeltaPercentSamples are single bytes, and Convert.ToByte throws for
            // values outside 0 to 255.
            buffer.Add(System.Convert.ToByte(inSensor.AvrgPoints));

            buffer.Add(System.Convert.ToByte(inSensor.DeltaPercentSamples));

            buffer.Add(System.Convert.ToUInt16(inSensor.DigitalTriggerHi));

            buffer.Add(System.Convert.ToUInt16(inSensor.DigitalTriggerLo));

            buffer.Add(System.Convert.ToUInt16(inSensor.FreqMult));

            buffer.Add(System.Convert.ToUInt16(inSensor.FreqDiv));

            buffer.Add(System.Convert.ToUInt16(inSensor.DigitalConfig));

            // The unit, description and short description are given widths of 3, 21 and 8 through
            // Strings.ToFixedArrayBytes. This keeps later fields at fixed offsets whatever the
            // text length.
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));

            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));

            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));

            buffer.Add(System.Convert.ToUInt16(inSensor.SensorDivider));

            buffer.Add(System.Convert.ToInt16(inSensor.DigFilterFc));

            // DigFilterQ is sent in hundredths. 0.7 / 0.01 evaluates to 69.99999999999999, and
            // ToInt16 rounds it to 70 rather than truncating it to 69.
            buffer.Add(System.Convert.ToInt16(inSensor.DigFilterQ / 0.01));

            buffer.Add(System.Convert.ToInt16(inSensor.CalibrationConstant));

            // Vago_01 is appended as is and closes the record. Its declared type picks the Add
            // overload.
            buffer.Add(inSensor.Vago_01);

            return buffer;
        }
        /// <summary>
        /// Packs the channel configuration into a 16-position flag word. Positions 0 to 10 are used
        /// and positions 11 to 15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();
            var n = new BitArray(16, false);

            // A BitArray built from a byte holds its least significant bit at index 0. A ChMode of
            // 2 (binary 10) thus sets position 0 true and position 1 false. Only the two low bits
            // are sent, and Convert.ToByte throws outside 0 to 255.
            BitArray ChMode = new BitArray(new byte[] { System.Convert.ToByte(inSensor.ChConfig.ChMode) });
            n.Set(0, ChMode[1]);
            n.Set(1, ChMode[0]);

            n.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // ChOffSet is packed the same way, with bit 1 at position 3 and bit 0 at position 4.
            BitArray ChOffSet = new BitArray(new byte[] { System.Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            n.Set(3, ChOffSet[1]);
            n.Set(4, ChOffSet[0]);

            n.Set(5, inSensor.ChConfig.MaxMinEnabled);
            n.Set(6, inSensor.ChConfig.PercentMode);
            n.Set(7, inSensor.ChConfig.PuSel);
            n.Set(8, inSensor.ChConfig.DigitalInverted);
            n.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            n.Set(10, inSensor.ChConfig.Calibrated);

            var arrayBuff = BitMisc.FromReverseBitArray(n);
            buffer.Add(arrayBuff);

            return buffer;
        }
        /// <summary>
        /// Writes the linearization table as two parallel arrays: first every tension, then every
        /// value, not interleaved by entry.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();

            // Tensions become UInt16, so a negative tension throws and a fractional one is
            // rounded. Values below become Int16 and may be negative.
            var intArray = inSensor.LineaTable.Tabela.Select(v => System.Convert.ToUInt16(v.Tension)).ToArray();

            var valArray = inSensor.LineaTable.Tabela.Select(v => System.Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads a shorter table with zeros and cuts entries beyond IN_SENSOR_SIZE.
            // Both arrays are therefore exactly IN_SENSOR_SIZE long, which keeps the record size
            // fixed.
            Array.Resize(ref intArray, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref valArray, InSensorLineaTable.IN_SENSOR_SIZE);

            buffer.Add(intArray);

            buffer.Add(valArray);

            return buffer;
        }
    }
}
