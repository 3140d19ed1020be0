/*
 * Unpacks raw byte buffers into sections of Ajuste.Config: auxiliary-output flags, alert flags and
 * thresholds, wheel flags, the gear ramp table and ProNitro flags. The flag methods turn the
 * buffer into an indexed bit list with BitMisc.ToReverseBitArray and read each setting from a
 * fixed bit position. Multi-bit fields are packed into an integer and converted to an enum.
 * Numeric settings are read as consecutive shorts through a shared ref cursor and then scaled.
 * Each method only writes its own part of the shared configuration, and none of them calls
 * another.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTManager_Bll.FTAdjust;
    using FTManager_Bll.FTAdjust.Configuration.Alertas;
    using FTManager_Bll.FTAdjust.Configuration.FlagsType;
    using FTManager_Bll.FTAdjust.Configuration.Gear;
    using FTManager_Bll.Util;
    using System;
    using System.Collections;

    public partial class Converter_145 : IConverter
    {
        #region Properties

        #endregion Properties

        #region Functions

        /// <summary>
        /// Decodes 64 flag bits into Ajuste.Config.AuxOutFlags. Single bits become booleans or
        /// two-value enums, and 2- or 3-bit groups become enums through a one-byte scratch buffer.
        /// Bit positions 0 to 63 are all read, so the layout must match the buffer exactly.
        /// </summary>
        private void AuxOutFlags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            // Every later index, such as flags[2] or flags.Get(63), refers to a position in this
            // converted list and not directly to a byte of the buffer.
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The size check runs before any assignment, so a short buffer throws without touching
            // any AuxOutFlags property.
            if (flags.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Scratch byte that receives each multi-bit field packed by BitArray.CopyTo.
            var bytes         = new byte[1];           // 1 byte / 8 bits

            bytes[0]         = 0x00;
            // BitArray.CopyTo puts element 0 in the least significant bit, so flags[1] is the low
            // bit and flags[0] the high bit. For example, flags[0]=true and flags[1]=false give 2,
            // and both set give 3.
            new BitArray(new bool[] { flags.Get(1), flags.Get(0) }).CopyTo(bytes, 0);
            // The packed value is converted with the property's current value passed as the second
            // argument. This same pattern repeats for every multi-bit enum below.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = flags[2];
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = flags[3];
            bytes[0] = 0x00;
            new BitArray(new bool[] { flags.Get(5), flags.Get(4) }).CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2   = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
            Ajuste.Config.AuxOutFlags.EletroAcEN_2   = flags[6];
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = flags[7];
            bytes[0] = 0x00;
            new BitArray(new bool[] { flags.Get(9), flags.Get(8) }).CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode   = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);
            Ajuste.Config.AuxOutFlags.ShiftOutputEN  = flags[10];
            bytes[0] = 0x00;
            new BitArray(new bool[] { flags.Get(12), flags.Get(11) }).CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation   = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe  = flags[13];
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe   = flags[14];
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = flags[15];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe  = flags[16];
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe   = flags[17];
            bytes[0] = 0x00;
            // Three-bit field: flags[20] is weight 1, flags[19] weight 2 and flags[18] weight 4.
            // For example, 18 and 20 set with 19 clear gives 5.
            new BitArray(new bool[] { flags.Get(20), flags.Get(19), flags.Get(18) }).CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = flags[21];
            // Single-bit enum fields are cast directly: a set bit gives enum value 1 and a clear
            // bit gives 0.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida   = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(flags[22] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = flags[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)(flags[24]?1:0);
            bytes[0] = 0x00;
            new BitArray(new bool[] { flags.Get(27), flags.Get(26), flags.Get(25) }).CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = flags[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida  = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(flags[29]?1:0);
            Ajuste.Config.AuxOutFlags.NITRO_TempEN      = flags[30];
            Ajuste.Config.AuxOutFlags.MapOut_EN         = flags[31];
            // Positions 32 to 39 are plain on/off switches with no packing.
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON      = flags[32];
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON  = flags[33];
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON          = flags[34];
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN   = flags[35];
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN    = flags[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN    = flags[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN    = flags[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN   = flags[39];
            bytes[0] = 0x00;
            // Same 3-bit packing as BOOST_Mode, with flags[40] as the high bit and flags[42] as
            // the low bit.
            new BitArray(new bool[] { flags.Get(42), flags.Get(41), flags.Get(40) }).CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN      = flags[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN      = flags[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN  = flags[45];
            bytes[0] = 0x00;
            // Two consecutive 2-bit fields, 46-47 and 48-49, each with the lower index as the high
            // bit.
            new BitArray(new bool[] { flags.Get(47), flags.Get(46) }).CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            bytes[0] = 0x00;
            new BitArray(new bool[] { flags.Get(49), flags.Get(48) }).CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)bytes[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN            = flags[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN              = flags[51];
            Ajuste.Config.AuxOutFlags.GearChangeOutMode             = (AuxOutFlagsType.ShiftAlertModeEnum)(flags[52]?1:0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = flags[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN     = flags[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN           = flags[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN     = flags[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN     = flags[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN                 = flags[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode                = (AuxOutFlagsType.ShiftAlertModeEnum)(flags[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN             = flags[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN              = flags[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN      = flags[62];
            // Bit 63 is the last position read, which is why the check above needs at least 64
            // flags.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode        = (AuxOutFlagsType.GearDetectionPulseModeEnum)(flags[63] ? 1 : 0);
        }
        
        /// <summary>
        /// Reads three consecutive blocks from one buffer: enabled flags, action codes, then scaled
        /// short thresholds. A single cursor, bufferIdx, carries the position from one read to the
        /// next, so the order of the reads must match the buffer layout. No length check is made
        /// before reading.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // Shared read cursor that is advanced by reference through SubArrayFromRefIdx and
            // every ToShort call.
            var bufferIdx   = 0;
            // Takes AlertEnabledFlagsType.SIZE_BYTES bytes for the enabled flags and moves
            // bufferIdx past them. Positions 0 to 12 map one-to-one onto the alert switches.
            var flags       = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref bufferIdx, AlertEnabledFlagsType.SIZE_BYTES).ToArray());

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM                   = flags[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen               = flags[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM              = flags[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP                   = flags[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress                = flags[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress                 = flags[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress                = flags[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp              = flags[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress        = flags[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail               = flags[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI                      = flags[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO                      = flags[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit                    = flags[12];

            // The cursor now points just after the enabled block. The next
            // AlertActionsFlagsType.SIZE_BYTES bytes are converted into a fresh flag list, so
            // indices restart at 0.
            flags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref bufferIdx, AlertActionsFlagsType.SIZE_BYTES).ToArray());

            // Each alert action is a 3-bit code. The bits are listed from highest index to lowest,
            // the same descending order used by the BitArray packing in the other methods.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM                   = new bool[]
                {
                    flags[2],
                    flags[1],
                    flags[0],
                }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen               = new bool[]
                {
                    flags[5],
                    flags[4],
                    flags[3],
                }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM              = new bool[]
                {
                    flags[8],
                    flags[7],
                    flags[6],
                }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP                   = new bool[]
                {
                    flags[11],
                    flags[10],
                    flags[9],
                }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress                = new bool[]
                {
                    flags[14],
                    flags[13],
                    flags[12],
                }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress                 = new bool[]
                {
                    flags[17],
                    flags[16],
                    flags[15],
                }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress                = new bool[]
                {
                    flags[20],
                    flags[19],
                    flags[18],
                }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp              = new bool[]
                {
                    flags[23],
                    flags[22],
                    flags[21],
                }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress        = new bool[]
                {
                    flags[26],
                    flags[25],
                    flags[24],
                }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail               = new bool[]
                {
                    flags[29],
                    flags[28],
                    flags[27],
                }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // The groups are consecutive up to InjectorsFail at 27 to 29. EGT_HI starts at 32, so
            // positions 30 and 31 are not read.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI                      = new bool[]
                {
                    flags[34],
                    flags[33],
                    flags[32],
                }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO                      = new bool[]
                {
                    flags[37],
                    flags[36],
                    flags[35],
                }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit                    = new bool[]
                {
                    flags[40],
                    flags[39],
                    flags[38],
                }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
            // After both flag blocks, the thresholds follow as consecutive shorts in exactly this
            // order. Each ToShort advances bufferIdx, so reordering these lines would shift every
            // later value.
            Ajuste.Config.AlertasFlags.ExcessRPM                                     = buffer.ToShort(ref bufferIdx);
            // Stored in tenths: a raw value of 1234 becomes 123.4. HighEngineTemp below uses the
            // same scale.
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
            // Pressure values are stored in thousandths: a raw value of 2500 becomes 2.5. The
            // other pressure fields use the same factor.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM   = buffer.ToShort(ref bufferIdx);
            Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighOilPress         = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowOilPress          = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.LowFuelPress         = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.HighEngineTemp       = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
            Ajuste.Config.AlertasFlags.DifFuelPress_Press   = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
            Ajuste.Config.AlertasFlags.DifFuelPress_Error   = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.001;
            var offTime                                     = buffer.ToShort(ref bufferIdx);
        }
        
        /// <summary>
        /// Decodes wheel and tire settings from at least 16 flag bits into
        /// Ajuste.Config.WheelFlags. It uses positions 0 to 5 and 8 to 13; positions 6, 7, 14 and
        /// 15 are not read.
        /// </summary>
        private void WheelFlags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            var flags       = BitMisc.ToReverseBitArray(buffer.ToArray());

            // This check throws before any WheelFlags property is assigned.
            if (flags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var bytes           = new byte[1];           // 1 byte / 8 bits

            // Tire type is one bit per axle: a set bit gives enum value 1 and a clear bit gives 0.
            Ajuste.Config.WheelFlags.FrontWheelType      = (WheelFlagsType.WheelTireTypeEnum)(flags[0] ? 1 : 0);
            Ajuste.Config.WheelFlags.RearWheelType       = (WheelFlagsType.WheelTireTypeEnum)(flags[1] ? 1 : 0);
            bytes[0]     = 0x00;
            // TractionType packs flags[3] as the low bit and flags[2] as the high bit. For
            // example, only flags[2] set gives 2.
            new BitArray(new bool[] { flags.Get(3), flags.Get(2) }).CopyTo(bytes, 0);
            Ajuste.Config.WheelFlags.TractionType        = ((int)bytes[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = flags[4];
            Ajuste.Config.WheelFlags.DriveshaftWheelType    = (WheelFlagsType.WheelTireTypeEnum)(flags[5] ? 1 : 0);
            // The 3-bit data source is built with BitMisc.BitsToInt instead of BitArray, but the
            // bits are still listed from highest index to lowest. RearDataSource below does the
            // same with positions 11 to 13.
            Ajuste.Config.WheelFlags.FrontDataSource  = BitMisc.BitsToInt(new bool[]
                                                                        {
                                                                            flags[10],
                                                                            flags[9],
                                                                            flags[8],
                                                                        }).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);
            Ajuste.Config.WheelFlags.RearDataSource   = BitMisc.BitsToInt(new bool[]
                                                                        {
                                                                            flags[13],
                                                                            flags[12],
                                                                            flags[11],
                                                                        }).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
        }
        
        /// <summary>
        /// Rebuilds Ajuste.Config.GearRamps.Table from pairs of shorts, one pair per entry. Each
        /// entry takes two shorts, so the buffer must hold GEARRAMPTABLECAPACITY pairs.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            var bufferIdx = 0;

            // The table is cleared first, so the loop adds keys 0 to capacity-1 into an empty
            // table rather than on top of old entries.
            Ajuste.Config.GearRamps.Table.Clear();

            // bufferIdx moves forward by two shorts per iteration, so entry i reads the i-th pair
            // in the buffer.
            for (var i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; ++i)
            {
                var item      = new GearRampItem();

                // Atraso is in tenths (raw 35 gives 3.5) and Tempo in hundredths (raw 150 gives
                // 1.5). Atraso is always read before Tempo within each pair.
                item.Atraso = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) / 10.0;
                item.Tempo  = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) / 100.0;

                // The loop index is the key, so the entries keep the order in which they appear in
                // the buffer.
                Ajuste.Config.GearRamps.Table.Add(i, item);
            }
        }
        
        /// <summary>
        /// Decodes ProNitro settings from the first four flag bits: an enable switch, a 2-bit start
        /// mode and a 1-bit output mode. The buffer must still yield at least 16 flags.
        /// </summary>
        private void ProNitroFlags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            var flags       = BitMisc.ToReverseBitArray(buffer.ToArray());

            // This check throws before Enabled or any other ProNitroFlags property is set.
            if (flags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var bytes           = new byte[1];           // 1 byte / 8 bits

            Ajuste.Config.ProNitroFlags.Enabled          = flags[0];
            bytes[0] = 0x00;
            // StartMode packs flags[2] as the low bit and flags[1] as the high bit. For example,
            // both set gives 3.
            new BitArray(new bool[] { flags.Get(2), flags.Get(1) }).CopyTo(bytes, 0);
            Ajuste.Config.ProNitroFlags.StartMode        = ((int)bytes[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);
            // The output mode is a single bit cast directly to the enum: a set bit gives 1 and a
            // clear bit gives 0.
            Ajuste.Config.ProNitroFlags.OutputMode       = (ProNitroFlagsType.ProNitroOutputModeEnum)(flags[3] ? 1 : 0);
        }
        
        #endregion Functions
    }
}
