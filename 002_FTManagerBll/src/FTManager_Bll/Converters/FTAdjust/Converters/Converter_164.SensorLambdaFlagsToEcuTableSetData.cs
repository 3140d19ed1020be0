/*
 * Decodes raw configuration byte buffers into the Ajuste model, which covers lambda and EGT sensor
 * flags, datalogger settings and channel lists, LED bar and side-LED setup, security settings, and
 * two-axis ECU lookup tables. The top-level readers keep a local read offset `ptr` that each
 * ByteArray read advances by reference. They hand fixed-size slices to helper methods, so the
 * order and byte size of every read must match the incoming layout exactly. Flag words are turned
 * into bits with BitMisc.ToReverseBitArray, and multi-bit fields are rebuilt by copying a
 * two-element BitArray into a byte. Undersized flag buffers throw InvalidOperationException, while
 * table decoding failures are reported through OnEcuTableSetDataError.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_164 : IConverter
    {
        #region Properties
        #endregion

        #region Methods
        /// <summary>
        /// Needs at least 16 bits (2 bytes) after conversion, but only bits 0 to 2 of the converted
        /// array are stored; the remaining bits are ignored.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // detect parsing error
            if (flags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = flags[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = flags[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = flags[2];
        }
        /// <summary>
        /// Same layout and 16-bit minimum as the lambda flags, written to the EGT flag set instead.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // detect parsing error
            if (flags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = flags[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = flags[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = flags[2];
        }
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                // Layout in bytes: 2 flag bytes, then ushorts for RPM_Start, SampleRate,
                // Speed_Start, TimeOut_Finish, a start channel and ChannelCount, then 4 bytes per
                // channel.
                int ptr = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref ptr);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref ptr)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref ptr);
                // The stored value is the raw ushort times 0.01, so a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = (buffer.ToUShort(ref ptr) * 0.01);
                // The value is read only so that `ptr` moves past these 2 bytes; skipping the read
                // would shift ChannelCount and every channel entry.
                int startChannel = buffer.ToUShort(ref ptr); // Compatibilidade reversa
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref ptr);
                // The list is cleared before refilling, so it holds exactly ChannelCount entries
                // from this buffer and none from a previous load.
                Ajuste.Datalogger.Channels.Clear();
                for (int idx = 0; idx < Ajuste.Datalogger.ChannelCount; idx++)
                {
                    var item = new DataloggerChannelItem();
                    // Each channel entry is a ushort channel ID followed by a ushort clock
                    // divider.
                    item.ChannelID = ((int)buffer.ToUShort(ref ptr)).TryParseEnum(item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref ptr);
                    Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            // byte1[bit0] - enable
            // byte1[bit1] - autoStart
            // byte1[bit2] - dashBut
            // byte1[bit3] - autoFinish
            // byte1[bit4] - autoRef
            // byte1[bit5:6] - startMode
            // byte1[bit7] - exportMAP
            // byte2[bit0] - switchInv
            // byte2[bit1] - autoErase

            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // detect parsing error
            if (flags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // enable
            Ajuste.Datalogger.DataloggerFlags.Enabled = flags[0];

            // autoStart
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = flags[1];

            // dashBut
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = flags[2];

            // autoFinish
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = flags[3];

            // autoRef
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(flags[4] ? 1 : 0);
            // startMode
            var ba = new byte[1];
            // BitArray.CopyTo puts index 0 in the lowest bit of the byte, so StartMode = bit6 +
            // 2*bit5; bit5 set and bit6 clear gives 2.
            var bitArray = new BitArray(new bool[] { flags.Get(6), flags.Get(5) });
            bitArray.CopyTo(ba, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)ba[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            // exportMAP
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = flags[7];
            // switchInv (Chave Multifunção inverte a lógica)
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = flags[8];
            // autoErase
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = flags[9];
        }
        /// <summary>
        /// Replaces FTManagerChannels with a new list and fills it from 13-byte records (2 ID, 1
        /// flags, 3 color, smooth, group, order, 2 min, 2 max) that follow a 4-byte header.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // Datalogger - FTManager Struct
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            // The first ushort, a marker, is read only to advance `ptr`; its value is not checked.
            int ptr = 0;

            // FF AA
            int begin = buffer.ToUShort(ref ptr);
            // ChannelCount //
            int structCount = buffer.ToUShort(ref ptr);
            // Verificar se a quantidade é superior a máxima permitida
            if (structCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                structCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            // Init channels //
            for (int idx = 0; idx < structCount; idx++)
            {
                // new FTManager structure
                var item = new FTManagerChannelConfig();

                // Item ID #
                item.ChannelID = ((int)buffer.ToUShort(ref ptr)).TryParseEnum(item.ChannelID);

                // Flags: [bit0] - enable [bit1] - visible [bit2] - fixed_scale [bit3] - min_auto
                //        [bit4] - max_auto [bit5] - time_based
                var flags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref ptr, 1).ToArray());

                // The flag byte yields 8 bits, of which indices 0 to 5 are used.
                item.Enable = flags[0];
                item.Visible = flags[1];
                item.FixScale = flags[2];
                item.MinAuto = flags[3];
                item.MaxAuto = flags[4];
                item.TimeBased = flags[5];

                // Color
                item.ColorR = buffer[ptr++];
                // Color channels are taken one byte each, in R, G, B order.
                item.ColorG = buffer[ptr++];
                item.ColorB = buffer[ptr++];

                // Smooth //
                item.Smooth = buffer[ptr++];

                // Group
                item.Group = buffer[ptr++];

                // Order
                item.Order = buffer[ptr++];

                // MinValue //
                item.MinValue = MeasureValueUtils.GetMeasureValue(
                    item.ChannelID,
                    buffer.ToShort(ref ptr),
                    this.Ajuste,
                    VERSION
                );

                // MaxValue //
                item.MaxValue = MeasureValueUtils.GetMeasureValue(
                    item.ChannelID,
                    buffer.ToShort(ref ptr),
                    this.Ajuste,
                    VERSION
                );

                // Adicionar channel na lista
                this.Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }
        /// <summary>
        /// Expects 144 bytes: 4 flag bytes, 2 signed brightness shorts, then four 34-byte side-LED
        /// blocks in order 1 to 4.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int ptr = 0;
            // The 4-byte slice is required because LedsFlags_SetData rejects anything under 32
            // bits.
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref ptr));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref ptr));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref ptr, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref ptr, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref ptr, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref ptr, 34));
        }
        /// <summary>
        /// Needs 4 bytes (32 bits), although only bits 0 to 4 are read.
        /// </summary>
        void LedsFlags_SetData(ByteArray buffer)
        {
            // LedsFlags Byte Structure
            // [byte1]        [bit0]    - LEDs_RPM_EN    - RPM-LEDs enable
            //                [bit1:2]  - LEDs_RPM_Mode  - RPM-LEDs mode
            //                [bit3:4]  - LEDsAlert_Mode - LEDs-Barra em Estado de Alerta

            // Wake BitArray structure with buffer
            BitArray bitFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // detect parsing error
            if (bitFlags.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // LedsBarRPM Mode
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitFlags[0];

            // LedsRPM Mode
            var bRPMMode = new byte[1];
            // The mode value is bit2 + 2*bit1, because BitArray.CopyTo maps index 0 to the lowest
            // bit; bit1 set alone gives 2.
            var bitRPMModeFlags = new BitArray(new[] { bitFlags.Get(2), bitFlags.Get(1) });
            bitRPMModeFlags.CopyTo(bRPMMode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)bRPMMode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            // LedsAlert Mode
            var bAlertMode = new byte[1];
            // Same packing as the RPM mode: the value is bit4 + 2*bit3.
            var bitAlertModeFlags = new BitArray(new[] { bitFlags.Get(4), bitFlags.Get(3) });
            bitAlertModeFlags.CopyTo(bAlertMode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)bAlertMode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }
        /// <summary>
        /// Fills an existing LedsSide object in place from a 34-byte block: a 2-byte color, 2 flag
        /// bytes, and three 10-byte conditions.
        /// </summary>
        void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            // Extract Color(2 bytes)
            int ptr = 0;
            ledSideConfig.Color = buffer.ToUShort(ref ptr);

            // Extract flags (2 bytes)
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref ptr, 2));

            // Extract condition_1 (10 bytes)
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref ptr, 10));

            // Extract condition_2 (10 bytes)
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref ptr, 10));

            // Extract condition_3 (10 bytes)
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref ptr, 10));
        }
        /// <summary>
        /// Needs 2 bytes (16 bits), and only bits 0 to 2 are used.
        /// </summary>
        void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            // LedsSideFlags Bit Structure:
            // BYTE1 - Bits[0:1] - Operation Mode
            //         Bit [2]   - Enable 

            // Transform buffer into bitArray Flags
            var bitFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // detect parsing error
            if (bitFlags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // ColorMode
            var ba = new byte[1];
            // ColorMode = bit1 + 2*bit0; for example, bit0 set and bit1 clear gives 2.
            var bitArray = new BitArray(new bool[] { bitFlags.Get(1), bitFlags.Get(0) });
            bitArray.CopyTo(ba, 0);
            ledSideFlags.ColorMode = ((int)ba[0]).TryParseEnum(ledSideFlags.ColorMode);

            // Enable
            ledSideFlags.Enabled = bitFlags[2];
        }
        /// <summary>
        /// Reads 10 bytes as three unsigned enum codes followed by two signed limits.
        /// </summary>
        void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            // LedsSideCondition Structure:
            // 2bytes operation  - dashCopType
            // 2bytes activation - activationType
            // 2byte dashItem <--- DashItem
            // 2byte valueInf   <--- valor Inferior
            // 2byte valueSup   <--- valor Superior

            int ptr = 0;
            ledCondition.Operation = ((int)buffer.ToUShort(ref ptr)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref ptr)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref ptr)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref ptr);
            ledCondition.ValueSup = buffer.ToShort(ref ptr);
        }
        private void SecurityConfigSetData(ByteArray buffer)
        {
            // Expects 74 bytes: 4 flag bytes, a 6-byte password field and 64 bytes of menu-item
            // bits.
            int ptr = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref ptr, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref ptr, 64));
        }
        /// <summary>
        /// Requires 4 bytes (32 bits), of which only bits 0 and 1 are stored.
        /// </summary>
        void SecurityFlags_SetData(ByteArray buffer)
        {
            // SecurityFlags Structure
            // BYTE1[bit0] - SerialNumberLock_EN - 1-enable, 0-disable
            // BYTE1[bit1] - Tunner_EN - 1- enable, 0-disable

            var bitFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // detect parsing error
            if (bitFlags.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bitFlags[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bitFlags[1];
        }
        /// <summary>
        /// Reads the password as one character per byte, stopping at the first zero byte or the end
        /// of the buffer. For example, bytes 41 42 00 ... give "AB".
        /// </summary>
        void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            // Security_Tuner_Password
            // EEPROM_6bytes: Security_Tuner_Password

            String password = String.Empty;
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0x00)
                {
                    // Fim da Password
                    break;
                }
                password += Convert.ToChar(buffer[i]);
            }
            // A non-empty password is stored in AES256-encrypted form; an empty one, including a
            // buffer whose first byte is zero, is stored as String.Empty.
            if (!String.IsNullOrEmpty(password))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(password);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = String.Empty;
        }
        /// <summary>
        /// Uses a plain BitArray rather than the reversed one, so bit i is bit (i mod 8) of byte
        /// i/8, counted from the lowest bit. 64 bytes give 512 bits.
        /// </summary>
        void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // EEPROM_64bytes: Security_Tuner_Items
            var bitFlags = new BitArray(buffer.ToArray());

            // The buffer must supply at least ITEMS_MAX_SIZE bits.
            if (bitFlags.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Initialize
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            // Rebuilds the list from scratch. Each bit index that is a defined SecurityItemEnum
            // value becomes one item carrying its security type and the bit's state; undefined
            // indices are skipped.
            for (int i = 0; i < bitFlags.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i) == true)
                {
                    var secItem = ((SecurityItemMenu.SecurityItemEnum)i);
                    var secType = SecurityItemMenuList.GetSecurityType(secItem);
                    // Add
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(secType, secItem, bitFlags.Get(i)));
                }
            }
        }
        /// <summary>
        /// Converts the raw grid from BufferToMatriz into axis lists and a nested dictionary keyed
        /// by row value, then column value. Each raw number is divided by the conversion factor for
        /// its role: the row axis, the column axis or the cell value.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer,
            EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                var my_rowFactor = EcuTable.FatorConversao(rowType);
                var my_colFactor = EcuTable.FatorConversao(colType);
                var my_valFactor = EcuTable.FatorConversao(valType);

                // In the grid, row 0 (from column 1 on) holds the column axis, column 0 (from row
                // 1 on) holds the row axis, and cell [0][0] is not used.
                var temp = BufferToMatriz(buffer);

                // Linha Horizontal
                var linhaHor = new List<Double>();
                for (int i = 1; i < temp[0].Length; i++)
                {
                    // For example, if the factor were 10, a raw header of 25 would become 2.5.
                    // Repeated axis values are added only once, so the list keeps the first
                    // occurrence in its original order.
                    Double item = (temp[0][i] / my_colFactor);
                    if (linhaHor.Contains(item) == false)
                        linhaHor.Add(item);
                }
                ecuTable.Colunas = linhaHor;

                // Linha Vertical
                var linhaVer = new List<Double>();
                for (int i = 1; i < temp.Length; i++)
                {
                    Double item = (temp[i][0] / my_rowFactor);
                    if (linhaVer.Contains(item) == false)
                        linhaVer.Add(item);
                }
                ecuTable.Linhas = linhaVer;

                // Tabela
                var tabela = new SerializableDictionary<Double, SerializableDictionary<Double, Double>>();

                for (int i = 1; i < temp.Length; i++)
                {
                    var valores = new SerializableDictionary<Double, Double>();
                    for (int j = 1; j < temp[i].Length; j++)
                    {
                        // When two columns have the same axis value, only the first column's cell
                        // is kept. Duplicate row values below are handled the same way.
                        if (valores.ContainsKey(temp[0][j] / my_colFactor) == false)
                            valores.Add(temp[0][j] / my_colFactor, (temp[i][j] / my_valFactor));
                    }
                    if (tabela.ContainsKey(temp[i][0] / my_rowFactor) == false)
                        tabela.Add(temp[i][0] / my_rowFactor, valores);
                }

                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                // On any failure the handlers get the table id and the exception. The error is
                // rethrown only if Cancel is set after the handlers run. Otherwise it is
                // swallowed, and any of Colunas, Linhas or Tabela already assigned stay on the
                // caller's table.
                ecuTable = new EcuTable();
                var EcuTableSetDataErrorArgs = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, EcuTableSetDataErrorArgs);
                if (EcuTableSetDataErrorArgs.Cancel) throw ex;
            }
        }
        /// <summary>
        /// Reads rows from byte 0 and cols from byte 1, then reads (rows+1)*(cols+1) signed shorts
        /// starting at offset 0. For rows=2 and cols=3, that is a 3x4 grid of 12 shorts (24 bytes).
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int rows = buffer[0];
            int cols = buffer[1];

            // Starting at 0 means the first short read covers the two count bytes themselves, and
            // that value lands in the unused corner cell.
            int ptr = 0;

            var result = new double[rows + 1][];
            for (int i = 0; i < (rows + 1); i++)
            {
                result[i] = new double[cols + 1];
                for (int j = 0; j < (cols + 1); j++)
                {
                    // Extract
                    double item = buffer.ToShort(ref ptr);
                    if (j < (cols + 1))
                        result[i][j] = item;
                }
            }
            return result;
        }
        #endregion
    }
}
