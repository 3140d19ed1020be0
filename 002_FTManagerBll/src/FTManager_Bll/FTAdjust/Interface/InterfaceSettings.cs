/*
 * Holds the display settings that the editor compares, copies and repairs: buzzer volumes,
 * backlight levels, unit selectors, a nested flag object and four dash layout arrays. The
 * constructor fills every member with defaults. It places each dash item on a grid through
 * GetDefaultRow and GetDefaultCol, six items per row. The == operator, Equals and Clone each
 * handle the same set of members, so a new property has to be added to the constructor, both
 * comparisons and Clone together. FixEmptyTables rebuilds a secondary dash array that is missing
 * or short, and GetDashByDashItemsType finds the first main dash item of a given type.
 */
using System;
using System.ComponentModel;

namespace FTManager_Bll.FTAdjust.Interface
{
    /// <summary>
    /// Classe contendo as configurações da interface
    /// </summary>
    [Serializable]  // A anotação Serializable é necessária
    public class InterfaceSettings
    {
        #region Métodos já implementados

        /// <summary>
        /// Builds a fully populated object with no null members. Clone depends on this, because it
        /// writes into the arrays this constructor creates, so a clone's arrays always have the
        /// sizes set here: 24 main items and 30 for each secondary table.
        /// </summary>
        public InterfaceSettings()
        {
            // Mantém o volume e backlight
            InterfaceFlags = new InterfaceFlagsType();
            // Both buzzer volumes and the day backlight start at 1000 and the night backlight at
            // 500. They are plain integers that the comparisons and Clone handle as is.
            BuzzerVolume_Interface = 1000;
            BuzzerVolume_Alertas = 1000;
            BackLight_Day = 1000;
            BackLight_Night = 500;

            // Mantém as unidades
            UnitPress = 0;
            // The unit selectors are integer codes that start at 0. UnitFlow and UnitPower, set
            // further down, start at 2 instead.
            UnitTemp = 0;
            UnitSpeed = 0;
            UnitLambda = 0;

            // Valores padrões
            StartScreen = 1;
            // The dash bar graduation limit starts at 32000.
            DashRPM_BarLimit = 32000;

            // Lista de parâmetros do dash
            DashItems = new InterfaceDashItem[24];
            // Each main dash item gets a row and column from its index through the two-argument
            // constructor. For example, index 13 falls in the band 12 to 17, so it goes to row 2
            // and column 13 - 12 = 1.
            for (int i = 0; i < DashItems.Length; i++)
                DashItems[i] = new InterfaceDashItem(GetDefaultRow(i), GetDefaultCol(i));

            // Maior tempo do demo
            DemoTime = 60;

            // Unlike the integer unit codes, the fuel flow unit is stored as text. Equals calls
            // FuelFlowUnit.Equals on this object's value, so that comparison needs a non-null
            // string here.
            FuelFlowUnit = "lb/h";

            // Dash_Qtty starts at 1.
            Dash_Qtty = 1;

            UnitFlow = 2;

            // The secondary tables hold 30 items, six more than the main table. Indices 24 to 29
            // land on row 4 with columns 0 to 5. These items use the parameterless constructor and
            // set Row and Column through an initializer.
            DashItems_Secondary_1 = new InterfaceDashItem[30];
            for (int i = 0; i < DashItems_Secondary_1.Length; i++)
                DashItems_Secondary_1[i] = new InterfaceDashItem() { Row = GetDefaultRow(i), Column = GetDefaultCol(i) };

            DashItems_Secondary_2 = new InterfaceDashItem[30];
            for (int i = 0; i < DashItems_Secondary_2.Length; i++)
                DashItems_Secondary_2[i] = new InterfaceDashItem() { Row = GetDefaultRow(i), Column = GetDefaultCol(i) };

            DashItems_Secondary_3 = new InterfaceDashItem[30];
            for (int i = 0; i < DashItems_Secondary_3.Length; i++)
                DashItems_Secondary_3[i] = new InterfaceDashItem() { Row = GetDefaultRow(i), Column = GetDefaultCol(i) };

            // The remaining unit selectors default to 0, except UnitPower, which defaults to 2.
            UnitCapacity = 0;
            UnitPower = 2;
            UnitTorque = 0;
            UnitDensity = 0;
            UnitConsumption = 0;
            UnitMassAirFlow = 0;
        }

