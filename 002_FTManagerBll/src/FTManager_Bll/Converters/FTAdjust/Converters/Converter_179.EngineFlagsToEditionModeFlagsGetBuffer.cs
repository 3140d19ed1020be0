using System;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179: IConverter
    {

        /// <summary>
        /// Retorna o buffer da flag de configurações do motor
        /// </summary>
        /// <remarks>Bit de stado<br></br>
        /// 0 = Pistao<br></br>
        /// 1 = A/R<br></br>
        /// Bit de stado<br></br>
        /// 0 = TPS<br></br>
        /// 1 = IAT<br></br>
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado<br></br>
        /// Bit de stado<br></br>
        /// 00 = Entrada 1<br></br>
        /// 01 = Entrada 2<br></br>
        /// 10 = Entrada 3 / EGO1<br></br>
        /// 11 = Entrada 4 / EGO2<br></br>
        /// Bit de stado<br></br>
        /// 000 = Nenhum<br></br>
        /// 001 = Entrada 1<br></br>
        /// 010 = Entrada 2<br></br>
        /// 011 = Entrada 1 e 2<br></br>
        /// 100 = Entrada 3 / EGO1<br></br>
        /// 101 = Entrada 4 / EGO2<br></br>
        /// 111 = entrada 1 e 2
        /// Bit de stado<br></br>
        /// 0 = Subida<br></br>
        /// 1 = Descida
        /// Bit de stado<br></br>
        /// 000 = Nenhum<br></br>
        /// 001 = Entrada 1<br></br>
        /// 010 = Entrada 2<br></br>
        /// 011 = Entrada 3<br></br>
        /// 111 = Entrada 1 + 2 + 3
        /// Bit de stado<br></br>
        /// 0 = Subida<br></br>
        /// 1 = Descida
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Standart<br></br>
        /// 1 = Wasted spark
        /// Bit de stado<br></br>
        /// 0 = Bobina única<br></br>
        /// 1 = 2 Bobinas
        /// Bit de stado<br></br>
        /// 0 = Não possui distribuidor<br></br>
        /// 1 = Possui distribuidor
        /// Bit de stado<br></br>
        /// 000 = Nenhum<br></br>
        /// 001 = Saída 1<br></br>
        /// 010 = Saída 2<br></br>
        /// 011 = Saída 3<br></br>
        /// 111 = Saída 4
        /// Bit de stado<br></br>
        /// 0 = Subida<br></br>
        /// 1 = Descida
        /// Bit de stado<br></br>
        /// Sempre deixar em Zero.<br></br>
        /// Bit de stado<br></br>
        /// Deixar sempre em 1.<br></br>
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 00 = Burn<br></br>
        /// 01 = Rich<br></br>
        /// 10 = Lean<br></br>
        /// 11 = Invalido
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 00 = Burn<br></br>
        /// 01 = Rich<br></br>
        /// 10 = Lean<br></br>
        /// 11 = Invalido
        /// Bit de stado<br></br>
        /// 00 = Graus para 360º<br></br>
        /// 01 = Graus para 720º<br></br>
        /// 01 = Deixar Zero<br></br>
        /// Bit de stado<br></br>
        /// 00 = Deixar Zero<br></br>
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 00 = Nenhuma<br></br>
        /// 01 = Roda / CAM igual<br></br>
        /// 10 = Roda dente alterando<br></br>
        /// 11 = Roda dente esperado
        /// Bit de stado<br></br>
        /// 000 = Nenhuma<br></br>
        /// 001 = 1 Janela<br></br>
        /// 010 = 2 Janelas<br></br>
        /// 011 = 3 Janelas<br></br>
        /// 100 = 4 Janelas<br></br>
        /// 101 = 5 Janelas<br></br>
        /// 110 = 6 Janelas<br></br>
        /// 111 = Nenhuma
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 00 = Instável<br></br>
        /// 01 = Google<br></br>
        /// 10 = Jetsuiki<br></br>
        /// 11 = Invalido
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// </remarks>
        /// <returns></returns>
        private ByteArray EngineFlags_GetBuffer()
        {
            // Packs 64 engine settings into one bit field. Each index is a fixed position the
            // device reads, so moving a setting to a different index changes what the device sees.
            ByteArray buffer = new ByteArray();
            // All bits start false, so any index not set below goes out as 0.
            BitArray engineFlags = new BitArray(64, false);

            //0 = Pistao
            //1 = A/R
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                engineFlags.Set(0, false);
            else
                engineFlags.Set(0, true);

            //0 = TPS, 1 = IAT
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                engineFlags.Set(1, false);
            else
                engineFlags.Set(1, true);

            //0 = Desabilitado 1 = Habilitado
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                engineFlags.Set(2, false);
            else
                engineFlags.Set(2, true);

            // Only the TPS value clears bit 3; every other FastMap value sets it.
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                engineFlags.Set(3, false);
            else
                engineFlags.Set(3, true);

            //000 = Nenhum, 001 = Entrada 1, 010 = Entrada 2, 011 = Entrada 1 e 2, 100 = Entrada 3 / EGO1, 101 = Entrada 4 / EGO2, 111 = entrada 1 e 2
            BitArray WheelInput = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // BitArray built from an int holds the value least significant bit first, so [1] is
            // the high bit of a 2-bit field. Writing [1] before [0] puts the field's high bit at
            // the lower index, e.g. WheelSensor 2 (binary 10) gives bit 4 = 1 and bit 5 = 0.
            engineFlags.Set(4, WheelInput[1]);
            // Only bits 1 and 0 of WheelSensor are copied; any higher bits of the enum value are
            // dropped. Convert.ToInt16 throws OverflowException when the value falls outside
            // Int16.
            engineFlags.Set(5, WheelInput[0]);

            //0 = Subida, 1 = Descida
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                engineFlags.Set(6, false);
            else
                engineFlags.Set(6, true);

            //000 = Nenhum, 001 = Entrada 1, 010 = Entrada 2, 011 = Entrada 3, 111 = Entrada 1 + 2 + 3
            BitArray CamInput = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            // CamSensor is a 3-bit field written high bit first across 7..9, e.g. value 3 (011)
            // gives bit 7 = 0, bit 8 = 1, bit 9 = 1. Bits above 2 are dropped.
            engineFlags.Set(7, CamInput[2]);
            engineFlags.Set(8, CamInput[1]);
            engineFlags.Set(9, CamInput[0]);

            //0 = Subida, 1 = Descida
            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                engineFlags.Set(10, false);
            else
                engineFlags.Set(10, true);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(11, this.Ajuste.Config.EngineFlags.Ignition_Enabled);

            //0 = Standart, 1 = Wasted spark
            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                engineFlags.Set(12, false);
            else
                engineFlags.Set(12, true);

            //0 = Bobina única, 1 = 2 Bobinas
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                engineFlags.Set(13, false);
            else
                engineFlags.Set(13, true);

            //0 = Não possui, 1 = Possui
            engineFlags.Set(14, Ajuste.Config.EngineFlags.Distributor);

            //000 = Nenhum, 001 = Saída 1, 010 = Saída 2, 011 = Saída 3, 111 = Saída 4
            BitArray IgnOutput = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            // IgnOutputEdge takes 3 bits across 15..17, high bit first, in the same way as
            // CamSensor.
            engineFlags.Set(15, IgnOutput[2]);
            engineFlags.Set(16, IgnOutput[1]);
            engineFlags.Set(17, IgnOutput[0]);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);

            //Bit sempre a 1
            engineFlags.Set(19, true);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            //00 = Burn, 01 = Rich, 10 = Lean, 11 = Invalido
            BitArray BankA_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            // BankA_Mode is copied as 3 bits across 21..23, high bit first, e.g. value 2 (010)
            // gives 0,1,0.
            engineFlags.Set(21, BankA_Mode[2]);
            engineFlags.Set(22, BankA_Mode[1]);
            engineFlags.Set(23, BankA_Mode[0]);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            //00 = Burn, 01 = Rich, 10 = Lean, 11 = Invalido
            BitArray BankB_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            // BankB_Mode uses the same 3-bit, high-bit-first layout at 25..27 as BankA_Mode.
            engineFlags.Set(25, BankB_Mode[2]);
            engineFlags.Set(26, BankB_Mode[1]);
            engineFlags.Set(27, BankB_Mode[0]);

            //00 = Grahs para 360º, 01 = Graus para 720º, 01 = Deixar Zero
            BitArray AngleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            // From here on, fields are built from a byte rather than an int. Convert.ToByte throws
            // OverflowException for enum values below 0 or above 255. Only the low 2 bits reach
            // positions 28..29.
            engineFlags.Set(28, AngleMode[1]);
            engineFlags.Set(29, AngleMode[0]);
            // Bits 30 and 31 are always sent as 0.
            engineFlags.Set(30, false);  //UNUSED
            engineFlags.Set(31, false);  //UNUSED

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(32, Ajuste.Config.EngineFlags.StartUpA);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(33, Ajuste.Config.EngineFlags.StartUpB);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            //00 = Nenhuma, 01 = Roda / CAM igual, 10 = Roda dente alterando, 11 = Roda dente esperado
            BitArray WheelCamSensorCondMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            // 2-bit field, high bit at 36, e.g. value 3 (11) sets both 36 and 37.
            engineFlags.Set(36, WheelCamSensorCondMode[1]);
            engineFlags.Set(37, WheelCamSensorCondMode[0]);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            //000 = Nenhuma, 001 = 1 Janela, 010 = 2 Janelas, 011 = 3 Janelas, 100 = 4 Janelas, 101 = 5 Janelas, 110 = 6 Janelas, 111 = Nenhuma
            BitArray WheelType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            // WheelType takes 3 bits across 39..41, high bit first, e.g. value 6 (110) gives
            // 1,1,0.
            engineFlags.Set(39, WheelType[2]);
            engineFlags.Set(40, WheelType[1]);
            engineFlags.Set(41, WheelType[0]);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            //00 = Instável, 01 = Google, 10 = Jetsuiki, 11 = Invalido
            BitArray HardCutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            // HardCutMode takes 2 bits at 43..44, high bit first.
            engineFlags.Set(43, HardCutMode[1]);
            engineFlags.Set(44, HardCutMode[0]);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            //00 = Instável, 01 = Google, 10 = Jetsuiki, 11 = Invalido
            BitArray MSDCutType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            // MSDCutType takes 2 bits at 49..50, high bit first.
            engineFlags.Set(49, MSDCutType[1]);
            engineFlags.Set(50, MSDCutType[0]);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            //00 = Graus para 360º, 01 = Graus para 720º, 01 = Deixar Zero
            BitArray DwellMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            // DwellMode takes 2 bits at 54..55, high bit first.
            engineFlags.Set(54, DwellMode[1]);
            engineFlags.Set(55, DwellMode[0]);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            //00 = Corte por Hardcut, 01 = Corte por MSD, 10 = Corte por jetski, 11 = TBD
            BitArray HardCut_ValueMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            // HardCut_ValueMode takes 2 bits at 60..61, high bit first, e.g. value 1 (01) gives
            // bit 60 = 0 and bit 61 = 1.
            engineFlags.Set(60, HardCut_ValueMode[1]);
            engineFlags.Set(61, HardCut_ValueMode[0]);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            //0 = simple, 1 = multiplo
            engineFlags.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);


            // All 64 positions are filled before the array is handed to
            // BitMisc.FromReverseBitArray. The returned bytes are appended to the buffer as they
            // are.
            byte[] engineFlagsConvert = BitMisc.FromReverseBitArray(engineFlags); // Converte para byte
            buffer.Add(engineFlagsConvert); // Adiciona no buffer de byte

            // The buffer holds only this flag block. The caller decides where it sits in the full
            // tune.
            return buffer;
        }

        /// <summary>
        /// Retorna o buffer da flag 2 de configurações do motor
        /// </summary>
        /// <remarks>Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 00 = Ignições ignoradas<br></br>
        /// 01 = Ignições a 360º<br></br>
        /// 10 = Ignições Hardcut complentas
        /// Bit de stado<br></br>
        /// 00 = Usar RPM do FT600<br></br>
        /// 01 = Usar RPM do MAP SENSOR<br></br>
        /// 10 = Usar RPM do Coil</remarks>
        /// <returns></returns>
        private ByteArray EngineFlags2_GetBuffer()
        {
            // Second engine flag block: 16 positions, of which only 0..6 are assigned below.
            ByteArray buffer = new ByteArray();
            // Bits 7..15 are never set here, so they always go out as 0.
            BitArray engineFlags = new BitArray(16, false);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(0, Ajuste.Config.EngineFlags2.BankAFastInj_EN);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(1, Ajuste.Config.EngineFlags2.BankBFastInj_EN);

            //0 = Desabilitado, 1 = Habilitado
            engineFlags.Set(2, Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM);

            //00 = Ignições ignoradas, 01 = Ignições a 360º, 10 = Ignições Hardcut complentas
            BitArray hardCut_CustomIgnMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode) });
            // HardCut_CustomIgnMode takes 2 bits at 3..4, high bit first. Values above 3 lose
            // their upper bits, and values outside 0..255 make Convert.ToByte throw.
            engineFlags.Set(3, hardCut_CustomIgnMode[1]);
            engineFlags.Set(4, hardCut_CustomIgnMode[0]);

            //00 = Usar RPM do FT600, 01 = Usar RPM do MAP SENSOR, 10 = Usar RPM do Coil
            BitArray hardCut_RPMOption = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_RPMOption) });
            // HardCut_RPMOption takes 2 bits at 5..6, high bit first, e.g. value 2 (10) gives bit
            // 5 = 1 and bit 6 = 0.
            engineFlags.Set(5, hardCut_RPMOption[1]);
            engineFlags.Set(6, hardCut_RPMOption[0]);

            // The 16-bit array is converted and appended to the buffer as is.
            byte[] engineFlags2Convert = BitMisc.FromReverseBitArray(engineFlags); // Converte para byte
            buffer.Add(engineFlags2Convert); // Adiciona no buffer de byte

            // The buffer holds only the EngineFlags2 block.
            return buffer;
        }

        /// <summary>
        /// Retorna o buffer da flag das AuxOutFlags7
        /// </summary>
        /// <remarks>Bit de stado<br></br>
        /// 0000 = Desabilitado<br></br>
        /// 0001 = Habilitado<br></br>
        /// 0010 = Habilitado no modo Can<br></br>
        /// 0011 = Habilitado no modo Pwm<br></br>
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Comparado ao retorno de combustível
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Comparado ao retorno de combustível
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 000 = Sempre ligado<br></br>
        /// 001 = Ligado apenas se o controle de largada estiver ok
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Controla pelo ponto de ignição<br></br>
        /// 1 = Controla pelo ponto de RPM
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Forçar acelerador(TPS mínimo)<br></br>
        /// 1 = Manter a velocidade
        /// Bit de stado<br></br>
        /// 0 = Habilitado<br></br>
        /// 1 = Desabilitado
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Controle duplos
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Betta injeção
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Map de IGN nominal<br></br>
        /// 1 = Map de IGN de flex
        /// Bit de stado<br></br>
        /// 0 = Map de IGN nominal<br></br>
        /// 1 = Map de IGN comparado com o sensor de MAP
        /// Bit de stado<br></br>
        /// 0 = Map de IGN nominal<br></br>
        /// 1 = Map de IGN comparado com o GEAR
        /// Bit de stado<br></br>
        /// 0 = Map de IGN nominal<br></br>
        /// 1 = Map de IGN mudanaça de marcha
        /// Bit de stado<br></br>
        /// 0 = Map de IGN nominal<br></br>
        /// 1 = Map de IGN comparado com a temperatura do ar
        /// Bit de stado<br></br>
        /// 00 = RWD<br></br>
        /// 01 = FWD<br></br>
        /// 11 = Off Road
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 000 = Nenhum<br></br>
        /// 001 = Entrada 1<br></br>
        /// 010 = Entrada 2<br></br>
        /// 011 = Entrada 1 e 2<br></br>
        /// 100 = Entrada 3 / EGO1<br></br>
        /// 101 = Entrada 4 / EGO2<br></br>
        /// 111 = Entrada 1 e 2
        /// Bit de stado<br></br>
        /// 000 = Nenhum<br></br>
        /// 001 = Entrada 1<br></br>
        /// 010 = Entrada 2<br></br>
        /// 011 = Entrada 1 e 2<br></br>
        /// 100 = Entrada 3 / EGO1<br></br>
        /// 101 = Entrada 4 / EGO2<br></br>
        /// 111 = entrada 1 e 2
        /// Bit de stado<br></br>
        /// 0 = RPM do GPS<br></br>
        /// 1 = RPM da Wheel
        /// Bit de stado<br></br>
        /// 0 = RPM do GPS<br></br>
        /// 1 = RPM da Wheel
        /// Bit de stado<br></br>
        /// 0 = RPM do GPS<br></br>
        /// 1 = RPM da Wheel
        /// </remarks>
        /// <returns></returns>
        private ByteArray AuxOutFlags7_GetBuffer()
        {
            // Packs the AuxOutFlags7 settings into 64 fixed positions; every index from 0 to 63 is
            // assigned below.
            ByteArray buffer = new ByteArray();
            // Starts all false; each Set below overwrites one position.
            BitArray AuxOutFlags = new BitArray(64, false);

            //0000 = desabilitado,0001 = habilitado, 0010 = habilitado no modo can, 0011 = habilitado no modo PWM
            BitArray nitro1Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Nitro1_Mode) });
            // Nitro1_Mode is the only 4-bit field. It is written high bit first across 0..3, e.g.
            // value 3 (0011) gives 0,0,1,1.
            AuxOutFlags.Set(0, nitro1Mode[3]);
            AuxOutFlags.Set(1, nitro1Mode[2]);
            AuxOutFlags.Set(2, nitro1Mode[1]);
            AuxOutFlags.Set(3, nitro1Mode[0]);

            //0 nomal 1 Comparado ao retorno de combustível
            AuxOutFlags.Set(4, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);

            //0 nomal 1 Comparado ao retorno de combustível
            AuxOutFlags.Set(5, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(6, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);

            //0 = normal 1 = invertido
            BitArray Bracket_PreStagingOut_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode) });
            // Only bit 0 of Bracket_PreStagingOut_Mode is sent; any higher bits are ignored.
            AuxOutFlags.Set(7, Bracket_PreStagingOut_Mode[0]);

            //000 = Sempre ligado
            //001 = Ligado apenas se o controle de largada estiver ok
            BitArray Bracket_PreStagingOut_EnableMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode) });
            // Bracket_PreStagingOut_EnableMode takes 3 bits across 8..10, high bit first, e.g.
            // value 1 (001) sets only bit 10.
            AuxOutFlags.Set(8, Bracket_PreStagingOut_EnableMode[2]);
            AuxOutFlags.Set(9, Bracket_PreStagingOut_EnableMode[1]);
            AuxOutFlags.Set(10, Bracket_PreStagingOut_EnableMode[0]);

            //0 = Normal 1 = Invertido
            AuxOutFlags.Set(11, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(12, Ajuste.Config.AuxOutFlags7.DialBoard_EN);

            //0 Forçar acelerador(TPS mínimo) 1 Manter a velocidade
            AuxOutFlags.Set(13, Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode);

            //0 = Controla pelo ponto de ignição 1 = Controla pelo ponto de RPM
            AuxOutFlags.Set(14, Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig);

            //0 = normal 1 = Invertido
            AuxOutFlags.Set(15, Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv);

            //0 Normal 1 Invertido
            AuxOutFlags.Set(16, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv);

            //0 Normal 1 Invertido
            AuxOutFlags.Set(17, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv);

            //0 Normal 1 Invertido
            AuxOutFlags.Set(18, Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(19, Ajuste.Config.AuxOutFlags7.ThrottleStop_EN);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(20, Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(21, Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped);

            //0 Normal 1 Controle duplos
            AuxOutFlags.Set(22, Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom);

            //0 Normal 1 Betta injeção
            AuxOutFlags.Set(23, Ajuste.Config.AuxOutFlags7.FuelCalc_EN);

            //0 VSS, 1 = RPM
            BitArray GearDetect_SpdSrc = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc) });
            // Only bit 0 of GearDetect_SpdSrc is sent, at position 24.
            AuxOutFlags.Set(24, GearDetect_SpdSrc[0]);

            //0 = Desabilitado 1 = habilitado
            AuxOutFlags.Set(25, Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(26, Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(27, Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);

            //0 Normal 1 Invertido
            AuxOutFlags.Set(28, Ajuste.Config.AuxOutFlags7.Sm_CalibInv);

            //0 Normal 1 Invertido
            AuxOutFlags.Set(29, Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);

            //0 Normal 1 Invertido
            AuxOutFlags.Set(30, Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(31, Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN);

            //00 = Sempre habilitado 01 = habilitado se GCM habilitado 
            BitArray Lockup_ON_EnableMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode) });
            // Lockup_ON_EnableMode takes 2 bits at 32..33, high bit first.
            AuxOutFlags.Set(32, Lockup_ON_EnableMode[1]);
            AuxOutFlags.Set(33, Lockup_ON_EnableMode[0]);

            //00 = Sempre habilitado 01 = habilitado se GCM habilitado 
            BitArray Lockup_OFF_EnableMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode) });
            // Lockup_OFF_EnableMode uses the same 2-bit layout at 34..35.
            AuxOutFlags.Set(34, Lockup_OFF_EnableMode[1]);
            AuxOutFlags.Set(35, Lockup_OFF_EnableMode[0]);

            //0 = normal 1 = Invertido
            AuxOutFlags.Set(36, Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv);

            //0 = Normal 1 = Invertido
            AuxOutFlags.Set(37, Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(38, Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(39, Ajuste.Config.AuxOutFlags7.MAFCtrl_EN);

            //0 = Normal 1 = Invertido
            AuxOutFlags.Set(40, Ajuste.Config.AuxOutFlags7.BlockStartOnSplash);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(41, Ajuste.Config.AuxOutFlags7.NoWake_EN);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(42, Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN);

            //0 = Normal 1 = Invertido
            AuxOutFlags.Set(43, Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv);

            //00 = Instável 01 = TMC337 10 = ST1301 11 = Invalido
            BitArray StepMotorModel = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.StepMotorModel) });
            // StepMotorModel takes 2 bits at 44..45, high bit first.
            AuxOutFlags.Set(44, StepMotorModel[1]);
            AuxOutFlags.Set(45, StepMotorModel[0]);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(46, Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN);

            //0 = Normal 1 = Invertido
            AuxOutFlags.Set(47, Ajuste.Config.AuxOutFlags7.MAF_InputInvert);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(48, Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN);

            //0 = Map de IGN nominal 1 = Map de IGN de flex
            AuxOutFlags.Set(49, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN);

            //0 = Map de IGN nominal 1 = Map de IGN comparado com o sensor de MAP
            AuxOutFlags.Set(50, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN);

            //0 = Map de IGN nominal 1 = Map de IGN comparado com o GEAR
            AuxOutFlags.Set(51, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN);

            //0 = Map de IGN nominal 1 = Map de IGN mudança de marcha
            AuxOutFlags.Set(52, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN);

            //0 = Map de IGN nominal 1 = Map de IGN comparado com a temperatura do ar
            AuxOutFlags.Set(53, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN);

            //00 = RWD 01 = FWD 11 = Off Road
            BitArray vehicleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.vehicleMode) });
            // vehicleMode takes 2 bits at 54..55, high bit first, e.g. value 1 (01) gives bit 54 =
            // 0 and bit 55 = 1.
            AuxOutFlags.Set(54, vehicleMode[1]);
            AuxOutFlags.Set(55, vehicleMode[0]);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(56, Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN);

            //000 = Nenhum, 001 = Entrada 1, 010 = Entrada 2, 011 = Entrada 1 e 2, 100 = Entrada 3 / EGO1, 101 = Entrada 4 / EGO2, 111 = entrada 1 e 2
            BitArray Eletro2_Source = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Eletro2_Source) });
            // Eletro2_Source takes 3 bits across 57..59, high bit first.
            AuxOutFlags.Set(57, Eletro2_Source[2]);
            AuxOutFlags.Set(58, Eletro2_Source[1]);
            AuxOutFlags.Set(59, Eletro2_Source[0]);

            //0 = RPM do GPS, 1 = RPM da Wheel
            BitArray Ac_RPM_Source = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source) });
            // Ac_RPM_Source is copied as 2 bits at 60..61, high bit first, although only two
            // choices are listed.
            AuxOutFlags.Set(60, Ac_RPM_Source[1]);
            AuxOutFlags.Set(61, Ac_RPM_Source[0]);

            //0 = RPM do GPS, 1 = RPM da Wheel
            BitArray TimeBasedOut_RPM_Source = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source) });
            // TimeBasedOut_RPM_Source fills the last two positions, 62..63, high bit first.
            AuxOutFlags.Set(62, TimeBasedOut_RPM_Source[1]);
            AuxOutFlags.Set(63, TimeBasedOut_RPM_Source[0]);

            // The 64-bit array is converted and appended to the buffer as is.
            byte[] AuxOutFlags7Convert = BitMisc.FromReverseBitArray(AuxOutFlags); // Converte para byte
            buffer.Add(AuxOutFlags7Convert); // Adiciona no buffer de byte
            // The buffer holds only the AuxOutFlags7 block.
            return buffer;
        }

        /// <summary>
        /// Retorna o buffer da flag das AuxOutFlags8
        /// </summary>
        /// <remarks>Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 00 = Desabilitado<br></br>
        /// 01 = ACP<br></br>
        /// 10 = Jetski<br></br>
        /// 11 = Busca por RPM
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 00 = Desabilitado<br></br>
        /// 01 = GCM<br></br>
        /// 10 = Blip
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 00 = Desabilitado<br></br>
        /// 01 = Dois estagios<br></br>
        /// 10 = Três estágios
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 00 = Stock<br></br>
        /// 01 = Soft<br></br>
        /// 10 = Hard
        /// Bit de stado<br></br>
        /// 0 = Velocidade real do TCU<br></br>
        /// 1 = Velocidade simulada do TCU
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Seleciona com base pela pressão de retorno (posição manifold)<br></br>
        /// 1 = Seleciona com base pela pressão de retorno (referencia da pressão de combustível)
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Seleciona com base pela pressão de retorno (posição manifold)<br></br>
        /// 1 = Seleciona com base pela pressão de retorno (referencia da pressão de combustível)
        /// Bit de stado<br></br>
        /// 0 = Normal<br></br>
        /// 1 = Invertido
        /// Bit de stado<br></br>
        /// 0 = Desabilitado<br></br>
        /// 1 = Habilitado</remarks>
        /// <returns></returns>
        private ByteArray AuxOutFlags8_GetBuffer()
        {
            // Packs the AuxOutFlags8 settings. Only positions 0..50 are assigned below.
            ByteArray buffer = new ByteArray();
            // Positions 51..63 are never set and always go out as 0.
            BitArray AuxOutFlags = new BitArray(64, false);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(0, Ajuste.Config.AuxOutFlags8.ABS_Module);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(1, Ajuste.Config.AuxOutFlags8.External_Tcu_Control_En);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(2, Ajuste.Config.AuxOutFlags8.Receive_DSG_CanOemData);

            //00 Desabilitado 01 ACP 10 Jetski 11 Busca por RPM
            BitArray ThreeStepInputMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.ThreeStepInputMode) });
            // ThreeStepInputMode takes 2 bits at 3..4, high bit first, e.g. value 3 (11) sets
            // both.
            AuxOutFlags.Set(3, ThreeStepInputMode[1]);
            AuxOutFlags.Set(4, ThreeStepInputMode[0]);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(5, Ajuste.Config.AuxOutFlags8.Jsk_Act_Neutral_DuringTwostep_EN);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(6, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_En);

            //0 Normal 1 Invertido
            AuxOutFlags.Set(7, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Out_Inv);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(8, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_2Step_On);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(9, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_3Step_On);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(10, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Idle_On);

            //0 Normal 1 Invertido
            AuxOutFlags.Set(11, Ajuste.Config.AuxOutFlags8.GCM_StrainGauge_InvInput);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(12, Ajuste.Config.AuxOutFlags8.GCM_BlipEN);

            //00 = Desabilitado 01 = GCM 10 = Blip
            BitArray GCM_MainRelayMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.MainRelayMode) });
            // The MainRelayMode value is written at 13..14, high bit first.
            AuxOutFlags.Set(13, GCM_MainRelayMode[1]);
            AuxOutFlags.Set(14, GCM_MainRelayMode[0]);

            //0 Normal 1 Invertido
            AuxOutFlags.Set(15, Ajuste.Config.AuxOutFlags8.MainRelay_Out_Inv);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(16, Ajuste.Config.AuxOutFlags8.MainRelay_TurnOffEngineStop);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(17, Ajuste.Config.AuxOutFlags8.MainRelay_En);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(18, Ajuste.Config.AuxOutFlags8.WMI_Ctrl_En);

            // WMI_FunctionEn takes 3 bits across 19..21, high bit first. Bits above 2 are dropped.
            BitArray WMI_FunctionEn = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.WMI_FunctionEn) });
            AuxOutFlags.Set(19, WMI_FunctionEn[2]);
            AuxOutFlags.Set(20, WMI_FunctionEn[1]);
            AuxOutFlags.Set(21, WMI_FunctionEn[0]);

            // WMI_ModeCtrl takes 3 bits across 22..24, high bit first.
            BitArray WMI_ModeCtrl = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl) });
            AuxOutFlags.Set(22, WMI_ModeCtrl[2]);
            AuxOutFlags.Set(23, WMI_ModeCtrl[1]);
            AuxOutFlags.Set(24, WMI_ModeCtrl[0]);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(25, Ajuste.Config.AuxOutFlags8.WMI_AirTempMinProt_En);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(26, Ajuste.Config.AuxOutFlags8.WMI_EngineTempMinProt_En);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(27, Ajuste.Config.AuxOutFlags8.WMI_EgtTempMinProt_En);

            //0 = Desabilitado 1 = Habilitado
            AuxOutFlags.Set(28, Ajuste.Config.AuxOutFlags8.WMI_TankLevelProt_En);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(29, Ajuste.Config.AuxOutFlags8.WMI_2Step_EN);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(30, Ajuste.Config.AuxOutFlags8.WMI_3Step_EN);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(31, Ajuste.Config.AuxOutFlags8.WMI_Burnout_EN);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(32, Ajuste.Config.AuxOutFlags8.WMI_TPS_ProgOut_EN);

            //0 Normal 1 Invertido
            AuxOutFlags.Set(33, Ajuste.Config.AuxOutFlags8.WMI_PumpOut_Inv);

            //0 Normal 1 Invertido
            AuxOutFlags.Set(34, Ajuste.Config.AuxOutFlags8.WMI_SolenoidOut_Inv);

            //0 Normal 1 Invertido
            AuxOutFlags.Set(35, Ajuste.Config.AuxOutFlags8.WMI_Button_Inv);

            //0 Normal 1 Invertido
            AuxOutFlags.Set(36, Ajuste.Config.AuxOutFlags8.GCM_AnalogGearDetect_Inv);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(37, Ajuste.Config.AuxOutFlags8.Blip_Out_En);

            //0 Normal 1 Invertido
            AuxOutFlags.Set(38, Ajuste.Config.AuxOutFlags8.Blip_Out_Inv);

            //000 = Disabled, 001 = Give Blip after NEUTRAL delay passes, 01K = Give a Blip after Desired Gear Change,
            BitArray Blip_InputMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.Blip_InputMode) });
            // Blip_InputMode takes 3 bits across 39..41, high bit first, e.g. value 2 (010) sets
            // only bit 40.
            AuxOutFlags.Set(39, Blip_InputMode[2]);
            AuxOutFlags.Set(40, Blip_InputMode[1]);
            AuxOutFlags.Set(41, Blip_InputMode[0]);

            //00 = Stock, 01 = Soft, 10 = Hard
            BitArray TCU_TorqueMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.TCU_TorqueMode) });
            // TCU_TorqueMode takes 2 bits at 42..43, high bit first.
            AuxOutFlags.Set(42, TCU_TorqueMode[1]);
            AuxOutFlags.Set(43, TCU_TorqueMode[0]);

            //0 = TCU Real Speed, 1 = TCU Simulated Speed
            AuxOutFlags.Set(44, Ajuste.Config.AuxOutFlags8.TCU_SimulateSpeed);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(45, Ajuste.Config.AuxOutFlags8.FuelPressRefComp_EN);

            //0 Seleciona com base pela pressão de retorno (posição manifold) 1 Seleciona com base pela pressão de retorno (referencia da pressão de combustível)
            AuxOutFlags.Set(46, Ajuste.Config.AuxOutFlags8.FuelPressRefCompMode);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(47, Ajuste.Config.AuxOutFlags8.EGateOverloadProt_En);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(48, Ajuste.Config.AuxOutFlags8.FuelPressRefComp_B_EN);

            //0 Desabilitado 1 Habilitado
            AuxOutFlags.Set(49, Ajuste.Config.AuxOutFlags8.TCU_ReadCanABSData);

            //0 = Desabilitado, 1 = Habilitado
            AuxOutFlags.Set(50, Ajuste.Config.AuxOutFlags8.CANOEM_Audi_SendRPM);

            // The array is converted and appended to the buffer as is. The unassigned upper
            // positions remain 0.
            byte[] AuxOutFlags8Convert = BitMisc.FromReverseBitArray(AuxOutFlags); // Converte para byte
            buffer.Add(AuxOutFlags8Convert); // Adiciona no buffer de byte
            return buffer;
        }

        /// <summary>
        /// Retorna o buffer do InjAngleTable
        /// </summary>
        /// <returns></returns>
        private ByteArray InjAngleTable_GetBuffer()
        {
            // Writes each injection angle entry as three UInt16 values: output, bank, angle × 10.
            // Afterwards it pads the output to INJANGLETABLECAPACITY entries.
            ByteArray buffer = new ByteArray();
            // Holds the last entry read; the padding loop reuses it.
            InjectionAngleItem injAngleItem = null;
            // Entries are written in the order Keys enumerates them.
            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                injAngleItem = Ajuste.Config.InjAngleTable.Table[key];
                buffer.Add(Convert.ToUInt16(injAngleItem.Saida));
                buffer.Add(Convert.ToUInt16(injAngleItem.Bancada));
                // The angle is sent in tenths, e.g. 12.5 becomes 125. If the value is fractional,
                // Convert rounds it to the nearest whole number. A negative result, or one above
                // 65535 (an angle above 6553.5), throws OverflowException.
                buffer.Add(Convert.ToUInt16(injAngleItem.Angulo * 10));
            }
            // The padding repeats the last written entry for each free slot, e.g. capacity 8 with
            // 5 entries adds 3 copies of entry 5. The bound is recomputed each pass from Count.
            // When Count is at or above capacity, nothing is added.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // These lines read from the item left by the loop above. With an empty table the
                // item is still null here, and zeros are written.
                buffer.Add(injAngleItem == null ? (UInt16)0 : Convert.ToUInt16(injAngleItem.Saida));
                buffer.Add(injAngleItem == null ? (UInt16)0 : Convert.ToUInt16(injAngleItem.Bancada));
                buffer.Add(injAngleItem == null ? (UInt16)0 : Convert.ToUInt16(injAngleItem.Angulo * 10));
            }
            // Buffer length is 6 bytes per written entry, counting the padded ones.
            return buffer;
        }

        /// <summary>
        /// Retorna o buffer do IgnAngleTable
        /// </summary>
        /// <returns></returns>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            // Writes each ignition angle entry as two UInt16 values: output, angle × 10.
            // Afterwards it pads the output to IGNANGLETABLECAPACITY entries.
            ByteArray buffer = new ByteArray();
            // Holds the last entry read; the padding loop reuses it.
            IgnitionAngleItem ignAngleItem = null;
            // Entries are written in the order Keys enumerates them.
            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                ignAngleItem = Ajuste.Config.IgnAngleTable.Table[key];
                buffer.Add(Convert.ToUInt16(ignAngleItem.Saida));
                // The angle is sent in tenths, e.g. 20.0 becomes 200. Values below 0 or above
                // 6553.5 throw OverflowException.
                buffer.Add(Convert.ToUInt16(ignAngleItem.Angulo * 10));
            }
            // Each free slot is filled with a copy of the last entry until the table reaches
            // IGNANGLETABLECAPACITY.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                // These lines read the last entry; with none the item is still null and zeros are
                // written.
                buffer.Add(ignAngleItem == null ? (UInt16)0 : Convert.ToUInt16(ignAngleItem.Saida));
                buffer.Add(ignAngleItem == null ? (UInt16)0 : Convert.ToUInt16(ignAngleItem.Angulo * 10));
            }
            return buffer;
        }

        /// <summary>
        /// Retorna o buffer do WheelGapTable
        /// </summary>
        /// <returns></returns>
        private ByteArray WheelGapTable_GetBuffer()
        {
            // Writes each trigger-wheel gap entry as three UInt16 values: gap teeth, teeth to the
            // next gap, threshold × 1000. Afterwards it pads the output to
            // WHEELGAPSETUPTABLECAPACITY entries.
            ByteArray buffer = new ByteArray();
            // Holds the last entry read; the padding loop reuses it.
            WheelGapSetupItem wheelGapItem = null;
            // Entries are written in the order Keys enumerates them.
            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                wheelGapItem = Ajuste.Config.WheelGapTable.Table[key];
                buffer.Add(Convert.ToUInt16(wheelGapItem.GapTeeth));
                buffer.Add(Convert.ToUInt16(wheelGapItem.TeethNextGap));
                // The threshold is sent in thousandths, e.g. 0.5 becomes 500 and 1.25 becomes
                // 1250. A threshold above 65.535 or below 0 throws OverflowException.
                buffer.Add(Convert.ToUInt16(wheelGapItem.Threshold * 1000));
            }
            // Free slots up to capacity repeat the last entry. Nothing is added when the table is
            // already full or over capacity.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                // These lines read the item left by the loop above, or write zeros when the table
                // is empty.
                buffer.Add(wheelGapItem == null ? (UInt16)0 : Convert.ToUInt16(wheelGapItem.GapTeeth));
                buffer.Add(wheelGapItem == null ? (UInt16)0 : Convert.ToUInt16(wheelGapItem.TeethNextGap));
                buffer.Add(wheelGapItem == null ? (UInt16)0 : Convert.ToUInt16(wheelGapItem.Threshold * 1000));
            }
            // Buffer length is 6 bytes per written entry, counting the padded ones.
            return buffer;
        }

        /// <summary>
        /// Retorna o buffer da flag de modo de edição
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// Bit de stado
        /// 0 = Simples
        /// 1 = Avançado
        /// Bit de stado
        /// 0 = Simples
        /// 1 = Avançado
        /// Bit de stado
        /// 0 = Simples
        /// 1 = Avançado
        /// Bit de stado
        /// 0 = Simples
        /// 1 = Avançado
        /// Bit de stado
        /// 0 = Simples
        /// 1 = Avançado
        /// Bit de stado
        /// 0 = Simples
        /// 1 = Avançado
        /// Bit de stado
        /// 0 = Simples
        /// 1 = Avançado
        /// Bit de stado
        /// 0 = Auto
        /// 1 = Personalizado
        /// Bit de stado
        /// 0 = Auto
        /// 1 = Personalizado
        /// Bit de stado
        /// 0 = Simples
        /// 1 = Avançado
        /// Bit de stado
        /// 0 = Simples
        /// 1 = Avançado
        /// Bit de stado
        /// 0 = Simples
        /// 1 = Avançado
        /// Bit de stado
        /// 0 = Simples
        /// 1 = Avançado
        /// Bit de stado
        /// 0 = Simples
        /// 1 = Avançado
        /// Bit de stado
        /// 0 = Simples
        /// 1 = Avançado
        /// Bit de stado
        /// 0 = Simples
        /// 1 = Avançado
        /// </remarks>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            // Packs 16 edit-mode choices, one per position. Positions 0..6 and 9..15 are set when
            // the mode is anything other than Simples. Positions 7..8 are set when the pin mode is
            // anything other than Auto.
            ByteArray buffer = new ByteArray();
            // All 16 positions are assigned below, so none keeps its initial false by default.
            BitArray EditionModeFlags = new BitArray(16, false);

            //0 = simple, 1 = advanced
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                EditionModeFlags.Set(0, false);
            else
                EditionModeFlags.Set(0, true);

            //0 = simple, 1 = advanced
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                EditionModeFlags.Set(1, false);
            else
                EditionModeFlags.Set(1, true);

            //0 = simple, 1 = advanced
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                EditionModeFlags.Set(2, false);
            else
                EditionModeFlags.Set(2, true);

            //0 = simple, 1 = advanced
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                EditionModeFlags.Set(3, false);
            else
                EditionModeFlags.Set(3, true);

            //0 = simple, 1 = advanced
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                EditionModeFlags.Set(4, false);
            else
                EditionModeFlags.Set(4, true);

            //0 = simple, 1 = advanced
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                EditionModeFlags.Set(5, false);
            else
                EditionModeFlags.Set(5, true);

            //0 = simple, 1 = advanced
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                EditionModeFlags.Set(6, false);
            else
                EditionModeFlags.Set(6, true);

            //0 = auto, 1 = custom
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                EditionModeFlags.Set(7, false);
            else
                EditionModeFlags.Set(7, true);

            //0 = auto, 1 = custom
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                EditionModeFlags.Set(8, false);
            else
                EditionModeFlags.Set(8, true);

            //0 = simple, 1 = advanced
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                EditionModeFlags.Set(9, false);
            else
                EditionModeFlags.Set(9, true);

            //0 = simple, 1 = advanced
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                EditionModeFlags.Set(10, false);
            else
                EditionModeFlags.Set(10, true);

            //0 = simple, 1 = advanced
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                EditionModeFlags.Set(11, false);
            else
                EditionModeFlags.Set(11, true);

            //0 = simple, 1 = advanced
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                EditionModeFlags.Set(12, false);
            else
                EditionModeFlags.Set(12, true);

            //0 = simple, 1 = advanced
            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                EditionModeFlags.Set(13, false);
            else
                EditionModeFlags.Set(13, true);

            //0 = simple, 1 = advanced
            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == EditionModeFlagsType.EditionModeEnum.Simples)
                EditionModeFlags.Set(14, false);
            else
                EditionModeFlags.Set(14, true);

            //0 = simple, 1 = advanced
            if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                EditionModeFlags.Set(15, false);
            else
                EditionModeFlags.Set(15, true);


            // The 16-bit array is converted and appended to the buffer as is.
            byte[] EditionModeFlagsConvert = BitMisc.FromReverseBitArray(EditionModeFlags); // Converte para byte
            buffer.Add(EditionModeFlagsConvert); // Adiciona no buffer de byte

            // The buffer holds only the edit-mode block.
            return buffer;
        }
    }
}
