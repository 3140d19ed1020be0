/*
 * Serializes the loaded tuning settings (`Ajuste`) into the byte buffers for version 150: the
 * datalogger channel list, the LED configuration, the security configuration and generic ECU
 * tables. Each `GetBuffer` method builds a `ByteArray` by appending fields in a fixed order, so
 * the field order is the wire layout. Composite sections call the smaller per-part methods in
 * sequence and append their buffers. Flag groups are packed into a `BitArray` and turned into
 * bytes by `BitMisc.FromReverseBitArray`, except the security item mask, which uses
 * `BitArray.CopyTo`. The datalogger method also edits the shared channel list before writing it.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using static FTManager_Bll.FTAdjust.Security.SecurityItemMenu;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

#endregion
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /*
     * Historico:
     * FTManager - Datalogger
     * */
    public partial class Converter_150 : IConverter
    {
        /// <summary>
        /// Passed to `MeasureValueUtils.GetMeasureValue` so that channel scaling follows the rules
        /// for this version.
        /// </summary>
        private static readonly int VERSION = 150;
        #region IConverter Members
        #region FTManager - Datalogger
        /// <summary>
        /// Changes `Ajuste.Datalogger.FTManagerChannels` in place: it removes channels and
        /// truncates the list, so the settings object keeps these edits after the call. The result
        /// always has exactly `FTMANAGER_SETTINGS_BUFFER_SIZE_V1` bytes.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            var buffer = new ByteArray();


            // remove o chunk param erroneo adicionado na edição da lista de canais do datalogger
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel4Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel5Index);

            // limitar a capacidade
            if (Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

            // numero de canais FTManager
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));

            // Os canais ftmanager
            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                FTManagerChannelConfig canal = Ajuste.Datalogger.FTManagerChannels[i];

                // `Convert.ToUInt16` throws an `OverflowException` for a negative value or one
                // above 65535.
                buffer.Add(Convert.ToUInt16(canal.ChannelID));

                // Only bits 0 to 5 are set, so bits 6 and 7 always stay false.
                var sAux = new BitArray(8, false);  // 8 passos para alinhar os bytes
                sAux.Set(0, canal.Enable);
                sAux.Set(1, canal.Visible);
                sAux.Set(2, canal.FixScale); // flag
                sAux.Set(3, canal.MinAuto);
                sAux.Set(4, canal.MaxAuto);
                sAux.Set(5, canal.TimeBased);

                // bit no inicio do array
                // do byte mais a esquerda
                buffer.Add(BitMisc.FromReverseBitArray(sAux));

                // The colour, smooth, group and order values must each fit a byte (0 to 255), or
                // `Convert.ToByte` throws.
                buffer.Add(Convert.ToByte(canal.ColorR));
                buffer.Add(Convert.ToByte(canal.ColorG));
                buffer.Add(Convert.ToByte(canal.ColorB));

                buffer.Add(Convert.ToByte(canal.Smooth));
                buffer.Add(Convert.ToByte(canal.Group));
                buffer.Add(Convert.ToByte(canal.Order));

                // Asks for the engineering value of one raw unit, which gives the scale of this
                // channel. Dividing by it converts the user's min/max back to raw units. For
                // example, with a factor of 0.1, a `MinValue` of -5 becomes -50.
                double fatorConversao = MeasureValueUtils.GetMeasureValue(canal.ChannelID, 1, Ajuste, VERSION);

                // With a factor of zero, 0/0 gives NaN and any other value gives an infinity. The
                // checks below turn these into 0 or a clamped limit.
                double minAuxLimit = (canal.MinValue / fatorConversao);
                double maxAuxLimit = (canal.MaxValue / fatorConversao);

                // Limitar inf e sup a short16 caso haja overflow
                if (double.IsNaN(minAuxLimit))
                    minAuxLimit = 0;
                if (double.IsNaN(maxAuxLimit))
                    maxAuxLimit = 0;
                if (minAuxLimit < -32768)
                    minAuxLimit = -32768;
                // Clamping stops Convert.ToInt16 from throwing an OverflowException. An infinite
                // quotient is also clamped here, and NaN was already written as zero above.
                if (minAuxLimit > 32767)
                    minAuxLimit = 32767;
                if (maxAuxLimit < -32768)
                    maxAuxLimit = -32768;
                if (maxAuxLimit > 32767)
                    maxAuxLimit = 32767;


                // `Convert.ToInt16(double)` rounds to the nearest integer, with a midpoint going
                // to the even value, so 2.5 becomes 2 and 3.5 becomes 4.
                buffer.Add(Convert.ToInt16(minAuxLimit));
                buffer.Add(Convert.ToInt16(maxAuxLimit));
            }

            // adicionar o espaco que falta para chegar ao capacity
            var buf_temp = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);

            // Copies the encoded channels into the zero-filled fixed-size buffer. Unused space
            // stays zero, and any bytes past the fixed size are dropped.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (i < buf_temp.Count)
                    buf_temp[i] = buffer[i];
            }

            return buf_temp;
        }
        #endregion

        #region Leds

        /// <summary>
        /// Layout: the flag word, day and night brightness as `Int16`, then the four side LEDs in
        /// order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(LedsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return buffer;
        }

        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // A 32-bit flag word in which only bits 0 to 4 are used.
            var bits = new BitArray(32, false);
            bits.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // Splits the two-bit mode into single bits and writes its high bit first. Mode 2
            // (binary 10) sets position 1 and leaves position 2 clear. Only bits 0 and 1 of the
            // mode are kept, and values outside 0 to 255 make `Convert.ToByte` throw.
            var rpmMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bits.Set(1, rpmMode[1]);
            bits.Set(2, rpmMode[0]);
            // The alert mode is packed the same way, high bit first, into positions 3 and 4.
            var rpmAlertMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bits.Set(3, rpmAlertMode[1]);
            bits.Set(4, rpmAlertMode[0]);

            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;
        }

        /// <summary>
        /// Layout: colour as `Int16`, a 16-bit flag word, then conditions 1 to 3 in order.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToInt16(ledSideConfig.Color));
            buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return buffer;
        }

        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray buffer = new ByteArray();

            var bits = new BitArray(16, false);
            // Same high-bit-first split as the RPM mode: `ColorMode` bit 1 goes to position 0, bit
            // 0 to position 1, and `Enabled` goes to position 2.
            var colorModeBits = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bits.Set(0, colorModeBits[1]);
            bits.Set(1, colorModeBits[0]);
            bits.Set(2, ledSideFlags.Enabled);

            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;
        }

        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray buffer = new ByteArray();

            // Operation, activation and dash item are written unsigned and throw if negative. The
            // two limits are signed and must fit from -32768 to 32767.
            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }

        #endregion

        #region Security

        /// <summary>
        /// Layout order: flag word, tuner password field, then the item lock mask.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(SecurityFlags_GetBuffer());
                        buffer.Add(Security_Tuner_Password_GetBuffer());
            buffer.Add(Security_Tuner_Items_GetBuffer());

            return buffer;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            var bits = new BitArray(32, false);
            bits.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bits.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;
        }

        /// <summary>
        /// Writes a fixed-length field of `PASSWORD_MAX_SIZE` entries. The stored password is
        /// decrypted first. A longer password is cut off, a shorter one is padded with zero bytes,
        /// and a null or empty stored value gives a field of zeros without calling `Decrypt`.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            string tunerPass = "";

            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                tunerPass = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (tunerPass.Length > i)
                    buffer.Add(tunerPass[i]);
                else
                    buffer.Add((byte)0);
            }

            return buffer;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Every bit starts set. A bit changes only when its index is a defined
            // `SecurityItemEnum` value with a matching entry in the list, and then it takes that
            // entry's `Locked` value.
            var bits = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < bits.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)     
                    {
                        bits.Set(
                            i,
                            Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked
                        );
                    }
                }
            }

            // `BitArray.CopyTo` packs bit 0 into the lowest bit of the first byte. This order
            // differs from `FromReverseBitArray`, which the other flag words use.
            var loBytes = new byte[bits.Count / 8];
            bits.CopyTo(loBytes, 0);
            buffer.Add(loBytes);

            return buffer;
        }


        #endregion

        #endregion

        #region Tables

        /// <summary>
        /// Passes the table's own counts plus one, because the other overload subtracts one from
        /// each. So the body has exactly the table's size, with no padding.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count+1, ecuTable.Colunas.Count +1);
        }

        /// <summary>
        /// Converte a tabela no formato utilizado na interface com a Hal e o protocolo Umbilical.
        /// O formato é o definido por PsaTable:
        /// Número de linhas - 1 byte
	    /// Número de colunas - 1 byte
        /// </summary>
        /// <returns></returns>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            // Layout: real row and column counts as bytes, `cols` scaled column headers, then for
            // each of `rows` rows a scaled row header followed by `cols` scaled values. A 2×3
            // table gives 3 + 2×(1+3) = 11 `Int16` values.
            ByteArray buffer = new ByteArray();

            // Callers pass slot counts plus one, so both are reduced to the real number of slots
            // to write.
            rows--;
            cols--;

            double fatorConversaoR = EcuTable.FatorConversao(rowType);
            double fatorConversaoC = EcuTable.FatorConversao(colType);
            double fatorConversaoV = EcuTable.FatorConversao(valType);

            // The header carries the table's real counts even when the body is padded or cut to
            // `rows`/`cols`. A count above 255 makes `Convert.ToByte` throw.
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            #region colunas
            double valor = 0;
            for (int j = 0; j < cols; j++)
            {
                // Slots beyond the real columns are written as 0. If `cols` is smaller than the
                // column count, the extra columns are left out.
                if (j < ecuTable.Colunas.Count)
                    valor = ecuTable.Colunas[j];
                else
                    valor = 0;

                // Unlike the datalogger limits, table values are multiplied by their factor to get
                // the raw value. Each result must fit `Int16`, or `Convert.ToInt16` throws.
                buffer.Add(Convert.ToInt16(valor * fatorConversaoC));
            }
            #endregion

            #region linhas
            double linha = 0;
            for (int i = 0; i < rows; i++)
            {
                if (i < ecuTable.Linhas.Count)
                {
                    linha = ecuTable.Linhas[i];

                    buffer.Add(Convert.ToInt16(linha * fatorConversaoR));

                    double campo = 0;
                    for (int j = 0; j < cols; j++)
                    {
                        if (j < ecuTable.Colunas.Count)
                            campo = ecuTable.Tabela[linha][ecuTable.Colunas[j]];
                        else
                            campo = 0;

                        buffer.Add(Convert.ToInt16(campo * fatorConversaoV));
                    }
                }
                else
                {
                    // Padding rows have a zero header and zero in every value slot.
                    linha = 0;
                    buffer.Add(Convert.ToInt16(linha * fatorConversaoR));

                    double campo = 0;
                    for (int j = 0; j < cols; j++)
                    {
                        buffer.Add(Convert.ToInt16(campo * fatorConversaoV));
                    }                    
                }
            }
            #endregion

            return buffer;

        }

        #endregion
    }
}
