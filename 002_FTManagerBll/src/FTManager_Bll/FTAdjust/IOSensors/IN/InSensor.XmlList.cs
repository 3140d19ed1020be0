/*
 * Defines the InSensor enumerations that describe how an input channel is read and a static table
 * of default channel settings for each sensor type. It also provides the pair of static methods
 * that write an InSensor to an XML file and read one back. Both file methods build an
 * XmlSerializer for InSensor, so a file written by one can be read by the other as long as the
 * class's serializable shape stays the same between the two calls. Neither method lets an
 * exception escape: each catches everything and hands it back through the out parameter erro,
 * which is null on success. The default table is built once, when the type is first initialized,
 * and the same list instance is shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using static FTManager_Bll.FTAdjust.IOSensors.IN.ChConfigFlagsType;

namespace FTManager_Bll.FTAdjust.IOSensors.IN
{
    public partial class InSensor
    {
        #region atributos
        /// <summary>
        /// The attribute is metadata only; an unassigned DigitalConfigEnum field already holds
        /// An_Level because it is the first member and so equals zero.
        /// </summary>
        [DefaultValue(DigitalConfigEnum.An_Level)]
        public enum DigitalConfigEnum
        {
            /// <summary>
            /// Members take implicit values 0 through 19 in declaration order, so inserting one
            /// anywhere but the end changes the numeric value of every later member. XmlSerializer
            /// writes enum members by name, so saved files survive a reorder, but a renamed member
            /// no longer loads.
            /// </summary>
            An_Level,
            /// <summary>
            /// Used in the table below by the two gear sensor rows, the four button rows and the
            /// RideHeight row.
            /// </summary>
            An_Level_Hi_Lo,
            Digital_Level,
            /// <summary>
            /// Rising and Falling are used by the four frequency rows, one of each edge with and
            /// without the PU suffix.
            /// </summary>
            Rising,
            Falling,
            /// <summary>
            /// Used by the PWM_ActiveHi and PWM_ActiveHiPU rows.
            /// </summary>
            HiDuty,
            /// <summary>
            /// Used by the PWM_ActiveLo and PWM_ActiveLoPU rows and by MAF_Sensor_Index.
            /// </summary>
            LoDuty,
            /// <summary>
            /// Used only by the MSDCutOut row.
            /// </summary>
            DigitalLevelOut,
            HiPulse,
            /// <summary>
            /// Used only by the FlexFuel_Index row.
            /// </summary>
            LoPulse,
            CamPosHi,
            CamPosLo,
            HiResFreq_Hi,
            HiResFreq_Lo,
            CamPosMult_Hi,
            CamPosMult_Lo,
            ExtIgn_Hi,
            ExtIgn_Lo,
            SENT_Hi,
            SENT_Lo
        }

        /// <summary>
        /// No member equals zero, so default(DivisorEnum), which is what an unassigned field of
        /// this type holds, is the unnamed value 0 rather than DECIMAIS_ZERO; the attribute above
        /// does not change that.
        /// </summary>
        [DefaultValue(DivisorEnum.DECIMAIS_ZERO)]
        public enum DivisorEnum
        {
            /// <summary>
            /// Values are explicit powers of ten, 10^0 through 10^3. Casting gives 1, 10, 100 or
            /// 1000, while XML holds the member name. Any other integer still casts to this type,
            /// but it matches no name, so XmlSerializer cannot write it. DECIMAIS_ZERO is used by
            /// the gear, button, frequency, MSD, CamPos and fuel level rows.
            /// </summary>
            DECIMAIS_ZERO = 1,
            /// <summary>
            /// Used by the PSI_1450, PSI_1500 and PSI_3000 rows, the temperature and ETM1 rows,
            /// RideHeight, YawRate100, the four PWM rows and MAF_Sensor_Index.
            /// </summary>
            DECIMAIS_UM = 10,
            /// <summary>
            /// Used only by the two E-Gate temperature rows and the Yamaha PCW lever row.
            /// </summary>
            DECIMAIS_DOIS = 100,
            /// <summary>
            /// The divisor most rows use, including Nenhum and every pressure row except the PSI
            /// ones.
            /// </summary>
            DECIMAIS_TRES = 1000
        }

        /// <summary>
        /// Every row passes, in order, the SensorTypeEnum value, a ChModeEnum, a DigitalConfigEnum,
        /// a DivisorEnum and eleven further positional values whose meaning is set by the
        /// SensorDefaultConfig constructor, so any new row must keep that argument order. The last
        /// value accepts a fraction: the AlcoholO2_Bosch row passes 2.700 where AlcoholO2 passes 3.
        /// readonly only stops the field from being reassigned; any code can still add, remove or
        /// replace entries in the list, and every later reader sees that change.
        /// </summary>
        public static readonly List<SensorDefaultConfig> Sensor_DefaultConfig = new List<SensorDefaultConfig>() {
            new SensorDefaultConfig(   SensorTypeEnum.Nenhum,                   ChModeEnum.Disabled, DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 0,       false, 0,  0,        0,        false, false, false, 0                  ), //Nenhum - 0
            new SensorDefaultConfig(   SensorTypeEnum.P_GM1bar_Index,           ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //P_GM1bar
            new SensorDefaultConfig(   SensorTypeEnum.P_GM1b05_Index,           ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //P_GM1b05
            new SensorDefaultConfig(   SensorTypeEnum.P_GM2bar_Index,           ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //P_GM2bar
            new SensorDefaultConfig(   SensorTypeEnum.P_GM3bar_Index,           ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //P_GM3bar
            new SensorDefaultConfig(   SensorTypeEnum.P_GM3b05_Index,           ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //P_GM3b05
            new SensorDefaultConfig(   SensorTypeEnum.PS10A,                    ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //PS10A
            new SensorDefaultConfig(   SensorTypeEnum.PS10B,                    ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //PS10B
            new SensorDefaultConfig(   SensorTypeEnum.PS20,                     ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //PS20
            new SensorDefaultConfig(   SensorTypeEnum.PS150_PSI,                ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //PS150PSI
            new SensorDefaultConfig(   SensorTypeEnum.PS300_PSI,                ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //PS300PSI
            new SensorDefaultConfig(   SensorTypeEnum.P_PS500_Index,            ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //P_PS500
            new SensorDefaultConfig(   SensorTypeEnum.PSI_1450,                 ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_UM,   true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //PSI1450
            new SensorDefaultConfig(   SensorTypeEnum.PSI_1500,                 ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_UM,   true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //PSI1500
            new SensorDefaultConfig(   SensorTypeEnum.PSI_3000_Index,           ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_UM,   true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //PSI3000
            new SensorDefaultConfig(   SensorTypeEnum.VDO,                      ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, false, false, 15,      true,  25, 0,        0,        true,  true,  false, 0                  ), //VDO
            new SensorDefaultConfig(   SensorTypeEnum.PanVacuumSensor_Index,    ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  10, 0,        0,        true,  true,  false, 0                  ), //Pan Vacuum Sensor
            new SensorDefaultConfig(   SensorTypeEnum.ShockSensor_4pol_Index,   ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 0,       false, 25, 0,        0,        true,  true,  false, 0                  ), //ShockSensor 4pol
            new SensorDefaultConfig(   SensorTypeEnum.ShockSensor_6pol_Index,   ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 0,       false, 25, 0,        0,        true,  true,  false, 0                  ), //ShockSensor 6pol
            new SensorDefaultConfig(   SensorTypeEnum.ShockSensor_8pol_Index,   ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 0,       false, 25, 0,        0,        true,  true,  false, 0                  ), //ShockSensor 8pol
            new SensorDefaultConfig(   SensorTypeEnum.TempFiat,                 ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_UM,   false, false, 63,      true,  25, 0,        0,        true,  true,  false, 0                  ), //TempFiat
            new SensorDefaultConfig(   SensorTypeEnum.TempGM,                   ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_UM,   false, false, 63,      true,  25, 0,        0,        true,  true,  false, 0                  ), //TempGM
            new SensorDefaultConfig(   SensorTypeEnum.T_SS300_Index,            ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_UM,   false, false, 63,      true,  25, 0,        0,        true,  true,  false, 0                  ), //T_SS300
            new SensorDefaultConfig(   SensorTypeEnum.ETM1,                     ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_UM,   true,  false, 63,      true,  25, 0,        0,        true,  true,  false, 0                  ), //ETM1
            new SensorDefaultConfig(   SensorTypeEnum.Shifter_5Vdc,             ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 63,      true,  25, 0,        0,        true,  true,  false, 0                  ), //Shifter 5Vdc
            new SensorDefaultConfig(   SensorTypeEnum.TractionCtrl_AnalogSw_Index, ChModeEnum.Analog, DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  10, 0,        0,        true,  true,  false, 0                  ), //TractionCtrl_AnalogSw
            new SensorDefaultConfig(   SensorTypeEnum.SondaNarrow,              ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 31,      true,  25, 0,        0,        false, true,  false, 0                  ), //Sonda Narrow
            new SensorDefaultConfig(   SensorTypeEnum.StrainGauge,              ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 63,      false, 25, 0,        0,        false, false, false, 0                  ), //StrainGauge
            new SensorDefaultConfig(   SensorTypeEnum.AlcoholO2,                ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 3                  ), //Sonda Alcohol e Oxigenio Bosch 0258986020
            new SensorDefaultConfig(   SensorTypeEnum.AlcoholO2_Bosch,          ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 2.700              ), //Sonda Alcohol e Oxigenio Bosch 0258994621
            new SensorDefaultConfig(   SensorTypeEnum.SondaWide_035_120,        ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //Sonda Wide 14:1
            new SensorDefaultConfig(   SensorTypeEnum.SondaWide_110,            ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //Sonda Wide 10:1
            new SensorDefaultConfig(   SensorTypeEnum.SondaWide_130,            ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //Sonda Wide 11:1
            new SensorDefaultConfig(   SensorTypeEnum.SondaWide_400,            ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //Sonda Wide 5:1
            new SensorDefaultConfig(   SensorTypeEnum.SondaWide_999,            ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //Sonda Wide 6:6
            new SensorDefaultConfig(   SensorTypeEnum.GearSensor,               ChModeEnum.Analog,   DigitalConfigEnum.An_Level_Hi_Lo, DivisorEnum.DECIMAIS_ZERO,false, true,  7,       true,  10, 0,        0,        true,  true,  false, 0                  ), //Sensor de marcha (Mugen)
            new SensorDefaultConfig(   SensorTypeEnum.GearSensorPullUp,         ChModeEnum.Analog,   DigitalConfigEnum.An_Level_Hi_Lo, DivisorEnum.DECIMAIS_ZERO,true,  true,  7,       true,  10, 0,        0,        true,  true,  false, 0                  ), //Sensor de marcha (Mugen) Pull-Up
            new SensorDefaultConfig(   SensorTypeEnum.Button_ActiveLo_Index,    ChModeEnum.Digital,  DigitalConfigEnum.An_Level_Hi_Lo, DivisorEnum.DECIMAIS_ZERO,true,  true,  3,       false, 0,  3,        2,        false, false, false, 0                  ), //Active Low + Pull Up
            new SensorDefaultConfig(   SensorTypeEnum.Button_ActiveHi_Index,    ChModeEnum.Digital,  DigitalConfigEnum.An_Level_Hi_Lo, DivisorEnum.DECIMAIS_ZERO,true,  false, 3,       false, 0,  3,        2,        false, false, false, 0                  ), //Active High
            new SensorDefaultConfig(   SensorTypeEnum.Button_ActiveLo_PU_Index, ChModeEnum.Digital,  DigitalConfigEnum.An_Level_Hi_Lo, DivisorEnum.DECIMAIS_ZERO,false, true,  3,       false, 0,  3,        2,        false, false, false, 0                  ), //Active Low + Pull Up
            new SensorDefaultConfig(   SensorTypeEnum.Button_ActiveHi_PU_Index, ChModeEnum.Digital,  DigitalConfigEnum.An_Level_Hi_Lo, DivisorEnum.DECIMAIS_ZERO,false, false, 3,       false, 0,  3,        2,        false, false, false, 0                  ), //Active High + Pull Up
            new SensorDefaultConfig(   SensorTypeEnum.FlexFuel_Index,           ChModeEnum.Digital,  DigitalConfigEnum.LoPulse,        DivisorEnum.DECIMAIS_TRES, false, false, 63,      false, 0,  0,        0,        false, false, false, 0                  ), //FLEXFUEL
            new SensorDefaultConfig(   SensorTypeEnum.FrequencyRisingEdge,      ChModeEnum.Digital,  DigitalConfigEnum.Rising,         DivisorEnum.DECIMAIS_ZERO, true,  false, 0,       false, 0,  0,        0,        false, false, false, 0                  ), //Freq - Rising
            new SensorDefaultConfig(   SensorTypeEnum.FrequencyFallingEdge,     ChModeEnum.Digital,  DigitalConfigEnum.Falling,        DivisorEnum.DECIMAIS_ZERO, true,  false, 0,       false, 0,  0,        0,        false, false, false, 0                  ), //Freq - Falling
            new SensorDefaultConfig(   SensorTypeEnum.FrequencyRisingEdgePU,    ChModeEnum.Digital,  DigitalConfigEnum.Rising,         DivisorEnum.DECIMAIS_ZERO, false, false, 0,       false, 0,  0,        0,        false, false, false, 0                  ), //Freq - Rising + PullUp
            new SensorDefaultConfig(   SensorTypeEnum.FrequencyFallingEdgePU,   ChModeEnum.Digital,  DigitalConfigEnum.Falling,        DivisorEnum.DECIMAIS_ZERO, false, false, 0,       false, 0,  0,        0,        false, false, false, 0                  ), //Freq - Falling + PullUp
            new SensorDefaultConfig(   SensorTypeEnum.MSDCutOut,                ChModeEnum.Digital,  DigitalConfigEnum.DigitalLevelOut,DivisorEnum.DECIMAIS_ZERO, true,  false, 0,       false, 0,  0,        0,        false, false, false, 0                  ), //MSD CutOut (Ativo Baixo)
            new SensorDefaultConfig(   SensorTypeEnum.MapOut,                   ChModeEnum.OutAnalog,DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 1,       false, 0,  0,        0,        true,  false, false, 0                  ), //Map Output
            new SensorDefaultConfig(   SensorTypeEnum.RideHeight,               ChModeEnum.Analog,   DigitalConfigEnum.An_Level_Hi_Lo, DivisorEnum.DECIMAIS_UM,   true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //RIDE HEIGHT
            new SensorDefaultConfig(   SensorTypeEnum.YawRate100,               ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_UM,   true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //Yaw Rate 100
            new SensorDefaultConfig(   SensorTypeEnum.MAPBoost,                 ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //MAPBoost
            new SensorDefaultConfig(   SensorTypeEnum.PWM_ActiveHi,             ChModeEnum.Digital,  DigitalConfigEnum.HiDuty,         DivisorEnum.DECIMAIS_UM,   true,  false, 4,       false, 0,  0,        0,        false, false, false, 0                  ), //PWM ActiveHi
            new SensorDefaultConfig(   SensorTypeEnum.PWM_ActiveHiPU,           ChModeEnum.Digital,  DigitalConfigEnum.HiDuty,         DivisorEnum.DECIMAIS_UM,   false, false, 4,       false, 0,  0,        0,        false, false, false, 0                  ), //PWM ActiveHi PU
            new SensorDefaultConfig(   SensorTypeEnum.PWM_ActiveLo,             ChModeEnum.Digital,  DigitalConfigEnum.LoDuty,         DivisorEnum.DECIMAIS_UM,   true,  false, 4,       false, 0,  0,        0,        false, false, false, 0                  ), //PWM ActiveLo
            new SensorDefaultConfig(   SensorTypeEnum.PWM_ActiveLoPU,           ChModeEnum.Digital,  DigitalConfigEnum.LoDuty,         DivisorEnum.DECIMAIS_UM,   false, false, 4,       false, 0,  0,        0,        false, false, false, 0                  ), //PWM ActiveLo PU
            new SensorDefaultConfig(   SensorTypeEnum.CamPos_ActiveLo_Index,    ChModeEnum.Digital,  DigitalConfigEnum.CamPosLo,       DivisorEnum.DECIMAIS_ZERO, false, false, 0,       false, 0,  0,        0,        false, false, false, 0                  ), //CamPos ActiveLow
            new SensorDefaultConfig(   SensorTypeEnum.CamPos_ActiveHi_Index,    ChModeEnum.Digital,  DigitalConfigEnum.CamPosHi,       DivisorEnum.DECIMAIS_ZERO, false, false, 0,       false, 0,  0,        0,        false, false, false, 0                  ), //CamPos ActiveHigh
            new SensorDefaultConfig(   SensorTypeEnum.CamPos_MultiLo_Index,     ChModeEnum.Digital,  DigitalConfigEnum.CamPosMult_Lo,  DivisorEnum.DECIMAIS_ZERO, false, false, 0,       false, 0,  0,        0,        false, false, false, 0                  ), //CamPos Multi ActiveLow PU
            new SensorDefaultConfig(   SensorTypeEnum.CamPos_MultiHi_Index,     ChModeEnum.Digital,  DigitalConfigEnum.CamPosMult_Hi,  DivisorEnum.DECIMAIS_ZERO, false, false, 0,       false, 0,  0,        0,        false, false, false, 0                  ), //CamPos Multi ActiveHigh PU
            new SensorDefaultConfig(   SensorTypeEnum.EGateTempSensor_Index,    ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_DOIS, true,  false, 0,       false, 0,  0,        0,        true,  true,  false, 0                  ), //E-Gate Temperature Sensor
            new SensorDefaultConfig(   SensorTypeEnum.EGateTempSensorRevB_Index,ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_DOIS, true,  false, 0,       false, 0,  0,        0,        true,  true,  false, 0                  ), //E-Gate Temperature Sensor Rev.B
            new SensorDefaultConfig(   SensorTypeEnum.FuelLevelSensor_Index,    ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_ZERO, true,  false, 0,       false, 0,  0,        0,        true,  true,  false, 0                  ), //Fuel Level Sensor
            new SensorDefaultConfig(   SensorTypeEnum.Yamaha_PCW_Lever_Index,   ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_DOIS, true,  false, 0,       false, 0,  0,        0,        true,  true,  false, 0                  ), //Yamaha PCW Lever
            new SensorDefaultConfig(   SensorTypeEnum.MAF_Sensor_Index,         ChModeEnum.Digital,  DigitalConfigEnum.LoDuty,         DivisorEnum.DECIMAIS_UM,   true,  false, 0,       false, 0,  0,        0,        true,  true,  false, 0                  ), //MAF Sensor
            new SensorDefaultConfig(   SensorTypeEnum.P_PS30Index,              ChModeEnum.Analog,   DigitalConfigEnum.An_Level,       DivisorEnum.DECIMAIS_TRES, true,  false, 7,       true,  25, 0,        0,        true,  true,  false, 0                  ), //PS 30
            new SensorDefaultConfig(   SensorTypeEnum.CamPos_ActiveHiNPu_Index, ChModeEnum.Digital,  DigitalConfigEnum.CamPosLo,       DivisorEnum.DECIMAIS_ZERO, true,  false, 0,       false, 0,  0,        0,        false, false, false, 0                  ), //CamPos ActiveLow Non PU 
            new SensorDefaultConfig(   SensorTypeEnum.CamPos_ActiveLoNPu_Index, ChModeEnum.Digital,  DigitalConfigEnum.CamPosHi,       DivisorEnum.DECIMAIS_ZERO, true,  false, 0,       false, 0,  0,        0,        false, false, false, 0                  ), //CamPos ActiveHi Non PU  
            new SensorDefaultConfig(   SensorTypeEnum.CamPos_MultiHiNPu_Index,  ChModeEnum.Digital,  DigitalConfigEnum.CamPosMult_Lo,  DivisorEnum.DECIMAIS_ZERO, true,  false, 0,       false, 0,  0,        0,        false, false, false, 0                  ), //CamPos Multi ActiveLow Non PU 
            new SensorDefaultConfig(   SensorTypeEnum.CamPos_MultiLoNPu_Index,  ChModeEnum.Digital,  DigitalConfigEnum.CamPosMult_Hi,  DivisorEnum.DECIMAIS_ZERO, true,  false, 0,       false, 0,  0,        0,        false, false, false, 0                  )  //CamPos Multi ActiveHi Non PU     
        };
        #endregion

        /// <summary>
        /// Carrega arquivo XML no objeto.
        /// </summary>
        /// <param name="path">Caminho do Arquivo XML</param>
        /// <param name="erro">Retorna qualquer exceção</param>
        /// <returns></returns>
        public static InSensor LoadFromXML(string path, out Exception erro)
        {
            // An out parameter must be assigned on every path, so it is cleared before the try; it
            // stays null unless something inside the try throws.
            erro = null;
            // Stays null unless Deserialize completes, so a failure returns null.
            InSensor sensor = null;
            try
            {
                // Builds a serializer for the whole InSensor type. If XmlSerializer cannot handle
                // that type, this constructor throws, and the exception is caught below like any
                // file error. SaveToXML builds the same serializer, so the element names it writes
                // are the ones expected here.
                XmlSerializer reader = new XmlSerializer(typeof(InSensor));
                // FileMode.Open requires the file to exist, so a missing path ends as a
                // FileNotFoundException in erro. This FileStream constructor also requests read
                // and write access, so a read-only file or a lack of write permission fails here
                // too, even though only reading follows. The using block releases the handle even
                // when Deserialize throws.
                using (FileStream file = new FileStream(path, FileMode.Open))
                {
                    // Reads the whole stream into a new InSensor. XML that is malformed or does
                    // not match the class surfaces as an InvalidOperationException, normally with
                    // the parser's error as its InnerException.
                    sensor = (InSensor)reader.Deserialize(file);
                    file.Close();
                }
            }
            catch (Exception ex)
            {
                // Every exception type is caught and handed to the caller. Resetting sensor means
                // that whenever erro is set, the returned value is null.
                erro = ex;
                sensor = null;
            }
            return sensor;
        }

        /// <summary>
        /// Salva Objeto como arquivo XML.
        /// </summary>
        /// <param name="sensor">Objeto a ser salvo.</param>
        /// <param name="path">Caminho para criar o arquivo XML.</param>
        /// <param name="erro">Retorna qualquer exceção</param>
        public static void SaveToXML(InSensor sensor, string path, out Exception erro)
        {
            // Cleared first so that, after the call, a null erro means the serializer, the write
            // and the flush all finished without an exception.
            erro = null;
            try
            {
                // Same serializer type as LoadFromXML, which keeps files written here readable
                // there while the InSensor shape does not change.
                XmlSerializer writer = new XmlSerializer(typeof(InSensor));
                // StreamWriter(path) creates the file, or truncates an existing one before
                // anything is written, and writes UTF-8 text. A directory that does not exist or a
                // path without write permission throws here and ends up in erro.
                using (StreamWriter file = new StreamWriter(path))
                {
                    // Writes the full object graph of sensor as XML, starting with an XML
                    // declaration. Any enum value in that graph with no named member, such as a
                    // DivisorEnum of 0, makes this throw InvalidOperationException.
                    writer.Serialize(file, sensor);
                    file.Flush();
                    file.Close();
                }
            }
            catch (Exception ex)
            {
                // Nothing is rethrown: the caller learns of a failure only through erro. By this
                // point the StreamWriter may already have created or emptied the file at path.
                erro = ex;
            }
        }
    }
}
