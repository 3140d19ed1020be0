/*
 * Decodes raw configuration buffers into the Ajuste model and into the sensor and dashboard
 * objects passed in. Packed flag words become booleans and small enum or integer fields, read bit
 * by bit. Longer records are read field by field with one running index. The composite readers
 * (InSensorSetData, InterfaceSetData, the DashSecondary readers and CanSettingsSetData) cut
 * fixed-size slices with SubArrayFromRefIdx and pass them to the flag and item readers, so the
 * slice sizes and the read order fix the byte layout. The flag readers check the decoded bit count
 * and throw InvalidOperationException before any assignment when the buffer is too short. No
 * method returns a value; each one writes its results into shared state or into the object passed
 * in.
 */
using FTManager_Bll;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Interface = FTManager_Bll.FTAdjust.Interface;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_172 : IConverter
    {

        /// <summary>
        /// Unpacks the AuxOutFlags7 word into Ajuste.Config.AuxOutFlags7. The length check requires
        /// 64 bits, but only bits 0–30 and 32–35 are read here; bit 31 and bits 36 and above are
        /// never assigned.
        /// </summary>
        private void AuxOutFlags7_SetData(ByteArray buffer)
        {
            // All positions below index this decoded array. Because the length check follows it, a
            // short buffer throws before any property of AuxOutFlags7 is changed.
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verifica se o buffer de dados tem a quantidade de bits necessária.
            if (b.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] _nitro1_Mode = new byte[1];
            // The bits are listed from the highest index down, and BitArray.CopyTo puts element 0
            // into the least significant bit of the byte. So b[0] is the most significant bit of
            // this 4-bit field. Example: b[0]=1 and b[1..3]=0 give {0,0,0,1}, which is byte 8;
            // b[3]=1 alone gives 1. The range is 0–15.
            new BitArray(new[] { b.Get(3), b.Get(2), b.Get(1), b.Get(0) }).CopyTo(_nitro1_Mode, 0);
            // The decoded integer is converted with TryParseEnum, which also receives the
            // property's current value.
            Ajuste.Config.AuxOutFlags7.Nitro1_Mode = ((int)_nitro1_Mode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Nitro1_Mode);

            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc = b[4];
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc = b[5];
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN = b[6];

            byte[] _bracket_PreStagingOut_Mode = new byte[1];
            // A one-element BitArray copied into a byte yields 0 or 1. That number is then
            // converted to the mode enum, rather than stored as a boolean like its neighbours.
            new BitArray(new[] { b.Get(7) }).CopyTo(_bracket_PreStagingOut_Mode, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode = ((int)_bracket_PreStagingOut_Mode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode);

            byte[] _bracket_PreStagingOut_EnableMode = new byte[1];
            // This is a 3-bit field with b[8] as its most significant bit, giving a range of 0–7.
            // Example: b[8]=0, b[9]=1 and b[10]=1 give 3.
            new BitArray(new[] { b.Get(10), b.Get(9), b.Get(8) }).CopyTo(_bracket_PreStagingOut_EnableMode, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode = ((int)_bracket_PreStagingOut_EnableMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode);

            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv = b[11];
            Ajuste.Config.AuxOutFlags7.DialBoard_EN = b[12];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode = b[13];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig = b[14];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv = b[15];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv = b[16];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv = b[17];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv = b[18];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_EN = b[19];
            Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN = b[20];
            Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped = b[21];
            Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom = b[22];
            Ajuste.Config.AuxOutFlags7.FuelCalc_EN = b[23];

            byte[] _gearDetect_SpdScrEnum = new byte[1];
            // The speed source is a single bit, converted to an enum value 0 or 1.
            new BitArray(new[] { b.Get(24) }).CopyTo(_gearDetect_SpdScrEnum, 0);
            Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc = ((int)_gearDetect_SpdScrEnum[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc);

            Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN = b[25];
            Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN = b[26];
            Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN = b[27];
            Ajuste.Config.AuxOutFlags7.Sm_CalibInv = b[28];
            Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv = b[29];
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv = b[30];

            byte[] _lockup_ON_EnableMode = new byte[1];
            // This 2-bit field (0–3) sits at bits 32–33, with b[32] as its most significant bit.
            // The previous field ends at bit 30, so bit 31 is skipped.
            new BitArray(new[] { b.Get(33), b.Get(32) }).CopyTo(_lockup_ON_EnableMode, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode = ((int)_lockup_ON_EnableMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode);

            byte[] _lockup_OFF_EnableMode = new byte[1];
            // Same 2-bit layout as Lockup_ON_EnableMode, shifted to bits 34–35.
            new BitArray(new[] { b.Get(35), b.Get(34) }).CopyTo(_lockup_OFF_EnableMode, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode = ((int)_lockup_OFF_EnableMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode);
        }

        /// <summary>
        /// Unpacks the gear change manager flag word into Ajuste.Config.Gearchgmngr_Flags. At least
        /// 32 bits are required, and bits 0–23 are read.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verifica se o buffer de dados tem a quantidade de bits necessária.
            if (b.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Gearchgmngr_Flags.Enabled = b[0];
            // BitsToInt receives the bits highest index first, the same order as the BitArray
            // pattern elsewhere in this class. The result is converted through the explicitly
            // typed generic TryParseEnum, not through the current property value.
            Ajuste.Config.Gearchgmngr_Flags.Mode = BitMisc.BitsToInt(new[] { b[3], b[2], b[1] }).TryParseEnum<FlagsType.GearChangeManagerFlagsType.GearChangeManagerModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = b[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = b[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = b[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = b[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = b[8];
            // The power reduction mode fields are each a single bit, giving an enum value of 0 or
            // 1.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = BitMisc.BitsToInt(new[] { b[9] }).TryParseEnum<FlagsType.GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = b[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(new[] { b[11] }).TryParseEnum<FlagsType.GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = b[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = b[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = b[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = b[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = BitMisc.BitsToInt(new[] { b[16] }).TryParseEnum<FlagsType.GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = b[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(new[] { b[18] }).TryParseEnum<FlagsType.GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = b[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = b[20];
            // Downshift_PwrRed2_Mode is decoded with PwrRedIgnModeEnum, while the first power
            // reduction modes use PwrRedModeEnum.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = BitMisc.BitsToInt(new[] { b[21] }).TryParseEnum<FlagsType.GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = b[22];
            // Bit 23 is the last one read; bits 24–31 of the required 32 are not assigned.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = b[23];
        }

        /// <summary>
        /// Unpacks the electronic gate control flag word into Ajuste.Config.EGateCtrl_Flags. The
        /// layout mixes booleans, two 4-bit enums, a 6-bit number and a 2-bit enum. At least 32
        /// bits are required, and bits 0–28 are read.
        /// </summary>
        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verifica se o buffer de dados tem a quantidade de bits necessária.
            if (b.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EGateCtrl_Flags.Enabled = b.Get(0); // Byte Index 0

            byte[] _mode = new byte[1];
            // This 4-bit field spans bits 1–4, with b[1] as its most significant bit. Example:
            // only b[4] set gives 1; only b[1] set gives 8.
            new BitArray(new[] { b.Get(4), b.Get(3), b.Get(2), b.Get(1) }).CopyTo(_mode, 0);
            Ajuste.Config.EGateCtrl_Flags.Mode = ((int)_mode[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.Mode);

            byte[] _operationType = new byte[1];
            // OperationType is the next 4 bits (5–8), with the same ordering.
            new BitArray(new[] { b.Get(8), b.Get(7), b.Get(6), b.Get(5) }).CopyTo(_operationType, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType = ((int)_operationType[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.OperationType);

            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = b.Get(9); // Byte Index 1
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = b.Get(10);

            byte[] _controlReaction = new byte[1];
            // This 6-bit field (bits 11–16) is stored as a plain number, not an enum, so any value
            // from 0 to 63 is kept. Example: only b[11] and b[16] set gives 32 + 1 = 33.
            new BitArray(new[] { b.Get(16), b.Get(15), b.Get(14), b.Get(13), b.Get(12), b.Get(11) }).CopyTo(_controlReaction, 0);
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = _controlReaction[0];

            Ajuste.Config.EGateCtrl_Flags.ALS_En = b.Get(17); // Byte Index 2
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = b.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = b.Get(19);

            byte[] _idlePosMode = new byte[1];
            // The idle position mode is a 2-bit field at bits 20–21, with b[20] as its most
            // significant bit, giving 0–3.
            new BitArray(new[] { b.Get(21), b.Get(20) }).CopyTo(_idlePosMode, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = ((int)_idlePosMode[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);
            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = b.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = b.Get(23);

            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = b.Get(24); // Byte Index 3
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = b.Get(25);
            Ajuste.Config.EGateCtrl_Flags.Vago00 = b.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = b.Get(27);
            // Bit 28 is the last one read; bits 29–31 are not assigned.
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = b.Get(28);
        }

        /// <summary>
        /// Fills one output sensor from its record: a two-byte output function, a two-byte output
        /// mode, then a 32-bit PWM time base. Each field is read in that fixed order.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // The index starts at the beginning of this record's buffer. Each reader gets it
                // by ref and moves it past the field it read, so the order of the following lines
                // is the layout.
                int _index = 0;
                // The raw value is widened to int before TryParseEnum converts it, passing the
                // current OutputFunction.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref _index)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref _index)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref _index);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Fills one input sensor from a single record. It also calls ChConfig_SetData and
        /// LineaTable_SetData on fixed slices in the middle of that record, and each slice advances
        /// the shared index by exactly its size. Reordering any line, or changing a slice width,
        /// shifts every later field.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int _index = 0;
                inSensor.SensorType = ((int)buffer.ToUShort(ref _index)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref _index)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref _index);
                // The channel configuration is a two-byte slice holding 16 flag bits.
                // ChConfig_SetData throws if it decodes to fewer than 16 bits.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref _index, 2));
                inSensor.Maximum = buffer.ToShort(ref _index);
                inSensor.Minimum = buffer.ToShort(ref _index);
                // The linearization table uses 128 bytes of the record, regardless of how many of
                // its points LineaTableSize later marks as in use.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref _index, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref _index);
                // These two fields are single bytes. The post-increment moves the index by one
                // after each read.
                inSensor.AvrgPoints = buffer[_index++];
                inSensor.DeltaPercentSamples = buffer[_index++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref _index);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref _index);
                inSensor.FreqMult = buffer.ToUShort(ref _index);
                inSensor.FreqDiv = buffer.ToUShort(ref _index);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref _index)).TryParseEnum(inSensor.DigitalConfig);
                // The unit, description and short description are fixed-width text fields of 3, 21
                // and 8 bytes. Removing every "\0" strips the zero padding, but it would also
                // remove a NUL anywhere inside the text.
                inSensor.SensorUnit = buffer.SubArrayFromRefIdx(ref _index, 3).ToArray().GetString().Replace("\0", "");
                inSensor.SensorDescription = buffer.SubArrayFromRefIdx(ref _index, 21).ToArray().GetString().Replace("\0", "");
                inSensor.SensorShortDesc = buffer.SubArrayFromRefIdx(ref _index, 8).ToArray().GetString().Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref _index);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref _index));
                // Q is stored as hundredths, so a raw 70 becomes 0.70 and a raw -5 becomes -0.05.
                // Fc and the calibration constant are copied without scaling.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref _index)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref _index));
                inSensor.Vago_01 = buffer.ToUShort(ref _index);

                // A stored divider of 0 is replaced by 1, so a zeroed record never leaves
                // SensorDivider at 0.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Unpacks the 16-bit channel configuration of an input sensor into inSensor.ChConfig. It
        /// reads bits 0–10; bits 11–15 are not assigned.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verifica se o buffer de dados tem a quantidade de bits necessária.
            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] _chMode = new byte[1];
            // ChMode is 2 bits, with b[0] as its most significant bit. Example: b[0]=1 and b[1]=0
            // give 2.
            new BitArray(new[] { b.Get(1), b.Get(0) }).CopyTo(_chMode, 0);
            inSensor.ChConfig.ChMode = ((int)_chMode[0]).TryParseEnum(inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = b[2];

            byte[] _chOffSet = new byte[1];
            // ChOffSet is the 2-bit field at bits 3–4, with b[3] as its most significant bit.
            new BitArray(new[] { b.Get(4), b.Get(3) }).CopyTo(_chOffSet, 0);
            inSensor.ChConfig.ChOffSet = ((int)_chOffSet[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = b[5];
            inSensor.ChConfig.PercentMode = b[6];
            inSensor.ChConfig.PuSel = b[7];
            inSensor.ChConfig.DigitalInverted = b[8];
            inSensor.ChConfig.DigitalFilter_EN = b[9];
            inSensor.ChConfig.Calibrated = b[10];
        }

        /// <summary>
        /// Rebuilds an input sensor's linearization table from its slice. All IN_SENSOR_SIZE x
        /// values come first, then the same number of y values; the pairs are not interleaved. The
        /// caller passes 128 bytes, so IN_SENSOR_SIZE two-byte x values plus as many two-byte y
        /// values must fit in that slice.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Existing points are discarded first, so the table holds only this buffer's points.
            // If a read throws part way through, the table keeps only the points added before the
            // failure.
            inSensor.LineaTable.Tabela.Clear();
            int _idx = 0;

            List<double> x_Eixo = new List<double>();
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // The x axis is read as unsigned 16-bit values and kept in order until the y
                // values arrive.
                x_Eixo.Add(Convert.ToDouble(buffer.ToUShort(ref _idx)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Each y value is read as signed and paired by position with the x value read in
                // the first loop.
                InSensorLineaItem _item = new InSensorLineaItem(x_Eixo[i], buffer.ToShort(ref _idx));
                inSensor.LineaTable.Tabela.Add(_item);
            }
        }

        /// <summary>
        /// Fills Ajuste.Interface from one record. The record starts with a 4-byte flag word,
        /// followed by display and unit settings, one fixed-size slice per main dashboard item, the
        /// demo time, a 4-byte text field, the dashboard count and more unit settings, all read in
        /// this order.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int _index = 0;
                // The first 4 bytes are the flag word; InterfaceFlags_SetData throws if it decodes
                // to fewer than 32 bits.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref _index, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref _index);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref _index);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref _index);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref _index);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref _index);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref _index);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref _index);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref _index);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref _index);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref _index);
                // The number of dashboard slots read equals the length of the existing DashItems
                // array, not a count taken from the buffer. Each slot consumes SIZE_BYTES whatever
                // DashItem_SetData actually reads.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref _index, Interface.InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref _index);
                // FuelFlowUnit is a 4-byte text field with its zero padding removed.
                Ajuste.Interface.FuelFlowUnit = buffer.SubArrayFromRefIdx(ref _index, 4).ToArray().GetString().Replace("\0", "");
                // Dash_Qtty is read after the items and only stored; it does not limit how many
                // items were read above.
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref _index);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref _index);
                Ajuste.Interface.UnitCapacity = buffer.ToShort(ref _index);
                Ajuste.Interface.UnitPower = buffer.ToShort(ref _index);
                Ajuste.Interface.UnitTorque = buffer.ToShort(ref _index);
                Ajuste.Interface.UnitConsumption = buffer.ToShort(ref _index);
                Ajuste.Interface.UnitDensity = buffer.ToShort(ref _index);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads one dashboard item from its slice. Its fields are: row, column, component type,
        /// item, one skipped field, display min and max, alarm type, alarm min and max, and caution
        /// value. The index starts at 0 because each item gets its own slice.
        /// </summary>
        private void DashItem_SetData(Interface.InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int _index = 0;
            interfaceDashItem.Row = buffer.ToShort(ref _index);
            interfaceDashItem.Column = buffer.ToShort(ref _index);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref _index)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref _index)).TryParseEnum(interfaceDashItem.DashItem);
            // This two-byte field is read only to advance _index. Dropping the line would shift
            // ExibMin and every later field by two bytes.
            var tmp = buffer.ToShort(ref _index);
            interfaceDashItem.ExibMin = buffer.ToShort(ref _index);
            interfaceDashItem.ExibMax = buffer.ToShort(ref _index);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref _index)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref _index);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref _index);
            interfaceDashItem.CautionValue = buffer.ToShort(ref _index);
        }

        /// <summary>
        /// Unpacks the interface flag word into Ajuste.Interface.InterfaceFlags. At least 32 bits
        /// are required; bits 2–3 and bits 18 and above are not assigned.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verifica se o buffer de dados tem a quantidade de bits necessária.
            if (b.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] _buzzerMode = new byte[1];
            // BuzzerMode is 2 bits, with b[0] as its most significant bit. Example: b[0]=0 and
            // b[1]=1 give 1.
            new BitArray(new[] { b.Get(1), b.Get(0) }).CopyTo(_buzzerMode, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)_buzzerMode[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            Ajuste.Interface.InterfaceFlags.WizardExec = b[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = b[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = b[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = b[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = b[8];

            byte[] _backLightMode = new byte[1];
            // BackLightMode is a 3-bit field (0–7) at bits 9–11, with b[9] as its most significant
            // bit.
            new BitArray(new[] { b.Get(11), b.Get(10), b.Get(9) }).CopyTo(_backLightMode, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)_backLightMode[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = b[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = b[13];
            // DragGame_Mode uses BitsToInt on bits 14–16, highest index first, like the BitArray
            // pattern. TryParseEnum receives the current property value.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = BitMisc.BitsToInt(new[] { b[16], b[15], b[14] }).TryParseEnum(Ajuste.Interface.InterfaceFlags.DragGame_Mode);
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = b[17];
        }

        /// <summary>
        /// Fills the first secondary dashboard from back-to-back item slices, one per element of
        /// DashItems_Secondary_1. Each slice is SIZE_BYTES long and goes through DashItem_SetData.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int _index = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref _index, Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same layout as the first secondary dashboard, read into DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int _index = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref _index, Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same layout again, read into DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int _index = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref _index, Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Splits the CAN settings record into consecutive fixed slices and passes each to its
        /// reader. The order and widths are: 2-byte CAN flags, 2-byte alarm flags, 128-byte data ID
        /// enables, three 16-byte channel blocks, 128-byte GMLan enables, a two-byte vehicle value,
        /// then keypad and EGT blocks of 8, 10, 16 and four times 8 bytes.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int _index = 0;
                // CanFlags_SetData decodes this 2-byte slice and throws if it gives fewer than 16
                // bits, before the later slices are read.
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref _index, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref _index, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref _index, 128));

                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref _index, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref _index, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref _index, 16));

                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref _index, 128));

                // The OEM vehicle is a two-byte value read directly, between the GMLan block and
                // the 4-channel keypad block.
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref _index)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref _index, 8));
                // The 5-channel keypad block is 10 bytes, while the 4-channel blocks around it are
                // 8.
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref _index, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref _index, 16));
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref _index, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref _index, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref _index, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref _index, 8));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Unpacks the 16-bit CAN flag word. CAN B uses bits 2–7 and CAN A uses the same layout
        /// eight bits higher (10–15). Bits 0–1 and 8–9 are not assigned.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Verifica se o buffer de dados tem a quantidade de bits necessária.
            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = b[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = b[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = b[4];

            byte[] _can_B_Mode = new byte[1];
            // CAN_B_Mode is 3 bits at positions 5–7, with b[5] as its most significant bit.
            // Example: b[5]=0, b[6]=1 and b[7]=1 give {1,1,0}, which is byte 3.
            new BitArray(new[] { b.Get(7), b.Get(6), b.Get(5) }).CopyTo(_can_B_Mode, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)_can_B_Mode[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = b[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = b[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = b[12];

            byte[] _can_A_Mode = new byte[1];
            // CAN_A_Mode uses bits 13–15, with b[13] as its most significant bit, mirroring
            // CAN_B_Mode.
            new BitArray(new[] { b.Get(15), b.Get(14), b.Get(13) }).CopyTo(_can_A_Mode, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)_can_A_Mode[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }
    }
}