        // Método para comparar objetos
        public static bool operator !=(InterfaceSettings objeto1, InterfaceSettings objeto2)
        {
            // Defined as the negation of ==, so the two operators can never disagree.
            return !(objeto1 == objeto2);
        }

        // Método para comparar objetos
        public static bool operator ==(InterfaceSettings objeto1, InterfaceSettings objeto2)
        {
            // This reference check also makes two null operands equal.
            if (ReferenceEquals(objeto1, objeto2))  // Variáveis apontam para o mesmo objeto
                return true;

            // Past this point both objects are non-null. Their arrays and InterfaceFlags are then
            // read without further checks, so those members must be set.
            if ((ReferenceEquals(objeto1, null)) || (ReferenceEquals(objeto2, null)))    // Quando tiver apenas um null
                return false;

            // Verifica os campos
            if (objeto1.InterfaceFlags != objeto2.InterfaceFlags)
                return false;
            if (objeto1.BuzzerVolume_Interface != objeto2.BuzzerVolume_Interface)
                return false;
            if (objeto1.BuzzerVolume_Alertas != objeto2.BuzzerVolume_Alertas)
                return false;
            if (objeto1.BackLight_Day != objeto2.BackLight_Day)
                return false;
            if (objeto1.BackLight_Night != objeto2.BackLight_Night)
                return false;
            if (objeto1.UnitPress != objeto2.UnitPress)
                return false;
            if (objeto1.UnitTemp != objeto2.UnitTemp)
                return false;
            if (objeto1.UnitLambda != objeto2.UnitLambda)
                return false;
            if (objeto1.UnitSpeed != objeto2.UnitSpeed)
                return false;
            if (objeto1.StartScreen != objeto2.StartScreen)
                return false;
            if (objeto1.DashRPM_BarLimit != objeto2.DashRPM_BarLimit)
                return false;
            // Lengths are checked before the item loop. The loop can then index both arrays with
            // the same i without running past the shorter one.
            if (objeto1.DashItems.Length != objeto2.DashItems.Length)
                return false;
            // Items are compared position by position, so the same items in a different order make
            // the settings unequal.
            for (int i = 0; i < objeto1.DashItems.Length; i++)
                if (objeto1.DashItems[i] != objeto2.DashItems[i])
                    return false;

            if (objeto1.DemoTime != objeto2.DemoTime)
                return false;
            if (objeto1.FuelFlowUnit != objeto2.FuelFlowUnit)
                return false;

            if (objeto1.Dash_Qtty != objeto2.Dash_Qtty)
                return false;

            if (objeto1.UnitFlow != objeto2.UnitFlow)
                return false;

            // Each secondary table follows the same rule: lengths first, then items by position.
            if (objeto1.DashItems_Secondary_1.Length != objeto2.DashItems_Secondary_1.Length)
                return false;
            for (int i = 0; i < objeto1.DashItems_Secondary_1.Length; i++)
                if (objeto1.DashItems_Secondary_1[i] != objeto2.DashItems_Secondary_1[i])
                    return false;

            if (objeto1.DashItems_Secondary_2.Length != objeto2.DashItems_Secondary_2.Length)
                return false;
            for (int i = 0; i < objeto1.DashItems_Secondary_2.Length; i++)
                if (objeto1.DashItems_Secondary_2[i] != objeto2.DashItems_Secondary_2[i])
                    return false;

            if (objeto1.DashItems_Secondary_3.Length != objeto2.DashItems_Secondary_3.Length)
                return false;
            for (int i = 0; i < objeto1.DashItems_Secondary_3.Length; i++)
                if (objeto1.DashItems_Secondary_3[i] != objeto2.DashItems_Secondary_3[i])
                    return false;

            if (objeto1.UnitCapacity != objeto2.UnitCapacity)
                return false;
            if (objeto1.UnitPower != objeto2.UnitPower)
                return false;
            if (objeto1.UnitTorque != objeto2.UnitTorque)
                return false;
            if (objeto1.UnitDensity != objeto2.UnitDensity)
                return false;
            if (objeto1.UnitConsumption != objeto2.UnitConsumption)
                return false;
            if (objeto1.UnitMassAirFlow != objeto2.UnitMassAirFlow)
                return false;

            // Tudo iguais
            return true;
        }

