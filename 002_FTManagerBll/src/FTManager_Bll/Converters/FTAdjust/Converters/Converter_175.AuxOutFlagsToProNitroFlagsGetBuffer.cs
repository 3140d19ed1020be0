/*
 * Serializes sections of the adjustment held in Ajuste.Config into ByteArray buffers for
 * Converter_175, as packed flag words and scaled 16-bit numbers. Each flag method fills a
 * fixed-size BitArray. Booleans take one bit each, and enum settings are split into two- or
 * three-bit fields with the higher-order bit at the lower index. The BitArray is then converted
 * with BitMisc.FromReverseBitArray and the bytes are appended to a new ByteArray.
 * AlertasFlags_GetBuffer chains the enabled-flags and action-flags buffers ahead of its numeric
 * thresholds, and GearRamps_GetBuffer pads its table to a fixed capacity. Each method builds and
 * returns a new buffer and keeps no state of its own between calls.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {

        /// <summary>
        /// Packs the auxiliary-output configuration into exactly 64 flag bits, with every index
        /// from 0 to 63 assigned, and returns the bytes produced from them. Each enum setting is
        /// converted to its integer value and wrapped in a 32-bit BitArray whose index 0 is the
        /// least significant bit. Two or three of those bits are then copied into consecutive
        /// positions, high bit first. A setting compared against one enum member becomes a single
        /// bit that is true only for that member.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(64, false);
            // Example: EletroMode_1 with value 2 (binary 10) gives Eletro1Mode[1] true and [0]
            // false, so bit 0 is set and bit 1 cleared. Only the two low bits are read, so a value
            // of 5 (101) would be written as 01.
            BitArray Eletro1Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            bitArray.Set(0, Eletro1Mode[1]);
            bitArray.Set(1, Eletro1Mode[0]);
            bitArray.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            bitArray.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray Eletro2Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            bitArray.Set(4, Eletro2Mode[1]);
            bitArray.Set(5, Eletro2Mode[0]);
            bitArray.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            bitArray.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            // Same two-bit, high-bit-first layout as the electro modes, after which bit 10 carries
            // the shift output enable on its own.
            BitArray FuelPumpMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            bitArray.Set(8, FuelPumpMode[1]);
            bitArray.Set(9, FuelPumpMode[0]);
            bitArray.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            BitArray AC_ActuationMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            bitArray.Set(11, AC_ActuationMode[1] );
            bitArray.Set(12, AC_ActuationMode[0]); 
            bitArray.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe); 
            bitArray.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe); 
            bitArray.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            bitArray.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            bitArray.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // BOOST_Mode takes three bits, so values 0 to 7 fit. Index 18 gets the bit worth 4, 19
            // the bit worth 2 and 20 the bit worth 1; for value 6 (110) bits 18 and 19 are set and
            // 20 is cleared.
            BitArray BOOST_ModeBit = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            bitArray.Set(18, BOOST_ModeBit[2]);
            bitArray.Set(19, BOOST_ModeBit[1]);
            bitArray.Set(20, BOOST_ModeBit[0]);

            bitArray.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // True only when the output signal is Invertida; any other member of the enum writes
            // 0.
            bitArray.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            bitArray.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // Set only for the Speed mode; any other launch limiter mode is encoded as 0.
            bitArray.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            BitArray NITRO_ModeBit = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            bitArray.Set(25, NITRO_ModeBit[2]);
            bitArray.Set(26, NITRO_ModeBit[1]);
            bitArray.Set(27, NITRO_ModeBit[0]);

            bitArray.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            bitArray.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bitArray.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            bitArray.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

            bitArray.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            bitArray.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            bitArray.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);

            bitArray.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);

            bitArray.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            bitArray.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);

            bitArray.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);

            bitArray.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // Three-bit field, high bit first, like BOOST_Mode and NITRO_Mode.
            BitArray GearDetectionModeBit = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            bitArray.Set(40, GearDetectionModeBit[2]);
            bitArray.Set(41, GearDetectionModeBit[1]);
            bitArray.Set(42, GearDetectionModeBit[0]);

            bitArray.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            bitArray.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            bitArray.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // The two drive-shaft mode fields each take two bits, so only their two low bits reach
            // the buffer.
            BitArray DriveShaftTimeBasedRetardModeBit = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            bitArray.Set(46, DriveShaftTimeBasedRetardModeBit[1]);
            bitArray.Set(47, DriveShaftTimeBasedRetardModeBit[0]);

            BitArray DriveShaftTimeBasedRevLimiterModeBit = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            bitArray.Set(48, DriveShaftTimeBasedRevLimiterModeBit[1]);
            bitArray.Set(49, DriveShaftTimeBasedRevLimiterModeBit[0]);

            bitArray.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            bitArray.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // GearChangeOutMode is compared with a member of ShiftAlertModeEnum, the same enum
            // used for ShiftAlertMode at bit 59, and the bit is true only for PorMarcha.
            bitArray.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bitArray.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            bitArray.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);

            bitArray.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            bitArray.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            bitArray.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            bitArray.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            bitArray.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            bitArray.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            bitArray.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            bitArray.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Bit 63 completes the 64-bit set and is true only when the pulse mode is Subida.
            bitArray.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);


            // The full set is handed to BitMisc.FromReverseBitArray, whose result decides the byte
            // and bit order that goes out. The indices chosen above only hold their meaning
            // together with that conversion.
            byte[] bufferFlags = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bufferFlags);

            return buffer;
        }

        /// <summary>
        /// Builds the alert section in a fixed order: the enabled-flags bytes, then the
        /// action-flags bytes, then twelve 16-bit thresholds, each converted to a scaled integer.
        /// Convert.ToInt16 rounds to the nearest integer rather than truncating, which absorbs
        /// floating-point error such as 0.3 / 0.1 evaluating just under 3. A scaled value outside
        /// -32768 to 32767 throws OverflowException.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The two flag buffers come first and are appended whole, so their length, set by the
            // SIZE_BITS constants, fixes where the thresholds begin.
            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());

            // RPM values are sent without scaling, so they must stay within the Int16 range, up to
            // 32767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 sends tenths, so 85.3 becomes 853.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Pressures divided by 0.001 go out in thousandths: 2.5 becomes 2500, and the largest
            // value that still fits is 32.767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));

            // Engine temperature goes out in tenths, so 105.5 becomes 1055.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));

            // Unlike the other thresholds, this value is multiplied by 0.001, so it is sent in
            // thousands: 150000 becomes 150, and 1499 rounds to 1.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));

            return buffer;
        }

        /// <summary>
        /// Writes one enable bit per alert at indices 0 to 30, in the same alert order that
        /// AlertOutputEnable_GetBuffer uses. The array length comes from
        /// AlertEnabledFlagsType.SIZE_BITS, which must be at least 31 or the Set calls throw
        /// ArgumentOutOfRangeException. Any positions beyond 30 stay false.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);

            bitArray.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            bitArray.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            bitArray.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            bitArray.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            bitArray.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            bitArray.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            bitArray.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            bitArray.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);

            bitArray.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);

            bitArray.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            bitArray.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            bitArray.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            bitArray.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            bitArray.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            bitArray.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            bitArray.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            bitArray.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            bitArray.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            bitArray.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            bitArray.Set(19, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
            bitArray.Set(20, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);

            // Indices 21 to 30 hold the sensor and error alerts, which have an enable bit here but
            // no three-bit action in AlertActionsFlags_GetBuffer.
            bitArray.Set(21, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EngineTempSensor);
            bitArray.Set(22, Ajuste.Config.AlertasFlags.AlertEnabledFlags.AirTempSensor);
            bitArray.Set(23, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapSensor);
            bitArray.Set(24, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TPSSensor);
            bitArray.Set(25, Ajuste.Config.AlertasFlags.AlertEnabledFlags.BatVSensor);
            bitArray.Set(26, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RotationSensor);
            bitArray.Set(27, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FaseSensor);
            bitArray.Set(28, Ajuste.Config.AlertasFlags.AlertEnabledFlags.IgnitionError);
            bitArray.Set(29, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionError);
            bitArray.Set(30, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapError);

            byte[] bufferFlags = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bufferFlags);

            return buffer;
        }

        /// <summary>
        /// Encodes a three-bit action code per alert, with the highest bit at the lowest index. The
        /// triples fill 0 to 29, 32 to 61 and 64 to 66, leaving 30, 31, 62 and 63 false, so no
        /// triple crosses a multiple of 32. AlertActionsFlagsType.SIZE_BITS must be at least 67 for
        /// index 66 to be settable.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

            // Example: an ExcessRPM action with value 5 (101) sets bits 0 and 2 and clears bit 1.
            // Values above 7 lose their higher bits.
            BitArray ExcessRPM = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            bitArray.Set(0, ExcessRPM[2]);
            bitArray.Set(1, ExcessRPM[1]);
            bitArray.Set(2, ExcessRPM[0]);

            BitArray InjectionOpen = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            bitArray.Set(3, InjectionOpen[2]);
            bitArray.Set(4, InjectionOpen[1]);
            bitArray.Set(5, InjectionOpen[0]);

            BitArray MinOilPressRPM = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bitArray.Set(6, MinOilPressRPM[2]);
            bitArray.Set(7, MinOilPressRPM[1]);
            bitArray.Set(8, MinOilPressRPM[0]);

            BitArray ExcessMAP = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bitArray.Set(9, ExcessMAP[2]);
            bitArray.Set(10, ExcessMAP[1]);
            bitArray.Set(11, ExcessMAP[0]);

            BitArray HighOilPress = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bitArray.Set(12, HighOilPress[2]);
            bitArray.Set(13, HighOilPress[1]);
            bitArray.Set(14, HighOilPress[0]);

            BitArray LowOilPress = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bitArray.Set(15, LowOilPress[2]);
            bitArray.Set(16, LowOilPress[1]);
            bitArray.Set(17, LowOilPress[0]);

            BitArray LowFuelPress = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bitArray.Set(18, LowFuelPress[2]);
            bitArray.Set(19, LowFuelPress[1]);
            bitArray.Set(20, LowFuelPress[0]);

            BitArray HighEngineTemp = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bitArray.Set(21, HighEngineTemp[2]);
            bitArray.Set(22, HighEngineTemp[1]);
            bitArray.Set(23, HighEngineTemp[0]);

            BitArray DiferentialFuelPress = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bitArray.Set(24, DiferentialFuelPress[2]);
            bitArray.Set(25, DiferentialFuelPress[1]);
            bitArray.Set(26, DiferentialFuelPress[0]);

            BitArray InjectorsFail = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bitArray.Set(27, InjectorsFail[2]);
            bitArray.Set(28, InjectorsFail[1]);
            bitArray.Set(29, InjectorsFail[0]);

            // EGT_HI starts at 32 rather than 30, leaving two positions unused and starting the
            // second group of ten triples at index 32.
            BitArray EGT_HI = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            bitArray.Set(32, EGT_HI[2]);
            bitArray.Set(33, EGT_HI[1]);
            bitArray.Set(34, EGT_HI[0]);

            BitArray EGT_LO = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            bitArray.Set(35, EGT_LO[2]);
            bitArray.Set(36, EGT_LO[1]);
            bitArray.Set(37, EGT_LO[0]);

            BitArray MF_Limit = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            bitArray.Set(38, MF_Limit[2]);
            bitArray.Set(39, MF_Limit[1]);
            bitArray.Set(40, MF_Limit[0]);

            BitArray FlexFuelMaxPress = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            bitArray.Set(41, FlexFuelMaxPress[2]);
            bitArray.Set(42, FlexFuelMaxPress[1]);
            bitArray.Set(43, FlexFuelMaxPress[0]);

            BitArray FlexFuelSensor = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            bitArray.Set(44, FlexFuelSensor[2]);
            bitArray.Set(45, FlexFuelSensor[1]);
            bitArray.Set(46, FlexFuelSensor[0]);

            BitArray RPMReadError = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            bitArray.Set(47, RPMReadError[2]);
            bitArray.Set(48, RPMReadError[1]);
            bitArray.Set(49, RPMReadError[0]);

            BitArray TurboOverspeed = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            bitArray.Set(50, TurboOverspeed[2]);
            bitArray.Set(51, TurboOverspeed[1]);
            bitArray.Set(52, TurboOverspeed[0]);

            BitArray PanVacuummPressLost = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            bitArray.Set(53, PanVacuummPressLost[2]);
            bitArray.Set(54, PanVacuummPressLost[1]);
            bitArray.Set(55, PanVacuummPressLost[0]);

            BitArray A12_1_FlagA = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            bitArray.Set(56, A12_1_FlagA[2]);
            bitArray.Set(57, A12_1_FlagA[1]);
            bitArray.Set(58, A12_1_FlagA[0]);

            BitArray A13_0_FlagA = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            bitArray.Set(59, A13_0_FlagA[2]);
            bitArray.Set(60, A13_0_FlagA[1]);
            bitArray.Set(61, A13_0_FlagA[0]);

            // InjectorDriver likewise skips 62 and 63 and begins the third group at 64.
            BitArray A15_0_FlagA = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
            bitArray.Set(64, A15_0_FlagA[2]);
            bitArray.Set(65, A15_0_FlagA[1]);
            bitArray.Set(66, A15_0_FlagA[0]);


            byte[] bufferFlags = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bufferFlags);

            return buffer;
        }

        /// <summary>
        /// Mirrors AlertEnabledFlags_GetBuffer bit for bit, but reads AlertOutputFlags and sizes
        /// the array from AlertOutputEnableFlagsType.SIZE_BITS, which must likewise be at least 31.
        /// Because the index order matches the enabled flags, a given bit position names the same
        /// alert in both words.
        /// </summary>
        private ByteArray AlertOutputEnable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(AlertOutputEnableFlagsType.SIZE_BITS, false);

            bitArray.Set(0, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM);
            bitArray.Set(1, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen);
            bitArray.Set(2, Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM);
            bitArray.Set(3, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP);
            bitArray.Set(4, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress);
            bitArray.Set(5, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress);
            bitArray.Set(6, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress);
            bitArray.Set(7, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp);

            bitArray.Set(8, Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress);

            bitArray.Set(9, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
            bitArray.Set(10, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
            bitArray.Set(11, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
            bitArray.Set(12, Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);

            bitArray.Set(13, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
            bitArray.Set(14, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);

            bitArray.Set(15, Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);

            bitArray.Set(16, Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
            bitArray.Set(17, Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
            bitArray.Set(18, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
            bitArray.Set(19, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
            bitArray.Set(20, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);

            bitArray.Set(21, Ajuste.Config.AlertasFlags.AlertOutputFlags.EngineTempSensor);
            bitArray.Set(22, Ajuste.Config.AlertasFlags.AlertOutputFlags.AirTempSensor);
            bitArray.Set(23, Ajuste.Config.AlertasFlags.AlertOutputFlags.MapSensor);
            bitArray.Set(24, Ajuste.Config.AlertasFlags.AlertOutputFlags.TPSSensor);
            bitArray.Set(25, Ajuste.Config.AlertasFlags.AlertOutputFlags.BatVSensor);
            bitArray.Set(26, Ajuste.Config.AlertasFlags.AlertOutputFlags.RotationSensor);
            bitArray.Set(27, Ajuste.Config.AlertasFlags.AlertOutputFlags.FaseSensor);
            bitArray.Set(28, Ajuste.Config.AlertasFlags.AlertOutputFlags.IgnitionError);
            bitArray.Set(29, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionError);
            bitArray.Set(30, Ajuste.Config.AlertasFlags.AlertOutputFlags.MapError);


            byte[] bufferFlags = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bufferFlags);

            return buffer;
        }
        
        /// <summary>
        /// Packs tyre, traction and wheel-speed source settings into 16 bits. Bits 6, 7, 14 and 15
        /// are never set and go out as 0, and the two data-source fields begin at indices 8 and 11.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(16, false);

            // Tyre types become one bit each, true only for Slick.
            bitArray.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            bitArray.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // TractionType keeps only its two low bits, with the high bit at index 2.
            BitArray bitTraction = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            bitArray.Set(2, bitTraction[1]);
            bitArray.Set(3, bitTraction[0]);

            bitArray.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            bitArray.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);

            // The front and rear data sources each take three bits, values 0 to 7, high bit first:
            // value 3 (011) clears 8 and sets 9 and 10.
            BitArray bitFrontDataSource = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            bitArray.Set(8, bitFrontDataSource[2]);
            bitArray.Set(9, bitFrontDataSource[1]);
            bitArray.Set(10, bitFrontDataSource[0]);

            BitArray bitRearDataSource = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            bitArray.Set(11, bitRearDataSource[2]);
            bitArray.Set(12, bitRearDataSource[1]);
            bitArray.Set(13, bitRearDataSource[0]);


            byte[] bufferFlags = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bufferFlags);

            return buffer;
        }

        /// <summary>
        /// Writes every gear ramp as a pair of 16-bit values, delay then time. It then pads with
        /// default items so the section holds GearRampTable.GEARRAMPTABLECAPACITY pairs whenever
        /// the table has no more entries than that. Entries follow the enumeration order of
        /// Table.Keys; no sorting is done here.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            GearRampItem gearRamp = null;
            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                gearRamp = Ajuste.Config.GearRamps.Table[key];

                // Atraso is sent in tenths and Tempo in hundredths, so Atraso 2.5 and Tempo 0.35
                // become 25 and 35, each rounded to the nearest integer by Convert.ToInt16.
                buffer.Add(Convert.ToInt16(gearRamp.Atraso * 10));
                buffer.Add(Convert.ToInt16(gearRamp.Tempo * 100));
            }

            int currentCount = Ajuste.Config.GearRamps.Table.Count;
            // Example: with a capacity of 8 and 3 entries, left is 5 and five default pairs
            // follow. If the table held more entries than the capacity, left would be negative,
            // the loop would not run and the section would be longer than the capacity.
            int left = GearRampTable.GEARRAMPTABLECAPACITY - currentCount;
            for (int i = 0; i < left; i++)
            {
                // A fresh GearRampItem supplies whatever defaults its constructor sets, encoded
                // with the same scaling as real entries.
                gearRamp = new GearRampItem();

                buffer.Add(Convert.ToInt16(gearRamp.Atraso * 10));
                buffer.Add(Convert.ToInt16(gearRamp.Tempo * 100));
            }

            return buffer;
        }

        /// <summary>
        /// Packs the ProNitro settings into 16 bits. Bit 0 is the enable, bits 1 and 2 hold the
        /// start mode with its high bit first, and bit 3 is true only for the Invertida output
        /// mode. Bits 4 to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

            // Only the two low bits of StartMode are kept, so value 2 sets bit 1 and clears bit 2.
            BitArray bitStartMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            bitArray.Set(1, bitStartMode[1]);
            bitArray.Set(2, bitStartMode[0]);

            bitArray.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false);

            byte[] bufferFlags = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bufferFlags);

            return buffer;
        }
    }
}
