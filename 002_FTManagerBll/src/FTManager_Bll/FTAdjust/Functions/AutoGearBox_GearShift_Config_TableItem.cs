using System;

namespace FTManager_Bll.FTAdjust.Functions
{
    /// <summary>
    /// Tabela de PWM da troca de marcha
    /// </summary>
    [Serializable]  // A anotação Serializable é necessária
    public class AutoGearBox_GearShift_Config_TableItem
    {
        #region Funções implementadas

        /// <summary>
        /// All ten duty cycles start at 0, so default items are all-zero and equal to each other.
        /// </summary>
        public AutoGearBox_GearShift_Config_TableItem()
        {
            PWM_SolA = 0;
            PWM_SolB = 0;
            PWM_SolC = 0;
            PWM_SolD = 0;
            PWM_SolE = 0;
            PWM_SolF = 0;
            PWM_SolG = 0;
            PWM_SolH = 0;
            PWM_SolLP = 0;
            PWM_SolACC = 0;
        }

        // Método para comparar objetos
        public static bool operator !=(AutoGearBox_GearShift_Config_TableItem objeto1, AutoGearBox_GearShift_Config_TableItem objeto2)
        {
            // Written in terms of == so the two operators always agree.
            return !(objeto1 == objeto2);
        }

        // Método para comparar objetos
        public static bool operator ==(AutoGearBox_GearShift_Config_TableItem objeto1, AutoGearBox_GearShift_Config_TableItem objeto2)
        {
            // This also returns true when both sides are null.
            if (ReferenceEquals(objeto1, objeto2))  // Variáveis apontam para o mesmo objeto
                return true;

            // ReferenceEquals avoids calling this operator recursively. One null side means the
            // items differ.
            if ((ReferenceEquals(objeto1, null)) || (ReferenceEquals(objeto2, null)))    // Quando tiver apenas um null
                return false;

            // Verifica os campos
            if (objeto1.PWM_SolA != objeto2.PWM_SolA)
                return false;
            // Values are compared exactly, with no tolerance: 0.1 + 0.2 and 0.3 count as different
            // duty cycles.
            if (objeto1.PWM_SolB != objeto2.PWM_SolB)
                return false;
            if (objeto1.PWM_SolC != objeto2.PWM_SolC)
                return false;
            if (objeto1.PWM_SolD != objeto2.PWM_SolD)
                return false;
            if (objeto1.PWM_SolE != objeto2.PWM_SolE)
                return false;
            if (objeto1.PWM_SolF != objeto2.PWM_SolF)
                return false;
            if (objeto1.PWM_SolG != objeto2.PWM_SolG)
                return false;
            if (objeto1.PWM_SolH != objeto2.PWM_SolH)
                return false;
            if (objeto1.PWM_SolLP != objeto2.PWM_SolLP)
                return false;
            if (objeto1.PWM_SolACC != objeto2.PWM_SolACC)
                return false;

            // Tudo iguais
            return true;
        }

        // Retornar um novo objeto com as mesmas características do objeto atual
        public object Clone()
        {
            // All ten properties are doubles, so the copy shares nothing with this item. A
            // property added later must be copied here, and compared in == and Equals, as well.
            AutoGearBox_GearShift_Config_TableItem newItem = new AutoGearBox_GearShift_Config_TableItem();

            newItem.PWM_SolA = PWM_SolA;
            newItem.PWM_SolB = PWM_SolB;
            newItem.PWM_SolC = PWM_SolC;
            newItem.PWM_SolD = PWM_SolD;
            newItem.PWM_SolE = PWM_SolE;
            newItem.PWM_SolF = PWM_SolF;
            newItem.PWM_SolG = PWM_SolG;
            newItem.PWM_SolH = PWM_SolH;
            newItem.PWM_SolLP = PWM_SolLP;
            newItem.PWM_SolACC = PWM_SolACC;

            return newItem;
        }

        // Método para comparar objetos
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            AutoGearBox_GearShift_Config_TableItem other = (AutoGearBox_GearShift_Config_TableItem)obj;

            if ((ReferenceEquals(this, null)) || (ReferenceEquals(other, null)))    // Quando tiver apenas um null
                return false;

            // Verifica os campos
            if (!PWM_SolA.Equals(other.PWM_SolA))
                return false;
            // Checks the same ten properties as operator ==.
            if (!PWM_SolB.Equals(other.PWM_SolB))
                return false;
            if (!PWM_SolC.Equals(other.PWM_SolC))
                return false;
            if (!PWM_SolD.Equals(other.PWM_SolD))
                return false;

            if (!PWM_SolE.Equals(other.PWM_SolE))
                return false;
            if (!PWM_SolF.Equals(other.PWM_SolF))
                return false;
            if (!PWM_SolG.Equals(other.PWM_SolG))
                return false;
            if (!PWM_SolH.Equals(other.PWM_SolH))
                return false;
            if (!PWM_SolLP.Equals(other.PWM_SolLP))
                return false;
            if (!PWM_SolACC.Equals(other.PWM_SolACC))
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

        // PWM Sol A
        public double PWM_SolA { get; set; }

        // PWM Sol B
        public double PWM_SolB { get; set; }

        // PWM Sol C
        public double PWM_SolC { get; set; }

        // PWM Sol D
        public double PWM_SolD { get; set; }
        // PWM Sol E
        public double PWM_SolE { get; set; }

        // PWM Sol F
        public double PWM_SolF { get; set; }

        // PWM Sol G
        public double PWM_SolG { get; set; }

        // PWM Sol H
        public double PWM_SolH { get; set; }

        // PWM Sol LP
        public double PWM_SolLP { get; set; }

        // PWM Sol ACC
        public double PWM_SolACC { get; set; }
        #endregion
    }
}
