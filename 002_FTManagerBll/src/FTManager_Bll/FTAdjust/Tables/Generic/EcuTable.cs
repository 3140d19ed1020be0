/*
 * Models an ECU map as a two-axis table of doubles. Linhas and Colunas hold the ordered axis
 * breakpoints, and Tabela holds the cells, keyed first by row value and then by column value. The
 * generator methods build Tabela from the axis lists. Clone, CopyFrom and the two conversion
 * helpers build new inner dictionaries and lists, so source and result share no collections.
 * Equality compares cells by key lookup, then both axes position by position. ToInvertedAxisTable
 * reads cells by axis value and needs Tabela to hold every row and column pair listed on the axes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.Tables.Generic
{
    [Serializable()]
    public class EcuTable
    {
        public enum BufferTypeEnum
        {
            Byte,
            Short,
            Ushort,
            Int,
            Uint

        }

        /// <summary>
        /// Each member's integer value equals the factor FatorConversao returns for it; for
        /// example, M_100 gives 100.
        /// </summary>
        public enum ValueTypeEnum
        {
            M_1 = 1,
            M_10 = 10,
            M_100 = 100,
            M_1000 = 1000

        }

        /// <summary>
        /// Row axis values in display order. GenerateDefaultValues, GenerateValues and CleanValues
        /// make each entry an outer key of Tabela.
        /// </summary>
        public List<double> Linhas { get; set; }
        public List<double> Colunas { get; set; }
        /// <summary>
        /// Cells read as Tabela[row][column]. Comparisons ignore key order, so the axis lists are
        /// what carry order.
        /// </summary>
        public SerializableDictionary<double, SerializableDictionary<double, double>> Tabela { get; set; }


        /// <summary>
        /// Starts with empty axes and cells, so IsOK returns false until a generator or CopyFrom
        /// fills them.
        /// </summary>
        public EcuTable()
        {
            Tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
            Linhas = new List<double>();
            Colunas = new List<double>();
        }

        /// <summary>
        /// Builds fresh inner dictionaries and lists, so later changes to the copy's cells or axes
        /// never reach this table.
        /// </summary>
        public object Clone()
        {
            EcuTable tabela = new EcuTable();

            //Copiar tabelas
            tabela.Tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
            foreach (double linha in this.Tabela.Keys)
            {
                tabela.Tabela.Add(linha, new SerializableDictionary<double, double>());
                foreach (double coluna in this.Tabela[linha].Keys)
                {
                    tabela.Tabela[linha].Add(coluna, this.Tabela[linha][coluna]);
                }
            }

            //Copiar linhas
            tabela.Linhas = new List<double>();
            foreach (double linha in this.Linhas)
                tabela.Linhas.Add(linha);

            //Copiar colunas
            tabela.Colunas = new List<double>();
            foreach (double coluna in this.Colunas)
                tabela.Colunas.Add(coluna);

            return tabela;
        }

        /// <summary>
        /// Transposes the table: the old columns become the rows and the old rows become the
        /// columns. With Linhas [1000, 2000], Colunas [10, 20] and Tabela[1000][20] = 5, the result
        /// has Linhas [10, 20], Colunas [1000, 2000] and Tabela[20][1000] = 5. This table is left
        /// unchanged.
        /// </summary>
        public EcuTable ToInvertedAxisTable()
        {
            EcuTable tabela = new EcuTable();

            //Copiar linhas
            tabela.Linhas = new List<double>();
            foreach (double valor in this.Colunas)
                tabela.Linhas.Add(valor);

            //Copiar colunas
            tabela.Colunas = new List<double>();
            foreach (double valor in this.Linhas)
                tabela.Colunas.Add(valor);

            //Copiar Tabelas
            for (var l = 0; l < tabela.Linhas.Count; l++)
            {
                SerializableDictionary<double, double> sd = new SerializableDictionary<double, double>();
                for (var c = 0; c < tabela.Colunas.Count; c++)
                {
                    // Reads the old cell at [new column][new row]. A pair listed on the axes but
                    // missing from Tabela throws KeyNotFoundException.
                    sd.Add(tabela.Colunas[c], this.Tabela[tabela.Colunas[c]][tabela.Linhas[l]]);
                }
                tabela.Tabela.Add(tabela.Linhas[l], sd);
            }

            return tabela;
        }

        /// <summary>
        /// Tests only that the cell exists, not what it holds. Both keys must match exactly as
        /// doubles.
        /// </summary>
        public bool ContainsValue(double row, double col)
        {
            if(Tabela.ContainsKey(row))
            {
                if(Tabela[row].ContainsKey(col))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A null source leaves this table untouched. Otherwise all three members are replaced by
        /// new collections, so nothing stays shared with source.
        /// </summary>
        public void CopyFrom(EcuTable source)
        {
            if (source == null)
                return;

            //Copiar tabelas
            this.Tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
            foreach (double linha in source.Tabela.Keys)
            {
                this.Tabela.Add(linha, new SerializableDictionary<double, double>());
                foreach (double coluna in source.Tabela[linha].Keys)
                {
                    this.Tabela[linha].Add(coluna, source.Tabela[linha][coluna]);
                }
            }

            //Copiar linhas
            this.Linhas = new List<double>();
            foreach (double linha in source.Linhas)
                this.Linhas.Add(linha);

            //Copiar colunas
            this.Colunas = new List<double>();
            foreach (double coluna in source.Colunas)
                this.Colunas.Add(coluna);
        }

        public static bool operator !=(EcuTable objeto1, EcuTable objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Sobrecarga do operador igual entre duas instâncias de EcuTable
        /// </summary>
        /// <param name="objeto1">Objeto 1</param>
        /// <param name="objeto2">Objeto 2</param>
        public static bool operator ==(EcuTable objeto1, EcuTable objeto2)
        {

            // Also catches both sides being null, which counts as equal. The object casts below
            // keep the null tests from re-entering this operator.
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            if ((object)objeto1 == null || (object)objeto2 == null)
            {
                return false;
            }

            //--Inicio comparacao das colunas

            //Se a quantidade de colunas é diferente retorna falso
            if (objeto1.Tabela.Count != objeto2.Tabela.Count)
                return false;

            //Cada uma das colunas da centura dos objetos
            //Se contém valores diferentes retorna falso


            foreach (double col in objeto1.Tabela.Keys)
            {
                // Cells are matched by key, so the order in which rows or columns were added does
                // not matter here, unlike the axis lists checked below.
                if (!objeto2.Tabela.ContainsKey(col))
                    return false;

                if (objeto1.Tabela[col].Count != objeto2.Tabela[col].Count)
                    return false;

                foreach (double va in objeto1.Tabela[col].Keys)
                {
                    if (!objeto2.Tabela[col].ContainsKey(va))
                        return false;

                    // Uses the double != operator, under which NaN never equals NaN, so a table
                    // holding NaN is equal only to itself by reference. Equals uses double.Equals
                    // instead, which treats two NaN values as equal.
                    if (objeto1.Tabela[col][va] != objeto2.Tabela[col][va])
                        return false;
                }
            }

            //--Fim comparacao das colunas

            //Compara linhas
            //--Inicio comparacao das linhas
            if (objeto1.Linhas.Count != objeto2.Linhas.Count)
                return false;

            // Axes must match position by position; [1, 2] and [2, 1] count as different.
            for (var l = 0; l < objeto1.Linhas.Count; l++)
            {
                if (objeto1.Linhas[l] != objeto2.Linhas[l])
                    return false;
            }
            //--Fim comparacao das linhas

            //Compara colunas
            //--Inicio comparacao das colunas de eixo
            if (objeto1.Colunas.Count != objeto2.Colunas.Count)
                return false;

            for (var c = 0; c < objeto1.Colunas.Count; c++)
            {
                if (objeto1.Colunas[c] != objeto2.Colunas[c])
                    return false;
            }
            //--Fim comparacao das colunas de eixo


            return true;
        }

        /// <summary>
        /// Makes the same checks in the same order as ==, but uses double.Equals for cells and axis
        /// values.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((object)this == obj) { return true; }

            var other = obj as EcuTable;

            if ((object)this == null || (object)other == null)
            {
                return false;
            }

            //--Inicio comparacao das colunas

            //Se a quantidade de colunas é diferente retorna falso
            if (this.Tabela.Count != other.Tabela.Count)
                return false;

            //Cada uma das colunas da centura dos objetos
            //Se contém valores diferentes retorna falso


            foreach (double col in this.Tabela.Keys)
            {
                if (!other.Tabela.ContainsKey(col))
                    return false;

                if (this.Tabela[col].Count != other.Tabela[col].Count)
                    return false;

                foreach (double va in this.Tabela[col].Keys)
                {
                    if (!other.Tabela[col].ContainsKey(va))
                        return false;

                    if (!this.Tabela[col][va].Equals(other.Tabela[col][va]))
                        return false;
                }
            }

            //--Fim comparacao das colunas

            //Compara linhas
            //--Inicio comparacao das linhas
            if (this.Linhas.Count != other.Linhas.Count)
                return false;

            for (var l = 0; l < this.Linhas.Count; l++)
            {
                if (!this.Linhas[l].Equals(other.Linhas[l]))
                    return false;
            }
            //--Fim comparacao das linhas

            //Compara colunas
            //--Inicio comparacao das colunas de eixo
            if (this.Colunas.Count != other.Colunas.Count)
                return false;

            for (var c = 0; c < this.Colunas.Count; c++)
            {
                if (!this.Colunas[c].Equals(other.Colunas[c]))
                    return false;
            }
            //--Fim comparacao das colunas de eixo


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Any value outside the four members, such as (ValueTypeEnum)5, falls to default and gives
        /// 1.
        /// </summary>
        public static double FatorConversao(ValueTypeEnum type)
        {
            double conversao = 1;

            switch (type)
            {
                case ValueTypeEnum.M_1:
                    conversao = 1;
                    break;
                case ValueTypeEnum.M_10:
                    conversao = 10;
                    break;
                case ValueTypeEnum.M_100:
                    conversao = 100;
                    break;
                case ValueTypeEnum.M_1000:
                    conversao = 1000;
                    break;
                default:
                    conversao = 1;
                    break;
            }

            return conversao;
        }

        /// <summary>
        /// Rebuilds Tabela from the current axes with every cell set to val, which is 0 by default.
        /// Cells whose keys are not on the axes are dropped, and the axes themselves stay as they
        /// are.
        /// </summary>
        public void CleanValues(double val = 0)
        {
            SerializableDictionary<double, SerializableDictionary<double, double>> newTable = new SerializableDictionary<double, SerializableDictionary<double, double>>();
            for (var i = 0; i < this.Linhas.Count; i++)
            {
                SerializableDictionary<double, double> tmp = new SerializableDictionary<double, double>();
                for (var j = 0; j < this.Colunas.Count; j++)
                {
                    tmp.Add(this.Colunas[j], val);
                }
                newTable.Add(this.Linhas[i], tmp);
            }
            this.Tabela = newTable;
        }

        /// <summary>
        /// Works only on the tabela argument, not on this instance. It copies the argument with
        /// CopyFrom and scales each cell, so 12 with multiplier 0.5 becomes 6, and the argument is
        /// left unchanged. A null tabela throws at the loop, because CopyFrom returns early without
        /// filling anything.
        /// </summary>
        public EcuTable MultiplyValues(EcuTable tabela, double multiplier)
        {
            EcuTable retorno = new EcuTable();
            retorno.CopyFrom(tabela);          
            
            foreach(double linha in tabela.Tabela.Keys)
            {
                foreach (double coluna in tabela.Tabela[linha].Keys)
                {
                    // Only overwrites existing keys, since CopyFrom already created every row and
                    // column entry in retorno.
                    retorno.Tabela[linha][coluna] = tabela.Tabela[linha][coluna] * multiplier;
                }
            }
            return retorno;
        }

        /// <summary>
        /// The axis lists are copied, so later edits to the caller's lists do not change this
        /// table's axes. Every cell gets val.
        /// </summary>
        public void GenerateDefaultValues(List<double> linhas,List<double> colunas, double val = 0)
        {
            //Inserir Eixos
            this.Colunas = new List<double>(colunas);
            this.Linhas = new List<double>(linhas);

            //Inserir valores
            SerializableDictionary<double, SerializableDictionary<double, double>> newTable = new SerializableDictionary<double, SerializableDictionary<double, double>>();
            for (var i = 0; i < linhas.Count; i++)
            {
                SerializableDictionary<double, double> tmp = new SerializableDictionary<double, double>();
                for (var j = 0; j < colunas.Count; j++)
                {
                    tmp.Add(colunas[j], val);
                }
                newTable.Add(linhas[i], tmp);
            }
            this.Tabela = newTable;
        }

        /// <summary>
        /// val is indexed as [row][column] in the same order as linhas and colunas, and the new
        /// axes replace the current ones.
        /// </summary>
        public void GenerateValues(List<double> linhas, List<double> colunas, double[][] val)
        {
            //Inserir Eixos
            this.Colunas = new List<double>(colunas);
            this.Linhas = new List<double>(linhas);

            //Inserir valores
            double valorparatabela = 0;
            SerializableDictionary<double, SerializableDictionary<double, double>> newTable = new SerializableDictionary<double, SerializableDictionary<double, double>>();
            for (var i = 0; i < linhas.Count; i++)
            {
                SerializableDictionary<double, double> tmp = new SerializableDictionary<double, double>();
                for (var j = 0; j < colunas.Count; j++)
                {
                    // A missing entry takes the last value stored, starting from 0. With 2 rows, 3
                    // columns and val [[1, 2], [4]], row 0 becomes 1, 2, 2 and row 1 becomes 4, 4,
                    // 4.
                    if (val.Length > i)
                        if (val[i].Length > j)
                            valorparatabela = val[i][j];
                    tmp.Add(colunas[j], valorparatabela);
                }
                newTable.Add(linhas[i], tmp);
            }
            this.Tabela = newTable;
        }

        /// <summary>
        /// Checks only that the axes and Tabela exist and are not empty. It does not check that
        /// Tabela's keys match the axis values.
        /// </summary>
        public bool IsOK()
        {
            //Verificação se as variáveis estão inicializadas
            if (Colunas == null || Colunas.Count == 0)
                return false;

            if (Linhas == null || Linhas.Count == 0)
                return false;

            if (Tabela == null || Tabela.Count == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Copies each inner dictionary into a new one, so the result shares no inner dictionaries
        /// with valores.
        /// </summary>
        public static SerializableDictionary<double, SerializableDictionary<double, double>> ConvertToSerializableDictionary(Dictionary<double, Dictionary<double, double>> valores)
        {
            SerializableDictionary<double, SerializableDictionary<double, double>> retorno = new SerializableDictionary<double, SerializableDictionary<double, double>>();

            foreach (double row in valores.Keys)
            {
                SerializableDictionary<double, double> tmp = new SerializableDictionary<double, double>();
                foreach (double col in valores[row].Keys)
                {
                    tmp.Add(col, valores[row][col]);
                }
                retorno.Add(row, tmp);
            }

            return retorno;
        }

        /// <summary>
        /// The reverse of ConvertToSerializableDictionary, with the same copying rule: each inner
        /// dictionary is new.
        /// </summary>
        public static Dictionary<double, Dictionary<double, double>> ConvertToDictionary(SerializableDictionary<double, SerializableDictionary<double, double>> valores)
        {
            Dictionary<double, Dictionary<double, double>> retorno = new Dictionary<double, Dictionary<double, double>>();

            foreach (double row in valores.Keys)
            {
                Dictionary<double, double> tmp = new Dictionary<double, double>();
                foreach (double col in valores[row].Keys)
                {
                    tmp.Add(col, valores[row][col]);
                }
                retorno.Add(row, tmp);
            }

            return retorno;
        }
    }
}
