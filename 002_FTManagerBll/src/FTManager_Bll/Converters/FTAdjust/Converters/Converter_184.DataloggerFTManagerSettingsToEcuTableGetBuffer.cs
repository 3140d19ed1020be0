/*
 * Serializes parts of the adjustment object Ajuste into ByteArray buffers for converter version
 * 184: datalogger channel settings, LED settings, security settings and generic ECU tables. Each
 * builder appends fields to a fresh ByteArray in a fixed order, and the composite builders
 * concatenate their sub-builders' output, so call order defines the byte layout. Boolean flags are
 * packed into a BitArray, usually turned into bytes by BitMisc.FromReverseBitArray. The datalogger
 * builder also edits the shared channel list in Ajuste before writing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Datalogger;

using FTManager_Bll.Util;

using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Converters;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184:IConverter
    {        
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so channel scale factors are computed for
        /// this converter version.
        /// </summary>
        private static readonly int VERSION = 184;      



        /// <summary>
        /// Writes the settings version and a UInt16 channel count, then per channel the UInt16 ID,
        /// a flags byte array, six single-byte fields and two Int16 limits. The result is copied
        /// into a zero-filled buffer of fixed total size, so output is truncated or padded to that
        /// size.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray ret = new ByteArray();

            //Filtrar todos os canais que chegam do ADV (agora canais dentro do ADV sao preferiveis por nao ocuparem espaco no buffer destinado ao Datalogger)
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel6Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel7Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel8Index);
            //Canais do Can que envia os dados do Prot ignicao (atualmente so anti-lag)
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex);            
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex);

            // Removal happens before counting, so removed channels use none of the capacity. If
            // more channels remain than FTMANAGER_SETTINGS_CAPACITY_V2, only the first ones in
            // list order are written.
            int count = Ajuste.Datalogger.FTManagerChannels.Count;
            if (count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                count = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            ret.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            ret.Add(Convert.ToUInt16(count));                        
            for (int i = 0; i < count; i++)
            {
                FTManagerChannelConfig c = Ajuste.Datalogger.FTManagerChannels[i];

                ret.Add(Convert.ToUInt16(c.ChannelID));

                // Eight bits cover one byte. Positions 0 to 5 hold the flags and 6 and 7 stay
                // false.
                BitArray bitsFlags = new BitArray(8, false);
                bitsFlags.Set(0, c.Enable);
                bitsFlags.Set(1, c.Visible);
                bitsFlags.Set(2, c.FixScale);
                bitsFlags.Set(3, c.MinAuto);
                bitsFlags.Set(4, c.MaxAuto);
                bitsFlags.Set(5, c.TimeBased);

                byte[] arrayFlags = BitMisc.FromReverseBitArray(bitsFlags);
                ret.Add(arrayFlags);                
                
                // Convert.ToByte throws OverflowException for values outside 0 to 255 rather than
                // wrapping.
                ret.Add(Convert.ToByte(c.ColorR));
                ret.Add(Convert.ToByte(c.ColorG));
                ret.Add(Convert.ToByte(c.ColorB));
                ret.Add(Convert.ToByte(c.Smooth));
                ret.Add(Convert.ToByte(c.Group));
                ret.Add(Convert.ToByte(c.Order));
                

                // fmerge is the measure value of a raw reading of 1, so dividing a limit by it
                // gives raw units. For example, with fmerge 0.1 and MinValue 25 the first stored
                // limit is 250. The first value written comes from MinValue and the second from
                // MaxValue.
                double fmerge = MeasureValueUtils.GetMeasureValue(c.ChannelID, 1, Ajuste, VERSION);                
                double tmp_scale_max = c.MinValue / fmerge;
                double tmp_scale_min = c.MaxValue / fmerge;

                // NaN appears when both limit and fmerge are 0 (0/0) and is written as 0. A
                // nonzero limit over a zero fmerge gives an infinity, which the clamps below turn
                // into short.MinValue or short.MaxValue.
                if (double.IsNaN(tmp_scale_max)) tmp_scale_max = 0;
                if (double.IsNaN(tmp_scale_min)) tmp_scale_min = 0;
                if (tmp_scale_max < short.MinValue) tmp_scale_max = short.MinValue;
                if (tmp_scale_max > short.MaxValue) tmp_scale_max = short.MaxValue;
                if (tmp_scale_min < short.MinValue) tmp_scale_min = short.MinValue;
                if (tmp_scale_min > short.MaxValue) tmp_scale_min = short.MaxValue;
                // The clamping above keeps Convert.ToInt16 from throwing. It rounds the double to
                // the nearest integer, with ties going to even.
                ret.Add(Convert.ToInt16(tmp_scale_max));
                ret.Add(Convert.ToInt16(tmp_scale_min));
            }

            // Bytes past FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL are dropped, and unused bytes stay
            // zero.
            ByteArray buffer = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);

            //Copiar para o buffer definitivo com o tamanho correto
            for (int i = 0; i < ret.Count; i++)
            {
                if (i < buffer.Count)
                    buffer[i] = ret[i];
            }            

            return buffer;
        }        


        /// <summary>
        /// Layout: the flags block, day and night brightness as Int16, then the four side LED
        /// blocks in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray ret = new ByteArray();

            ret.Add(LedsFlags_GetBuffer());

            ret.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            ret.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));            

            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return ret;
        }
        /// <summary>
        /// Bit 0 is the RPM bar enable. The two low bits of each mode go into the next two
        /// positions in swapped order. For example, LedBarRPM_Mode 2 (binary 10) sets position 1
        /// and leaves position 2 clear. Higher mode bits are ignored.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray bits = new BitArray(32, false);

            bits.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // A BitArray built from a byte puts that byte's least significant bit at index 0.
            BitArray bits_LedBarRPM_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bits.Set(1, bits_LedBarRPM_Mode[1]);
            bits.Set(2, bits_LedBarRPM_Mode[0]);

            BitArray bits_LedBarRPM_Alert_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bits.Set(3, bits_LedBarRPM_Alert_Mode[1]);
            bits.Set(4, bits_LedBarRPM_Alert_Mode[0]);

            byte[] flags = BitMisc.FromReverseBitArray(bits);
            ret.Add(flags);
                        
            return ret;
        }
        /// <summary>
        /// Each side LED block is its Int16 colour, its flags and then three conditions.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray ret = new ByteArray();            

            ret.Add(Convert.ToInt16(ledSideConfig.Color));
            ret.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            ret.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            ret.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            ret.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return ret;
        }
        /// <summary>
        /// Same swapped two-bit packing as the RPM modes: ColorMode 1 sets position 1, and
        /// ColorMode 2 sets position 0. Position 2 holds Enabled.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray ret = new ByteArray();

            BitArray bits = new BitArray(16, false);

            BitArray bits_ColorMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bits.Set(0, bits_ColorMode[1]);
            bits.Set(1, bits_ColorMode[0]);

            bits.Set(2, ledSideFlags.Enabled);

            byte[] flags = BitMisc.FromReverseBitArray(bits);
            ret.Add(flags);

            return ret;
        }
        /// <summary>
        /// Operation, Activation and DashItem are written unsigned, so a negative value makes
        /// Convert.ToUInt16 throw. The two limits are signed.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(ledCondition.Operation));
            ret.Add(Convert.ToUInt16(ledCondition.Activation));
            ret.Add(Convert.ToUInt16(ledCondition.DashItem));
            ret.Add(Convert.ToInt16(ledCondition.ValueInf));
            ret.Add(Convert.ToInt16(ledCondition.ValueSup));

            return ret;
        }        

        /// <summary>
        /// Security block order: flags, fixed-length password, tuner item lock bits, then the test
        /// block.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray ret = new ByteArray();            

            ret.Add(SecurityFlags_GetBuffer());
            ret.Add(Security_Tuner_Password_GetBuffer());
            ret.Add(Security_Tuner_Items_GetBuffer());
            ret.Add(Security_Test_Block_GetBuffer());            

            return ret;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray bits = new BitArray(32, false);
            
            bits.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bits.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] flags = BitMisc.FromReverseBitArray(bits);
            ret.Add(flags);
            
            return ret;
        }
        /// <summary>
        /// The stored password is encrypted. It is decrypted here and written as exactly
        /// PASSWORD_MAX_SIZE entries. Longer passwords are cut off and shorter ones are padded with
        /// zero bytes, so an empty or null password gives all zeros.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            string passDecr = "";
            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                passDecr = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            //preenche o buffer
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (passDecr.Length > i)
                    ret.Add(passDecr[i]);       //um caracter da password
                else
                    ret.Add((byte)0);
            }
            return ret;
        }
        /// <summary>
        /// Writes every element of Security_Test_Block in order. The block's own length sets the
        /// size of this part.
        /// </summary>
        private ByteArray Security_Test_Block_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            //preenche o buffer
            for (int i = 0; i < Ajuste.SecurityConfig.Security_Test_Block.Length; i++)
                ret.Add( Ajuste.SecurityConfig.Security_Test_Block[i]);            

            return ret;
        }
        /// <summary>
        /// All bits start true, so an index becomes false only when it is a defined
        /// SecurityItemEnum value that has a list entry with Locked false. Undefined indices and
        /// items with no entry count as locked.
        /// </summary>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray bits = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            //preenche o buffer
            for (int i = 0; i < bits.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;

                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                        bits.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                }
            }
                   
            // BitArray.CopyTo packs index 0 into the least significant bit of the first byte. This
            // is not the FromReverseBitArray ordering used by the other flag fields.
            byte[] array = new byte[bits.Count / 8];

            bits.CopyTo(array, 0);
            ret.Add(array);

            return ret;
        }
        

        /// <summary>
        /// Passing the table's own counts plus one makes the other overload write exactly the
        /// table's breakpoints, with no padding.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// rows and cols are decremented first, so callers pass one more than the number of entries
        /// to write. For example, rows 17 writes 16 row entries. Layout: the two real counts, the
        /// column breakpoints, then each row breakpoint followed by its values.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray ret = new ByteArray();

            rows--;
            cols--;

            double rowFactor = EcuTable.FatorConversao(rowType);
            double colFactor = EcuTable.FatorConversao(colType);
            double valFactor = EcuTable.FatorConversao(valType);

            // The header holds the table's real counts, not the padded counts. Convert.ToByte
            // throws if either count exceeds 255.
            ret.Add(Convert.ToByte(ecuTable.Linhas.Count));
            ret.Add(Convert.ToByte(ecuTable.Colunas.Count));

            //enviar colunas
            double col = 0.0;
            for (int j = 0; j < cols; j++)
            {
                // Column slots beyond the table's own columns are written as zero.
                if (j < ecuTable.Colunas.Count)
                    col = ecuTable.Colunas[j];
                else
                    col = 0.0;

                ret.Add(Convert.ToInt16(col * colFactor));
            }

            //enviar linhas + dados
            double line = 0.0;
            for (int i = 0; i < rows; i++)
            {
                if (i < ecuTable.Linhas.Count)
                {
                    line = ecuTable.Linhas[i];
                    ret.Add(Convert.ToInt16(line * rowFactor));

                    double val = 0.0;
                    for (int j = 0; j < cols; j++)
                    {
                        if (j < ecuTable.Colunas.Count)
                        {
                            double tmp_row = line;
                            double tmp_col = ecuTable.Colunas[j];

                            // If the exact row key is missing, the key is retried after
                            // MathUtils.TruncTo(…, 2). The column key is retried the same way only
                            // when the row was found.
                            if (!ecuTable.Tabela.ContainsKey(tmp_row)) tmp_row = MathUtils.TruncTo(line, 2);
                            if (ecuTable.Tabela.ContainsKey(tmp_row) && !ecuTable.Tabela[tmp_row].ContainsKey(tmp_col)) tmp_col = MathUtils.TruncTo(ecuTable.Colunas[j], 2);

                            // A cell still missing after both lookups is written as 0.
                            if (ecuTable.Tabela.ContainsKey(tmp_row) && ecuTable.Tabela[tmp_row].ContainsKey(tmp_col))
                                val = ecuTable.Tabela[tmp_row][tmp_col];
                            else
                                val = 0.0;
                        }
                        else
                        {
                            val = 0;
                        }
                        // Values are scaled by the type's conversion factor and, unlike the
                        // datalogger limits, are not clamped. A scaled value outside the Int16
                        // range makes Convert.ToInt16 throw.
                        ret.Add(Convert.ToInt16(val * valFactor));
                    }
                }
                else
                {
                    // A padding row writes a zero breakpoint followed by cols zero values.
                    line = 0;
                    ret.Add(Convert.ToInt16(line * rowFactor));

                    double val = 0.0;
                    for (int j = 0; j < cols; j++)
                    {
                        ret.Add(Convert.ToInt16(val * valFactor));
                    }
                }
            }
            return ret;
        }                
    }    
}
