/*
 * Decodes raw configuration buffers into the adjustment model held in Ajuste, with each method
 * filling one block. The flag-block methods turn the buffer into a BitArray through
 * BitMisc.ToReverseBitArray and reject it when it has too few bits. They then copy single bits to
 * boolean properties and combine groups of bits through BitMisc.BitsToInt into enum values. The
 * sensor and interface methods walk the buffer with a local idx passed by reference, so each field
 * is taken from wherever the previous read stopped and the order of the reads defines the byte
 * layout. InSensorSetData hands sub-slices to ChConfig_SetData and LineaTable_SetData, and
 * InterfaceSetData hands one slice per dash item to DashItem_SetData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_163 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags5 from one flag block. Every bit position used below is
        /// an index into the BitArray returned by ToReverseBitArray, so moving a field means
        /// changing its index here and wherever the block is written.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            BitArray bytes = BitMisc.ToReverseBitArray(buffer.ToArray());

            // A block with fewer than 64 bits throws before any property is assigned, so a short
            // buffer leaves AuxOutFlags5 untouched. Bits beyond index 63 are not read.
            if (bytes.Count < 64) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            
            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bytes[0];
            // This is a two-bit field built from bits 1 and 2, with the higher index passed first
            // to BitsToInt. Every multi-bit field in this file's flag decoders uses the same
            // higher-index-first order, so keep that order when adding one.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = BitMisc.BitsToInt(new[] { bytes[2], bytes[1] }).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bytes[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bytes[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bytes[5];

            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bytes[6];
            // A single-bit enum still goes through BitsToInt and TryParseEnum, so the enum
            // receives the integer formed from that one bit rather than a boolean.
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = BitMisc.BitsToInt(new[] { bytes[7] }).TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bytes[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bytes[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bytes[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bytes[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bytes[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bytes[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bytes[14];

            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = BitMisc.BitsToInt(new[] { bytes[15] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = BitMisc.BitsToInt(new[] { bytes[16] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = BitMisc.BitsToInt(new[] { bytes[17] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new[] { bytes[18] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = BitMisc.BitsToInt(new[] { bytes[19] }).TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();
            // The gear change and gear controller cut modes share CutModeEnum, but each is decoded
            // from its own bit pair: bits 20 and 21 here, and bits 22 and 23 on the next line.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = BitMisc.BitsToInt(new[] { bytes[21], bytes[20] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = BitMisc.BitsToInt(new[] { bytes[23], bytes[22] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = BitMisc.BitsToInt(new[] { bytes[24] }).TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bytes[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = BitMisc.BitsToInt(new[] { bytes[26] }).TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = BitMisc.BitsToInt(new[] { bytes[27] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = BitMisc.BitsToInt(new[] { bytes[28] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();

            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bytes[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bytes[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bytes[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bytes[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bytes[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bytes[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = BitMisc.BitsToInt(new[] { bytes[35] }).TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bytes[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = BitMisc.BitsToInt(new[] { bytes[37] }).TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();

            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bytes[38];
            // Eletro2_Source_old2 was already set from bit 18 above. This two-bit value from bits
            // 39 and 40 is assigned afterwards, so it is the value the property holds when the
            // method returns.
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new[] { bytes[40], bytes[39] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();

            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = bytes[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = bytes[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = bytes[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = bytes[44];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = bytes[45];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = bytes[46];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = bytes[47];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = bytes[48];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = bytes[49];
            Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = bytes[50];
            Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = bytes[51];
            Ajuste.Config.AuxOutFlags5.P2P_En = bytes[52];
            Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = bytes[53];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = bytes[54];
            // Bits 55 and 56 form the lambda gear protection mode, with bit 56 passed first.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = BitMisc.BitsToInt(new[] { bytes[56], bytes[55] }).TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_En = bytes[57];
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = BitMisc.BitsToInt(new[] { bytes[59], bytes[58] }).TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = bytes[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = BitMisc.BitsToInt(new[] { bytes[61] }).TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = bytes[62];
            // Bit 63 is the highest index the length check at the top guarantees to exist.
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = BitMisc.BitsToInt(new[] { bytes[63] }).TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>();
        }
        
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags6 in the same way. It demands 64 bits but reads only bits
        /// 0 through 25.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            BitArray bytes = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check runs before any assignment, so an undersized block throws without changing
            // AuxOutFlags6.
            if (bytes.Count < 64) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            
            Ajuste.Config.AuxOutFlags6.ALS_OnStart = bytes[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = bytes[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = bytes[2];
            // The ALS opening mode uses bits 3 and 4, and the lambda ALS mode two lines below uses
            // bits 6 and 7. In both, the higher bit is passed first.
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = BitMisc.BitsToInt(new[] { bytes[4], bytes[3] }).TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = BitMisc.BitsToInt(new[] { bytes[5] }).TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>();
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = BitMisc.BitsToInt(new[] { bytes[7], bytes[6] }).TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = bytes[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = bytes[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = BitMisc.BitsToInt(new[] { bytes[10] }).TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = BitMisc.BitsToInt(new[] { bytes[11] }).TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Direction = BitMisc.BitsToInt(new[] { bytes[12] }).TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Signal = BitMisc.BitsToInt(new[] { bytes[13] }).TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>();
            // The front and rear wheel selections use the same enum, each decoded from its own bit
            // pair (14–15 and 16–17).
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = BitMisc.BitsToInt(new[] { bytes[15], bytes[14] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = BitMisc.BitsToInt(new[] { bytes[17], bytes[16] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = BitMisc.BitsToInt(new[] { bytes[19], bytes[18] }).TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = bytes[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = bytes[21];
            // The air compressor mode packs bits 22 and 23. The single-bit flags on either side of
            // it sit at bits 21 and 24.
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = BitMisc.BitsToInt(new[] { bytes[23], bytes[22] }).TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>();
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = bytes[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = bytes[25];

        }

        /// <summary>
        /// Fills Ajuste.Config.Gearchgmngr_Flags. Only 32 bits are required here, and bits 0
        /// through 23 are read.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            BitArray bytes = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bytes.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            
            Ajuste.Config.Gearchgmngr_Flags.Enabled = bytes[0];
            // Mode is the only three-bit field in this file. It takes bits 1, 2 and 3, passed in
            // the order 3, 2, 1.
            Ajuste.Config.Gearchgmngr_Flags.Mode = BitMisc.BitsToInt(new[] { bytes[3], bytes[2], bytes[1] }).TryParseEnum<GearChangeManagerFlagsType.GearChangeManagerModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = bytes[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = bytes[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = bytes[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = bytes[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = bytes[8];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = BitMisc.BitsToInt(new[] { bytes[9] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = bytes[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(new[] { bytes[11] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = bytes[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = bytes[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = bytes[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = bytes[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = BitMisc.BitsToInt(new[] { bytes[16] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = bytes[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(new[] { bytes[18] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = bytes[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = bytes[20];
            // The second downshift power reduction mode is parsed as PwrRedIgnModeEnum, while the
            // first downshift mode uses PwrRedModeEnum.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = BitMisc.BitsToInt(new[] { bytes[21] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = bytes[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = bytes[23];
        }
        
        /// <summary>
        /// Reads one output sensor record: two unsigned 16-bit codes for function and mode, then a
        /// 32-bit PWM time base, all taken in sequence through idx.
        /// </summary>
        private void OutSensorSetData(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int idx = 0;
                var buf1 = buffer.ToUShort(ref idx);
                // The raw code is cast to int and handed to TryParseEnum together with the current
                // OutputFunction. The flag decoders above pass no such second argument.
                outSensor.OutputFunction = ((int)buf1).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor.OutputFunctionEnum>(outSensor.OutputFunction);
                var buf2 = buffer.ToUShort(ref idx);
                outSensor.OutputMode = ((int)buf2).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor.OutputModeEnum>(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads one input sensor record field by field. Because every helper receives idx by
        /// reference, inserting, removing or resizing any read shifts every field after it.
        /// </summary>
        private void InSensorSetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int idx = 0;
                var buf1 = buffer.ToUShort(ref idx);
                inSensor.SensorType = ((int)buf1).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.SensorTypeEnum>(inSensor.SensorType);
                var buf2 = buffer.ToUShort(ref idx);
                inSensor.MeasureType = ((int)buf2).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idx);
                // The two-byte channel configuration is cut out as its own slice and decoded bit
                // by bit in ChConfig_SetData. Reading continues with Maximum from the position
                // after that slice.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));
                inSensor.Maximum = buffer.ToShort(ref idx);
                inSensor.Minimum = buffer.ToShort(ref idx);
                // The linearisation table occupies a fixed 128-byte slice handled by
                // LineaTable_SetData. Its declared size is read only after that slice.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref idx);
                
                // These two fields are single bytes taken by direct index with a post-increment,
                // so idx moves by exactly one for each.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.FreqMult = buffer.ToUShort(ref idx);
                inSensor.FreqDiv = buffer.ToUShort(ref idx);
                var buf6 = buffer.ToUShort(ref idx);
                inSensor.DigitalConfig = ((int)buf6).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.DigitalConfigEnum>(inSensor.DigitalConfig);
                // The text fields have fixed widths of 3, 21 and 8 bytes, and every NUL character
                // is removed, wherever it occurs. For example, a unit stored as "V" followed by
                // two NULs loads as "V".
                inSensor.SensorUnit = (Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray())).Replace("\0","");
                inSensor.SensorDescription = (Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray())).Replace("\0","");
                inSensor.SensorShortDesc = (Strings.GetString(buffer.SubArrayFromRefIdx(ref idx,8).ToArray())).Replace("\0","");
                inSensor.SensorDivider = buffer.ToUShort(ref idx);
                // The filter cutoff and the calibration constant are signed 16-bit values
                // converted to double without scaling.
                inSensor.DigFilterFc = Convert.ToDouble((buffer.ToShort(ref idx)));
                // Q is stored in hundredths: a raw value of 70 becomes 0.7.
                inSensor.DigFilterQ = Convert.ToDouble((buffer.ToShort(ref idx))) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble((buffer.ToShort(ref idx)));
                inSensor.Vago_01 = buffer.ToUShort(ref idx);
                // A stored divider of zero is replaced with 1 after all reads, so SensorDivider is
                // never zero once this method returns normally.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the 16-bit channel configuration of an input sensor. Bits 0 through 10 are used,
        /// and anything shorter than 16 bits throws before the sensor is changed.
        /// </summary>
        private void ChConfig_SetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, ByteArray buffer)
        {
            BitArray bytes = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bytes.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            
            byte[] chModeValue = new byte[1];
            // BitArray.CopyTo puts element 0 into the lowest bit of the byte, so bit 1 becomes the
            // low bit and bit 0 the high bit. For example, bit 0 set and bit 1 clear gives 2.
            var chModeBits = new BitArray(new []{bytes.Get(1), bytes.Get(0)});
            chModeBits.CopyTo(chModeValue, 0);
            inSensor.ChConfig.ChMode = ((int)chModeValue[0]).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.ChConfigFlagsType.ChModeEnum>(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bytes[2];
            byte[] chOffSetValue = new byte[1];
            // The offset uses the same packing: bits 4 and 3 give bytes[4] + 2 × bytes[3], a value
            // from 0 to 3.
            var chOffSetBits = new BitArray(new []{bytes.Get(4), bytes.Get(3)});
            chOffSetBits.CopyTo(chOffSetValue, 0);
            inSensor.ChConfig.ChOffSet = ((int)chOffSetValue[0]).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.ChConfigFlagsType.ChOffSetEnum>(inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = bytes[5];
            inSensor.ChConfig.PercentMode = bytes[6];
            inSensor.ChConfig.PuSel = bytes[7];
            inSensor.ChConfig.DigitalInverted = bytes[8];
            inSensor.ChConfig.DigitalFilter_EN = bytes[9];
            inSensor.ChConfig.Calibrated = bytes[10];
        }

        /// <summary>
        /// Rebuilds the sensor's linearisation table from its slice. The table is cleared first, so
        /// a repeated load replaces the entries instead of appending to them.
        /// </summary>
        private void LineaTable_SetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, ByteArray buffer)
        {
            inSensor.LineaTable.Tabela.Clear();

            int idx = 0;
            var tabelaRes = new List<double>();
            // The slice holds two consecutive blocks of IN_SENSOR_SIZE entries: first all the
            // unsigned values, collected here, then all the signed values.
            for (int i = 0; i < FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                tabelaRes.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }
    
            for (int i = 0; i < FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Entry i pairs the i-th unsigned value from the first block with the i-th signed
                // value read now from the second block. The second loop therefore relies on idx
                // having been left at the end of the first block.
                var valor = new FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaItem(tabelaRes[i],buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(valor);
            }
        }
        
        /// <summary>
        /// Reads the interface settings in order: a 4-byte flag block, ten signed 16-bit settings,
        /// the dash item records, then the trailing fields. Every step shares idx.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref idx);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref idx);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref idx);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref idx);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref idx);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref idx);
                // The number of dash records consumed comes from the length of the existing
                // DashItems array, not from Dash_Qtty, which is read only after the loop. Each
                // record is a slice of SIZE_BYTES.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // The fuel flow unit is a fixed 4-byte text with every NUL removed. The two
                // settings after it continue from the byte that follows.
                Ajuste.Interface.FuelFlowUnit = (Strings.GetString(buffer.SubArrayFromRefIdx(ref idx,4).ToArray())).Replace("\0","");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes one dash item from its own slice, so idx starts at zero for each record wherever
        /// that record sits in the interface buffer.
        /// </summary>
        private void DashItem_SetData(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            var buf1 = buffer.ToUShort(ref idx);
            // The component type and item codes are unsigned 16-bit values. They are cast to int
            // and parsed with the item's current value passed alongside.
            interfaceDashItem.ComponentType = ((int)buf1).TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.ComponentTypeEnum>(interfaceDashItem.ComponentType);
            var buf2 = buffer.ToUShort(ref idx);
            interfaceDashItem.DashItem = ((int)buf2).TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.DashItemsEnum>(interfaceDashItem.DashItem);
            int buf7 = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            var buf3 = buffer.ToUShort(ref idx);
            // AlarmType is decoded from an unsigned code, while the alarm limits and the caution
            // value that follow are read as signed 16-bit values.
            interfaceDashItem.AlarmType = ((int)buf3).TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.AlarmTypeEnum>(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }
    }
}
