using System;

namespace FTManager_Bll.FTAdjust.Interface
{
    /// <summary>
    /// Classe contendo as infos das flags das configurações da interface
    /// </summary>
    [Serializable]  // A anotação Serializable é necessária
    public class InterfaceFlagsType
    {
        #region Métodos já implementados

        /// <summary>
        /// Every property is given a value here, so any two newly built objects compare equal. The
        /// defaults are buzzer on for both interface and alerts, day backlight, Full500 drag mode,
        /// TPS calibration flag on and all other flags off.
        /// </summary>
        public InterfaceFlagsType()
        {
            BuzzerMode = BuzzerModeEnum.Interface_Alertas;
            WizardExec = false;
            TpsCalExec = true;

            // I/O
            Demo_EN = false;
            FuelType_Undefined = false;
            InjFlow_Undefined = false;

            // Formatos
            BackLightMode = BackLightModeEnum.Day;
            DayNight_Switch_Inv = false;
            DashBtn_Switch_Inv = false;
            DragGame_Mode = DragGameModeEnum.Full500;

            // Dash
            Dash_Scr1OnTwoStep = false;
            Dash_MainBar = false;
            Dash_ScrOnRecharge = false;
            Dash_ScrOnRechargeIdx = 0;
            Dash_LockOnCharge = false;
        }

        // Enum para os modos do backlight
        public enum BackLightModeEnum
        {
            /// <summary>
            /// Members are numbered from 0 upward: Night is 1, Dash is 2 and Input is 3. Adding or
            /// reordering members changes the number each name carries in any stored value.
            /// </summary>
            Day = 0,
            Night,
            Dash,
            Input
        }

        // Enum para os sons do buzzer
        public enum BuzzerModeEnum
        {
            /// <summary>
            /// Numbered from 0 upward in this order. Inserting or moving a member changes the
            /// number of every member after it.
            /// </summary>
            Desligado = 0,
            Somente_Interface,
            Somente_Alertas,
            Interface_Alertas
        }

        // Enum para os modos do drag game
        public enum DragGameModeEnum
        {
            /// <summary>
            /// Numbered from 0 upward in this order. Inserting or moving a member shifts the
            /// numbers of the ones after it.
            /// </summary>
            Full500 = 0,
            Full400,
            Pro500,
            Pro400
        }

        // Modo de controle do buzzer
        public BuzzerModeEnum BuzzerMode { get; set; }

        // Execução do wizard
        public bool WizardExec { get; set; }

        // Execução da calibração do tps
        public bool TpsCalExec { get; set; }

        // Habilita ou desabilita o Demo feature
        public bool Demo_EN { get; set; }

        // Habilita ou desabilita o menu "Tipo de combustível" em Sistema
        public bool FuelType_Undefined { get; set; }

        // Habilita ou desabilita o menu "Fluxo dos injetores" em Sistema
        public bool InjFlow_Undefined { get; set; }

        // Modo do backlight
        public BackLightModeEnum BackLightMode { get; set; }

        // Define se Backlight dia/noite muda por toque ou chave
        public bool DayNight_Switch_Inv { get; set; }

        // Define se trava/destrava do backlight dia/noite o modo dash é por toque ou chave
        public bool DashBtn_Switch_Inv { get; set; }

        // Modo do drag game
        public DragGameModeEnum DragGame_Mode { get; set; }

        // Aciona a segunda página de Dash na segunda iteração do botão
        public bool Dash_Scr1OnTwoStep { get; set; }

        // Aciona a barra principal de RPM
        public bool Dash_MainBar { get; set; }

        // Ativa/desativa a troca de telas na recarga (pressionar Reset)
        public bool Dash_ScrOnRecharge { get; set; }

        // Tela a ser usada na recarga (pressionar Reset)
        public int Dash_ScrOnRechargeIdx { get; set; }

        // Bloqueia a troca de tela com aceleração acima de X RPM
        public bool Dash_LockOnCharge { get; set; }
        #endregion

        #region Métodos adicionados para permitir a edição de objetos na interface

        // Método para saber se existe alguma modificação entre o objeto atual e o que foi passado como parâmetro.
        public static bool operator !=(InterfaceFlagsType objeto1, InterfaceFlagsType objeto2)
        {
            // Written in terms of == so the two operators can never disagree.
            return !(objeto1 == objeto2);
        }

