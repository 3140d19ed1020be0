/*
 * Serializes parts of the shared Ajuste adjustment into the fixed binary layouts used by version
 * 146: datalogger channel settings, LED configuration, security configuration and ECU tables. Each
 * GetBuffer method builds a ByteArray by appending fields one after another, so the order of the
 * Add calls is the layout itself. Nested helpers return sub-buffers that their callers append in
 * sequence. Flag groups are packed through BitArray and then converted with
 * BitMisc.FromReverseBitArray or BitArray.CopyTo. The datalogger method also edits Ajuste's
 * channel list before writing, so calling it changes shared state.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_146 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so that channel limits are scaled with this
        /// version's measure factors.
        /// </summary>
        private static readonly int VERSION = 146;

        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray bytes = new ByteArray();

            //Aqui até 146 "deve" retirar os sensores especiais
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);
            // Trims the list to the version 1 capacity by dropping entries from the end; with 3
            // channels over capacity, the last 3 are removed. Because this edits Ajuste directly,
            // the list stays trimmed after the call.
            if (Ajuste.Datalogger.FTManagerChannels.Count > FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1,
                    Ajuste.Datalogger.FTManagerChannels.Count - FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

            // The channel count comes first so a reader knows how many entries are real, since the
            // buffer is later zero-padded.
            bytes.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));
            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                var track = Ajuste.Datalogger.FTManagerChannels[i];
                bytes.Add(Convert.ToUInt16(track.ChannelID));
                // Only six of the eight bits are used, so bits 6 and 7 are always written as zero.
                BitArray bitFlags = new BitArray(8, false);
                bitFlags.Set(0, track.Enable);
                bitFlags.Set(1, track.Visible);
                bitFlags.Set(2, track.FixScale);
                bitFlags.Set(3, track.MinAuto);
                bitFlags.Set(4, track.MaxAuto);
                bitFlags.Set(5, track.TimeBased);
                bytes.Add(BitMisc.FromReverseBitArray(bitFlags));
                // Colors, smoothing, group and order are not clamped, so any value outside 0–255
                // makes Convert.ToByte throw.
                bytes.Add(Convert.ToByte(track.ColorR));
                bytes.Add(Convert.ToByte(track.ColorG));
                bytes.Add(Convert.ToByte(track.ColorB));
                bytes.Add(Convert.ToByte(track.Smooth));
                bytes.Add(Convert.ToByte(track.Group));
                bytes.Add(Convert.ToByte(track.Order));
                //certifica que as variáveis aqui estão com a medida correta (tal qual funcionava antes, setando dentro do Datalogger.cs)
                double medidaCanal = MeasureValueUtils.GetMeasureValue(track.ChannelID, 1, Ajuste, VERSION);

                // Limits are stored in raw units by dividing by the channel's measure factor;
                // MinValue 100 with factor 0.1 gives 1000. A zero factor with a nonzero limit
                // gives ±Infinity, which the clamps below turn into the Int16 bounds.
                double fscale_inf = track.MinValue / medidaCanal;
                double fscale_sup = track.MaxValue / medidaCanal;

                // Clamping keeps Convert.ToInt16 from throwing OverflowException on out-of-range
                // values. A NaN from a zero factor is not caught by these comparisons, so it is
                // written as zero first.
                if (double.IsNaN(fscale_inf)) fscale_inf = 0;
                if (double.IsNaN(fscale_sup)) fscale_sup = 0;
                if (fscale_inf < Int16.MinValue) fscale_inf = Int16.MinValue;
                if (fscale_inf > Int16.MaxValue) fscale_inf = Int16.MaxValue;
                if (fscale_sup < Int16.MinValue) fscale_sup = Int16.MinValue;
                if (fscale_sup > Int16.MaxValue) fscale_sup = Int16.MaxValue;
                // Convert.ToInt16 rounds to the nearest integer and sends exact halves to the even
                // neighbour, so 2.5 becomes 2.
                bytes.Add(Convert.ToInt16(fscale_inf));
                bytes.Add(Convert.ToInt16(fscale_sup));

            }

            // The output always has FTMANAGER_SETTINGS_BUFFER_SIZE_V1 bytes: shorter content is
            // padded with zeros, and any bytes past that size are silently dropped by the copy
            // below.
            ByteArray bytesF = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);

            for (int i = 0; i < bytes.Count; i++)
            {
                if (i < bytesF.Count) bytesF[i] = bytes[i];
            }

            return bytesF;
        }

        #region LEDS CONFIGURATION
        /// <summary>
        /// Layout: the 32-bit flag block, day and night brightness as Int16, then the four side LED
        /// blocks in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray bytes = new ByteArray();
            bytes.Add(LedsFlags_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            bytes.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            bytes.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            bytes.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            bytes.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            bytes.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));
            return bytes;
        }
        //--------------------------------------------------------
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            //4 bytes for struct alignment
            BitArray bitLedsFlags = new BitArray(32, false);
            bitLedsFlags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // Only the low two bits of the mode are kept, and they are stored swapped: bit 1 goes
            // to position 1 and bit 0 to position 2. Mode 2 (binary 10) sets position 1 and clears
            // position 2. Modes above 3 lose their higher bits.
            BitArray bitLedsRPMMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bitLedsFlags.Set(1, bitLedsRPMMode[1]);
            bitLedsFlags.Set(2, bitLedsRPMMode[0]);

            BitArray bitLedsRPMAlertMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bitLedsFlags.Set(3, bitLedsRPMAlertMode[1]);
            bitLedsFlags.Set(4, bitLedsRPMAlertMode[0]);
            
            byte[] bufferLedsFlags = BitMisc.FromReverseBitArray(bitLedsFlags);
            
            bytes.Add(bufferLedsFlags);
            
            return bytes;
        }
        //*********************************************************
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray bytes = new ByteArray();
            // Each side block is the color as Int16, the flag block, then the three conditions in
            // order.
            bytes.Add(Convert.ToInt16(ledSideConfig.Color));
            bytes.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            bytes.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            bytes.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            bytes.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));
            return bytes;
        }
        //--------------------------------------------------------    
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray bytes = new ByteArray();
            
            BitArray bitLedsFlags = new BitArray(16, false);

            // Color mode uses the same swapped two-bit packing as the RPM modes. Enabled goes to
            // position 2, and the other 13 bits stay zero.
            BitArray bitLedsColorMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bitLedsFlags.Set(0, bitLedsColorMode[1]);
            bitLedsFlags.Set(1, bitLedsColorMode[0]);

            bitLedsFlags.Set(2, ledSideFlags.Enabled);            

            bytes.Add(BitMisc.FromReverseBitArray(bitLedsFlags));
            
            return bytes;
        }

        //*********************************************************
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray bytes = new ByteArray();
            // Operation, Activation and DashItem are written unsigned, while the two limits are
            // signed and, unlike the datalogger limits, are not scaled. Any of them outside its
            // 16-bit range makes the conversion throw.
            bytes.Add(Convert.ToUInt16(ledCondition.Operation));
            bytes.Add(Convert.ToUInt16(ledCondition.Activation));            
            bytes.Add(Convert.ToUInt16(ledCondition.DashItem));
            bytes.Add(Convert.ToInt16(ledCondition.ValueInf));
            bytes.Add(Convert.ToInt16(ledCondition.ValueSup));
            return bytes;
        }
        #endregion

        #region SECURITY CONFIGURATION
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray bytes = new ByteArray();
            // Layout: the 32-bit flag block, the fixed-length password field, then the menu item
            // lock bitmap.
            bytes.Add(SecurityFlags_GetBuffer());
            bytes.Add(Security_Tuner_Password_GetBuffer());
            bytes.Add(Security_Tuner_Items_GetBuffer());            

            return bytes;
        }
        //--------------------------------------------------------
        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            //4 bytes for struct alignment
            BitArray bitSecurityFlags = new BitArray(32, false);
            bitSecurityFlags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bitSecurityFlags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);
                        
            byte[] bufferSecurityFlags = BitMisc.FromReverseBitArray(bitSecurityFlags);
            
            bytes.Add(bufferSecurityFlags);
                        
            return bytes;
        }
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            // The stored password is encrypted. It is decrypted here and written one character per
            // slot, truncated or zero-padded to PASSWORD_MAX_SIZE. A null or empty password gives
            // a field of all zeros.
            string pwd = "";
            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                pwd = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            for(int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (pwd.Length > i)
                    bytes.Add(pwd[i]);
                else
                    bytes.Add((byte)0);
                
            }

            return bytes;
        }
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            // Every bit starts as true. Positions that are not defined in SecurityItemEnum, or
            // that have no entry in Lista, are therefore written as locked. Only matched items
            // take their own Locked value, and with duplicates Find uses the first one.
            BitArray bitSecurityTunerItems = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);
            for(int i = 0; i < bitSecurityTunerItems.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i)) {
                    SecurityItemMenu.SecurityItemEnum itemMenu = (SecurityItemMenu.SecurityItemEnum)i;
                    if(Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == itemMenu) != null)
                    {
                        bitSecurityTunerItems.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == itemMenu).Locked);
                    }
                }                
            }
            // CopyTo puts bit i into byte i/8 at bit i%8, least significant first, which differs
            // from the reversed packing used for the flag blocks. The integer division means
            // ITEMS_MAX_SIZE must be a multiple of 8, or the array is too short and CopyTo throws.
            byte[] bufferSecurityFlags = new byte[bitSecurityTunerItems.Count / 8];
            bitSecurityTunerItems.CopyTo(bufferSecurityFlags, 0);
            bytes.Add(bufferSecurityFlags);

            return bytes;
        }
        #endregion

        #region CONSTANTES DE ECU TABLES
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Passing the counts plus one means the decrement in the overload leaves exactly the
            // table's own axes, so no padding is written.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            //Header é 2 bytes + eixos de 2 bytes + matriz de 2bytes

            ByteArray buffer = new ByteArray();
            // The rows and cols arguments are slot counts plus one. With rows 9 and cols 11 on a
            // 3×4 table, there are 8 row records of 10 cells each, and the column axis is its 4
            // values followed by 6 zeros.
            rows--;
            cols--;

            double ftRows = EcuTable.FatorConversao(rowType);
            double ftCols = EcuTable.FatorConversao(colType);
            double ftVal = EcuTable.FatorConversao(valType);

            //Informar o número de linhas/colunas do mapa atual
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));


            double col = 0;
            for (int x = 0; x < cols; x++)
            {
                if (x < ecuTable.Colunas.Count)
                    col = ecuTable.Colunas[x];
                else
                    col = 0;
                // Axis values and cells are scaled by FatorConversao for their value type and
                // rounded by Convert.ToInt16, which throws if the product falls outside the Int16
                // range.
                buffer.Add(Convert.ToInt16(col * ftCols));
            }

            double row = 0;
            for (int y = 0; y < rows; y++)
            {
                if (y < ecuTable.Linhas.Count)
                {
                    // Each row record is the scaled row value followed by its cells, looked up in
                    // Tabela by row value and then by column value. If the slot counts are smaller
                    // than the table, extra rows and columns are dropped, but the header still
                    // reports the full size.
                    row = ecuTable.Linhas[y];
                    buffer.Add(Convert.ToInt16(row * ftRows));
                    double val = 0;
                    for (int x = 0; x < cols; x++)
                    {
                        if (x < ecuTable.Colunas.Count)
                            val = ecuTable.Tabela[row][ecuTable.Colunas[x]];
                        else
                            val = 0;
                        buffer.Add(Convert.ToInt16(val * ftVal));
                    }
                }
                else
                {
                    // Padding rows write a zero axis value and cols zero cells, so every row
                    // record has the same length.
                    row = 0;
                    buffer.Add(Convert.ToInt16(row * ftRows));
                    double val = 0;
                    for (int x = 0; x < cols; x++)
                    {
                        buffer.Add(Convert.ToInt16(val * ftVal));
                    }
                }
            }

            return buffer;
        }
        #endregion
    }
}
