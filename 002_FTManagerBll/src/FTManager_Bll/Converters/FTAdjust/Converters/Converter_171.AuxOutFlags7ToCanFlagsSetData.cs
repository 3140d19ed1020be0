/*
 * Decodes fixed-layout byte buffers into the settings held on Ajuste and into the sensor and dash
 * objects passed in. Each flag word becomes a BitArray through Util.BitMisc.ToReverseBitArray and
 * is checked for a minimum bit count. Its bits are then read one by one, and multi-bit fields are
 * packed back into a byte before enum parsing. Record readers walk one running index i through the
 * buffer. Composite readers such as InSensorSetData, InterfaceSetData and CanSettingsSetData cut
 * fixed-size slices with SubArrayFromRefIdx and hand them to the flag, table and item readers, so
 * field order and slice sizes define the byte layout.
 */
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags7Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType;
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using static FTManager_Bll.FTAdjust.IOSensors.IN.ChConfigFlagsType;
using FTManager_Bll.FTAdjust.Interface;
using static FTManager_Bll.FTAdjust.Interface.InterfaceFlagsType;
using FTManager_Bll.FTAdjust.CAN;
using static FTManager_Bll.FTAdjust.CAN.CanSettings;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags7 from a flag word of at least 64 bits; bit 31 and bits
        /// 36 onward are not read. Multi-bit fields list their highest index first, because a
        /// BitArray built from a bool array puts its first element in bit 0, so the lowest-numbered
        /// flag bit becomes the most significant bit of the field.
        /// </summary>
        void AuxOutFlags7_SetData(Util.ByteArray buffer)
        {
            // Every index below refers to the bit order this conversion produces, so changing it
            // would move every flag in every reader of this kind.
            BitArray baArray = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check counts bits, not bytes, and a short buffer stops here before any
            // AuxOutFlags7 property is changed.
            if (baArray.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Byte[] temp = new Byte[1];
            // Bits 0..3 form a 4-bit mode: if only bit 0 is set, the array is
            // {false,false,false,true} and the byte becomes 8, while only bit 3 set gives 1.
            BitArray tempArray = new BitArray(new[] { baArray.Get(3), baArray.Get(2), baArray.Get(1), baArray.Get(0) });
            tempArray.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.Nitro1_Mode = Util.Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(temp[0], Ajuste.Config.AuxOutFlags7.Nitro1_Mode);
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc = baArray[4];
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc = baArray[5];
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN = baArray[6];
            // A fresh one-byte array starts at zero, so the result of this 1-bit copy doesn't
            // depend on the previous field's value.
            temp = new Byte[1];
            tempArray = new BitArray(new[] { baArray.Get(7) });
            tempArray.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode = Util.Extensions.TryParseEnum<AuxOutFlags7Type.PreStagingOut_ModeEnum>(temp[0], Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode);
            temp = new Byte[1];
            // Bits 8..10, again highest index first, give a value from 0 to 7; only bit 8 set
            // yields 4.
            tempArray = new BitArray(new[] { baArray.Get(10), baArray.Get(9), baArray.Get(8) });
            tempArray.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode = Util.Extensions.TryParseEnum<AuxOutFlags7Type.PreStagingOut_EnableModeEnum>(temp[0], Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode);
            // Bits 11 through 30 map one-to-one onto boolean properties, except bit 24, which is
            // decoded as a one-bit enum.
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv = baArray[11];
            Ajuste.Config.AuxOutFlags7.DialBoard_EN = baArray[12];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode = baArray[13];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig = baArray[14];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv = baArray[15];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv = baArray[16];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv = baArray[17];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv = baArray[18];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_EN = baArray[19];
            Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN = baArray[20];
            Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped = baArray[21];
            Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom = baArray[22];
            Ajuste.Config.AuxOutFlags7.FuelCalc_EN = baArray[23];
            temp = new Byte[1];
            tempArray = new BitArray(new[] { baArray.Get(24) });
            tempArray.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc = Util.Extensions.TryParseEnum<AuxOutFlags7Type.GearDetect_SpdScrEnum>(temp[0], Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc);
            Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN = baArray[25];
            Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN = baArray[26];
            Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN = baArray[27];
            Ajuste.Config.AuxOutFlags7.Sm_CalibInv = baArray[28];
            Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv = baArray[29];
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv = baArray[30];
            temp = new Byte[1];
            // The two Lockup enable modes come from bits 32..33 and 34..35, each 0..3; bit 32
            // clear and bit 33 set give the array {true,false}, value 1.
            tempArray = new BitArray(new[] { baArray.Get(33), baArray.Get(32) });
            tempArray.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode = Util.Extensions.TryParseEnum<AuxOutFlags7Type.Lockup_EnableModeEnum>(temp[0], Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode);
            temp = new Byte[1];
            tempArray = new BitArray(new[] { baArray.Get(35), baArray.Get(34) });
            tempArray.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode = Util.Extensions.TryParseEnum<AuxOutFlags7Type.Lockup_EnableModeEnum>(temp[0], Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode);
        }
        /// <summary>
        /// Fills Ajuste.Config.Gearchgmngr_Flags from a word of at least 32 bits, of which bits
        /// 0..23 are used. Enum fields go through Util.BitMisc.BitsToInt instead of BitArray byte
        /// packing, and TryParseEnum is called without the current value as a second argument.
        /// </summary>
        void Gearchgmngr_Flags_SetData(Util.ByteArray buffer)
        {
            BitArray baArray = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (baArray.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.Gearchgmngr_Flags.Enabled = baArray[0];
            // Mode takes bits 1..3, listed highest index first as in the BitArray packing of the
            // other readers.
            Ajuste.Config.Gearchgmngr_Flags.Mode = Util.Extensions.TryParseEnum<GearChangeManagerFlagsType.GearChangeManagerModeEnum>(Util.BitMisc.BitsToInt(new Boolean[] { baArray[3], baArray[2], baArray[1] }));
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = baArray[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = baArray[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = baArray[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = baArray[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = baArray[8];
            // Single-bit enum fields (bits 9, 11, 16, 18 and 21) still go through BitsToInt with a
            // one-element array.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = Util.Extensions.TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>(Util.BitMisc.BitsToInt(new Boolean[] { baArray[9] }));
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = baArray[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = Util.Extensions.TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>(Util.BitMisc.BitsToInt(new Boolean[] { baArray[11] }));
            // The downshift block in bits 12..18 mirrors the upshift block in bits 5..11, seven
            // bits later, and bits 19..23 hold downshift-only settings.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = baArray[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = baArray[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = baArray[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = baArray[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = Util.Extensions.TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>(Util.BitMisc.BitsToInt(new Boolean[] { baArray[16] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = baArray[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = Util.Extensions.TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>(Util.BitMisc.BitsToInt(new Boolean[] { baArray[18] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = baArray[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = baArray[20];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = Util.Extensions.TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>(Util.BitMisc.BitsToInt(new Boolean[] { baArray[21] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = baArray[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = baArray[23];
        }
        /// <summary>
        /// Fills Ajuste.Config.EGateCtrl_Flags from at least 32 bits, using bits 0..28. Mode and
        /// OperationType are 4-bit fields at bits 1..4 and 5..8, ControlReaction is a 6-bit number
        /// at bits 11..16, and IdlePos_Mode is a 2-bit field at bits 20..21.
        /// </summary>
        void EGateCtrl_Flags_SetData(Util.ByteArray buffer)
        {
            BitArray baArray = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (baArray.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.EGateCtrl_Flags.Enabled = baArray.Get(0);
            Byte[] temp = new Byte[1];
            BitArray tempArray = new BitArray(new[] { baArray.Get(4), baArray.Get(3), baArray.Get(2), baArray.Get(1) });
            tempArray.CopyTo(temp, 0);
            Ajuste.Config.EGateCtrl_Flags.Mode = Util.Extensions.TryParseEnum<EGateFlagsType.EgateCtrlModeEnum>(temp[0], Ajuste.Config.EGateCtrl_Flags.Mode);
            temp = new Byte[1];
            tempArray = new BitArray(new[] { baArray.Get(8), baArray.Get(7), baArray.Get(6), baArray.Get(5) });
            tempArray.CopyTo(temp, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType = Util.Extensions.TryParseEnum<EGateFlagsType.EgateCtrlOperationType>(temp[0], Ajuste.Config.EGateCtrl_Flags.OperationType);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = baArray.Get(9);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = baArray.Get(10);

            temp = new Byte[1];
            // Six bits, highest index first, give ControlReaction as a plain number from 0 to 63,
            // with no enum parsing; only bit 11 set yields 32, and only bit 16 set yields 1.
            tempArray = new BitArray(new[] { baArray.Get(16), baArray.Get(15), baArray.Get(14), baArray.Get(13), baArray.Get(12), baArray.Get(11) });
            tempArray.CopyTo(temp, 0);
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = temp[0];
            Ajuste.Config.EGateCtrl_Flags.ALS_En = baArray.Get(17);
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = baArray.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = baArray.Get(19);
            temp = new Byte[1];
            tempArray = new BitArray(new[] { baArray.Get(21), baArray.Get(20) });
            tempArray.CopyTo(temp, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = Util.Extensions.TryParseEnum<EGateFlagsType.EgateIdlePosMode>(temp[0], Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);
            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = baArray.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = baArray.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = baArray.Get(24);
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = baArray.Get(25);
            Ajuste.Config.EGateCtrl_Flags.Vago00 = baArray.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = baArray.Get(27);
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = baArray.Get(28);
        }
        /// <summary>
        /// Reads one 8-byte output record from offset 0: two 16-bit enum codes for OutputFunction
        /// and OutputMode, then a 32-bit PWMTimeBase.
        /// </summary>
        void OutSensorSetData(OutSensor outSensor, String name, Util.ByteArray buffer)
        {
            // Exceptions are caught and thrown again, so a decoding failure still reaches the
            // caller, and properties set before the failure keep their new values.
            try
            {
                int i = 0;
                outSensor.OutputFunction = Util.Extensions.TryParseEnum<OutSensor.OutputFunctionEnum>(buffer.ToUShort(ref i), outSensor.OutputFunction);
                outSensor.OutputMode = Util.Extensions.TryParseEnum<OutSensor.OutputModeEnum>(buffer.ToUShort(ref i), outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref i);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes one input sensor record into inSensor, advancing i field by field; with two
        /// bytes per 16-bit read, the record spans 196 bytes. The nested ChConfig_SetData and
        /// LineaTable_SetData get their own slices, so they index from zero while i moves past the
        /// slice.
        /// </summary>
        void InSensorSetData(InSensor inSensor, String name, Util.ByteArray buffer)
        {

            try
            {

                int i = 0;
                inSensor.SensorType = Util.Extensions.TryParseEnum<InSensor.SensorTypeEnum>(buffer.ToUShort(ref i), inSensor.SensorType);
                inSensor.MeasureType = Util.Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref i);
                // The 2-byte channel flag word sits at offset 6, between OffSet and Maximum.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 2));
                inSensor.Maximum = buffer.ToShort(ref i);
                inSensor.Minimum = buffer.ToShort(ref i);
                // The linearisation table occupies bytes 12..139, and LineaTableSize is read after
                // it at offset 140.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref i);
                // These two fields are single bytes read through the indexer, with i++ advancing
                // one byte each, unlike the 16-bit reads around them.
                inSensor.AvrgPoints = buffer[i++];
                inSensor.DeltaPercentSamples = buffer[i++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref i);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref i);

                inSensor.FreqMult = buffer.ToUShort(ref i);
                inSensor.FreqDiv = buffer.ToUShort(ref i);
                inSensor.DigitalConfig = Util.Extensions.TryParseEnum<InSensor.DigitalConfigEnum>(buffer.ToUShort(ref i), inSensor.DigitalConfig);
                // The text fields have fixed widths of 3, 21 and 8 bytes at offsets 154, 157 and
                // 178; NUL characters are stripped from the decoded text, so padding doesn't
                // appear in the strings.
                inSensor.SensorUnit = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref i);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref i));
                // DigFilterQ is stored in hundredths, so a raw 150 becomes 1.5, while Fc and
                // CalibrationConstant are taken as whole numbers.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref i));
                inSensor.Vago_01 = buffer.ToUShort(ref i);
                // A stored divider of 0 is replaced by 1 after all fields are read, so
                // SensorDivider never holds zero once loading succeeds.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes the 16-bit channel configuration word into inSensor.ChConfig using bits 0..10.
        /// ChMode (bits 0..1) and ChOffSet (bits 3..4) are 2-bit enum values and the rest are
        /// single flags; bits 11..15 are not read.
        /// </summary>
        void ChConfig_SetData(InSensor inSensor, Util.ByteArray buffer)
        {
            BitArray baArray = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (baArray.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Byte[] temp = new Byte[1];
            // Bits 0 and 1 are listed highest index first, so bit 0 set alone gives 2 and bit 1
            // set alone gives 1.
            BitArray tempArray = new BitArray(new[] { baArray.Get(1), baArray.Get(0) });
            tempArray.CopyTo(temp, 0);
            inSensor.ChConfig.ChMode = Util.Extensions.TryParseEnum<ChModeEnum>(temp[0], inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = baArray[2];
            temp = new Byte[1];
            tempArray = new BitArray(new[] { baArray.Get(4), baArray.Get(3) });
            tempArray.CopyTo(temp, 0);
            inSensor.ChConfig.ChOffSet = Util.Extensions.TryParseEnum<ChOffSetEnum>(temp[0], inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = baArray[5];
            inSensor.ChConfig.PercentMode = baArray[6];
            inSensor.ChConfig.PuSel = baArray[7];

            inSensor.ChConfig.DigitalInverted = baArray[8];
            inSensor.ChConfig.DigitalFilter_EN = baArray[9];
            inSensor.ChConfig.Calibrated = baArray[10];
        }
        /// <summary>
        /// Rebuilds inSensor.LineaTable.Tabela from a slice laid out as all input values first,
        /// then all output values, and pairs them by position into InSensorLineaItem entries.
        /// </summary>
        void LineaTable_SetData(InSensor inSensor, Util.ByteArray buffer)
        {
            // Clearing first keeps a reload from appending to the entries left by an earlier load.
            inSensor.LineaTable.Tabela.Clear();
            int i = 0;

            List<Double> entradas = new List<Double>();

            // Inputs are read as unsigned 16-bit values; the 128-byte slice passed by
            // InSensorSetData holds 32 input-output pairs of 16-bit values.
            for (int contador = 0; contador < InSensorLineaTable.IN_SENSOR_SIZE; contador++)
            {
                entradas.Add(Convert.ToDouble(buffer.ToUShort(ref i)));
            }
            for (int contador = 0; contador < InSensorLineaTable.IN_SENSOR_SIZE; contador++)
            {
                // The k-th output, read as a signed 16-bit value, is paired with the k-th input
                // collected above.
                InSensorLineaItem linea = new InSensorLineaItem(entradas[contador], buffer.ToShort(ref i));
                inSensor.LineaTable.Tabela.Add(linea);
            }
        }
        /// <summary>
        /// Decodes the interface record into Ajuste.Interface in this order: a 4-byte flag word,
        /// ten 16-bit settings, one fixed-size slice per main dash item, then the demo time, a
        /// 4-byte flow unit string and seven unit codes.
        /// </summary>
        void InterfaceSetData(Util.ByteArray buffer)
        {
            try
            {
                int i = 0;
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
                // The bytes consumed here equal DashItems.Length times
                // InterfaceDashItem.SIZE_BYTES, so the array length, not the buffer, decides where
                // DemoTime is read.
                for (int j = 0; j < Ajuste.Interface.DashItems.Length; j++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref i);
                // NUL padding in the 4-byte unit field is removed before it is stored.
                Ajuste.Interface.FuelFlowUnit = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 4).ToArray()).Replace("\0", "");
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
        /// Reads one dash item from its own slice, starting at 0, as eleven 16-bit values in a
        /// fixed order. ComponentType, DashItem and AlarmType are parsed as unsigned enum codes,
        /// and the other values are read as signed numbers.
        /// </summary>
        void DashItem_SetData(InterfaceDashItem interfaceDashItem, Util.ByteArray buffer)
        {
            int i = 0;
            interfaceDashItem.Row = buffer.ToShort(ref i);
            interfaceDashItem.Column = buffer.ToShort(ref i);
            interfaceDashItem.ComponentType = Util.Extensions.TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(buffer.ToUShort(ref i), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = Util.Extensions.TryParseEnum<InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref i), interfaceDashItem.DashItem);
            int _tmp = buffer.ToShort(ref i);
            interfaceDashItem.ExibMin = buffer.ToShort(ref i);
            interfaceDashItem.ExibMax = buffer.ToShort(ref i);
            interfaceDashItem.AlarmType = Util.Extensions.TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(buffer.ToUShort(ref i), interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref i);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref i);
            interfaceDashItem.CautionValue = buffer.ToShort(ref i);
        }
        /// <summary>
        /// Decodes the interface flag word into Ajuste.Interface.InterfaceFlags using bits 0..1 and
        /// 4..17; bits 2..3 and bits 18 onward are not read.
        /// </summary>
        void InterfaceFlags_SetData(Util.ByteArray buffer)
        {
            BitArray baArray = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (baArray.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Byte[] temp = new Byte[1];
            // BuzzerMode comes from bits 0..1, highest index first, so bit 0 set alone gives 2.
            BitArray tempArray = new BitArray(new[] { baArray.Get(1), baArray.Get(0) });
            tempArray.CopyTo(temp, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = Util.Extensions.TryParseEnum<BuzzerModeEnum>(temp[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);
            Ajuste.Interface.InterfaceFlags.WizardExec = baArray[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = baArray[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = baArray[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = baArray[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = baArray[8];
            temp = new Byte[1];
            // BackLightMode packs bits 9..11 into a value from 0 to 7; only bit 9 set gives 4.
            tempArray = new BitArray(new[] { baArray.Get(11), baArray.Get(10), baArray.Get(9) });
            tempArray.CopyTo(temp, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = Util.Extensions.TryParseEnum<BackLightModeEnum>(temp[0], Ajuste.Interface.InterfaceFlags.BackLightMode);
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = baArray[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = baArray[13];
            // DragGame_Mode takes bits 14..16 through BitsToInt rather than BitArray packing,
            // still listed highest index first, and passes the current value to TryParseEnum.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = Util.Extensions.TryParseEnum<DragGameModeEnum>(Util.BitMisc.BitsToInt(new bool[] { baArray[16], baArray[15], baArray[14] }), Ajuste.Interface.InterfaceFlags.DragGame_Mode);
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = baArray[17];
        }
        /// <summary>
        /// Fills DashItems_Secondary_1 in array order, each item from the next SIZE_BYTES slice;
        /// the three secondary readers differ only in the target array.
        /// </summary>
        void DashSecondary_1_SetData(Util.ByteArray buffer)
        {
            try
            {
                int i = 0;
                for (int j = 0; j < Ajuste.Interface.DashItems_Secondary_1.Length; j++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same walk as DashSecondary_1_SetData, over DashItems_Secondary_2.
        /// </summary>
        void DashSecondary_2_SetData(Util.ByteArray buffer)
        {
            try
            {
                int i = 0;
                for (int j = 0; j < Ajuste.Interface.DashItems_Secondary_2.Length; j++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same walk again, over DashItems_Secondary_3.
        /// </summary>
        void DashSecondary_3_SetData(Util.ByteArray buffer)
        {
            try
            {
                int i = 0;
                for (int j = 0; j < Ajuste.Interface.DashItems_Secondary_3.Length; j++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes the 376-byte CAN settings record in a fixed order. It holds the flag words, the
        /// ID enable blocks, several channel tables, the vehicle code at offset 308, and further
        /// keypad and EGT channel tables.
        /// </summary>
        void CanSettingsSetData(Util.ByteArray buffer)
        {
            try
            {
                int i = 0;
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                // Each slice size fixes the next offset: the two flag words take bytes 0..3, and
                // this 128-byte enable block takes bytes 4..131.
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref i, 128));
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref i, 128));
                // The only value read directly at this level: a 16-bit code at offset 308, right
                // after the GMLan block.
                Ajuste.CanConfig.CanOemVehicle = Util.Extensions.TryParseEnum<CanSettings.CanOemVehicleEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanOemVehicle);
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                // KeyPad_5 takes 10 bytes, unlike the 8- and 16-byte channel slices around it.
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
        /// Decodes the 16-bit CAN flag word: bits 2..7 describe CAN_B and bits 10..15 describe
        /// CAN_A with the same layout, and bits 0..1 and 8..9 are not read.
        /// </summary>
        void CanFlags_SetData(Util.ByteArray buffer)
        {
            BitArray baArray = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (baArray.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = baArray[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = baArray[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = baArray[4];
            Byte[] temp = new Byte[1];
            // CAN_B_Mode packs bits 5..7, highest index first, into a value from 0 to 7, so bit 5
            // set alone gives 4; CAN_A_Mode below uses bits 13..15 the same way.
            BitArray tempArray = new BitArray(new[] { baArray.Get(7), baArray.Get(6), baArray.Get(5) });
            tempArray.CopyTo(temp, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = Util.Extensions.TryParseEnum<CanOperationModeEnum>(temp[0], Ajuste.CanConfig.CanFlags.CAN_B_Mode);
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = baArray[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = baArray[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = baArray[12];
            temp = new Byte[1];
            tempArray = new BitArray(new[] { baArray.Get(15), baArray.Get(14), baArray.Get(13) });
            tempArray.CopyTo(temp, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = Util.Extensions.TryParseEnum<CanOperationModeEnum>(temp[0], Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }
    }
}
