/*
 * Builds the programming byte buffers for several configuration blocks: auxiliary output flags,
 * gear-change manager flags, board inputs and outputs, the dash interface and the CAN settings.
 * Flag blocks set a zero-filled BitArray index by index from booleans and from selected bits of
 * mode values, then turn it into bytes with BitMisc.FromReverseBitArray. Scalar blocks append
 * values converted to 16-bit integers or single bytes. Composite builders such as
 * InSensorGetBuffer, InterfaceGetBuffer and CanSettingsGetBuffer call the smaller builders in a
 * fixed order and concatenate their results, so the order of Add calls sets the layout of the
 * buffer. Most methods read the shared Ajuste object, and InSensorGetBuffer can also change the
 * sensor passed to it.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using System.Linq;
using System.ComponentModel;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor de classe para bytes.
    /// </summary>
    /// <seealso cref="FTManager_Bll.Converters.FTAdjust.IConverter" />
    public partial class Converter_166 : IConverter
    {
        /// <summary>
        ///  Retorna o Buffer de programacao para EcuParameters, referente ao OutFlags5
        /// </summary>
        /// <returns>ByteArray.</returns>
        private ByteArray AuxOutFlags5_GetBuffer()
        {

            // The result holds a single converted 64-bit flag block and nothing else.
            ByteArray bytes = new ByteArray();

            // Auxflags5
            BitArray auxflags5 = new BitArray(64, false);
            // Index positions here set where each flag lands in the block, so moving or inserting
            // a Set call shifts every flag the target reads after it.
            auxflags5.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // Two-bit modes are written high bit first: bit 1 goes to the lower index and bit 0 to
            // the next one. With MapOut_2_Mode = 2, index 1 becomes true and index 2 false.
            auxflags5.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
            auxflags5.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            auxflags5.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            auxflags5.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            auxflags5.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            auxflags5.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            // Only bit 0 of TwoStep_ButtonMode is kept, so any higher bits of that value have no
            // effect on the buffer. The other single-bit sources in this method work the same way.
            auxflags5.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            auxflags5.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            auxflags5.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            auxflags5.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            auxflags5.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            auxflags5.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            auxflags5.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            auxflags5.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
            auxflags5.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
            auxflags5.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
            auxflags5.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            auxflags5.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            auxflags5.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
            // GearChange_CutMode and GearController_CutMode each take two adjacent indexes, high
            // bit first, like MapOut_2_Mode.
            auxflags5.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
            auxflags5.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
            auxflags5.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
            auxflags5.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
            auxflags5.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
            auxflags5.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
            auxflags5.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
            auxflags5.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
            auxflags5.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));
            auxflags5.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            auxflags5.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            auxflags5.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
            auxflags5.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            auxflags5.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            auxflags5.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
            auxflags5.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
            auxflags5.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
            auxflags5.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));
            auxflags5.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
            auxflags5.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));
            auxflags5.Set(40, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            auxflags5.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
            auxflags5.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
            auxflags5.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);
            auxflags5.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);
            auxflags5.Set(45, Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);
            auxflags5.Set(46, Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);
            auxflags5.Set(47, Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);
            auxflags5.Set(48, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);
            auxflags5.Set(49, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);
            auxflags5.Set(50, Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);
            auxflags5.Set(51, Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);
            auxflags5.Set(52, Ajuste.Config.AuxOutFlags5.P2P_En);
            auxflags5.Set(53, Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);
            auxflags5.Set(54, Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);
            // A BitArray built from an int array puts bit 0 of the first int at index 0. The mode
            // is converted with Convert.ToInt16 before widening to int, so a value outside the
            // Int16 range throws OverflowException.
            var sourceMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
            // The two low bits are copied in reverse order, high bit first: mode 2 (binary 10)
            // gives index 55 true and index 56 false, and mode 1 gives the opposite.
            auxflags5.Set(55, sourceMode[1]);
            auxflags5.Set(56, sourceMode[0]);
            auxflags5.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            auxflags5.Set(58, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
            auxflags5.Set(59, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));
            auxflags5.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            auxflags5.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
            auxflags5.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            // All 64 indexes are assigned, so this block has no unused positions.
            auxflags5.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));

            // The whole 64-bit array is converted, so the byte count is fixed by the BitArray
            // length and not by how many flags were set.
            byte[] auxflags5_bytes = BitMisc.FromReverseBitArray(auxflags5);
            bytes.Add(auxflags5_bytes);

            return bytes;
        }

        /// <summary>
        ///  Retorna o Buffer de programacao para EcuParameters, referente ao OutFlags6
        /// </summary>
        /// <returns>ByteArray.</returns>
        private ByteArray AuxOutFlags6_GetBuffer()
        {
            // Uses the same 64-bit block shape as AuxOutFlags5_GetBuffer.
            ByteArray bytes = new ByteArray();

            // Auxflags6
            BitArray auxflags6 = new BitArray(64, false);

            auxflags6.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            auxflags6.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            auxflags6.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            // ALS_Opening_Mode, Lambda_ALS_Mode, FrontWheelSideSelected, RearWheelSideSelected,
            // AlertMinOilPressRpmSource and AirCompressor_Mode each take two indexes, high bit
            // first.
            auxflags6.Set(3, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));
            auxflags6.Set(4, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));
            // Only bit 0 of each single-index mode value is kept.
            auxflags6.Set(5, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));
            auxflags6.Set(6, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));
            auxflags6.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));
            auxflags6.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
            auxflags6.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
            auxflags6.Set(10, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));
            auxflags6.Set(11, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));
            auxflags6.Set(12, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));
            auxflags6.Set(13, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));
            auxflags6.Set(14, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));
            auxflags6.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));
            auxflags6.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));
            auxflags6.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));
            auxflags6.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));
            auxflags6.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));
            auxflags6.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);
            auxflags6.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
            auxflags6.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
            auxflags6.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));
            auxflags6.Set(24, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);
            auxflags6.Set(25, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);
            auxflags6.Set(26, Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
            auxflags6.Set(27, Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
            // Indexes 29 to 63 are never set and keep the false value from the constructor, so
            // they go out as zero bits.
            auxflags6.Set(28, Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);


            // The full 64 bits are converted even though only the first 29 carry flags, which
            // keeps the block the same size as AuxOutFlags5.
            byte[] auxflags6_bytes = BitMisc.FromReverseBitArray(auxflags6);
            bytes.Add(auxflags6_bytes);


            return bytes;
        }

        /// <summary>
        ///  Retorna o Buffer de programacao para Gearchgmngr_Flags
        /// </summary>
        /// <returns>ByteArray.</returns>
        private ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();

            // A 32-bit block in which indexes 24 to 31 are never set and stay false.
            BitArray gearchgmngr_flags = new BitArray(32, false);
            gearchgmngr_flags.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
            // Mode takes three indexes, highest bit first. For example, Mode = 5 (binary 101) sets
            // index 1 true, index 2 false and index 3 true. Values above 7 lose their higher bits.
            gearchgmngr_flags.Set(1, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 2));
            gearchgmngr_flags.Set(2, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 1));
            gearchgmngr_flags.Set(3, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 0));
            gearchgmngr_flags.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
            gearchgmngr_flags.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
            gearchgmngr_flags.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            gearchgmngr_flags.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
            gearchgmngr_flags.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            // The power-reduction mode fields in this block contribute only bit 0 each.
            gearchgmngr_flags.Set(9, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));
            gearchgmngr_flags.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
            gearchgmngr_flags.Set(11, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode, 0));
            gearchgmngr_flags.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            gearchgmngr_flags.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
            gearchgmngr_flags.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
            gearchgmngr_flags.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            gearchgmngr_flags.Set(16, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode, 0));
            gearchgmngr_flags.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
            gearchgmngr_flags.Set(18, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode, 0));
            gearchgmngr_flags.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
            gearchgmngr_flags.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            gearchgmngr_flags.Set(21, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode, 0));
            gearchgmngr_flags.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            gearchgmngr_flags.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);

            // Converted the same way as the other flag blocks, so the bit order in the bytes
            // depends on BitMisc.FromReverseBitArray.
            byte[] gearchgmngr_flags_bytes = BitMisc.FromReverseBitArray(gearchgmngr_flags);

            bytes.Add(gearchgmngr_flags_bytes);

            return bytes;
        }

        /// <summary>
        ///  Retorna o Buffer de programacao para OutSensor
        /// </summary>
        /// <param name="outSensor">A Saída da Placa.</param>
        /// <param name="name">O Nome da Saída da Placa.</param>
        /// <returns></returns>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray bytes = new ByteArray();

            // Two 16-bit codes followed by PWMTimeBase. PWMTimeBase is added without conversion,
            // so its width comes from its own type.
            bytes.Add(Convert.ToUInt16(outSensor.OutputFunction));
            bytes.Add(Convert.ToUInt16(outSensor.OutputMode));
            bytes.Add(outSensor.PWMTimeBase);

            return bytes;
        }

        /// <summary>
        ///  Retorna o Buffer de programacao para InSensor
        /// </summary>
        /// <param name="inSensor">A Entrada da Placa.</param>
        /// <param name="name">O Nome da Entrada da Placa.</param>
        /// <returns></returns>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray bytes = new ByteArray();
            // A zero table size is replaced by 1 on the caller's InSensor object before anything
            // is written, so the change stays after this call returns. It runs first so the size
            // written later already reflects it.
            if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

            // Field order here is the layout the buffer uses: type codes, offset, channel config
            // bits, limits, the linearization table and its size, then filter, trigger, frequency,
            // text and calibration fields.
            bytes.Add(Convert.ToUInt16(inSensor.SensorType));
            bytes.Add(Convert.ToUInt16(inSensor.MeasureType));
            bytes.Add(Convert.ToInt16(inSensor.OffSet));

            // Inserts the 16-bit channel configuration block built by ChConfig_GetBuffer between
            // the offset and the maximum.
            bytes.Add(ChConfig_GetBuffer(inSensor));

            bytes.Add(Convert.ToInt16(inSensor.Maximum));
            bytes.Add(Convert.ToInt16(inSensor.Minimum));

            // The table arrays are always padded or cut to a fixed length, so the fields after
            // them stay at the same offsets whatever LineaTableSize says.
            bytes.Add(LineaTable_GetBuffer(inSensor));

            bytes.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // AvrgPoints and DeltaPercentSamples are written as single bytes; Convert.ToByte
            // throws OverflowException for values below 0 or above 255.
            bytes.Add(Convert.ToByte(inSensor.AvrgPoints));
            bytes.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            bytes.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            bytes.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            bytes.Add(Convert.ToUInt16(inSensor.FreqMult));
            bytes.Add(Convert.ToUInt16(inSensor.FreqDiv));
            bytes.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Text fields are written with fixed widths of 3, 21 and 8 bytes for unit, description
            // and short description.
            bytes.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            bytes.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            bytes.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            bytes.Add(Convert.ToUInt16(inSensor.SensorDivider));
            bytes.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // DigFilterQ is sent in hundredths. Convert.ToInt16 on the double quotient rounds to
            // the nearest integer instead of truncating, so a quotient just below a whole number,
            // such as 70.9999, becomes 71. A quotient outside the Int16 range throws
            // OverflowException.
            bytes.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            bytes.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            // Vago_01 is added without conversion, so its type alone sets how many bytes close the
            // record.
            bytes.Add(inSensor.Vago_01);

            return bytes;
        }

        /// <summary>
        ///  Retorna o Buffer de programacao para ChConfig de InSensor
        /// </summary>
        /// <param name="inSensor">A Entrada da Placa.</param>
        /// <returns></returns>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            // Builds a 16-bit block from the sensor's ChConfig.
            ByteArray bytes = new ByteArray();

            BitArray chConfig = new BitArray(16, false);

            // Byte 1 (A), Bit 0..2
            BitArray sourceMode = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            // ChMode goes through Convert.ToByte, which throws OverflowException above 255 or
            // below 0. Only its two low bits are kept, high bit first: ChMode = 2 sets index 0
            // true and index 1 false.
            chConfig.Set(0, sourceMode[1]);
            chConfig.Set(1, sourceMode[0]);
            chConfig.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // Byte 1 (B), Bit 0..1
            BitArray chOffSet = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            // ChOffSet is encoded like ChMode: its two low bits, high bit first, at indexes 3 and
            // 4.
            chConfig.Set(3, chOffSet[1]);
            chConfig.Set(4, chOffSet[0]);
            chConfig.Set(5, inSensor.ChConfig.MaxMinEnabled);
            chConfig.Set(6, inSensor.ChConfig.PercentMode);
            chConfig.Set(7, inSensor.ChConfig.PuSel);

            // Byte 2 (A), Bit 8..11
            chConfig.Set(8, inSensor.ChConfig.DigitalInverted);
            chConfig.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            // Indexes 11 to 15 are never set and keep the false value from the constructor.
            chConfig.Set(10, inSensor.ChConfig.Calibrated);

            // The whole 16-bit array is converted, so this block always has the same byte length.
            byte[] bytesConfig = BitMisc.FromReverseBitArray(chConfig);

            bytes.Add(bytesConfig);

            return bytes;
        }

        /// <summary>
        ///  Retorna o Buffer de programacao para LineTable de InSensor
        /// </summary>
        /// <param name="inSensor">A Entrada da Placa.</param>
        /// <returns></returns>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray bytes = new ByteArray();

            // The first array holds each table row's Tension as UInt16 and the second each row's
            // Value as Int16, and they are written in that order. A negative Tension makes
            // Convert.ToUInt16 throw OverflowException.
            var values = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            var tensions = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads with zeros or drops trailing rows to reach IN_SENSOR_SIZE. A table
            // with 3 rows gives its 3 values followed by zeros, so both arrays always have the
            // same fixed length.
            Array.Resize(ref values, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref tensions, InSensorLineaTable.IN_SENSOR_SIZE);


            // The whole Tension array is written before the whole Value array, not interleaved row
            // by row.
            bytes.Add(values);
            bytes.Add(tensions);

            return bytes;
        }

        /// <summary>
        ///  Retorna o Buffer de programacao para Interface
        /// </summary>
        /// <returns>ByteArray.</returns>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray bytes = new ByteArray();

            // The 32-bit interface flag block comes first, followed by ten 16-bit settings.
            bytes.Add(InterfaceFlags_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // One DashItem record is written per element of DashItems, so the buffer length grows
            // with the array length. Dash_Qtty is written separately later and is not used to
            // limit this loop.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                bytes.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            bytes.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // FuelFlowUnit is written as a fixed 4-byte text field.
            bytes.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            bytes.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));

            return bytes;
        }

        /// <summary>
        ///  Retorna o Buffer de programacao para InterfaceFlags
        /// </summary>
        /// <returns>ByteArray.</returns>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();

            // InterfaceFlags
            BitArray interfaceFlags = new BitArray(32, false);
            // BuzzerMode keeps only its two low bits, high bit first, at indexes 0 and 1;
            // BuzzerMode = 1 sets index 0 false and index 1 true.
            var buzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            interfaceFlags.Set(0, buzzerMode[1]);
            interfaceFlags.Set(1, buzzerMode[0]);

            // Indexes 2 and 3 are skipped and stay false, as do indexes 18 to 31.
            interfaceFlags.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            interfaceFlags.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            interfaceFlags.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            interfaceFlags.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            interfaceFlags.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // mode
            var backLightMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            // BackLightMode takes three indexes, high bit first: BackLightMode = 4 (binary 100)
            // sets index 9 true and indexes 10 and 11 false.
            interfaceFlags.Set(9, backLightMode[2]);
            interfaceFlags.Set(10, backLightMode[1]);
            interfaceFlags.Set(11, backLightMode[0]);

            interfaceFlags.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            interfaceFlags.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            // DragGame_Mode is encoded in three indexes with BitMisc.GetBit in the same
            // high-bit-first order as BackLightMode.
            interfaceFlags.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            interfaceFlags.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            interfaceFlags.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));

            interfaceFlags.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

            // The full 32-bit array is converted, so the interface buffer always starts with a
            // block of the same size.
            byte[] interfaceFlags_bytes = BitMisc.FromReverseBitArray(interfaceFlags);

            bytes.Add(interfaceFlags_bytes);

            return bytes;
        }

        /// <summary>
        ///  Retorna o Buffer de programacao para DashItem
        /// </summary>
        /// <param name="interfaceDashItem">O item do Dash.</param>
        /// <returns>ByteArray.</returns>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray bytes = new ByteArray();

            // Each dash item becomes eleven 16-bit fields: position, component and item codes, a
            // zero word, display range, alarm type, alarm limits and caution value.
            bytes.Add(Convert.ToInt16(interfaceDashItem.Row));
            bytes.Add(Convert.ToInt16(interfaceDashItem.Column));
            bytes.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            bytes.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero is written in this slot for every item, whatever the item holds.
            bytes.Add(Convert.ToUInt16(0));
            bytes.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            bytes.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            bytes.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            bytes.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            bytes.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            bytes.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return bytes;
        }
        /// <summary>
        ///  Retorna o Buffer de programacao para DashSecondary1
        /// </summary>
        /// <returns>ByteArray.</returns>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            try
            {
                // Writes one DashItem record per element; an empty array gives an empty buffer.
                // Any exception, including one from a null array, is passed on to the caller.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    bytes.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return bytes;
        }
        /// <summary>
        ///  Retorna o Buffer de programacao para DashSecondary2
        /// </summary>
        /// <returns>ByteArray.</returns>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            try
            {
                // Same record loop as the first secondary dash, over DashItems_Secondary_2.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    bytes.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return bytes;
        }
        /// <summary>
        ///  Retorna o Buffer de programacao para DashSecondary3
        /// </summary>
        /// <returns>ByteArray.</returns>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray bytes = new ByteArray();

            try
            {
                // Same record loop over DashItems_Secondary_3; secondary dashes are written
                // without any header or count.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    bytes.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return bytes;
        }

        /// <summary>
        ///  Retorna o Buffer de programacao para CanSettings
        /// </summary>
        /// <returns>ByteArray.</returns>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray bytes = new ByteArray();

            // Sub-blocks are concatenated in this exact order, with the 16-bit CanOemVehicle
            // placed between the GMLan block and the first keypad block, so reordering these calls
            // changes the layout.
            bytes.Add(CanFlags_GetBuffer());
            bytes.Add(CanAlarmFlags_GetBuffer());
            bytes.Add(CanDataID_EN_GetBuffer());
            bytes.Add(CanEgt8_A_Channels_GetBuffer());
            bytes.Add(CanEgt8_B_Channels_GetBuffer());
            bytes.Add(CanKeyPad_8_Channels_GetBuffer());
            bytes.Add(CanGMLan_EN_GetBuffer());
            // CanOemVehicle is converted with Convert.ToUInt16, so a negative value or one above
            // 65535 throws OverflowException.
            bytes.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            bytes.Add(CanKeyPad_4_Channels_GetBuffer());
            bytes.Add(CanKeyPad_5_Channels_GetBuffer());
            bytes.Add(CanKeyPad_8M_Channels_GetBuffer());
            bytes.Add(CanEgt4_A_Channels_GetBuffer());
            bytes.Add(CanEgt4_B_Channels_GetBuffer());
            bytes.Add(CanEgt4_C_Channels_GetBuffer());
            bytes.Add(CanEgt4_D_Channels_GetBuffer());

            return bytes;
        }

        /// <summary>
        /// Retorna o Buffer de programacao para CanFlags
        /// </summary>
        /// <returns>ByteArray.</returns>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();

            // CanFlags
            BitArray interfaceFlags = new BitArray(16, false);
            // CAN B uses indexes 0 to 7 and CAN A uses indexes 8 to 15, with the same field order
            // in each half. The first two indexes of each half are always written false.
            interfaceFlags.Set(0, false);
            interfaceFlags.Set(1, false);
            interfaceFlags.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            interfaceFlags.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            interfaceFlags.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // CAN_B_Mode keeps its three low bits, high bit first: mode 5 (binary 101) sets index
            // 5 true, index 6 false and index 7 true. Convert.ToInt16 throws for values outside
            // the Int16 range.
            var sourceMode_b = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            interfaceFlags.Set(5, sourceMode_b[2]);
            interfaceFlags.Set(6, sourceMode_b[1]);
            interfaceFlags.Set(7, sourceMode_b[0]);

            interfaceFlags.Set(8, false);
            interfaceFlags.Set(9, false);
            interfaceFlags.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            interfaceFlags.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            interfaceFlags.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            // CAN_A_Mode is encoded the same way at indexes 13 to 15.
            var sourceMode_a = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            interfaceFlags.Set(13, sourceMode_a[2]);
            interfaceFlags.Set(14, sourceMode_a[1]);
            interfaceFlags.Set(15, sourceMode_a[0]);

            // All 16 indexes are assigned, so the CAN flag block is fully determined by the two
            // channel settings.
            byte[] interfaceFlags_bytes = BitMisc.FromReverseBitArray(interfaceFlags);

            bytes.Add(interfaceFlags_bytes);

            return bytes;
        }
    }
}
