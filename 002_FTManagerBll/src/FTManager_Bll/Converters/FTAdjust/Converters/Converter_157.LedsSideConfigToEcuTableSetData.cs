/*
 * Decodes fixed-layout byte buffers from an ECU into LED side settings, the shared security
 * configuration held in Ajuste.SecurityConfig, and two-dimensional EcuTable data. Each parser
 * keeps a local read cursor that the ByteArray helpers advance by reference, so the order of the
 * calls fixes the byte layout. Larger blocks are cut into slices that are handed to smaller
 * parsers. Tables are first read into a raw matrix by BufferToMatriz, then EcuTableSetData scales
 * it into axes and a nested dictionary. Table errors are reported through OnEcuTableSetDataError,
 * whose handlers decide whether the exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System.Xml.XPath;
using System.Drawing;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Interface;
using System.Xml.Serialization;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{    
    public partial class Converter_157 : IConverter
    {
        /// <summary>
        /// Configurações das LEDs.
        /// </summary>
        /// <param name="ledSideConfig"></param>
        /// <param name="buffer"></param>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            // Shared read cursor: ToUShort and SubArrayFromRefIdx advance it, giving 2 bytes of
            // color, 2 bytes of flags, then three 10-byte conditions, 34 bytes in all.
            int i = 0;

            //0,1
            ledSideConfig.Color = buffer.ToUShort(ref i);

            //2,3
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref i, 2));

            //4,5,6,7,8,9,10,11,12,13
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref i, 10));

            //14,15,16,17,18,19,20,21,22,23
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref i, 10));

            //24,25,26,27,28,29,30,31,32,33
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref i, 10));
        }

        /// <summary>
        /// Configurações das LEDs.
        /// </summary>
        /// <param name="ledSideFlags"></param>
        /// <param name="buffer"></param>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            //Verifica o tamanho do buffer informado e converte de acordo.
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // 16 bits is the full 2-byte flags slice, even though only bits 0 to 2 are read.
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // One byte is enough to hold the 2-bit value that CopyTo writes.
            byte[] b = new byte[1];

            //0,1
            BitArray ordemCorreta1 = new BitArray(
                new bool[]
                {
                ba.Get(1),
                ba.Get(0),
                });
            // BitArray.CopyTo puts element 0 into the lowest bit, so ba[1] becomes bit 0 and ba[0]
            // becomes bit 1. For example, ba[0]=true and ba[1]=false give b[0]=2.
            ordemCorreta1.CopyTo(b, 0);
            // The current ColorMode is passed to TryParseEnum as its second argument.
            ledSideFlags.ColorMode = ((int)b[0]).TryParseEnum<LedsSideFlagsType.ColorModeEnum>(ledSideFlags.ColorMode);

            //2
            ledSideFlags.Enabled = ba[2];
        }

        /// <summary>
        /// Configurações das LEDs.
        /// </summary>
        /// <param name="ledCondition"></param>
        /// <param name="buffer"></param>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            // Five 2-byte fields: three unsigned enum codes, followed by the signed lower and
            // upper limits.
            int i = 0;

            //0,1
            ledCondition.Operation = ((int)buffer.ToUShort(ref i)).TryParseEnum(ledCondition.Operation);

            //2,3
            ledCondition.Activation = ((int)buffer.ToUShort(ref i)).TryParseEnum(ledCondition.Activation);

            //4,5
            ledCondition.DashItem = ((int)buffer.ToUShort(ref i)).TryParseEnum(ledCondition.DashItem);

            //6,7
            ledCondition.ValueInf = buffer.ToShort(ref i);

            //8,9
            ledCondition.ValueSup = buffer.ToShort(ref i);
        }

        /// <summary>
        /// Configurações de segurança.
        /// </summary>
        /// <param name="buffer"></param>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            // The slices total 4+6+64 = 74 bytes, read in the order flags, password, menu items.
            int i = 0;

            //0,1,2,3
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));

            //4,5,6,7,8,9
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref i, 6));

            //10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30,31,32,33,34,35,36,37,38,39,40,41,42,43,44,45,46,47,48,49,50,51,52,53,54,55,56,57,58,59,60,61,62,63,... 73 
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref i, 64));
        }

        /// <summary>
        /// Configurações de segurança.
        /// </summary>
        /// <param name="buffer"></param>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            //Verifica o tamanho do buffer informado e converte de acordo.
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // 32 bits is the 4-byte flags slice, of which only bits 0 and 1 are used.
            if (ba.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //0
            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = ba[0];

            //1
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = ba[1];
        }

        /// <summary>
        /// Dados da senha de segurança do Tuner.
        /// </summary>
        /// <param name="buffer"></param>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string valor = string.Empty;
            // Copying stops at the first zero byte or at the end of the 6-byte slice, so the text
            // is at most 6 characters long. Convert.ToChar(byte) gives the char whose code equals
            // the byte.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0)
                {
                    break;
                }
                valor += Convert.ToChar(buffer[i]).ToString();
            }

            // The text is empty when the first byte is zero; in that case an empty string is
            // stored instead of calling AES256.Encrypt.
            if (!string.IsNullOrEmpty(valor))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(valor);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        /// <summary>
        /// Itens de menu por segurança.
        /// </summary>
        /// <param name="buffer"></param>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // This uses the plain BitArray constructor rather than ToReverseBitArray, so bit i
            // comes from byte i/8 at position i%8, least significant first. 64 bytes give 512
            // bits.
            BitArray ba = new BitArray(buffer.ToArray());
            if (ba.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A new list replaces the old one, so items from an earlier load do not remain.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < ba.Count; i++)
            {
                // Every bit is scanned, but only indices that are defined values of
                // SecurityItemEnum become entries, each built with its type and its bit.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum item = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum tipo = SecurityItemMenuList.GetSecurityType(item);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(tipo, item, ba.Get(i)));
                }
            }
        }

        /// <summary>
        /// Buffer para tabela.
        /// </summary>
        /// <param name="ecuTable"></param>
        /// <param name="buffer"></param>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, 
            ByteArray buffer, EcuTable.ValueTypeEnum rowType,
            EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Raw matrix values are divided by these factors. With a column factor of 10, for
                // example, a header cell of 1000 becomes 100.
                double fatorLinha = EcuTable.FatorConversao(rowType);
                double fatorColuna = EcuTable.FatorConversao(colType);
                double fatorValor = EcuTable.FatorConversao(valType);

                //Inicializa uma matriz.
                double[][] matriz = BufferToMatriz(buffer);

                //Define as colunas.
                List<double> colunas = new List<double>();
                // Index 0 is skipped because matriz[0][0] is the corner cell built from the size
                // bytes. Repeated headers are dropped, so Colunas can have fewer than c entries.
                for (int i = 1; i < matriz[0].Length; i++)
                {
                    double val = matriz[0][i] / fatorColuna;
                    if (!colunas.Contains(val))
                        colunas.Add(val);
                }

                ecuTable.Colunas = colunas;

                //Define as linhas.
                List<double> linhas = new List<double>();
                for (int i = 1; i < matriz.Length; i++)
                {
                    double val = matriz[i][0] / fatorLinha;
                    if (!linhas.Contains(val))
                        linhas.Add(val);
                }

                ecuTable.Linhas = linhas;

                //Insere o restante dentro da tabela.

                SerializableDictionary<double, SerializableDictionary<double, double>> tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                // Each data row becomes a dictionary keyed by its scaled row header, holding its
                // cells keyed by their scaled column headers.
                for (int i = 1; i < matriz.Length; i++)
                {
                    SerializableDictionary<double, double> coluna = new SerializableDictionary<double, double>();
                    for (int j = 1; j < matriz[i].Length; j++)
                    {
                        // Each cell is keyed by its own column header, and a repeated key keeps
                        // its first value.
                        if (!coluna.ContainsKey(matriz[0][j] / fatorColuna))
                            coluna.Add(matriz[0][j] / fatorColuna, (matriz[i][j] / fatorValor));
                    }

                    // If two rows share a header, only the first row is kept.
                    if (!tabela.ContainsKey(matriz[i][0] / fatorLinha))
                        tabela.Add(matriz[i][0] / fatorLinha, coluna);
                }

                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();
                // The event arguments carry the table identifier and the exception, and handlers
                // can change args.Cancel.
                var args = new EcuTableSetDataErrorEventArgs(table, ex, true);

                OnEcuTableSetDataError?.Invoke(this, args);

                // When Cancel is still set after the handlers run, the exception is rethrown.
                // Otherwise it is swallowed, and any properties assigned before the failure, such
                // as Colunas, keep their values.
                if (args.Cancel)
                    throw ex;
            }            
        }

        /// <summary>
        /// Converte um buffer para matriz.
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {            
            //O buffer vem no formato de LxC, sendo que a primeira coluna é o tamanho da coluna.
            int l = buffer[0];
            // Byte 0 is the row count l and byte 1 the column count c. The matrix gets one extra
            // row and one extra column for the headers.
            int c = buffer[1];
            int idx = 0;
            // With l=2 and c=3, the matrix is 3x4, which takes 12 shorts or 24 bytes.
            double[][] matriz = new double[l + 1][];

            //Cria a tabela.
            for (int i = 0; i < l + 1; i++)
            {
                matriz[i] = new double[c + 1];
                for (int j = 0; j < c + 1; j++)
                {
                    // idx starts at 0, so the first short is built from the two size bytes
                    // themselves. That value lands in the corner cell, which the callers never use
                    // as data.
                    double val = (buffer.ToShort(ref idx));
                    if (j < c + 1)
                        matriz[i][j] = val;
                }
            }

            return matriz;
        }
    }
}
