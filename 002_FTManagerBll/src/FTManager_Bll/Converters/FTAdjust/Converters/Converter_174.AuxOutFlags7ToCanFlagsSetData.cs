/*
 * Unpacks raw configuration blocks received as byte buffers into the Ajuste model (Config,
 * Interface and CanConfig) and into the InSensor and OutSensor objects handed in by callers. Flag
 * blocks are turned into a bit sequence by BitMisc.ToReverseBitArray and read by position.
 * Multi-bit fields are built by listing their source bits from the last position to the first into
 * a BitArray and copying that into one byte, so the first-listed bit becomes the least
 * significant. Record blocks are walked with one local idx passed by ref, so every read moves it
 * forward. Fields therefore have to be read in wire order, and sub-blocks are handed to the flag
 * helpers as fixed-size slices.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags7Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_174 : IConverter
    {
        #region Propriedades

        /**
         * Mantém a instância do objeto corrente sendo post processado.
         */
        #endregion
        private void AuxOutFlags7_SetData(ByteArray buffer)
                {
            // Every later read indexes this sequence by position, so the meaning of each position
            // depends on the ordering that ToReverseBitArray produces.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 64 bit positions are required before any field is written, so a short
            // buffer leaves the whole AuxOutFlags7 object untouched instead of half-updated.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //Nitro_1_Mode
            byte[] Nitro_1_Mode_Array = new byte[1];
            // BitArray.CopyTo puts element 0 into the lowest bit of the byte, so bits.Get(3) has
            // weight 1 and bits.Get(0) has weight 8. For example, positions 0..3 = 1,0,0,1 give 8
            // + 1 = 9, which TryParseEnum then maps onto the Nitro1_Mode enum type.
            BitArray Array_Nitro_1_Mode = new BitArray(new bool[4] { bits.Get(3), bits.Get(2), bits.Get(1), bits.Get(0) });
            Array_Nitro_1_Mode.CopyTo(Nitro_1_Mode_Array, 0);
            // The current property value is passed along with the raw number, and that is what
            // gives the enum type here; the same pattern is used for every multi-bit enum field in
            // this file.
            Ajuste.Config.AuxOutFlags7.Nitro1_Mode = ((int)Nitro_1_Mode_Array[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Nitro1_Mode);

            //FuelFlow_ReturnA_NotCalc
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc = bits[4];

            //FuelFlow_ReturnB_NotCalc
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc = bits[5];

            //Bracket_PreStagingOut_EN
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN = bits[6];

            //Bracket_PreStagingOut_Mode
            byte[] Bracket_PreStagingOut_Mode_Array = new byte[1];
            // A one-element BitArray copies into the lowest bit only, so this mode is 0 or 1
            // depending on position 7 alone.
            BitArray Array_Bracket_PreStagingOut_Mode = new BitArray(new bool[1] { bits.Get(7) });
            Array_Bracket_PreStagingOut_Mode.CopyTo(Bracket_PreStagingOut_Mode_Array, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode = ((int)Bracket_PreStagingOut_Mode_Array[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode);

            //Bracket_PreStagingOut_EnableMode
            byte[] Bracket_PreStagingOut_EnableMode_Array = new byte[1];
            // Positions 10, 9 and 8 carry weights 1, 2 and 4. For example, position 8 set with 9
            // and 10 clear gives 4, so the value range is 0 to 7.
            BitArray Array_Bracket_PreStagingOut_EnableMode = new BitArray(new bool[3] { bits.Get(10), bits.Get(9), bits.Get(8) });
            Array_Bracket_PreStagingOut_EnableMode.CopyTo(Bracket_PreStagingOut_EnableMode_Array, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode = ((int)Bracket_PreStagingOut_EnableMode_Array[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode);

            // Bracket_PreStagingButton_Inv
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv = bits[11];

            //DialBoard_EN
            Ajuste.Config.AuxOutFlags7.DialBoard_EN = bits[12];

            //ThrottleStop_TimerRunMode
            Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode = bits[13];

            //ThrottleStop_OutConfig
            Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig = bits[14];

            //ThrottleStop_Out_Inv
            Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv = bits[15];

            //ThrottleStop_BumpUp_Inv
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv = bits[16];

            //ThrottleStop_BumpDown_Inv
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv = bits[17];

            //ThrottleStop_SuperBump_Inv
            Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv = bits[18];

            //ThrottleStop_EN
            Ajuste.Config.AuxOutFlags7.ThrottleStop_EN = bits[19];

            //FuelCalc_Cons_EN
            Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN = bits[20];

            //FuelCalc_RstOnlyStopped
            Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped = bits[21];

            //FuelCalc_DensiCustom
            Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom = bits[22];

            //FuelCalc_EN
            Ajuste.Config.AuxOutFlags7.FuelCalc_EN = bits[23];

            //GearDetect_SpdSrc
            byte[] GearDetect_SpdSrc_Array = new byte[1];
            // A single bit again, so GearDetect_SpdSrc only ever receives enum value 0 or 1 from
            // this block.
            BitArray Array_GearDetect_SpdSrc = new BitArray(new bool[1] { bits.Get(24) });
            Array_GearDetect_SpdSrc.CopyTo(GearDetect_SpdSrc_Array, 0);
            Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc = ((int)GearDetect_SpdSrc_Array[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc);

            //AuxOutPwm_LaunchOk_EN
            Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN = bits[25];

            //AutoGearBox_InterGears_EN
            Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN = bits[26];

            //GCM_Interlock_EN
            Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN = bits[27];

            //Sm_CalibInv
            Ajuste.Config.AuxOutFlags7.Sm_CalibInv = bits[28];

            //Lockup_ON_Inv
            Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv = bits[29];

            //Lockup_OFF_Inv
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv = bits[30];

            //Lockup_ON_EnableMode
            byte[] Lockup_ON_EnableMode_Array = new byte[1];
            // The two-bit lockup modes start at position 32. Position 31 is not read, and neither
            // is any position after 35, even though the length check requires 64.
            BitArray Array_Lockup_ON_EnableMode = new BitArray(new bool[2] { bits.Get(33), bits.Get(32) });
            // Position 33 is weight 1 and position 32 is weight 2, giving values 0 to 3. For
            // example, 32 set and 33 clear gives 2.
            Array_Lockup_ON_EnableMode.CopyTo(Lockup_ON_EnableMode_Array, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode = ((int)Lockup_ON_EnableMode_Array[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode);

            //Lockup_OFF_EnableMode
            byte[] Lockup_OFF_EnableMode_Array = new byte[1];
            // Same two-bit layout as the ON mode, shifted up by two positions: 35 is weight 1 and
            // 34 is weight 2.
            BitArray Array_Lockup_OFF_EnableMode = new BitArray(new bool[2] { bits.Get(35), bits.Get(34) });
            Array_Lockup_OFF_EnableMode.CopyTo(Lockup_OFF_EnableMode_Array, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode = ((int)Lockup_OFF_EnableMode_Array[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode);
        }
        /// <summary>
        /// Reads the gear change manager flags by position. Positions 0 to 23 are used, and the
        /// remaining positions inside the required 32 are not read.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // This check runs before any assignment, so a buffer shorter than 32 bit positions
            // throws with Gearchgmngr_Flags unchanged.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Gearchgmngr_Flags.Enabled = bits[0];
            // The three-bit Mode is assembled by BitMisc.BitsToInt from positions 3, 2 and 1
            // listed in that order, and the enum type is named explicitly in the TryParseEnum call
            // instead of being taken from the current property value.
            Ajuste.Config.Gearchgmngr_Flags.Mode = BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }).TryParseEnum<GearChangeManagerModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = bits[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = bits[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = bits[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = bits[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = bits[8];
            // The one-bit mode fields use the same BitsToInt call with a single position, so each
            // one yields enum value 0 or 1.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = BitMisc.BitsToInt(new bool[] { bits[9] }).TryParseEnum<PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = bits[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode= BitMisc.BitsToInt(new bool[] { bits[11] }).TryParseEnum<PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = bits[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = bits[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = bits[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = bits[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = BitMisc.BitsToInt(new bool[] { bits[16] }).TryParseEnum<PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = bits[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode= BitMisc.BitsToInt(new bool[] { bits[18] }).TryParseEnum<PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = bits[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = bits[20];
            // Downshift_PwrRed2_Mode is parsed as PwrRedIgnModeEnum, unlike Upshift and Downshift
            // PwrRed_Mode, which use PwrRedModeEnum.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode= BitMisc.BitsToInt(new bool[] { bits[21] }).TryParseEnum<PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = bits[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = bits[23];
        }
        /// <summary>
        /// Reads the electronic wastegate control flags from a block of at least 32 bit positions.
        /// Fields occupy positions 0 to 28, with multi-bit fields packed directly after one
        /// another.
        /// </summary>
        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EGateCtrl_Flags.Enabled = bits.Get(0);

            //Mode
            byte[] AFR_Mode_Array = new byte[1];
            // Mode spans positions 1 to 4, with position 4 as weight 1 and position 1 as weight 8.
            // For example, only 1 and 4 set gives 8 + 1 = 9.
            BitArray Array_AFR_Mode = new BitArray(new bool[4] { bits.Get(4), bits.Get(3), bits.Get(2), bits.Get(1) });
            Array_AFR_Mode.CopyTo(AFR_Mode_Array, 0);
            Ajuste.Config.EGateCtrl_Flags.Mode = ((int)AFR_Mode_Array[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.Mode);
            

            byte[] OperationType_Array = new byte[1];
            // OperationType directly follows Mode in positions 5 to 8, again with the last-listed
            // position 5 as the highest weight.
            BitArray Array_OperationType = new BitArray(new bool[4] { bits.Get(8), bits.Get(7), bits.Get(6),bits.Get(5) });
            Array_OperationType.CopyTo(OperationType_Array, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType = ((int)OperationType_Array[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.OperationType);

            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = bits.Get(9);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = bits.Get(10);
            
            byte[] BoostPlus_ControlReaction_Array = new byte[1];
            // ControlReaction takes six positions, 11 to 16. Position 16 has weight 1 and position
            // 11 has weight 32, so the stored number is 0 to 63. For example, only 11 and 16 set
            // gives 33.
            BitArray Array_BoostPlus_ControlReaction = new BitArray(new bool[6] { bits.Get(16), bits.Get(15), bits.Get(14), bits.Get(13), bits.Get(12), bits.Get(11) });
            Array_BoostPlus_ControlReaction.CopyTo(BoostPlus_ControlReaction_Array, 0);
            // Unlike the neighbouring fields, this value is stored as the raw byte without enum
            // parsing.
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = BoostPlus_ControlReaction_Array[0];
            
            Ajuste.Config.EGateCtrl_Flags.ALS_En = bits.Get(17);
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = bits.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = bits.Get(19);

            byte[] IdlePos_Mode_Array = new byte[1];
            // IdlePos_Mode is two bits: position 21 is weight 1 and position 20 is weight 2.
            BitArray Array_IdlePos_Mode = new BitArray(new bool[2] { bits.Get(21), bits.Get(20) });
            Array_IdlePos_Mode.CopyTo(IdlePos_Mode_Array, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = ((int)IdlePos_Mode_Array[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);

            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = bits.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = bits.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = bits.Get(24);
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = bits.Get(25);

            Ajuste.Config.EGateCtrl_Flags.Vago00 = bits.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = bits.Get(27);
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = bits.Get(28);

        }
        /// <summary>
        /// Reads an output channel record in fixed order: OutputFunction and OutputMode as 16-bit
        /// values parsed into enums, then PWMTimeBase as a 32-bit integer, which makes 8 bytes.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // idx starts at the beginning of this record's own buffer, and each read advances
                // it by ref past the field it consumed.
                int idx = 0;
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref idx)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode= ((int)buffer.ToUShort(ref idx)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads one input sensor record field by field. By type sizes it spans 196 bytes: 12 bytes
        /// of header fields, a 128-byte linearisation table, 14 bytes of sizes, averaging and
        /// trigger settings, 32 bytes of fixed-width text and 10 bytes of trailing 16-bit values.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int idx = 0;
                inSensor.SensorType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType= ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idx);
                // The 2-byte channel configuration sits between OffSet and Maximum, so its slice
                // has to be taken here for the following reads to stay aligned.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));
                inSensor.Maximum = buffer.ToShort(ref idx);
                inSensor.Minimum = buffer.ToShort(ref idx);
                // The linearisation table is cut out as a 128-byte slice and parsed separately, so
                // idx jumps straight to LineaTableSize.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref idx);
                // AvrgPoints and DeltaPercentSamples are single bytes, so idx is advanced by one
                // by hand for each of them.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.FreqMult = buffer.ToUShort(ref idx);
                inSensor.FreqDiv = buffer.ToUShort(ref idx);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.DigitalConfig);
                // The three text fields are fixed width (3, 21 and 8 bytes). Stripping NUL
                // characters removes the padding that fills a shorter text out to the field width.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref idx);
                // The filter values arrive as signed 16-bit integers and become doubles. Only Q is
                // scaled, so a raw 150 gives DigFilterQ = 1.5, while Fc and CalibrationConstant
                // keep their raw whole numbers.
                inSensor.DigFilterFc= Convert.ToDouble(buffer.ToShort(ref idx));
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));
                inSensor.Vago_01 = buffer.ToUShort(ref idx);
                // Applied after all reads: a divider of 0 from the buffer is replaced by 1, so the
                // model never holds a zero SensorDivider from this path.
                if(inSensor.SensorDivider==0) inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes the 16-bit channel configuration word of an input sensor. Positions 0 to 10 are
        /// used, and the rest are not read.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //InType_Mode
            byte[] InType_Mode_Array = new byte[1];
            // ChMode is two bits: position 1 is weight 1 and position 0 is weight 2. For example,
            // only position 0 set gives 2.
            BitArray Array_InType_Mode = new BitArray(new bool[2] { bits.Get(1), bits.Get(0) });
            Array_InType_Mode.CopyTo(InType_Mode_Array, 0);
            inSensor.ChConfig.ChMode = ((int)InType_Mode_Array[0]).TryParseEnum(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled=bits[2];
            //ChOffSet
            byte[] Offset_Ctrl_Array = new byte[1];
            // ChOffSet uses positions 3 and 4, with 4 as weight 1 and 3 as weight 2, just past the
            // LineaTableEnabled bit at position 2.
            BitArray Array_Offset_Ctrl = new BitArray(new bool[2] { bits.Get(4), bits.Get(3) });
            Array_Offset_Ctrl.CopyTo(Offset_Ctrl_Array, 0);
            inSensor.ChConfig.ChOffSet = ((int)Offset_Ctrl_Array[0]).TryParseEnum(inSensor.ChConfig.ChOffSet); 
            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];

        }
        /// <summary>
        /// Rebuilds the sensor's linearisation table from a block that stores all voltage points
        /// first and then all output values, not interleaved.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first means that loading a sensor again replaces the table instead of
            // appending to the entries left from the previous load.
            inSensor.LineaTable.Tabela.Clear();
            int idx = 0;
            List<double> listVoltage = new List<double>();

            // The first pass reads IN_SENSOR_SIZE unsigned 16-bit voltages. Their values are kept
            // only in this list until the second pass pairs them.
            for (int idxT1 = 0; idxT1 < InSensorLineaTable.IN_SENSOR_SIZE; idxT1++)
            {
                listVoltage.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }

            // The second pass continues from where the voltages ended and reads the same number of
            // signed values. Item k pairs the voltage at byte 2k with the value at byte
            // 2·IN_SENSOR_SIZE + 2k. The caller's 128-byte slice holds both halves only while
            // IN_SENSOR_SIZE × 4 is at most 128.
            for (int idxTable = 0; idxTable < InSensorLineaTable.IN_SENSOR_SIZE; idxTable++)
            {
                InSensorLineaItem tableItem = new InSensorLineaItem(listVoltage[idxTable], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(tableItem);
            }
        }
        /// <summary>
        /// Reads the interface settings block: a 4-byte flag word, ten 16-bit settings, the main
        /// dash items, then demo time, fuel flow unit text, dash quantity and six unit codes. That
        /// totals 44 bytes plus one SIZE_BYTES slice per main dash item.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                // The flags occupy the first 4 bytes, so the first 16-bit setting starts at offset
                // 4.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref idx);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref idx);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref idx);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref idx);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref idx);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref idx);
                // The number of dash items read is taken from the model's DashItems array length,
                // not from the buffer. The buffer layout therefore has to match that array size,
                // or every field after the loop is read from the wrong offset.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // A 4-byte fixed-width text field, with NUL padding removed as for the sensor text
                // fields.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitCapacity = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitPower = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitTorque = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitConsumption = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitDensity = buffer.ToShort(ref idx);

            }
            catch (Exception ex)
            {
               throw ex;
            }
        }
        /// <summary>
        /// Reads one dash item from its own slice, starting at offset 0. The reads cover eleven
        /// 16-bit values, which is 22 bytes.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            // ComponentType, DashItem and AlarmType are read as unsigned 16-bit values and parsed
            // into enums, while the positions and limits are read as signed values.
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.DashItem);
            int sensorIn = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }
        /// <summary>
        /// Decodes the 32-bit interface flag word. Positions 0 to 17 carry fields, and positions 2
        /// and 3 are not read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //BuzzerMode
            byte[] BuzzerMode_Array = new byte[1];
            // BuzzerMode is two bits: position 1 is weight 1 and position 0 is weight 2.
            BitArray Array_BuzzerMode = new BitArray(new bool[2] { bits.Get(1), bits.Get(0) });
            Array_BuzzerMode.CopyTo(BuzzerMode_Array, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)BuzzerMode_Array[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            //WizardExec
            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];

            //TpsCalExec
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];

            //Demo_EN
            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];

            //FuelType_Undefined
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];

            //InjFlow_Undefined
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];

            //BackLightMode
            byte[] BackLightMode_Array = new byte[1];
            // BackLightMode spans positions 9 to 11, with 11 as weight 1 and 9 as weight 4. For
            // example, 9 and 11 set gives 5.
            BitArray Array_BackLightMode = new BitArray(new bool[3] { bits.Get(11), bits.Get(10), bits.Get(9) });
            Array_BackLightMode.CopyTo(BackLightMode_Array, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)BackLightMode_Array[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);

            //DayNight_Switch_Inv
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];

            //DashBtn_Switch_Inv
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];

            //DragGame_Mode
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = BitMisc.BitsToInt(new bool[] { bits[16], bits[15], bits[14] }).TryParseEnum(Ajuste.Interface.InterfaceFlags.DragGame_Mode);
           
            //Dash_Scr1OnTwoStep
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bits[17];

        }
        /// <summary>
        /// Fills the first secondary dash screen from consecutive SIZE_BYTES slices, one per
        /// element of DashItems_Secondary_1. The buffer must hold at least that many slices.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same layout as the first secondary screen, but written into DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same layout again, written into DashItems_Secondary_3. Each item gets a fresh slice, so
        /// every DashItem_SetData call starts at offset 0.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads the CAN settings block in a fixed order of slices. The sizes add up to 376 bytes:
        /// 2 + 2 + 128 + 3×16 + 128 + 2 + 8 + 10 + 16 + 4×8.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                // Each slice call advances idx by its length, so reordering or resizing any of
                // these calls shifts every block read after it.
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));
                // The only field read directly here is the OEM vehicle code, a 16-bit value
                // sitting between the GMLAN block and the 4-channel keypad block.
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes the 16-bit CAN flag word. Positions 2 to 7 belong to CAN B and positions 10 to
        /// 15 to CAN A, each laid out as simple broadcast, broadcast enable, bus enable, then a
        /// three-bit mode. Positions 0, 1, 8 and 9 are not read.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bits[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];

            //CAN_B_Mode
            byte[] CAN_B_Mode_Array = new byte[1];
            // CAN_B_Mode is built from positions 5 to 7, with 7 as weight 1 and 5 as weight 4. For
            // example, only 5 and 6 set gives 4 + 2 = 6.
            BitArray Array_CAN_B_Mode = new BitArray(new bool[3] { bits.Get(7), bits.Get(6), bits.Get(5) });
            Array_CAN_B_Mode.CopyTo(CAN_B_Mode_Array, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)CAN_B_Mode_Array[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            // The CAN A fields repeat the CAN B layout, shifted up by eight positions.
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bits[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];

            //CAN_A_Mode
            byte[] CAN_A_Mode_Array = new byte[1];
            // CAN_A_Mode mirrors CAN_B_Mode: position 15 is weight 1 and position 13 is weight 4,
            // giving values 0 to 7.
            BitArray Array_CAN_A_Mode = new BitArray(new bool[3] { bits.Get(15), bits.Get(14), bits.Get(13) });
            Array_CAN_A_Mode.CopyTo(CAN_A_Mode_Array, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)CAN_A_Mode_Array[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }
    }
}
