using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.FTAdjust.Functions
{
    /// <summary>
    /// Tabela de correção do hold
    /// </summary>
    [Serializable]  // A anotação Serializable é necessária
    public class AutoGearBox_Hold_Corr_Table
    {
        #region Construtor
        /// <summary>
        /// Sized for TABLECAPACITY entries. GenerateDefaultValues adds keys 0 to 13, and CopyFrom
        /// copies whatever keys the source has.
        /// </summary>
        public AutoGearBox_Hold_Corr_Table()
        {
            Tbl = new SerializableDictionary<int, AutoGearBox_Hold_Corr_TableItem>(TABLECAPACITY);
        }

        // Método para comparar objetos
        public static bool operator !=(AutoGearBox_Hold_Corr_Table objeto1, AutoGearBox_Hold_Corr_Table objeto2)
        {
            return !(objeto1 == objeto2);
        }

        // Método para comparar objetos
        public static bool operator ==(AutoGearBox_Hold_Corr_Table objeto1, AutoGearBox_Hold_Corr_Table objeto2)
        {
            if (ReferenceEquals(objeto1, objeto2))  // Variáveis apontam para o mesmo objeto
                return true;

            if ((ReferenceEquals(objeto1, null)) || (ReferenceEquals(objeto2, null)))    // Quando tiver apenas um null
                return false;

            // Verifica os campos
            if (!Extensions.TablesEqual(objeto1.Tbl, objeto2.Tbl))
                return false;

            // Tudo iguais
            return true;
        }

        // Retornar um novo objeto com as mesmas características do objeto atual
        public object Clone()
        {
            AutoGearBox_Hold_Corr_Table newItem = new AutoGearBox_Hold_Corr_Table();
            newItem.CopyFrom(this);

            return newItem;
        }

        // Método para comparar objetos
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            AutoGearBox_Hold_Corr_Table other = (AutoGearBox_Hold_Corr_Table)obj;

            if ((ReferenceEquals(this, null)) || (ReferenceEquals(other, null)))    // Quando tiver apenas um null
                return false;

            // Verifica os campos
            if (!Extensions.TablesEqual(Tbl, other.Tbl))
                return false;

            // Tudo iguais
            return true;
        }

        // Método padrão do visual studio para ele nao ficar alertando que devemos criar essa sobreescrita.
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region Métodos adicionados para permitir a edição de objetos na interface

        // Tabela de correção do hold
        public SerializableDictionary<int, AutoGearBox_Hold_Corr_TableItem> Tbl { get; set; }

        /// <summary>
        /// The number of rows GenerateDefaultValues creates, with keys 0 to 13.
        /// </summary>
        public static readonly int TABLECAPACITY = 14;
        #endregion

        #region FT Manager
        /// <summary>
        /// Replaces the dictionary rather than clearing it, and clones each row instead of sharing
        /// it with the source. The source and every row in it must be non-null.
        /// </summary>
        public void CopyFrom( AutoGearBox_Hold_Corr_Table source)
        {
            Tbl = new SerializableDictionary<int, AutoGearBox_Hold_Corr_TableItem>();
            foreach (int key in source.Tbl.Keys)
            {
                Tbl.Add(key, source.Tbl[key].Clone() as AutoGearBox_Hold_Corr_TableItem);
            }
        }

        public void GenerateDefaultValues()
        {
            // Any existing rows are discarded before the 14 default rows are added.
            Tbl = new SerializableDictionary<int, AutoGearBox_Hold_Corr_TableItem>();
            for (int i = 0; i < TABLECAPACITY; i++)
                Tbl.Add(i, new AutoGearBox_Hold_Corr_TableItem());

            // Row 0 can only be set after the loop has added it. It gets TPS breakpoints 10, 25,
            // 50 and 100 in rising order and DownShift 0; rows 1 to 13 keep the row type's own
            // defaults.
            Tbl[0].TPS_1 = 10;
            Tbl[0].TPS_2 = 25;
            Tbl[0].TPS_3 = 50;
            Tbl[0].TPS_4 = 100;
            Tbl[0].DownShift = 0;
        }
        #endregion
    }
}
