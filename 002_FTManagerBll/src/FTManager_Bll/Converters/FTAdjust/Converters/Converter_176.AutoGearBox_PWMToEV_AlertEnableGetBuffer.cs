using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {

        /// <summary>
        /// Writes one record per entry of the solenoid duty table, in the order Table.Keys
        /// enumerates them. Each record is 20 UInt16 values: for solenoids A to H, then LP, then
        /// ACC, the hold duty comes first and the active duty second. An empty table gives an empty
        /// buffer, so the device gets no records at all rather than a default set.
        /// </summary>
        private ByteArray AutoGearBox_PWM_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            AutoGearBox_Pwm_TableItem item = null;
            foreach (int key in Ajuste.Config.AutoGearBox_Pwm_Table.Table.Keys)
            {
                item = Ajuste.Config.AutoGearBox_Pwm_Table.Table[key];

                // Duty values are sent in tenths of a percent: 37.5 / 0.1 gives 375.
                // Convert.ToUInt16 rounds to the nearest whole number, so a result like 374.9999
                // still becomes 375. Anything that rounds below 0 or above 65535 throws
                // OverflowException and aborts the whole buffer.
                buffer.Add(Convert.ToUInt16(item.PWM_HOLD_SolA / 0.1));
                buffer.Add(Convert.ToUInt16(item.PWM_SolA / 0.1));

                buffer.Add(Convert.ToUInt16(item.PWM_HOLD_SolB / 0.1));
                buffer.Add(Convert.ToUInt16(item.PWM_SolB / 0.1));

                buffer.Add(Convert.ToUInt16(item.PWM_HOLD_SolC / 0.1));
                buffer.Add(Convert.ToUInt16(item.PWM_SolC / 0.1));

                buffer.Add(Convert.ToUInt16(item.PWM_HOLD_SolD / 0.1));
                buffer.Add(Convert.ToUInt16(item.PWM_SolD / 0.1));

                buffer.Add(Convert.ToUInt16(item.PWM_HOLD_SolE / 0.1));
                buffer.Add(Convert.ToUInt16(item.PWM_SolE / 0.1));

                buffer.Add(Convert.ToUInt16(item.PWM_HOLD_SolF / 0.1));
                buffer.Add(Convert.ToUInt16(item.PWM_SolF / 0.1));

                buffer.Add(Convert.ToUInt16(item.PWM_HOLD_SolG / 0.1));
                buffer.Add(Convert.ToUInt16(item.PWM_SolG / 0.1));

                buffer.Add(Convert.ToUInt16(item.PWM_HOLD_SolH / 0.1));
                buffer.Add(Convert.ToUInt16(item.PWM_SolH / 0.1));

                buffer.Add(Convert.ToUInt16(item.PWM_HOLD_SolLP / 0.1));
                buffer.Add(Convert.ToUInt16(item.PWM_SolLP / 0.1));

                // ACC has to stay as the last pair in each record. Reordering the pairs or adding
                // a solenoid changes the record size and shifts every record after the first.
                buffer.Add(Convert.ToUInt16(item.PWM_HOLD_SolACC / 0.1));
                buffer.Add(Convert.ToUInt16(item.PWM_SolACC / 0.1));
            }

            return buffer;
        }

        /// <summary>
        /// Builds the EV configuration block. The device reads it by position, so the order of the
        /// Add calls is the layout. Inserting, removing or reordering a field shifts every field
        /// after it. Scalar values go out as Int16 through Convert.ToInt16, which rounds to the
        /// nearest integer and throws OverflowException outside -32768 to 32767.
        /// </summary>
        private ByteArray Config_EV_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Limite de corrente do inversor em ampere
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Inv_Max_Amp));

            // Limite de corrente do motor em ampere
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Eng_Nom_Amp));

            // slip of regen brake in Revs
            buffer.Add(Convert.ToInt16((Ajuste.Config.EV_Regen_Max_Slip / 0.1)));

            // Velocidade Apenas para regenerativo
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Regen_Only_Speed));

            // Mapas de torque e velocidade regenerativo
            buffer.Add(UTVMaps_GetBuffer());

            // Tempo apos a tensao da pedal de acelerador ser liberado pelo motorista para reduzir o torque
            // Set to 0, it will decrease inmediatly, othewise will keep the torque for certain amounts of time in case
            // the driver blink the accelerator pedal
            // Ajuste para 0, o torque sera reduzido imediatamente aps a liberao do pedal pelo motorista
            // Caso contrario, mantem o torque por certo tempo, caso o motorista pisca o pedal de acelerador
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_EPedalPos_TimeTrig / 0.1));

            // Lower values wont allow driving the reverse direction, because the clutch pedal is being consider
            // not pressed
            // Valores mais baixos nao vai permitir dirigir na direcao reversa, pelo motivo do pedal de embreagem
            // estar sendo considerado nao pressionado
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ClutchPedalPressToDetect / 0.1));

            // Nivel de carga minimo da bateria para permitir a sair do estado creeping ou start
            // Com o batt charge atual, considerar como batt charge estimado
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMinToAllowTorque));

            // Nivel de carga maximo da bateria para permitir regenerativo
            // Com o batt charge atual, considerar como batt charge estimado
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattChargeMaxToAllowRegen));

            // Modelo do Inversor (ver enum TEV_InverterModels)
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_InverterModels));

            // Modelo do BMS (ver enum TEV_BmsModels)
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BmsModels));

            // Torque maximo no modo de acao positiva
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MaxPosTorque));

            // Torque maximo no modo de acao negativa
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MaxNegTorque));

            // Flags de controle do dcdc (ver TEV_DCDCFlags)
            buffer.Add(EV_DCDCForceStates_GetBuffer());

            // Tensao minima permitida a sair do modo de carregamento do DCDC
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinVoltage));

            // Tensao maxima permitida a sair do modo de carregamento do DCDC
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMaxVoltage));

            // Nivel minimo do SOC 'Estado de carga' da bateria de alta tensao para ativar o DCDC
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_DCDCMinHVBatSOC));

            // Flags de configuraciones da bomba d'agua (ver TEV_WaterPumpFlags)
            buffer.Add(WaterPumpFlags_GetBuffer());

            // Temperatura minima para iniciar o resfriamento
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMinTemp));

            // Temperatura maxima para iniciar o resfriamento
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_WaterPumpMaxTemp));

            // Flags de habilitação do Display (ver TEV_EnablaDisplayFlags)
            buffer.Add(EV_ScreenCfg_GetBuffer());

            // Quantidade de samples de temperatura para usar o metodo de media movel
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleQty));

            // Tiempo em ms de per chamar a amostragem de temperatura
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_MovingAverageSampleTimeMs));

            // Limite de torque en modo de path creeping
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingTorqueLimit));

            // Velocidade objetivo para modo de path creeping
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingSpeedTarget));

            // RPM objetivo para modo de path creeping
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingRPMTarget));

            // Flags de habilitação do modo creeping (ver TEV_Creeping_Flags)
            buffer.Add(EV_Creeping_Flags_GetBuffer());

            // PID proporcional do creeping
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Proportional));

            // PID integral do creeping
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Integral));

            // PID derivativo do creeping
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_CreepingPID_Derivative));

            // Flags de habilitação do modo reverso (ver TEV_Reverse_Flags)
            buffer.Add(EV_Reverse_Flags_GetBuffer());

            // Limite de torque para modo de andar de ré em Nm
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseTorqueLimit));

            // Velocidade alvo para modo de creeping reverso em Km/h
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedTarget));

            // RPM alvo para modo de creeping reverso
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseRPMTarget));

            // Velocidade maxima permitida de follow creeping para alterar direção do motor
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange));

            // PID reverso de creeping pelo follow creeping
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Proportional));

            // PID reverso de creeping pelo follow creeping
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Integral));

            // PID reverso de creeping pelo follow creeping
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ReversePID_Derivative));

            // Flags de controle do servo freio (ver TServoBrakeFlags)
            buffer.Add(ServoBrakeFlags_GetBuffer());

            // Nivel de pressao minimo da linha de freio para acionar o servo freio
            buffer.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressLo / 0.001));

            // Nivel de pressao maximo da linha de freio para acionar o servo freio
            buffer.Add(Convert.ToInt16(Ajuste.Config.ServoBrakePressHi / 0.001));

            // Tempo que o servo freio permanece ativo depois que o pedal foi solto
            buffer.Add(Convert.ToInt16(Ajuste.Config.ServoBrakeTimeBeforePedalRelease));

            // Flags de configuração das luzes de freio (ver TEV_BrakeLightFlags)
            buffer.Add(BreakLightFlags_GetBuffer());

            // Nivel hi de regen para acender a luz de freio
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenHi / 0.1));

            // Nivel lo de regen para apagar a luz de freio
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakelightEvRegenLo / 0.1));

            // Flags de controle de luzes da traseira (ver TEV_TailLightFlags)
            buffer.Add(TailLightFlags_GetBuffer());

            // Flags gerais de configuracoes (ver TEV_Flags)
            buffer.Add(EV_Flags_GetBuffer());

            // Tempo em ms que a rampa do cruise leva para atingir o limite maximo
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_Creeping_RampupTime));

            // Enum TEV_ObcModels do que está instalado no carro
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_ObcModels));

            // Corrente de carga utilizada em modo de carga rapida em Amperes
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedDCL));

            // Corrente de regen utilizada em modo de carga rapida em Amperes
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BattFixedCCL));

            // Tempo usado para fazer o precharge em ms
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_PrechargeTime));

            // Valor em % que vai ser somado no controle da saida PWM no modo de perda de torque na marcha 1
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_TorquePer_PWM_Out_Freq));

            // Flags1 de saidas auxiliares (ver TEV_AuxOutFlags1)
            buffer.Add(EV_AuxOutFlags1_GetBuffer());

            // Potencia maxima do powertrain (mesma usada para fazer o calculo do Amp max do inverter)
            // Potencia expressa em watts
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_PowertrainMaxPower));

            // Capacidade da bateria em kWh
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_BatteryEnergy_kWh));

            // Flags dos alertas habilitados no display (ver TEV_Alert_Enable_Bits)
            buffer.Add(EV_AlertEnable_GetBuffer());

            // Flags das açoes dos alertas (ver TEV_AlertasFlags_Bits)
            buffer.Add(EV_AlertActionsFlags_GetBuffer());

            // Minimo de RPM para ativar o modo regen speed trigger (disparo pela velocidade)
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_RegenSPDTrigger));

            // Minimo TPS usado para calcular torque perc para enviar ao inverter
            buffer.Add(Convert.ToInt16(Ajuste.Config.EV_TorqueMinTPS / 0.1));

            // Fields scaled by 0.1 are sent in tenths, so they are limited to about -3276.8 to
            // 3276.7 before Convert.ToInt16 overflows. The servo brake pressures are scaled by
            // 0.001, so 1.5 goes out as 1500, and they overflow above 32.767. Unscaled fields such
            // as EV_PowertrainMaxPower in watts overflow above 32767 and throw rather than clip.
            return buffer;
        }

        /// <summary>
        /// Packs the map enable switches into a 32-bit flag word. Torque map enables take bits 0 to
        /// 8 and regen map enables take bits 9 to 18. Bit 19 carries Torque_Regen_En. Bits 20 to 31
        /// are never set and stay zero. This word sits inside the EV block right after the
        /// regen-only speed, so its width is part of that layout.
        /// </summary>
        private ByteArray UTVMaps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(32);

            // BitArray starts with every bit false, so only the positions set here can be one. A
            // bit index here is a position the device decodes, so an index must not be reused or
            // moved.
            bits.Set(0, Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En);
            bits.Set(1, Ajuste.Config.EV_UTVMaps.Torque_RPM_En);
            bits.Set(2, Ajuste.Config.EV_UTVMaps.Torque_Speed_En);
            bits.Set(3, Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En);
            bits.Set(4, Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En);
            bits.Set(5, Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En);
            bits.Set(6, Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En);
            bits.Set(7, Ajuste.Config.EV_UTVMaps.Torque_TempInv_En);
            bits.Set(8, Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En);
            bits.Set(9, Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En);
            bits.Set(10, Ajuste.Config.EV_UTVMaps.Regen_RPM_En);
            bits.Set(11, Ajuste.Config.EV_UTVMaps.Regen_Speed_En);
            bits.Set(12, Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En);
            bits.Set(13, Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En);
            bits.Set(14, Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En);
            bits.Set(15, Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En);
            bits.Set(16, Ajuste.Config.EV_UTVMaps.Regen_TempInv_En);
            bits.Set(17, Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En);
            bits.Set(18, Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En);
            bits.Set(19, Ajuste.Config.EV_UTVMaps.Torque_Regen_En);

            // FromReverseBitArray turns the bits into the byte order the device expects. The
            // BitArray length, 32 here, sets how wide the field is in the buffer.
            byte[] byteArray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(byteArray);

            return buffer;
        }

        /// <summary>
        /// Builds the 16-bit DCDC flag word. Bits 0 to 2 are used and the rest stay zero.
        /// </summary>
        private ByteArray EV_DCDCForceStates_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16);

            bits.Set(0, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState);
            bits.Set(1, Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState);
            bits.Set(2, Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN);

            byte[] byteArray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(byteArray);

            return buffer;
        }

        /// <summary>
        /// Builds the water pump flag word. It is 32 bits wide even though only bits 0 to 2 are
        /// used, so shrinking the BitArray would shift the temperature fields that follow it.
        /// </summary>
        private ByteArray WaterPumpFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(32);

            bits.Set(0, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp);
            bits.Set(1, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp);
            bits.Set(2, Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp);

            byte[] byteArray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(byteArray);

            return buffer;
        }

        /// <summary>
        /// Builds the 16-bit servo brake flag word, using bits 0 and 1.
        /// </summary>
        private ByteArray ServoBrakeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16);

            bits.Set(0, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeByPress);
            bits.Set(1, Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress);

            byte[] byteArray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(byteArray);

            return buffer;
        }

        /// <summary>
        /// Builds the 16-bit brake light flag word. Bit 0 selects control by the pedal and bit 1
        /// selects control by EV regen.
        /// </summary>
        private ByteArray BreakLightFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16);

            bits.Set(0, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal);
            bits.Set(1, Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen);

            byte[] byteArray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(byteArray);

            return buffer;
        }

        /// <summary>
        /// Builds the 16-bit tail light flag word. Only bit 0 is used.
        /// </summary>
        private ByteArray TailLightFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16);

            bits.Set(0, Ajuste.Config.EV_TailLightFlags.TailLightControl);

            byte[] byteArray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(byteArray);

            return buffer;
        }

        /// <summary>
        /// Builds the 16-bit general EV flag word, using bits 0 to 3.
        /// </summary>
        private ByteArray EV_Flags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16);

            bits.Set(0, Ajuste.Config.EV_Flags.EV_PowerShift_Enable);
            bits.Set(1, Ajuste.Config.EV_Flags.EV_CalcMetrics);
            bits.Set(2, Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En);
            bits.Set(3, Ajuste.Config.EV_Flags.EV_TorqueReverseSignal);

            byte[] byteArray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(byteArray);

            return buffer;
        }

        /// <summary>
        /// Builds the display enable flag word. It is 32 bits wide, with one bit per vehicle state
        /// in bits 0 to 3.
        /// </summary>
        private ByteArray EV_ScreenCfg_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(32);

            bits.Set(0, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState);
            bits.Set(1, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState);
            bits.Set(2, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState);
            bits.Set(3, Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState);

            byte[] byteArray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(byteArray);

            return buffer;
        }

        /// <summary>
        /// Builds the 16-bit creeping flag word, using bits 0 to 2.
        /// </summary>
        private ByteArray EV_Creeping_Flags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16);

            bits.Set(0, Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode);
            bits.Set(1, Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef);
            bits.Set(2, Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode);

            byte[] byteArray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(byteArray);

            return buffer;
        }

        /// <summary>
        /// Builds the 16-bit reverse control flag word, using bits 0 to 2.
        /// </summary>
        private ByteArray EV_Reverse_Flags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16);

            bits.Set(0, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl);
            bits.Set(1, Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef);
            bits.Set(2, Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange);

            byte[] byteArray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(byteArray);

            return buffer;
        }

        /// <summary>
        /// Builds the first auxiliary output flag word. It is 64 bits wide, and bits 0 to 24 are
        /// used. Bits 25 to 63 stay zero, but they still take up space in the buffer.
        /// </summary>
        private ByteArray EV_AuxOutFlags1_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(64);

            bits.Set(0, Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput);
            bits.Set(1, Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output);
            bits.Set(2, Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput);
            bits.Set(3, Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput);
            bits.Set(4, Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput);
            bits.Set(5, Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput);
            bits.Set(6, Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput);
            bits.Set(7, Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput);
            bits.Set(8, Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput);
            bits.Set(9, Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput);
            bits.Set(10, Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump);
            bits.Set(11, Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN);
            bits.Set(12, Ajuste.Config.EV_AuxOutFlags1.Signalization_EN);
            bits.Set(13, Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN);
            bits.Set(14, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS);
            bits.Set(15, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG);
            bits.Set(16, Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput);
            bits.Set(17, Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput);
            bits.Set(18, Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput);
            bits.Set(19, Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN);
            bits.Set(20, Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN);
            bits.Set(21, Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN);
            bits.Set(22, Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN);
            bits.Set(23, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN);
            bits.Set(24, Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN);

            byte[] byteArray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(byteArray);

            return buffer;
        }

        /// <summary>
        /// Builds the 32-bit alert enable word. Messages take bits 0 to 4, BMS alerts take bits 6
        /// to 14, OBC alerts take bits 15 to 19, and inverter alerts take bits 21 to 28.
        /// </summary>
        private ByteArray EV_AlertEnable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(32);

            bits.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_Drive_Creeping);
            bits.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_CreepingOverRun);
            bits.Set(2, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_ChangedMotorDirection);
            bits.Set(3, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_RechargePosKey);
            bits.Set(4, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_VehicleStatus);

            // Bit 5 is skipped, so it always goes out as zero. The same holds for bit 20 before
            // the inverter group and for bits 29 to 31.
            bits.Set(6, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot);
            bits.Set(7, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage);
            bits.Set(8, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage);
            bits.Set(9, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL);
            bits.Set(10, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL);
            bits.Set(11, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication);
            bits.Set(12, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation);
            bits.Set(13, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence);
            bits.Set(14, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock);
            bits.Set(15, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot);
            bits.Set(16, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError);
            bits.Set(17, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication);
            bits.Set(18, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError);
            bits.Set(19, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState);

            bits.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp);
            bits.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp);
            bits.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage);
            bits.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage);
            bits.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent);
            bits.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault);
            bits.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication);
            bits.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate);

            byte[] byteArray = BitMisc.FromReverseBitArray(bits);
            buffer.Add(byteArray);
            return buffer;
        }
    }
}
