/*
 * Decodes binary configuration blocks into the Ajuste model. It covers the packed
 * auxiliary-output, wastegate, lambda-sensor and interface flag words, the input and output sensor
 * records, and the dash settings. The flag decoders turn the bytes into a BitArray, copy single
 * bits straight into boolean properties, and assemble multi-bit fields into small integers that
 * become enums. The record decoders walk the buffer with one ref cursor and pass fixed-size slices
 * to helper decoders. Because each field is read at the cursor's current position, changing the
 * order of reads inside a record shifts every later field.
 */
using FTManager_Bll.FTAdjust;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using static FTManager_Bll.FTAdjust.Interface.InterfaceFlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_139 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags2 from bit indices 0 through 63 of the converted buffer.
        /// Single-bit flags are copied directly. A multi-bit field is rebuilt by listing its bits
        /// from the highest index down to the lowest in a new BitArray and copying that into one
        /// byte. CopyTo puts element 0 in the least significant bit, so the lowest index of the
        /// field carries the highest weight.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The guard rejects only buffers that give fewer than 32 bits, but the reads below go
            // up to index 63.
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = ba[0];
            // Worked example for AuxLambdaType: with ba[1]=true, ba[2]=false and ba[3]=true, the
            // array {ba[3], ba[2], ba[1]} becomes byte 0b101, which is 5.
            byte[] b = new byte[1];
            new BitArray(new bool[] { ba.Get(3), ba.Get(2), ba.Get(1) })
              .CopyTo(b, 0);
            // The assembled value goes through TryParseEnum, with the property's current value
            // passed as the second argument.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)b[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = ba[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = ba[5];
            byte[] c = new byte[1];
            new BitArray(new bool[] { ba.Get(7), ba.Get(6) })
              .CopyTo(c, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)c[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = ba[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = ba[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = ba[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = ba[11];
            byte[] d = new byte[1];
            new BitArray(new bool[] { ba.Get(13), ba.Get(12) })
              .CopyTo(d, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)d[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = ba[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = ba[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = ba[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = ba[17];
            byte[] e = new byte[1];
            new BitArray(new bool[] { ba.Get(19), ba.Get(18) })
              .CopyTo(e, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)e[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = ba[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = ba[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = ba[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = ba[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = ba[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = ba[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = ba[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = ba[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = ba[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = ba[29];
            byte[] f = new byte[1];
            new BitArray(new bool[] { ba.Get(31), ba.Get(30) })
              .CopyTo(f, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)f[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            // This two-bit field uses bits 32 and 33, so it is the first field taken from the
            // second 32-bit word.
            byte[] g = new byte[1];
            new BitArray(new bool[] { ba.Get(33), ba.Get(32) })
              .CopyTo(g, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)g[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = ba[34];
            byte[] h = new byte[1];
            new BitArray(new bool[] { ba.Get(36), ba.Get(35) })
              .CopyTo(h, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)h[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            byte[] i = new byte[1];
            new BitArray(new bool[] { ba.Get(38), ba.Get(37) })
              .CopyTo(i, 0);
            // Unlike the enum fields, this two-bit value is stored as a raw number in the range 0
            // to 3, and so is the bank B value below.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = i[0];
            byte[] j = new byte[1];
            new BitArray(new bool[] { ba.Get(40), ba.Get(39) })
              .CopyTo(j, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = j[0];
            byte[] k = new byte[1];
            new BitArray(new bool[] { ba.Get(42), ba.Get(41) })
              .CopyTo(k, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)k[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = ba.Get(43);
            byte[] l = new byte[1];
            new BitArray(new bool[] { ba.Get(45), ba.Get(44) })
              .CopyTo(l, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)l[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = ba.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = ba.Get(47);
            byte[] m = new byte[1];
            new BitArray(new bool[] { ba.Get(49), ba.Get(48) })
              .CopyTo(m, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)m[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // A single bit picks between two enum members here: a set bit gives KeepActive and a
            // clear bit gives Pulse.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = ba.Get(50) ? GearChangeOutDurationModeEnum.KeepActive : GearChangeOutDurationModeEnum.Pulse;
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = ba.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = ba.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = ba.Get(53);
            byte[] n = new byte[1];
            // This three-bit field, built from bits 54 to 56 with bit 54 as the most significant,
            // can hold values 0 to 7 before the enum conversion.
            new BitArray(new bool[] { ba.Get(56), ba.Get(55), ba.Get(54) })
              .CopyTo(n, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)n[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = ba.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = ba.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = ba.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = ba.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = ba.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = ba.Get(62);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = ba.Get(63);
        }

        /// <summary>
        /// Unlike the other flag decoders, this one builds the BitArray straight from the bytes.
        /// Index 0 is therefore the least significant bit of the first byte, and index 8 is the
        /// least significant bit of the second byte. Bits 0 to 15 map to cylinders 1 to 16, and
        /// bits 16 to 18 map to the left bank, right bank and exhaust sensors. No higher bits are
        /// read.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            BitArray ba = new BitArray(buffer.ToArray());
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = ba[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = ba[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = ba[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = ba[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = ba[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = ba[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = ba[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = ba[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = ba[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = ba[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = ba[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = ba[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = ba[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = ba[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = ba[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = ba[15];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = ba[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = ba[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = ba[18];
        }

        /// <summary>
        /// Fills Ajuste.Config.WstgtFlags from bits 0 to 22. The multi-bit fields follow the same
        /// rule as above, with the lowest index as the most significant bit.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.WstgtFlags.Enabled = ba.Get(0);
            byte[] b = new byte[1];
            new BitArray(new bool[] { ba.Get(3), ba.Get(2), ba.Get(1) })
              .CopyTo(b, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)b[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = ba.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = ba.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = ba.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = ba.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = ba.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = ba.Get(9);
            byte[] c = new byte[1];
            new BitArray(new bool[] { ba.Get(11), ba.Get(10) })
              .CopyTo(c, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)c[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);
            byte[] d = new byte[1];
            new BitArray(new bool[] { ba.Get(13), ba.Get(12) })
              .CopyTo(d, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)d[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);
            byte[] e = new byte[1];
            new BitArray(new bool[] { ba.Get(15), ba.Get(14) })
              .CopyTo(e, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)e[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
            byte[] f = new byte[1];
            // ControlReaction spans four bits and is stored as a raw number from 0 to 15. For
            // example, ba[16]=true, ba[17]=false, ba[18]=false and ba[19]=true give 8 + 1 = 9.
            new BitArray(new bool[] { ba.Get(19), ba.Get(18), ba.Get(17), ba.Get(16) })
              .CopyTo(f, 0);
            Ajuste.Config.WstgtFlags.ControlReaction = f[0];
            // Bit 20 selects the control type: set gives PID and clear gives Aproximacao.
            Ajuste.Config.WstgtFlags.ControlType = ba.Get(20) ? ControlTypeEnum.PID : ControlTypeEnum.Aproximacao;
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = ba.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = ba.Get(22);
        }

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags3 from bits 0 to 16. The sensor-type field spans bits 4
        /// to 6, and the wheelie cut-stages mode spans bits 15 and 16.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = ba[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = ba[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = ba[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = ba[3];
            byte[] b = new byte[1];
            new BitArray(new bool[] { ba.Get(6), ba.Get(5), ba.Get(4) })
              .CopyTo(b, 0);
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = ((int)b[0]).TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = ba[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = ba[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = ba[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = ba[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = ba[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = ba[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = ba[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = ba[14];
            byte[] c = new byte[1];
            new BitArray(new bool[] { ba.Get(16), ba.Get(15) })
              .CopyTo(c, 0);
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = ((int)c[0]).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
        }

        /// <summary>
        /// Reads an output-sensor record in order: a ushort output function, a ushort output mode,
        /// then a 32-bit PWM time base. The shared cursor i advances with each read.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int i = 0;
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
        /// Reads an input-sensor record field by field through one ref cursor. The two-byte
        /// ChConfig word and the 128-byte linearization table are cut out as slices and decoded by
        /// their own helpers, and the cursor moves past them. The scalar reads that follow depend
        /// on those slice lengths staying exact.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int i = 0;

                inSensor.SensorType = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = (buffer.ToShort(ref i));

                // The channel configuration comes right after the sensor type, measure type and
                // offset, and occupies exactly two bytes (16 bits), which matches the guard in
                // ChConfig_SetData.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 2));

                inSensor.Maximum = (buffer.ToShort(ref i));
                inSensor.Minimum = (buffer.ToShort(ref i));

                // The table slice is 128 bytes. LineaTable_SetData reads its inputs and outputs
                // from this slice using its own index, which starts at 0.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 128));

                inSensor.LineaTableSize = (buffer.ToShort(ref i));
                // AvrgPoints and DeltaPercentSamples are single bytes, read by indexing and then
                // incrementing the cursor.
                inSensor.AvrgPoints = buffer[i++];

                inSensor.DeltaPercentSamples = buffer[i++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref i);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref i);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref i);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.DigitalConfig);

                // Unit, description and short description are fixed-width text fields of 3, 21 and
                // 8 bytes. Replace removes every NUL character, not only trailing padding.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 8).ToArray()).Replace("\0", "");

                inSensor.SensorDivider = buffer.ToUShort(ref i);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref i));
                // The filter Q is stored in hundredths, so a raw value of 150 becomes 1.5.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref i));
                inSensor.Vago_01 = buffer.ToUShort(ref i);

                // A divider of zero is replaced with 1 after parsing, so the property never holds
                // 0 when this method ends normally.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the two-byte channel configuration word. ChMode comes from bits 0 and 1, and
        /// ChOffSet from bits 3 and 4, each with the lower index as the high bit. Bits 2 and 5 to
        /// 10 are single flags, and bits above 10 are ignored.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] b = new byte[1];
            new BitArray(new bool[] { ba.Get(1), ba.Get(0) })
              .CopyTo(b, 0);
            inSensor.ChConfig.ChMode = ((int)b[0]).TryParseEnum(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = ba[2];
            byte[] c = new byte[1];
            new BitArray(new bool[] { ba.Get(4), ba.Get(3) })
              .CopyTo(c, 0);
            inSensor.ChConfig.ChOffSet = ((int)c[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = ba[5];
            inSensor.ChConfig.PercentMode = ba[6];
            inSensor.ChConfig.PuSel = ba[7];
            inSensor.ChConfig.DigitalInverted = ba[8];
            inSensor.ChConfig.DigitalFilter_EN = ba[9];
            inSensor.ChConfig.Calibrated = ba[10];
        }

        /// <summary>
        /// Rebuilds the sensor's linearization table from its slice. The slice is read as a block
        /// of IN_SENSOR_SIZE unsigned input values followed by a block of the same number of signed
        /// output values. Each table item pairs entry n of the first block with entry n of the
        /// second.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // The table is emptied first, so calling this again replaces the items instead of
            // appending to them.
            inSensor.LineaTable.Tabela.Clear();

            int index = 0;
            List<double> inList = new List<double>();
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Every input value is read before any output value, because the two columns are
                // stored as separate blocks rather than interleaved pairs.
                inList.Add(Convert.ToDouble(buffer.ToUShort(ref index)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                InSensorLineaItem item = new InSensorLineaItem(inList[i], buffer.ToShort(ref index));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }

        /// <summary>
        /// Reads the interface record. It starts with a four-byte flag word, then ten shorts for
        /// buzzer, backlight, units, start screen and RPM bar limit, which places the first dash
        /// item at byte offset 24. After that come one fixed-size slice per entry of the
        /// already-allocated DashItems array, the demo time, a four-byte fuel-flow unit string and
        /// the dash quantity.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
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

                // The loop count comes from DashItems.Length, so the number of items read depends
                // on the array's size rather than on anything in the buffer. Each slice advances i
                // by InterfaceDashItem.SIZE_BYTES.
                for (int j = 0; j < Ajuste.Interface.DashItems.Length; j++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[j],
                      buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref i);
                // The four-byte unit text has every NUL character removed before it is stored.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref i);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills one dash item from its slice, using a local cursor that starts at 0. The fields
        /// are read in order: position, component and item type, display limits, alarm type and
        /// limits, and caution value.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int index = 0;
            interfaceDashItem.Row = buffer.ToShort(ref index);
            interfaceDashItem.Column = buffer.ToShort(ref index);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref index)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref index)).TryParseEnum(interfaceDashItem.DashItem);
            int v = buffer.ToShort(ref index);
            interfaceDashItem.ExibMin = buffer.ToShort(ref index);
            interfaceDashItem.ExibMax = buffer.ToShort(ref index);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref index)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref index);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref index);
            interfaceDashItem.CautionValue = buffer.ToShort(ref index);
        }

        /// <summary>
        /// Decodes the interface flag word. BuzzerMode comes from bits 0 and 1 (for example,
        /// ba[0]=true and ba[1]=false give 2), and BackLightMode from bits 9 to 11. Bits 2 and 3
        /// are not read, and the remaining single bits map straight to boolean flags.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] b = new byte[1];
            new BitArray(new bool[] { ba.Get(1), ba.Get(0) })
              .CopyTo(b, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)b[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);
            Ajuste.Interface.InterfaceFlags.WizardExec = ba[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = ba[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = ba[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = ba[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = ba[8];
            byte[] c = new byte[1];
            new BitArray(new bool[] { ba.Get(11), ba.Get(10), ba.Get(9) })
              .CopyTo(c, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)c[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = ba[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = ba[13];
        }
    }
}
