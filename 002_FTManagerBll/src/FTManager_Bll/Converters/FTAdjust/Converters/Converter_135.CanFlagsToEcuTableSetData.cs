/*
 * Decodes binary configuration blocks into the Ajuste model: CAN flags and EGT channel maps,
 * sensor flags, datalogger and channel-display settings, LED bar and side-LED settings, and ECU
 * lookup tables. The block readers walk a local index through their buffer and hand fixed-size
 * slices to flag decoders. Each flag decoder turns its bytes into a bit array with
 * BitMisc.ToReverseBitArray and checks the length before assigning anything. It rebuilds multi-bit
 * fields by packing chosen bits into a byte with BitArray.CopyTo. Numeric codes go through
 * TryParseEnum together with the property's current value, which also fixes the target enum type.
 * ECU tables pass through BufferToMatriz and then EcuTableSetData, which builds the axis lists and
 * a nested value dictionary.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.IOSensors.IN;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{

    public partial class Converter_135 : IConverter
    {
        #region CAN SETTINGS
        /// <summary>
        /// Decodes a 2-byte CAN flag word. Bit positions refer to the array built by
        /// BitMisc.ToReverseBitArray: CAN B uses bits 3 to 7 and CAN A uses bits 11 to 15.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Two bytes give exactly 16 bits. The length check runs before any assignment, so a
            // short buffer throws and leaves CanFlags untouched.
            if (bitArray.Count < 16)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bitArray[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bitArray[4];

            // BitArray.CopyTo puts element 0 in the lowest bit of the byte, so bit 7 weighs 1, bit
            // 6 weighs 2 and bit 5 weighs 4. For example, bits 5,6,7 = 1,0,1 give 4+0+1 = 5.
            var value2 = new byte[1];
            new BitArray(new[] {
                    bitArray.Get(4+3),
                    bitArray.Get(4+2),
                    bitArray.Get(4+1),
                }).CopyTo(value2, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)value2[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            // CAN A repeats the CAN B layout shifted by 8 bits: broadcast at 11, enable at 12 and
            // the mode in bits 13 to 15.
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bitArray[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bitArray[12];

            // Bit 13 is the high bit of the 3-bit mode, so bits 13,14,15 = 0,1,1 give 0+2+1 = 3.
            var value1 = new byte[1];
            new BitArray(new[] {
                    bitArray.Get(12+3),
                    bitArray.Get(12+2),
                    bitArray.Get(12+1),
                }).CopyTo(value1, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)value1[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);

        }
        /// <summary>
        /// Unlike the flag decoders, this uses the plain BitArray constructor: bit 0 of byte 0 is
        /// element 0 and bit 0 of byte 1 is element 8.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
           
            var bitArray = new BitArray(buffer.ToArray());
            if (bitArray.Count < CanSettings.CANDATAID_EN_SIZE)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }
            // Bit i of the buffer is copied to CanDataID_EN[i], with the loop bounded by the
            // buffer's bit count.
            for (int i = 0; i < bitArray.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bitArray[i];
            }
           
        }

        /// <summary>
        /// Only bits 0 to 4 carry alarm enables; the check still demands a full 16-bit word.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {

            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitArray[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bitArray[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitArray[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitArray[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitArray[4];
        }

        /// <summary>
        /// Reads eight consecutive 16-bit channel codes, 16 bytes in total, in channel order from
        /// one running index.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int index = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same 16-byte layout as the A block, written into CanEgt_B_Channels.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int index = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }
        #endregion

        #region SENSORS SETTINGS
        /// <summary>
        /// The sensor block holds two 2-byte flag words, lambda then EGT, so the second slice
        /// starts at byte 2.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int index = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
           
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bitArray[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bitArray[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bitArray[2];
        }
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
           
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bitArray[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bitArray[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bitArray[2];

        }
        #endregion

        #region DATALOGGER SETTINGS
        /// <summary>
        /// Layout: flags (bytes 0-1), RPM start, sample-rate code, speed start, finish timeout, a
        /// capacity word, channel count (bytes 12-13), then 4 bytes per channel from byte 14.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int index = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref index);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref index);
                // The timeout is stored in hundredths, so a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref index) * 0.01;
                var capacity = buffer.ToUShort(ref index);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref index);
                // The list is emptied before refilling, so the decoded channels replace the
                // earlier set instead of adding to it.
                Ajuste.Datalogger.Channels.Clear();
                // Each channel takes an ID code and a clock divider, 2 bytes each. A count of 3
                // therefore consumes bytes 14 to 25.
                for (int chanItem = 0; chanItem < Ajuste.Datalogger.ChannelCount; chanItem++)
                {
                    var chan = new DataloggerChannelItem();
                    chan.ChannelID = ((int)buffer.ToUShort(ref index)).TryParseEnum(chan.ChannelID);
                    chan.ChannelDivClock = buffer.ToUShort(ref index);
                    Ajuste.Datalogger.Channels.Add(chan);
                }

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Bits 0 to 3 are plain booleans, bit 4 selects the start reference, bits 5 to 6 form the
        /// start mode and bit 7 enables map export.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Datalogger.DataloggerFlags.Enabled = bitArray[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitArray[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitArray[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitArray[3];
            // The bit is cast straight to the enum: set gives member value 1 and clear gives 0.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(bitArray[4] ? 0x01 : 0x00);

            // Bit 6 lands in the byte's low bit and bit 5 in the next, so bits 5,6 = 1,0 give 2.
            var value = new byte[1];
            new BitArray(new[] {
                    bitArray.Get(5+1),
                    bitArray.Get(5+0),
                }).CopyTo(value, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)value[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);

            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bitArray[7];

            

        }

        /// <summary>
        /// Rebuilds FTManagerChannels from a 2-byte item count followed by 13-byte items. A count
        /// above FTMANAGER_SETTINGS_CAPACITY_V1 is clamped, and entries beyond the cap are not
        /// read.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int index = 0;
            int qtdItens = buffer.ToUShort(ref index);
            if (qtdItens > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
            {
                qtdItens = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;
            }

            for (int ftManagerItem = 0; ftManagerItem < qtdItens; ftManagerItem++)
            {
                var item = new FTManagerChannelConfig();
                item.ChannelID = ((int)buffer.ToUShort(ref index)).TryParseEnum(item.ChannelID);
                // One flag byte per item. Bits 0 to 5 map to Enable through TimeBased.
                var flagsArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 1).ToArray());
                item.Enable = flagsArray[0];
                item.Visible = flagsArray[1];
                item.FixScale = flagsArray[2];
                item.MinAuto = flagsArray[3];
                item.MaxAuto = flagsArray[4];
                item.TimeBased = flagsArray[5];

                // Six single-byte fields follow the flag byte: the RGB colour, smoothing, group
                // and order.
                item.ColorR = buffer[index++];
                item.ColorG = buffer[index++];
                item.ColorB = buffer[index++];
                item.Smooth = buffer[index++];
                item.Group = buffer[index++];
                item.Order = buffer[index++];

                // The ChannelID is assigned first because GetMeasureValue converts the signed raw
                // limits according to that channel. Two items consume 2 + 2×13 = 28 bytes.
                item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref index), Ajuste, VERSION);
                item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref index), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }
        #endregion

        #region LEDS SETTINGS
        /// <summary>
        /// Layout: 4 flag bytes, day and night brightness as signed 16-bit words, then four 34-byte
        /// side-LED blocks, 144 bytes in total.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int index = 0;
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
            Ajuste.LedsConfig.Brightness_Day = System.Convert.ToInt32(buffer.ToShort(ref index));
            Ajuste.LedsConfig.Brightness_Night = System.Convert.ToInt32(buffer.ToShort(ref index));
            // Each side block is decoded into the existing SideLed object rather than into a new
            // one.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref index, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref index, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref index, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref index, 34));
        }

        /// <summary>
        /// Needs 32 bits, although only bits 0 to 4 are read.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
        
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitArray[0];

            // Bit 2 becomes the low bit and bit 1 the next, so bits 1,2 = 1,1 give 3.
            var value2 = new byte[1];
            new BitArray(new[] {
                    bitArray.Get(1+1),
                    bitArray.Get(1+0),
            }).CopyTo(value2, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)value2[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            // The alert mode packs bits 3 and 4 the same way, with bit 3 as the high bit.
            var value1 = new byte[1];
            new BitArray(new[] {
                    bitArray.Get(3+1),
                    bitArray.Get(3+0),
                }).CopyTo(value1, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)value1[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);

        } 

        /// <summary>
        /// A 34-byte side block: a 2-byte colour, a 2-byte flag word and three 10-byte conditions.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int index = 0;
            ledSideConfig.Color = buffer.ToUShort(ref index);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref index, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref index, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref index, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref index, 10));
        }

        /// <summary>
        /// Bits 0 to 1 form the colour mode with bit 0 as the high bit, so bits 0,1 = 1,0 give 2;
        /// bit 2 is the enable flag.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
           
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            var value1 = new byte[1];
            new BitArray(new[] {
                    bitArray.Get(1),
                    bitArray.Get(0),
                }).CopyTo(value1, 0);
            ledSideFlags.ColorMode = ((int)value1[0]).TryParseEnum(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = bitArray[2];
        }

        /// <summary>
        /// A 10-byte condition: three 16-bit enum codes followed by signed lower and upper limits.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int index = 0;
            ledCondition.Operation = ((int)buffer.ToUShort(ref index)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref index)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref index)).TryParseEnum(ledCondition.DashItem);
            // The limits are read as signed shorts, so negative thresholds survive.
            ledCondition.ValueInf = buffer.ToShort(ref index);
            ledCondition.ValueSup = buffer.ToShort(ref index);
        }
        #endregion

        #region ECU TABELAS
        /// <summary>
        /// Row 0 of the matrix holds the column axis, column 0 holds the row axis and matriz[0][0]
        /// is ignored. Every axis value and cell is divided by its unit factor. For example, a
        /// header of 100 and 200 with a factor of 10, and a row 50 | 10 20 with a row factor of 1
        /// and a value factor of 10, give Colunas [10, 20], Linhas [50] and Tabela {50: {10: 1, 20:
        /// 2}}.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                /*
                * Estrutura               
                * matriz[x][y]  
                * 
                *      | x1(C)  x2(C) x3(C) (Eixo Angular)
                *      --------------------
                * y1(C)| z11   z12   z13,
                * y2(C)| z21   z22   z23,
                * y3(C)| z31   z32   z33,
                * (Eixo Mapa)
                *
                * O atributo z[x][y] (Valor) consiste a tabela, e é usado como referencia o mapa local
                *
                */

                //Calcula fator de conversão das unidades de medidas:
                var fatorRowType = EcuTable.FatorConversao(rowType);
                var fatorColType = EcuTable.FatorConversao(colType);
                var fatorValType = EcuTable.FatorConversao(valType);

                //Cria matriz a partir do byteArray:
                var matriz = BufferToMatriz(buffer);

                //Obtem eixo angulares:
                var listaAngulares = new List<double>();
                // Repeated column values are kept only once; further down each cell is keyed by
                // its own column value.
                for (int indexColumn = 1; indexColumn < matriz[0].Length; indexColumn++)
                {
                    var baseVal = matriz[0][indexColumn] / fatorColType;
                    if (!listaAngulares.Contains(baseVal))
                        listaAngulares.Add(baseVal);
                }
                ecuTable.Colunas = listaAngulares;

                //Obtem eixo mapa
                var listaEixoY = new List<double>();
                for (int indexRow = 1; indexRow < matriz.Length; indexRow++)
                {
                    // Row-axis values are deduplicated the same way as the columns, keeping the
                    // first occurrence.
                    var baseVal = matriz[indexRow][0] / fatorRowType;
                    if (!listaEixoY.Contains(baseVal))
                        listaEixoY.Add(baseVal);
                }
                ecuTable.Linhas = listaEixoY;

                //Cria dicionario com base nas listas criadas anteriomente com o valor convertido:
                var dictionary = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                // Cells are keyed by their converted axis values, so Tabela[row][column] looks up
                // a value by axis value rather than by position.
                for (int indexRow = 1; indexRow < matriz.Length; indexRow++)
                {
                    var dict = new SerializableDictionary<double, double>();
                    for (int indexColumn = 1; indexColumn < matriz[indexRow].Length; indexColumn++)
                    {
                        // When two columns convert to the same key, the first cell in the row wins
                        // and later ones are dropped.
                        if (dict.ContainsKey(matriz[0][indexColumn] / fatorColType)) continue;
                        dict.Add(matriz[0][indexColumn] / fatorColType, matriz[indexRow][indexColumn] / fatorValType);
                    }
                    // A duplicate row key discards the whole later row, including the dictionary
                    // just built for it.
                    if (dictionary.ContainsKey(matriz[indexRow][0] / fatorRowType)) continue;
                    dictionary.Add(matriz[indexRow][0] / fatorRowType, dict);
                }
                ecuTable.Tabela = dictionary;

            }
            catch(Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                ecuTable = new EcuTable(); //default empty
                throw ex;
            }
        }

        /// <summary>
        /// Builds a (xSize+1) × (ySize+1) grid of signed 16-bit values read row by row. The sizes
        /// come from bytes 0 and 1.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int xSize = buffer[0];
            int ySize = buffer[1];
            // Reading starts at byte 0, so the two size bytes are also read as the first short.
            // That value fills matriz[0][0], the corner cell that EcuTableSetData never reads.
            int index = 0;

            //Cria matriz
            var matriz = new double[xSize + 1][];
            // The first index becomes EcuTableSetData's row. xSize = 2 and ySize = 3 therefore
            // give 3 rows of 4 values, 24 bytes.
            for (var x = 0; x < xSize + 1; x++)
            {
                matriz[x] = new double[ySize + 1];
                for (var y = 0; y < ySize + 1; y++)
                {
                    var val = buffer.ToShort(ref index);
                    if (y < ySize + 1)
                        matriz[x][y] = val;
                }
            }
            return matriz;
        }
        #endregion
    }
}
