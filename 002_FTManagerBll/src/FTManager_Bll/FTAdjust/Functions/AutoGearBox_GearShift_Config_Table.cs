using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.FTAdjust.Functions
{
    /// <summary>
    /// Tabela de PWM da troca de marcha
    /// </summary>
    [Serializable]  // A anotação Serializable é necessária
    public class AutoGearBox_GearShift_Config_Table
    {
        #region Métodos implementados
        /// <summary>
        /// Sized for PWMTABLECAPACITY entries. Entries with keys 0 to 9 are added by
        /// GenerateDefaultValues, or copied from another table by CopyFrom.
        /// </summary>
        public AutoGearBox_GearShift_Config_Table()
        {
            Table = new SerializableDictionary<int, AutoGearBox_GearShift_Config_TableItem>(PWMTABLECAPACITY);
        }

        // Método para comparar objetos
        public static bool operator !=(AutoGearBox_GearShift_Config_Table objeto1, AutoGearBox_GearShift_Config_Table objeto2)
        {
            return !(objeto1 == objeto2);
        }

        // Método para comparar objetos
        public static bool operator ==(AutoGearBox_GearShift_Config_Table objeto1, AutoGearBox_GearShift_Config_Table objeto2)
        {
            if (ReferenceEquals(objeto1, objeto2))  // Variáveis apontam para o mesmo objeto
                return true;

            if ((ReferenceEquals(objeto1, null)) || (ReferenceEquals(objeto2, null)))    // Quando tiver apenas um null
                return false;

            // Verifica os campos
            if (!Extensions.TablesEqual(objeto1.Table, objeto2.Table))
                return false;

            // Tudo iguais
            return true;
        }

        // Retornar um novo objeto com as mesmas características do objeto atual
        public object Clone()
        {
            AutoGearBox_GearShift_Config_Table newItem = new AutoGearBox_GearShift_Config_Table();

            newItem.CopyFrom(this);

            return newItem;
        }

        // Método para comparar objetos
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            AutoGearBox_GearShift_Config_Table other = (AutoGearBox_GearShift_Config_Table)obj;

            if ((ReferenceEquals(this, null)) || (ReferenceEquals(other, null)))    // Quando tiver apenas um null
                return false;

            // Verifica os campos
            if (!Extensions.TablesEqual(Table, other.Table))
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

        // Escopo da tabela de PWM da troca de marcha
        public static readonly int PWMTABLECAPACITY = 10;

        // Tabela de PWM da troca de marcha
        public SerializableDictionary<int, AutoGearBox_GearShift_Config_TableItem> Table { get; set; }
        #endregion

        #region Método implementado
        /// <summary>
        /// Builds a new dictionary instead of clearing the current one, so any other holder of the
        /// old dictionary keeps it unchanged. Each item is cloned, so later edits to the source's
        /// items do not reach this table. Keys are copied as they are, with no check against
        /// PWMTABLECAPACITY. The source and all of its items must be non-null.
        /// </summary>
        public void CopyFrom(AutoGearBox_GearShift_Config_Table source)
        {
            Table = new SerializableDictionary<int, AutoGearBox_GearShift_Config_TableItem>();
            foreach (int key in source.Table.Keys)
            {
                Table.Add(key, source.Table[key].Clone() as AutoGearBox_GearShift_Config_TableItem);
            }
        }
        #endregion

        #region Métodos do FT Manager
        /// <summary>
        /// Discards any current entries and creates keys 0 to 9, each with all ten PWM values at 0.
        /// </summary>
        public void GenerateDefaultValues()
        {
            Table = new SerializableDictionary<int, AutoGearBox_GearShift_Config_TableItem>();
            for (int i = 0; i < PWMTABLECAPACITY; i++)
                Table.Add(i, new AutoGearBox_GearShift_Config_TableItem());
        }
        #endregion
    }
}
