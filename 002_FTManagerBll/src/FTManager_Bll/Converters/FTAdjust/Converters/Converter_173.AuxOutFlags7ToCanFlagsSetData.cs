/*
 * Decodes raw configuration byte blocks into the shared Ajuste model: the auxiliary-output,
 * gear-change-manager and electronic wastegate flag words, output and input sensor records, the
 * interface and dashboard layout, and the CAN settings. Flag words go through
 * BitMisc.ToReverseBitArray and are then read bit by bit, and multi-bit fields are repacked into a
 * byte before TryParseEnum maps them. Record blocks are read in sequence with a running offset `i`
 * that each ToShort, ToUShort or SubArrayFromRefIdx call advances, so field order in the code is
 * the wire layout. Nested blocks are cut out as sub-buffers and handed to the matching *_SetData
 * helper, which starts again at offset zero.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using GearChangeManagerFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_173 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags7 from a flag block of at least 64 bits; bit 31 and bits
        /// 36 to 63 are not read.
        /// </summary>
        private void AuxOutFlags7_SetData(ByteArray buffer)
        {
            // Every index below refers to the bit order produced by BitMisc.ToReverseBitArray, so
            // changing that conversion moves every field in this method.
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The size check runs before any property is written, so a short buffer throws and
            // leaves AuxOutFlags7 unchanged.
            if (bitArray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] _AuxOutFlags7_Nitro1_Mode = new byte[1];
            // A BitArray built from bools packs element 0 into the lowest bit of the target byte,
            // so listing bit 3 first makes it the 1s bit and bit 0 the 8s bit. Example: bits 0..3
            // = 1,0,0,1 gives the array [1,0,0,1] and the byte 9; range 0 to 15.
            new BitArray(new[]
            {
                bitArray.Get(3),
                bitArray.Get(2),
                bitArray.Get(1),
                bitArray.Get(0)
            }).CopyTo(_AuxOutFlags7_Nitro1_Mode, 0);
            // The packed byte is widened to int and passed to TryParseEnum together with the
            // property's current value.
            Ajuste.Config.AuxOutFlags7.Nitro1_Mode = ((int)_AuxOutFlags7_Nitro1_Mode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Nitro1_Mode);

            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc = bitArray[4];
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc = bitArray[5];
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN = bitArray[6];

            byte[] _AuxOutFlags7_Bracket_PreStagingOut_Mode = new byte[1];
            // A one-element array yields only 0 or 1, which is then mapped to the enum like the
            // wider fields.
            new BitArray(new[]
            {
                bitArray.Get(7)
            }).CopyTo(_AuxOutFlags7_Bracket_PreStagingOut_Mode, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode = ((int)_AuxOutFlags7_Bracket_PreStagingOut_Mode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode);

            byte[] _AuxOutFlags7_Bracket_PreStagingOut_EnableMode = new byte[1];
            // Three bits, bit 8 most significant: bits 8,9,10 = 1,0,1 pack as [1,0,1], giving 4 +
            // 1 = 5; range 0 to 7.
            new BitArray(new[]
            {
                bitArray.Get(10),
                bitArray.Get(9),
                bitArray.Get(8)
            }).CopyTo(_AuxOutFlags7_Bracket_PreStagingOut_EnableMode, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode = ((int)_AuxOutFlags7_Bracket_PreStagingOut_EnableMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode);

            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv = bitArray[11];
            Ajuste.Config.AuxOutFlags7.DialBoard_EN = bitArray[12];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode = bitArray[13];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig = bitArray[14];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv = bitArray[15];

            // Bits 16 to 23 are single booleans, read in order with no packing.
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv = bitArray[16];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv = bitArray[17];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv = bitArray[18];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_EN = bitArray[19];

            Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN = bitArray[20];
            Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped = bitArray[21];
            Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom = bitArray[22];
            Ajuste.Config.AuxOutFlags7.FuelCalc_EN = bitArray[23];

            byte[] _GearDetect_SpdScrEnum = new byte[1];
            // Bit 24 alone selects the speed source, so only enum values 0 and 1 can come from the
            // buffer.
            new BitArray(new[]
            {
                bitArray.Get(24)
            }).CopyTo(_GearDetect_SpdScrEnum, 0);
            Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc = ((int)_GearDetect_SpdScrEnum[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc);

            Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN = bitArray[25];
            Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN = bitArray[26];

            Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN = bitArray[27];
            Ajuste.Config.AuxOutFlags7.Sm_CalibInv = bitArray[28];
            Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv = bitArray[29];
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv = bitArray[30];

            // Bit 31 is skipped; this two-bit field starts at bit 32, with bit 32 as the high bit:
            // bit 32 = 1, bit 33 = 0 gives 2.
            byte[] _Lockup_ON_EnableMode = new byte[1];
            new BitArray(new[]
            {
                bitArray.Get(33),
                bitArray.Get(32)
            }).CopyTo(_Lockup_ON_EnableMode, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode = ((int)_Lockup_ON_EnableMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode);

            byte[] _Lockup_OFF_EnableMode = new byte[1];
            // Same layout one pair higher: bit 34 is the high bit and bit 35 the low bit, range 0
            // to 3.
            new BitArray(new[]
            {
                bitArray.Get(35),
                bitArray.Get(34)
            }).CopyTo(_Lockup_OFF_EnableMode, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode = ((int)_Lockup_OFF_EnableMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode);
        }

        /// <summary>
        /// Fills Ajuste.Config.Gearchgmngr_Flags from at least 32 bits; bits 24 to 31 are not read.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Gearchgmngr_Flags.Enabled = bitArray[0];
            // Arguments run from bit 3 down to bit 1, the same high-to-low order the manual
            // BitArray packing uses in the other methods, and the enum type is named explicitly
            // rather than taken from a current value.
            Ajuste.Config.Gearchgmngr_Flags.Mode = BitMisc.BitsToInt(bitArray[3], bitArray[2], bitArray[1]).TryParseEnum<GearChangeManagerFlagsType.GearChangeManagerModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = bitArray[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = bitArray[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = bitArray[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = bitArray[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = bitArray[8];
            // Single-bit modes are passed through BitsToInt as well, so every enum field here goes
            // through the same conversion call.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = BitMisc.BitsToInt(bitArray[9]).TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = bitArray[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(bitArray[11]).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();

            // Bits 12 to 23 repeat the upshift pattern for downshift, followed by the ETC, second
            // power reduction and schedule flags.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = bitArray[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = bitArray[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = bitArray[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = bitArray[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = BitMisc.BitsToInt(bitArray[16]).TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = bitArray[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(bitArray[18]).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = bitArray[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = bitArray[20];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = BitMisc.BitsToInt(bitArray[21]).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = bitArray[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = bitArray[23];
        }

        /// <summary>
        /// Fills Ajuste.Config.EGateCtrl_Flags from at least 32 bits; bits 29 to 31 are not read.
        /// </summary>
        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EGateCtrl_Flags.Enabled = bitArray.Get(0);

            byte[] _EGateCtrl_Flags_Mode = new byte[1];
            // Mode is bits 1 to 4 with bit 1 most significant: bits 1..4 = 0,0,1,1 gives the array
            // [1,1,0,0] and the value 3.
            new BitArray(new[]
            {
                bitArray.Get(4),
                bitArray.Get(3),
                bitArray.Get(2),
                bitArray.Get(1)
            }).CopyTo(_EGateCtrl_Flags_Mode, 0);
            Ajuste.Config.EGateCtrl_Flags.Mode = ((int)_EGateCtrl_Flags_Mode[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.Mode);
            byte[] _EGateCtrl_Flags_OperationType = new byte[1];
            // OperationType uses the next nibble, bits 5 to 8, with bit 5 as the high bit.
            new BitArray(new[]
            {
                bitArray.Get(8),
                bitArray.Get(7),
                bitArray.Get(6),
                bitArray.Get(5)
            }).CopyTo(_EGateCtrl_Flags_OperationType, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType = ((int)_EGateCtrl_Flags_OperationType[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.OperationType);

            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = bitArray.Get(9);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = bitArray.Get(10);
            byte[] _EGateCtrl_Flags_ControlReaction = new byte[1];
            // Six bits with bit 11 weighted 32 and bit 16 weighted 1. Example: bits 11..16 =
            // 1,0,0,0,0,1 gives 32 + 1 = 33. ControlReaction keeps this raw number (0 to 63) and
            // is not mapped to an enum.
            new BitArray(new[]
            {
                bitArray.Get(16),
                bitArray.Get(15),
                bitArray.Get(14),
                bitArray.Get(13),
                bitArray.Get(12),
                bitArray.Get(11)
            }).CopyTo(_EGateCtrl_Flags_ControlReaction, 0);
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = _EGateCtrl_Flags_ControlReaction[0];
            Ajuste.Config.EGateCtrl_Flags.ALS_En = bitArray.Get(17);
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = bitArray.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = bitArray.Get(19);

            byte[] _EGateCtrl_Flags_IdlePos_Mode = new byte[1];
            // Two-bit mode with bit 20 as the high bit, range 0 to 3.
            new BitArray(new[]
            {
                bitArray.Get(21),
                bitArray.Get(20)
            }).CopyTo(_EGateCtrl_Flags_IdlePos_Mode, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = ((int)_EGateCtrl_Flags_IdlePos_Mode[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);
            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = bitArray.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = bitArray.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = bitArray.Get(24);
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = bitArray.Get(25);
            Ajuste.Config.EGateCtrl_Flags.Vago00 = bitArray.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = bitArray.Get(27);
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = bitArray.Get(28);
        }

        /// <summary>
        /// Reads a fixed record: output function as a 16-bit value at offset 0, output mode at
        /// offset 2, then the PWM time base as a 32-bit integer at offset 4.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int i = 0;
                // Each value is read at the current offset, which then advances, so swapping these
                // lines would shift every later field.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref i)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref i)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref i);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Walks one input sensor record in wire order; each property is written as soon as it is
        /// read, so an exception partway through leaves the earlier fields already updated.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int i = 0;
                inSensor.SensorType = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref i);
                // The channel configuration takes the 2 bytes after the offset, at byte 6, and is
                // decoded as a bit field by ChConfig_SetData.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 2));
                inSensor.Maximum = buffer.ToShort(ref i);
                inSensor.Minimum = buffer.ToShort(ref i);
                // The next 128 bytes hold the linearisation table, parsed into points by
                // LineaTable_SetData.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref i);
                // These two fields are single bytes; reading with `i++` advances the offset by
                // one, unlike the 16-bit reads around them.
                inSensor.AvrgPoints = buffer[i++];
                inSensor.DeltaPercentSamples = buffer[i++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref i);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref i);
                inSensor.FreqMult = buffer.ToUShort(ref i);
                inSensor.FreqDiv = buffer.ToUShort(ref i);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.DigitalConfig);
                // Text fields have fixed widths (3, 21 and 8 bytes) and are padded with NUL
                // characters; Replace removes every NUL, including any in the middle of the text.
                inSensor.SensorUnit = buffer.SubArrayFromRefIdx(ref i, 3).ToArray().GetString().Replace("\0", "");
                inSensor.SensorDescription = buffer.SubArrayFromRefIdx(ref i, 21).ToArray().GetString().Replace("\0", "");
                inSensor.SensorShortDesc = buffer.SubArrayFromRefIdx(ref i, 8).ToArray().GetString().Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref i);
                // Filter and calibration values arrive as signed 16-bit integers and are widened
                // to double.
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref i));
                // Q is stored in hundredths: a raw 70 becomes 0.7.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01d;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref i));
                inSensor.Vago_01 = buffer.ToUShort(ref i);
                // Runs after every read, so a zero divisor from the buffer is stored as 1 and
                // later division by SensorDivider does not hit zero.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the input channel configuration word; needs at least 16 bits, and bits 11 to 15
        /// are not read.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] _ChConfig_ChMode = new byte[1];
            // Channel mode is bits 0 and 1 with bit 0 as the high bit: bit 0 = 1, bit 1 = 0 gives
            // 2.
            new BitArray(new[]
            {
                bitArray.Get(1),
                bitArray.Get(0)
            }).CopyTo(_ChConfig_ChMode, 0);
            inSensor.ChConfig.ChMode = ((int)_ChConfig_ChMode[0]).TryParseEnum(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bitArray[2];
            byte[] _ChConfig_ChOffSet = new byte[1];
            // The offset selector is bits 3 and 4 with bit 3 as the high bit, range 0 to 3.
            new BitArray(new[]
            {
                bitArray.Get(4),
                bitArray.Get(3)
            }).CopyTo(_ChConfig_ChOffSet, 0);
            inSensor.ChConfig.ChOffSet = ((int)_ChConfig_ChOffSet[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = bitArray[5];
            inSensor.ChConfig.PercentMode = bitArray[6];
            inSensor.ChConfig.PuSel = bitArray[7];
            inSensor.ChConfig.DigitalInverted = bitArray[8];
            inSensor.ChConfig.DigitalFilter_EN = bitArray[9];
            inSensor.ChConfig.Calibrated = bitArray[10];
        }

        /// <summary>
        /// Rebuilds the sensor's linearisation table from its block: all unsigned column values
        /// come first, then all signed row values.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first means a reload replaces the table instead of appending IN_SENSOR_SIZE
            // more items.
            inSensor.LineaTable.Tabela.Clear();
            int i = 0;
            List<double> list = new List<double>();
            // The first pass must consume every column value before any row value can be read,
            // because the row values sit after the whole column run in the buffer.
            for (int x = 0; x < InSensorLineaTable.IN_SENSOR_SIZE; x++)
            {
                list.Add(Convert.ToDouble(buffer.ToUShort(ref i)));
            }

            for (int x = 0; x < InSensorLineaTable.IN_SENSOR_SIZE; x++)
            {
                // Item x pairs the x-th column value from the first pass with the x-th signed
                // value, read now at the continuing offset.
                InSensorLineaItem inSensorLineaItem = new InSensorLineaItem(list[x], buffer.ToShort(ref i));
                inSensor.LineaTable.Tabela.Add(inSensorLineaItem);
            }
        }

        /// <summary>
        /// Reads the interface block in wire order: the 4-byte flag word, ten 16-bit settings, the
        /// main dashboard items, then demo time, fuel flow unit text and seven unit selectors.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int i = 0;
                // The flag word is cut out first and decoded by InterfaceFlags_SetData; the
                // remaining fields start at byte 4.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref i);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref i);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref i);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref i);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref i);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref i);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref i);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref i);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref i);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref i);

                // The number of dashboard records read is the length of the existing DashItems
                // array, each taking InterfaceDashItem.SIZE_BYTES, so changing either moves every
                // field after the loop.
                for (int j = 0; j < Ajuste.Interface.DashItems.Length; j++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref i);
                // A 4-byte NUL-padded text field; every NUL is removed.
                Ajuste.Interface.FuelFlowUnit = buffer.SubArrayFromRefIdx(ref i, 4).ToArray().GetString().Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref i);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref i);
                Ajuste.Interface.UnitCapacity = buffer.ToShort(ref i);
                Ajuste.Interface.UnitPower = buffer.ToShort(ref i);
                Ajuste.Interface.UnitTorque = buffer.ToShort(ref i);
                Ajuste.Interface.UnitConsumption = buffer.ToShort(ref i);
                Ajuste.Interface.UnitDensity = buffer.ToShort(ref i);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes one dashboard item from its own sub-buffer, so the offset starts at zero for
        /// every item regardless of its position in the parent block.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int i = 0;
            interfaceDashItem.Row = buffer.ToShort(ref i);
            interfaceDashItem.Column = buffer.ToShort(ref i);
            // Component type and displayed item are unsigned 16-bit codes mapped through
            // TryParseEnum with the current values.
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref i)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref i)).TryParseEnum(interfaceDashItem.DashItem);
            int BOOST_BAR_SelectedValue = buffer.ToShort(ref i);

            interfaceDashItem.ExibMin = buffer.ToShort(ref i);
            interfaceDashItem.ExibMax = buffer.ToShort(ref i);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref i)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref i);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref i);
            interfaceDashItem.CautionValue = buffer.ToShort(ref i);
        }

        /// <summary>
        /// Decodes the interface flag word; needs at least 32 bits, and bits 2, 3 and 18 to 31 are
        /// not read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] _InterfaceFlags_BuzzerMode = new byte[1];
            // Buzzer mode is bits 0 and 1 with bit 0 as the high bit, range 0 to 3.
            new BitArray(new[]
            {
                bitArray.Get(1),
                bitArray.Get(0)
            }).CopyTo(_InterfaceFlags_BuzzerMode, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)_InterfaceFlags_BuzzerMode[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            // Bits 2 and 3 are skipped; the single flags resume at bit 4.
            Ajuste.Interface.InterfaceFlags.WizardExec = bitArray[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bitArray[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bitArray[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitArray[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitArray[8];

            byte[] _InterfaceFlags_BackLightMode = new byte[1];
            // Backlight mode is bits 9 to 11 with bit 9 as the high bit: bits 9,10,11 = 0,1,1
            // gives 3.
            new BitArray(new[]
            {
                bitArray.Get(11),
                bitArray.Get(10),
                bitArray.Get(9)
            }).CopyTo(_InterfaceFlags_BackLightMode, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)_InterfaceFlags_BackLightMode[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bitArray[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bitArray[13];

            // Drag game mode is bits 14 to 16, listed high to low from bit 16 down to bit 14, the
            // reverse of the order used for the manual packing above.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = BitMisc.BitsToInt(bitArray[16], bitArray[15], bitArray[14]).TryParseEnum(Ajuste.Interface.InterfaceFlags.DragGame_Mode);

            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bitArray[17];
        }

        /// <summary>
        /// Fills the first secondary dashboard from consecutive item records, one per element
        /// already in DashItems_Secondary_1.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int i = 0;
                // Each pass cuts the next SIZE_BYTES bytes, so item j starts at byte j times
                // SIZE_BYTES of the buffer.
                for (int j = 0; j < Ajuste.Interface.DashItems_Secondary_1.Length; j++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int i = 0;
                // Same layout as the first secondary dashboard, targeting DashItems_Secondary_2.
                for (int j = 0; j < Ajuste.Interface.DashItems_Secondary_2.Length; j++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int i = 0;
                // Same layout again, targeting DashItems_Secondary_3.
                for (int j = 0; j < Ajuste.Interface.DashItems_Secondary_3.Length; j++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Splits the CAN settings block into fixed-size sub-blocks handed out in wire order; the
        /// offsets run 0, 2, 4, 132, 148, 164, 180, then a 16-bit OEM vehicle code at 308, then
        /// 310, 318, 328, 344, 352, 360 and 368, ending at byte 376.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int i = 0;
                // The two flag words take 2 bytes each; CanFlags_SetData needs at least 16 bits,
                // which is what a 2-byte slice supplies.
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                // Two 128-byte enable tables bracket the three 16-byte channel blocks.
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref i, 128));
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref i, 128));
                // The OEM vehicle selector sits between the sub-blocks, read directly as an
                // unsigned 16-bit code.
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the CAN flag word: CAN B fields in bits 2 to 7, CAN A fields in bits 10 to 15;
        /// bits 0, 1, 8 and 9 are not read.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bitArray[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bitArray[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bitArray[4];

            byte[] _CAN_B_Mode = new byte[1];
            // CAN B mode is bits 5 to 7 with bit 5 as the high bit: bits 5,6,7 = 0,1,1 gives the
            // array [1,1,0] and the value 3.
            new BitArray(new[]
            {
                bitArray.Get(7),
                bitArray.Get(6),
                bitArray.Get(5)
            }).CopyTo(_CAN_B_Mode, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)_CAN_B_Mode[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            // The CAN A fields repeat the CAN B layout eight bits higher.
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bitArray[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bitArray[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bitArray[12];

            byte[] _CAN_A_Mode = new byte[1];
            // CAN A mode uses bits 13 to 15 with bit 13 as the high bit, range 0 to 7.
            new BitArray(new[]
            {
                bitArray.Get(15),
                bitArray.Get(14),
                bitArray.Get(13)
            }).CopyTo(_CAN_A_Mode, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)_CAN_A_Mode[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }
    }
}