        // Retornar um novo objeto com as mesmas características do objeto atual
        public object Clone()
        {
            // Starting from a default object means every array already exists, and the loops below
            // only replace items by index.
            InterfaceSettings newInterface = new InterfaceSettings();

            // The flags are copied into a new InterfaceFlagsType, not shared, so changing the
            // copy's flags leaves this object's flags untouched.
            newInterface.InterfaceFlags = InterfaceFlags.Clone() as InterfaceFlagsType;
            newInterface.BuzzerVolume_Interface = BuzzerVolume_Interface;
            newInterface.BuzzerVolume_Alertas = BuzzerVolume_Alertas;
            newInterface.BackLight_Day = BackLight_Day;
            newInterface.BackLight_Night = BackLight_Night;
            newInterface.UnitPress = UnitPress;
            newInterface.UnitTemp = UnitTemp;
            newInterface.UnitLambda = UnitLambda;
            newInterface.UnitSpeed = UnitSpeed;
            newInterface.StartScreen = StartScreen;
            newInterface.DashRPM_BarLimit = DashRPM_BarLimit;
            // The loop bound is the new object's array length, 24 from the constructor. Each slot
            // receives the result of the matching source item's Clone.
            for (int i = 0; i < newInterface.DashItems.Length; i++)
                newInterface.DashItems[i] = DashItems[i].Clone() as InterfaceDashItem;

            newInterface.DemoTime = DemoTime;

            newInterface.FuelFlowUnit = FuelFlowUnit;

            newInterface.Dash_Qtty = Dash_Qtty;

            newInterface.UnitFlow = UnitFlow;

            // These bounds are 30, the size the constructor gives each secondary table.
            for (int i = 0; i < newInterface.DashItems_Secondary_1.Length; i++)
                newInterface.DashItems_Secondary_1[i] = DashItems_Secondary_1[i].Clone() as InterfaceDashItem;
            for (int i = 0; i < newInterface.DashItems_Secondary_2.Length; i++)
                newInterface.DashItems_Secondary_2[i] = DashItems_Secondary_2[i].Clone() as InterfaceDashItem;
            for (int i = 0; i < newInterface.DashItems_Secondary_3.Length; i++)
                newInterface.DashItems_Secondary_3[i] = DashItems_Secondary_3[i].Clone() as InterfaceDashItem;

            newInterface.UnitCapacity = UnitCapacity;
            newInterface.UnitTorque = UnitTorque;
            newInterface.UnitPower = UnitPower;
            newInterface.UnitDensity = UnitDensity;
            newInterface.UnitConsumption = UnitConsumption;
            newInterface.UnitMassAirFlow = UnitMassAirFlow;

            return newInterface;
        }

