namespace FTManager_Bll.Properties {
    /// <summary>
    ///   Uma classe de recurso de tipo de alta capacidade, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FTManager_Bll.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam esta classe de recurso de tipo de alta capacidade.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Not connected to the ECU..
        /// </summary>
        internal static string cant_find_channels {
            get {
                return ResourceManager.GetString("cant_find_channels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Bateria baixa.
        /// </summary>
        internal static string ev_state_charge_down {
            get {
                return ResourceManager.GetString("ev_state_charge_down", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Inicio carga bateria.
        /// </summary>
        internal static string ev_state_charge_start {
            get {
                return ResourceManager.GetString("ev_state_charge_start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Bateria em carga.
        /// </summary>
        internal static string ev_state_charging {
            get {
                return ResourceManager.GetString("ev_state_charging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ocioso.
        /// </summary>
        internal static string ev_state_idle {
            get {
                return ResourceManager.GetString("ev_state_idle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Alto temperatura bateria.
        /// </summary>
        internal static string ev_state_interlock {
            get {
                return ResourceManager.GetString("ev_state_interlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Desligando inversor.
        /// </summary>
        internal static string ev_state_power_down {
            get {
                return ResourceManager.GetString("ev_state_power_down", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ligando inversor.
        /// </summary>
        internal static string ev_state_power_up {
            get {
                return ResourceManager.GetString("ev_state_power_up", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Pronto para dirigir.
        /// </summary>
        internal static string ev_state_ready {
            get {
                return ResourceManager.GetString("ev_state_ready", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Driveshaft.
        /// </summary>
        internal static string Gear_Driveshaft {
            get {
                return ResourceManager.GetString("Gear_Driveshaft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Velocidade roda.
        /// </summary>
        internal static string Gear_Wheel_Traction_Speed {
            get {
                return ResourceManager.GetString("Gear_Wheel_Traction_Speed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Volante.
        /// </summary>
        internal static string InputShaft_Flywheel {
            get {
                return ResourceManager.GetString("InputShaft_Flywheel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Vazão de combustivel.
        /// </summary>
        internal static string MAP_Fuel_flow {
            get {
                return ResourceManager.GetString("MAP_Fuel_flow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a TFSI fuel pressure.
        /// </summary>
        internal static string MAP_Fuel_Pressure {
            get {
                return ResourceManager.GetString("MAP_Fuel_Pressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Match RPM Driveshaft.
        /// </summary>
        internal static string RPM_Driveshaft_MatchChannel {
            get {
                return ResourceManager.GetString("RPM_Driveshaft_MatchChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a RPM del motor.
        /// </summary>
        internal static string RPM_Flywheel_RPM_Inputshaft {
            get {
                return ResourceManager.GetString("RPM_Flywheel_RPM_Inputshaft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Canal customizado.
        /// </summary>
        internal static string RPM_Fuel_flow {
            get {
                return ResourceManager.GetString("RPM_Fuel_flow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Match Speed.
        /// </summary>
        internal static string Speed_MatchChannel {
            get {
                return ResourceManager.GetString("Speed_MatchChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Velocidade tração.
        /// </summary>
        internal static string Traction_Speed {
            get {
                return ResourceManager.GetString("Traction_Speed", resourceCulture);
            }
        }
    }
}
