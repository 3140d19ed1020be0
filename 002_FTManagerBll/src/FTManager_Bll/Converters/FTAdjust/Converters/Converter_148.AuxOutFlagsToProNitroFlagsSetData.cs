/*
 * Decodes raw configuration buffers into the Ajuste.Config sections for auxiliary outputs, alerts,
 * wheels, gear ramps and ProNitro, with one private method per section that writes its results
 * straight into the shared Ajuste.Config object. The flag methods turn the buffer into a bit array
 * with ToReverseBitArray and read fixed bit indexes. A single bit becomes a boolean or a two-value
 * enum, while runs of two or three bits are packed into an integer and passed to TryParseEnum.
 * AlertasFlags_SetData and GearRamps_SetData also read 16-bit values through a running index and
 * scale them to decimals. The methods share no state except the configuration, and each overwrites
 * only the section it decodes.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_148 : IConverter
    {

        #region Métodos

        /// <summary>
        /// Reads 64 bits in fixed positions, consumed in ascending order from index 0 to 63 with no
        /// gaps, so widening or narrowing one field would shift every later index.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            var bitValue = buffer.ToArray().ToReverseBitArray();

            // Index 63 is the highest bit read, so a buffer shorter than 8 bytes would make the
            // indexers below throw; this check fails early with one clear error instead.
            if (bitValue.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");


            var _toByte = new byte[1];
            // BitArray.CopyTo puts the array's first element in the least significant bit of the
            // byte, so listing bit 1 before bit 0 makes bit 0 the high bit: bit 0 set and bit 1
            // clear gives 2, and both set give 3. The current property value is passed to
            // TryParseEnum together with the number.
            var _bitToByte = new BitArray(new bool[] { bitValue.Get(1), bitValue.Get(0) });

            _bitToByte.CopyTo(_toByte, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)_toByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bitValue[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bitValue[3];

            _toByte = new byte[1];
            _bitToByte = new BitArray(new bool[] { bitValue.Get(5), bitValue.Get(4) });

            _bitToByte.CopyTo(_toByte, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)_toByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bitValue[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bitValue[7];

            _toByte = new byte[1];
            _bitToByte = new BitArray(new bool[] { bitValue.Get(9), bitValue.Get(8) });

            _bitToByte.CopyTo(_toByte, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)_toByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bitValue[10];

            _toByte = new byte[1];
            _bitToByte = new BitArray(new bool[] { bitValue.Get(12), bitValue.Get(11) });

            _bitToByte.CopyTo(_toByte, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)_toByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bitValue[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bitValue[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bitValue[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bitValue[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bitValue[17];

            _toByte = new byte[1];
            // This is a three-bit field in the same order: bit 18 has weight 4, bit 19 weight 2
            // and bit 20 weight 1, so bits 18 and 20 set with bit 19 clear give 5.
            _bitToByte = new BitArray(new[] { bitValue.Get(20), bitValue.Get(19), bitValue.Get(18) });
            _bitToByte.CopyTo(_toByte, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)_toByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bitValue[21];
            // Single-bit enum fields are cast from 0 or 1, so only the enum members with those two
            // values can result.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bitValue[22] ? 1 : 0);

            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bitValue[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (LaunchRevLimiterModeEnum)(bitValue[24] ? 1 : 0);

            _toByte = new byte[1];
            _bitToByte = new BitArray(new[] { bitValue.Get(27), bitValue.Get(26), bitValue.Get(25) });
            _bitToByte.CopyTo(_toByte, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)_toByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bitValue[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bitValue[29] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bitValue[30];

            // Bits 31 to 39 are plain on/off flags copied directly.
            Ajuste.Config.AuxOutFlags.MapOut_EN = bitValue[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bitValue[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bitValue[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bitValue[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bitValue[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bitValue[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bitValue[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bitValue[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bitValue[39];

            _toByte = new byte[1];
            // The gear detection mode uses bits 40 to 42, with bit 40 as the weight-4 bit.
            _bitToByte = new BitArray(new[] { bitValue.Get(42), bitValue.Get(41), bitValue.Get(40) });
            _bitToByte.CopyTo(_toByte, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)_toByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bitValue[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bitValue[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bitValue[45];

            _toByte = new byte[1];
            // There are two consecutive two-bit modes: bits 46 and 47 for the retard mode and bits
            // 48 and 49 for the rev limiter mode, each with the lower index as the high bit.
            _bitToByte = new BitArray(new[] { bitValue.Get(47), bitValue.Get(46)});
            _bitToByte.CopyTo(_toByte, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)_toByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            _toByte = new byte[1];
            _bitToByte = new BitArray(new[] { bitValue.Get(49), bitValue.Get(48)});
            _bitToByte.CopyTo(_toByte, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)_toByte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bitValue[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bitValue[51];
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (ShiftAlertModeEnum)(bitValue[52] ? 1 : 0);

            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bitValue[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bitValue[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bitValue[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bitValue[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bitValue[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bitValue[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (ShiftAlertModeEnum)(bitValue[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bitValue[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bitValue[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bitValue[62];
            // Bit 63 is the last bit read and is the reason for the 64-bit minimum checked above.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (GearDetectionPulseModeEnum)(bitValue[63] ? 1 : 0);
        }


        /// <summary>
        /// Reads the buffer as three consecutive parts through the shared read index: the
        /// enabled-flags block, the actions block, then twelve 16-bit values. Every
        /// SubArrayFromRefIdx and ToShort call receives read by reference, so these statements must
        /// stay in this order for each field to come from its own offset.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            int read = 0;

            var buffer_src = buffer
                .SubArrayFromRefIdx(ref read, AlertEnabledFlagsType.SIZE_BYTES);

            var bit_data = buffer_src.ToArray().ToReverseBitArray();

            // The enabled flags use one bit per alert, at indexes 0 to 12, in the same alert order
            // as the action fields below.
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bit_data[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bit_data[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bit_data[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bit_data[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bit_data[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bit_data[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bit_data[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bit_data[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bit_data[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bit_data[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bit_data[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bit_data[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bit_data[12];


            buffer_src = buffer
                .SubArrayFromRefIdx(ref read, AlertActionsFlagsType.SIZE_BYTES);

            bit_data = buffer_src.ToArray().ToReverseBitArray();

            // Each alert action is three bits, passed with the highest index first, matching the
            // order used for the BitArray groups in the other methods; ExcessRPM takes bits 0 to
            // 2, InjectionOpen bits 3 to 5, and so on.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new[] {
                    bit_data[2],
                    bit_data[1],
                    bit_data[0]
                }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new[]{
                    bit_data[5],
                    bit_data[4],
                    bit_data[3]
                }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new[] {
                    bit_data[8],
                    bit_data[7],
                    bit_data[6]
                }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();


            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new[] {
                    bit_data[11],
                    bit_data[10],
                    bit_data[9]
                }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();


            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new[] {
                    bit_data[14],
                    bit_data[13],
                    bit_data[12]
                }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();


            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new[] {
                    bit_data[17],
                    bit_data[16],
                    bit_data[15]
                }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();


            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new[] {
                    bit_data[20],
                    bit_data[19],
                    bit_data[18]
                }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();


            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new[] {
                    bit_data[23],
                    bit_data[22],
                    bit_data[21]
                }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();


            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new[] {
                    bit_data[26],
                    bit_data[25],
                    bit_data[24]
                }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();



            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new[] {
                    bit_data[29],
                    bit_data[28],
                    bit_data[27]
                }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();


            // EGT_HI starts at bit 32, so bits 30 and 31, which lie between InjectorsFail and
            // EGT_HI, are not read.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new[] {
                    bit_data[34],
                    bit_data[33],
                    bit_data[32]
                }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();


            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new[] {
                    bit_data[37],
                    bit_data[36],
                    bit_data[35]
                }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();


            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new[]{
                    bit_data[40],
                    bit_data[39],
                    bit_data[38]
                }
                .TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();


            // From here on, values are read as 16-bit numbers from the main buffer, continuing at
            // the offset left after the two flag blocks; ExcessRPM is stored without scaling.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer
                .ToShort(ref read);

            // This value is scaled by 0.1, so a raw 455 becomes 45.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer
                .ToShort(ref read)) * 0.1;

            // Pressures use a scale of 0.001, so a raw 2500 becomes 2.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer
                .ToShort(ref read)) * 0.001;

            // The RPM paired with the minimum oil pressure is stored raw, like ExcessRPM.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer
                .ToShort(ref read);

            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer
                .ToShort(ref read)) * 0.001;

            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer
                .ToShort(ref read)) * 0.001;

            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer
                .ToShort(ref read)) * 0.001;

            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer
                .ToShort(ref read)) * 0.001;

            // The engine temperature limit uses the 0.1 scale, so a raw 1050 becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer
                .ToShort(ref read)) * 0.1;

            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer
                .ToShort(ref read)) * 0.001;

            // This value is read into a local and then scaled by 0.001, like the other pressures.
            var DifFuelPress_Error = buffer
                .ToShort(ref read);

            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(DifFuelPress_Error) * 0.001;

            // The last short is consumed into reserved and is not copied into the configuration.
            var reserved = buffer
                .ToShort(ref read);
        }

        /// <summary>
        /// Decodes the wheel and tire settings from at least 16 bits; bits 6, 7, 14 and 15 are not
        /// read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var bitValue = buffer.ToArray().ToReverseBitArray();

            if (bitValue.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WheelFlags.FrontWheelType = (WheelTireTypeEnum)(bitValue[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelTireTypeEnum)(bitValue[1] ? 1 : 0);

            var _toByte = new byte[1];
            // Traction type is a two-bit field with bit 2 as the high bit, so bit 2 set and bit 3
            // clear gives 2.
            var _bitToByte = new BitArray(new bool[] { bitValue.Get(3), bitValue.Get(2) });

            _bitToByte.CopyTo(_toByte, 0);

            Ajuste.Config.WheelFlags.TractionType = ((int)_toByte[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bitValue[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelTireTypeEnum)(bitValue[5] ? 1 : 0);

            // The data-source bits are passed to BitsToInt in the same high-index-first order as
            // the BitArray groups; the front source uses bits 8 to 10 and the rear source bits 11
            // to 13.
            var _typeVal = new[] { bitValue.Get(10), bitValue.Get(9), bitValue.Get(8) }.BitsToInt();
            Ajuste.Config.WheelFlags.FrontDataSource = _typeVal.TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);

            _typeVal = new[] { bitValue.Get(13), bitValue.Get(12), bitValue.Get(11) }.BitsToInt();
            Ajuste.Config.WheelFlags.RearDataSource = _typeVal.TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY pairs of 16-bit values, delay
        /// first and time second, read through the running adjRefIdx.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int adjRefIdx = 0;

            var atraso = 0d;
            var tempo = 0d;

            // Clearing first leaves the table holding exactly the entries from this buffer, keyed
            // 0 to capacity minus one, without mixing in entries from an earlier load.
            Ajuste.Config.GearRamps.Table.Clear();

            for (var i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var rampItem = new GearRampItem();

                atraso = Convert.ToDouble(buffer.ToShort(ref adjRefIdx));
                tempo = Convert.ToDouble(buffer.ToShort(ref adjRefIdx));

                // Atraso is stored in tenths and Tempo in hundredths, so raw values 25 and 150
                // give 2.5 and 1.5.
                rampItem.Atraso = atraso / 10d;
                rampItem.Tempo = tempo / 100d;

                Ajuste.Config.GearRamps.Table.Add(i, rampItem);
            }
        }

        /// <summary>
        /// Requires at least 16 bits, although only bits 0 to 3 are read: bit 0 enables the
        /// feature, bits 1 and 2 form the start mode with bit 1 as the high bit, and bit 3 selects
        /// one of two output modes.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var bitValue = buffer.ToArray().ToReverseBitArray();

            if (bitValue.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = bitValue[0];

            var _toByte = new byte[1];
            var _bitToByte = new BitArray(new bool[] { bitValue.Get(2), bitValue.Get(1) });

            _bitToByte.CopyTo(_toByte, 0);

            Ajuste.Config.ProNitroFlags.StartMode = ((int)_toByte[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);

            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroOutputModeEnum)(bitValue.Get(3) ? 1 : 0);
        }

        #endregion
    }
}
