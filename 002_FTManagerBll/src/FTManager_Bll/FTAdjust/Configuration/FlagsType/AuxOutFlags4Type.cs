/*
 * Holds one group of on/off switches and mode choices as a mutable settings object of 53 public
 * properties, each a bool or an enum value, with no behaviour of their own. The parameterless
 * constructor sets every property to a fixed starting value, so a new instance is always a
 * complete, known configuration. The == operator and the Equals override both compare two
 * instances property by property and stop at the first difference, and != is simply the negation
 * of ==. Clone builds a new instance through the constructor and then copies each value across, so
 * the copy does not depend on its source.
 */
using System;
using System.Xml.Serialization;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
    /// <summary>
    /// Descrição resumida de AuxOutFlags4Type.
    /// </summary>
    /// 
    [Serializable]
    public class AuxOutFlags4Type
    {
        /// <summary>
        /// Assigns all 53 properties explicitly instead of relying on the language defaults of
        /// false and the zero enum member. Seven bools start as true and CamSensorDecoderEdge
        /// starts on a non-zero member, so the language defaults alone would not give the same
        /// state. Any code that calls this constructor and then sets only some properties keeps
        /// these values for the rest. Clone also starts from this state before it overwrites each
        /// property.
        /// </summary>
        public AuxOutFlags4Type()
        {
            Inj_Lambda_FastProt_Mode = InjLambdaFastProtModeEnum.DesligaMF;   
            GPS_En = false;                   
            TwoStep_MaxETC_En = false;        
            MAP_ExternalSensor_En = false;    
            WheelSpeed_En = false;            
            GPSSpeed_En = false;              
            AcelerometerSpeed_En = false;     
            WheelSpeed_Lock_En = false;       
            Idle_Speed_En = false;            
            LeftTurn_Input_Inv = false;       
            RightTurn_Input_Inv = false;      
            LowBeam_Input_Inv = false;        
            HighBeam_Input_Inv = false;       
            // This is the first of seven bools that start as true. The others are
            // TransbreakPulse_3Step_En, TwoStep_Cut_On, TransbreakPulse_Align_2Step_En,
            // TransbreakPulse_Align_3Step_En, FlexFuel_Ignore_Crank and FlexFuel_Ignore_Load.
            // Every other bool in the constructor starts as false.
            TransbreakPulse_2Step_En = true;  
            TransbreakPulse_3Step_En = true;  
            ThreeStepLockTimeEN = false;                                          
            Burnout_Initialization_Mode = Burnout_Initialization_ModeEnum.OFF;   
            // TwoStep_Cut_On starts true while TwoStep_Ret_On starts false, so a new instance has
            // only the first of this pair enabled.
            TwoStep_Cut_On = true;                                                
            TwoStep_Ret_On = false;                                               
            GearController_PwrRed_Dyn = false;                                    
            TransbreakPulse_Align_2Step_En = true;                                
            TransbreakPulse_Align_3Step_En = true;                                
            GearChangeOut_PwrRed_Dyn = false;                                     
            GearDetection_Anl_Mode = GearDetectionAnlModeEnum.Middle;             
            FlexFuel_En = false;                                                  
            MechFuel_En = false;                                                  
            // MechFuel_StartMode is given a value even though MechFuel_En starts false, and
            // FlexFuel_Ignore_Crank and FlexFuel_Ignore_Load start true while FlexFuel_En is
            // false. Nothing in this class links a mode or option to its enable flag, so each is
            // stored, compared and cloned on its own.
            MechFuel_StartMode = MechFuel_StartModeEnum.BtnDash;                  
            MechFuel_Input_Inv = false;                                           
            FlexFuel_Ignore_Crank = true;                                         
            FlexFuel_Ignore_Load = true;                                          
            GearDetect_R_Switch_Inv = false;                                      
            GearDetect_D_Switch_Inv = false;                                      
            TransbreakPulse_InvertOutput2 = false;                                
            Eletro2_InvertOutput = false;                                         
            // The Nitro2 group, GearChangeOut_DurationMode and GearDetectionMode_New use enum
            // types nested in AuxOutFlagsType and AuxOutFlags2Type. Their allowed values come from
            // those classes rather than from the enums declared here.
            Nitro2_Mode_OLD = AuxOutFlagsType.BOOST_NITRO_ModeEnum.Disabled;      
            Nitro2_SaidaProgressivaEN = false;                                    
            Nitro2_SinalSaida = AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Nitro2_TempEN = false;                                                
            Nitro2_SwitchMode = AuxOutFlags2Type.NitroSwitchModeEnum.AlwaysOn;    
            Nitro2_InvertInput = false;                                           
            FlyWheel_En = false;                                                  
            ComVar_En = false;                                                    
            VVTI_En = false;                                                      
            Blip_En = false;                                                      
            Blip_Button_Inv = false;                                              
            GearChangeOut_DurationMode = AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse;
            // Ambas is the third member of CamSensorDecoderEdgeEnum, with underlying value 2. The
            // constructor value for this property therefore differs from
            // default(CamSensorDecoderEdgeEnum), which is Subida.
            CamSensorDecoderEdge = CamSensorDecoderEdgeEnum.Ambas;                           
            Driveshaft_Resolution = DriveshaftResolutionEnum.Low;                            
            RPMRead_Filter_En = false;                                                       
            DtLog_AdvancedDiag_En = false;                                                  
            DownShift_Button_Inv = false;                                                   
            BrakeSwitch_Inv = false;                                                        
            GearDetectionMode_New = AuxOutFlagsType.GearDetectionModeEnum.Speed;            
        }

        #region Definições da Flag
        /// <summary>
        /// The members take implicit underlying values in declaration order: DesligaMF is 0 and
        /// CongelarTarget is 1. Reordering or inserting members would change the numbers behind
        /// existing names.
        /// </summary>
        public enum InjLambdaFastProtModeEnum { DesligaMF, 
                                                CongelarTarget }

        /// <summary>
        /// Like every property in the class, this is an auto-property with a public setter and no
        /// range check. An integer cast to the enum outside its declared members can therefore be
        /// stored, and it is then compared and cloned like any other value.
        /// </summary>
        public InjLambdaFastProtModeEnum Inj_Lambda_FastProt_Mode { get; set; }

        public enum CamSensorDecoderEdgeEnum { Subida, Descida, Ambas }
        public CamSensorDecoderEdgeEnum CamSensorDecoderEdge { get; set; }

        /// <summary>
        /// Low is 0 and High is 1, and the constructor selects Low.
        /// </summary>
        public enum DriveshaftResolutionEnum { Low, High }
        public DriveshaftResolutionEnum Driveshaft_Resolution { get; set; }

        /// <summary>
        /// OFF is 0 and ON is 1, and the constructor selects OFF. The equality members compare this
        /// enum value directly.
        /// </summary>
        public enum Burnout_Initialization_ModeEnum { OFF, ON}
        public Burnout_Initialization_ModeEnum Burnout_Initialization_Mode { get; set; }

        /// <summary>
        /// Middle is 0 and Window is 1, and the constructor selects Middle.
        /// </summary>
        public enum GearDetectionAnlModeEnum { Middle, Window }
        public GearDetectionAnlModeEnum GearDetection_Anl_Mode { get; set; }

        /// <summary>
        /// BtnDash is 0, BtnExterno is 1 and Always is 2, and the constructor selects BtnDash.
        /// </summary>
        public enum MechFuel_StartModeEnum { BtnDash, BtnExterno, Always }
        public MechFuel_StartModeEnum MechFuel_StartMode { get; set; }

        public bool GPS_En { get; set; }
        /// <summary>
        /// determina se o TwoStep utilizará a RPM + 3000 do máximo do Fech como limite.
        /// Usado para evitar peaks de RPM em estabelecila para TwoStep.
        /// </summary>
        public bool TwoStep_MaxETC_En { get; set; }
        public bool MAP_ExternalSensor_En { get; set; }
        /// <summary>
        /// Habilita a rotina de Wheel Speed através do sensor Magnético (Corvette).
        /// </summary>
        public bool WheelSpeed_En { get; set; }
        /// <summary>
        /// GPSSpeed_En and AcelerometerSpeed_En are separate, independent bools, like WheelSpeed_En
        /// and GPS_En, and all of them start false. No code in this class stops several of them
        /// from being true at the same time.
        /// </summary>
        public bool GPSSpeed_En { get; set; }
        public bool AcelerometerSpeed_En { get; set; }
        /// <summary>
        /// Habilita a o Adjust para bloquear o WS e enviar somente o valor congelado na
        /// própria rotina.
        /// </summary>
        public bool WheelSpeed_Lock_En { get; set; }
        /// <summary>
        /// Habilita a rotina de Idle Speed, onde lê os valores de entrada do sensor pelo aux e envia
        /// o sinal de 0-5v proporcional ao valor da leitura.
        /// </summary>
        public bool Idle_Speed_En { get; set; }
        /// <summary>
        /// Neste caso a polarização do sinal de entrada para detectar o Sinal de Pisca será negativa (0v)
        /// conforme chave utilizada (pelo padrão da GM) ao invés de positivo.
        /// </summary>
        public bool LeftTurn_Input_Inv { get; set; }
        /// <summary>
        /// Neste caso a polarização do sinal de entrada para detectar o Sinal de Pisca será negativa (0v)
        /// conforme chave utilizada (pelo padrão da GM) ao invés de positivo.
        /// </summary>
        public bool RightTurn_Input_Inv { get; set; }
        /// <summary>
        /// Neste caso a polarização do sinal de entrada para detectar o Sinal de Pisca será negativa (0v)
        /// conforme chave utilizada (pelo padrão da GM) ao invés de positivo.
        /// </summary>
        public bool LowBeam_Input_Inv { get; set; }
        /// <summary>
        /// Neste caso a polarização do sinal de entrada para detectar o Sinal de Pisca será negativa (0v)
        /// conforme chave utilizada (pelo padrão da GM) ao invés de positivo.
        /// </summary>
        public bool HighBeam_Input_Inv { get; set; }
        /// <summary>
        /// Habilita o Trancebreak em dois steps.
        /// </summary>
        public bool TransbreakPulse_2Step_En { get; set; }
        /// <summary>
        /// Habilita o Trancebreak em três steps.
        /// </summary>
        public bool TransbreakPulse_3Step_En { get; set; }
        /// <summary>
        /// Lock de tempo para o trancebreak em três steps.
        /// Se setado, caso o tempo em cima de 3steps seja atingido, ele busca o alvo do 2step e trava.
        /// </summary>
        public bool ThreeStepLockTimeEN { get; set; }
        /// <summary>
        /// Habilita o Cut do Two Step em baixa velocidade
        /// </summary>
        public bool TwoStep_Cut_On { get; set; }
        /// <summary>
        /// Habilita o o Retard do Two Step em baixa velocidade
        /// </summary>
        public bool TwoStep_Ret_On { get; set; }
        /// <summary>
        /// Habilita queda progressiva da potência do cut controller e cut controller (during gear changes).
        /// </summary>
        public bool GearController_PwrRed_Dyn { get; set; }
        /// <summary>
        /// Habilita queda progressiva da potência do gear change (during gear changes).
        /// </summary>
        public bool GearChangeOut_PwrRed_Dyn { get; set; }
        /// <summary>
        /// Habilita o Trancebreak Pulse em dois steps.
        /// </summary>
        public bool TransbreakPulse_Align_2Step_En { get; set; }
        /// <summary>
        /// Habilita o Trancebreak Pulse em três steps.
        /// </summary>
        public bool TransbreakPulse_Align_3Step_En { get; set; }
        /// <summary>
        /// The properties from here to GearChangeOut_DurationMode have no summaries. Each is still
        /// set in the constructor, compared in == and in Equals, and copied by Clone. A property
        /// that is added or renamed must therefore be updated in all four places, or instances that
        /// differ in it would compare equal, or its value would be lost when cloning.
        /// </summary>
        public bool FlexFuel_En { get; set; }
        public bool MechFuel_En { get; set; }
        public bool MechFuel_Input_Inv { get; set; }
        public bool FlexFuel_Ignore_Crank { get; set; }
        public bool FlexFuel_Ignore_Load { get; set; }
        public bool GearDetect_R_Switch_Inv { get; set; }
        public bool GearDetect_D_Switch_Inv { get; set; }
        public bool TransbreakPulse_InvertOutput2 { get; set; }
        public bool Eletro2_InvertOutput { get; set; }
        /// <summary>
        /// Typed with AuxOutFlagsType.BOOST_NITRO_ModeEnum, and the constructor sets it to
        /// Disabled.
        /// </summary>
        public AuxOutFlagsType.BOOST_NITRO_ModeEnum Nitro2_Mode_OLD { get; set; }
        public bool Nitro2_SaidaProgressivaEN { get; set; }
        public AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum Nitro2_SinalSaida { get; set; }
        public bool Nitro2_TempEN { get; set; }
        /// <summary>
        /// Typed with AuxOutFlags2Type.NitroSwitchModeEnum, and the constructor sets it to
        /// AlwaysOn.
        /// </summary>
        public AuxOutFlags2Type.NitroSwitchModeEnum Nitro2_SwitchMode { get; set; }
        public bool Nitro2_InvertInput { get; set; }
        public bool FlyWheel_En { get; set; }
        public bool ComVar_En { get; set; }
        public bool VVTI_En { get; set; }
        public bool Blip_En { get; set; }
        public bool Blip_Button_Inv { get; set; }
        /// <summary>
        /// Typed with AuxOutFlags2Type.GearChangeOutDurationModeEnum, and the constructor sets it
        /// to Pulse.
        /// </summary>
        public AuxOutFlags2Type.GearChangeOutDurationModeEnum GearChangeOut_DurationMode { get; set; }
        /// <summary>
        /// Habilita a leitura de RPM dos decodificadores.
        /// </summary>
        public bool RPMRead_Filter_En { get; set; }
        /// <summary>
        /// Determina se os logs do Advanced Diagnostic serão feitos através do DataLogger (Ramlog e MegaSquirt).
        /// </summary>
        public bool DtLog_AdvancedDiag_En { get; set; }

        public bool DownShift_Button_Inv { get; set; }
        public bool BrakeSwitch_Inv { get; set; }
        /// <summary>
        /// GearDetectionMode_New uses AuxOutFlagsType.GearDetectionModeEnum and starts at Speed.
        /// GearDetection_Anl_Mode uses the local GearDetectionAnlModeEnum and starts at Middle.
        /// They are two separate properties holding separate values.
        /// </summary>
        public AuxOutFlagsType.GearDetectionModeEnum GearDetectionMode_New { get; set; }

        #endregion

        /// <summary>
        /// Compares values rather than identity. The same-reference and null cases are settled
        /// first, and then each of the 53 properties is tested with !=. Because this operator
        /// replaces reference comparison for the type, code that needs identity must call
        /// ReferenceEquals, as this method does itself.
        /// </summary>
        public static bool operator ==(AuxOutFlags4Type objeto1, AuxOutFlags4Type objeto2)
        {
            // Handles the same-instance case and also the case where both sides are null, so two
            // null references compare equal here.
            if (ReferenceEquals(objeto1, objeto2))
                return true;

            // At this point at most one side can be null, since the both-null case returned above.
            // Without this check, the property reads below would throw a NullReferenceException.
            if (ReferenceEquals(objeto1, null) || ReferenceEquals(objeto2, null))
                return false;


            // The checks run in a fixed order and return at the first mismatch, so the order
            // decides how many checks run but not the result. For example, two fresh instances
            // that differ only in TwoStep_Ret_On pass the first 18 checks and return false at the
            // 19th.
            if (objeto1.Inj_Lambda_FastProt_Mode != objeto2.Inj_Lambda_FastProt_Mode) return false;
            if (objeto1.GPS_En != objeto2.GPS_En) return false;
            if (objeto1.TwoStep_MaxETC_En != objeto2.TwoStep_MaxETC_En) return false;
            if (objeto1.MAP_ExternalSensor_En != objeto2.MAP_ExternalSensor_En) return false;
            if (objeto1.WheelSpeed_En != objeto2.WheelSpeed_En) return false;
            if (objeto1.GPSSpeed_En != objeto2.GPSSpeed_En) return false;
            if (objeto1.AcelerometerSpeed_En != objeto2.AcelerometerSpeed_En) return false;
            if (objeto1.WheelSpeed_Lock_En != objeto2.WheelSpeed_Lock_En) return false;
            if (objeto1.Idle_Speed_En != objeto2.Idle_Speed_En) return false;
            if (objeto1.LeftTurn_Input_Inv != objeto2.LeftTurn_Input_Inv) return false;
            if (objeto1.RightTurn_Input_Inv != objeto2.RightTurn_Input_Inv) return false;
            if (objeto1.LowBeam_Input_Inv != objeto2.LowBeam_Input_Inv) return false;
            if (objeto1.HighBeam_Input_Inv != objeto2.HighBeam_Input_Inv) return false;
            if (objeto1.TransbreakPulse_2Step_En != objeto2.TransbreakPulse_2Step_En) return false;
            if (objeto1.TransbreakPulse_3Step_En != objeto2.TransbreakPulse_3Step_En) return false;
            if (objeto1.ThreeStepLockTimeEN != objeto2.ThreeStepLockTimeEN) return false;
            if (objeto1.Burnout_Initialization_Mode != objeto2.Burnout_Initialization_Mode) return false;
            if (objeto1.TwoStep_Cut_On != objeto2.TwoStep_Cut_On) return false;
            if (objeto1.TwoStep_Ret_On != objeto2.TwoStep_Ret_On) return false;
            if (objeto1.GearController_PwrRed_Dyn != objeto2.GearController_PwrRed_Dyn) return false;
            if (objeto1.TransbreakPulse_Align_2Step_En != objeto2.TransbreakPulse_Align_2Step_En) return false;
            if (objeto1.TransbreakPulse_Align_3Step_En != objeto2.TransbreakPulse_Align_3Step_En) return false;
            if (objeto1.GearChangeOut_PwrRed_Dyn != objeto2.GearChangeOut_PwrRed_Dyn) return false;
            if (objeto1.GearDetection_Anl_Mode != objeto2.GearDetection_Anl_Mode) return false;
            if (objeto1.FlexFuel_En != objeto2.FlexFuel_En) return false;
            if (objeto1.MechFuel_En != objeto2.MechFuel_En) return false;
            if (objeto1.MechFuel_StartMode != objeto2.MechFuel_StartMode) return false;
            if (objeto1.MechFuel_Input_Inv != objeto2.MechFuel_Input_Inv) return false;
            if (objeto1.FlexFuel_Ignore_Crank != objeto2.FlexFuel_Ignore_Crank) return false;
            if (objeto1.FlexFuel_Ignore_Load != objeto2.FlexFuel_Ignore_Load) return false;
            if (objeto1.GearDetect_R_Switch_Inv != objeto2.GearDetect_R_Switch_Inv) return false;
            if (objeto1.GearDetect_D_Switch_Inv != objeto2.GearDetect_D_Switch_Inv) return false;
            if (objeto1.TransbreakPulse_InvertOutput2 != objeto2.TransbreakPulse_InvertOutput2) return false;
            if (objeto1.Eletro2_InvertOutput != objeto2.Eletro2_InvertOutput) return false;
            if (objeto1.Nitro2_Mode_OLD != objeto2.Nitro2_Mode_OLD) return false;
            if (objeto1.Nitro2_SaidaProgressivaEN != objeto2.Nitro2_SaidaProgressivaEN) return false;
            if (objeto1.Nitro2_SinalSaida != objeto2.Nitro2_SinalSaida) return false;
            if (objeto1.Nitro2_TempEN != objeto2.Nitro2_TempEN) return false;
            if (objeto1.Nitro2_SwitchMode != objeto2.Nitro2_SwitchMode) return false;
            if (objeto1.Nitro2_InvertInput != objeto2.Nitro2_InvertInput) return false;
            if (objeto1.FlyWheel_En != objeto2.FlyWheel_En) return false;
            if (objeto1.ComVar_En != objeto2.ComVar_En) return false;
            if (objeto1.VVTI_En != objeto2.VVTI_En) return false;
            if (objeto1.Blip_En != objeto2.Blip_En) return false;
            if (objeto1.Blip_Button_Inv != objeto2.Blip_Button_Inv) return false;
            if (objeto1.GearChangeOut_DurationMode != objeto2.GearChangeOut_DurationMode) return false;
            if (objeto1.CamSensorDecoderEdge != objeto2.CamSensorDecoderEdge) return false;
            if (objeto1.Driveshaft_Resolution != objeto2.Driveshaft_Resolution) return false;
            if (objeto1.RPMRead_Filter_En != objeto2.RPMRead_Filter_En) return false;
            if (objeto1.DtLog_AdvancedDiag_En != objeto2.DtLog_AdvancedDiag_En) return false;
            if (objeto1.DownShift_Button_Inv != objeto2.DownShift_Button_Inv) return false;
            if (objeto1.BrakeSwitch_Inv != objeto2.BrakeSwitch_Inv) return false;
            if (objeto1.GearDetectionMode_New != objeto2.GearDetectionMode_New) return false;

            // Reached only when all 53 values match. Two instances built separately with identical
            // settings therefore compare equal even though they are different objects.
            return true;
        }
        /// <summary>
        /// Defined as the exact negation of ==, so its null handling and every property check come
        /// from that operator. C# requires == and != to be declared together.
        /// </summary>
        public static bool operator !=(AuxOutFlags4Type objeto1, AuxOutFlags4Type objeto2)
        {
            return !(objeto1 == objeto2);
        }
        /// <summary>
        /// Follows the same steps as == but accepts any object. A reference match returns true,
        /// anything that is not an AuxOutFlags4Type returns false, and otherwise the 53 properties
        /// are compared one by one.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            // The as cast yields null when obj is null or is not an AuxOutFlags4Type or a type
            // derived from it. The null test below then returns false, so a foreign object never
            // reaches the property checks.
            var objeto2 = obj as AuxOutFlags4Type;

            if (ReferenceEquals(this, null) || ReferenceEquals(objeto2, null))
                return false;

            // Each check calls Equals on a bool or enum value, which gives the same answer as the
            // != tests in the == operator. The two lists name the same 53 properties in the same
            // order. They must be kept in step, or == and Equals could disagree for the same pair.
            if (!(Inj_Lambda_FastProt_Mode.Equals(objeto2.Inj_Lambda_FastProt_Mode))) return false;
            if (!(GPS_En.Equals(objeto2.GPS_En))) return false;
            if (!(TwoStep_MaxETC_En.Equals(objeto2.TwoStep_MaxETC_En))) return false;
            if (!(MAP_ExternalSensor_En.Equals(objeto2.MAP_ExternalSensor_En))) return false;
            if (!(WheelSpeed_En.Equals(objeto2.WheelSpeed_En))) return false;
            if (!(GPSSpeed_En.Equals(objeto2.GPSSpeed_En))) return false;
            if (!(AcelerometerSpeed_En.Equals(objeto2.AcelerometerSpeed_En))) return false;
            if (!(WheelSpeed_Lock_En.Equals(objeto2.WheelSpeed_Lock_En))) return false;
            if (!(Idle_Speed_En.Equals(objeto2.Idle_Speed_En))) return false;
            if (!(LeftTurn_Input_Inv.Equals(objeto2.LeftTurn_Input_Inv))) return false;
            if (!(RightTurn_Input_Inv.Equals(objeto2.RightTurn_Input_Inv))) return false;
            if (!(LowBeam_Input_Inv.Equals(objeto2.LowBeam_Input_Inv))) return false;
            if (!(HighBeam_Input_Inv.Equals(objeto2.HighBeam_Input_Inv))) return false;
            if (!(TransbreakPulse_2Step_En.Equals(objeto2.TransbreakPulse_2Step_En))) return false;
            if (!(TransbreakPulse_3Step_En.Equals(objeto2.TransbreakPulse_3Step_En))) return false;
            if (!(ThreeStepLockTimeEN.Equals(objeto2.ThreeStepLockTimeEN))) return false;
            if (!(Burnout_Initialization_Mode.Equals(objeto2.Burnout_Initialization_Mode))) return false;
            if (!(TwoStep_Cut_On.Equals(objeto2.TwoStep_Cut_On))) return false;
            if (!(TwoStep_Ret_On.Equals(objeto2.TwoStep_Ret_On))) return false;
            if (!(GearController_PwrRed_Dyn.Equals(objeto2.GearController_PwrRed_Dyn))) return false;
            if (!(TransbreakPulse_Align_2Step_En.Equals(objeto2.TransbreakPulse_Align_2Step_En))) return false;
            if (!(TransbreakPulse_Align_3Step_En.Equals(objeto2.TransbreakPulse_Align_3Step_En))) return false;
            if (!(GearChangeOut_PwrRed_Dyn.Equals(objeto2.GearChangeOut_PwrRed_Dyn))) return false;
            if (!(GearDetection_Anl_Mode.Equals(objeto2.GearDetection_Anl_Mode))) return false;
            if (!(FlexFuel_En.Equals(objeto2.FlexFuel_En))) return false;
            if (!(MechFuel_En.Equals(objeto2.MechFuel_En))) return false;
            if (!(MechFuel_StartMode.Equals(objeto2.MechFuel_StartMode))) return false;
            if (!(MechFuel_Input_Inv.Equals(objeto2.MechFuel_Input_Inv))) return false;
            if (!(FlexFuel_Ignore_Crank.Equals(objeto2.FlexFuel_Ignore_Crank))) return false;
            if (!(FlexFuel_Ignore_Load.Equals(objeto2.FlexFuel_Ignore_Load))) return false;
            if (!(GearDetect_R_Switch_Inv.Equals(objeto2.GearDetect_R_Switch_Inv))) return false;
            if (!(GearDetect_D_Switch_Inv.Equals(objeto2.GearDetect_D_Switch_Inv))) return false;
            if (!(TransbreakPulse_InvertOutput2.Equals(objeto2.TransbreakPulse_InvertOutput2))) return false;
            if (!(Eletro2_InvertOutput.Equals(objeto2.Eletro2_InvertOutput))) return false;
            if (!(Nitro2_Mode_OLD.Equals(objeto2.Nitro2_Mode_OLD))) return false;
            if (!(Nitro2_SaidaProgressivaEN.Equals(objeto2.Nitro2_SaidaProgressivaEN))) return false;
            if (!(Nitro2_SinalSaida.Equals(objeto2.Nitro2_SinalSaida))) return false;
            if (!(Nitro2_TempEN.Equals(objeto2.Nitro2_TempEN))) return false;
            if (!(Nitro2_SwitchMode.Equals(objeto2.Nitro2_SwitchMode))) return false;
            if (!(Nitro2_InvertInput.Equals(objeto2.Nitro2_InvertInput))) return false;
            if (!(FlyWheel_En.Equals(objeto2.FlyWheel_En))) return false;
            if (!(ComVar_En.Equals(objeto2.ComVar_En))) return false;
            if (!(VVTI_En.Equals(objeto2.VVTI_En))) return false;
            if (!(Blip_En.Equals(objeto2.Blip_En))) return false;
            if (!(Blip_Button_Inv.Equals(objeto2.Blip_Button_Inv))) return false;
            if (!(GearChangeOut_DurationMode.Equals(objeto2.GearChangeOut_DurationMode))) return false;
            if (!(CamSensorDecoderEdge.Equals(objeto2.CamSensorDecoderEdge))) return false;
            if (!(Driveshaft_Resolution.Equals(objeto2.Driveshaft_Resolution))) return false;
            if (!(RPMRead_Filter_En.Equals(objeto2.RPMRead_Filter_En))) return false;
            if (!(DtLog_AdvancedDiag_En.Equals(objeto2.DtLog_AdvancedDiag_En))) return false;
            if (!(DownShift_Button_Inv.Equals(objeto2.DownShift_Button_Inv))) return false;
            if (!(BrakeSwitch_Inv.Equals(objeto2.BrakeSwitch_Inv))) return false;
            if (!(GearDetectionMode_New.Equals(objeto2.GearDetectionMode_New))) return false;

            // As in ==, true means every listed value matched. For example, an instance passed the
            // result of its own Clone returns true here.
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Builds a property-by-property copy and returns it typed as object, so callers must cast
        /// the result back to AuxOutFlags4Type before using its properties.
        /// </summary>
        public object Clone()
        {
            // Starting from the constructor means any property left out of the copy below would
            // keep its constructor default rather than the source value.
            var retorno = new AuxOutFlags4Type();

            // Every property is a bool or an enum, both value types, so each assignment copies the
            // value itself and the clone shares no state with this instance. Setting
            // retorno.GPS_En afterwards leaves this.GPS_En unchanged, and == between the two then
            // returns false at the GPS_En check.
            retorno.Inj_Lambda_FastProt_Mode = this.Inj_Lambda_FastProt_Mode;
            retorno.GPS_En = this.GPS_En;
            retorno.TwoStep_MaxETC_En = this.TwoStep_MaxETC_En;
            retorno.MAP_ExternalSensor_En = this.MAP_ExternalSensor_En;
            retorno.WheelSpeed_En = this.WheelSpeed_En;
            retorno.GPSSpeed_En = this.GPSSpeed_En;
            retorno.AcelerometerSpeed_En = this.AcelerometerSpeed_En;
            retorno.WheelSpeed_Lock_En = this.WheelSpeed_Lock_En;
            retorno.Idle_Speed_En = this.Idle_Speed_En;
            retorno.LeftTurn_Input_Inv = this.LeftTurn_Input_Inv;
            retorno.RightTurn_Input_Inv = this.RightTurn_Input_Inv;
            retorno.LowBeam_Input_Inv = this.LowBeam_Input_Inv;
            retorno.HighBeam_Input_Inv = this.HighBeam_Input_Inv;
            retorno.TransbreakPulse_2Step_En = this.TransbreakPulse_2Step_En;
            retorno.TransbreakPulse_3Step_En = this.TransbreakPulse_3Step_En;
            retorno.ThreeStepLockTimeEN = this.ThreeStepLockTimeEN;
            retorno.Burnout_Initialization_Mode = this.Burnout_Initialization_Mode;
            retorno.TwoStep_Cut_On = this.TwoStep_Cut_On;
            retorno.TwoStep_Ret_On = this.TwoStep_Ret_On;
            retorno.GearController_PwrRed_Dyn = this.GearController_PwrRed_Dyn;
            retorno.TransbreakPulse_Align_2Step_En = this.TransbreakPulse_Align_2Step_En;
            retorno.TransbreakPulse_Align_3Step_En = this.TransbreakPulse_Align_3Step_En;
            retorno.GearChangeOut_PwrRed_Dyn = this.GearChangeOut_PwrRed_Dyn;
            retorno.GearDetection_Anl_Mode = this.GearDetection_Anl_Mode;
            retorno.FlexFuel_En = this.FlexFuel_En;
            retorno.MechFuel_En = this.MechFuel_En;
            retorno.MechFuel_StartMode = this.MechFuel_StartMode;
            retorno.MechFuel_Input_Inv = this.MechFuel_Input_Inv;
            retorno.FlexFuel_Ignore_Crank = this.FlexFuel_Ignore_Crank;
            retorno.FlexFuel_Ignore_Load = this.FlexFuel_Ignore_Load;
            retorno.GearDetect_R_Switch_Inv = this.GearDetect_R_Switch_Inv;
            retorno.GearDetect_D_Switch_Inv = this.GearDetect_D_Switch_Inv;
            retorno.TransbreakPulse_InvertOutput2 = this.TransbreakPulse_InvertOutput2;
            retorno.Eletro2_InvertOutput = this.Eletro2_InvertOutput;
            retorno.Nitro2_Mode_OLD = this.Nitro2_Mode_OLD;
            retorno.Nitro2_SaidaProgressivaEN = this.Nitro2_SaidaProgressivaEN;
            retorno.Nitro2_SinalSaida = this.Nitro2_SinalSaida;
            retorno.Nitro2_TempEN = this.Nitro2_TempEN;
            retorno.Nitro2_SwitchMode = this.Nitro2_SwitchMode;
            retorno.Nitro2_InvertInput = this.Nitro2_InvertInput;
            retorno.FlyWheel_En = this.FlyWheel_En;
            retorno.ComVar_En = this.ComVar_En;
            retorno.VVTI_En = this.VVTI_En;
            retorno.Blip_En = this.Blip_En;
            retorno.Blip_Button_Inv = this.Blip_Button_Inv;
            retorno.GearChangeOut_DurationMode = this.GearChangeOut_DurationMode;
            retorno.CamSensorDecoderEdge = this.CamSensorDecoderEdge;
            retorno.Driveshaft_Resolution = this.Driveshaft_Resolution;
            retorno.RPMRead_Filter_En = this.RPMRead_Filter_En;
            retorno.DtLog_AdvancedDiag_En = this.DtLog_AdvancedDiag_En;
            retorno.DownShift_Button_Inv = this.DownShift_Button_Inv;
            retorno.BrakeSwitch_Inv = this.BrakeSwitch_Inv;
            retorno.GearDetectionMode_New = this.GearDetectionMode_New;
            
            

            // The returned instance compares equal to this one under == and Equals until either is
            // changed, because the copy covers the same 53 properties that those two members
            // compare.
            return retorno;
        }

    }
}
