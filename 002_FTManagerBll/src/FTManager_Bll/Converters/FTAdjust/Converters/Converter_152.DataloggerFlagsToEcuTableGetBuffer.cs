using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using static FTManager_Bll.FTAdjust.Security.SecurityItemMenu;
using static FTManager_Bll.FTAdjust.Security.SecurityItemMenuList;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_152 : IConverter
    {

        private static readonly int VERSION = 152;

        /// <summary>
        /// Retorna um array de bytes com o buffer das propriedades
        /// </summary>
        /// <returns></returns>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray ba = new BitArray(16, false);
            //Habilitado
            ba.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            //Auto-Start
            ba.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            //Botão no item de menu "DASH"
            ba.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            //Auto-Finish
            ba.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            //Auto-Reference
            ba.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            //Start Mode
            BitArray baStartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            // The two-bit mode is written high bit first into positions 5 and 6, so the bit order
            // here is reversed from the enum's own bit order; only the low two bits of StartMode
            // are kept.
            ba.Set(5, baStartMode[1]);
            ba.Set(6, baStartMode[0]);
            //Export Map
            ba.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            //Switch_Inv
            ba.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            //Auto-Erase
            ba.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            // The bit array is packed by the reverse-bit helper, so position 0 here is not
            // necessarily the least significant bit of the first byte.
            Byte[] item = BitMisc.FromReverseBitArray(ba);
            buffer.Add(item);

            return buffer;
        }

        /// <summary>
        /// Retorna um array de bytes com o buffer das informações dos canais
        /// </summary>
        /// <returns></returns>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //Excluindo canais SEM NECESSIDADE
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);
            //Limita a quantidde dos canais, que a FT pode lidar
            int ChannelCount = Ajuste.Datalogger.FTManagerChannels.Count;
            // Channels past the capacity are silently dropped; only the first ones in list order
            // are written.
            if (ChannelCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                ChannelCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }

            //VERSÃO
            buffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            buffer.Add(Convert.ToUInt16(ChannelCount));

            for (int i = 0; i < ChannelCount; i++)
            {
                FTManagerChannelConfig ftmChannel = Ajuste.Datalogger.FTManagerChannels[i];
                //Serializa os canais
                buffer.Add(Convert.ToUInt16(ftmChannel.ChannelID));
                BitArray ba = new BitArray(8, false);
                //Enable Channel
                ba.Set(0, ftmChannel.Enable);
                //Visible Channel
                ba.Set(1, ftmChannel.Visible);
                //Fix Scale
                ba.Set(2, ftmChannel.FixScale);
                //Auto Min
                ba.Set(3, ftmChannel.MinAuto);
                //Auto Max
                ba.Set(4, ftmChannel.MaxAuto);
                //TimeBased
                ba.Set(5, ftmChannel.TimeBased);
                buffer.Add(BitMisc.FromReverseBitArray(ba));
                buffer.Add(Convert.ToByte(ftmChannel.ColorR));
                buffer.Add(Convert.ToByte(ftmChannel.ColorG));
                buffer.Add(Convert.ToByte(ftmChannel.ColorB));
                buffer.Add(Convert.ToByte(ftmChannel.Smooth));
                buffer.Add(Convert.ToByte(ftmChannel.Group));
                buffer.Add(Convert.ToByte(ftmChannel.Order));
                // The channel's measure factor for a raw value of 1 is used to turn the display
                // min and max back into raw units, e.g. a max of 100 with a factor of 0.1 is
                // stored as 1000.
                Int16 itemMeasureValue = 1;
                double SensorMeasureValue = MeasureValueUtils.GetMeasureValue(ftmChannel.ChannelID, itemMeasureValue, Ajuste, VERSION);
                Double dminValue = ftmChannel.MinValue / SensorMeasureValue;
                Double dmaxValue = ftmChannel.MaxValue / SensorMeasureValue;
                // Clamping keeps the raw limits inside Int16 so Convert.ToInt16 below cannot
                // throw; a factor of zero gives an infinity that is clamped to an edge, while NaN
                // passes the checks and is written as zero.
                if (Double.IsNaN(dminValue)) dminValue = 0;
                if (Double.IsNaN(dmaxValue)) dmaxValue = 0;
                if (dminValue < -32768) dminValue = -32768;
                if (dminValue > 32767) dminValue = 32767;
                if (dmaxValue < -32768) dmaxValue = -32768;
                if (dmaxValue > 32767) dmaxValue = 32767;
                buffer.Add(Convert.ToInt16(dminValue));
                buffer.Add(Convert.ToInt16(dmaxValue));
            }

            //Efetua um última correção do Buffer para que o mesmo tenha o tamanho máximo
            //da FT500
            ByteArray BufferFinal = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
            // The output always has the full fixed size: short content is zero-padded and anything
            // past the size is cut off.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (i < BufferFinal.Count)
                    BufferFinal[i] = buffer[i];
            }
            return BufferFinal;
        }

        /// <summary>
        /// Retorna um array de bytes com o buffer das configurações dos Leds
        /// </summary>
        /// <returns></returns>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Order of the pieces is the layout the firmware reads: flags, day and night
            // brightness, then the four side groups in order.
            buffer.Add(LedsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return buffer;
        }

        /// <summary>
        /// Retorna um array de bytes com o buffer Das Leds Flags
        /// </summary>
        /// <returns></returns>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray ba = new BitArray(32, false);
            //LedBar Rpm Enabled
            ba.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            //LedBar Rpm Mode
            BitArray ledBarMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            // Same high-bit-first order as the other two-bit modes; values above 3 lose their
            // upper bits.
            ba.Set(1, ledBarMode[1]);
            ba.Set(2, ledBarMode[0]);
            //LedBar Rpm Alert Mode
            BitArray ledBarAlertMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            ba.Set(3, ledBarAlertMode[1]);
            ba.Set(4, ledBarAlertMode[0]);

            buffer.Add(BitMisc.FromReverseBitArray(ba));

            return buffer;
        }

        /// <summary>
        /// Retorna um array de bytes com o buffer das confiugrações das LEDS
        /// LADO por LADO -> Suporta até 32 leds de cada lado
        /// </summary>
        /// <returns></returns>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray buffer = new ByteArray();
            //Cor usada pelo Led
            buffer.Add(Convert.ToInt16(ledSideConfig.Color));
            //Side Flags
            buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            //Conditions Side
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return buffer;
        }

        /// <summary>
        /// Retorna um array de bytes com o buffer das confiugrações das LEDS
        /// FLAGS das Leds Laterais </summary>
        /// <returns></returns>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray buffer = new ByteArray();

            BitArray ba = new BitArray(16, false);
            //SideView Color Method
            BitArray color = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            // The two color-mode bits are written high bit first, as with the other two-bit modes.
            ba.Set(0, color[1]);
            ba.Set(1, color[0]);
            //Leds Side Enabled
            ba.Set(2, ledSideFlags.Enabled);

            buffer.Add(BitMisc.FromReverseBitArray(ba));

            return buffer;
        }

        /// <summary>
        /// Retorna um array de bytes com o buffer das confiugrações das LEDS
        /// Condições de Leds Laterais
        /// </summary>
        /// <param name="ledCondition"></param>
        /// <returns></returns>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray buffer = new ByteArray();
            //Operation
            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            //Activation
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            //DashItem
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            //ValueInf
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            //ValueSup
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }

        /// <summary>
        /// Retorna um buffer com todas as configurações de segurança
        /// </summary>
        /// <returns></returns>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //Security Flags
            buffer.Add(SecurityFlags_GetBuffer());
            //Tuner Password Mode
            buffer.Add(Security_Tuner_Password_GetBuffer());
            //Securit_Tuner_Items
            buffer.Add(Security_Tuner_Items_GetBuffer());

            return buffer;
        }

        /// <summary>
        /// Retorna um buffer com todas as configurações de segurança (FLAGS)
        /// </summary>
        /// <returns></returns>
        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray ba = new BitArray(32, false);
            //SerialNr_Lock
            ba.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            //Tuner_Enabled
            ba.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            buffer.Add(BitMisc.FromReverseBitArray(ba));

            return buffer;
        }

        /// <summary>
        /// Retorna um buffer com a SENHA criptografada do TUNER
        /// </summary>
        /// <returns></returns>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            string PasswordDecrypted = "";

            // The stored password is encrypted; it is decrypted here so the plain characters are
            // sent, and an empty or null value yields an all-zero field.
            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                PasswordDecrypted = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            // The field is always PASSWORD_MAX_SIZE bytes: shorter passwords are zero-padded and
            // longer ones are truncated.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (PasswordDecrypted.Length > i)
                    buffer.Add(PasswordDecrypted[i]);
                else
                    buffer.Add((Byte)0);
            }

            return buffer;
        }

        /// <summary>
        /// Retorna um buffer com Itens de menu BLOQUEADOS
        /// </summary>
        /// <returns></returns>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Every item starts locked, so menu indexes with no enum value or no entry in the list
            // stay locked.
            BitArray LockedItems = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);
            //Coloca on itens Bloqueados
            for (int i = 0; i < LockedItems.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;
                    // Only the first matching entry counts when an item appears more than once in
                    // the list.
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        LockedItems.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }
            // Integer division drops any trailing bits if ITEMS_MAX_SIZE is not a multiple of 8;
            // CopyTo packs bit 0 into the lowest bit of the first byte.
            byte[] itenmMenu = new byte[LockedItems.Count / 8];
            LockedItems.CopyTo(itenmMenu, 0);
            buffer.Add(itenmMenu);

            return buffer;
        }

        /// <summary>
        /// Versão depois que o firmware foi atualizado
        /// </summary>
        /// <param name="ecuTable"></param>
        /// <param name="name"></param>
        /// <param name="rowType"></param>
        /// <param name="colType"></param>
        /// <param name="valType"></param>
        /// <returns></returns>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Sizes the output exactly to the table; passing larger rows or cols to the other
            // overload pads the extra cells with zeros.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buffer = new ByteArray();
            // The caller passes header-inclusive sizes (the short overload adds 1 to each), so
            // both are reduced here to count only data rows and columns; e.g. a 16x20 table
            // arrives as 17 and 21 and loops run 16 and 20 times.
            rows--;
            cols--;
            Double rKfConversao = EcuTable.FatorConversao(rowType);
            Double cKfConversao = EcuTable.FatorConversao(colType);
            Double vKfConversao = EcuTable.FatorConversao(valType);

    //VAI PSSAR A QUANTIDADE DE <ROWS> que é o mesmo que a quantidde de (COLUMNS + 1)
    //a mais esperada pelos comandos da FT500 para exportar o mapa normalmente como SERIAL
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
             //Vai passar a quantidade de <COLUMNS>, que é o mesmo que a quantidade de (COLUMNS + 1)
            //a mais esperada pelos comandos da FT500 para exportar o mapa normalmente como SERIAL
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));
            //Primeira coluna será sempre vazia
            Double ColumnValue = 0;
            //Primeira linha será sempre vazia
            for (int i = 0; i < cols; i++)
            {
                if (i < ecuTable.Colunas.Count)
                    ColumnValue = ecuTable.Colunas[i];
                else
                    ColumnValue = 0;
                // Each header or cell is scaled by its type's conversion factor and stored as
                // Int16; a scaled value outside -32768..32767 makes Convert.ToInt16 throw, and
                // fractions are rounded to even.
                Int16 RowValue = Convert.ToInt16(ColumnValue * cKfConversao);
                buffer.Add(RowValue);
            }
            //Primeira linha e a primeria coluna será sempre vazia
            double rowValue = 0;
            for (int j = 0; j < rows; j++)
            {

                // Rows beyond the table's own count are written as a zero header followed by cols
                // zero values, so the layout keeps a fixed rows x cols shape.
                if (j < ecuTable.Linhas.Count)
                {
                    rowValue = ecuTable.Linhas[j];
                    Int16 rWBuffer = Convert.ToInt16(rowValue * rKfConversao);
                    buffer.Add(rWBuffer);
                    Double ValorTabela = 0;
                    for (int i = 0; i < cols; i++)
                    {
                        //Vai passar a quantidade de <COLUMNS>, que é o mesmo que a quantidade de (COLUMNS + 1)
                        //a mais esperada pelos comandos da FT500 para exportar o mapa normalmente como SERIAL
                        if (i < ecuTable.Colunas.Count)
                            ValorTabela = ecuTable.Tabela[rowValue][ecuTable.Colunas[i]];
                        else
                            ValorTabela = 0;
                        Double Value = ValorTabela * vKfConversao;
                        buffer.Add(Convert.ToInt16(Value));
                    }
                }
                else
                {
                    rowValue = 0;
                    Int16 rWBuffer = Convert.ToInt16(rowValue * rKfConversao);
                    buffer.Add(rWBuffer);
                    Double ValorTabela = 0;
                    for (int i = 0; i < cols; i++)
                    {
                        Double Value = ValorTabela * vKfConversao;
                        buffer.Add(Convert.ToInt16(Value));
                    }
                }
            }
            return buffer;
        }
    }
}
