using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FTManager_Bll.FTAdjust;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type;
using static FTManager_Bll.FTAdjust.Interface.InterfaceDashItem;
using static FTManager_Bll.FTAdjust.IOSensors.IN.ChConfigFlagsType;
using static FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_164 : IConverter
    {
        // Flags 5
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            // The bytes are turned into a reversed bit array before any bit is read, so every
            // index below is a position in that reversed order. Reading the raw bytes directly
            // would shift every flag.
            BitArray vetor = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The highest bit read is 63, so at least 8 bytes are needed. A shorter block throws
            // before any flag is set, which leaves the model unchanged instead of half filled.
            if (vetor.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = vetor[0];
            // Multi-bit fields pass the higher bit first to BitsToInt, so bits 2 and 1 give the
            // value with bit 2 as its top bit.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.MapOutputModeEnum>(BitMisc.BitsToInt(vetor[2], vetor[1]));
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = vetor[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = vetor[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = vetor[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = vetor[6];
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = Extensions.TryParseEnum<TwoStepButtonModeEnum>(BitMisc.BitsToInt(vetor[7]));
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = vetor[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = vetor[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = vetor[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = vetor[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = vetor[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = vetor[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = vetor[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = Extensions.TryParseEnum<TimeBasedRPMSourceEnum>(BitMisc.BitsToInt(vetor[15]));
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = Extensions.TryParseEnum<TimeBasedRPMSourceEnum>(BitMisc.BitsToInt(vetor[16]));
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = Extensions.TryParseEnum<EletroTempSourceEnum>(BitMisc.BitsToInt(vetor[17]));
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = Extensions.TryParseEnum<EletroTempSourceEnum>(BitMisc.BitsToInt(vetor[18]));
            Ajuste.Config.AuxOutFlags5.AccSource = Extensions.TryParseEnum<AccSourceEnum>(BitMisc.BitsToInt(vetor[19]));
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = Extensions.TryParseEnum<CutModeEnum>(BitMisc.BitsToInt(vetor[21], vetor[20]));
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = Extensions.TryParseEnum<CutModeEnum>(BitMisc.BitsToInt(vetor[23], vetor[22]));
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = Extensions.TryParseEnum<TwoStepCutModeEnum>(BitMisc.BitsToInt(vetor[24]));
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = vetor[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = Extensions.TryParseEnum<WheelieSourceEnum>(BitMisc.BitsToInt(vetor[26]));
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = Extensions.TryParseEnum<WheelieOnErrorEnum>(BitMisc.BitsToInt(vetor[27]));
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = Extensions.TryParseEnum<WheelieOnErrorEnum>(BitMisc.BitsToInt(vetor[28]));
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = vetor[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = vetor[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = vetor[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = vetor[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = vetor[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = vetor[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = Extensions.TryParseEnum<GearChangeOutRpmSrcEnum>(BitMisc.BitsToInt(vetor[35]));
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = vetor[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = Extensions.TryParseEnum<BracketTimerRunModeEnum>(BitMisc.BitsToInt(vetor[37]));
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = vetor[38];
            // Bits 39 and 40 are read as a two-bit value and overwrite Eletro2_Source_old2, so the
            // single-bit value read from bit 18 earlier in this method never survives.
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = Extensions.TryParseEnum<EletroTempSourceEnum>(BitMisc.BitsToInt(vetor[40], vetor[39]));
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = vetor[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = vetor[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = vetor[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = vetor[44];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = vetor[45];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = vetor[46];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = vetor[47];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = vetor[48];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = vetor[49];
            Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = vetor[50];
            Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = vetor[51];
            Ajuste.Config.AuxOutFlags5.P2P_En = vetor[52];
            Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = vetor[53];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = vetor[54];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = Extensions.TryParseEnum<InjLambdaGearProtModeEnum>(BitMisc.BitsToInt(vetor[56], vetor[55]));
            Ajuste.Config.AuxOutFlags5.ALS_En = vetor[57];
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = Extensions.TryParseEnum<ALSEnModeEnum>(BitMisc.BitsToInt(vetor[59], vetor[58]));
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = vetor[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = Extensions.TryParseEnum<ALSBrakeModeEnum>(BitMisc.BitsToInt(vetor[61]));
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = vetor[62];
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = Extensions.TryParseEnum<ALSClutchModeEnum>(BitMisc.BitsToInt(vetor[63]));
        }

        // Flags 6
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            // This uses the same reversed bit order as flags 5. Only bits 0 to 27 are read, but
            // the length check still asks for 64 bits.
            BitArray vetor = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (vetor.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags6.ALS_OnStart = vetor[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = vetor[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = vetor[2];
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = Extensions.TryParseEnum<ALSOpeninSourceEnum>(BitMisc.BitsToInt(vetor[4], vetor[3]));
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = Extensions.TryParseEnum<ALSCutoffModeEnum>(BitMisc.BitsToInt(vetor[5]));
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = Extensions.TryParseEnum<LambdaALSModeEnum>(BitMisc.BitsToInt(vetor[7], vetor[6]));
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = vetor[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = vetor[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = Extensions.TryParseEnum<ALSButtonModeEnum>(BitMisc.BitsToInt(vetor[10]));
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = Extensions.TryParseEnum<AccelECUPosEnum>(BitMisc.BitsToInt(vetor[11]));
            Ajuste.Config.AuxOutFlags6.Accel_Direction = Extensions.TryParseEnum<AccelDirectionEnum>(BitMisc.BitsToInt(vetor[12]));
            Ajuste.Config.AuxOutFlags6.Accel_Signal = Extensions.TryParseEnum<AccelSignalEnum>(BitMisc.BitsToInt(vetor[13]));
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = Extensions.TryParseEnum<WheelCanSelectEnum>(BitMisc.BitsToInt(vetor[15], vetor[14]));
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = Extensions.TryParseEnum<WheelCanSelectEnum>(BitMisc.BitsToInt(vetor[17], vetor[16]));
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = Extensions.TryParseEnum<AlertMinOilPressRpmSourceEnum>(BitMisc.BitsToInt(vetor[19], vetor[18]));
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = vetor[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = vetor[21];
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = Extensions.TryParseEnum<AirCompressorModeEnum>(BitMisc.BitsToInt(vetor[23], vetor[22]));
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = vetor[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = vetor[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = vetor[26];
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = vetor[27];
        }

        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            // Only bits 0 to 23 are read, yet a 32-bit block is required.
            BitArray vetor = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (vetor.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Gearchgmngr_Flags.Enabled = vetor[0];
            // Mode takes three bits, bits 3, 2 and 1, with bit 3 as the most significant.
            Ajuste.Config.Gearchgmngr_Flags.Mode = Extensions.TryParseEnum<GearChangeManagerModeEnum>(BitMisc.BitsToInt(vetor[3], vetor[2], vetor[1]));
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = vetor[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = vetor[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = vetor[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = vetor[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = vetor[8];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = Extensions.TryParseEnum<PwrRedModeEnum>(BitMisc.BitsToInt(vetor[9]));
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = vetor[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = Extensions.TryParseEnum<PwrRedIgnModeEnum>(BitMisc.BitsToInt(vetor[11]));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = vetor[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = vetor[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = vetor[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = vetor[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = Extensions.TryParseEnum<PwrRedModeEnum>(BitMisc.BitsToInt(vetor[16]));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = vetor[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = Extensions.TryParseEnum<PwrRedIgnModeEnum>(BitMisc.BitsToInt(vetor[18]));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = vetor[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = vetor[20];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = Extensions.TryParseEnum<PwrRedIgnModeEnum>(BitMisc.BitsToInt(vetor[21]));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = vetor[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = vetor[23];
        }

        private void OutSensorSetData(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // The fields are read one after another from offset 0. Each read moves index
                // forward by its own size, so the order of the lines below is the byte layout of
                // the block.
                Int32 index = 0;

                // The current value is passed as the fallback, so a code that is not a defined
                // enum member leaves the existing setting in place.
                outSensor.OutputFunction = Extensions.TryParseEnum<OutputFunctionEnum>(buffer.ToUShort(ref index), outSensor.OutputFunction);
                outSensor.OutputMode = Extensions.TryParseEnum<OutputModeEnum>(buffer.ToUShort(ref index), outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref index);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void InSensorSetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, String name, ByteArray buffer)
        {
            try
            {
                Int32 index = 0;
                // The fields are read in sequence from offset 0, and the line order matches the
                // byte layout exactly. Adding, removing or reordering a line shifts every field
                // after it.
                inSensor.SensorType = Extensions.TryParseEnum<SensorTypeEnum>(buffer.ToUShort(ref index), inSensor.SensorType);
                inSensor.MeasureType = Extensions.TryParseEnum<MeasureTypeEnum>(buffer.ToUShort(ref index), inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref index);
                // This is a 2-byte bit field holding the channel flags. It is handed off as its
                // own slice so the bit indexes in ChConfig_SetData start at 0.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref index, 2));
                inSensor.Maximum = buffer.ToShort(ref index);
                inSensor.Minimum = buffer.ToShort(ref index);
                // The 128-byte slice holds IN_SENSOR_SIZE unsigned X values followed by the same
                // number of signed Y values. This fits when IN_SENSOR_SIZE is 32 (32 × 2 + 32 × 2
                // = 128).
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref index, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref index);
                // These two fields are single bytes, so the index advances by one each.
                inSensor.AvrgPoints = buffer[index++];
                inSensor.DeltaPercentSamples = buffer[index++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref index);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref index);
                inSensor.FreqMult = buffer.ToUShort(ref index);
                inSensor.FreqDiv = buffer.ToUShort(ref index);
                inSensor.DigitalConfig = Extensions.TryParseEnum<DigitalConfigEnum>(buffer.ToUShort(ref index), inSensor.DigitalConfig);
                // Text fields have a fixed width of 3, 21 and 8 bytes. Padding NUL characters are
                // stripped, so a shorter name comes back without trailing zeros.
                inSensor.SensorUnit = buffer.SubArrayFromRefIdx(ref index, 3).ToArray().GetString().Replace("\0","");
                inSensor.SensorDescription = buffer.SubArrayFromRefIdx(ref index, 21).ToArray().GetString().Replace("\0", "");
                inSensor.SensorShortDesc = buffer.SubArrayFromRefIdx(ref index, 8).ToArray().GetString().Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref index);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref index));
                // Q is stored as a value in hundredths. A raw 70 becomes 0.70.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref index));
                inSensor.Vago_01 = buffer.ToUShort(ref index);
                // A zero divider is replaced with 1 after all fields are read. This keeps later
                // division by SensorDivider from dividing by zero.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void ChConfig_SetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, ByteArray buffer)
        {
            // At least 16 bits (2 bytes) are required, although only bits 0 to 10 are used.
            BitArray vetor = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (vetor.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] chModeValue = new byte[1];
            // BitArray.CopyTo packs element 0 into the lowest bit of the byte. Putting bit 1 first
            // and bit 0 second therefore gives a value with bit 1 as the low bit and bit 0 as the
            // high bit, ranging from 0 to 3.
            BitArray chModeBits = new BitArray(new bool[] { vetor.Get(1), vetor.Get(0) });
            chModeBits.CopyTo(chModeValue, 0);
            inSensor.ChConfig.ChMode = Extensions.TryParseEnum<ChModeEnum>(chModeValue[0], inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = vetor[2];
            byte[] chOffSetValue = new byte[1];
            // This packs the same way: bit 4 becomes the low bit and bit 3 the high bit.
            BitArray chOffSetBits = new BitArray(new bool[] { vetor.Get(4), vetor.Get(3) });
            chOffSetBits.CopyTo(chOffSetValue, 0);
            inSensor.ChConfig.ChOffSet = Extensions.TryParseEnum<ChOffSetEnum>(chOffSetValue[0], inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = vetor[5];
            inSensor.ChConfig.PercentMode = vetor[6];
            inSensor.ChConfig.PuSel = vetor[7];
            inSensor.ChConfig.DigitalInverted = vetor[8];
            inSensor.ChConfig.DigitalFilter_EN = vetor[9];
            inSensor.ChConfig.Calibrated = vetor[10];
        }

        private void LineaTable_SetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, ByteArray buffer)
        {
            // The table is cleared first so it never carries over points from an earlier load.
            // Afterwards it always holds exactly IN_SENSOR_SIZE points.
            inSensor.LineaTable.Tabela.Clear();
            Int32 idx = 0;
            List<Double> listaX = new List<Double>();

            for (int i = 0; i < FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // All X values come first as unsigned shorts. The Y values follow as signed
                // shorts, which is why the X values are buffered and paired up in the second loop.
                listaX.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }

            for (int i = 0; i < FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Point i pairs the i-th X value with the i-th Y value read from the second half
                // of the block.
                FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaItem ponto = new FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaItem(listaX[i], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(ponto);
            }
        }

        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                Int32 index = 0;

                // The first 4 bytes hold the interface flag bits.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));

                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref index);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref index);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref index);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref index);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref index);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref index);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref index);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref index);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref index);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref index);

                // Each dash item takes a fixed SIZE_BYTES slice, and the number of slices is the
                // length of the DashItems array. The fields after the loop therefore sit at an
                // offset that depends on that count.
                for (Int32 i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref index);
                // The fuel flow unit is a fixed 4-byte text with its NUL padding removed.
                Ajuste.Interface.FuelFlowUnit = buffer.SubArrayFromRefIdx(ref index, 4).ToArray().GetString().Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref index);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref index);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void DashItem_SetData(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            // Each dash item is parsed from its own slice, so offsets start at 0.
            Int32 index = 0;

            interfaceDashItem.Row = buffer.ToShort(ref index);
            interfaceDashItem.Column = buffer.ToShort(ref index);
            interfaceDashItem.ComponentType = Extensions.TryParseEnum<ComponentTypeEnum>(buffer.ToUShort(ref index), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = Extensions.TryParseEnum<DashItemsEnum>(buffer.ToUShort(ref index), interfaceDashItem.DashItem);
            // The unit value is read only to move the index past its 2 bytes. Without this read,
            // ExibMin and every field after it would be taken from the wrong offset.
            var unit = buffer.ToShort(ref index);
            interfaceDashItem.ExibMin = buffer.ToShort(ref index);
            interfaceDashItem.ExibMax = buffer.ToShort(ref index);
            interfaceDashItem.AlarmType = Extensions.TryParseEnum<AlarmTypeEnum>(buffer.ToUShort(ref index), interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref index);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref index);
            interfaceDashItem.CautionValue = buffer.ToShort(ref index);
        }
    }
}