        // Método para comparar objetos
        public override bool Equals(object obj)
        {
            // Returns true at once for the same instance, including an object compared with
            // itself.
            if (ReferenceEquals(this, obj))
                return true;

            // If obj is of another type, the direct cast throws InvalidCastException. A null obj
            // passes the cast and is caught by the null check below.
            InterfaceSettings other = (InterfaceSettings)obj;

            if ((ReferenceEquals(this, null)) || (ReferenceEquals(other, null)))    // Quando tiver apenas um null
                return false;

            // Verifica os campos
            if (!InterfaceFlags.Equals(other.InterfaceFlags))
                return false;
            // For the int members, Equals gives the same result as the == used in the operator
            // version.
            if (!BuzzerVolume_Interface.Equals(other.BuzzerVolume_Interface))
                return false;
            if (!BuzzerVolume_Alertas.Equals(other.BuzzerVolume_Alertas))
                return false;
            if (!BackLight_Day.Equals(other.BackLight_Day))
                return false;
            if (!BackLight_Night.Equals(other.BackLight_Night))
                return false;
            if (!UnitPress.Equals(other.UnitPress))
                return false;
            if (!UnitTemp.Equals(other.UnitTemp))
                return false;
            if (!UnitLambda.Equals(other.UnitLambda))
                return false;
            if (!UnitSpeed.Equals(other.UnitSpeed))
                return false;
            if (!StartScreen.Equals(other.StartScreen))
                return false;
            if (!DashRPM_BarLimit.Equals(other.DashRPM_BarLimit))
                return false;
            // Lengths are compared first here too, so the loop can index both arrays safely.
            if (DashItems.Length != other.DashItems.Length)
                return false;
            for (int i = 0; i < DashItems.Length; i++)
                if (!DashItems[i].Equals(other.DashItems[i]))
                    return false;

            if (!DemoTime.Equals(other.DemoTime))
                return false;

            // This comparison is ordinal and case-sensitive, so "lb/h" and "LB/H" count as
            // different settings.
            if (!FuelFlowUnit.Equals(other.FuelFlowUnit))
                return false;

            if (!Dash_Qtty.Equals(other.Dash_Qtty))
                return false;

            if (!UnitFlow.Equals(other.UnitFlow))
                return false;

            if (DashItems_Secondary_1.Length != other.DashItems_Secondary_1.Length)
                return false;
            for (int i = 0; i < DashItems_Secondary_1.Length; i++)
                if (!DashItems_Secondary_1[i].Equals(other.DashItems_Secondary_1[i]))
                    return false;

            if (DashItems_Secondary_2.Length != other.DashItems_Secondary_2.Length)
                return false;
            for (int i = 0; i < DashItems_Secondary_2.Length; i++)
                if (!DashItems_Secondary_2[i].Equals(other.DashItems_Secondary_2[i]))
                    return false;

            if (DashItems_Secondary_3.Length != other.DashItems_Secondary_3.Length)
                return false;
            for (int i = 0; i < DashItems_Secondary_3.Length; i++)
                if (!DashItems_Secondary_3[i].Equals(other.DashItems_Secondary_3[i]))
                    return false;

            if (!UnitCapacity.Equals(other.UnitCapacity))
                return false;
            if (!UnitPower.Equals(other.UnitPower))
                return false;
            if (!UnitTorque.Equals(other.UnitTorque))
                return false;
            if (!UnitDensity.Equals(other.UnitDensity))
                return false;
            if (!UnitConsumption.Equals(other.UnitConsumption))
                return false;
            if (!UnitMassAirFlow.Equals(other.UnitMassAirFlow))
                return false;

            // Tudo iguais
            return true;
        }

        // Método padrão do visual studio para ele nao ficar alertando que devemos criar essa sobreescrita.
        public override int GetHashCode()
        {
            // Uses the reference-based hash from object, not the members that Equals compares.
            return base.GetHashCode();
        }

        // Retorna o default da posição da row
        private static int GetDefaultRow(int index)
        {
            // Splits indices into bands of six. Indices 0 to 5 go to row 0, 6 to 11 to row 1, 12
            // to 17 to row 2, 18 to 23 to row 3, and any index of 24 or more to row 4. For
            // example, index 29 gives row 4, and a negative index falls through to row 0.
            int row = 0;
            if (index > 5 && index < 12)
                row = 1;
            else if (index > 11 && index < 18)
                row = 2;
            else if (index > 17 && index < 24)
                row = 3;
            else if (index > 23)
                row = 4;

            return row;
        }

        // Retorna o default da posição da col
        private static int GetDefaultCol(int index)
        {
            // Subtracts the first index of the same band that GetDefaultRow uses, giving columns 0
            // to 5 for indices 0 to 29. For example, index 20 is in the band 18 to 23, so its
            // column is 20 - 18 = 2. The last band has no upper bound, so index 31 would give
            // column 7.
            int col = index;
            if (index > 5 && index < 12)
                col -= 6;
            else if (index > 11 && index < 18)
                col -= 12;
            else if (index > 17 && index < 24)
                col -= 18;
            else if (index > 23)
                col -= 24;

            return col;
        }

        #endregion

        #region Métodos adicionados para permitir a edição de objetos na interface

        // Flags da interface
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public InterfaceFlagsType InterfaceFlags { get; set; }

        // Volume do buzzer da interface
        public int BuzzerVolume_Interface { get; set; }

        // Volume do buzzer de alertas
        public int BuzzerVolume_Alertas { get; set; }

        // Backlight do dia
        public int BackLight_Day { get; set; }

        // Backlight da noite
        public int BackLight_Night { get; set; }

