/*
 * Decodes raw configuration blocks, given as ByteArray buffers, into the adjustment object's
 * settings: the AuxOutFlags4 and traction-control flag words, generic outputs, mechanical fuel
 * stages, VVTI, cam sensor, input and output sensors, and the interface and secondary dash
 * screens. Flag words are expanded with ToReverseBitArray and read bit by bit into booleans, or
 * into small enum fields built from two or three adjacent bits. Record-like blocks are read in a
 * fixed order through a local idx passed by ref, so each read continues where the previous one
 * stopped. Nested parts (flag words, tables, dash items) are handed to helpers as sub-slices of a
 * fixed length, which the helpers read from their own idx of zero. Some methods write straight
 * into Ajuste.Config or Ajuste.Interface; the others fill the object they are given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Interface;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_157 : IConverter
    {
    /// <summary>
    /// Expects an 8-byte flag word; bits 0 to 56 are mapped, and bits 57 to 63 are not read here.
    /// </summary>
    private void AuxOutFlags4_SetData(ByteArray buffer)
    {
        BitArray bits = buffer.ToArray().ToReverseBitArray();
        // A buffer shorter than 64 bits is rejected before any property is assigned, so a short
        // buffer never leaves AuxOutFlags4 partly updated.
        if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
        // Multi-bit fields pass their bits to BitMisc.BitsToInt highest index first, here bit 1
        // then bit 0; the same pattern is used for every packed field below.
        Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(bits.Get(1),bits.Get(0)).TryParseEnum<InjLambdaFastProtModeEnum>();
        Ajuste.Config.AuxOutFlags4.GPS_En = bits[2];
        Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = bits[3];
        Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = bits[4];
        Ajuste.Config.AuxOutFlags4.WheelSpeed_En = bits[5];
        Ajuste.Config.AuxOutFlags4.GPSSpeed_En = bits[6];
        Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = bits[7];
        Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = bits[8];
        Ajuste.Config.AuxOutFlags4.Idle_Speed_En = bits[9];
        Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = bits[10];
        Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = bits[11];
        Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = bits[12];
        Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = bits[13];
        Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = bits[14];
        Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = bits[15];
        Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = bits[16];
        // A single bit selects between the two enum values 0 and 1, with no parsing step.
        Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (Burnout_Initialization_ModeEnum)((bits[17]) ? 1 : 0);
        Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bits[18];
        Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bits[19];
        Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bits[20];
        Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bits[21];
        Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bits[22];
        Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bits[23];
        Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(bits.Get(25),bits.Get(24)).TryParseEnum<GearDetectionAnlModeEnum>();
        Ajuste.Config.AuxOutFlags4.FlexFuel_En = bits[26];
        Ajuste.Config.AuxOutFlags4.MechFuel_En = bits[27];
        Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(bits.Get(29),bits.Get(28)).TryParseEnum<MechFuel_StartModeEnum>();
        Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bits[30];
        Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bits[31];
        Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bits[32];
        Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bits[33];
        Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bits[34];
        Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bits[35];
        Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bits[36];
        // Nitro2_Mode_OLD is the only three-bit field in this word, taking bits 39, 38 and 37.
        Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(bits.Get(39),bits.Get(38),bits.Get(37)).TryParseEnum<FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
        Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bits[40];
        Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)((bits[41]) ? 1 : 0);
        Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bits[42];
        Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(bits.Get(44),bits.Get(43)).TryParseEnum<NitroSwitchModeEnum>();
        Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bits[45];
        Ajuste.Config.AuxOutFlags4.FlyWheel_En = bits[46];
        Ajuste.Config.AuxOutFlags4.ComVar_En = bits[47];
        Ajuste.Config.AuxOutFlags4.VVTI_En = bits[48];
        Ajuste.Config.AuxOutFlags4.Blip_En = bits[49];
        Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bits[50];
        Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(bits.Get(52),bits.Get(51)).TryParseEnum<GearChangeOutDurationModeEnum>();
        Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(bits.Get(54),bits.Get(53)).TryParseEnum<CamSensorDecoderEdgeEnum>();
        Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (DriveshaftResolutionEnum)((bits.Get(55)) ? 1 : 0);
        Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bits.Get(56);
    }

    /// <summary>
    /// Requires a 64-bit word but only maps bits 0 to 27; the enum fields pass their current value
    /// to TryParseEnum along with the decoded number.
    /// </summary>
    private void TractionCtrlFlags_SetData(ByteArray buffer)
    {
        BitArray bits = buffer.ToArray().ToReverseBitArray();
        if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
        Ajuste.Config.TractionCtrlFlags.Enabled = bits[0];
        // Activation_Mode takes three bits, passed as bit 3, then 2, then 1.
        Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(bits[3],bits[2],bits[1]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
        Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bits[4];
        Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bits[5];
        Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bits[6];
        Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bits[7];
        Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(bits[9],bits[8]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
        Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(bits[12],bits[11],bits[10]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
        Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bits[13];
        Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bits[14];
        Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bits[15];
        Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bits[16];
        Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bits[17];
        Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bits[18];
        Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bits[19];
        Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bits[20];
        Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(bits[23],bits[22],bits[21]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);
        Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bits[24];
        Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bits[25];
        Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bits[26];
        Ajuste.Config.TractionCtrlFlags.Output_Inv = bits[27];
    }

    /// <summary>
    /// Decodes a 16-bit flag word into the generic output object passed in, using bits 0 to 11:
    /// three three-bit enum fields and three single flags.
    /// </summary>
    private void GenericOutput_SetData(FlagsType.GenericOutputFlagsType genericOutput, ByteArray buffer)
    {
        BitArray bits = buffer.ToArray().ToReverseBitArray();
        if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
        genericOutput.Enabled = bits[0];
        genericOutput.ActivationMode = BitMisc.BitsToInt(bits[3], bits[2], bits[1]).TryParseEnum(genericOutput.ActivationMode);
        genericOutput.InputSource = BitMisc.BitsToInt(bits[6], bits[5], bits[4]).TryParseEnum(genericOutput.InputSource);
        genericOutput.InputInverted = bits[7];
        genericOutput.OutputMode = BitMisc.BitsToInt(bits[10], bits[9], bits[8]).TryParseEnum(genericOutput.OutputMode);
        genericOutput.OutputInverted = bits[11];
    }

    /// <summary>
    /// The stage block is a 2-byte flag word followed by ten shorts, read in order; changing the
    /// order of these reads shifts every later field.
    /// </summary>
    private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
    {
        int idx = 0;
        // The flag word is read from its own two-byte slice, and idx moves past it so the RPM
        // limits start right after.
        this.MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
        mechFuelStage.RPM_Lo = buffer.ToShort(ref idx);
        mechFuelStage.RPM_Hi = buffer.ToShort(ref idx);
        // The angle and timing values are stored in hundredths, e.g. a raw 1250 becomes 12.5.
        mechFuelStage.Ign_On = buffer.ToShort(ref idx) * 0.01;
        mechFuelStage.Ign_Off = buffer.ToShort(ref idx) * 0.01;
        mechFuelStage.T1_On = buffer.ToShort(ref idx) * 0.01;
        mechFuelStage.T1_Off = buffer.ToShort(ref idx) * 0.01;
        mechFuelStage.T2_On = buffer.ToShort(ref idx) * 0.01;
        mechFuelStage.T2_Off = buffer.ToShort(ref idx) * 0.01;
        mechFuelStage.T3_On = buffer.ToShort(ref idx) * 0.01;
        mechFuelStage.T3_Off = buffer.ToShort(ref idx) * 0.01;
    }

    private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
    {
        BitArray bits = buffer.ToArray().ToReverseBitArray();
        if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
        mechFuelStageFlags.Enabled = bits[0];
        mechFuelStageFlags.Output_Inv = bits[1];
        mechFuelStageFlags.Transbrake_On  = bits[2];
    }

    /// <summary>
    /// Reads a 2-byte VVTI flag word followed by seven shorts: frequency, three duty values and
    /// three PID gains.
    /// </summary>
    private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
    {
        int idx = 0;
        this.VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
        vvti.Output_Freq = buffer.ToShort(ref idx);
        // Duty values are in tenths, e.g. a raw 455 gives 45.5.
        vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
        vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
        vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
        // Gains are in thousandths, e.g. a raw 250 gives 0.25.
        vvti.P_Gain = buffer.ToShort(ref idx) * 0.001;
        vvti.I_Gain = buffer.ToShort(ref idx) * 0.001;
        vvti.D_Gain = buffer.ToShort(ref idx) * 0.001;

    }

    /// <summary>
    /// Bits 1 and 2 form the sensor type, and bit 4 alone becomes the actuator mode through
    /// BitsToInt and TryParseEnum.
    /// </summary>
    private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
    {
        BitArray bits = buffer.ToArray().ToReverseBitArray();
        if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
        vvtiFlags.Enabled = bits[0];
        vvtiFlags.Sensor_Type = BitMisc.BitsToInt(bits.Get(2), bits.Get(1)).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
        vvtiFlags.Output_Inv = bits[3];
        vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(bits.Get(4)).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
    }

    /// <summary>
    /// The table is rebuilt from scratch: it is cleared and then filled with exactly
    /// CAMSYNCSETUPTABLECAPACITY items keyed 0 upward, each read as two unsigned shorts.
    /// </summary>
    private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
    {
        int idx = 0;
        // Without the Clear, Add with keys already present would collide with the entries from an
        // earlier decode.
        camSyncTeethTable.Table.Clear();
        for (int iTable = 0; iTable < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; iTable++)
        {
            var newTableItem = new CamSyncSetupItem();
            // Tooth positions are stored in tenths, e.g. a raw 365 becomes 36.5.
            newTableItem.TeethStart = Convert.ToDouble(buffer.ToUShort(ref idx)) / 10.0;
            newTableItem.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref idx)) / 10.0;
            camSyncTeethTable.Table.Add(iTable, newTableItem);
        }
    }

    /// <summary>
    /// Layout is a 2-byte flag word, three shorts (position and tolerance in tenths, the window as
    /// a raw value), and then a 32-byte teeth table.
    /// </summary>
    private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
    {
        int idx = 0;
        CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
        camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
        camSensor.Sensor_Window = buffer.ToShort(ref idx);
        camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
        // The teeth table gets a 32-byte slice, read as pairs of four bytes each by
        // CamSyncTeethTable_SetData.
        this.CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref idx, 32));
    }

    /// <summary>
    /// Bit 0 selects the border enum directly; bits 2 and 1 are combined into the mode.
    /// </summary>
    private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
    {
        BitArray bits = buffer.ToArray().ToReverseBitArray();
        if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
        camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum)((bits.Get(0)) ? 1 : 0);
        camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(bits.Get(2), bits.Get(1)).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
    }

    /// <summary>
    /// Reads two unsigned shorts as enum codes for function and mode, then a 32-bit PWM time base;
    /// name is not used in the decoding.
    /// </summary>
    private void OutSensorSetData(OutSensor outSensor, String name, ByteArray buffer)
    {
        try
        {
            int idx = 0;
            // The unsigned value is cast to int before TryParseEnum, which also receives the
            // current OutputFunction.
            outSensor.OutputFunction = ((int)buffer.ToUShort(ref idx)).TryParseEnum(outSensor.OutputFunction);
            outSensor.OutputMode = ((int)buffer.ToUShort(ref idx)).TryParseEnum(outSensor.OutputMode);
            outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
        }
        catch (Exception e)
        {
            throw e;
        }
    }


    /// <summary>
    /// Decodes one input sensor record in strict field order, including a nested channel-config
    /// word, a 128-byte linearization table and three fixed-width text fields.
    /// </summary>
    private void InSensorSetData(InSensor inSensor, String name, ByteArray buffer)
    {
        try
        {
            int idx = 0;
            inSensor.SensorType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.SensorType);
            inSensor.MeasureType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.MeasureType);
            inSensor.OffSet = buffer.ToShort(ref idx);
            // The channel configuration sits between OffSet and Maximum as its own 2-byte word.
            this.ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));
            inSensor.Maximum = buffer.ToShort(ref idx);
            inSensor.Minimum = buffer.ToShort(ref idx);
            // The linearization table gets exactly 128 bytes, and LineaTableSize follows right
            // after it.
            this.LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));
            inSensor.LineaTableSize = buffer.ToShort(ref idx);
            // These two fields are single bytes, so idx moves forward by one for each.
            inSensor.AvrgPoints = buffer[idx++];
            inSensor.DeltaPercentSamples = buffer[idx++];
            inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
            inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
            inSensor.FreqMult = buffer.ToUShort(ref idx);
            inSensor.FreqDiv = buffer.ToUShort(ref idx);
            inSensor.DigitalConfig = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.DigitalConfig);
            // Unit, description and short description are fixed-width fields of 3, 21 and 8 bytes;
            // NUL padding is stripped so shorter texts do not keep trailing zeros.
            inSensor.SensorUnit = buffer.SubArrayFromRefIdx(ref idx, 3).ToArray().GetString().Replace("\0","");
            inSensor.SensorDescription = buffer.SubArrayFromRefIdx(ref idx, 21).ToArray().GetString().Replace("\0","");
            inSensor.SensorShortDesc = buffer.SubArrayFromRefIdx(ref idx, 8).ToArray().GetString().Replace("\0","");
            inSensor.SensorDivider = buffer.ToUShort(ref idx);
            inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
            inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
            inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));
            inSensor.Vago_01 = buffer.ToUShort(ref idx);
            // A zero divider read from the buffer is stored as 1, so SensorDivider is never left
            // at zero after this method.
            if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// Decodes a 16-bit channel word; two-bit fields are rebuilt with BitArray.CopyTo instead of
    /// BitMisc.BitsToInt.
    /// </summary>
    private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
    {
        var bits = buffer.ToArray().ToReverseBitArray();
        if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

        byte[] chModeValue = new byte[1];
        // Element 0 of this new BitArray is bits[1] and element 1 is bits[0], and CopyTo puts
        // element 0 in the lowest bit of the byte, so the value is bits[1] + 2×bits[0]; with only
        // bit 0 set it is 2.
        BitArray chModeBits = new BitArray(new[] { bits.Get(1), bits.Get(0) });
        // CopyTo needs a one-byte target array, since the value lands in byte 0.
        chModeBits.CopyTo(chModeValue, 0);
        inSensor.ChConfig.ChMode = ((int)chModeValue[0]).TryParseEnum(inSensor.ChConfig.ChMode);
        inSensor.ChConfig.LineaTableEnabled = bits[2];
        byte[] chOffSetValue = new byte[1];
        BitArray chOffSetBits = new BitArray(new[] { bits.Get(4), bits.Get(3) });
        chOffSetBits.CopyTo(chOffSetValue, 0);
        inSensor.ChConfig.ChOffSet = ((int)chOffSetValue[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);

        inSensor.ChConfig.MaxMinEnabled = bits[5];
        inSensor.ChConfig.PercentMode = bits[6];
        inSensor.ChConfig.PuSel = bits[7];
        inSensor.ChConfig.DigitalInverted = bits[8];
        inSensor.ChConfig.DigitalFilter_EN = bits[9];
        inSensor.ChConfig.Calibrated = bits[10];
    }

    /// <summary>
    /// The 128-byte table is stored column-wise: first IN_SENSOR_SIZE unsigned shorts for the first
    /// coordinate of each point, then IN_SENSOR_SIZE signed shorts for the second, not interleaved
    /// pairs.
    /// </summary>
    private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
    {
        inSensor.LineaTable.Tabela.Clear();
        int idx = 0;

        List<Double> tableBufferRPM = new List<Double>();
        // The first pass buffers every first-coordinate value, because the matching second values
        // only come after all of them.
        for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
        {
            tableBufferRPM.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
        }

        // The second pass keeps reading with the same idx, so item i pairs the i-th buffered value
        // with the i-th signed short.
        for (int iTable = 0; iTable < InSensorLineaTable.IN_SENSOR_SIZE; iTable++)
        {
            InSensorLineaItem newTableItem = new InSensorLineaItem(tableBufferRPM[iTable],
                                                                    Convert.ToDouble(buffer.ToShort(ref idx)));
            inSensor.LineaTable.Tabela.Add(newTableItem);
        }
    }

    /// <summary>
    /// Reads the interface block: a 4-byte flag word, ten shorts of settings, one fixed-size record
    /// per dash item, and then demo time, flow unit text, dash count and flow unit.
    /// </summary>
    private void InterfaceSetData( ByteArray buffer)
    {
        try
        {
            int idx = 0;
            // The interface flags take four bytes here, which InterfaceFlags_SetData checks as at
            // least 32 bits.
            this.InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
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
            // The number of dash records read comes from the length of the existing DashItems
            // array, and each record uses InterfaceDashItem.SIZE_BYTES bytes, so that array's
            // length sets where DemoTime is found.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
            {
                this.DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }

            Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
            // The flow unit is a 4-byte text field with NUL padding removed.
            Ajuste.Interface.FuelFlowUnit = buffer.SubArrayFromRefIdx(ref idx, 4).ToArray().GetString().Replace("\0","");
            Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idx);
            Ajuste.Interface.UnitFlow = buffer.ToShort(ref idx);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// Reads one dash item record as a sequence of shorts and unsigned shorts; enum codes are cast
    /// to int and passed to TryParseEnum with the current value.
    /// </summary>
    private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
    {
        int idx = 0;
        interfaceDashItem.Row = buffer.ToShort(ref idx);
        interfaceDashItem.Column = buffer.ToShort(ref idx);
        interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.ComponentType);
        interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.DashItem);
        var auxShort = buffer.ToShort(ref idx);
        interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
        interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
        interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.AlarmType);
        interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
        interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
        interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
    }

    /// <summary>
    /// Writes the decoded flags straight into Ajuste.Interface.InterfaceFlags; bits 2 and 3, and
    /// bits above 13, are not read here.
    /// </summary>
    private void InterfaceFlags_SetData(ByteArray buffer)
    {
        var bits = buffer.ToArray().ToReverseBitArray();
        if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
        byte[] buzzerModeValue = new byte[1];
        // The buzzer mode is built the same way as the channel mode: the value is bits[1] +
        // 2×bits[0].
        BitArray buzzerModeBits = new BitArray(new[] { bits.Get(1), bits.Get(0) });
        buzzerModeBits.CopyTo(buzzerModeValue, 0);
        Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)buzzerModeValue[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);
        // Boolean flags continue from bit 4.
        Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];
        Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];
        Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];
        Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];
        Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];

        byte[] backLightModeValue = new byte[1];
        // Elements are bits 11, 10, 9, so the value is bits[11] + 2×bits[10] + 4×bits[9]; with
        // only bit 9 set it is 4, with only bit 11 set it is 1.
        BitArray backLightModeBits = new BitArray(new[] { bits.Get(11), bits.Get(10), bits.Get(9) });
        backLightModeBits.CopyTo(backLightModeValue, 0);
        Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)backLightModeValue[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);
        Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];
        Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];
    }

    /// <summary>
    /// Fills the secondary dash screen from consecutive dash item records, with no header or flag
    /// word before them.
    /// </summary>
    private void DashSecondary_1_SetData(ByteArray buffer)
    {
        try
        {
            int idx = 0;
            // The record count is the length of DashItems_Secondary_1, and each record takes
            // InterfaceDashItem.SIZE_BYTES from the shared idx.
            for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                this.DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
        }
        catch(Exception e)
        {
            throw e;
        }
    }
    }

}