        // Método para saber se não existe nenhuma modificação entre o objeto atual e o que foi passado como parâmetro.
        public static bool operator ==(InterfaceFlagsType objeto1, InterfaceFlagsType objeto2)
        {
            // This also covers both sides being null, which counts as equal.
            if (ReferenceEquals(objeto1, objeto2))  // Variáveis apontam para o mesmo objeto
                return true;

            // ReferenceEquals is used instead of == because == on this type would call this
            // operator again and never return. Exactly one null side means the objects differ.
            if ((ReferenceEquals(objeto1, null)) || (ReferenceEquals(objeto2, null)))    // Quando tiver apenas um null
                return false;

            // Verifica os campos
            if (objeto1.BuzzerMode != objeto2.BuzzerMode)
                return false;
            // This field list must stay in step with Equals and Clone. A property left out here
            // would let edits to it go unnoticed when deciding whether anything changed.
            if (objeto1.BackLightMode != objeto2.BackLightMode)
                return false;
            if (objeto1.WizardExec != objeto2.WizardExec)
                return false;
            if (objeto1.TpsCalExec != objeto2.TpsCalExec)
                return false;
            if (objeto1.Demo_EN != objeto2.Demo_EN)
                return false;
            if (objeto1.FuelType_Undefined != objeto2.FuelType_Undefined)
                return false;
            if (objeto1.InjFlow_Undefined != objeto2.InjFlow_Undefined)
                return false;
            if (objeto1.DayNight_Switch_Inv != objeto2.DayNight_Switch_Inv)
                return false;
            if (objeto1.DashBtn_Switch_Inv != objeto2.DashBtn_Switch_Inv)
                return false;
            if (objeto1.DragGame_Mode != objeto2.DragGame_Mode)
                return false;
            if (objeto1.Dash_Scr1OnTwoStep != objeto2.Dash_Scr1OnTwoStep)
                return false;
            if (objeto1.Dash_MainBar != objeto2.Dash_MainBar)
                return false;
            if (objeto1.Dash_ScrOnRecharge != objeto2.Dash_ScrOnRecharge)
                return false;
            if (objeto1.Dash_ScrOnRechargeIdx != objeto2.Dash_ScrOnRechargeIdx)
                return false;
            if (objeto1.Dash_LockOnCharge != objeto2.Dash_LockOnCharge)
                return false;

            // Tudo iguais
            return true;
        }

        // Retornar um novo objeto com as mesmas características do objeto atual
        public object Clone()
        {
            // Starts from the defaults and then overwrites every property. All properties are
            // enums, bools or ints, so the copy shares no state with this object. A property
            // missing from this list would silently keep its default in the copy.
            InterfaceFlagsType newInterface = new InterfaceFlagsType();

            newInterface.BuzzerMode = BuzzerMode;
            newInterface.BackLightMode = BackLightMode;
            newInterface.WizardExec = WizardExec;
            newInterface.TpsCalExec = TpsCalExec;
            newInterface.Demo_EN = Demo_EN;
            newInterface.FuelType_Undefined = FuelType_Undefined;
            newInterface.InjFlow_Undefined = InjFlow_Undefined;
            newInterface.DayNight_Switch_Inv = DayNight_Switch_Inv;
            newInterface.DashBtn_Switch_Inv = DashBtn_Switch_Inv;
            newInterface.DragGame_Mode = DragGame_Mode;
            newInterface.Dash_Scr1OnTwoStep = Dash_Scr1OnTwoStep;
            newInterface.Dash_MainBar = Dash_MainBar;
            newInterface.Dash_ScrOnRecharge = Dash_ScrOnRecharge;
            newInterface.Dash_ScrOnRechargeIdx = Dash_ScrOnRechargeIdx;
            newInterface.Dash_LockOnCharge = Dash_LockOnCharge;

            return newInterface;
        }

        // Método para saber se existe alguma modificação entre o objeto atual e o que foi passado por parâmetro.
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            InterfaceFlagsType other = (InterfaceFlagsType)obj;

            if ((ReferenceEquals(this, null)) || (ReferenceEquals(other, null)))    // Quando tiver apenas um null
                return false;

            // Verifica os campos
            if (BuzzerMode != other.BuzzerMode)
                return false;
            // Checks the same fields as operator ==, compared the same way, so both give the same
            // answer for two non-null objects.
            if (BackLightMode != other.BackLightMode)
                return false;
            if (WizardExec != other.WizardExec)
                return false;
            if (TpsCalExec != other.TpsCalExec)
                return false;
            if (Demo_EN != other.Demo_EN)
                return false;
            if (FuelType_Undefined != other.FuelType_Undefined)
                return false;
            if (InjFlow_Undefined != other.InjFlow_Undefined)
                return false;
            if (DayNight_Switch_Inv != other.DayNight_Switch_Inv)
                return false;
            if (DashBtn_Switch_Inv != other.DashBtn_Switch_Inv)
                return false;
            if (DragGame_Mode != other.DragGame_Mode)
                return false;
            if (Dash_Scr1OnTwoStep != other.Dash_Scr1OnTwoStep)
                return false;
            if (Dash_MainBar != other.Dash_MainBar)
                return false;
            if (Dash_ScrOnRecharge != other.Dash_ScrOnRecharge)
                return false;
            if (Dash_ScrOnRechargeIdx != other.Dash_ScrOnRechargeIdx)
                return false;
            if (Dash_LockOnCharge != other.Dash_LockOnCharge)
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
    }
}
