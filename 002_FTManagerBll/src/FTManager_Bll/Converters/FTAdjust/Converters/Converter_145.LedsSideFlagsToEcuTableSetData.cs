/*
 * Decodes raw ECU byte buffers into the adjustment model: LED side flags and conditions, the
 * security block, and two-dimensional ECU tables. The LED methods fill the object passed in, while
 * the security methods write into the shared Ajuste.SecurityConfig. Fields are read in a fixed
 * order with a running index passed by ref, so the read order in each method must match the byte
 * layout. Tables are first unpacked by BufferToMatriz, then EcuTableSetData scales the axes and
 * cells into nested dictionaries and reports any failure through OnEcuTableSetDataError.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_145 : IConverter
    {
        #region Propriedades

        #endregion
        #region Leds Configuration

        void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            // The buffer must hold at least 16 bits, that is two bytes, after conversion.
            BitArray bits = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] colorMode = new byte[1];

            // Bit 1 goes to index 0 and bit 0 to index 1, and CopyTo packs index 0 as the lowest
            // bit. So bit0=1 and bit1=0 give color mode 2. The current ColorMode is passed as the
            // second argument of TryParseEnum.
            var bitsColorMode = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            bitsColorMode.CopyTo(colorMode, 0);
            ledSideFlags.ColorMode = ((int)colorMode[0]).TryParseEnum<LedsSideFlagsType.ColorModeEnum>(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = bits[2];
        }

        void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int i = 0;

            // One cursor i is shared by all five reads: three ushort fields, then two signed
            // shorts. Reordering these lines changes which bytes each field gets.
            ledCondition.Operation = ((int)buffer.ToUShort(ref i)).TryParseEnum<LedsSideCondition.OperationEnum>(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref i)).TryParseEnum<LedsSideCondition.ActivationEnum>(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref i)).TryParseEnum<InterfaceDashItem.DashItemsEnum>(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref i);
            ledCondition.ValueSup = buffer.ToShort(ref i);
        }

        #endregion
        #region Security Configuration
        void SecurityConfigSetData(ByteArray buffer)
        {
            // The three slices are consecutive: 4 flag bytes, 6 password bytes and 64 item bytes,
            // 74 bytes in all.
            int pos = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref pos, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref pos, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref pos, 64));
        }

        void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bits = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            // Four bytes give 32 bits; only bits 0 and 1 are used.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bits[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bits[1];
        }

        void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            // Bytes are read up to the first zero or the end of the slice, and each byte becomes
            // the char with that code. An all-zero slice stores an empty string instead of
            // encrypting.
            string password = string.Empty;
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0)
                    break;

                password += Convert.ToChar(buffer[i]);
            }
            if (!String.IsNullOrEmpty(password))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(password);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // Unlike the flag methods, this uses the plain BitArray constructor: bit i is bit i%8
            // of byte i/8, lowest bit first. The 64-byte slice yields 512 bits, which must not be
            // fewer than ITEMS_MAX_SIZE.
            BitArray bits = new BitArray(buffer.ToArray());

            if (bits.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The list is replaced, not merged, so items from an earlier load are dropped.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();

            for (int i = 0; i < bits.Count; i++)
            {
                //Lista todos os itens da Enum
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    // Only bit positions that match a defined SecurityItemEnum value become items,
                    // and each carries its own bit as the enabled state.
                    SecurityItemMenu.SecurityItemEnum enValue = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum enType = SecurityItemMenuList.GetSecurityType(enValue);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(enType, enValue, bits.Get(i)));
                }
            }
        }
        #endregion
        #region Ecu Table
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Raw values are divided by these factors. For example, a column factor of 10
                // turns a raw 250 into 25.
                double rowFactor = EcuTable.FatorConversao(rowType);
                double colFactor = EcuTable.FatorConversao(colType);
                double valFactor = EcuTable.FatorConversao(valType);

                double[][] matriz = BufferToMatriz(buffer);

                List<double> colLst = new List<double>();
                // Row 0 from column 1 on holds the column axis. Duplicate axis values are kept
                // only once.
                for (int i = 1; i < matriz[0].Length; i++)
                {
                    double tmp = matriz[0][i] / colFactor;
                    if (!colLst.Contains(tmp))
                        colLst.Add(tmp);
                }
                ecuTable.Colunas = colLst;

                List<double> rowLst = new List<double>();
                // Column 0 from row 1 on holds the row axis, also deduplicated.
                for (int i = 1; i < matriz.Length; i++)
                {
                    double tmp = matriz[i][0] / rowFactor;
                    if (!rowLst.Contains(tmp))
                        rowLst.Add(tmp);
                }
                ecuTable.Linhas = rowLst;

                SerializableDictionary<double, SerializableDictionary<double, double>> assistMatriz =
                    new SerializableDictionary<double, SerializableDictionary<double, double>>();

                for (int row = 1; row < matriz.Length; row++)
                {
                    SerializableDictionary<double, double> colMatriz = new SerializableDictionary<double, double>();

                    for (int col = 1; col < matriz[row].Length; col++)
                    {
                        // Each cell is keyed by its own column axis value; a repeated value keeps
                        // its first cell.
                        if (!colMatriz.ContainsKey(matriz[0][col] / colFactor))
                            colMatriz.Add(matriz[0][col] / colFactor, (matriz[row][col]) / valFactor);
                    }

                    // A repeated row axis value keeps the first row's cells.
                    if (!assistMatriz.ContainsKey(matriz[row][0] / rowFactor))
                        assistMatriz.Add(matriz[row][0] / rowFactor, colMatriz);
                }

                ecuTable.Tabela = assistMatriz;
            }
            catch (Exception ex)
            {
                // Colunas or Linhas may already have been assigned on ecuTable before the
                // exception.
                ecuTable = new EcuTable();

                //Dispara o Evento e verifica se deve propagar o erro ou não.
                EcuTableSetDataErrorEventArgs e = new EcuTableSetDataErrorEventArgs(table, ex, true);
                // Handlers can change Cancel. With no subscriber the event is not raised, and
                // Cancel keeps the value given to the constructor.
                OnEcuTableSetDataError?.Invoke(this, e);
                if (e.Cancel) throw ex;
            }
        }

        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int i = 0;

            // The header gives the data cell counts. The matrix adds one extra row and one extra
            // column for the axes.
            int rows = buffer[0];
            int cols = buffer[1];

            //c1 a c20: figuram como coluna, L1 a L21: figuram como linha
            //Figura baixo demonstra a formatação da tabela
            //        c1    c2    c3    c4    c5    ...
            //    L0  ***  ssss  ssss  ssss  ssss  ...
            //    L1  ssss 1111  2222  3333  4444  ...
            //    L2  ssss 5555  6666  7777  8888  ...
            //    L3  ssss 9999  AAAA  BBBB  CCCC  ...
            //    L4  ssss DDDD  EEEE  FFFF  0000  ...

            double[][] matriz = new double[rows + 1][];

            // This reads (rows+1)*(cols+1) shorts. For example, rows=2 and cols=3 give 12 shorts.
            // The cursor starts at 0, so the first short covers the same two header bytes and
            // lands in corner cell [0][0], which EcuTableSetData never reads.
            for (int row = 0; row < rows + 1; row++)
            {
                matriz[row] = new double[cols + 1];

                for (int col = 0; col < cols + 1; col++)
                {
                    double temp = buffer.ToShort(ref i);

                    if (col < cols + 1)
                        matriz[row][col] = temp;
                }
            }

            return matriz;
        }
        #endregion
    }
}
