/*
 * Decodes fixed-layout binary blocks (sensor, datalogger, LED, security and table data) into the
 * matching settings objects under this.Ajuste. Each top-level parser keeps a running index that
 * ToUShort, ToShort and SubArrayFromRefIdx advance by ref, so the order of reads must match the
 * byte layout exactly. Fixed-size slices are handed to sub-parsers, which restart their own index
 * at 0. Flag words become bit arrays whose positions map to boolean properties, and some enum
 * fields are rebuilt from two adjacent bits.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_163 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue when datalogger min/max values are
        /// converted.
        /// </summary>
        private static readonly int VERSION = 163;



        #region "Sensor Lambda Flags Methods"


        private void SensorLambdaFlags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            BitArray bitsFlags = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Bit arrays shorter than 16 bits are rejected before any property is written, so a
            // short buffer leaves the flags unchanged. Only bits 0 to 2 are read.
            if (bitsFlags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bitsFlags[0];
            this.Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bitsFlags[1];
            this.Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bitsFlags[2];
        }


        #endregion


        #region "Sensor EGT Flags Methods"


        private void SensorEgtFlags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            BitArray bitsFlags = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Same 16-bit minimum and bit positions as the lambda flags, but written to the EGT
            // flag object.
            if (bitsFlags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bitsFlags[0];
            this.Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bitsFlags[1];
            this.Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bitsFlags[2];
        }


        #endregion


        #region "Datalogger Methods"


        private void DataloggerSetData(FTManager_Bll.Util.ByteArray buffer)
        {
            // Shared cursor for every read below: 2 flag bytes, four 16-bit settings, the channel
            // ID word, the channel count, then 4 bytes for each channel.
            int startRef = 0;

            try
            {
                this.DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref startRef, 2));
                this.Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref startRef);
                // The property's current value goes to TryParseEnum together with the raw number,
                // so the helper decides what is stored when the number is not a defined member.
                this.Ajuste.Datalogger.SampleRate = FTManager_Bll.Util.Extensions.TryParseEnum(buffer.ToUShort(ref startRef), this.Ajuste.Datalogger.SampleRate);
                this.Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref startRef);
                // The raw word is scaled by 0.01, so a stored 250 becomes 2.5.
                this.Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref startRef) * 0.01;

                int channelID = buffer.ToUShort(ref startRef);

                this.Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref startRef);
                // Cleared before refilling so that loading twice does not append a second copy of
                // the channels; the list length then equals ChannelCount.
                this.Ajuste.Datalogger.Channels.Clear();
                for (int id = 0; id < this.Ajuste.Datalogger.ChannelCount; id++)
                {
                    DataloggerChannelItem dlChannel = new DataloggerChannelItem();
                    dlChannel.ChannelID = FTManager_Bll.Util.Extensions.TryParseEnum(buffer.ToUShort(ref startRef), dlChannel.ChannelID);
                    dlChannel.ChannelDivClock = buffer.ToUShort(ref startRef);
                    this.Ajuste.Datalogger.Channels.Add(dlChannel);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Reads bits 0 to 9 of at least 16. Bits 5 and 6 form a two-bit StartMode, and the rest
        /// are single booleans.
        /// </summary>
        private void DataloggerFlags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            BitArray bitsFlags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitsFlags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Datalogger.DataloggerFlags.Enabled = bitsFlags[0];
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitsFlags[1];
            this.Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitsFlags[2];
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitsFlags[3];
            // A set bit 4 selects Speed as the start reference, and a clear bit selects RPM.
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Reference = bitsFlags[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM;
            byte[] dataLoggerStartMode = new byte[1];
            // BitArray.CopyTo puts index 0 in the lowest bit, so the value is bit6 + 2*bit5; bit5
            // set with bit6 clear gives 2.
            new BitArray(new bool[2] { bitsFlags.Get(6), bitsFlags.Get(5) }).CopyTo(dataLoggerStartMode, 0);
            this.Ajuste.Datalogger.DataloggerFlags.StartMode = FTManager_Bll.Util.Extensions.TryParseEnum(dataLoggerStartMode[0], this.Ajuste.Datalogger.DataloggerFlags.StartMode);
            this.Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bitsFlags[7];
            this.Ajuste.Datalogger.DataloggerFlags.SwitchInv = bitsFlags[8];
            this.Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bitsFlags[9];
        }


        private void DataloggerFTManagerSettingsSetData(FTManager_Bll.Util.ByteArray buffer)
        {
            // The list is replaced, not cleared, so earlier FTManager channel objects are not
            // reused.
            this.Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int startIdx = 0;
            int channelID = buffer.ToUShort(ref startIdx);
            int channelCount = buffer.ToUShort(ref startIdx);
            // Records past the capacity are never read, so extra data in the buffer is ignored.
            if (channelCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) channelCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            // Each record is 13 bytes: a 16-bit ID, one flag byte, six single bytes, then two
            // signed 16-bit limits.
            for (int id = 0; id < channelCount; id++)
            {
                FTManagerChannelConfig ftManagerChannelCfg = new FTManagerChannelConfig();
                ftManagerChannelCfg.ChannelID = FTManager_Bll.Util.Extensions.TryParseEnum(buffer.ToUShort(ref startIdx), ftManagerChannelCfg.ChannelID);
                // Only one byte is sliced, so only flag bits 0 to 5 are mapped, and no length
                // check is made here.
                BitArray flags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref startIdx, 1).ToArray());
                ftManagerChannelCfg.Enable = flags[0];
                ftManagerChannelCfg.Visible = flags[1];
                ftManagerChannelCfg.FixScale = flags[2];
                ftManagerChannelCfg.MinAuto = flags[3];
                ftManagerChannelCfg.MaxAuto = flags[4];
                ftManagerChannelCfg.TimeBased = flags[5];
                ftManagerChannelCfg.ColorR = buffer[startIdx++];
                ftManagerChannelCfg.ColorG = buffer[startIdx++];
                ftManagerChannelCfg.ColorB = buffer[startIdx++];
                ftManagerChannelCfg.Smooth = buffer[startIdx++];
                ftManagerChannelCfg.Group = buffer[startIdx++];
                ftManagerChannelCfg.Order = buffer[startIdx++];
                // ChannelID must be parsed before this line because the conversion depends on the
                // channel as well as on Ajuste and VERSION.
                ftManagerChannelCfg.MinValue = FTManager_Bll.Util.MeasureValueUtils.GetMeasureValue(ftManagerChannelCfg.ChannelID, buffer.ToShort(ref startIdx), this.Ajuste, VERSION);
                ftManagerChannelCfg.MaxValue = FTManager_Bll.Util.MeasureValueUtils.GetMeasureValue(ftManagerChannelCfg.ChannelID, buffer.ToShort(ref startIdx), this.Ajuste, VERSION);
                this.Ajuste.Datalogger.FTManagerChannels.Add(ftManagerChannelCfg);
            }
        }


        #endregion


        #region "Leds Config Methods"


        private void LedsConfigSetData(FTManager_Bll.Util.ByteArray buffer)
        {
            // Layout: 4 flag bytes, 2 bytes each for day and night brightness, then four 34-byte
            // side blocks, for 144 bytes in all.
            int startRef = 0;

            this.LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref startRef, 4));
            this.Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref startRef));
            this.Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref startRef));
            // The existing SideLed objects are filled in place rather than replaced, so references
            // held elsewhere see the new values.
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref startRef, 34));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref startRef, 34));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref startRef, 34));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref startRef, 34));
        }


        private void LedsFlags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            BitArray bitsFlags = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 32 bits are needed, but only bits 0 to 4 are used.
            if (bitsFlags.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitsFlags[0];

            byte[] ledBarRPMModeValue = new byte[1];
            // The mode is bit2 + 2*bit1, because CopyTo places the first array element in the low
            // bit.
            new BitArray(new bool[2] { bitsFlags.Get(2), bitsFlags.Get(1) }).CopyTo(ledBarRPMModeValue, 0);
            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = FTManager_Bll.Util.Extensions.TryParseEnum(ledBarRPMModeValue[0], this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            byte[] ledBarRPMAlertModeValue = new byte[1];
            // The alert mode is built the same way from bits 3 and 4: bit4 + 2*bit3.
            new BitArray(new bool[2] { bitsFlags.Get(4), bitsFlags.Get(3) }).CopyTo(ledBarRPMAlertModeValue, 0);
            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = FTManager_Bll.Util.Extensions.TryParseEnum(ledBarRPMAlertModeValue[0], this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }


        private void LedsSideConfig_SetData(FTManager_Bll.FTAdjust.Leds.LedsSide ledSideConfig, FTManager_Bll.Util.ByteArray buffer)
        {
            // A 34-byte block: a 16-bit color, 2 flag bytes and three 10-byte conditions.
            int startRef = 0;

            ledSideConfig.Color = buffer.ToUShort(ref startRef);
            this.LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref startRef, 2));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref startRef, 10));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref startRef, 10));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref startRef, 10));
        }


        private void LedsSideFlags_SetData(FTManager_Bll.FTAdjust.Leds.LedsSideFlagsType ledSideFlags, FTManager_Bll.Util.ByteArray buffer)
        {
            BitArray bitsFlags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitsFlags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] colorModeValue = new byte[1];
            // The color mode is bit1 + 2*bit0; for example, bit0 set and bit1 clear gives 2.
            new BitArray(new bool[2] { bitsFlags.Get(1), bitsFlags.Get(0) }).CopyTo(colorModeValue, 0);
            ledSideFlags.ColorMode = FTManager_Bll.Util.Extensions.TryParseEnum(colorModeValue[0], ledSideFlags.ColorMode);
            ledSideFlags.Enabled = bitsFlags[2];
        }


        private void LedsSideCondition_SetData(FTManager_Bll.FTAdjust.Leds.LedsSideCondition ledCondition, FTManager_Bll.Util.ByteArray buffer)
        {
            // A 10-byte condition: three 16-bit enum codes followed by signed lower and upper
            // values.
            int startRef = 0;

            ledCondition.Operation = FTManager_Bll.Util.Extensions.TryParseEnum(buffer.ToUShort(ref startRef), ledCondition.Operation);
            ledCondition.Activation = FTManager_Bll.Util.Extensions.TryParseEnum(buffer.ToUShort(ref startRef), ledCondition.Activation);
            ledCondition.DashItem = FTManager_Bll.Util.Extensions.TryParseEnum(buffer.ToUShort(ref startRef), ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref startRef);
            ledCondition.ValueSup = buffer.ToShort(ref startRef);
        }


        #endregion


        #region "Security Config Methods"


        private void SecurityConfigSetData(FTManager_Bll.Util.ByteArray buffer)
        {
            // Layout: 4 flag bytes, a 6-byte password field and 64 bytes of item bits, for 74
            // bytes in all.
            int startRef = 0;

            this.SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref startRef, 4));
            this.Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref startRef, 6));
            this.Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref startRef, 64));
        }


        private void SecurityFlags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            BitArray bitsFlags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitsFlags.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bitsFlags[0];
            this.Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bitsFlags[1];
        }


        private void Security_Tuner_Password_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            string pwText = string.Empty;
            // Characters are taken up to the first zero byte. If all six bytes are non-zero, the
            // password has six characters and no terminator; each byte becomes the character with
            // the same code (0 to 255).
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0x00) break;
                pwText += Convert.ToChar(buffer[i]).ToString();
            }

            // A non-empty password is stored as the output of AES256.Encrypt, not as plain text;
            // an empty one is stored as an empty string.
            if (!string.IsNullOrEmpty(pwText))
                this.Ajuste.SecurityConfig.Security_Tuner_Password = FTManager_Bll.Util.AES256.Encrypt(pwText);
            else
                this.Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }


        private void Security_Tuner_Items_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            // Unlike the other flag parsers, this uses a plain BitArray, so bit i is bit i%8
            // (least significant first) of byte i/8. The 64 bytes give 512 positions.
            BitArray bitsFlags = new BitArray(buffer.ToArray());
            if (bitsFlags.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            // Only indices that are defined members of SecurityItemEnum produce items, each
            // carrying its own bit, so gaps in the enum are skipped and the list holds one entry
            // per defined index within range.
            for (int i = 0; i < bitsFlags.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum itemID = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum securityType = SecurityItemMenuList.GetSecurityType(itemID);
                    this.Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(securityType, itemID, bitsFlags.Get(i)));
                }
            }
        }


        #endregion


        #region "EcuTables Methods"


        /// <summary>
        /// Turns a signed 16-bit matrix into column breakpoints, row breakpoints and a
        /// row-to-column-to-value dictionary. Each axis is divided by the conversion factor for its
        /// type, so with a factor of 10 a raw 2500 becomes 250.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, FTManager_Bll.Util.ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double fRow = EcuTable.FatorConversao(rowType);
                double fCol = EcuTable.FatorConversao(colType);
                double fVal = EcuTable.FatorConversao(valType);

                double[][] matriz = this.BufferToMatriz(buffer);

                List<double> list = new List<double>();
                // Row 0 from index 1 holds the column breakpoints. Cell [0][0] is skipped, and
                // repeated breakpoints keep only their first position.
                for (int i = 1; i < matriz[0].Length; i++)
                {
                    double x = matriz[0][i] / fCol;
                    if (!list.Contains(x)) list.Add(x);
                }
                ecuTable.Colunas = list;

                List<double> rowList = new List<double>();
                // Column 0 of every row after the first holds that row's breakpoint.
                for (int i = 1; i < matriz.Length; i++)
                {
                    double y = matriz[i][0] / fRow;
                    if (!rowList.Contains(y)) rowList.Add(y);
                }
                ecuTable.Linhas = rowList;

                SerializableDictionary<double, SerializableDictionary<double, double>> dictionarioDados = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int i = 1; i < matriz.Length; i++)
                {
                    SerializableDictionary<double, double> dictionarioColuna = new SerializableDictionary<double, double>();
                    for (int j = 1; j < matriz[i].Length; j++)
                    {
                        // Each cell is keyed by its own breakpoint, and cells whose breakpoint is
                        // already a key are skipped, so only the first value for a repeated
                        // breakpoint is kept.
                        if (!dictionarioColuna.ContainsKey(matriz[0][j] / fCol))
                            dictionarioColuna.Add(matriz[0][j] / fCol, matriz[i][j] / fVal);
                    }
                    // When two rows share a breakpoint, the first row's cells are kept and the
                    // later row is dropped.
                    if (!dictionarioDados.ContainsKey(matriz[i][0] / fRow))
                        dictionarioDados.Add(matriz[i][0] / fRow, dictionarioColuna);
                }
                ecuTable.Tabela = dictionarioDados;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();
                // Colunas or Linhas may already have been assigned when the error occurs. The
                // exception is rethrown only if Cancel is true after any subscribers run, so a
                // handler must clear it to let loading continue.
                EcuTableSetDataErrorEventArgs cargs = new EcuTableSetDataErrorEventArgs(table, ex, true);
                if (this.OnEcuTableSetDataError != null) this.OnEcuTableSetDataError(this, cargs);
                if (cargs.Cancel) throw ex;
            }
        }


        protected double[][] BufferToMatriz(FTManager_Bll.Util.ByteArray buffer)
        {
            // Byte 0 is the row count and byte 1 is the column count, so each is limited to 0 to
            // 255. The matrix gets one extra row and column for the axes.
            int rowCount = buffer[0];
            int colCount = buffer[1];
            // Starting at 0 means the first 16-bit read spans the two count bytes and lands in
            // matriz[0][0], which EcuTableSetData never reads.
            int startIdx = 0;
            double[][] matriz = new double[rowCount + 1][];
            // (rows+1)*(cols+1) signed 16-bit values are read in row order; 2 rows and 3 columns
            // give 3x4 cells, or 24 bytes.
            for (int i = 0; i < rowCount + 1; i++)
            {
                matriz[i] = new double[colCount + 1];

                for (int j = 0; j < colCount + 1; j++)
                {
                    double increment = buffer.ToShort(ref startIdx);
                    if (j < colCount + 1) matriz[i][j] = increment;
                }
            }

            return matriz;
        }


        #endregion
    }
}
