using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_170 : IConverter
    {
        //Encapsulamento
        private ByteArray Config_V2_GetBuffer()
        {
            // Fields are appended strictly in sequence with no tags or lengths, so the byte offset
            // of every value is fixed by the order of these calls. Inserting, removing or
            // reordering a line shifts everything after it, and each array loop writes as many
            // entries as the array holds, so a change in array length moves all later fields too.
            ByteArray buff = new ByteArray();

            //GearChg__Ctrl (Valor de RPM a ser subtraído da leitura de RPM atual do motor para efetuar o engate de marchas facilitado via software)
            for (int n = 0; n < Ajuste.Config.GearRPMDrop_NEW.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[n]));

            //GearChg__Gear_Ratio (Taxa de aceleração angular medida no sensor GPS para determinar a marcha do veículo - efeito prático de ajustar o diâmetro do pneu) (100 = 1.00)
            for (int n = 0; n < Ajuste.Config.GearSpeedRatio_NEW.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[n] / 0.01));

            //GearChg__Gears_Anl (Níveis de tensão na entrada analógica para cada marcha que utilize o sensor na entrada analógica) (1000 = 1.000)
            for (int n = 0; n < Ajuste.Config.GearAnalogLevels_NEW.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[n] / 0.001));

            //GearChg__Rolling_Start_RPM (Nesse valor de RPM será calculada a velocidade media do veículo para definir a marcha)
            for (int n = 0; n < Ajuste.Config.GearChangeOutRpm_NEW.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[n]));

            //GearChg__RPM_Alerts (Valor de RPM que, se atingida, irá acusar alerta de sobrerotação do motor imediatamente)
            for (int n = 0; n < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[n]));

            //GearChg__Dur (Tempo de duração do efeito de potência ao efetuar o engate de marchas de forma facilitada por software)
            for (int n = 0; n < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[n]));

            //GearChg__Ign (Ajuste da ignição aplicada ao efetuar o engate de marchas de forma facilitada por software) (10 = 1.0)
            for (int n = 0; n < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[n] / 0.1));

            //GearChg__Limit (Limitação no corte da ignição aplicada ao efetuar o engate de marchas de forma facilitada por software)
            for (int n = 0; n < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[n]));

            //Pro-Fast_WSTgt__Target (Pressão desejada quando o sistema detectar uma mudança de marcha - strategy funcional com o FT)
            for (int n = 0; n < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[n] / 0.001));

            //GearChange_Out__Power_Red_Dur (o tempo de duração do efeito de redução de potência)
            for (int n = 0; n < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[n]));

            //GearChange_Out__Power_Red_Ign (o ajuste da ignição para o efeito de redução de potência) (10 = 1.0)
            for (int n = 0; n < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[n] / 0.1));

            //GearChange_Out__Power_Red_Ign_Limit (Limitação no corte da ignição para o efeito de redução de potência)
            for (int n = 0; n < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[n]));

            //Gear_Ctrl__Delay (essa configuração serve para ajustar o tempo mínimo para ativar 2° vez uma outra troca de marcha)
            for (int n = 0; n < Ajuste.Config.GearDetect_Delay_NEW.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[n]));

            //TractionCtrl__Gear_Map (Limites mínimos e máximos respectivos para cada marcha da controle de tração)
            for (int n = 0; n < Ajuste.Config.TractionCtrl_Gear_Map.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[n]));

            //Alerts__Brake_Pres_On (Valor requrido para ativar o sinal de freio) (10 = 1.0)
            buff.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));

            //Alerts__Brake_Pres_Off (Valor limite para o cancelamento do sinal de freio) (10 = 1.0)
            buff.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));

            //ShifterFlags
            buff.Add(ShifterFlags_GetBuffer());

            //Shifter_AnlVolts_4Ref (Valor de tensão da entrada analógica associado a cada posição do Shifter) (1000 = 1.000)
            for (int n = 0; n < Ajuste.Config.Shifter_Analog_Volts.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[n] / 0.001));

            //Shifter_PosSensor (Mapa de posição do Shifter e qual o estado das entradas para cada posição em configuração binária)
            buff.Add(Shifter_Position_Map_GetBuffer());

            //AutoGearboxFlags
            buff.Add(AutoGearboxFlags_GetBuffer());

            //AutoGearbox_Out_Cfg_Sol_1
            buff.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));

            //AutoGearbox_Out_Cfg_Sol_2
            buff.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));

            //AutoGearbox_Out_Cfg_Sol_3
            buff.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));

            //AutoGearbox_Out_Cfg_Sol_4
            buff.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));

            //AutoGearbox_Out_Cfg_Sol_5
            buff.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));

            //AutoGearbox_Out_Cfg_Sol_6
            buff.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));

            //AutoGearbox_Out_Cfg_Sol_7
            buff.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));

            //AutoGearbox_Out_Cfg_Sol_8
            buff.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));

            //AutoGearbox_Out_Cfg_Sol_PRESS
            buff.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));

            //AutoGearbox_Out_Cfg_Sol_ACC
            buff.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));

            //AutoGearbox_Out_Map_Up (Configuração da posição das válvulas para cada marcha de acordo com a necessita da engrenagem instalada)
            buff.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));

            //AutoGearbox_Out_Map_Down
            buff.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            //AutoGearbox__RPM_Max (Limite máximo de RPM para efetuar uma Upshift de marcha)
            for (int n = 0; n < Ajuste.Config.AutoGearbox_RPM_Max.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[n]));

            //AutoGearbox__Speed_Min (Limite mínimo de Velocidade para manter a marcha engrenada)
            for (int n = 0; n < Ajuste.Config.AutoGearbox_Speed_Min.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[n]));

            //Lockup__DC_Min (Pressão mínima da Saída PWM do eletroimã, não alimentar)
            buff.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));

            //Lockup__DC_Max (Pressão máxima da Saída PWM do eletroimã, totalmente alimentado)
            buff.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));

            //Lockup__Ramp_On (Tempo de atuação do eletroimã)
            buff.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));

            //Lockup__Ramp_Off (Tempo de desatuação do eletroimã)
            buff.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));

            //Lockup__Gear_Min (Marcha mínima para atuar/desatuar o eletroimã)
            buff.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));

            //Lockup__Eng_Temp_Min (Temperatura mínima do líquido para ATIVAR a atuação do eletroimã)
            buff.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));

            //Lockup__Trans_Temp_Min (Temperatura mínima do líquido para ATIVAR a atuação do eletroimã)
            buff.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));

            //Lockup__Force_100_Temp (Valor máximo de Temperatura de líquido aceitável, forçando a atuar de forma a diminuir as perdas por frição dentro da transmissão)
            buff.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));

            //Lockup__Up_DisTime (Tempo de Delay ao mudar de marcha para cima e atuar o eletroimã, evitando borboleteio)
            buff.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));

            //Lockup__Down_DisTime (Tempo de Delay ao mudar de marcha para baixo e desatuar o eletroimã, evitando borboleteio)
            buff.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));

            //Lockup__Brake_RPM_Max (Atua/Desatua o eletroimã se RPM for menor do que esse limite durante a frenagem, evitando trancamento de marcha)
            buff.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));

            //LockupFlags
            buff.Add(LockupFlags_GetBuffer());

            //Lockup_OutFreq (Frequência da saída Lockup)
            buff.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));

            //AutoGbx__Gear_Min_Time (Tempo Mínimo, forçado, da marcha Baixa, evitando borboleteio)
            buff.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));

            //Shifter_AnlWindow (Valor de tensão de tolerância de mudança de posição do Shifter) (1000 = 1.000)
            buff.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));

            //GearChange_Out__ETC_RPM_Min (Valor mínimo de RPM em que a válvula do TB é armada)
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));

            //AutoGbx__2stepOilPress_Control (Tempo mínimo para detectar a pressão resultante para ativar a estratégia)
            buff.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));

            //AuxOutFlags5
            buff.Add(AuxOutFlags5_GetBuffer());

            // **************************** //
            // VALVULA DE NITRO
            // ***************************** //

            // MAP OUT 2
            buff.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001)); //MapOut2__HiVal
            // Dividing by 0.001 stores the value in thousandths: 1.5 becomes 1500. Anything at or
            // above about 32.7675 no longer fits a short, and Convert.ToInt16 throws
            // OverflowException, which aborts the whole buffer.
            buff.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001)); //MapOut2__LoVal

            // RPM values are written unscaled; the float is rounded to the nearest integer, with
            // halves going to the even neighbour.
            buff.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM)); //MapOut2__RPM
            // Tenths scaling lets 100.0 percent become 1000. Because 0.1 is not exact in binary,
            // the quotient can land slightly off the integer, which is why the value is rounded
            // rather than truncated.
            buff.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1)); //MapOut2__TPS 

            // **************************** //
            // FIM VALVULA DE NITRO
            // ***************************** //

            // **************************** //
            // SINAL AO PARCEIRO
            // ***************************** //

            buff.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001)); //BracketSignal__Count_Up 
            // The counts are scaled by 1000 like the other timing fields, so their usable range
            // tops out near 32.767.
            buff.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001)); //BracketSignal__Count_Dn 
            // The value is scaled the same way as the two counts above and is sent immediately
            // after them.
            buff.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001)); //BracketSignal__Count_Switch 

            // **************************** //
            // FIM SINAL AO PARCEIRO
            // ***************************** //

            // **************************** //
            // TwoStep NOVO - USADO COM O FIXO
            // ***************************** //

            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001)); //TwoStep 2__Launch_Delay
            // The RPM value is written unscaled, between two thousandths-scaled times, so its
            // position in the buffer is fixed by these neighbours.
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2)); //TwoStep 2__RPM_Min
            // The value is written in thousandths: 0.2 becomes 200.
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001)); //TwoStep 2__Timming

            // **************************** //
            // FIM TwoStep NOVO - USADO COM O FIXO
            // ***************************** //

            buff.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001)); //BracketSignal__Led_Self 
            // Both LED times use the same thousandths scale, so 0.5 is written as 500.
            buff.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001)); //BracketSignal__Led_Opp 

            // Shifter PWM Duty
            for (int n = 0; n < Ajuste.Config.Shifter_PWM_Duty.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[n] / 0.1));

            //AutoGearbox_Out_Map_Transb
            buff.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));

            //Idle_Auto Gearbox Corr
            buff.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));

            //Shifter PWM window
            buff.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));

            // AutoGearbox__RPM_Max_Downshift (Limite máximo de RPM para efetuar uma Downshift de marcha)
            for (int n = 0; n < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[n]));

            //2 Step Control Gains
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            // The D gain has no scaling, so any fractional part is lost when it is rounded to a
            // whole number.
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));

            //Nitrous 1 - Return Percentage 
            buff.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));

            //Nitrous 2 - Return Percentage
            buff.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));

            // **************************** //
            // ÚLTIMAS ATUALIZAÇÕES
            // Data: 09/11/22
            // **************************** //

            //Line Lock - TPS Min
            buff.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));

            //VVTI - Timeout do acionamento inicial da VVTI
            buff.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));

            //VVTI - Temperatura acima da qual o VVTI é liberado
            buff.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));

            //Starter - RPM Min
            buff.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));

            //Starter - Timeout
            buff.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));

            //Auto Gbx - Tempo mínimo de mudança de marcha
            buff.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));

            //Auto Gbx - Tempo mínimo de sustentação da mesma marcha
            buff.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));

            //Auto Gbx - TPS Max para sustentação da mesma marcha enquanto acelera
            buff.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));

            //Auto Gbx - TPS Min para o corte de Gear Out e Shift Out
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));

            //Alert - PanVauum/Press Lost G/Y/R - Alarme de perda de vácuo do carter
            buff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));

            //Alert - EGT/PSI Jacket - Limite máximo de temperatura dos cilindros
            buff.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));

            //Pedal2Pedal - Tempo de espera
            buff.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));

            //Pedal2Pedal - Tempo máximo para atender aos pré-requisitos
            buff.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));

            //Lambda control - Gear Prot
            buff.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));

            //****************************
            // WSTGT2
            //****************************

            //wSTGT2 - Target Single
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));

            //wSTGT2 - Min TPS Value (%)
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));

            //wSTGT2 - Min MAP Press (psi)
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));

            //wSTGT2 - Progressive Output Min TPS (%)
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));

            //wSTGT2 - Progressive Output Max TPS (%)
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));

            //wSTGT2 - Switch Off Delay (s)
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));

            //wSTGT2 - Target Burnout (psi)
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));

            //wSTGT2 - Target 2Step (psi)
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));

            //wSTGT2 - Target 3Step (psi)
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));

            //wSTGT2 - Target Boostp (psi)
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));

            //Wstgt2 - Output_Freq
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));

            //WileSTGT2 - P_Gain
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));

            //WileSTGT2 - I_Gain
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));

            //WileSTGT2 - D_Gain
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));

            //WileSTGT2 - Co2_Press (psi)
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));

            //wSTGT2-Flags
            buff.Add(Wstgt2Flags_GetBuffer());

            //****************************
            // MISC
            //****************************

            //wSTGT2 - Max Press.
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));

            //wSTGT2 - Max Press. 2step
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));

            //wSTGT2 - Fast Target Single 
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));

            //wSTGT2 - Target Prelaunch
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));

            //Wstgt2_Target_Fast_Gear
            for (int n = 0; n < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[n] / 0.001));

            //AuxOutFlags6
            buff.Add(AuxOutFlags6_GetBuffer());

            //****************************
            // ANTI LAG
            //****************************

            //ALS - TPS Max (%)/
            buff.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));

            //ALS - RPM Min
            buff.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));

            //ALS - Ign Timing (°BTDC)
            buff.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));

            //ALS - Ign Cut (%)
            buff.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));

            //ALS - Inj Comp (°BTDC)
            buff.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));

            //ALS - ETC Opening (%)
            buff.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));

            //ALS - Timeout (s)
            buff.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));

            //ALS - Delay (s)
            buff.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));

            //ALS - Lambda_Target (A/F)
            buff.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));

            //ALS - Wastgate_1_Target (psi)
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));

            //ALS - Wastgate_2_Target (psi)
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));

            //ALS - Ramp Time (s)
            buff.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));

            //Alert - Min Oil Press RPM Time (s)
            buff.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));

            //GearChgManager - LockTime
            buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));

            //GearChgManager - Flags
            buff.Add(Gearchgmngr_Flags_GetBuffer());

            //GearChgManager - UP_Auto_RPM_Gear (RPM)
            for (int n = 0; n < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[n]));

            //GearChgManager - UP_PwrRed_Dur (s)
            for (int n = 0; n < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[n] / 0.001));

            //GearChgManager - UP_PwrRed_Ign (° BTDC)
            for (int n = 0; n < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[n] / 0.1));

            //GearChgManager - UP_PwrRed_Cut (%)
            for (int n = 0; n < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[n]));

            //GearChgManager - UP_PowerRed_Delay (s)
            buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));

            //GearChgManager - UP_Out_Pulse (s)
            buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));

            //GearChgManager - DN_Auto_RPM_Gear (RPM), 2x porque para subir marcha precisa atingir essa RPM, e para decer já tem o mínimo (evitar "sobe e desce")
            for (int n = 0; n < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[n]));

            //GearChgManager - DN_PwrRed_Dur (s)
            for (int n = 0; n < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[n] / 0.001));

            //GearChgManager - DN_PwrRed_Ign (° BTDC)
            for (int n = 0; n < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[n] / 0.1));

            //GearChgManager - DN_PwrRed_Cut (%)
            for (int n = 0; n < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[n]));

            //GearChgManager - DN_PowerRed_Delay (s)
            buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));

            //GearChgManager - DN_Out_Pulse (s)
            buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));

            //GearChgManager - DN_ETC_Opening (%)
            buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));

            //GearChgManager - DN_ETC_Timeout (s)
            buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));

            //GearChgManager - DN_RPM_Max (RPM)
            buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));

            //GearChgManager - DN_TPS_Max (%)
            buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));

            //GearChgManager - DN_PwrRed_TPS_Min (%)
            buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));

            //GearChgManager - DN_PwrRed2_Ign (° BTDC)
            buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));

            //GearChgManager - DN_PwrRed2_Cut (%)
            buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));

            //GearChgManager - DN_PwrRed2_Dur (s)
            buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));

            //Air_Compressor - Press_Min (psi)
            buff.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));

            //Air_Compressor - Press_Max (psi)
            buff.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));

            //Air_Compressor - ON_MinTime (s)
            buff.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));

            //Air_Compressor - OFF_MinTime (s)
            buff.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));

            //GearChgManager - DN_Schedule_MinTPS (%)
            buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));

            //GearChgManager - DN_Schedule_Timeout (s)
            buff.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));

            //****************************
            // eGate 2.0
            //****************************

            //eGate - Flags
            buff.Add(EGateCtrlFlags_GetBuffer());

            //**************************** 
            // eGate - IdlePos_TPS_Value (V)
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));

            //eGate - IdlePos_Value (A)
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));

            //eGate - Target_Single (mp)
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single / 0.001));

            //eGate - Target_Burnout (mp)
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout / 0.001));

            //eGate - Target_TwoStep (mp)
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001));

            //eGate - Target_ThreeStep (mp)
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001));

            //eGate - BoostP_Increment (mp)
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001));

            //eGate - Target_Prelaunch (mp)
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001));

            //eGate - Target_ALS (mp)
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS / 0.001));

            //eGate - Output_Freq (Hz)
            buff.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));

            //eGate - P_Gain
            buff.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));

            //eGate - I_Gain
            buff.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));

            //eGate - D_Gain
            buff.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));

            //eGate - Deadband (%)
            buff.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));

            //eGate Controller2 Position
            //eGate - Output_Freq (Hz)
            buff.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));

            //eGate - P_Gain
            buff.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));

            //eGate - I_Gain
            buff.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));

            //eGate - D_Gain
            buff.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));

            //eGate - Deadband (%)
            buff.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));

            //eGate Controller Map 1 & 2
            // eGate - P_Gain
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));

            //eGate - I_Gain
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));

            //eGate - D_Gain
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));

            //Alert - EGate Overheat (°C)
            buff.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));

            //eGate - Fast_Single (mp)
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));
            //Fast_Gears
            for (int n = 0; n < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[n] / 0.001));

            //eGate - Offset_Value
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));

            //eGate - CtrlInitPerc_Value
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));

            //eGate - IntegralWindUp_Value
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));

            //eGate - D_Deadband_Value
            buff.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));

            //ExternalControl - RPM (RPM)
            buff.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));

            //ExternalControl - MAP (AV/VPSI)
            buff.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));

            //ExternalControl - TPS (V)
            buff.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));

            //ExternalTacho - PWM Pulses per Revolution (RPM)
            buff.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));

            //ExternalIgn Tooth Position
            for (int n = 0; n < Ajuste.Config.ExtIgn_Position.Length; n++) buff.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[n] / 0.1));

            //Egate - ReactionAdv (ms)
            buff.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));

            //Egate - PreLoadClosedRPMMin (RPM)
            buff.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));

            //Egate - PreLoadClosedTPSMin (%)
            buff.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));

            //Egate - PreLoadClosedMAPMin (mp)
            buff.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));

            // The returned buffer is just the concatenation of the pieces above; its total length
            // depends on the array lengths in the configuration, so it is not a fixed size unless
            // those lengths are.
            return buff;
        }

        // Shifter Flags
        private ByteArray ShifterFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            // The word is 32 bits wide, while the other flag helpers use 16, so this block
            // occupies twice the space in the buffer; the receiver's layout must expect the wider
            // word here.
            BitArray flagsData = new BitArray(32, false);

            // Convert Enable Flag to Bit Array
            BitArray bitFlags = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });

            //Shifter Mode
            flagsData.Set(0, bitFlags[1]);
            // ShifterMode is taken as a number and its two low bits are written swapped: bit 1 of
            // the mode goes to flag 0 and bit 0 goes to flag 1. A mode of 1 therefore sets flag 1
            // only, and a mode of 2 sets flag 0 only. Convert.ToInt16 throws OverflowException if
            // the mode is outside the short range.
            flagsData.Set(1, bitFlags[0]);

            // Position Enabled
            flagsData.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            // Flags 2 to 10 hold one enable bit per shifter position, in the fixed order P, N, R,
            // D, S, 1, 2, 3, 4; the bit index is the position's identity on the wire.
            flagsData.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            flagsData.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            flagsData.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            flagsData.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            flagsData.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            flagsData.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            flagsData.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            flagsData.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);

            // Inversions
            flagsData.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            // Flags 11 to 15 carry the input inversions; bits 16 to 31 of the word are always left
            // false.
            flagsData.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            flagsData.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            flagsData.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            flagsData.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

            // Convert Bit Array to Byte
            byte[] flagsBytes = BitMisc.FromReverseBitArray(flagsData);

            // The bit array is turned into bytes by BitMisc.FromReverseBitArray, so the bit and
            // byte order on the wire is whatever that helper defines, not the default
            // BitArray.CopyTo order.
            buff.Add(flagsBytes);

            return buff;
        }

        // Shifter Position Map
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            // One 16-bit flag word is written per map item, so the byte count of this block
            // follows the number of items in Shifter_Position_Map; an empty map writes nothing.
            for (int n = 0; n < Ajuste.Config.Shifter_Position_Map.Items.Length; n++)
            {
                BitArray flagsData = new BitArray(16, false);

                //Shifter Position Sensor
                flagsData.Set(0, Ajuste.Config.Shifter_Position_Map.Items[n].PosSensor_A);
                // Only bits 0 to 3 are used, one per position sensor input A to D; the other 12
                // bits are always zero.
                flagsData.Set(1, Ajuste.Config.Shifter_Position_Map.Items[n].PosSensor_B);
                flagsData.Set(2, Ajuste.Config.Shifter_Position_Map.Items[n].PosSensor_C);
                flagsData.Set(3, Ajuste.Config.Shifter_Position_Map.Items[n].PosSensor_D);

                // Convert to Byte
                byte[] flagsBytes = BitMisc.FromReverseBitArray(flagsData);

                buff.Add(flagsBytes);
            }

            return buff;
        }

        // Auto Gearbox Flags
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flagsData = new BitArray(16, false);

            // Bit 3 carries only bit 0 of Drive1to4_Mode, so any higher bits of that mode are
            // dropped in this word.
            flagsData.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            flagsData.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            flagsData.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            flagsData.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            flagsData.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

            // Convert to Byte
            byte[] flagsBytes = BitMisc.FromReverseBitArray(flagsData);

            // A single 16-bit word is written, with bits 5 to 15 always zero.
            buff.Add(flagsBytes);

            return buff;
        }


        // Auto Gearbox Out Config
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            // Each solenoid output takes three values in order: a flag word, the frequency as an
            // integer and the ramp time in thousandths. The caller writes this same block for
            // solenoids 1 to 8, then PRESS, then ACC, and that order fixes where each output sits
            // in the buffer.
            ByteArray buff = new ByteArray();

            BitArray flagsData = new BitArray(16, false);

            // Inversions
            flagsData.Set(0, autoGearboxOut.Enabled);
            // Bit 0 is enable and bit 1 is inversion; the remaining bits are always zero.
            flagsData.Set(1, autoGearboxOut.Inverted);

            // Convert to Byte
            byte[] flagsBytes = BitMisc.FromReverseBitArray(flagsData);

            buff.Add(flagsBytes);

            buff.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // The ramp time is scaled by 1000, so 0.25 is written as 250. Convert.ToInt16 rounds
            // half to even and throws OverflowException above 32.767.
            buff.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));

            return buff;
        }

        // Auto Gearbox Out Map
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            // Each map item produces one 16-bit word with one bit per solenoid; the item count of
            // the map sets how many words are written, and an empty map writes none.
            ByteArray buff = new ByteArray();

            for (int n = 0; n < autoGearboxOutMap.Items.Length; n++)
            {
                BitArray flagsData = new BitArray(16, false);

                // Bit n-1 holds solenoid n for solenoids 1 to 8; bits 8 to 15 stay zero.
                flagsData.Set(0, autoGearboxOutMap.Items[n].Solenoid_1);
                flagsData.Set(1, autoGearboxOutMap.Items[n].Solenoid_2);
                flagsData.Set(2, autoGearboxOutMap.Items[n].Solenoid_3);
                flagsData.Set(3, autoGearboxOutMap.Items[n].Solenoid_4);
                flagsData.Set(4, autoGearboxOutMap.Items[n].Solenoid_5);
                flagsData.Set(5, autoGearboxOutMap.Items[n].Solenoid_6);
                flagsData.Set(6, autoGearboxOutMap.Items[n].Solenoid_7);
                flagsData.Set(7, autoGearboxOutMap.Items[n].Solenoid_8);

                // Convert to Byte
                byte[] flagsBytes = BitMisc.FromReverseBitArray(flagsData);

                buff.Add(flagsBytes);
            }

            return buff;
        }
    }
}
