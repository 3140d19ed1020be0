/*
 * Decodes raw configuration blocks into the Ajuste.Config object model and into individual input
 * and output sensor objects. The flag methods turn their whole buffer into a BitArray with
 * BitMisc.ToReverseBitArray and then assign single bits either as booleans or as two-state enums.
 * They also pack two or three neighbouring bits into a small integer that Extensions.TryParseEnum
 * resolves to an enum. The record methods walk their buffer with a local cursor passed by ref,
 * reading fixed-width integers in wire order and scaling some by decimal factors. Each method
 * starts at offset 0 of its own buffer and writes only the section it names, and the sensor
 * methods rethrow any failure wrapped in an exception that carries the sensor's name.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using System.Text;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_126 : IConverter
    {
        /// <summary>
        /// Unpacks the auxiliary-output flag word into Ajuste.Config.AuxOutFlags, mixing single-bit
        /// booleans, one-bit enums and two- or three-bit mode fields.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Every index read below lies in 0..63, so requiring at least 64 bits keeps all reads
            // inside the array; extra bits in a longer buffer are ignored.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] eletroMode1Value = new byte[1];

            // The two source bits are listed highest-index first because BitArray.CopyTo packs
            // element 0 into the least significant bit of the byte; with bits[0]=true and
            // bits[1]=false the new array is {false,true}, giving 0b10 = 2, so bits[0] is the high
            // bit of the field.
            var auxbits = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            auxbits.CopyTo(eletroMode1Value, 0);
            // The decoded number (0..3 for a two-bit field) is passed to TryParseEnum together
            // with the property's current value as the second argument.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum((int)eletroMode1Value[0], Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];

            byte[] eletroMode2Value = new byte[1];

            auxbits = new BitArray(new bool[] { bits.Get(5), bits.Get(4) });
            auxbits.CopyTo(eletroMode2Value, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum((int)eletroMode2Value[0], Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];

            byte[] fuelPumpModeValue = new byte[1];

            auxbits = new BitArray(new bool[] { bits.Get(9), bits.Get(8) });
            auxbits.CopyTo(fuelPumpModeValue, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum((int)fuelPumpModeValue[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);

            Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];

            byte[] acActuationValue = new byte[1];

            auxbits = new BitArray(new bool[] { bits.Get(12), bits.Get(11) });
            auxbits.CopyTo(acActuationValue, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum((int)acActuationValue[0], Ajuste.Config.AuxOutFlags.AC_Actuation);

            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];

            byte[] boostModeValue = new byte[1];

            // Three-bit field, so the value ranges 0..7 and bit 18 is the most significant: bits
            // 18=true, 19=false, 20=true give {true,false,true} from index 0, which CopyTo packs
            // as 0b101 = 5.
            auxbits = new BitArray(new bool[] { bits.Get(20), bits.Get(19), bits.Get(18) });
            auxbits.CopyTo(boostModeValue, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum((int)boostModeValue[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);

            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];
            // A cast from int always compiles and runs, so a set bit becomes enum value 1 and a
            // clear bit value 0 without any check against the enum's defined members.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bits[22] ? 1 : 0);

            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (LaunchRevLimiterModeEnum)(bits[24] ? 1 : 0);

            byte[] nitroModeValue = new byte[1];

            auxbits = new BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            auxbits.CopyTo(nitroModeValue, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum((int)nitroModeValue[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);

            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(bits[29] ? 1 : 0);

            Ajuste.Config.AuxOutFlags.NITRO_TempEN = bits[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN = bits[31];
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bits[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bits[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bits[34];

            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bits[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bits[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bits[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bits[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bits[39];

            byte[] gearDetectionModeValue = new byte[1];

            // Same three-bit packing as BOOST_Mode, with bit 40 as the high bit of
            // GearDetectionMode.
            auxbits = new BitArray(new bool[] { bits.Get(42), bits.Get(41), bits.Get(40) });
            auxbits.CopyTo(gearDetectionModeValue, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum((int)gearDetectionModeValue[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);

            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];

            byte[] driveShaftTimeBasedRetardModeValue = new byte[1];

            // Two two-bit mode fields sit back to back at bits 46..47 and 48..49, each with its
            // lower index as the high bit.
            auxbits = new BitArray(new bool[] { bits.Get(47), bits.Get(46) });
            auxbits.CopyTo(driveShaftTimeBasedRetardModeValue, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum((int)driveShaftTimeBasedRetardModeValue[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            byte[] driveShaftTimeBasedRevLimiterModeValue = new byte[1];

            auxbits = new BitArray(new bool[] { bits.Get(49), bits.Get(48) });
            auxbits.CopyTo(driveShaftTimeBasedRevLimiterModeValue, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum((int)driveShaftTimeBasedRevLimiterModeValue[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (ShiftAlertModeEnum)(bits[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];

            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (ShiftAlertModeEnum)(bits[59] ? 1 : 0);

            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (GearDetectionPulseModeEnum)(bits[63] ? 1 : 0);
        }
        /// <summary>
        /// Reads the alert section as consecutive records: an enabled-flags block, an actions
        /// block, then a run of 16-bit thresholds, all located by a single running offset.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // The cursor is passed by ref to every helper so each read advances it; reordering any
            // statement below would shift every later field to the wrong bytes.
            int idx = 0;

            // The first block's width comes from AlertEnabledFlagsType.SIZE_BYTES; only bits 0..9
            // are used, one enable flag per alert.
            var bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());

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

            // The bit array is replaced, so indexes restart at 0 for the actions block, which
            // begins right after the enabled-flags bytes.
            bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray());

            // Each alert owns three consecutive bits, alert n at 3n..3n+2, passed highest index
            // first as the other multi-bit fields are; the tenth alert, InjectorsFail (n = 9),
            // therefore uses bits 27..29.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits.Get(2), bits.Get(1), bits.Get(0) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits.Get(5), bits.Get(4), bits.Get(3) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits.Get(8), bits.Get(7), bits.Get(6) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits.Get(11), bits.Get(10), bits.Get(9) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits.Get(14), bits.Get(13), bits.Get(12) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits.Get(17), bits.Get(16), bits.Get(15) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits.Get(20), bits.Get(19), bits.Get(18) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits.Get(23), bits.Get(22), bits.Get(21) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits.Get(26), bits.Get(25), bits.Get(24) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { bits.Get(29), bits.Get(28), bits.Get(27) });

            // Twelve Int16 values follow the two bit blocks; counts such as RPM are stored as
            // read, while the rest are scaled to engineering values.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idx);                                     // Int16
            // Scaled by 0.1, so a raw 855 becomes 85.5.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;   // Int16

            // Pressures use a factor of 0.001, so a raw 2500 becomes 2.5.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;// Int16
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idx);                            // Int16

            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;      // Int16
            Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;        // Int16
            Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;         // Int16
            Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;        // Int16
            // Temperature uses the 0.1 factor like the injector percentage, not the 0.001 used for
            // pressures.
            Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;        // Int16

            Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;  // Int16
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;  // Int16 

            var unused = buffer.ToShort(ref idx);
        }
        /// <summary>
        /// Unpacks the wheel and speed-source flags; the buffer must hold at least 16 bits although
        /// only bits 0..7 are assigned.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WheelFlags.FrontWheelType = (WheelTireTypeEnum)(bits[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType = (WheelTireTypeEnum)(bits[1] ? 1 : 0);

            byte[] aux = new byte[1];

            // TractionType is a two-bit field with bit 2 as the high bit, decoded with the same
            // BitArray packing as the mode fields above.
            var auxbits = new BitArray(new bool[] { bits.Get(3), bits.Get(2) });
            auxbits.CopyTo(aux, 0);
            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum((int)aux[0], Ajuste.Config.WheelFlags.TractionType);

            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelTireTypeEnum)(bits[5] ? 1 : 0);
            Ajuste.Config.WheelFlags.FrontDataSource = (SpeedSourceTypeEnum)(bits[6] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearDataSource = (SpeedSourceTypeEnum)(bits[7] ? 1 : 0);
        }
        /// <summary>
        /// Rebuilds the gear-ramp table from GearRampTable.GEARRAMPTABLECAPACITY fixed records,
        /// each two Int16 values in the order Atraso, Tempo.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int idx = 0;

            // Clearing first means the table ends up holding only the entries decoded from this
            // buffer, never entries left from an earlier load mixed with new ones.
            Ajuste.Config.GearRamps.Table.Clear();
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                var item = new GearRampItem();
                // Atraso is divided by 10 and Tempo by 100, so raw values 25 and 150 give 2.5 and
                // 1.5.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref idx)) / 10.0;
                item.Tempo = Convert.ToDouble(buffer.ToShort(ref idx)) / 100.0;

                // Entries are keyed by their position, 0 up to capacity minus one, matching their
                // order in the buffer.
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }
        /// <summary>
        /// Decodes the ProNitro flags: bit 0 enable, bits 1..2 start mode, bit 3 output mode; at
        /// least 16 bits are required.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.ProNitroFlags.Enabled = bits[0];
            byte[] aux = new byte[1];

            // Bit 1 is the high bit of StartMode, so bit 1 set with bit 2 clear decodes to 2.
            var auxbits = new BitArray(new bool[] { bits.Get(2), bits.Get(1) });
            auxbits.CopyTo(aux, 0);
            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum((int)aux[0], Ajuste.Config.ProNitroFlags.StartMode);

            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroOutputModeEnum)(bits.Get(3) ? 1 : 0);
        }
        /// <summary>
        /// Unpacks the second auxiliary-output flag word into Ajuste.Config.AuxOutFlags2 using the
        /// same single-bit and packed multi-bit scheme as AuxOutFlags_SetData.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];
            byte[] aux = new byte[1];

            // Three-bit field at bits 1..3 with bit 1 as the most significant: bit 1 clear and
            // bits 2 and 3 set give {true,true,false}, which packs to 0b011 = 3.
            var auxbits = new BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            auxbits.CopyTo(aux, 0);
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = Extensions.TryParseEnum((int)aux[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];

            byte[] timeBasedOutputActivationModeValue = new byte[1];

            auxbits = new BitArray(new bool[] { bits.Get(7), bits.Get(6) });
            auxbits.CopyTo(timeBasedOutputActivationModeValue, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Extensions.TryParseEnum((int)timeBasedOutputActivationModeValue[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];

            byte[] mapOutputModeValue = new byte[1];

            auxbits = new BitArray(new bool[] { bits.Get(13), bits.Get(12) });
            auxbits.CopyTo(mapOutputModeValue, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = Extensions.TryParseEnum((int)mapOutputModeValue[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];

            byte[] nitroSwitchModeValue = new byte[1];

            auxbits = new BitArray(new bool[] { bits.Get(19), bits.Get(18) });
            auxbits.CopyTo(nitroSwitchModeValue, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Extensions.TryParseEnum((int)nitroSwitchModeValue[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bits[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bits[21];

            // Bits 22..25 configure the retard stage and bits 26..29 the cut stage, each as
            // enable, invert-outputs, height and yaw-rate flags in the same order.
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bits[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bits[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bits[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bits[25];

            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bits[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bits[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bits[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bits[29];

            byte[] wheelieStagesModeValue = new byte[1];

            auxbits = new BitArray(new bool[] { bits.Get(31), bits.Get(30) });
            auxbits.CopyTo(wheelieStagesModeValue, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Extensions.TryParseEnum((int)wheelieStagesModeValue[0], Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            byte[] lambdaClosedLoopOnCutModeValue = new byte[1];

            auxbits = new BitArray(new bool[] { bits.Get(33), bits.Get(32) });
            auxbits.CopyTo(lambdaClosedLoopOnCutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Extensions.TryParseEnum((int)lambdaClosedLoopOnCutModeValue[0], Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            byte[] burnoutSwitchModeValue = new byte[1];

            auxbits = new BitArray(new bool[] { bits.Get(36), bits.Get(35) });
            auxbits.CopyTo(burnoutSwitchModeValue, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Extensions.TryParseEnum((int)burnoutSwitchModeValue[0], Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
        }
        /// <summary>
        /// Fills an output sensor from an 8-byte-style record: two 16-bit enum codes followed by a
        /// 32-bit PWM time base.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int idx = 0;

                // The unsigned 16-bit code is passed to TryParseEnum with the sensor's current
                // value as the second argument, the same pattern as the flag fields.
                outSensor.OutputFunction = Extensions.TryParseEnum(buffer.ToUShort(ref idx), outSensor.OutputFunction);
                outSensor.OutputMode = Extensions.TryParseEnum(buffer.ToUShort(ref idx), outSensor.OutputMode);

                outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
            }
            catch (Exception e)
            {
                // The new exception's message is the sensor name and a separator line, and the
                // caught exception becomes its InnerException so the original type and stack stay
                // available; any properties assigned before the failure remain assigned.
                var sb = new StringBuilder();
                sb.Append(string.Format("{0}{1}", name, Environment.NewLine));
                sb.Append(string.Format("#-----------------------------------#-{0}", Environment.NewLine));

                throw new Exception(sb.ToString(), e);
            }
        }
        /// <summary>
        /// Fills an input sensor from one record read strictly in order with a single cursor: type
        /// codes, offset, channel config, limits, linearisation table, sampling and digital-trigger
        /// settings, text labels, divider and filter values.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int idx = 0;

                inSensor.SensorType = Extensions.TryParseEnum(buffer.ToUShort(ref idx), inSensor.SensorType);
                inSensor.MeasureType = Extensions.TryParseEnum(buffer.ToUShort(ref idx), inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idx);
                // A 2-byte slice is handed to ChConfig_SetData; taking it through
                // SubArrayFromRefIdx moves the cursor past those bytes before Maximum is read.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));
                inSensor.Maximum = buffer.ToShort(ref idx);
                inSensor.Minimum = buffer.ToShort(ref idx);

                // The linearisation table occupies a fixed 128-byte slice, and LineaTableSize is
                // read after it and stored as read.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));

                inSensor.LineaTableSize = buffer.ToShort(ref idx);
                // Post-increment reads one byte at the cursor and then advances it by one, since
                // these two fields are single bytes rather than 16-bit values.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];

                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                // DigitalFrequency is the only unsigned 32-bit field in the record.
                inSensor.DigitalFrequency = buffer.ToUInt32(ref idx);

                inSensor.DigitalConfig = Extensions.TryParseEnum(buffer.ToUShort(ref idx), inSensor.DigitalConfig);

                // The three text fields are fixed-width slices of 3, 21 and 8 bytes; Replace
                // removes every NUL in them, not only trailing padding, so a unit stored as
                // "V\0\0" becomes "V".
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");

                inSensor.SensorDivider = buffer.ToUShort(ref idx);

                // Fc and the calibration constant are stored unscaled, while Q is scaled by 0.01,
                // so a raw 70 becomes 0.7.
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));

                // A raw divider of 0 is stored as 1; this runs only after every read succeeded, so
                // a record that fails earlier can leave SensorDivider at the 0 assigned above.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception e)
            {
                // Wraps failures exactly as OutSensorSetData does, putting the sensor name first
                // in the message and keeping the original exception as InnerException.
                var sb = new StringBuilder();
                sb.Append(string.Format("{0}{1}", name, Environment.NewLine));
                sb.Append(string.Format("#-----------------------------------#-{0}", Environment.NewLine));

                throw new Exception(sb.ToString(), e);
            }
        }
    }
}
