/*
 * Turns one selected block of the adjustment data in Ajuste into a ByteArray, picked by a
 * RamParameterType value. GetBuffer is a single dispatcher. Each case takes its source from
 * Ajuste: engine, interface, dashboard, CAN, logging, LED or security settings, I/O sensor
 * settings, fast-adjust scalars, or one of the many lookup tables. It passes that source to the
 * matching helper of this partial class and feeds the result to Add on a new ByteArray. Every
 * table case goes through EcuTableGetBuffer with the table, a name string and three
 * EcuTable.ValueTypeEnum values chosen per table. Parameters without a case give null, and any
 * exception raised while building is rethrown under the parameter's name.
 */
using System;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_158 : IConverter
	{
		/// <summary>
		/// Builds the buffer for one parameter per call from whatever Ajuste holds at that moment,
		/// so edits to Ajuste must be made before calling. It has three outcomes. A handled
		/// parameter returns the ByteArray its case filled. A RamParameterType with no case returns
		/// null, not an empty buffer. A failure inside any case throws a new Exception that wraps
		/// the original. Callers must therefore check for null before using the result and must
		/// look at InnerException to find the real cause of a failure.
		/// </summary>
		public ByteArray GetBuffer(RamParameterType ramParameter)
		{
			// A new instance on every call, so nothing carries over from an earlier parameter.
			// Every handled case writes into this one object through Add. OutputConfig calls Add
			// 32 times in a fixed order, and every other handled case calls it once. Only the
			// default branch replaces the instance, setting it to null.
			ByteArray byteArray = new ByteArray();

			// The try covers the whole switch. A failure in any helper or conversion, even one
			// partway through the 32 OutputConfig calls, leaves by way of the catch, so a partly
			// filled buffer is never returned to the caller.
			try
			{
				// Each case ends in break, so cases never fall through into one another. A
				// RamParameterType member with no case here reaches default and makes GetBuffer
				// return null without throwing. A new parameter added to the enum therefore sends
				// nothing until it gets its own case in this switch.
				switch (ramParameter)
				{
					// EngineConfig and EngineConfig_v2 are separate parameters served by separate
					// helpers, ConfigGetBuffer and Config_V2_GetBuffer. Neither helper takes an
					// argument, and asking for one never includes the other's bytes.
					case RamParameterType.EngineConfig:
						byteArray.Add(ConfigGetBuffer());
						break;

					// The _v2 block has a case and a helper of its own. A caller that needs both
					// engine blocks has to make two GetBuffer calls and receives two separate
					// buffers.
					case RamParameterType.EngineConfig_v2:
						byteArray.Add(Config_V2_GetBuffer());
						break;

					// Thirty-two output configurations go into one buffer in this exact order:
					// A1–A8, B1–B8, C1–C4, then A9–A16, then C5–C8. All of them go to Add on the
					// same ByteArray in sequence. Moving, adding or removing a line therefore
					// changes where every later output sits in the buffer. Each call passes the
					// Config_ object from Ajuste.IOSensors together with a string that matches its
					// property name.
					case RamParameterType.OutputConfig:
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        // The B group comes straight after A8. The A numbering only resumes after
                        // the C1–C4 group, so neither the A outputs nor the C outputs are
                        // contiguous in this sequence.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // C1–C4 sit between B8 and A9. Keep them here; sorting the block by name
                        // would give a different byte order.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9 to A16 come after C4 rather than after A8. Keeping this placement
                        // matters as much as the order inside the group, because it sets the
                        // position of each of these eight entries in the buffer.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // C5–C8 close the block. The total is 8 + 8 + 4 + 8 + 4 = 32 calls to
                        // OutSensorGetBuffer for a single OutputConfig request.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        break;

					// Sensor inputs are served one per parameter. SensorNConfig maps to
					// Ajuste.IOSensors.Config_In_N for N from 1 to 20, each through
					// InSensorGetBuffer with the matching name string. This differs from the
					// outputs above, which all travel together under OutputConfig. If the number
					// in a case label and the number of the Config_In_ property ever stop
					// matching, the wrong sensor's settings are sent and no error is raised.
					case RamParameterType.Sensor1Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
						break;

					case RamParameterType.Sensor2Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
						break;

					case RamParameterType.Sensor3Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
						break;

					case RamParameterType.Sensor4Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
						break;

					case RamParameterType.Sensor5Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
						break;

					case RamParameterType.Sensor6Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
						break;

					case RamParameterType.Sensor7Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
						break;

					case RamParameterType.Sensor8Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
						break;

					case RamParameterType.Sensor9Config:
                        // Sensor9Config and Sensor10Config follow the same pattern, one Config_In_
                        // entry each. A buffer built here holds one input's settings, never a
                        // range of inputs.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;

                    case RamParameterType.Sensor10Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;

                    case RamParameterType.Sensor11Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
						break;

                    case RamParameterType.Sensor12Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
						break;

                    case RamParameterType.Sensor13Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
						break;

                    case RamParameterType.Sensor14Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
						break;

                    case RamParameterType.Sensor15Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
						break;

                    case RamParameterType.Sensor16Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
						break;

                    case RamParameterType.Sensor17Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
						break;

                    case RamParameterType.Sensor18Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
						break;

                    case RamParameterType.Sensor19Config:
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
						break;

                    case RamParameterType.Sensor20Config:
						// Config_In_20 is the highest input handled here. Any sensor parameter
						// without a case in this switch falls through to default and returns null.
						byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
						break;

					// The interface, secondary dashboard, CAN, sensor-settings and log parameters
					// each call a helper that takes no argument. Which data those helpers read is
					// decided inside them; GetBuffer only passes their result to Add.
					case RamParameterType.InterfaceConfig:
						byteArray.Add(InterfaceGetBuffer());
						break;

					// The three secondary dashboard parameters call three distinct helpers, one
					// per screen number. Asking for screen 2 returns only what
					// DashSecondary_2_GetBuffer produces.
					case RamParameterType.Dashboard_Secondary_1:
						byteArray.Add(DashSecondary_1_GetBuffer());
						break;

					case RamParameterType.Dashboard_Secondary_2:
						byteArray.Add(DashSecondary_2_GetBuffer());
						break;

					case RamParameterType.Dashboard_Secondary_3:
						byteArray.Add(DashSecondary_3_GetBuffer());
						break;

					// CanSettings and SensorsSettings each have their own helper. SensorsSettings
					// is a different parameter from the per-input SensorNConfig cases above and
					// does not call InSensorGetBuffer.
					case RamParameterType.CanSettings:
						byteArray.Add(CanSettingsGetBuffer());
						break;

					case RamParameterType.SensorsSettings:
						byteArray.Add(SensorsSettingsGetBuffer());
						break;

					// LogConfig is served by DataloggerGetBuffer. FTManager_DataloggerSettings,
					// near the end of the switch, uses a different helper,
					// DataloggerFTManagerSettingsGetBuffer, so the two parameters are not
					// interchangeable.
					case RamParameterType.LogConfig:
						byteArray.Add(DataloggerGetBuffer());
						break;

					// Fast-adjust values are sent as an Int16 count of tenths: dividing by 0.1
					// turns 2.5 into 25 and -3.7 into -37. Convert.ToInt16 rounds to the nearest
					// whole number, with halves going to the even neighbour, rather than
					// truncating. A quotient that floating point leaves just below a whole number,
					// such as 12.9999…, still becomes 13. A value outside about ±3276.7 gives more
					// tenths than an Int16 holds, so Convert throws OverflowException and the
					// catch below rewraps it.
					case RamParameterType.InjFastAdjustA:
						byteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
						break;

					// Bank B uses the same tenths scaling as bank A. The two banks are separate
					// parameters, so each request carries only one short value.
					case RamParameterType.InjFastAdjustB:
						byteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
						break;

					// Ignition fast adjust uses the same /0.1 scaling; 1.5 becomes 15, for
					// example. Unlike every table case, these three fast-adjust cases call no
					// helper. They give Add a single short value directly.
					case RamParameterType.IgnFastAdjust:
						byteArray.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
						break;

					// Every table case passes four things to EcuTableGetBuffer: the table object
					// from Ajuste, a name string, and three EcuTable.ValueTypeEnum values whose
					// meaning is defined by that helper and whose order matters. For the legacy
					// main MAP tables the three values are M_1, M_1000, M_1000. If a case is
					// copied for a new table without checking these values, that table is sent
					// with another table's settings, and nothing in this method will notice.
					case RamParameterType.Inj_Main_MAP_TableA_Legacy:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_MainMapTable_A_Legacy,
							"Inj_MainMapTable_A_Legacy",
							EcuTable.ValueTypeEnum.M_1,
							EcuTable.ValueTypeEnum.M_1000,
							EcuTable.ValueTypeEnum.M_1000));
						break;

					// Bank B reuses bank A's three values exactly. The same holds for the other
					// A/B pairs further down: main MAP and TPS, dead time, and closed loop.
					case RamParameterType.Inj_Main_MAP_TableB_Legacy:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_MainMapTable_B_Legacy,
							"Inj_MainMapTable_B_Legacy",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					// The TPS-keyed main tables differ from the MAP-keyed ones only in the middle
					// value, M_10 instead of M_1000. The same MAP/TPS difference in the middle
					// position appears again in the lambda, closed-loop, lambda-limit and ignition
					// main and auxiliary pairs below.
					case RamParameterType.Inj_Main_TPS_TableA_Legacy:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_MainTpsTable_A_Legacy,
							"Inj_MainTpsTable_A_Legacy",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.Inj_Main_TPS_TableB_Legacy:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_MainTpsTable_B_Legacy,
							"Inj_MainTpsTable_B_Legacy",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					// The legacy auxiliary RPM table uses M_1, M_1, M_10. It shares these values
					// with the injection cylinder-trim RPM table, Inj_Fase and the ignition
					// cylinder-trim table, not with the main injection tables above it.
					case RamParameterType.Inj_Aux_RPM_Table_Legacy:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_AuxRpmTable_Legacy,
							"Inj_AuxRpmTable_Legacy",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The non-legacy main tables are separate parameters with their own Ajuste
					// properties, such as Inj_MainMap_A_Table, yet they use the same three values
					// as their _Legacy counterparts. Asking for one family never sends the other.
					case RamParameterType.Inj_Main_MAP_TableA:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_MainMap_A_Table,
							"Inj_MainMap_A_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.Inj_Main_MAP_TableB:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_MainMap_B_Table,
							"Inj_MainMap_B_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.Inj_Main_TPS_TableA:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_MainTps_A_Table,
							"Inj_MainTps_A_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.Inj_Main_TPS_TableB:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_MainTps_B_Table,
							"Inj_MainTps_B_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					// The idle TPS table keeps M_1000 in last place like the main tables but has
					// M_1 in the middle, where the TPS main tables have M_10.
					case RamParameterType.Inj_TPSIdle_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_TpsIdle_Table,
							"Inj_TpsIdle_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					// The auxiliary injection tables end in M_10 rather than M_1000. The MAP one
					// keeps M_1000 in the middle. The TPS and both temperature tables that follow
					// all use M_1, M_10, M_10.
					case RamParameterType.Inj_Aux_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_AuxMap_Table,
							"Inj_AuxMap_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Inj_Aux_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_AuxTps_Table,
							"Inj_AuxTps_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Inj_Aux_EngineTemp_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_AuxEngTemp_Table,
							"Inj_AuxEngTemp_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Inj_Aux_AirTemp_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_AuxAirTemp_Table,
							"Inj_AuxAirTemp_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The property and the name string are both spelled Inj_FirtPulse_Table, while
					// the enum member is Inj_FirstPulse_Table, so a text search for one spelling
					// misses the other. Its last value is M_1, unlike the auxiliary tables around
					// it.
					case RamParameterType.Inj_FirstPulse_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_FirtPulse_Table,
							"Inj_FirtPulse_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					// The engine-start table uses M_1, M_10, M_10, the same as the auxiliary TPS
					// and temperature tables just above.
					case RamParameterType.Inj_EngineStart_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_EngineStart_Table,
							"Inj_EngineStart_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The post-start enrichment table starts with M_10. Along with the fast and
					// decay pulse tables below, it is one of the few injection tables here whose
					// first value is M_10; the cylinder-trim MAP table and several flex-fuel
					// tables are the others that do not start with M_1.
					case RamParameterType.Inj_Enrich_PostStart_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_EnrichPostStart_Table,
							"Inj_EnrichPostStart_Table",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Inj_CylinderTrim_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table,
							"Inj_CylinderTrim_Rpm_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// Here M_1000 moves to the first position, while the RPM cylinder-trim table
					// above starts with M_1. The three values are set table by table, not by one
					// rule shared across tables, so each new case has to be checked on its own.
					case RamParameterType.Inj_CylinderTrim_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_CylinderTrim_Map_Table,
							"Inj_CylinderTrim_Map_Table",
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The fast and decay pulse tables share M_10, M_1, M_1000. Both end in M_1000
					// like the main injection tables, but their middle value is M_1.
					case RamParameterType.Inj_FastInjectPulse_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_FastPulse_Table,
							"Inj_FastPulse_Table",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.Inj_DecayInjectPulse_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_DecayPulse_Table,
							"Inj_DecayPulse_Table",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					// The dead-time pair uses M_1, M_100, M_1000. The lambda time table and the
					// ignition dwell table below use the same three values.
					case RamParameterType.Inj_DeadTime_TableA:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_DeadTime_A_Table,
							"Inj_DeadTime_A_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.Inj_DeadTime_TableB:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_DeadTime_B_Table,
							"Inj_DeadTime_B_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					// Inj_Fase uses the same name for the enum member, the property and the
					// string, and it shares M_1, M_1, M_10 with the cylinder-trim RPM table.
					case RamParameterType.Inj_Fase:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_Fase,
							"Inj_Fase",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The lambda target pair ends in M_1000, the same as the main injection pair.
					// The closed-loop pairs after it end in M_10 instead, even though their middle
					// values follow the same MAP/TPS split.
					case RamParameterType.Inj_Map_Lambda_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_MapLambda_Table,
							"Inj_MapLambda_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.Inj_Tps_Lambda_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_TpsLambda_Table,
							"Inj_TpsLambda_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.Inj_ClosedLoop_MAP_TableA:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table,
							"Inj_ClosedLoop_MAP_A_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Inj_ClosedLoop_MAP_TableB:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table,
							"Inj_ClosedLoop_MAP_B_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Inj_ClosedLoop_TPS_TableA:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table,
							"Inj_ClosedLoop_TPS_A_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Inj_ClosedLoop_TPS_TableB:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table,
							"Inj_ClosedLoop_TPS_B_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The lambda-limit tables repeat the closed-loop values exactly: M_1, M_1000,
					// M_10 for MAP and M_1, M_10, M_10 for TPS.
					case RamParameterType.Inj_LambdaLimitsMap_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_LambdaLimitsMap_Table,
							"Inj_LambdaLimitsMap_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Inj_LambdaLimitsTps_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_LambdaLimitsTps_Table,
							"Inj_LambdaLimitsTps_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// In this lambda group the position of M_100 shifts. The time table has it in
					// the middle, the time-stage table has it first, and the time-limits table has
					// it in the middle but ends in M_10. The RPM-stage table has no M_100 at all.
					case RamParameterType.Inj_Lambda_Time_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_LambdaTime_Table,
							"Inj_LambdaTime_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_LambdaRpmStage_Table,
							"Inj_LambdaRpmStage_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_LambdaTimeStage_Table,
							"Inj_LambdaTimeStage_Table",
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_LambdaTimeLimits_Table,
							"Inj_LambdaTimeLimits_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The flex-fuel tables put M_1000 or M_10 in the first position and M_10 in
					// the middle. The MAP and TPS tables end in M_10, the start-prime and fast
					// tables use M_1, M_10, M_10, and the lambda pair ends in M_1000.
					case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_FlexFuel_MainMap_Table,
							"Inj_FlexFuel_MainMap_Table",
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table,
							"Inj_FlexFuel_MainTPS_Table",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Inj_FlexFuel_StartPrime_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table,
							"Inj_FlexFuel_StartPrime_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Inj_FlexFuel_Fast_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_FlexFuel_Fast_Table,
							"Inj_FlexFuel_Fast_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table,
							"Inj_FlexFuel_LambdaMap_Table",
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table,
							"Inj_FlexFuel_LambdaTPS_Table",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					// The gearbox group reads from Ajuste.FuncTables rather than InjTables. The
					// gear-change and lockup tables end in M_1, while the line-pressure, trim and
					// accumulator tables end in M_10.
					case RamParameterType.AutoGBox_GearChange_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.AutoGearbox_GearChange_Table,
							"AutoGearbox_GearChange_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					case RamParameterType.AutoGBox_LnPres_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.AutoGearbox_LinePress_Table,
							"AutoGearbox_LinePress_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table,
							"AutoGearbox_LinePress_TempTrim_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table,
							"AutoGearbox_LinePress_ChangeTrim_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.AutoGBox_Accumulator_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.AutoGearbox_Accumulator_Table,
							"AutoGearbox_Accumulator_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The enum member is Lockup_Tbl, the property is Lockup_Table and the string
					// passed is "AutoGearbox_Lockup_Table". The string is written out here, not
					// taken from the property name.
					case RamParameterType.Lockup_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Lockup_Table,
							"AutoGearbox_Lockup_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					// The ProNitro group draws from three containers: InjTables for the A,
					// pressure and cylinder tables; IgnTables for the ignition table; and
					// FuncTables for the stage and cut tables. The case label alone does not show
					// which container holds the data.
					case RamParameterType.Inj_ProN_TableA:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_ProNitroA_Table,
							"Inj_ProNitroA_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.Inj_ProN_Press_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_ProNitroPress_Table,
							"Inj_ProNitroPress_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Inj_ProN_Cylinder_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.InjTables.Inj_ProNitroCylinder_Table,
							"Inj_ProNitroCylinder_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Ign_ProN_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_ProNitro_Table,
							"Ign_ProNitro_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The stage-time table and the injection and ignition off tables use M_1, M_1,
					// M_100. The stage-RPM table uses M_1 in all three places.
					case RamParameterType.ProN_Stages_Time_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_ProNitroStagesTime_Table,
							"Func_ProNitroStagesTime_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100));
						break;

					case RamParameterType.ProN_Stages_RPM_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_ProNitroStagesRPM_Table,
							"Func_ProNitroStagesRPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					case RamParameterType.ProNitro_Inj_Off_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_ProNitroInjOff_Table,
							"Func_ProNitroInjOff_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100));
						break;

					case RamParameterType.ProNitro_Ign_Off_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_ProNitroIgnOff_Table,
							"Func_ProNitroIgnOff_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100));
						break;

					// The legacy ignition tables follow the injection pattern: the RPM table uses
					// M_1, M_1, M_10; the MAP table has M_1000 in the middle; the TPS table has
					// M_10 there. All three end in M_10.
					case RamParameterType.Ign_Main_RPM_Table_Legacy:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_MainRpmTable_Legacy,
							"Ign_MainRpmTable_Legacy",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Ign_Aux_MAP_Table_Legacy:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_AuxMapTable_Legacy,
							"Ign_AuxMapTable_Legacy",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Ign_Aux_TPS_Table_Legacy:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_AuxTpsTable_Legacy,
							"Ign_AuxTpsTable_Legacy",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The current ignition main and auxiliary pairs use the same values as the
					// legacy auxiliary pair, M_1000 or M_10 in the middle and M_10 at the end.
					case RamParameterType.Ign_Main_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_MainMap_Table,
							"Ign_MainMap_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Ign_Main_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_MainTps_Table,
							"Ign_MainTps_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Ign_Aux_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_AuxMap_Table,
							"Ign_AuxMap_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Ign_Aux_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_AuxTps_Table,
							"Ign_AuxTps_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The ignition temperature tables use M_1, M_10, M_10, matching their
					// injection counterparts above.
					case RamParameterType.Ign_Aux_EngineTemp_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_AuxEngTemp_Table,
							"Ign_AuxEngTemp_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Ign_Aux_AirTemp_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_AuxAirTemp_Table,
							"Ign_AuxAirTemp_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Ign_CylinderTrim_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_CylinderTrim_Table,
							"Ign_CylinderTrim_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The plain dwell table shares M_1, M_100, M_1000 with the injection dead-time
					// tables. The dwell-by-voltage tables further down differ in their first
					// value.
					case RamParameterType.Ign_Dwell_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_Dwell_Table,
							"Ign_Dwell_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					// The rotary time-split pair keeps the same MAP/TPS split in the middle
					// position, ending in M_10.
					case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table,
							"Ign_RotaryTimeSplitMap_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table,
							"Ign_RotaryTimeSplitTps_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// Of the three dwell tables, only the MAP/voltage one starts with M_1000. The
					// RPM/voltage table and the plain dwell table start with M_1, and all three
					// continue with M_100 and M_1000.
					case RamParameterType.Ign_Dwell_Map_Volt_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table,
							"Ign_Dwell_Map_Volt_Table",
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table,
							"Ign_Dwell_Rpm_Volt_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					// The energy table is one of the few here that end in M_1 while having M_1000
					// in the middle.
					case RamParameterType.Ign_Energy_Rpm_Map_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table,
							"Ign_Energy_Rpm_Map_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					// The enum member is Ign_Startup_Table, but the property and string are
					// Ign_Startup_Temp_Table.
					case RamParameterType.Ign_Startup_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_Startup_Temp_Table,
							"Ign_Startup_Temp_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The ignition flex-fuel pair repeats the first-position values of the
					// injection flex-fuel main pair, M_1000 for MAP and M_10 for TPS, followed by
					// M_10, M_10.
					case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table,
							"Ign_FlexFuel_MainMap_Table",
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table,
							"Ign_FlexFuel_MainTPS_Table",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Ign_MechFuel_Stages_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.IgnTables.Ign_MechFuel_Stages_Table,
							"Ign_MechFuel_Stages_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The time-keyed function tables share M_100 in the middle. The rev limiter
					// ends in M_1, while the timing-retard and enrichment tables end in M_10.
					case RamParameterType.Time_Based_RevLimiter_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table,
							"Func_TimeBasedRevLimiter_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					case RamParameterType.Time_TimingRetard_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_TimeTimingRetard_Table,
							"Func_TimeTimingRetard_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Time_Enrichment_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_TimeEnrichment_Table,
							"Func_TimeEnrichment_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The nitro and boost control tables follow the same pattern. The RPM and
					// speed tables use M_1, M_1, M_10, and the time tables use M_1, M_100, M_10.
					case RamParameterType.Nitro_RPM_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_NitroRpmCtrl_Table,
							"Func_NitroRpmCtrl_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Nitro_Time_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_NitroTimeCtrl_Table,
							"Func_NitroTimeCtrl_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Nitro_Speed_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_NitroSpeedCtrl_Table,
							"Func_NitroSpeedCtrl_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Boost_RPM_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_BoostRpmCtrl_Table,
							"Func_BoostRpmCtrl_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Boost_Time_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_BoostTimeCtrl_Table,
							"Func_BoostTimeCtrl_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Boost_Speed_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_BoostSpeedCtrl_Table,
							"Func_BoostSpeedCtrl_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The two-step spool table uses the MAP-style middle value M_1000 and ends in
					// M_10.
					case RamParameterType.Two_Step_Spool_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_TwoStepSpool_Table,
							"Func_TwoStepSpool_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The nitro retard and enrichment tables use M_1, M_1, M_10 for retard, M_1,
					// M_1000, M_10 for MAP enrichment and M_1, M_10, M_10 for TPS enrichment. The
					// Nitro2 tables further down repeat these values one for one.
					case RamParameterType.Nitro_TimingRetard_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_NitroTimingRetard_Table,
							"Func_NitroTimingRetard_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Nitro_Enrichment_MAP_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_NitroEnrichMap_Table,
							"Func_NitroEnrichMap_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Nitro_Enrichment_TPS_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_NitroEnrichTps_Table,
							"Func_NitroEnrichTps_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The ETC slew and reference tables and both idle position-target tables share
					// M_1, M_10, M_10. The post-start position table instead uses M_1, M_1, M_10.
					case RamParameterType.ETC_Slew_Control_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_EtcSlewControl_Table,
							"Func_EtcSlewControl_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.ETC_Ref_Control_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_EtcReferenceControl_Table,
							"Func_EtcReferenceControl_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Idle_Target_Pos_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_IdleTargetPosition_Table,
							"Func_IdleTargetPosition_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Idle_Target_Pos_ETC_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table,
							"Func_IdleTargetPosition_ETC_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Idle_PostStart_Pos_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_IdlePostStartPosition_Table,
							"Func_IdlePostStartPosition_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The idle target RPM table ends in M_1, and the post-start RPM table uses M_1
					// in all three places.
					case RamParameterType.Idle_Target_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_IdleTargetRPM_Table,
							"Func_IdleTargetRPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					case RamParameterType.Idle_PostStart_RPMTable:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_IdlePostStartRPM_Table,
							"Func_IdlePostStartRPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					// The enum member has no NEW in its name, while the property and string carry
					// _NEW_. Gear_Retard, Gear_Enrich, Gear_Change_Enrichment, Gear_Change_Retard
					// and LedBar_RPM all send these NEW tables.
					case RamParameterType.Gear_Retard_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_GearRetard_NEW_Table,
							"Func_GearRetard_NEW_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// In the crankshaft and driveshaft time tables the middle value is M_100
					// throughout. The retard-value tables end in M_10, and the RPM, speed,
					// rev-limiter and cut tables end in M_1.
					case RamParameterType.CrkShf_TmrRetValue_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table,
							"Func_CrankShaftTimeRetardValue_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.CrkShf_TmrRetRPM_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table,
							"Func_CrankShaftTimeRetardRPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					// The driveshaft tables come in Sup/Inf pairs: value, RPM and speed each have
					// one of each. Both tables in a pair use the same three values and differ only
					// in their source and string.
					case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table,
							"Func_DriveShaftTimeRetardValueSup_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table,
							"Func_DriveShaftTimeRetardValueInf_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table,
							"Func_DriveShaftTimeRetardRPMSup_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1));

						break;

					case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table,
							"Func_DriveShaftTimeRetardRPMInf_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table,
							"Func_DriveShaftTimeRevLimiterRPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					// Gear enrichment uses M_1, M_1, M_10, the same as gear retard. The
					// gear-change enrichment table below has M_100 in the middle instead.
					case RamParameterType.Gear_Enrich_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_GearEnrich_NEW_Table,
							"Func_GearEnrich_NEW_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table,
							"Func_DriveShaftTimeRetardSpeedSup_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table,
							"Func_DriveShaftTimeRetardSpeedInf_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table,
							"Func_DriveShaftTimeRevLimiterSpeed_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					case RamParameterType.Gear_Change_Enrichment_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table,
							"Func_GearChangeEnrichment_NEW_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
					case RamParameterType.Nitro_PWMBased_Enrich_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table,
							"Func_NitroPWMBasedEnrichment_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        byteArray.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table,
                            "Func_NitroPWMBasedRetard_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The three time cut tables, crankshaft rev limiter, driveshaft rev limiter
                    // and driveshaft speed limiter, all use M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table,
							"Func_CrankShaftTimeRevLimiterCut_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					case RamParameterType.DrvShf_Time_RevLim_Cut:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table,
							"Func_DriveShaftTimeRevLimiterCut_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					case RamParameterType.DrvShf_Time_SpdLim_Cut:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table,
							"Func_DriveShaftTimeSpdLimiterCut_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					// The name strings for the three wastegate tables carry a Func_ prefix that
					// their FuncTables property names do not have. The target-time table uses M_1,
					// M_100, M_1000.
					case RamParameterType.Wstgt_Target_Time_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Time_Table,
							"Func_Wstgt_Target_Time_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					// The wastegate dead-time table uses M_100, M_1000, M_100, a set of values no
					// other case in this switch uses.
					case RamParameterType.Wstgt_DeadTime_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_DeadTime_Table,
							"Func_Wstgt_DeadTime_Table",
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_100));
						break;

					case RamParameterType.Wstgt_Target_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_RPM_Table,
							"Func_Wstgt_Target_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					// The generic PWM output table uses the MAP-style M_1, M_1000, M_10.
					case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table,
							"GenPwmOut_Map_Ctrl_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// Ten per-gear time tables follow. WstgtCtrl_Tar_Gn_Time_Table maps to
					// Wstgt_Target_Gear_n_Time_Table for n from 1 to 10, each with M_1, M_100,
					// M_1000 and a string equal to the property name.
					case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table,
							"Wstgt_Target_Gear_1_Time_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table,
							"Wstgt_Target_Gear_2_Time_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table,
							"Wstgt_Target_Gear_3_Time_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table,
							"Wstgt_Target_Gear_4_Time_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table,
							"Wstgt_Target_Gear_5_Time_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table,
							"Wstgt_Target_Gear_6_Time_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table,
							"Wstgt_Target_Gear_7_Time_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table,
							"Wstgt_Target_Gear_8_Time_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table,
							"Wstgt_Target_Gear_9_Time_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table,
							"Wstgt_Target_Gear_10_Time_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					// The wheelie tables start with M_10 and have M_100 in the middle. The height
					// and yaw-rate retard tables end in M_10, and the two cut tables end in M_1.
					case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table,
							"Wheelie_Height_Time_Retard_Table",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table,
							"Wheelie_Yawrate_Time_Retard_Table",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table,
							"Wheelie_Height_Time_Cut_Table",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table,
							"Wheelie_Yawrate_Time_Cut_Table",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					// Ten per-gear RPM tables follow, one per gear from 1 to 10. Each uses M_1,
					// M_1, M_1000, the same values as the wastegate target RPM table.
					case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table,
							"Wstgt_Target_Gear_1_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table,
							"Wstgt_Target_Gear_2_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table,
							"Wstgt_Target_Gear_3_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table,
							"Wstgt_Target_Gear_4_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table,
							"Wstgt_Target_Gear_5_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table,
							"Wstgt_Target_Gear_6_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table,
							"Wstgt_Target_Gear_7_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table,
							"Wstgt_Target_Gear_8_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table,
							"Wstgt_Target_Gear_9_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table,
							"Wstgt_Target_Gear_10_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					// The hard-cut RPM table uses M_1, M_10, M_1. The auxiliary pump table after
					// it is the only case in this switch with the values M_1, M_10, M_100.
					case RamParameterType.HardCut_RPM_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.HardCut_RPM_Table,
							"HardCut_RPM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					case RamParameterType.AuxPump_Pulse_Time_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.AuxPump_Pulse_Time_Table,
							"AuxPump_Pulse_Time_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_100));
						break;

					case RamParameterType.LineLock_PWM_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.LineLock_Press_PWM_Table,
							"LineLock_Press_PWM_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The throttle limit table and the gear-change retard table both use M_1,
					// M_100, M_10.
					case RamParameterType.MaxThrottlePos_Limit_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.MaxThrottlePos_Limit_Table,
							"MaxThrottlePos_Limit_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Gear_Change_Retard_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Gear_Change_Retard_NEW_Table,
							"Gear_Change_Retard_NEW_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The name Eletro1 is used as it stands in the enum member, the property and
					// the string. Its values are M_1, M_10, M_10.
					case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table,
							"Eletro1_PWM_Duty_EngTemp_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The traction-control tables come in three groups of six. The TPS-time group
					// uses M_10, M_100, M_10. The TPS-RPM and TPS-speed groups use M_10, M_1,
					// M_10. Each numbered enum member maps to the property with the same number.
					case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_Time_1,
							"TractionCtrl_Tps_Time_1",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_Time_2,
							"TractionCtrl_Tps_Time_2",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_Time_3,
							"TractionCtrl_Tps_Time_3",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_Time_4,
							"TractionCtrl_Tps_Time_4",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_Time_5,
							"TractionCtrl_Tps_Time_5",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_Time_6,
							"TractionCtrl_Tps_Time_6",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_RPM_1,
							"TractionCtrl_Tps_RPM_1",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_RPM_2,
							"TractionCtrl_Tps_RPM_2",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_RPM_3,
							"TractionCtrl_Tps_RPM_3",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_RPM_4,
							"TractionCtrl_Tps_RPM_4",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_RPM_5,
							"TractionCtrl_Tps_RPM_5",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_RPM_6,
							"TractionCtrl_Tps_RPM_6",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The speed group's enum members say TPS_Speed, while the properties and
					// strings are abbreviated to Tps_Spd.
					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_Spd_1,
							"TractionCtrl_Tps_Spd_1",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_Spd_2,
							"TractionCtrl_Tps_Spd_2",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_Spd_3,
							"TractionCtrl_Tps_Spd_3",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_Spd_4,
							"TractionCtrl_Tps_Spd_4",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_Spd_5,
							"TractionCtrl_Tps_Spd_5",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.TractionCtrl_Tps_Spd_6,
							"TractionCtrl_Tps_Spd_6",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The flex-fuel wastegate table and the flex-fuel maximum-pressure alert table
					// share M_1, M_10, M_1000. The flex-fuel generic PWM table between them ends
					// in M_10.
					case RamParameterType.FlexFuel_WsgtControl_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.FlexFuel_Wsgt_Table,
							"FlexFuel_Wsgt_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					case RamParameterType.FlexFuel_GenPWM_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.FlexFuel_GenPwm_Table,
							"FlexFuel_GenPwm_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Alerts_FlexFuel_MaxP_Table:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table,
							"Alerts_FlexFuel_MaxPress_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					// The Nitro2 tables repeat the first nitro set's values table for table. If
					// one set's values change, the matching table in the other set keeps its own
					// values until it is edited too.
					case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table,
							"Nitro2_RPM_Ctrl_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table,
							"Nitro2_Speed_Ctrl_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Nitro2_Time_Ctrl_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Nitro2_Time_Ctrl_Table,
							"Nitro2_Time_Ctrl_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_100,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Nitro2_TimingRetard_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Nitro2_Timingretard_Table,
							"Nitro2_Timingretard_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table,
							"Nitro2_Enrichment_MAP_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table,
							"Nitro2_Enrichment_TPS_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Nitro2_PWMBased_Enrichment:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Nitro2_PwmBased_Enrichment,
							"Nitro2_PwmBased_Enrichment",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.Nitro2_PWMBased_Retard:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Nitro2_PwmBased_Retard,
							"Nitro2_PwmBased_Retard",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The VVTI tables put M_1000 first for MAP and M_10 first for TPS, followed by
					// M_1, M_10. The Exaust spelling is used as it stands in all three names.
					case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table,
							"VVTI_Intake_Target_MAP_Table",
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table,
							"VVTI_Intake_Target_TPS_Table",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table,
							"VVTI_Exaust_Target_MAP_Table",
                            EcuTable.ValueTypeEnum.M_1000,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table,
							"VVTI_Exaust_Target_TPS_Table",
                            EcuTable.ValueTypeEnum.M_10,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_10));
						break;

					// The wastegate speed target uses M_1, M_1, M_1000, the same as the per-gear
					// RPM tables.
					case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.Wstgt_Target_Speed_Table,
							"Wstgt_Target_Speed_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1000));
						break;

					// LedsConfig goes through a helper that takes no argument. The two LED bar
					// tables that follow go through EcuTableGetBuffer.
					case RamParameterType.LedsConfig:
						byteArray.Add(LedsConfigGetBuffer());
						break;

					// Both LED bar tables use M_1 in all three places. The RPM one sends the NEW
					// property under the string "LedBar_RPM_NEW_Table".
					case RamParameterType.LedBar_Color_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.LedBar_Color_Table,
							"LedBar_Color_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					case RamParameterType.LedBar_RPM_Tbl:
						byteArray.Add(EcuTableGetBuffer(
							Ajuste.FuncTables.LedBar_RPM_NEW_Table,
							"LedBar_RPM_NEW_Table",
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1,
                            EcuTable.ValueTypeEnum.M_1));
						break;

					// The security and FTManager datalogger settings are the last two parameters
					// handled. Each calls its own helper that takes no argument.
					case RamParameterType.SecurityConfig:
						byteArray.Add(SecurityConfigGetBuffer());
						break;

					case RamParameterType.FTManager_DataloggerSettings:
						byteArray.Add(DataloggerFTManagerSettingsGetBuffer());
						break;

					// A parameter without a case ends up here. Setting byteArray to null makes the
					// method return null rather than an empty buffer, so a caller cannot mistake
					// an unsupported parameter for one with no data.
					default:
						byteArray = null;
						break;
				}
			}
			catch (Exception ex)
			{
				// Any exception raised inside the switch, such as the OverflowException from
				// Convert.ToInt16 or an error inside a helper, is replaced by a plain Exception
				// whose message is "GetBuffer error in " followed by the member name, for example
				// "GetBuffer error in Ign_Dwell_Table". The original exception is kept as
				// InnerException. A caller catching a specific exception type will not match it
				// here and has to look at InnerException instead.
				Exception exception = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
				throw exception;
			}

			// Reached by every handled case and by default. On success it returns the instance
			// that Add was called on; on default it returns null.
			return byteArray;
		}
	}
}
