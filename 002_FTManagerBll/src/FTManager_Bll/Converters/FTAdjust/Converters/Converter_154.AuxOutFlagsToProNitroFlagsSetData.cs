/*
 * Decodes raw configuration buffers into sections of the shared Ajuste.Config object: auxiliary
 * output flags, alert flags and thresholds, wheel flags, gear ramps and pro nitro flags. Each
 * method turns its buffer into a BitArray with BitMisc.ToReverseBitArray and reads positions from
 * it, either as single booleans or as runs of two or three bits packed into a small number and
 * handed to Extensions.TryParseEnum. The alert and gear ramp methods also read 16-bit values
 * through a cursor passed by reference and scale them to engineering units. Three of the five
 * methods reject a buffer whose bit array is too short with InvalidOperationException; the other
 * two do no length check.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Converte <see cref="ByteArray"/> para valores em <see cref="Adjust"/>.
    /// </summary>
    public partial class Converter_154 : IConverter
    {
        #region Properties

        #endregion

        #region Methods

        #region SET DATA
        /*
         *  IMPORTANTE:
         *  No Sistema, os vetores de bits começam pelo lado direito, e quando são apresados através de
         *  uma função como esta, perde-se seentido, formando inversões. Logo, neste método, utilizar o
         *  inverso dos bits para análise.
         * */
        /// <summary>
        /// Converte os dados para o campo <see cref="AuxOutFlagsType.DataLength"/>.
        /// </summary>
        /// <param name="buffer"></param>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            BitArray bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The layout below reads positions 0 to 63, so at least 64 bits are needed; any bits
            // past 63 are ignored.
            if (bitarray.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }
            else
            {
                // Two-bit fields are packed by building a small BitArray and copying it into one
                // byte, where array element 0 becomes the least significant bit. With { Get(1),
                // Get(0) }, the byte is Get(1)×1 + Get(0)×2, so the lower position is the high
                // bit: only position 0 set gives 2, and both set give 3.
                var testB0 = new byte[1];
                new BitArray(new[] { bitarray.Get(1), bitarray.Get(0) })
                    .CopyTo(testB0, 0);
                // The property's present value is passed as the second argument to TryParseEnum
                // alongside the packed byte; the same pattern is used for every packed enum in
                // this file.
                Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum(testB0[0], Ajuste.Config.AuxOutFlags.EletroMode_1);
                Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bitarray[2];
                Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bitarray[3];

                // Same two-bit packing for positions 4 and 5: only position 4 set gives 2.
                var testB1 = new byte[1];
                new BitArray(new[] { bitarray.Get(5), bitarray.Get(4) })
                    .CopyTo(testB1, 0);
                Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum(testB1[0], Ajuste.Config.AuxOutFlags.EletroMode_2);
                Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bitarray[6];
                Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bitarray[7];

                var testB2 = new byte[1];
                new BitArray(new[] { bitarray.Get(9), bitarray.Get(8) })
                    .CopyTo(testB2, 0);
                // Positions 8 and 9 hold the fuel pump mode; position 10 is a single flag.
                Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum(testB2[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);
                Ajuste.Config.AuxOutFlags.ShiftOutputEN = bitarray[10];

                // Positions 11 and 12 form the air conditioning actuation value, and 13 to 17 are
                // single flags.
                var testB4 = new byte[1];
                new BitArray(new[] { bitarray.Get(12), bitarray.Get(11) })
                    .CopyTo(testB4, 0);
                Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum(testB4[0], Ajuste.Config.AuxOutFlags.AC_Actuation);
                Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bitarray[13];
                Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bitarray[14];
                Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bitarray[15];
                Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bitarray[16];
                Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bitarray[17];

                var testB5 = new byte[1];
                // Three-bit fields follow the same rule with weights 1, 2 and 4 in array order, so
                // the byte is Get(20)×1 + Get(19)×2 + Get(18)×4. For example, positions 18 and 20
                // set give 4 + 1 = 5.
                new BitArray(new[] { bitarray.Get(20), bitarray.Get(19), bitarray.Get(18) })
                    .CopyTo(testB5, 0);
                Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum(testB5[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);
                Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bitarray[21];
                // A set bit selects Invertida and a clear bit selects Normal; the nitro output
                // signal at position 29 uses the same enum and rule.
                Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (bitarray[22] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal);
                Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bitarray[23];
                // A set bit selects Speed and a clear bit selects Time.
                Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (bitarray[24] ? AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed : AuxOutFlagsType.LaunchRevLimiterModeEnum.Time);

                // Positions 25 to 27 give the nitro mode, with position 25 as the weight-4 bit.
                var testB6 = new byte[1];
                new BitArray(new[] { bitarray.Get(27), bitarray.Get(26), bitarray.Get(25) })
                    .CopyTo(testB6, 0);
                Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum(testB6[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);
                Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bitarray[28];
                Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (bitarray[29] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal);
                Ajuste.Config.AuxOutFlags.NITRO_TempEN = bitarray[30];
                // Positions 31 to 39 are plain booleans copied one to one.
                Ajuste.Config.AuxOutFlags.MapOut_EN = bitarray[31];
                Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bitarray[32];
                Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bitarray[33];
                Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bitarray[34];
                Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bitarray[35];
                Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bitarray[36];
                Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bitarray[37];
                Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bitarray[38];
                Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bitarray[39];

                // Positions 40 to 42 give the gear detection mode, with 40 as the weight-4 bit,
                // for values 0 to 7.
                var testB7 = new byte[1];
                new BitArray(new[] { bitarray.Get(42), bitarray.Get(41), bitarray.Get(40) })
                    .CopyTo(testB7, 0);
                Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum(testB7[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);
                Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bitarray[43];
                Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bitarray[44];
                Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bitarray[45];

                // Positions 46 and 47 and then 48 and 49 form two separate two-bit modes, each
                // with the lower position as the weight-2 bit.
                var testB8 = new byte[1];
                new BitArray(new[] { bitarray.Get(47), bitarray.Get(46) })
                    .CopyTo(testB8, 0);
                Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum(testB8[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

                var testB9 = new byte[1];
                new BitArray(new[] { bitarray.Get(49), bitarray.Get(48) })
                    .CopyTo(testB9, 0);
                Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum(testB9[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
                Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bitarray[50];
                Ajuste.Config.AuxOutFlags.GearDetection_EN = bitarray[51];
                // The gear change output mode uses ShiftAlertModeEnum, like ShiftAlertMode at
                // position 59: a set bit means PorMarcha and a clear bit means Unico.
                Ajuste.Config.AuxOutFlags.GearChangeOutMode = (bitarray[52] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico);
                Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bitarray[53];
                Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bitarray[54];
                Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bitarray[55];
                Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bitarray[56];
                Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bitarray[57];
                Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bitarray[58];
                Ajuste.Config.AuxOutFlags.ShiftAlertMode = (bitarray[59] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico);
                Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bitarray[60];
                Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bitarray[61];
                Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bitarray[62];
                // Position 63 is the last one read and the reason the check above requires 64
                // bits. A set bit means Subida and a clear bit means Descida.
                Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (bitarray[63] ? AuxOutFlagsType.GearDetectionPulseModeEnum.Subida : AuxOutFlagsType.GearDetectionPulseModeEnum.Descida);
            }
        }

        /// <summary>
        /// Converte os dados para o campo <see cref="AlertFlagsType.DataLength"/>.
        /// </summary>
        /// <param name="buffer"></param>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // idx is the cursor shared by every read in this method. It is passed by reference, so
            // the order of the reads below decides which bytes feed which field. No length check
            // is made before reading.
            int idx = 0;
            // The first slice, AlertEnabledFlagsType.SIZE_BYTES long, holds one enable bit per
            // alert. Positions 0 to 14 are read in the same alert order used for the actions
            // below.
            BitArray bitarray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bitarray[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bitarray[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bitarray[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bitarray[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bitarray[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bitarray[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bitarray[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bitarray[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bitarray[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bitarray[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bitarray[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bitarray[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bitarray[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = bitarray[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = bitarray[14];

            // The next slice, AlertActionsFlagsType.SIZE_BYTES long, holds a three-bit action code
            // per alert, taken from consecutive positions with the highest position first in the
            // array passed to TryParseEnum.
            BitArray bitarray1 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray());
            // ExcessRPM uses positions 0 to 2, InjectionOpen uses 3 to 5, and so on in steps of
            // three up to InjectorsFail at 27 to 29.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { bitarray1[2], bitarray1[1], bitarray1[0] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { bitarray1[5], bitarray1[4], bitarray1[3] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { bitarray1[8], bitarray1[7], bitarray1[6] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { bitarray1[11], bitarray1[10], bitarray1[9] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { bitarray1[14], bitarray1[13], bitarray1[12] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { bitarray1[17], bitarray1[16], bitarray1[15] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { bitarray1[20], bitarray1[19], bitarray1[18] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { bitarray1[23], bitarray1[22], bitarray1[21] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { bitarray1[26], bitarray1[25], bitarray1[24] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { bitarray1[29], bitarray1[28], bitarray1[27] });
            // Positions 30 and 31 are not read. The groups start again at 32, so EGT_HI uses 32 to
            // 34 and FlexFuelSensor ends at 46.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { bitarray1[34], bitarray1[33], bitarray1[32] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { bitarray1[37], bitarray1[36], bitarray1[35] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { bitarray1[40], bitarray1[39], bitarray1[38] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { bitarray1[43], bitarray1[42], bitarray1[41] });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new[] { bitarray1[46], bitarray1[45], bitarray1[44] });

            // After the two flag slices come 16-bit values in a fixed order. ExcessRPM and
            // MinOilPressRPM_RPM are stored unscaled.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);
            // Tenths scaling: a raw 455 becomes 45.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1d;
            // Thousandths scaling, shared by all the pressure fields here: a raw 2500 becomes 2.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            // Engine temperature uses tenths, unlike the pressures around it: a raw 985 becomes
            // 98.5.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1d;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001d;
            var mflimit = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Converte os dados para o campo <see cref="WheelFlagsType.DataLength"/>.
        /// </summary>
        /// <param name="buffer"></param>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Only positions 0 to 13 are read, but the check requires at least 16 bits, that is
            // two full bytes.
            if (bitarray.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }
            else
            {
                // Tire type rule, also used at positions 1 and 5: a set bit means Slick and a
                // clear bit means Radial.
                Ajuste.Config.WheelFlags.FrontWheelType = (bitarray[0] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial);
                Ajuste.Config.WheelFlags.RearWheelType = (bitarray[1] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial);

                // Positions 2 and 3 pack into the traction type with the same two-bit rule as the
                // other methods: only position 2 set gives 2.
                var testB0 = new byte[1];
                new BitArray(new[] { bitarray.Get(3), bitarray.Get(2) })
                    .CopyTo(testB0, 0);
                Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum(testB0[0], Ajuste.Config.WheelFlags.TractionType);
                Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bitarray[4];
                Ajuste.Config.WheelFlags.DriveshaftWheelType = (bitarray[5] ? WheelFlagsType.WheelTireTypeEnum.Slick : WheelFlagsType.WheelTireTypeEnum.Radial);

                // Positions 6 and 7 are skipped. The front data source comes from positions 8 to
                // 10 through BitMisc.BitsToInt, with the highest position first in the array.
                Ajuste.Config.WheelFlags.FrontDataSource = Extensions.TryParseEnum(
                    BitMisc.BitsToInt(new[] { bitarray.Get(10), bitarray.Get(9), bitarray.Get(8) }),
                    Ajuste.Config.WheelFlags.FrontDataSource
                );
                // The rear data source uses positions 11 to 13 in the same way; positions 14 and
                // 15 are not read.
                Ajuste.Config.WheelFlags.RearDataSource = Extensions.TryParseEnum(
                    BitMisc.BitsToInt(new[] { bitarray.Get(13), bitarray.Get(12), bitarray.Get(11) }),
                    Ajuste.Config.WheelFlags.RearDataSource
                );
            }
        }

        /// <summary>
        /// Converte os dados para o campo <see cref="GearRampTable.DataLength"/>.
        /// </summary>
        /// <param name="buffer"></param>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int idx = 0; // contador auxiliar para <see cref="ByteArray.ToShort"/>

            // Clearing first means the table ends up holding only the entries decoded from this
            // buffer, keyed 0 to GEARRAMPTABLECAPACITY − 1.
            Ajuste.Config.GearRamps.Table.Clear();
            // Each entry takes two consecutive 16-bit values, so the buffer must supply 2 ×
            // GEARRAMPTABLECAPACITY shorts in delay, time order.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var ramp = new GearRampItem();
                // The delay is stored in tenths: a raw 25 becomes 2.5.
                ramp.Atraso = Convert.ToDouble(buffer.ToShort(ref idx)) / 10d;
                // The time is stored in hundredths: a raw 150 becomes 1.5.
                ramp.Tempo = Convert.ToDouble(buffer.ToShort(ref idx)) / 100d;
                // The loop counter is used as the key, so the entries follow buffer order.
                Ajuste.Config.GearRamps.Table.Add(i, ramp);
            }
        }

        /// <summary>
        /// Converte os dados para o campo <see cref="ProNitroFlagsType.DataLength"/>.
        /// </summary>
        /// <param name="buffer"></param>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Only positions 0 to 3 are read, yet at least 16 bits are required.
            if (bitarray.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }
            else
            {
                Ajuste.Config.ProNitroFlags.Enabled = bitarray[0];
                // Positions 1 and 2 pack into the start mode with position 1 as the weight-2 bit:
                // only position 1 set gives 2, and both set give 3.
                var testB0 = new byte[1];
                new BitArray(new[] { bitarray.Get(2), bitarray.Get(1) })
                    .CopyTo(testB0, 0);
                Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum(testB0[0], Ajuste.Config.ProNitroFlags.StartMode);
                // A set bit selects Invertida and a clear bit selects Normal.
                Ajuste.Config.ProNitroFlags.OutputMode = (bitarray[3] ? ProNitroFlagsType.ProNitroOutputModeEnum.Invertida : ProNitroFlagsType.ProNitroOutputModeEnum.Normal);
            }
        }
        #endregion

        #endregion

    }


}
