/*
 * Decodes packed binary buffers into settings on Ajuste.Config: single-bit flags, small multi-bit
 * enum fields, scaled 16-bit numbers and a gear ramp table. Each SetData method takes its own
 * buffer, writes only its own section of Ajuste.Config, and needs no other method to run first.
 * Flag blocks are turned into a bit array by BitMisc.ToReverseBitArray and read by fixed index, so
 * each index is a wire position that must match the sender's layout. The alert and ramp methods
 * instead walk their buffer with a running offset, so the order of the reads defines where each
 * value sits in the buffer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_133 : IConverter
    {
        /// <summary>
        /// Decodes the first auxiliary-output flag block, reading every position from 0 to 63 of
        /// the bit array. Multi-bit fields take the lower-numbered position as their most
        /// significant bit, and the resulting integer is passed to TryParseEnum together with the
        /// property's current value.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Indices up to 63 are read below, so at least 64 bits (8 bytes) are needed; a shorter
            // buffer throws here, before any AuxOutFlags property is written.
            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] tempValue;
            tempValue = new byte[1];
            // The bits are listed highest index first because BitArray.CopyTo puts element 0 in
            // the least significant bit of the byte. Here position 1 becomes bit 0 and position 0
            // becomes bit 1, so position 0 set with position 1 clear gives 2, and both set gives
            // 3.
            var _tempValue = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) } );
            _tempValue.CopyTo(tempValue, 0);
            // The 0 to 3 value is cast to int for TryParseEnum, which also receives the current
            // EletroMode_1 as its second argument.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)tempValue[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bitArray[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bitArray[3];

            // A new zeroed byte is made for each field, so every value is built starting from
            // zero.
            tempValue = new byte[1];
            // Same two-bit layout as the first electro field, shifted to positions 4 and 5, with
            // position 4 as the high bit.
            _tempValue = new BitArray(new bool[] { bitArray.Get(5), bitArray.Get(4) });
            _tempValue.CopyTo(tempValue, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)tempValue[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bitArray[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bitArray[7];

            tempValue = new byte[1];
            _tempValue = new BitArray(new bool[] { bitArray.Get(9), bitArray.Get(8) });
            _tempValue.CopyTo(tempValue, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)tempValue[0]).TryParseEnum<AuxOutFlagsType.FuelPumpModeEnum>(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bitArray[10];

            tempValue = new byte[1];
            // The AC actuation mode comes from positions 11 and 12. It is followed by three
            // single-bit AC conditions at 13 to 15.
            _tempValue = new BitArray(new bool[] { bitArray.Get(12), bitArray.Get(11) });
            _tempValue.CopyTo(tempValue, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)tempValue[0]).TryParseEnum<AuxOutFlagsType.AC_ActuationEnum>(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bitArray[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bitArray[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bitArray[15];

            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bitArray[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bitArray[17];

            tempValue = new byte[1];
            // A three-bit field, with position 18 as the high bit and 20 as the low bit. For
            // example, 18 set, 19 clear and 20 set gives 4 + 0 + 1 = 5 before enum parsing.
            _tempValue = new BitArray(new bool[] { bitArray.Get(20), bitArray.Get(19), bitArray.Get(18) });
            _tempValue.CopyTo(tempValue, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)tempValue[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bitArray[21];
            // A set bit 22 selects Invertida and a clear one selects Normal. NITRO_SinalSaida uses
            // the same mapping at bit 29.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = bitArray[22] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;

            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bitArray[23];
            // A set bit 24 selects Speed and a clear one selects Time.
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = bitArray[24] ? AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed : AuxOutFlagsType.LaunchRevLimiterModeEnum.Time;

            tempValue = new byte[1];
            // The nitro mode uses the same three-bit layout and enum as BOOST_Mode, at positions
            // 25 to 27.
            _tempValue = new BitArray(new bool[] { bitArray.Get(27), bitArray.Get(26), bitArray.Get(25) });
            _tempValue.CopyTo(tempValue, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)tempValue[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bitArray[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = bitArray[29] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bitArray[30];

            Ajuste.Config.AuxOutFlags.MapOut_EN = bitArray[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bitArray[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bitArray[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bitArray[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bitArray[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bitArray[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bitArray[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bitArray[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bitArray[39];

            tempValue = new byte[1];
            // Gear detection mode is a three-bit field at positions 40 to 42, with 40 as the high
            // bit, giving values 0 to 7.
            _tempValue = new BitArray(new bool[] { bitArray.Get(42), bitArray.Get(41), bitArray.Get(40) });
            _tempValue.CopyTo(tempValue, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)tempValue[0]).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bitArray[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bitArray[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bitArray[45];

            tempValue = new byte[1];
            _tempValue = new BitArray(new bool[] { bitArray.Get(47), bitArray.Get(46) });
            _tempValue.CopyTo(tempValue, 0);
            // DriveShaftTimeBasedRetardMode and DriveShaftTimeBasedRevLimiterMode share
            // SpeedDetectionMondeEnum but read different position pairs: 46/47 here and 48/49
            // next.
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)tempValue[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            
            tempValue = new byte[1];
            _tempValue = new BitArray(new bool[] { bitArray.Get(49), bitArray.Get(48) });
            _tempValue.CopyTo(tempValue, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)tempValue[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bitArray[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bitArray[51];
            // GearChangeOutMode reuses ShiftAlertModeEnum: a set bit 52 gives PorMarcha and a
            // clear one gives Unico. ShiftAlertMode at bit 59 is mapped the same way.
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = bitArray[52] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico;
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bitArray[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bitArray[54];

            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bitArray[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bitArray[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bitArray[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bitArray[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = bitArray[59] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico;
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bitArray[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bitArray[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bitArray[62];
            // Position 63 is the last bit this method reads; set gives Subida, clear gives
            // Descida.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = bitArray[63] ? AuxOutFlagsType.GearDetectionPulseModeEnum.Subida : AuxOutFlagsType.GearDetectionPulseModeEnum.Descida;
        }

        /// <summary>
        /// Decodes the alert block in order: a bit section of enable flags, a bit section of alert
        /// actions, then a run of 16-bit thresholds. Numbers are scaled to engineering units by
        /// multiplying by 0.1 or 0.001.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // aux is the read position within buffer and is passed by ref to every read.
            // Reordering any statement below therefore changes which bytes each property receives.
            int aux = 0;

            // The enable section is AlertEnabledFlagsType.SIZE_BYTES long, and positions 0 to 9
            // hold one on/off flag per alert.
            var alertasFlags1 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref aux, AlertEnabledFlagsType.SIZE_BYTES).ToArray());
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = alertasFlags1[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = alertasFlags1[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = alertasFlags1[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = alertasFlags1[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = alertasFlags1[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = alertasFlags1[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = alertasFlags1[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = alertasFlags1[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = alertasFlags1[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = alertasFlags1[9];

            // In the action section each alert owns three consecutive positions, 3n to 3n+2, in
            // the same alert order as the enable flags. They are passed highest position first, so
            // ExcessRPM (n = 0) uses 2, 1, 0 and InjectorsFail (n = 9) uses 29, 28, 27.
            var alertasFlags2 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref aux, AlertActionsFlagsType.SIZE_BYTES).ToArray());
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new[] { alertasFlags2.Get(2), alertasFlags2.Get(1), alertasFlags2.Get(0) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new[] { alertasFlags2.Get(5), alertasFlags2.Get(4), alertasFlags2.Get(3) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new[] { alertasFlags2.Get(8), alertasFlags2.Get(7), alertasFlags2.Get(6) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new[] { alertasFlags2.Get(11), alertasFlags2.Get(10), alertasFlags2.Get(9) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new[] { alertasFlags2.Get(14), alertasFlags2.Get(13), alertasFlags2.Get(12) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new[] { alertasFlags2.Get(17), alertasFlags2.Get(16), alertasFlags2.Get(15) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new[] { alertasFlags2.Get(20), alertasFlags2.Get(19), alertasFlags2.Get(18) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new[] { alertasFlags2.Get(23), alertasFlags2.Get(22), alertasFlags2.Get(21) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new[] { alertasFlags2.Get(26), alertasFlags2.Get(25), alertasFlags2.Get(24) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new[] { alertasFlags2.Get(29), alertasFlags2.Get(28), alertasFlags2.Get(27) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            // The RPM threshold is stored exactly as read, with no scaling.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref aux);
            // The stored value is in tenths, so a raw 853 becomes 85.3.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;

            ///Alerta - Minima pressao do oleo no rpm
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
            // The RPM half of this alert is stored unscaled, unlike the pressure read just before
            // it.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref aux);

            // Pressures are in thousandths, so a raw 2500 becomes 2.5. The same factor applies to
            // the oil and fuel pressures on the following lines.
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
            // Engine temperature is in tenths, so a raw 1055 becomes 105.5.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.1;

            // The differential fuel pressure alert takes two consecutive values, pressure then
            // error, both in thousandths.
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.001;

            /// Provisorio mais não usado
            var reserved_00 = buffer.ToShort(ref aux);
        }

        /// <summary>
        /// Decodes the wheel and speed-source flags. The buffer must hold at least 16 bits, but
        /// only positions 0 to 7 are read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // For each tire-type bit, set means Slick and clear means Radial; the same mapping is
            // used for the rear wheel and the driveshaft wheel.
            Ajuste.Config.WheelFlags.FrontWheelType = bitArray[0] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;
            Ajuste.Config.WheelFlags.RearWheelType = bitArray[1] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;

            byte[] tempValue;
            tempValue = new byte[1];
            // Traction type is a two-bit field at positions 2 and 3, with 2 as the high bit; for
            // example, 2 clear and 3 set gives 1.
            var _tempValue = new BitArray(new bool[] { bitArray.Get(3), bitArray.Get(2) });
            _tempValue.CopyTo(tempValue, 0);
            Ajuste.Config.WheelFlags.TractionType = ((int)tempValue[0]).TryParseEnum<WheelFlagsType.TractionTypeEnum>(Ajuste.Config.WheelFlags.TractionType);

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bitArray[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = bitArray[5] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial;
            // For each speed-source bit, set means CAN and clear means WhiteWire; the front uses
            // bit 6 and the rear uses bit 7.
            Ajuste.Config.WheelFlags.FrontDataSource = bitArray[6] ? WheelFlagsType.SpeedSourceTypeEnum.CAN : WheelFlagsType.SpeedSourceTypeEnum.WhiteWire;
            Ajuste.Config.WheelFlags.RearDataSource = bitArray[7] ? WheelFlagsType.SpeedSourceTypeEnum.CAN : WheelFlagsType.SpeedSourceTypeEnum.WhiteWire;
        }

        /// <summary>
        /// Rebuilds the gear ramp table from a buffer of GEARRAMPTABLECAPACITY consecutive entries,
        /// each made of two 16-bit values.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int aux = 0;
            // Clearing first means that afterwards the table holds only entries decoded from this
            // buffer, keyed 0 up to capacity minus one.
            Ajuste.Config.GearRamps.Table.Clear();

            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var item = new GearRampItem();

                // Atraso is stored in tenths and Tempo in hundredths, so raw values 125 and 250
                // become 12.5 and 2.5. Atraso must be read first because aux moves on after each
                // read.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref aux)) / 10.0;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref aux)) / 100.0;

                // The loop index is the key, so entries keep their order in the buffer.
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Decodes the ProNitro flags: an enable bit, a two-bit start mode and an output polarity
        /// bit. At least 16 bits are required, and positions 0 to 3 are used.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = bitArray[0];

            byte[] tempValue;
            tempValue = new byte[1];
            // Start mode is read from positions 1 and 2, with 1 as the high bit; for example, 1
            // set and 2 clear gives 2.
            var _tempValue = new BitArray(new bool[] { bitArray.Get(2), bitArray.Get(1) });
            _tempValue.CopyTo(tempValue, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((int)tempValue[0]).TryParseEnum<ProNitroFlagsType.ProNitroStartModeEnum>(Ajuste.Config.ProNitroFlags.StartMode);

            // A set bit 3 selects Invertida and a clear one selects Normal.
            Ajuste.Config.ProNitroFlags.OutputMode = bitArray.Get(3) ? ProNitroFlagsType.ProNitroOutputModeEnum.Invertida : ProNitroFlagsType.ProNitroOutputModeEnum.Normal;
        }

        /// <summary>
        /// Decodes the second auxiliary-output flag block, reading positions 0 to 51 as single
        /// flags and two- or three-bit fields. Multi-bit fields use the same high-bit-first layout
        /// as AuxOutFlags_SetData.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bitArray[0];

            byte[] tempValue;
            tempValue = new byte[1];
            // AuxLambdaType is three bits at positions 1 to 3, with 1 as the high bit; for
            // example, 1 clear, 2 set and 3 set gives 0 + 2 + 1 = 3.
            var _tempValue = new BitArray(new bool[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) });
            _tempValue.CopyTo(tempValue, 0);
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)tempValue[0]).TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bitArray[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bitArray[5];

            tempValue = new byte[1];
            _tempValue = new BitArray(new bool[] { bitArray.Get(7), bitArray.Get(6) });
            _tempValue.CopyTo(tempValue, 0);
            // The activation mode comes from positions 6 and 7. It is followed by four single-bit
            // conditions (RPM, TPS, driveshaft, speed) at positions 8 to 11.
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)tempValue[0]).TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bitArray[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bitArray[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bitArray[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bitArray[11];

            tempValue = new byte[1];
            _tempValue = new BitArray(new bool[] { bitArray.Get(13), bitArray.Get(12) });
            _tempValue.CopyTo(tempValue, 0);
            // The map output mode comes from positions 12 and 13, with its RPM and TPS enables
            // right after at 14 and 15.
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)tempValue[0]).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(Ajuste.Config.AuxOutFlags2.MapOutputMode);

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bitArray[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bitArray[15];

            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bitArray[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bitArray[17];

            tempValue = new byte[1];
            _tempValue = new BitArray(new bool[] { bitArray.Get(19), bitArray.Get(18) });
            _tempValue.CopyTo(tempValue, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)tempValue[0]).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bitArray[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bitArray[21];
            // Positions 22 to 25 configure the retard stage and positions 26 to 29 the cut stage,
            // in the same order: enable, invert outputs, height, yaw rate.
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bitArray[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bitArray[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bitArray[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bitArray[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bitArray[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bitArray[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bitArray[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bitArray[29];

            tempValue = new byte[1];
            _tempValue = new BitArray(new bool[] { bitArray.Get(31), bitArray.Get(30) });
            _tempValue.CopyTo(tempValue, 0);
            // The wheelie stage mode takes the last two positions of the first 32, with 30 as the
            // high bit.
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)tempValue[0]).TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            tempValue = new byte[1];
            _tempValue = new BitArray(new bool[] { bitArray.Get(33), bitArray.Get(32) });
            _tempValue.CopyTo(tempValue, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)tempValue[0]).TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bitArray[34];

            tempValue = new byte[1];
            _tempValue = new BitArray(new bool[] { bitArray.Get(36), bitArray.Get(35) });
            _tempValue.CopyTo(tempValue, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)tempValue[0]).TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            
            tempValue = new byte[1];
            _tempValue = new BitArray(new bool[] { bitArray.Get(38), bitArray.Get(37) });
            _tempValue.CopyTo(tempValue, 0);
            // Unlike the other two-bit fields, this 0 to 3 count is stored as the raw byte, with
            // no enum parsing.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = tempValue[0];
            
            tempValue = new byte[1];
            _tempValue = new BitArray(new bool[] { bitArray.Get(40), bitArray.Get(39) });
            _tempValue.CopyTo(tempValue, 0);
            // Bank B uses the same raw two-bit count as bank A, at positions 39 and 40.
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = tempValue[0];
            
            tempValue = new byte[1];
            _tempValue = new BitArray(new bool[] { bitArray.Get(42), bitArray.Get(41) });
            _tempValue.CopyTo(tempValue, 0);
            // The gear change output mode comes from positions 41 and 42; position 43, read next,
            // is a separate power-reduction enable.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)tempValue[0]).TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bitArray.Get(43);

            tempValue = new byte[1];
            _tempValue = new BitArray(new bool[] { bitArray.Get(45), bitArray.Get(44) });
            _tempValue.CopyTo(tempValue, 0);
            // The reset source is read from positions 44 and 45, and its two button-level flags
            // follow at 46 and 47.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)tempValue[0]).TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bitArray.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bitArray.Get(47);

            tempValue = new byte[1];
            _tempValue = new BitArray(new bool[] { bitArray.Get(49), bitArray.Get(48) });
            _tempValue.CopyTo(tempValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)tempValue[0]).TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // A set bit 50 selects KeepActive and a clear one selects Pulse.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = bitArray.Get(50) ? AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive : AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse;
            // Position 51 is the highest position this method reads.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bitArray.Get(51);
        }
    }
}
