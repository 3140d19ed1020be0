/*
 * Decodes packed configuration buffers into sections of Ajuste.Config: auxiliary output flags,
 * alert flags and thresholds, wheel flags, the gear ramp table and pro nitro flags. Each method
 * takes one ByteArray and writes straight into its own section, so the methods share only
 * Ajuste.Config and do not depend on each other's call order. Flag blocks are turned into a bit
 * array with ToReverseBitArray. Multi-bit fields are rebuilt by copying chosen bits into a byte,
 * with the lowest bit index ending up as the high-order bit of the value. Numeric blocks are read
 * as consecutive shorts through a running index and scaled into doubles.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_151 : IConverter
    {

        /// <summary>
        /// Decodes the 64-bit auxiliary output block into Ajuste.Config.AuxOutFlags, overwriting
        /// every property of that section that it touches on each call.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            // Bit indexes used below are positions in the array returned by ToReverseBitArray, not
            // raw bit positions within each byte. The single-bit fields read those positions
            // directly as booleans.
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            // A buffer that yields fewer than 64 bits is rejected before any property is assigned,
            // so the section keeps its previous values. Bits beyond 63 are ignored.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //0,1 -> 2bits Eletro 1 Mode (0 Desativado, 1 Only RPM, 2 map&RPM)
            byte[] val = new byte[1];
            // The pair is listed higher index first because BitArray.CopyTo packs element 0 into
            // the least significant bit of the byte, so bit 0 becomes the high-order bit of the
            // mode. Example: bits[0]=true and bits[1]=false give {false,true}, which copies to
            // val[0]=2.
            BitArray b = new BitArray(new[] { bits.Get(1), bits.Get(0) });
            // val is a fresh one-byte array, so the bits not covered by the BitArray stay zero.
            // val[0] therefore ranges 0–3 for two-bit groups and 0–7 for three-bit groups.
            b.CopyTo(val, 0);
            // The decoded number is handed to Extensions.TryParseEnum together with the property's
            // current value.
            Ajuste.Config.AuxOutFlags.EletroMode_1 =
                Extensions.TryParseEnum((int)val[0], Ajuste.Config.AuxOutFlags.EletroMode_1);

            //2
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];

            //3
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];


            //4,5 -> 2bits Eletro 2 Mode (0 Desativado, 1 Only RPM, 2 map&RPM)
            val = new byte[1];
            // Same two-bit pattern as Eletro 1, moved to bits 4 and 5, with bit 4 as the
            // high-order bit. Example: bits[4]=false and bits[5]=true give 1.
            b = new BitArray(new[] { bits.Get(5), bits.Get(4) });
            b.CopyTo(val, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 =
                Extensions.TryParseEnum((int)val[0], Ajuste.Config.AuxOutFlags.EletroMode_2);

            //6
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];

            //7
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];


            //8,9 -> 2 bits BombaGasolina (0 Mode, 1 Auto RPM, 2 Auto MAP)
            val = new byte[1];
            // Fuel pump mode from bits 8–9, with bit 8 as the high-order bit. Example:
            // bits[8]=true and bits[9]=false give 2.
            b = new BitArray(new[] { bits.Get(9), bits.Get(8) });
            b.CopyTo(val, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode =
                Extensions.TryParseEnum((int)val[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);

            //10 -> 1bit ShiftAlert/FixLabs/NOSPanel
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];

            //11,12 -> AC_Controle (0 Normal, 1 ON/OFF, 2 Kick)
            val = new byte[1];
            // AC actuation from bits 11–12, with bit 11 as the high-order bit. Example: both bits
            // set give 3.
            b = new BitArray(new[] { bits.Get(12), bits.Get(11) });
            b.CopyTo(val, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation =
                Extensions.TryParseEnum((int)val[0], Ajuste.Config.AuxOutFlags.AC_Actuation);

            //13
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];

            //14
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];

            //15
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];


            //16
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];

            //17
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];


            //18,19,20 -> 3bits BOOST_Mode (0 ON/OFF, 1 MAP*Speed, 2 MAP*RPM, 3 MAP,  4 KICK,  5 By AUX IN1)
            val = new byte[1];
            // Three-bit field: listing 20, 19, 18 gives bit 18 the value 4, bit 19 the value 2 and
            // bit 20 the value 1. Example: only bits[18] set gives 4, and bits 19 and 20 set give
            // 3.
            b = new BitArray(new[] { bits.Get(20), bits.Get(19), bits.Get(18) });
            b.CopyTo(val, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode =
                Extensions.TryParseEnum((int)val[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);

            //21
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];

            //22
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = bits[22] ?
                AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;


            //23
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];

            //24 -> 1 bit LaunchRevLimiter Mode (0 Velocidade, 1 RPM)
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = bits[24] ?
                AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed : AuxOutFlagsType.LaunchRevLimiterModeEnum.Time;


            //25,26,27 -> 3bits NITROS_Mode (0 ON/OFF, 1 MAP*Speed, 2 MAP*RPM, 3 MAP,  4 RPM 5 By AUX IN1)
            val = new byte[1];
            // Nitro mode uses the same three-bit layout as boost mode, on bits 25–27 with bit 25
            // as the high-order bit. Example: only bits[27] set gives 1.
            b = new BitArray(new[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            b.CopyTo(val, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode =
                Extensions.TryParseEnum((int)val[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);

            //28
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];

            //29
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = bits[29] ?
                AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;


            //30
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bits[30];



            //31
            Ajuste.Config.AuxOutFlags.MapOut_EN = bits[31];

            //32
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bits[32];

            //33
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bits[33];

            //34
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bits[34];



            //35
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bits[35];

            //36
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bits[36];

            //37
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bits[37];

            //38
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bits[38];

            //39
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bits[39];

            //40,41,42 -> 3bits GearDetectionMode (0 RPM&MAP, 1 Speed, 2 AUX IN2)
            val = new byte[1];
            // Gear detection mode takes three bits, 40–42, so values up to 7 can reach
            // TryParseEnum. Example: only bits[41] set gives 2.
            b = new BitArray(new[] { bits.Get(42), bits.Get(41), bits.Get(40) });
            b.CopyTo(val, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode =
                Extensions.TryParseEnum((int)val[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);

            //43
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];

            //44
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];

            //45
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];

            //46,47 -> 2bits Speed Detection (0 Wheel Speed, 1 Shaft Speed, 2 GPS)
            val = new byte[1];
            // Bits 46–47 and 48–49 are decoded the same way but feed two separate properties: the
            // retard mode here and the rev limiter mode below.
            b = new BitArray(new[] { bits.Get(47), bits.Get(46) });
            b.CopyTo(val, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode =
                Extensions.TryParseEnum((int)val[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            //48,49 -> 2bits Speed Detection (0 Wheel Speed, 1 Shaft Speed, 2 GPS)
            val = new byte[1];
            // Bit 48 is the high-order bit. Example: bits[48]=false and bits[49]=true give 1.
            b = new BitArray(new[] { bits.Get(49), bits.Get(48) });
            b.CopyTo(val, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode =
                Extensions.TryParseEnum((int)val[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            //50
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];

            //51
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];

            //52
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = bits[52] ?
                AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico;

            //53
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];

            //54
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];

            //55
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];

            //56
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];

            //57
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];

            //58
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];
            //59
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = bits[59] ?
                AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico;

            //60
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];

            //61
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];

            //62
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];

            //63
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = bits[63] ?
                AuxOutFlagsType.GearDetectionPulseModeEnum.Subida : AuxOutFlagsType.GearDetectionPulseModeEnum.Descida;
        }

        /// <summary>
        /// Reads the alert block in a fixed order through one running index i: the enabled-flag
        /// bytes, then the action-flag bytes, then eleven threshold shorts and one reserved short.
        /// Each read takes i by reference, and the next read starts where the previous one left it.
        /// Inserting, removing or reordering a read therefore shifts every later field. No minimum
        /// length is checked here.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            //Carregar os alertas ativados nas flags
            int i = 0;

            // Only the first AlertEnabledFlagsType.SIZE_BYTES bytes are converted to bits. Bits
            // 0–12 map to thirteen alerts in the same order as the action fields below.
            var bits = buffer.SubArrayFromRefIdx(ref i, AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bits[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bits[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bits[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bits[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bits[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bits[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bits[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bits[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bits[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bits[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bits[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bits[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bits[12];

            //Ações de cada alerta em três bits cada(0 - não usa, 1 - set bit output, 2 - cut e set bit output, 4 - cut, 5 - set bit output invertido )
            bits = buffer.SubArrayFromRefIdx(ref i, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            // Each action is a three-bit group listed highest index first, as in the other
            // multi-bit fields of this file. ExcessRPM uses bits 0–2, InjectionOpen uses 3–5, and
            // so on in steps of three.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new[] { bits[2], bits[1], bits[0] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new[] { bits[5], bits[4], bits[3] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new[] { bits[8], bits[7], bits[6] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new[] { bits[11], bits[10], bits[9] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new[] { bits[14], bits[13], bits[12] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new[] { bits[17], bits[16], bits[15] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new[] { bits[20], bits[19], bits[18] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new[] { bits[23], bits[22], bits[21] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new[] { bits[26], bits[25], bits[24] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // After InjectorsFail takes bits 27–29, bits 30 and 31 are never read. EGT_HI resumes
            // at bit 32, so the last three actions sit in bits 32–40.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new[] { bits[29], bits[28], bits[27] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new[] { bits[34], bits[33], bits[32] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new[] { bits[37], bits[36], bits[35] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new[] { bits[40], bits[39], bits[38] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();


            //Regulagem dos alertas
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref i);
            // Tenths scale: a raw 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            // Thousandths scale, shared by all the pressure thresholds: a raw 2500 becomes 2.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref i);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            // Engine temperature uses tenths, like the injector percentage: a raw 1050 becomes
            // 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            //Reservado
            buffer.ToShort(ref i);
        }

        /// <summary>
        /// Decodes the wheel flags into Ajuste.Config.WheelFlags. Bits 6–7 and bits 14 and above
        /// are not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            // At least 16 bits are required; a shorter buffer throws before any wheel property
            // changes.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //Bit 0
            Ajuste.Config.WheelFlags.FrontWheelType = bits[0] ?
                                             WheelFlagsType.WheelTireTypeEnum.Slick :
                                             WheelFlagsType.WheelTireTypeEnum.Radial;

            //Bit 1
            Ajuste.Config.WheelFlags.RearWheelType = bits[1] ?
                                             WheelFlagsType.WheelTireTypeEnum.Slick :
                                             WheelFlagsType.WheelTireTypeEnum.Radial;

            //Bit 2 e 3

            byte[] val = new byte[1];
            // Traction type uses bit 2 as the high-order bit. Example: bits[2]=true and
            // bits[3]=false give {false,true}, so val[0]=2.
            BitArray tractionTypeBits = new BitArray(new[] { bits.Get(3), bits.Get(2) });
            tractionTypeBits.CopyTo(val, 0);
            // The front and rear data sources that follow are built from bit triples listed
            // highest index first (10,9,8 and 13,12,11) and converted with BitMisc.BitsToInt.
            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum((int)val[0], Ajuste.Config.WheelFlags.TractionType);

            //Bit 4
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];

            //Bit 5
            Ajuste.Config.WheelFlags.DriveshaftWheelType = bits[5] ?
                                                      WheelFlagsType.WheelTireTypeEnum.Slick :
                                                      WheelFlagsType.WheelTireTypeEnum.Radial;

            //Bit 8,9,10 Fonte de informação da roda dianteira
            Ajuste.Config.WheelFlags.FrontDataSource =
                Extensions.TryParseEnum(
                    BitMisc.BitsToInt(new[] { bits.Get(10), bits.Get(9), bits.Get(8) }),
                    Ajuste.Config.WheelFlags.FrontDataSource);

            //Bit 11,12,13 Fonte de informação da roda traseira
            Ajuste.Config.WheelFlags.RearDataSource =
                Extensions.TryParseEnum(
                    BitMisc.BitsToInt(new[] { bits.Get(13), bits.Get(12), bits.Get(11) }),
                    Ajuste.Config.WheelFlags.RearDataSource);

        }

        /// <summary>
        /// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY consecutive pairs of shorts,
        /// each pair holding a delay and then a time. There is no length check; the buffer has to
        /// hold two shorts per entry.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int i = 0;
            // Clearing first means the table holds only the entries read from this buffer, with
            // keys starting again from 0.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int j = 0; j < GearRampTable.GEARRAMPTABLECAPACITY; j++)
            {
                var item = new GearRampItem();
                // Delay in tenths: a raw 125 becomes 12.5. This read must come before Tempo,
                // because both share i.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref i)) / 10.0;
                // Time in hundredths: a raw 250 becomes 2.5.
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref i)) / 100.0;
                // Entries are keyed by their position j, from 0 to GEARRAMPTABLECAPACITY - 1.
                Ajuste.Config.GearRamps.Table.Add(j, item);
            }
        }

        /// <summary>
        /// Decodes the pro nitro flags into Ajuste.Config.ProNitroFlags. It requires at least 16
        /// bits, although only bits 0–3 are read.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //Bit 0
            Ajuste.Config.ProNitroFlags.Enabled = bits[0];

            //Bit 1 e 2
            byte[] val = new byte[1];
            // Start mode comes from bits 1–2, with bit 1 as the high-order bit. Example:
            // bits[1]=true and bits[2]=false give 2.
            BitArray startModeBits = new BitArray(new[] { bits.Get(2), bits.Get(1) });
            startModeBits.CopyTo(val, 0);
            // As with the other enum fields, the current StartMode value is passed alongside the
            // decoded number.
            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum((int)val[0], Ajuste.Config.ProNitroFlags.StartMode);

            //Bit 3
            Ajuste.Config.ProNitroFlags.OutputMode = bits.Get(3) ?
                                                ProNitroFlagsType.ProNitroOutputModeEnum.Invertida :
                                                ProNitroFlagsType.ProNitroOutputModeEnum.Normal;


        }


    }
}
