/*
 * Packs the device configuration held in Ajuste into binary buffers, one ByteArray per settings
 * group, for the Converter_162 format. Boolean settings are set at fixed positions in a BitArray,
 * and BitMisc.FromReverseBitArray turns that BitArray into bytes. Multi-bit modes are written most
 * significant bit first. Numeric settings are narrowed with System.Convert, which rounds doubles
 * to nearest and throws OverflowException when a value does not fit the target integer type.
 * Composite builders such as InSensorGetBuffer, InterfaceGetBuffer and CanSettingsGetBuffer call
 * the smaller builders in a fixed order, and that call order is the buffer layout. Reordering any
 * Add call shifts every later field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using FTManager_Bll;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Sensors;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.CAN;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_162 : IConverter
    {
        #region Propriedades

        #endregion

        #region Configurações

        #region ShifterConfig

        /// <summary>
        /// Gera a configuração do sistema "Gearbox"
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {

            var mem = new ByteArray();

            // The 32-bit width fixes the size of this flag block; positions 16 to 31 are never set
            // and stay false.
            System.Collections.BitArray shifter_flags = new System.Collections.BitArray(32, false);

            // The mode is narrowed to Int16 and then widened into a 32-bit BitArray, so only its
            // two lowest bits are read below and any higher bits are dropped.
            System.Collections.BitArray shifter_mode = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });
            // The two mode bits are stored high bit first: mode 2 (binary 10) gives position 0
            // true and position 1 false, while mode 1 gives position 0 false and position 1 true.
            shifter_flags.Set(0, shifter_mode[1]);
            shifter_flags.Set(1, shifter_mode[0]);
            shifter_flags.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            shifter_flags.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            shifter_flags.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            shifter_flags.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            shifter_flags.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            shifter_flags.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            shifter_flags.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            shifter_flags.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            shifter_flags.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);


            shifter_flags.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            shifter_flags.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            shifter_flags.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            shifter_flags.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            shifter_flags.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

            byte[] flags = BitMisc.FromReverseBitArray(shifter_flags);
            mem.Add(flags);
            return mem;
        }

        /// <summary>
        /// Gera a configuração do dos sensores "PositionSensor" - "Gearbox"
        /// São os sensores A,B,C e D de cada posição do mapa
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {

            var mem = new ByteArray();

            // One 16-bit flag group is emitted per map item, so the buffer length grows with
            // Items.Length and an empty map yields an empty buffer.
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // Only positions 0 to 3 carry sensor states; positions 4 to 15 stay false.
                System.Collections.BitArray shifter_map = new System.Collections.BitArray(16, false);

                shifter_map.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                shifter_map.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                shifter_map.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                shifter_map.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                byte[] flags = BitMisc.FromReverseBitArray(shifter_map);
                mem.Add(flags);
            }


            return mem;
        }

        #endregion

        #region AutoGearboxConfig

        /// <summary>
        /// Gera a configuração "AutoGearboxFlags"
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            var mem = new ByteArray();

            // Positions 5 to 15 are never set and stay false.
            System.Collections.BitArray autoGearboxConfigFlags = new System.Collections.BitArray(16, false);
            autoGearboxConfigFlags.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            autoGearboxConfigFlags.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            autoGearboxConfigFlags.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);            
            // Only bit 0 of Drive1to4_Mode is kept, so any higher bits of that setting are lost in
            // this block.
            autoGearboxConfigFlags.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            autoGearboxConfigFlags.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

            byte[] flags = BitMisc.FromReverseBitArray(autoGearboxConfigFlags);
            mem.Add(flags);
            return mem;
        }

        /// <summary>
        /// Gera a configuração de um canal de saída do Gearbox
        /// </summary>
        /// <param name="autoGearboxOut"></param>
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            var mem = new ByteArray();

            // Only Enabled and Inverted are packed; positions 2 to 15 stay false.
            System.Collections.BitArray autoGearbox_Out = new System.Collections.BitArray(16, false);
            autoGearbox_Out.Set(0, autoGearboxOut.Enabled);
            autoGearbox_Out.Set(1, autoGearboxOut.Inverted);

            byte[] flags = BitMisc.FromReverseBitArray(autoGearbox_Out);
            mem.Add(flags);

            // The flag group is followed by two signed 16-bit values in this order, Frequency then
            // scaled RampTime.
            mem.Add(System.Convert.ToInt16(autoGearboxOut.Frequency));
            // Dividing by 0.001 multiplies by 1000 before rounding: a RampTime of 0.25 is written
            // as 250. Values above 32.767 overflow Int16 and throw.
            mem.Add(System.Convert.ToInt16(autoGearboxOut.RampTime / 0.001));

            return mem;
        }

        /// <summary>
        /// Gera o mapa de solenoides do Gearbox
        /// </summary>
        /// <param name="autoGearboxOutMap"></param>
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            var mem = new ByteArray();

            // Each map item becomes one 16-bit group whose positions 0 to 7 hold solenoids 1 to 8,
            // and positions 8 to 15 stay false.
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                System.Collections.BitArray autoGearbox_Channel = new System.Collections.BitArray(16, false);
                autoGearbox_Channel.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                autoGearbox_Channel.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                autoGearbox_Channel.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                autoGearbox_Channel.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                autoGearbox_Channel.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                autoGearbox_Channel.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                autoGearbox_Channel.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                autoGearbox_Channel.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                byte[] flags = BitMisc.FromReverseBitArray(autoGearbox_Channel);
                mem.Add(flags);
            }

            return mem;
        }

        /// <summary>
        /// Gera o mapa de solenoides do Gearbox em Transbrake
        /// </summary>
        /// <param name="autoGearboxOutTransb"></param>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            var mem = new ByteArray();

            // Uses the same per-item layout as AutoGearboxOutMap_GetBuffer, with solenoids 1 to 8
            // at positions 0 to 7, but reads the transbrake item list.
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                System.Collections.BitArray autoGearbox_Channel = new System.Collections.BitArray(16, false);
                autoGearbox_Channel.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                autoGearbox_Channel.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                autoGearbox_Channel.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                autoGearbox_Channel.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                autoGearbox_Channel.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                autoGearbox_Channel.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                autoGearbox_Channel.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                autoGearbox_Channel.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);

                byte[] flags = BitMisc.FromReverseBitArray(autoGearbox_Channel);
                mem.Add(flags);
            }

            return mem;
        }

        /// <summary>
        /// Gera a configuração do dos canal Lockup do Gearbox
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            var mem = new ByteArray();

            // Only positions 0 to 2 are used; the rest of the 16 bits stay false.
            System.Collections.BitArray lockupFlags = new System.Collections.BitArray(16, false);
            lockupFlags.Set(0, Ajuste.Config.LockupFlags.Enabled);
            lockupFlags.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            lockupFlags.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);

            byte[] flags = BitMisc.FromReverseBitArray(lockupFlags);
            mem.Add(flags);
            return mem;
        }

        #endregion

        #region AuxConfig

        /// <summary>
        /// Gera a configuração do faixa
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            var mem = new ByteArray();
            
            // A 64-bit block: positions 45 to 63 and position 18 are never set, so they always go
            // out as false.
            System.Collections.BitArray auxOutFlags5 = new System.Collections.BitArray(64, false);
			
			auxOutFlags5.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
			
			// Two-bit mode, high bit first: MapOut_2_Mode 1 gives position 1 false and position 2
			// true, while mode 2 gives the reverse.
			auxOutFlags5.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
			auxOutFlags5.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
						
			auxOutFlags5.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
			auxOutFlags5.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
			auxOutFlags5.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
			
			auxOutFlags5.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);			
			// Several source and mode settings below keep only their bit 0, so settings with
			// values above 1 lose their higher bits here.
			auxOutFlags5.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));			
			auxOutFlags5.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);						
			auxOutFlags5.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
			
			auxOutFlags5.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
			auxOutFlags5.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
			auxOutFlags5.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
			auxOutFlags5.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
			auxOutFlags5.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
						
			auxOutFlags5.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
			auxOutFlags5.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
			
			auxOutFlags5.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
			auxOutFlags5.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
						
			// GearChange_CutMode and GearController_CutMode each take two positions, high bit
			// first, like MapOut_2_Mode above.
			auxOutFlags5.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
			auxOutFlags5.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
			
			auxOutFlags5.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
			auxOutFlags5.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
			auxOutFlags5.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));

			
			auxOutFlags5.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
			
			auxOutFlags5.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
			auxOutFlags5.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
			auxOutFlags5.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));
			
			auxOutFlags5.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
			auxOutFlags5.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
			auxOutFlags5.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
			
			auxOutFlags5.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
			auxOutFlags5.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
			auxOutFlags5.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
						
			auxOutFlags5.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
						
			auxOutFlags5.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
			auxOutFlags5.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));
						
			auxOutFlags5.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
			
			// Eletro2_Source_old2 takes two positions, high bit at 39 and low bit at 40.
			auxOutFlags5.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));
			auxOutFlags5.Set(40, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
			
			auxOutFlags5.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
			auxOutFlags5.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
			
			auxOutFlags5.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);
			
			auxOutFlags5.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);

			
            byte[] flags = BitMisc.FromReverseBitArray(auxOutFlags5);
            mem.Add(flags);
            return mem;
        }

        #endregion

        #region Outputs

        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            var mem = new ByteArray();
            // OutputFunction and OutputMode are written as unsigned 16-bit values and throw if
            // negative or above 65535. PWMTimeBase is then added in its own type.
            mem.Add(System.Convert.ToUInt16(outSensor.OutputFunction));            
            mem.Add(System.Convert.ToUInt16(outSensor.OutputMode));            
            mem.Add(outSensor.PWMTimeBase);
            
            return mem;
        }

        #endregion

        #region Inputs

        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            var mem = new ByteArray();
            // This changes the caller's InSensor object, not only the output: a table size of 0 is
            // stored back as 1 before the size field is written further down.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;
            // The field order below is the sensor record layout. The 16-bit flag word from
            // ChConfig_GetBuffer follows OffSet, and the padded linearisation table comes before
            // its size.
            mem.Add(System.Convert.ToUInt16(inSensor.SensorType));                    
            mem.Add(System.Convert.ToUInt16(inSensor.MeasureType));                    
            mem.Add(System.Convert.ToInt16(inSensor.OffSet));             
            mem.Add(ChConfig_GetBuffer(inSensor));            
            mem.Add(System.Convert.ToInt16(inSensor.Maximum));            
            mem.Add(System.Convert.ToInt16(inSensor.Minimum));            
            mem.Add(LineaTable_GetBuffer(inSensor));            
            mem.Add(System.Convert.ToUInt16(inSensor.LineaTableSize));            
            mem.Add(System.Convert.ToByte(inSensor.AvrgPoints));            
            mem.Add(System.Convert.ToByte(inSensor.DeltaPercentSamples));            
            mem.Add(System.Convert.ToUInt16(inSensor.DigitalTriggerHi));            
            mem.Add(System.Convert.ToUInt16(inSensor.DigitalTriggerLo));            
            mem.Add(System.Convert.ToUInt16(inSensor.FreqMult));            
            mem.Add(System.Convert.ToUInt16(inSensor.FreqDiv));            
            mem.Add(System.Convert.ToUInt16(inSensor.DigitalConfig));            
            // Text fields are written through ToFixedArrayBytes with fixed lengths of 3, 21 and 8,
            // so each string takes the same room however long it is.
            mem.Add(inSensor.SensorUnit.ToFixedArrayBytes(3));            
            mem.Add(inSensor.SensorDescription.ToFixedArrayBytes(21));            
            mem.Add(inSensor.SensorShortDesc.ToFixedArrayBytes(8));            
            mem.Add(System.Convert.ToUInt16(inSensor.SensorDivider));            
            mem.Add(System.Convert.ToInt16(inSensor.DigFilterFc));            
            // DigFilterQ is multiplied by 100 and rounded to nearest, so a Q of 1.5 is written as
            // 150.
            mem.Add(System.Convert.ToInt16(inSensor.DigFilterQ / 0.01));            
            mem.Add(System.Convert.ToInt16(inSensor.CalibrationConstant));

            mem.Add(inSensor.Vago_01);

            return mem;
        }

        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            var mem = new ByteArray();

            // Positions 11 to 15 of this 16-bit channel word are never set and stay false.
            System.Collections.BitArray channelConfig = new System.Collections.BitArray(16, false);


            // ChMode and ChOffSet are each narrowed to a byte, which throws if they fall outside 0
            // to 255, and only their two lowest bits are stored, high bit first.
            System.Collections.BitArray chMode = new System.Collections.BitArray(new byte[] { System.Convert.ToByte(inSensor.ChConfig.ChMode) });
            channelConfig.Set(0, chMode[1]);
            channelConfig.Set(1, chMode[0]);

            channelConfig.Set(2, inSensor.ChConfig.LineaTableEnabled);

            System.Collections.BitArray chOffSet = new System.Collections.BitArray(new byte[] { System.Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            channelConfig.Set(3, chOffSet[1]);
            channelConfig.Set(4, chOffSet[0]);

            channelConfig.Set(5, inSensor.ChConfig.MaxMinEnabled);
            channelConfig.Set(6, inSensor.ChConfig.PercentMode);
            channelConfig.Set(7, inSensor.ChConfig.PuSel);
            channelConfig.Set(8, inSensor.ChConfig.DigitalInverted);
            channelConfig.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            channelConfig.Set(10, inSensor.ChConfig.Calibrated);

            byte[] flags = BitMisc.FromReverseBitArray(channelConfig);
            mem.Add(flags);
            return mem;
        }

        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            var mem = new ByteArray();

            // Tensions are written as unsigned 16-bit and values as signed 16-bit; an entry out of
            // range throws before anything is added.
            ushort[] tension = inSensor.LineaTable.Tabela.Select(v => System.Convert.ToUInt16(v.Tension)).ToArray();
            short[] value = inSensor.LineaTable.Tabela.Select(v => System.Convert.ToInt16(v.Value)).ToArray();
            // Resizing to IN_SENSOR_SIZE gives a fixed-size table: shorter tables are padded with
            // zeros and longer ones are cut off. A table of 3 points thus ends with IN_SENSOR_SIZE
            // minus 3 zero entries in each array.
            System.Array.Resize(ref tension, InSensorLineaTable.IN_SENSOR_SIZE);
            System.Array.Resize(ref value, InSensorLineaTable.IN_SENSOR_SIZE);


            // All tensions are written first, then all values; the two arrays are not interleaved
            // point by point.
            mem.Add(tension);
            mem.Add(value);

            return mem;
        }
        #endregion

        #region Interface

        private ByteArray InterfaceGetBuffer()
        {
            var mem = new ByteArray();
            // The flag block comes first, then the scalar interface settings as signed 16-bit
            // values, then one record per dash item.
            mem.Add(InterfaceFlags_GetBuffer());
            mem.Add(System.Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            mem.Add(System.Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            mem.Add(System.Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            mem.Add(System.Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            mem.Add(System.Convert.ToInt16(Ajuste.Interface.UnitPress));
            mem.Add(System.Convert.ToInt16(Ajuste.Interface.UnitTemp));
            mem.Add(System.Convert.ToInt16(Ajuste.Interface.UnitLambda));
            mem.Add(System.Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            mem.Add(System.Convert.ToInt16(Ajuste.Interface.StartScreen));
            mem.Add(System.Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));
            // The number of dash records depends on DashItems.Length, so every field after the
            // loop moves with the item count.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                mem.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            mem.Add(System.Convert.ToInt16(Ajuste.Interface.DemoTime));
            mem.Add(Ajuste.Interface.FuelFlowUnit.ToFixedArrayBytes(4));
            mem.Add(System.Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            mem.Add(System.Convert.ToInt16(Ajuste.Interface.UnitFlow));                        

            return mem;
        }

        private ByteArray InterfaceFlags_GetBuffer()
        {
            var mem = new ByteArray();

            // Positions 2 and 3 and positions 18 to 31 are never set and stay false.
            System.Collections.BitArray device_flags = new System.Collections.BitArray(32, false);

            System.Collections.BitArray buzzer_mode = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            device_flags.Set(0, buzzer_mode[1]);
            device_flags.Set(1, buzzer_mode[0]);

            device_flags.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            device_flags.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            device_flags.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            device_flags.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            device_flags.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // BackLightMode uses three positions, high bit first: mode 5 (binary 101) sets
            // positions 9 and 11 and clears position 10.
            System.Collections.BitArray backLightMode = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            device_flags.Set(9, backLightMode[2]);
            device_flags.Set(10, backLightMode[1]);
            device_flags.Set(11, backLightMode[0]);

            device_flags.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            device_flags.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);
            // DragGame_Mode is read through BitMisc.GetBit, and its bits 2, 1 and 0 go to
            // positions 14, 15 and 16.
            device_flags.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            device_flags.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            device_flags.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));
            device_flags.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

            byte[] flags = BitMisc.FromReverseBitArray(device_flags);
            mem.Add(flags);

            return mem;
        }


        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            // Each dash item becomes eleven 16-bit values in this fixed order; the main and
            // secondary dash builders all use this layout.
            var mem = new ByteArray();
            mem.Add(System.Convert.ToInt16(interfaceDashItem.Row));
            mem.Add(System.Convert.ToInt16(interfaceDashItem.Column));
            mem.Add(System.Convert.ToUInt16(interfaceDashItem.ComponentType));
            mem.Add(System.Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero is written between DashItem and ExibMin to keep the record layout,
            // whatever the item holds.
            mem.Add(System.Convert.ToUInt16(0));
            mem.Add(System.Convert.ToInt16(interfaceDashItem.ExibMin));
            mem.Add(System.Convert.ToInt16(interfaceDashItem.ExibMax));
            mem.Add(System.Convert.ToUInt16(interfaceDashItem.AlarmType));
            mem.Add(System.Convert.ToInt16(interfaceDashItem.AlarmMin));
            mem.Add(System.Convert.ToInt16(interfaceDashItem.AlarmMax));
            mem.Add(System.Convert.ToInt16(interfaceDashItem.CautionValue));
            return mem;
        }

        private ByteArray DashSecondary_1_GetBuffer()
        {
            var mem = new ByteArray();
            // Items are added in array order, so the secondary dash buffer holds one fixed-size
            // record per entry, and an empty array gives an empty buffer.
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    mem.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return mem;
        }

        private ByteArray DashSecondary_2_GetBuffer()
        {
            var mem = new ByteArray();
            // Same record-per-item layout as the first secondary dash, taken from
            // DashItems_Secondary_2.
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    mem.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return mem;
        }

        private ByteArray DashSecondary_3_GetBuffer()
        {
            var mem = new ByteArray();
            // Same record-per-item layout as the first secondary dash, taken from
            // DashItems_Secondary_3.
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    mem.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return mem;
        }
        #endregion

        #region Can

        private ByteArray CanSettingsGetBuffer()
        {
            // The CAN block order is fixed. The OEM vehicle code sits between the GMLan enable
            // bits and the 4-key keypad channels, so inserting a section anywhere shifts all later
            // ones.
            var mem = new ByteArray();
            mem.Add(CanFlags_GetBuffer());
            mem.Add(CanAlarmFlags_GetBuffer());
            mem.Add(CanDataID_EN_GetBuffer());
            mem.Add(CanEgt8_A_Channels_GetBuffer());
            mem.Add(CanEgt8_B_Channels_GetBuffer());
            mem.Add(CanKeyPad_8_Channels_GetBuffer());
            mem.Add(CanGMLan_EN_GetBuffer());
            mem.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            mem.Add(CanKeyPad_4_Channels_GetBuffer());
            mem.Add(CanKeyPad_5_Channels_GetBuffer());
            mem.Add(CanKeyPad_8M_Channels_GetBuffer());
            mem.Add(CanEgt4_A_Channels_GetBuffer());
            mem.Add(CanEgt4_B_Channels_GetBuffer());
            mem.Add(CanEgt4_C_Channels_GetBuffer());
            mem.Add(CanEgt4_D_Channels_GetBuffer());

            return mem;
        }


        private ByteArray CanFlags_GetBuffer()
        {
            var mem = new ByteArray();

            // The CAN B settings fill positions 0 to 7 and CAN A fills 8 to 15, with the same
            // sub-layout. Positions 0, 1, 8 and 9 are always written false.
            System.Collections.BitArray canFlags = new System.Collections.BitArray(16, false);
            canFlags.Set(0, false);
            canFlags.Set(1, false);
            canFlags.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            canFlags.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            canFlags.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // Each bus mode takes three positions, high bit first: a CAN_B_Mode of 3 (binary 011)
            // gives positions 5, 6, 7 as false, true, true.
            System.Collections.BitArray CAN_B_Mode = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            canFlags.Set(5, CAN_B_Mode[2]);
            canFlags.Set(6, CAN_B_Mode[1]);
            canFlags.Set(7, CAN_B_Mode[0]);

            canFlags.Set(8, false);
            canFlags.Set(9, false);
            canFlags.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            canFlags.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            canFlags.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            System.Collections.BitArray CAN_A_Mode = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            canFlags.Set(13, CAN_A_Mode[2]);
            canFlags.Set(14, CAN_A_Mode[1]);
            canFlags.Set(15, CAN_A_Mode[0]);

            byte[] flags = BitMisc.FromReverseBitArray(canFlags);
            mem.Add(flags);

            return mem;
        }

        private ByteArray CanDataID_EN_GetBuffer()
        {
            var mem = new ByteArray();
            // Unlike the flag words above, this block is packed with BitArray.CopyTo, which puts
            // bit i into byte i/8 at bit i%8 from the low end. Enabled IDs 0 and 9 thus give byte
            // 0 = 1 and byte 1 = 2.
            System.Collections.BitArray bitArray = new System.Collections.BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                // CanDataID_EN must have at least CANDATAID_EN_SIZE entries or this indexing
                // throws.
                bitArray[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }
            // The byte array holds CANDATAID_EN_SIZE / 8 bytes, so that size has to be a multiple
            // of 8 for CopyTo to fit every bit.
            byte[] vetor = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(vetor, 0);
            mem.Add(vetor);

            return mem;
        }

        private ByteArray CanGMLan_EN_GetBuffer()
        {
            var mem = new ByteArray();
            // Sized by CANDATAID_EN_SIZE as well, so CanGMLan_EN needs at least that many entries,
            // and the block has the same byte length as the data ID block.
            System.Collections.BitArray bitArray = new System.Collections.BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArray[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }
            byte[] vetor = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(vetor, 0);
            mem.Add(vetor);

            return mem;
        }

        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            var mem = new ByteArray();
            // The eight EGT A channel settings are written in channel order as unsigned 16-bit
            // values; a negative or too large setting throws.
            mem.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            mem.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            mem.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            mem.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            mem.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            mem.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            mem.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            mem.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));
            return mem;
        }
        #endregion
        #endregion
    }
}