        // Unidade de pressão
        public int UnitPress { get; set; }

        // Unidade de temperatura
        public int UnitTemp { get; set; }

        // Unidade de lambda
        public int UnitLambda { get; set; }

        // Unidade de velocidade
        public int UnitSpeed { get; set; }

        // Tela inicial aberta ao ligar
        public int StartScreen { get; set; }

        // O limite da graduação da barra do dash
        public int DashRPM_BarLimit { get; set; }

        // Lista de parâmetros do dash
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public InterfaceDashItem[] DashItems { get; set; }

        // Maior tempo do demo
        public int DemoTime { get; set; }
        /// <summary>
        /// Holds the fuel flow unit as text and defaults to "lb/h". It sits beside the integer
        /// UnitFlow selector.
        /// </summary>
        public string FuelFlowUnit { get; set; }

        // Variabilizando essa variável controlamos o tamanho do Dash.
        public int Dash_Qtty { get; set; }

        // Unidade de medida do fluxo
        public int UnitFlow { get; set; }

        // Tabela do dash secundário 1
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public InterfaceDashItem[] DashItems_Secondary_1 { get; set; }

        // Tabela do dash secundário 2
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public InterfaceDashItem[] DashItems_Secondary_2 { get; set; }

        // Tabela do dash secundário 3
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public InterfaceDashItem[] DashItems_Secondary_3 { get; set; }

        // Unidades de capacidade
        public int UnitCapacity { get; set; }

        // Unidades de potência
        public int UnitPower { get; set; }

        // Unidades de torque
        public int UnitTorque { get; set; }

        // Unidades de densidade
        public int UnitDensity { get; set; }

        // Unidades de consumo
        public int UnitConsumption { get; set; }

        // Unidades do MAF
        public int UnitMassAirFlow { get; set; }

        #endregion

        #region Métodos do FT Manager

        // Corrige os itens da tabela do dash secundário caso esteja null ou em branco
        public void FixEmptyTables()
        {
            // Replaces a null table, or one with fewer than 30 items, with 30 fresh default items.
            // Items already in a short table are discarded, not carried over, and a table of 30 or
            // more items is left as it is. The main DashItems array is not checked here.
            if (DashItems_Secondary_1 == null || DashItems_Secondary_1.Length < 30)
            {
                DashItems_Secondary_1 = new InterfaceDashItem[30];
                for (int i = 0; i < DashItems_Secondary_1.Length; i++)
                    DashItems_Secondary_1[i] = new InterfaceDashItem() { Row = GetDefaultRow(i), Column = GetDefaultCol(i) };
            }

            // Second secondary table, using the same null-or-shorter-than-30 rule and the same
            // default grid positions.
            if (DashItems_Secondary_2 == null || DashItems_Secondary_2.Length < 30)
            {
                DashItems_Secondary_2 = new InterfaceDashItem[30];
                for (int i = 0; i < DashItems_Secondary_2.Length; i++)
                    DashItems_Secondary_2[i] = new InterfaceDashItem() { Row = GetDefaultRow(i), Column = GetDefaultCol(i) };
            }

            // Third secondary table, using the same rule.
            if (DashItems_Secondary_3 == null || DashItems_Secondary_3.Length < 30)
            {
                DashItems_Secondary_3 = new InterfaceDashItem[30];
                for (int i = 0; i < DashItems_Secondary_3.Length; i++)
                    DashItems_Secondary_3[i] = new InterfaceDashItem() { Row = GetDefaultRow(i), Column = GetDefaultCol(i) };
            }
        }

        // Dado um tipo de dash retorna o dash daquele tipo
        public InterfaceDashItem GetDashByDashItemsType(InterfaceDashItem.DashItemsEnum type)
        {
            // Stays null when no item matches, so callers must check the result before using it.
            InterfaceDashItem dashItem = null;
            // Loop em todos os itens do 'DashItems' e retorna o mesmo caso exista
            for (int i = 0; i < DashItems.Length; i++)
            {
                // The first matching index wins, and a later item of the same type is never
                // returned. Every slot is read, so the array must contain no null items.
                if (DashItems[i].DashItem == type)
                {
                    dashItem = DashItems[i];
                    break;
                }
            }
            return dashItem;
        }
        #endregion
    }
}
