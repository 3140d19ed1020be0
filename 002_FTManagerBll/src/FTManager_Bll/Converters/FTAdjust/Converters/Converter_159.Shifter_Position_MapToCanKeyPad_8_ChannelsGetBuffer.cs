/*
 * Serializes configuration held in Ajuste (gearbox, lockup, auxiliary outputs, sensors, dash
 * interface and CAN settings) into ByteArray buffers. Each method appends its fields in a fixed
 * order, and that order is the output layout. Boolean options are packed by setting chosen indices
 * of a zero-filled BitArray and passing it through BitMisc.FromReverseBitArray. Multi-bit settings
 * are spread with their highest bit at the lowest index. Numbers are narrowed with
 * Convert.ToInt16, ToUInt16 or ToByte, which round doubles and throw OverflowException when out of
 * range. Builders such as InSensorGetBuffer, InterfaceGetBuffer and CanSettingsGetBuffer
 * concatenate smaller buffers, so resizing or reordering any piece shifts every later offset.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_159 : IConverter
    {
        /// <summary>
        /// Monta o buffer do mapeamento dos puleiros
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            var fileBuffer = new ByteArray();

            // Writes one 16-bit flag word per map item, so the buffer grows with Items.Length.
            // Sensors A to D take indices 0 to 3, and indices 4 to 15 stay false.
            for (var i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                var _FlagArray = new BitArray(16, false);
                _FlagArray.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                _FlagArray.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                _FlagArray.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                _FlagArray.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                // The index positions are what the layout depends on. The same FromReverseBitArray
                // call is used by every flag builder in this file, so all flag words share one bit
                // ordering.
                var OriginalArray = BitMisc.FromReverseBitArray(_FlagArray);

                fileBuffer.Add(OriginalArray);
            }

            return fileBuffer;
        }

        /// <summary>
        /// Monta o buffer das flags de configuração de cambio
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            var fileBuffer = new ByteArray();

            // Four flags go at indices 0 to 3, and the other twelve bits of the word stay false.
            var _FlagArray = new BitArray(16, false);
            _FlagArray.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            _FlagArray.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            _FlagArray.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Only position 0 of Drive1to4_Mode is read through GetBit, so this word holds a
            // single bit of that option.
            _FlagArray.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));

            byte[] OriginalArray = BitMisc.FromReverseBitArray(_FlagArray);

            fileBuffer.Add(OriginalArray);

            return fileBuffer;
        }

        /// <summary>
        /// Monta o buffer da config de out
        /// </summary>
        /// <param name="autoGearboxOut">config out</param>
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            var fileBuffer = new ByteArray();

            // Only indices 0 and 1 are set. The flag word is followed by Frequency and RampTime as
            // two signed 16-bit values.
            var _FlagArray = new BitArray(16, false);
            _FlagArray.Set(0, autoGearboxOut.Enabled);
            _FlagArray.Set(1, autoGearboxOut.Inverted);

            byte[] OriginalArray = BitMisc.FromReverseBitArray(_FlagArray);

            fileBuffer.Add(OriginalArray);
            fileBuffer.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // RampTime is divided by 0.001, so 0.25 is written as 250. Convert.ToInt16 rounds the
            // double to the nearest value (ties go to even) instead of truncating, which absorbs
            // results such as 249.99999. A RampTime above about 32.767 makes it throw
            // OverflowException.
            fileBuffer.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));

            return fileBuffer;
        }

        /// <summary>
        /// Monta o buffer de mapeamento de acionamento de solenos
        /// </summary>
        /// <param name="autoGearboxOutMap">mapeamento de solenos</param>
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            var fileBuffer = new ByteArray();

            // Writes one 16-bit word per output-map row, with solenoids 1 to 8 at indices 0 to 7
            // and the upper eight indices false.
            for (var i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var _FlagArray = new BitArray(16, false);
                _FlagArray.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                _FlagArray.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                _FlagArray.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                _FlagArray.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                _FlagArray.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                _FlagArray.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                _FlagArray.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                _FlagArray.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                var OriginalArray = BitMisc.FromReverseBitArray(_FlagArray);

                fileBuffer.Add(OriginalArray);
            }

            return fileBuffer;
        }

        /// <summary>
        /// Monta o buffer de mapeamento de acionamento de solenos de transbreak
        /// </summary>
        /// <param name="autoGearboxOutTransb">mapeamento de solenos de transbreak</param>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            var fileBuffer = new ByteArray();

            // Uses the same per-row packing as AutoGearboxOutMap_GetBuffer, applied to the
            // transbrake table. The table's Items length sets how many words are written.
            for (var i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var _FlagArray = new BitArray(16, false);
                _FlagArray.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                _FlagArray.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                _FlagArray.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                _FlagArray.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                _FlagArray.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                _FlagArray.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                _FlagArray.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                _FlagArray.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);

                var OriginalArray = BitMisc.FromReverseBitArray(_FlagArray);

                fileBuffer.Add(OriginalArray);
            }

            return fileBuffer;
        }

        /// <summary>
        /// Monta o buffer das flags de configuração de lockup
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            var fileBuffer = new ByteArray();

            var _FlagArray = new BitArray(16, false);
            // Three lockup flags take indices 0 to 2, and the rest of the 16-bit word stays false.
            _FlagArray.Set(0, Ajuste.Config.LockupFlags.Enabled);
            _FlagArray.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            _FlagArray.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);

            byte[] OriginalArray = BitMisc.FromReverseBitArray(_FlagArray);

            fileBuffer.Add(OriginalArray);

            return fileBuffer;
        }

        /// <summary>
        /// Monta o buffer das flags de configuração das saidas auxiliares 5
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            var fileBuffer = new ByteArray();

            // The word is 64 bits wide, wider than the 16- and 32-bit flag words elsewhere. Only
            // indices 0 to 37 are set, so the last 26 bits are written as false.
            var _FlagArray = new BitArray(64, false);
            _FlagArray.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // A two-bit mode is spread with bit 1 at the lower index and bit 0 at the next one.
            // GearChange_CutMode and GearController_CutMode below follow the same high-to-low
            // order.
            _FlagArray.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
            _FlagArray.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            _FlagArray.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            _FlagArray.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            _FlagArray.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            _FlagArray.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            // Options that are not plain bools but are read only at position 0, like this one,
            // keep just that one bit in the word.
            _FlagArray.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            _FlagArray.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            _FlagArray.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            _FlagArray.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            _FlagArray.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            _FlagArray.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            _FlagArray.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            _FlagArray.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
            _FlagArray.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
            _FlagArray.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
            _FlagArray.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            _FlagArray.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            _FlagArray.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
            _FlagArray.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
            _FlagArray.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
            _FlagArray.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
            _FlagArray.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
            _FlagArray.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
            _FlagArray.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
            _FlagArray.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
            _FlagArray.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
            _FlagArray.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));
            _FlagArray.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            _FlagArray.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            _FlagArray.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
            _FlagArray.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            _FlagArray.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            _FlagArray.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
            _FlagArray.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
            _FlagArray.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
            _FlagArray.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));

            byte[] OriginalArray = BitMisc.FromReverseBitArray(_FlagArray);

            fileBuffer.Add(OriginalArray);

            return fileBuffer;
        }

        /// <summary>
        /// Retorna o buffer de saida de um OUT Sensor
        /// </summary>
        /// <param name="outSensor">Sensor a ser convertido</param>
        /// <param name="name">nome do sensor (para debug)</param>
        /// <returns>Buffer gerado</returns>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            var fileBuffer = new ByteArray();

            // Three fields are written in a fixed order. OutputFunction and OutputMode become
            // unsigned 16-bit values, so a negative value makes Convert.ToUInt16 throw.
            // PWMTimeBase is appended in its own type.
            fileBuffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
            fileBuffer.Add(Convert.ToUInt16(outSensor.OutputMode));
            fileBuffer.Add(outSensor.PWMTimeBase);

            return fileBuffer;
        }

        /// <summary>
        /// Retorna o buffer de entrada de um IN Sensor
        /// </summary>
        /// <param name="inSensor">Sensor a ser convertido</param>
        /// <param name="name">nome do sensor (para debug)</param>
        /// <returns>Buffer gerado</returns>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            var fileBuffer = new ByteArray();

            // A table size of 0 is replaced by 1 on the caller's InSensor object itself. The
            // change persists after this call, and the size field written below is at least 1.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            fileBuffer.Add(Convert.ToUInt16(inSensor.SensorType));
            fileBuffer.Add(Convert.ToUInt16(inSensor.MeasureType));
            fileBuffer.Add(Convert.ToInt16(inSensor.OffSet));
            // The ChConfig flag word and the linearization table sit between the scalar fields, so
            // their sizes fix the offsets of every field after them.
            fileBuffer.Add(ChConfig_GetBuffer(inSensor));
            fileBuffer.Add(Convert.ToInt16(inSensor.Maximum));
            fileBuffer.Add(Convert.ToInt16(inSensor.Minimum));
            // The table is written before its size field. LineaTableSize does not change how many
            // entries are written, which is always IN_SENSOR_SIZE tensions plus IN_SENSOR_SIZE
            // values.
            fileBuffer.Add(LineaTable_GetBuffer(inSensor));
            fileBuffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // AvrgPoints and DeltaPercentSamples are single bytes, and values outside 0 to 255
            // make Convert.ToByte throw.
            fileBuffer.Add(Convert.ToByte(inSensor.AvrgPoints));
            fileBuffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            fileBuffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            fileBuffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            fileBuffer.Add(Convert.ToUInt16(inSensor.FreqMult));
            fileBuffer.Add(Convert.ToUInt16(inSensor.FreqDiv));
            fileBuffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The three text fields are converted with lengths 3, 21 and 8, so each string takes
            // its own requested width in the layout.
            fileBuffer.Add(inSensor.SensorUnit.ToFixedArrayBytes(3));
            fileBuffer.Add(inSensor.SensorDescription.ToFixedArrayBytes(21));
            fileBuffer.Add(inSensor.SensorShortDesc.ToFixedArrayBytes(8));
            fileBuffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
            fileBuffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // DigFilterQ is stored in hundredths: 0.707 / 0.01 = 70.7, which Convert.ToInt16
            // rounds to 71.
            fileBuffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            fileBuffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            fileBuffer.Add(inSensor.Vago_01);
            return fileBuffer;
        }

        /// <summary>
        /// Retorna o buffer de flags do ChConfig de um sensor IN
        /// </summary>
        /// <param name="inSensor">Sensor a ser convertido</param>
        /// <returns>Buffer gerado</returns>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            var fileBuffer = new ByteArray();

            var _FlagArray = new BitArray(16, false);

            // ChMode goes into a one-byte BitArray, where index 0 is the least significant bit,
            // and only bits 1 and 0 are copied, high bit first. ChMode = 2 (binary 10) sets index
            // 0 and clears index 1. Bits above 1 are dropped, and a value over 255 makes
            // Convert.ToByte throw.
            var _windChMode = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            _FlagArray.Set(0, _windChMode[1]);
            _FlagArray.Set(1, _windChMode[0]);
            _FlagArray.Set(2, inSensor.ChConfig.LineaTableEnabled);
            // ChOffSet uses the same two-bit, high-bit-first spread into indices 3 and 4.
            var _windChOffSet = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            _FlagArray.Set(3, _windChOffSet[1]);
            _FlagArray.Set(4, _windChOffSet[0]);
            _FlagArray.Set(5, inSensor.ChConfig.MaxMinEnabled);
            _FlagArray.Set(6, inSensor.ChConfig.PercentMode);
            _FlagArray.Set(7, inSensor.ChConfig.PuSel);
            _FlagArray.Set(8, inSensor.ChConfig.DigitalInverted);
            _FlagArray.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            _FlagArray.Set(10, inSensor.ChConfig.Calibrated);

            // Indices 11 to 15 are never set and stay false.
            var _flagOriginalArray = BitMisc.FromReverseBitArray(_FlagArray);

            fileBuffer.Add(_flagOriginalArray);

            return fileBuffer;
        }

        /// <summary>
        /// Retorna o buffer da tabela linear de um sensor IN
        /// </summary>
        /// <param name="inSensor">Sensor a ser convertido</param>
        /// <returns>Buffer gerado</returns>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            var fileBuffer = new ByteArray();

            // Gera o array com todas as tensoes
            var _TendFileBuffer = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();

            // Gera o array com todos os valores
            var _ValFileBuffer = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // redimensiona para ter o mesmo tamanho do array da FP
            Array.Resize(ref _TendFileBuffer, InSensorLineaTable.IN_SENSOR_SIZE);
            // Array.Resize pads a shorter table with zeros and cuts a longer one, so both arrays
            // are exactly IN_SENSOR_SIZE long. A table of 3 points ends with zero tensions and
            // zero values. A negative tension has already made Convert.ToUInt16 throw when the
            // array was built.
            Array.Resize(ref _ValFileBuffer, InSensorLineaTable.IN_SENSOR_SIZE);

            // All tensions are written first and then all values, not as interleaved pairs.
            fileBuffer.Add(_TendFileBuffer);
            fileBuffer.Add(_ValFileBuffer);

            return fileBuffer;
        }

        /// <summary>
        /// monta o buffer da interface geral
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            var fileBuffer = new ByteArray();

            // Writes the flags, then ten 16-bit settings, the dash items and four trailing fields.
            // The item loop writes DashItems.Length records, so the offset of DemoTime and every
            // later field depends on that array's length.
            fileBuffer.Add(InterfaceFlags_GetBuffer());
            fileBuffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            fileBuffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            fileBuffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            fileBuffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            fileBuffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            fileBuffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            fileBuffer.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            fileBuffer.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            fileBuffer.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            fileBuffer.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // Monta o Buffer Com os Itens do Dash
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                fileBuffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            fileBuffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // FuelFlowUnit is converted with length 4.
            fileBuffer.Add(Ajuste.Interface.FuelFlowUnit.ToFixedArrayBytes(4));
            fileBuffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            fileBuffer.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));

            return fileBuffer;
        }

        /// <summary>
        /// monta o buffer das flags de configurações do dash
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            var fileBuffer = new ByteArray();

            // This is a 32-bit word. Indices 2, 3 and 18 to 31 are never set and stay false.
            var _FlagArray = new BitArray(32, false);

            // The short from Convert.ToInt16 widens to int for this BitArray, where index 0 is the
            // least significant bit. Only bits 1 and 0 of BuzzerMode are kept, with the high bit
            // placed at index 0.
            var _windBuzzer = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            _FlagArray.Set(0, _windBuzzer[1]);
            _FlagArray.Set(1, _windBuzzer[0]);

            _FlagArray.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            _FlagArray.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            _FlagArray.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            _FlagArray.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            _FlagArray.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // BackLightMode is spread over three bits, high bit first: a mode of 5 (binary 101)
            // sets index 9, clears 10 and sets 11.
            var _windBacklight = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            _FlagArray.Set(9, _windBacklight[2]);
            _FlagArray.Set(10, _windBacklight[1]);
            _FlagArray.Set(11, _windBacklight[0]);

            _FlagArray.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            _FlagArray.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);
            // DragGame_Mode is read at positions 2, 1 and 0 into indices 14, 15 and 16, the same
            // high-first order as the modes above.
            _FlagArray.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            _FlagArray.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            _FlagArray.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));
            _FlagArray.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

            var _originalArray = BitMisc.FromReverseBitArray(_FlagArray);

            fileBuffer.Add(_originalArray);

            return fileBuffer;
        }

        /// <summary>
        /// monta o buffer do item do dash
        /// </summary>
        /// <param name="interfaceDashItem">item do dash a ser convertido</param>
        /// <returns></returns>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            var fileBuffer = new ByteArray();

            // Each dash item adds a fixed record of eleven 16-bit fields. Row, Column and the
            // display and alarm limits are signed, and the type fields are unsigned.
            fileBuffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            fileBuffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            fileBuffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            fileBuffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            fileBuffer.Add(Convert.ToUInt16(0));    //"VSagXDash" 
            fileBuffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            fileBuffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            fileBuffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            fileBuffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            fileBuffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            fileBuffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return fileBuffer;
        }

        /// <summary>
        /// monta o buffer do dash secundario 1
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            var fileBuffer = new ByteArray();

            // Monta o Buffer com os Itens do Dash
            try
            {
                // Appends one DashItem_GetBuffer record per secondary item. An exception from any
                // item propagates to the caller, and no partial buffer is returned.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    fileBuffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return fileBuffer;
        }

        /// <summary>
        /// monta o buffer do dash secundario 2
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            var fileBuffer = new ByteArray();

            // Monta o Buffer com os Itens do Dash
            try
            {
                // Does the same as the first secondary dash, over DashItems_Secondary_2.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    fileBuffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return fileBuffer;
        }

        /// <summary>
        /// monta o buffer do dash secundario 3
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            var fileBuffer = new ByteArray();
            // Monta o Buffer com os Itens do Dash
            try
            {
                // Does the same again, over DashItems_Secondary_3.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    fileBuffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return fileBuffer;
        }

        /// <summary>
        /// Concatenates the CAN sections in a fixed order: flags, alarm flags, data-ID enable mask,
        /// EGT A and B channels, the 8-key keypad, the GMLan mask, CanOemVehicle as an unsigned
        /// 16-bit value, then the 4-, 5- and 8M-keypad channels. Inserting or reordering a section
        /// shifts every later offset.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            var fileBuffer = new ByteArray();

            fileBuffer.Add(CanFlags_GetBuffer());
            fileBuffer.Add(CanAlarmFlags_GetBuffer());
            fileBuffer.Add(CanDataID_EN_GetBuffer());
            fileBuffer.Add(CanEgt8_A_Channels_GetBuffer());
            fileBuffer.Add(CanEgt8_B_Channels_GetBuffer());
            fileBuffer.Add(CanKeyPad_8_Channels_GetBuffer());
            fileBuffer.Add(CanGMLan_EN_GetBuffer());
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            fileBuffer.Add(CanKeyPad_4_Channels_GetBuffer());
            fileBuffer.Add(CanKeyPad_5_Channels_GetBuffer());
            fileBuffer.Add(CanKeyPad_8M_Channels_GetBuffer());

            return fileBuffer;
        }

        private ByteArray CanFlags_GetBuffer()
        {
            var fileBuffer = new ByteArray();

            // CAN B fills indices 0 to 7 and CAN A fills 8 to 15, with the same layout: two false
            // bits, simple broadcast, broadcast enable, enable, then a three-bit mode, high bit
            // first.
            var _FlagArray = new BitArray(16, false);
            _FlagArray.Set(0, false);
            _FlagArray.Set(1, false);
            _FlagArray.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            _FlagArray.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            _FlagArray.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // The mode is widened to int for the BitArray. A mode of 3 (binary 011) gives index 5
            // false, 6 true and 7 true.
            var _windCanBMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            _FlagArray.Set(5, _windCanBMode[2]);
            _FlagArray.Set(6, _windCanBMode[1]);
            _FlagArray.Set(7, _windCanBMode[0]);
            _FlagArray.Set(8, false);
            _FlagArray.Set(9, false);
            _FlagArray.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            _FlagArray.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            _FlagArray.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            var _windCanAMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            _FlagArray.Set(13, _windCanAMode[2]);
            _FlagArray.Set(14, _windCanAMode[1]);
            _FlagArray.Set(15, _windCanAMode[0]);

            var _originalArray = BitMisc.FromReverseBitArray(_FlagArray);

            fileBuffer.Add(_originalArray);

            return fileBuffer;
        }

        private ByteArray CanDataID_EN_GetBuffer()
        {
            var fileBuffer = new ByteArray();

            // Copies CANDATAID_EN_SIZE booleans one to one. CanDataID_EN must hold at least that
            // many entries, or its indexer throws.
            var CanDataID_EN_mask = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (var i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                CanDataID_EN_mask[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // The byte count is the bit count divided by 8 with integer division, so the size must
            // be a multiple of 8, or CopyTo throws because the array is too short.
            var byte_CanDataID_EN = new byte[CanSettings.CANDATAID_EN_SIZE / 8];

            // BitArray.CopyTo packs the bits least significant first with no reversal, unlike the
            // flag words. Entry 10 lands in byte 1 as bit 2 (mask 0x04).
            CanDataID_EN_mask.CopyTo(byte_CanDataID_EN, 0);

            fileBuffer.Add(byte_CanDataID_EN);

            return fileBuffer;
        }

        private ByteArray CanGMLan_EN_GetBuffer()
        {
            var fileBuffer = new ByteArray();

            // The GMLan mask is sized by CANDATAID_EN_SIZE, like the data-ID mask, so it gets the
            // same byte count and packing. CanGMLan_EN needs at least that many entries.
            var CanGMLan_EN_mask = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (var i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                CanGMLan_EN_mask[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            var byte_CanGMLan_EN = new byte[CanSettings.CANDATAID_EN_SIZE / 8];

            CanGMLan_EN_mask.CopyTo(byte_CanGMLan_EN, 0);

            fileBuffer.Add(byte_CanGMLan_EN);

            return fileBuffer;
        }

        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            var fileBuffer = new ByteArray();

            // Writes eight unsigned 16-bit channel values in order 1 to 8. A negative channel
            // makes Convert.ToUInt16 throw.
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return fileBuffer;
        }

        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            var fileBuffer = new ByteArray();

            // Uses the same eight-value layout as EGT A, for the B unit.
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return fileBuffer;
        }

        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            var fileBuffer = new ByteArray();

            // Writes the eight keypad channels the same way, as unsigned 16-bit values in channel
            // order.
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            fileBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return fileBuffer;
        }
    }
}
