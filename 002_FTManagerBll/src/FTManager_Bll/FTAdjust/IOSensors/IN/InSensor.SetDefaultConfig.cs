/*
 * Resets one input channel to the default settings for its SensorType. It first writes a shared
 * baseline of mode, flags, averaging and filter values. A switch on SensorType then overrides the
 * fields that differ and picks a list of key/value pairs for the channel's table. After the
 * switch, the pairs are copied in order into a newly created LineaTable, and LineaTableSize is set
 * from their count, never below 1. The method reads SensorType and writes the channel fields in
 * place, so SensorType must already hold the wanted type when this is called.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace FTManager_Bll.FTAdjust.IOSensors.IN
{
    public partial class InSensor
    {
      
        // define valores default de funcionamento e fator. conversão padrão (ler ADC)
        public void SetDefaultConfig()
        {
            // SensorDivider is refreshed on each call before the switch runs, and no case below
            // assigns it again.
            SensorDivider = GetFatorConversion();
            // Baseline block: these values stand for every type unless its case writes over them.
            // Every case below sets ChMode again, so this Disabled value survives only through
            // Nenhum, which sets Disabled itself.
            ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Disabled;
            ChConfig.LineaTableEnabled = true;
            ChConfig.MaxMinEnabled = true;
            ChConfig.PuSel = false;
            ChConfig.DigitalInverted = false;
            ChConfig.PercentMode = false;
            // Both counters start at 0. VDO, TempFiat, ETM1, TempGM, T_SS300_Index, MAPBoost and
            // StrainGauge set AvrgPoints but not DeltaPercentSamples, so for them
            // DeltaPercentSamples stays 0 from this line. FlexFuel and the CamPos cases set
            // neither, so both stay 0.
            DeltaPercentSamples = 0;
            AvrgPoints = 0;
            // Every value given to LineaTableSize here or inside the switch is provisional. The
            // end of the method overwrites it with the real pair count.
            LineaTableSize = 1;
            // The filter starts on at 50 Hz with Q 0.6. Only Nenhum, StrainGauge and default
            // assign Fc and Q again, and only default changes Fc, to 125. Cases that switch the
            // filter off leave Fc and Q at these values. The PWM cases never touch
            // DigitalFilter_EN, so the filter stays on for them.
            ChConfig.DigitalFilter_EN = true;
            DigFilterFc = 50; // Hz
            DigFilterQ = 0.6;

            // Every branch of the switch, default included, assigns its own list to aux_LT. This
            // empty list is therefore always replaced before the copy loop reads it.
            List<KeyValuePair<double, double>> aux_LT = new List<KeyValuePair<double, double>>();

            // DigitalConfig, CalibrationConstant and the DigitalTriggerHi/Lo pair are not reset
            // in the baseline above. A case that does not assign one of them keeps whatever value
            // the sensor held before this call. LineaTableEnabled and MaxMinEnabled start enabled
            // in the baseline, and the digital cases switch them off.
            switch (SensorType)
            {
                // Nenhum repeats the baseline values, so its net effect is a disabled channel with
                // the single pair (0, 0). LineaTableEnabled and MaxMinEnabled stay true from the
                // baseline. One pair gives LineaTableSize 1 at the end.
                case SensorTypeEnum.Nenhum:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Disabled;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    ChConfig.PercentMode = false;
                    DeltaPercentSamples = 0;
                    AvrgPoints = 0;
                    LineaTableSize = 1;
                    ChConfig.DigitalFilter_EN = true;
                    DigFilterFc = 50; // Hz
                    DigFilterQ = 0.6;
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(0, 0) 
                    };
                    break;

                // This case and the seven after it, down to P_PS30Index, follow one pattern: PuSel
                // on, DigitalInverted off, AvrgPoints 7 and DeltaPercentSamples 25. They differ
                // only in their pairs.
                case SensorTypeEnum.P_GM1bar_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Four pairs, so LineaTableSize ends at 4. Keys rise from 0 to 5010 while
                    // values rise from -1000 to 50.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(    0, -1000), 
                        new KeyValuePair<double, double>(   10, -900), 
                        new KeyValuePair<double, double>(  508, -800), 
                        new KeyValuePair<double, double>( 5010, 50)
                    };
                    break;

                case SensorTypeEnum.P_GM1b05_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Five pairs, so LineaTableSize ends at 5. The start (0, -1000) is the same as
                    // in P_GM1bar_Index, but the breakpoints and the top value differ.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(    0, -1000), 
                        new KeyValuePair<double, double>(   34, -850), 
                        new KeyValuePair<double, double>(  298, -800), 
                        new KeyValuePair<double, double>( 4795, 50), 
                        new KeyValuePair<double, double>( 5000, 89)  // habilitei este erotn em 11/12/19 pois ainda tinham clientes na versao antiga com o erro
                    };
                    break;

                case SensorTypeEnum.P_GM2bar_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Shares the keys 0, 298, 4795 and 5000 with P_GM1b05_Index. Only the values
                    // differ: this table tops out at 1082 instead of 89.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(    0, -1000), 
                        new KeyValuePair<double, double>(   49, -900), // .bcp de 30/09/19 
                        new KeyValuePair<double, double>(  298, -800), 
                        new KeyValuePair<double, double>( 4795, 1000),
                        new KeyValuePair<double, double>( 5000, 1082)  // habilitei este erotn em 11/12/19 pois ainda tinham clientes na versao antiga com o erro
                    };
                    break;

                case SensorTypeEnum.P_GM3bar_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Four pairs, from (0, -1000) up to (5000, 2044).
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(    0, -1000), 
                        new KeyValuePair<double, double>(  269, -800), 
                        new KeyValuePair<double, double>( 4927, 2000), 
                        new KeyValuePair<double, double>( 5000, 2044)
                    };
                    break;

                case SensorTypeEnum.P_GM3b05_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Five pairs, from (0, -1000) up to (5000, 2103). Key 200 already maps to
                    // -600.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(    0, -1000), 
                        new KeyValuePair<double, double>(  200, -600), 
                        new KeyValuePair<double, double>(  283, -400), 
                        new KeyValuePair<double, double>( 4805, 2000), 
                        new KeyValuePair<double, double>( 5000, 2103)
                    };
                    break;

                case SensorTypeEnum.PS10A:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Two-point table from (0, 0) to (5000, 10000).
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(   0, 0), 
                        new KeyValuePair<double, double>(5000, 10000)                    
                    };
                    break;

                case SensorTypeEnum.PS10B:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Same end point as PS10A, (5000, 10000), but the first key is 1000 instead of
                    // 0, so value 0 sits at key 1000.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(1000, 0), 
                        new KeyValuePair<double, double>(5000, 10000)                  
                    };
                    break;

                case SensorTypeEnum.P_PS30Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Two-point table from (500, 0) to (4500, 2068). No pair has a key below 500
                    // or above 4500.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>( 500, 0), 
                        new KeyValuePair<double, double>(4500, 2068)
                    };
                    break;

                case SensorTypeEnum.VDO:
                    // VDO differs from the analog group above: PuSel is off, AvrgPoints is 15, and
                    // DeltaPercentSamples stays at the baseline 0.
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 15;
                    // 18 pairs, so LineaTableSize ends at 18. Keys climb in small steps up to 765,
                    // with values 0 to 7800, then jump to 5000 for the last value, 8000.
                    aux_LT = new List<KeyValuePair<double, double>>() {   
                        new KeyValuePair<double, double>(   50, 0),  
                        new KeyValuePair<double, double>(  144, 500), 
                        new KeyValuePair<double, double>(  204, 1000), 
                        new KeyValuePair<double, double>(  273, 1500), 
                        new KeyValuePair<double, double>(  326, 2000), 
                        new KeyValuePair<double, double>(  380, 2500), 
                        new KeyValuePair<double, double>(  439, 3000), 
                        new KeyValuePair<double, double>(  487, 3500), 
                        new KeyValuePair<double, double>(  530, 4000), 
                        new KeyValuePair<double, double>(  570, 4500), 
                        new KeyValuePair<double, double>(  618, 5000), 
                        new KeyValuePair<double, double>(  651, 5500), 
                        new KeyValuePair<double, double>(  683, 6000), 
                        new KeyValuePair<double, double>(  708, 6500), 
                        new KeyValuePair<double, double>(  731, 7000), 
                        new KeyValuePair<double, double>(  760, 7500),    
                        new KeyValuePair<double, double>(  765, 7800),   
                        new KeyValuePair<double, double>( 5000, 8000)   
                    };
                    break;

                // Same PuSel, DigitalInverted and AvrgPoints as the group starting at
                // P_GM1bar_Index, but DeltaPercentSamples is 10 instead of 25.
                case SensorTypeEnum.PanVacuumSensor_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 10;
                    // Two-point table running from -1000 at key 500 to 1000 at key 4500.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>( 500, -1000), 
                        new KeyValuePair<double, double>(4500, 1000)
                    };
                    break;

                // All three ShockSensor cases use AvrgPoints 0, PuSel off and the filter switched
                // off. Fc and Q keep the baseline values but are unused while the filter is off.
                case SensorTypeEnum.ShockSensor_4pol_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 0;
                    DeltaPercentSamples = 25;
                    ChConfig.DigitalFilter_EN = false; // desativa filtro
                    // Only the end value of the two-point table differs between the three
                    // ShockSensor cases: 10160, 15240 and 20320, which stand in 2:3:4 proportion.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(   0, 0), 
                        new KeyValuePair<double, double>(5000, 10160)                  
                    };
                    break;

                case SensorTypeEnum.ShockSensor_6pol_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 0;
                    DeltaPercentSamples = 25;
                    ChConfig.DigitalFilter_EN = false; // desativa filtro
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(   0, 0), 
                        new KeyValuePair<double, double>(5000, 15240)                  
                    };
                    break;

                case SensorTypeEnum.ShockSensor_8pol_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 0;
                    DeltaPercentSamples = 25;
                    ChConfig.DigitalFilter_EN = false; // desativa filtro
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(   0, 0), 
                        new KeyValuePair<double, double>(5000, 20320)                  
                    };
                    break;
                //Temperatura de Fiat esta adequada para os GM, SS300 e ETM1
                //O sensor ETM1 e o sensor SS300 necessitam destas configurações para funcionar corretamente com a PAN
                case SensorTypeEnum.TempFiat:
                    // AvrgPoints 63 with PuSel off. DeltaPercentSamples stays at the baseline 0.
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 63;
                    // 11 pairs, so LineaTableSize ends at 11. Values fall as keys rise, from 1800
                    // at key 0 to -200 at key 4788.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  0, 1800), 
                        new KeyValuePair<double, double>(354, 1300), 
                        new KeyValuePair<double, double>(778, 1000), 
                        new KeyValuePair<double, double>(1068,  900), 
                        new KeyValuePair<double, double>(1382,  800), 
                        new KeyValuePair<double, double>(1781,  700), 
                        new KeyValuePair<double, double>(2314,  600), 
                        new KeyValuePair<double, double>(3268,  400), 
                        new KeyValuePair<double, double>(3879,  200), 
                        new KeyValuePair<double, double>(4557,    0), 
                        new KeyValuePair<double, double>(4788, -200)                      
                    };
                    break;

                case SensorTypeEnum.ETM1:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 63; 
                    // Like the temperature cases, ETM1 uses AvrgPoints 63 and leaves
                    // DeltaPercentSamples at 0. Its two-point table rises from (0, 0) to (5000,
                    // 1000).
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(   0, 0),
                        new KeyValuePair<double, double>(5000, 1000)
                    };
                    break;

                case SensorTypeEnum.TempGM:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 63;
                    // 11 pairs with the same falling shape as TempFiat. Both tables share key 3879
                    // at value 200 and start at (0, 1800), but this one ends at key 4806.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  0, 1800), 
                        new KeyValuePair<double, double>(356, 1300), 
                        new KeyValuePair<double, double>(747, 1000), 
                        new KeyValuePair<double, double>(960,  900), 
                        new KeyValuePair<double, double>(1238,  800), 
                        new KeyValuePair<double, double>(1581,  700), 
                        new KeyValuePair<double, double>(1988,  600), 
                        new KeyValuePair<double, double>(2955,  400), 
                        new KeyValuePair<double, double>(3879,  200), 
                        new KeyValuePair<double, double>(4512,    0), 
                        new KeyValuePair<double, double>(4806, -200)                      
                    };
                    break;

                case SensorTypeEnum.T_SS300_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 63;
                    // Two pairs with the same end points as TempGM, (0, 1800) and (4806, -200),
                    // without the intermediate breakpoints.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(   0, 1800), 
                        new KeyValuePair<double, double>(4806, -200)                      
                    };
                    break;

                case SensorTypeEnum.SondaNarrow:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Key equals value at both ends, (0, 0) and (5000, 5000). Shifter_5Vdc below
                    // assigns exactly the same fields and table.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(   0, 0), 
                        new KeyValuePair<double, double>(5000, 5000)                  
                    };
                    break;

                case SensorTypeEnum.Shifter_5Vdc:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Same settings and same two pairs as SondaNarrow, so after this method the
                    // two types differ only by SensorType.
                    aux_LT = new List<KeyValuePair<double, double>>() {
                        new KeyValuePair<double, double>(0, 0), 
                        new KeyValuePair<double, double>(5000, 5000) 
                    };
                    break;

                case SensorTypeEnum.AlcoholO2:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Only this case and AlcoholO2_Bosch assign CalibrationConstant in this
                    // method.
                    CalibrationConstant = 3f;               
                    // 31 pairs, so LineaTableSize ends at 31. Values grow slowly at first and then
                    // steeply: the last six keys, 2778 to 3000, take the value from 4950 to 32000.
                    // Key 2000 maps to 1000.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  59,  280), 
                        new KeyValuePair<double, double>( 529,  440), 
                        new KeyValuePair<double, double>( 772,  520), 
                        new KeyValuePair<double, double>(1008,  580), 
                        new KeyValuePair<double, double>(1150,  630), 
                        new KeyValuePair<double, double>(1291,  680), 
                        new KeyValuePair<double, double>(1433,  720), 
                        new KeyValuePair<double, double>(1551,  760), 
                        new KeyValuePair<double, double>(1659,  800), 
                        new KeyValuePair<double, double>(1764,  850), 
                        new KeyValuePair<double, double>(1882,  910), 
                        new KeyValuePair<double, double>(2000, 1000), 
                        new KeyValuePair<double, double>(2093, 1110), 
                        new KeyValuePair<double, double>(2188, 1250), 
                        new KeyValuePair<double, double>(2283, 1430), 
                        new KeyValuePair<double, double>(2377, 1660), 
                        new KeyValuePair<double, double>(2424, 1800), 
                        new KeyValuePair<double, double>(2472, 1970), 
                        new KeyValuePair<double, double>(2519, 2180), 
                        new KeyValuePair<double, double>(2565, 2430), 
                        new KeyValuePair<double, double>(2613, 2750), 
                        new KeyValuePair<double, double>(2661, 3150), 
                        new KeyValuePair<double, double>(2706, 3670), 
                        new KeyValuePair<double, double>(2731, 4030), 
                        new KeyValuePair<double, double>(2755, 4450), 
                        new KeyValuePair<double, double>(2778, 4950), 
                        new KeyValuePair<double, double>(2803, 5600), 
                        new KeyValuePair<double, double>(2848, 7500), 
                        new KeyValuePair<double, double>(2896, 11420), 
                        new KeyValuePair<double, double>(2967, 23350), 
                        new KeyValuePair<double, double>(3000, 32000) 
                    };
                    break;

                case SensorTypeEnum.AlcoholO2_Bosch:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // CalibrationConstant is 2.7 here against 3 for AlcoholO2. The other channel
                    // settings match that case.
                    CalibrationConstant = 2.7;
                    // The 31 values are identical, in the same order, to AlcoholO2's list; only
                    // the keys differ, running from 641 to 2700. Key 2000 still maps to 1000. The
                    // trailing comma after the last pair is allowed in a C# collection initializer
                    // and adds no entry.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(        641, 280), // 0.5607 V)
                        new KeyValuePair<double, double>(        970, 440), // 0.7639 V)
                        new KeyValuePair<double, double>(       1140, 520), // 0.9014 V)
                        new KeyValuePair<double, double>(       1306, 580), //1.0195 V)
                        new KeyValuePair<double, double>(       1405, 630), //1.1084 V)
                        new KeyValuePair<double, double>(       1503, 680), //1.1945V)
                        new KeyValuePair<double, double>(       1603, 720), //1.2773 V)
                        new KeyValuePair<double, double>(       1686, 760), //1.3604 V)
                        new KeyValuePair<double, double>(       1761, 800), //1.416 V)
                        new KeyValuePair<double, double>(       1835, 850), //1.4743 V)
                        new KeyValuePair<double, double>(       1917, 910), //1.5338 V)
                        new KeyValuePair<double, double>(      2000, 1000), //1.6005V)
                        new KeyValuePair<double, double>(      2065, 1110), //1.6677 V)
                        new KeyValuePair<double, double>(       2132, 1250), //1.6677 V)
                        new KeyValuePair<double, double>(       2198, 1430), //1.7288 V)
                        new KeyValuePair<double, double>(      2264, 1660), //1.7931V)
                        new KeyValuePair<double, double>(       2297, 1800), //1.8028V)
                        new KeyValuePair<double, double>(       2330, 1970), //1.8117 V)
                        new KeyValuePair<double, double>(      2363, 2180), //1.8219 V)
                        new KeyValuePair<double, double>(      2395, 2430), //1.8318 V)
                        new KeyValuePair<double, double>(      2429, 2750), //1.8411V)
                        new KeyValuePair<double, double>(       2462, 3150), //1.8514V)
                        new KeyValuePair<double, double>(      2494, 3670), //1.862 V)
                        new KeyValuePair<double, double>(       2512, 4030), //1.866 V)
                        new KeyValuePair<double, double>(       2528, 4450), //1.8715 V)
                        new KeyValuePair<double, double>(       2544, 4950), //1.8762 V)
                        new KeyValuePair<double, double>(      2562, 5600), //1.8849 V)
                        new KeyValuePair<double, double>(       2594, 7500), //1.918 V)
                        new KeyValuePair<double, double>(       2627, 11420), //1.9561 V)
                        new KeyValuePair<double, double>(      2677, 23350), ///2.0217)
                        new KeyValuePair<double, double>(       2700, 32000), //2.0525 V)                                                
                    };
                    break;

                // The five SondaWide cases assign identical settings and all use keys 200 and
                // 4800. Only the two values differ.
                case SensorTypeEnum.SondaWide_110:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Two pairs, from 590 at key 200 to 1100 at key 4800.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(   200, 590), 
                        new KeyValuePair<double, double>(  4800, 1100) 
                    };
                    break;

                case SensorTypeEnum.SondaWide_035_120:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Starts lower than the other SondaWide tables, at 350 instead of 590 or 630,
                    // and ends at 1200.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  200, 350), 
                        new KeyValuePair<double, double>( 4800, 1200) 
                    };
                    break;

                case SensorTypeEnum.SondaWide_130:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // From 630 at key 200 to 1300 at key 4800.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(   200, 630), 
                        new KeyValuePair<double, double>(  4800, 1300) 
                    };
                    break;

                case SensorTypeEnum.SondaWide_400:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Same start as SondaWide_130, but it ends at 4000.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  200, 630), 
                        new KeyValuePair<double, double>( 4800, 4000) 
                    };
                    break;

                case SensorTypeEnum.SondaWide_999:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Same start as SondaWide_130, but it ends at 9990.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  200, 630), 
                        new KeyValuePair<double, double>( 4800, 9990) 
                    };
                    break;

                // Digital cases switch off LineaTableEnabled and MaxMinEnabled and keep a single
                // (0, 0) pair, so LineaTableSize ends at 1. The four button cases are the four
                // combinations of PuSel and DigitalInverted. All four set the filter off,
                // AvrgPoints 3 and triggers 3000/2000.
                case SensorTypeEnum.Button_ActiveLo_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = true;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    ChConfig.PercentMode = false;
                    ChConfig.DigitalFilter_EN = false; // Switches NA

                    DeltaPercentSamples = 0;
                    AvrgPoints = 3;
                    // Hi is set above Lo, and every button and PWM case uses this same 3000/2000
                    // pair. Cases that don't assign the triggers keep whatever they held before.
                    DigitalTriggerHi = 3000;
                    DigitalTriggerLo = 2000;
                    LineaTableSize = 1;
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(   0, 0)       
                    };
                    break;

                // Unlike the other buttons, this case doesn't assign DeltaPercentSamples, but the
                // baseline already left it at 0, so the result is the same.
                case SensorTypeEnum.Button_ActiveHi_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false; // .bcp de 30/09/19
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    ChConfig.PercentMode = false;
                    ChConfig.DigitalFilter_EN = false; // Switches NA
                    AvrgPoints = 3;
                    DigitalTriggerHi = 3000;
                    DigitalTriggerLo = 2000;
                    LineaTableSize = 1;
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  0, 0)       
                    };
                    break;

                // Differs from Button_ActiveLo_Index only by PuSel false. DigitalInverted stays
                // true.
                case SensorTypeEnum.Button_ActiveLo_PU_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = true;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    ChConfig.PercentMode = false;
                    ChConfig.DigitalFilter_EN = false; // Switches NA

                    DeltaPercentSamples = 0;
                    AvrgPoints = 3;
                    DigitalTriggerHi = 3000;
                    DigitalTriggerLo = 2000;
                    LineaTableSize = 1;
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(   0, 0)       
                    };
                    break;

                // Differs from Button_ActiveHi_Index only by PuSel false.
                case SensorTypeEnum.Button_ActiveHi_PU_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    ChConfig.PercentMode = false;
                    ChConfig.DigitalFilter_EN = false; // Switches NA
                    DeltaPercentSamples = 0;
                    AvrgPoints = 3;
                    DigitalTriggerHi = 3000;
                    DigitalTriggerLo = 2000;
                    LineaTableSize = 1;
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  0, 0)       
                    };
                    break;

                // All four PWM cases assign exactly the same values, so after this method they
                // differ only by SensorType. They don't touch DigitalFilter_EN or DigitalConfig:
                // the filter stays on at 50 Hz from the baseline, and DigitalConfig keeps its
                // previous value.
                case SensorTypeEnum.PWM_ActiveHi:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    ChConfig.PercentMode = false;
                    DeltaPercentSamples = 0;
                    AvrgPoints = 3;
                    DigitalTriggerHi = 3000;
                    DigitalTriggerLo = 2000;
                    LineaTableSize = 1;
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  0, 0)       
                    };
                    break;

                case SensorTypeEnum.PWM_ActiveLo:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    ChConfig.PercentMode = false;
                    DeltaPercentSamples = 0;
                    AvrgPoints = 3;
                    DigitalTriggerHi = 3000;
                    DigitalTriggerLo = 2000;
                    LineaTableSize = 1;
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  0, 0)       
                    };
                    break;

                case SensorTypeEnum.PWM_ActiveHiPU:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    ChConfig.PercentMode = false;
                    DeltaPercentSamples = 0;
                    AvrgPoints = 3;
                    DigitalTriggerHi = 3000;
                    DigitalTriggerLo = 2000;
                    LineaTableSize = 1;
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  0, 0)       
                    };
                    break;

                case SensorTypeEnum.PWM_ActiveLoPU:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    ChConfig.PercentMode = false;
                    DeltaPercentSamples = 0;
                    AvrgPoints = 3;
                    DigitalTriggerHi = 3000;
                    DigitalTriggerLo = 2000;
                    LineaTableSize = 1;
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  0, 0)       
                    };
                    break;

                // MapOut is the only case that selects OutAnalog. It clears MaxMinEnabled but
                // leaves LineaTableEnabled on from the baseline. It uses AvrgPoints 1 instead of 0
                // and keeps the filter on.
                case SensorTypeEnum.MapOut:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.OutAnalog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    ChConfig.MaxMinEnabled = false;
                    ChConfig.PercentMode = false;
                    AvrgPoints = 1;
                    DeltaPercentSamples = 0;
                    // Two pairs, from (200, -1000) to (4800, 6000).
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  200, -1000), 
                        new KeyValuePair<double, double>( 4800, 6000),
                    };
                    break;

                // MAPBoost is an analog input without pull-up. DeltaPercentSamples stays 0.
                case SensorTypeEnum.MAPBoost:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    // Same start pair as MapOut, but the top key is 4700 instead of 4800, so 6000
                    // is reached at a lower key.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  200, -1000), 
                        new KeyValuePair<double, double>( 4700, 6000),
                    };
                    break;

                // FlexFuel sets DigitalConfig to LoPulse. It doesn't assign AvrgPoints or the
                // triggers, so AvrgPoints stays at the baseline 0 rather than the 3 used by the
                // button and PWM cases.
                case SensorTypeEnum.FlexFuel_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    DigitalConfig = DigitalConfigEnum.LoPulse;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    ChConfig.PercentMode = false;
                    DeltaPercentSamples = 0;
                    ChConfig.DigitalFilter_EN = false;
                    LineaTableSize = 1;
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  0, 0)       
                    };
                    break;

                // StrainGauge stays in Analog mode but sets DigitalConfig to An_Level. It repeats
                // the baseline filter settings, uses AvrgPoints 63 and has a two-point table where
                // key equals value.
                case SensorTypeEnum.StrainGauge:          
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    DigitalConfig = DigitalConfigEnum.An_Level;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    ChConfig.PercentMode = false;
                    AvrgPoints = 63;
                    ChConfig.DigitalFilter_EN = true;
                    DigFilterFc = 50; // Hz
                    DigFilterQ = 0.6;
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(  0, 0),
                        new KeyValuePair<double, double>(5000, 5000)
                     };
                    break;
                // The eight CamPos cases assign an empty list. The copy loop then adds nothing,
                // and the guard at the end raises LineaTableSize from 0 to 1, so the table holds
                // no rows while the size field reads 1. AvrgPoints and DeltaPercentSamples stay at
                // the baseline 0, and the triggers are never assigned.
                case SensorTypeEnum.CamPos_ActiveHi_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    // The DigitalConfig value is the only thing that separates the four CamPos
                    // kinds. Each NPu variant below copies its counterpart with PuSel false.
                    DigitalConfig = DigitalConfigEnum.CamPosHi;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    ChConfig.PercentMode = false;
                    ChConfig.DigitalFilter_EN = false;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    aux_LT = new List<KeyValuePair<double, double>>();
                    break;
                case SensorTypeEnum.CamPos_ActiveLo_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    DigitalConfig = DigitalConfigEnum.CamPosLo;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    ChConfig.PercentMode = false;
                    ChConfig.DigitalFilter_EN = false;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    aux_LT = new List<KeyValuePair<double, double>>();
                    break;
                case SensorTypeEnum.CamPos_MultiHi_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    DigitalConfig = DigitalConfigEnum.CamPosMult_Hi;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    ChConfig.PercentMode = false;
                    ChConfig.DigitalFilter_EN = false;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    aux_LT = new List<KeyValuePair<double, double>>();
                    break;
                case SensorTypeEnum.CamPos_MultiLo_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    DigitalConfig = DigitalConfigEnum.CamPosMult_Lo;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    ChConfig.PercentMode = false;
                    ChConfig.DigitalFilter_EN = false;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    aux_LT = new List<KeyValuePair<double, double>>();
                    break;
                // Same as CamPos_ActiveHi_Index except that PuSel is false.
                case SensorTypeEnum.CamPos_ActiveHiNPu_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    DigitalConfig = DigitalConfigEnum.CamPosHi;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    ChConfig.PercentMode = false;
                    ChConfig.DigitalFilter_EN = false;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    aux_LT = new List<KeyValuePair<double, double>>();
                    break;
                // Same as CamPos_ActiveLo_Index except that PuSel is false.
                case SensorTypeEnum.CamPos_ActiveLoNPu_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    DigitalConfig = DigitalConfigEnum.CamPosLo;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    ChConfig.PercentMode = false;
                    ChConfig.DigitalFilter_EN = false;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    aux_LT = new List<KeyValuePair<double, double>>();
                    break;
                // Same as CamPos_MultiHi_Index except that PuSel is false.
                case SensorTypeEnum.CamPos_MultiHiNPu_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    DigitalConfig = DigitalConfigEnum.CamPosMult_Hi;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    ChConfig.PercentMode = false;
                    ChConfig.DigitalFilter_EN = false;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    aux_LT = new List<KeyValuePair<double, double>>();
                    break;
                // Same as CamPos_MultiLo_Index except that PuSel is false.
                case SensorTypeEnum.CamPos_MultiLoNPu_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Digital;
                    DigitalConfig = DigitalConfigEnum.CamPosMult_Lo;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    ChConfig.PercentMode = false;
                    ChConfig.DigitalFilter_EN = false;
                    ChConfig.LineaTableEnabled = false;
                    ChConfig.MaxMinEnabled = false;
                    aux_LT = new List<KeyValuePair<double, double>>();
                    break;
                case SensorTypeEnum.WheelAngle_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Two pairs mapping key 0 to -540 and key 5 to 540, symmetric about 0.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(    0, -540), 
                        new KeyValuePair<double, double>(    5, 540) 
                    };
                    break;
                case SensorTypeEnum.Percent_Index:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = true;
                    ChConfig.DigitalInverted = false;
                    AvrgPoints = 7;
                    DeltaPercentSamples = 25;
                    // Four pairs hold the value at 0 for keys 0 to 0.5 and at 100 for keys 4.95 to
                    // 5, with the rise between 0.5 and 4.95. LineaTableSize ends at 4.
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(    0, 0), 
                        new KeyValuePair<double, double>(  0.5, 0),
                        new KeyValuePair<double, double>( 4.95, 100),
                        new KeyValuePair<double, double>(    5, 100) 
                    };
                    break;

                // Any SensorType without its own case lands here: analog, no pull-up, no
                // averaging, and the filter on at 125 Hz instead of the baseline 50 Hz.
                // LineaTableEnabled and MaxMinEnabled stay true from the baseline.
                default:
                    ChConfig.ChMode = ChConfigFlagsType.ChModeEnum.Analog;
                    ChConfig.PuSel = false;
                    ChConfig.DigitalInverted = false;
                    ChConfig.PercentMode = false;
                    DeltaPercentSamples = 0;
                    AvrgPoints = 0;
                    ChConfig.DigitalFilter_EN = true;
                    DigFilterFc = 125; // Hz
                    DigFilterQ = 0.6;
                    LineaTableSize = 1;
                    aux_LT = new List<KeyValuePair<double, double>>() { 
                        new KeyValuePair<double, double>(   0, 0) /* a valor de linhaTable não é utilizado */
                    };
                    break;
            }
            // A new table object replaces the old one instead of being cleared. Adding to the old
            // table would append after the rows of an earlier configuration.
            LineaTable = new InSensorLineaTable();

            // Pairs are copied in list order. Every table above already lists its keys in
            // ascending order, so new tables should keep that order to match.
            for (int i = 0; i < aux_LT.Count; i++)
            {
                LineaTable.Tabela.Add(new InSensorLineaItem(aux_LT[i].Key, aux_LT[i].Value));
            }

            // The real pair count overrides any LineaTableSize set in the switch. For example,
            // VDO's 18 pairs give 18 and AlcoholO2's 31 pairs give 31, while the CamPos cases give
            // 0.
            LineaTableSize = aux_LT.Count;
            // Only an empty list, which the CamPos cases supply, takes this branch. It lifts the
            // size to 1 even though the table has no rows.
            if (LineaTableSize == 0) LineaTableSize = 1;
        }
    }
}
