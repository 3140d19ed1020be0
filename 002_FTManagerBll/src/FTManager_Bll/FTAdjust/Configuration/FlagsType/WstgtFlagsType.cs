using System;
namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    /// <summary>
    /// Wastegate control settings, sixteen properties in all. Each one is copied by Clone and
    /// compared by operator == and Equals, so a new property has to be added to all three.
    /// </summary>
    [Serializable]
    public class WstgtFlagsType
    {

        #region ENUMERADORES EXTERNOS

        /// <summary>
        /// Members 0x01 to 0x03 carry the same numbers as the TURBO_GEARS_RPM, TURBO_GEARS_TIME and
        /// TURBO_SINGLE values listed on Mode. Keep them aligned if either side is renumbered.
        /// </summary>
        public enum WastegateCtrlModeEnum : int
        {
            Time_After_2step = 0x00,
            Gear_RPM = 0x01,
            Gear_Time = 0x02,
            Single = 0x03,
            RPM = 0x04,
            SpeedBased = 0x05
        };

        public enum SystemPressureEnum : int
        {
            Contra_Pressao_Escape = 0x00,
            CO2 = 0x01
        };

        public enum ValveTypeEnum : int
        {
            Valvula_2_vias = 0x00,
            N75_3_vias = 0x01
        };

        /// <summary>
        /// The members are not in numeric order of name. The default is Lenta, 0x03, not the zero
        /// member.
        /// </summary>
        public enum ValveSpeedEnum : int
        {

            InjRapido = 0x00,
            InjLento = 0x01,
            Normal = 0x02,
            Lenta = 0x03
        };

        public enum ControlTypeEnum : int
        {
            Aproximacao = 0x00,
            PID = 0x01,
        };

        #endregion ENUMERADORES EXTERNOS

        #region ATRIBUTOS

        public bool Enabled { get; set; }
        /// <summary>
        /// Similar ao mode do Boost. Porém só controla Wastegate 1/2.
        /// TURBO_GEARS_RPM = 0x01,
        /// TURBO_GEARS_TIME = 0x02,
        /// TURBO_SINGLE = 0x03
        /// </summary>
        public WastegateCtrlModeEnum Mode { get; set; }

        /// <summary>
        /// Habilitação do TPS mínimo para atuar da Wastegate 1/2.
        /// </summary>
        public bool MinTPS_En { get; set; }

        /// <summary>
        /// Habilitação do MAP mínimo para atuar da Wastegate 1/2.
        /// </summary>
        public bool MinMAP_En { get; set; }

        /// <summary>
        /// Habilitação do modo WstGte 1 Boost+ (vai alterar Dwell da bob e retardar quando houver pressão).
        ///obs: As configurações de dwell serão as mesmas do boost (EA97/EA98)
        /// </summary>
        public bool BoostPlus_En { get; set; }
        /// <summary>
        /// Habilitação ativação cebimento da entrada para ativar BoostPlus pelo 12v
        /// </summary>
        public bool BoostPlus_BtnAct_12V { get; set; }

        /// <summary>
        /// Inverte a saída da N75.
        /// </summary>
        public bool InvertOutputs { get; set; }

        /// <summary>
        /// Habilita saída progressiva entre 2 passos ao invés da única original
        /// </summary>
        public bool ProgressiveOut_En { get; set; }

        /// <summary>
        /// CO2 = Uma carbox. Contra Pressão Escape = Injeção Nitroso.
        /// Tabela de residual afeta os dois.
        /// </summary>
        public SystemPressureEnum SystemPressure { get; set; }

        public ValveTypeEnum ValveType { get; set; }

        public ValveSpeedEnum ValveSpeed { get; set; }

        /// <summary>
        /// Controle Wstgate. (0.0% a 200.0%) / 0.1%
        ///Não influi na métrica do passo. Mas agiliza resposta da válvula.
        /// </summary>
        public int ControlReaction { get; set; }
        /// <summary>
        /// Aproximacao = 0x00,
        /// PID = 0x01,
        /// </summary>
        public ControlTypeEnum ControlType { get; set; }

        /// <summary>
        /// Habilita controle por pressão máxima antes de wastegates (2 step)
        /// </summary>
        public bool Max_MapPressure_En { get; set; }
        /// <summary>
        /// Utiliza os parâmetros do combo de DE+18/DE+19
        /// para ativar tabelas da primeira Wastegate
        /// </summary>
        public bool Max_MapPressure_TwoStep_En { get; set; }

        public bool ALS_En { get; set; }
        #endregion

        #region CONSTRUTOR

        /// <summary>
        /// Unlike the other flag types, several defaults here are not zero: MinMAP_En is on,
        /// SystemPressure is CO2 (0x01), ValveSpeed is Lenta (0x03) and ControlReaction is 21. A
        /// freshly built instance therefore differs from one whose fields are all zero or false.
        /// </summary>
        public WstgtFlagsType()
        {

            this.Enabled = false;
            this.Mode = WastegateCtrlModeEnum.Time_After_2step;
            this.MinTPS_En = false;
            this.MinMAP_En = true;
            this.BoostPlus_En = false;
            this.BoostPlus_BtnAct_12V = false;
            this.InvertOutputs = false;
            this.ProgressiveOut_En = false;
            this.SystemPressure = SystemPressureEnum.CO2;
            this.ValveType = ValveTypeEnum.Valvula_2_vias;
            this.ValveSpeed = ValveSpeedEnum.Lenta;
            // If the 0.1% step on ControlReaction holds, the 0.0% to 200.0% range is 0 to 2000 and
            // this default means 2.1%. The setter places no limit on the value.
            this.ControlReaction = 21;
            this.ControlType = ControlTypeEnum.Aproximacao;
            this.Max_MapPressure_En = false;
            this.Max_MapPressure_TwoStep_En = false;
            this.ALS_En = false;
        }
      #endregion

        #region MÉTODOS BÁSICOS

        /// <summary>
        /// Every field is a bool, an enum or an int, so the copy shares nothing with the source.
        /// </summary>
        public object Clone()
        {
            WstgtFlagsType clone = new WstgtFlagsType();
            clone.Enabled = Enabled;
            clone.Mode = Mode;
            clone.MinTPS_En = MinTPS_En;
            clone.MinMAP_En = MinMAP_En;
            clone.BoostPlus_En = BoostPlus_En;
            clone.BoostPlus_BtnAct_12V = BoostPlus_BtnAct_12V;
            clone.InvertOutputs = InvertOutputs;
            clone.ProgressiveOut_En = ProgressiveOut_En;
            clone.SystemPressure = SystemPressure;
            clone.ValveType = ValveType;
            clone.ValveSpeed = ValveSpeed;
            clone.ControlReaction = ControlReaction;
            clone.ControlType = ControlType;
            clone.Max_MapPressure_En = Max_MapPressure_En;
            clone.Max_MapPressure_TwoStep_En = Max_MapPressure_TwoStep_En;
            clone.ALS_En = ALS_En;
            return clone;
        }

        public static bool operator !=(WstgtFlagsType objeto1, WstgtFlagsType objeto2)
        {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Compares all sixteen properties and stops at the first difference. ValveSpeed is checked
        /// before ValveType, which has no effect on the result. Null handling matches the other
        /// flag types: two nulls are equal, and one null is not.
        /// </summary>
        public static bool operator ==(WstgtFlagsType objeto1, WstgtFlagsType objeto2)
        {
            //  == for (object == null) might be slow. 
            //  because it can end-up in an infinity cycle

            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }

            if (objeto1.Enabled != objeto2.Enabled) return false;
            if (objeto1.Mode != objeto2.Mode) return false;
            if (objeto1.MinTPS_En != objeto2.MinTPS_En) return false;
            if (objeto1.MinMAP_En != objeto2.MinMAP_En) return false;
            if (objeto1.BoostPlus_En != objeto2.BoostPlus_En) return false;
            if (objeto1.BoostPlus_BtnAct_12V != objeto2.BoostPlus_BtnAct_12V) return false;
            if (objeto1.InvertOutputs != objeto2.InvertOutputs) return false;
            if (objeto1.ProgressiveOut_En != objeto2.ProgressiveOut_En) return false;
            if (objeto1.SystemPressure != objeto2.SystemPressure) return false;
            if (objeto1.ValveSpeed != objeto2.ValveSpeed) return false;
            if (objeto1.ValveType != objeto2.ValveType) return false;
            if (objeto1.ControlReaction != objeto2.ControlReaction) return false;
            if (objeto1.ControlType != objeto2.ControlType) return false;
            if (objeto1.Max_MapPressure_En != objeto2.Max_MapPressure_En) return false;
            if (objeto1.Max_MapPressure_TwoStep_En != objeto2.Max_MapPressure_TwoStep_En) return false;
            if (objeto1.ALS_En != objeto2.ALS_En) return false;

            return true;
        }

        /// <summary>
        /// Checks the same sixteen properties as operator ==. SystemPressure and ValveSpeed go
        /// through Equals and the rest through !=. For these enums and value types both give the
        /// same result.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If both are the same instance, return true.
            if (System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }


            WstgtFlagsType objeto2 = obj as WstgtFlagsType;

            // If parameter cannot be cast to WstgtFlagsType, return false.
            if ((this == null) || (objeto2 == null))
            {
                return false;
            }

            // Return true if the fields match:
            if (this.Enabled != objeto2.Enabled) return false;
            if (this.Mode != objeto2.Mode) return false;
            if (this.MinTPS_En != objeto2.MinTPS_En) return false;
            if (this.MinMAP_En != objeto2.MinMAP_En) return false;
            if (this.BoostPlus_En != objeto2.BoostPlus_En) return false;
            if (this.BoostPlus_BtnAct_12V != objeto2.BoostPlus_BtnAct_12V) return false;
            if (this.InvertOutputs != objeto2.InvertOutputs) return false;
            if (this.ProgressiveOut_En != objeto2.ProgressiveOut_En) return false;
            if (!this.SystemPressure.Equals(objeto2.SystemPressure)) return false;
            if (!this.ValveSpeed.Equals(objeto2.ValveSpeed)) return false;
            if (this.ValveType != objeto2.ValveType) return false;
            if (this.ControlReaction != objeto2.ControlReaction) return false;
            if (this.ControlType != objeto2.ControlType) return false;
            if (this.Max_MapPressure_En != objeto2.Max_MapPressure_En) return false;
            if (this.Max_MapPressure_TwoStep_En != objeto2.Max_MapPressure_TwoStep_En) return false;
            if (this.ALS_En != objeto2.ALS_En) return false;
            return true;
        }

        public override int GetHashCode()
        {

            // Only included for FXCop compliance
            return base.GetHashCode();
        }

        #endregion MÉTODOS BÁSICOS

        #region MÉTODOS PROPRIETÁRIOS

        #endregion MÉTODOS PROPRIETÁRIOS
    }
}
