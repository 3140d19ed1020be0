/*
 * Decodes a block of status bytes into a list of active event codes. SetData_V0 takes the first 16
 * bytes of a ByteArray as four 32-bit words and reverses the byte order inside each word. It then
 * reads the result as a 128-bit mask, comparing each bit index with the numeric values of the
 * nested StatusEventEnum. Every set bit whose index names a member other than NoneEventEnum is
 * added to StatusEventsList, which each call replaces. The enum also holds members numbered from
 * 1001 up, which this decoding cannot produce because bit indices stop at 127.
 */
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CalbeTro
{
    /// <summary>
    /// Holds the result of the most recent decode. One instance can be reused for many buffers,
    /// since each SetData_V0 call starts a fresh list instead of adding to the old one.
    /// </summary>
    public class RealTimeStatusEvents
    {
        /// <summary>
        /// Null until SetData_V0 runs. After any call it is a non-null list, which is empty when
        /// the buffer was short or no mapped bit was set. Entries are in ascending numeric order
        /// and have no duplicates, because each bit index is visited once in increasing order. The
        /// setter is public, so outside code can also replace it.
        /// </summary>
        public List<StatusEventEnum> StatusEventsList { get; set; } = null;

        /// <summary>
        /// Leaves StatusEventsList null, so callers must run SetData_V0 before reading the list.
        /// </summary>
        public RealTimeStatusEvents()
        {

        }

        /// <summary>
        /// Decodes buffer into StatusEventsList, ignoring bytes past the 16th. Event value v is
        /// read from bit v mod 32 of big-endian 32-bit word number v / 32. For example,
        /// CAN_DeviceDisconected (32) is bit 0 of the second word, which is the lowest bit of input
        /// byte 7.
        /// </summary>
        public void SetData_V0(ByteArray buffer)
        {

            // The list is replaced before the length check, so a short buffer clears events left
            // from an earlier call rather than leaving them visible.
            StatusEventsList = new List<StatusEventEnum>();

            // Fewer than 16 bytes is treated as no data. The method returns with the empty list
            // before any bytes are read, so the loop below only reads offsets 0 through 15 of a
            // buffer that has them.
            if (buffer.Count < 16) return;

            // Receives the four reordered words; after the loop it holds 16 bytes, which gives a
            // 128-bit mask.
            ByteArray newBuffer = new ByteArray();
            //Invert byte view
            for (int i = 0; i < 16; i += 4)
            {
                // Takes the four bytes of the word starting at offset i, which steps through 0, 4,
                // 8 and 12.
                byte[] newByte = buffer.SubArray(i, 4).ToArray();

                // Turns each big-endian word into little-endian order, because BitArray numbers
                // bits from the lowest bit of byte 0 upward. For example, input bytes 00 00 00 02
                // become 02 00 00 00, so bit 1 is set and GapSyncErrorEventEnum is reported.
                // Without the reversal the same word would be read as bit 25,
                // Cyl8IgnFaultEventEnum.
                Array.Reverse(newByte);

                // Words are appended in input order, so only the bytes inside each word are
                // swapped, not the words themselves.
                newBuffer.Add(newByte);
            }

            // BitArray maps bit i to byte i / 8 with mask 1 << (i % 8), giving 128 bits for the 16
            // bytes.
            BitArray bitArray = new BitArray(newBuffer.ToArray());

            // Scans indices in ascending order, which fixes the order of the resulting list.
            for (int i = 0; i < bitArray.Count; i++)
            {
                // Clear bits add nothing, so the list only ever names events whose bit is set.
                if (bitArray[i] == true)
                {
                    //Validate old code with false value and not add it
                    if (Enum.IsDefined(typeof(StatusEventEnum), i))
                    {
                        // Indices with no matching member, 51 through 127 with the current enum,
                        // are skipped by the check above. Only indices 0 to 50 reach this cast.
                        StatusEventEnum eventItem = (StatusEventEnum)i;
                        // Bit 0 corresponds to NoneEventEnum and is dropped even when set, so it
                        // never appears in the list.
                        if (eventItem != StatusEventEnum.NoneEventEnum)
                            StatusEventsList.Add(eventItem);
                    }
                }
            }
        }

        /// <summary>
        /// Event codes used both by bit-mask decoding and as explicitly numbered values. Members up
        /// to EGate2_Position_Tracking take implicit values 0 to 50, and those values are the bit
        /// positions SetData_V0 reads. Inserting, removing or reordering a member in that first
        /// block therefore shifts the meaning of every later bit. Members from 1001 on carry fixed
        /// numbers and lie outside the 128-bit range that SetData_V0 decodes.
        /// </summary>
        public enum StatusEventEnum
        {
            /// <summary>
            /// Value 0 marks the absence of an event; it matches bit 0 but is filtered out when
            /// decoding.
            /// </summary>
            NoneEventEnum = 0,
            /// <summary>
            /// From here each member is one more than the one before, so GapSyncErrorEventEnum is
            /// 1, which is bit 1 of the first word.
            /// </summary>
            GapSyncErrorEventEnum,
            WheelToothNoiseEventEnum,
            MissToothEventEnum,
            WheelToothFastNoiseEventEnum,
            CamSyncNoiseEventEnum,
            /// <summary>
            /// The injection fault entries run 6 through 17 in cylinder order, filling bits 6 to 17
            /// of the first word.
            /// </summary>
            Cyl1InjFaultEventEnum,
            Cyl2InjFaultEventEnum,
            Cyl3InjFaultEventEnum,
            Cyl4InjFaultEventEnum,
            Cyl5InjFaultEventEnum,
            Cyl6InjFaultEventEnum,
            Cyl7InjFaultEventEnum,
            Cyl8InjFaultEventEnum,
            Cyl9InjFaultEventEnum,
            Cyl10InjFaultEventEnum,
            Cyl11InjFaultEventEnum,
            Cyl12InjFaultEventEnum,
            /// <summary>
            /// The ignition fault entries take 18 through 29 in the same cylinder order.
            /// </summary>
            Cyl1IgnFaultEventEnum,
            Cyl2IgnFaultEventEnum,
            Cyl3IgnFaultEventEnum,
            Cyl4IgnFaultEventEnum,
            Cyl5IgnFaultEventEnum,
            Cyl6IgnFaultEventEnum,
            Cyl7IgnFaultEventEnum,
            Cyl8IgnFaultEventEnum,
            Cyl9IgnFaultEventEnum,
            Cyl10IgnFaultEventEnum,
            Cyl11IgnFaultEventEnum,
            Cyl12IgnFaultEventEnum,
            /// <summary>
            /// CamSignalNotFoundEnum is 30 and IgnTrimDisabledEnum is 31, the top two bits of the
            /// first word.
            /// </summary>
            CamSignalNotFoundEnum,
            IgnTrimDisabledEnum,
            /// <summary>
            /// CAN_DeviceDisconected, value 32, is the first bit of the second 32-bit word.
            /// </summary>
            CAN_DeviceDisconected,
            CAN_O2SensorError,
            HBridge_C1C2_ProtectionEnum,
            HBridge_C3C4_ProtectionEnum,
            HBridge_C5C6_ProtectionEnum,
            HBridge_C7C8_ProtectionEnum,
            IgnTrimEnabledEnum,
            CamSignalEmulationOnEnum,
            CamSignalEmulationOffEnum,
            ETCCorrelationEnum,
            ETCReferenceTrackingEnum,
            PedalCorrelationEnum,
            PedalStuckErrorEnum,
            ETCStuckErrorEnum,
            CamSync_Multi_CfgError,
            CamSync_Multi_DecoderError,
            InputExpander_CertificateError,
            EGate1_Position_Tracking,
            /// <summary>
            /// At 50, this is the highest implicit value, so bits 51 to 127 have no member and are
            /// ignored when decoding.
            /// </summary>
            EGate2_Position_Tracking,
            
            /// <summary>
            /// Explicit numbering restarts here at 1001. Blocks in this family hold 19 members
            /// (Cil1 to Cil16, Left, Rigth, Exaust) and start every 20 values, so 1020, 1040 and so
            /// on up to 1160 are not defined. For example, CAN_O2Sensor_HiVoltage_Cil5 is 1021 + 4
            /// = 1025.
            /// </summary>
            CAN_O2Sensor_Disconected_Cil1 = 1001,
            CAN_O2Sensor_Disconected_Cil2 = 1002,
            CAN_O2Sensor_Disconected_Cil3 = 1003,
            CAN_O2Sensor_Disconected_Cil4 = 1004,
            CAN_O2Sensor_Disconected_Cil5 = 1005,
            CAN_O2Sensor_Disconected_Cil6 = 1006,
            CAN_O2Sensor_Disconected_Cil7 = 1007,
            CAN_O2Sensor_Disconected_Cil8 = 1008,
            CAN_O2Sensor_Disconected_Cil9 = 1009,
            CAN_O2Sensor_Disconected_Cil10 = 1010,
            CAN_O2Sensor_Disconected_Cil11 = 1011,
            CAN_O2Sensor_Disconected_Cil12 = 1012,
            CAN_O2Sensor_Disconected_Cil13 = 1013,
            CAN_O2Sensor_Disconected_Cil14 = 1014,
            CAN_O2Sensor_Disconected_Cil15 = 1015,
            CAN_O2Sensor_Disconected_Cil16 = 1016,
            CAN_O2Sensor_Disconected_Left = 1017,
            CAN_O2Sensor_Disconected_Rigth = 1018,
            CAN_O2Sensor_Disconected_Exaust = 1019,
           
            /// <summary>
            /// Same layout as the block above, offset by 20.
            /// </summary>
            CAN_O2Sensor_HiVoltage_Cil1 = 1021,
            CAN_O2Sensor_HiVoltage_Cil2 = 1022,
            CAN_O2Sensor_HiVoltage_Cil3 = 1023,
            CAN_O2Sensor_HiVoltage_Cil4 = 1024,
            CAN_O2Sensor_HiVoltage_Cil5 = 1025,
            CAN_O2Sensor_HiVoltage_Cil6 = 1026,
            CAN_O2Sensor_HiVoltage_Cil7 = 1027,
            CAN_O2Sensor_HiVoltage_Cil8 = 1028,
            CAN_O2Sensor_HiVoltage_Cil9 = 1029,
            CAN_O2Sensor_HiVoltage_Cil10 = 1030,
            CAN_O2Sensor_HiVoltage_Cil11 = 1031,
            CAN_O2Sensor_HiVoltage_Cil12 = 1032,
            CAN_O2Sensor_HiVoltage_Cil13 = 1033,
            CAN_O2Sensor_HiVoltage_Cil14 = 1034,
            CAN_O2Sensor_HiVoltage_Cil15 = 1035,
            CAN_O2Sensor_HiVoltage_Cil16 = 1036,
            CAN_O2Sensor_HiVoltage_Left = 1037,
            CAN_O2Sensor_HiVoltage_Rigth = 1038,
            CAN_O2Sensor_HiVoltage_Exaust = 1039,
            
            CAN_O2Sensor_NoEnergy_Cil1 = 1041,
            CAN_O2Sensor_NoEnergy_Cil2 = 1042,
            CAN_O2Sensor_NoEnergy_Cil3 = 1043,
            CAN_O2Sensor_NoEnergy_Cil4 = 1044,
            CAN_O2Sensor_NoEnergy_Cil5 = 1045,
            CAN_O2Sensor_NoEnergy_Cil6 = 1046,
            CAN_O2Sensor_NoEnergy_Cil7 = 1047,
            CAN_O2Sensor_NoEnergy_Cil8 = 1048,
            CAN_O2Sensor_NoEnergy_Cil9 = 1049,
            CAN_O2Sensor_NoEnergy_Cil10 = 1050,
            CAN_O2Sensor_NoEnergy_Cil11 = 1051,
            CAN_O2Sensor_NoEnergy_Cil12 = 1052,
            CAN_O2Sensor_NoEnergy_Cil13 = 1053,
            CAN_O2Sensor_NoEnergy_Cil14 = 1054,
            CAN_O2Sensor_NoEnergy_Cil15 = 1055,
            CAN_O2Sensor_NoEnergy_Cil16 = 1056,
            CAN_O2Sensor_NoEnergy_Left = 1057,
            CAN_O2Sensor_NoEnergy_Rigth = 1058,
            CAN_O2Sensor_NoEnergy_Exaust = 1059,
            
            CAN_O2Sensor_HeaterGND_Cil1 = 1061,
            CAN_O2Sensor_HeaterGND_Cil2 = 1062,
            CAN_O2Sensor_HeaterGND_Cil3 = 1063,
            CAN_O2Sensor_HeaterGND_Cil4 = 1064,
            CAN_O2Sensor_HeaterGND_Cil5 = 1065,
            CAN_O2Sensor_HeaterGND_Cil6 = 1066,
            CAN_O2Sensor_HeaterGND_Cil7 = 1067,
            CAN_O2Sensor_HeaterGND_Cil8 = 1068,
            CAN_O2Sensor_HeaterGND_Cil9 = 1069,
            CAN_O2Sensor_HeaterGND_Cil10 = 1070,
            CAN_O2Sensor_HeaterGND_Cil11 = 1071,
            CAN_O2Sensor_HeaterGND_Cil12 = 1072,
            CAN_O2Sensor_HeaterGND_Cil13 = 1073,
            CAN_O2Sensor_HeaterGND_Cil14 = 1074,
            CAN_O2Sensor_HeaterGND_Cil15 = 1075,
            CAN_O2Sensor_HeaterGND_Cil16 = 1076,
            CAN_O2Sensor_HeaterGND_Left = 1077,
            CAN_O2Sensor_HeaterGND_Rigth = 1078,
            CAN_O2Sensor_HeaterGND_Exaust = 1079,
            
            CAN_O2Sensor_Heater5V_Cil1 = 1081,
            CAN_O2Sensor_Heater5V_Cil2 = 1082,
            CAN_O2Sensor_Heater5V_Cil3 = 1083,
            CAN_O2Sensor_Heater5V_Cil4 = 1084,
            CAN_O2Sensor_Heater5V_Cil5 = 1085,
            CAN_O2Sensor_Heater5V_Cil6 = 1086,
            CAN_O2Sensor_Heater5V_Cil7 = 1087,
            CAN_O2Sensor_Heater5V_Cil8 = 1088,
            CAN_O2Sensor_Heater5V_Cil9 = 1089,
            CAN_O2Sensor_Heater5V_Cil10 = 1090,
            CAN_O2Sensor_Heater5V_Cil11 = 1091,
            CAN_O2Sensor_Heater5V_Cil12 = 1092,
            CAN_O2Sensor_Heater5V_Cil13 = 1093,
            CAN_O2Sensor_Heater5V_Cil14 = 1094,
            CAN_O2Sensor_Heater5V_Cil15 = 1095,
            CAN_O2Sensor_Heater5V_Cil16 = 1096,
            CAN_O2Sensor_Heater5V_Left = 1097,
            CAN_O2Sensor_Heater5V_Rigth = 1098,
            CAN_O2Sensor_Heater5V_Exaust = 1099,
            
            CAN_O2Sensor_SignalGND_Cil1 = 1101,
            CAN_O2Sensor_SignalGND_Cil2 = 1102,
            CAN_O2Sensor_SignalGND_Cil3 = 1103,
            CAN_O2Sensor_SignalGND_Cil4 = 1104,
            CAN_O2Sensor_SignalGND_Cil5 = 1105,
            CAN_O2Sensor_SignalGND_Cil6 = 1106,
            CAN_O2Sensor_SignalGND_Cil7 = 1107,
            CAN_O2Sensor_SignalGND_Cil8 = 1108,
            CAN_O2Sensor_SignalGND_Cil9 = 1109,
            CAN_O2Sensor_SignalGND_Cil10 = 1110,
            CAN_O2Sensor_SignalGND_Cil11 = 1111,
            CAN_O2Sensor_SignalGND_Cil12 = 1112,
            CAN_O2Sensor_SignalGND_Cil13 = 1113,
            CAN_O2Sensor_SignalGND_Cil14 = 1114,
            CAN_O2Sensor_SignalGND_Cil15 = 1115,
            CAN_O2Sensor_SignalGND_Cil16 = 1116,
            CAN_O2Sensor_SignalGND_Left = 1117,
            CAN_O2Sensor_SignalGND_Rigth = 1118,
            CAN_O2Sensor_SignalGND_Exaust = 1119,
            
            
            CAN_O2Sensor_Signal5V_Cil1 = 1121,
            CAN_O2Sensor_Signal5V_Cil2 = 1122,
            CAN_O2Sensor_Signal5V_Cil3 = 1123,
            CAN_O2Sensor_Signal5V_Cil4 = 1124,
            CAN_O2Sensor_Signal5V_Cil5 = 1125,
            CAN_O2Sensor_Signal5V_Cil6 = 1126,
            CAN_O2Sensor_Signal5V_Cil7 = 1127,
            CAN_O2Sensor_Signal5V_Cil8 = 1128,
            CAN_O2Sensor_Signal5V_Cil9 = 1129,
            CAN_O2Sensor_Signal5V_Cil10 = 1130,
            CAN_O2Sensor_Signal5V_Cil11 = 1131,
            CAN_O2Sensor_Signal5V_Cil12 = 1132,
            CAN_O2Sensor_Signal5V_Cil13 = 1133,
            CAN_O2Sensor_Signal5V_Cil14 = 1134,
            CAN_O2Sensor_Signal5V_Cil15 = 1135,
            CAN_O2Sensor_Signal5V_Cil16 = 1136,
            CAN_O2Sensor_Signal5V_Left = 1137,
            CAN_O2Sensor_Signal5V_Rigth = 1138,
            CAN_O2Sensor_Signal5V_Exaust = 1139,
            
            CAN_O2Sensor_LoVoltage_Cil1 = 1141,
            CAN_O2Sensor_LoVoltage_Cil2 = 1142,
            CAN_O2Sensor_LoVoltage_Cil3 = 1143,
            CAN_O2Sensor_LoVoltage_Cil4 = 1144,
            CAN_O2Sensor_LoVoltage_Cil5 = 1145,
            CAN_O2Sensor_LoVoltage_Cil6 = 1146,
            CAN_O2Sensor_LoVoltage_Cil7 = 1147,
            CAN_O2Sensor_LoVoltage_Cil8 = 1148,
            CAN_O2Sensor_LoVoltage_Cil9 = 1149,
            CAN_O2Sensor_LoVoltage_Cil10 = 1150,
            CAN_O2Sensor_LoVoltage_Cil11 = 1151,
            CAN_O2Sensor_LoVoltage_Cil12 = 1152,
            CAN_O2Sensor_LoVoltage_Cil13 = 1153,
            CAN_O2Sensor_LoVoltage_Cil14 = 1154,
            CAN_O2Sensor_LoVoltage_Cil15 = 1155,
            CAN_O2Sensor_LoVoltage_Cil16 = 1156,
            CAN_O2Sensor_LoVoltage_Left = 1157,
            CAN_O2Sensor_LoVoltage_Rigth = 1158,
            CAN_O2Sensor_LoVoltage_Exaust = 1159,
            
            /// <summary>
            /// This is the last block with the 20-value stride; it ends at 1179, and the next
            /// member takes 1180 directly.
            /// </summary>
            CAN_O2Sensor_SensorError_Cil1 = 1161,
            CAN_O2Sensor_SensorError_Cil2 = 1162,
            CAN_O2Sensor_SensorError_Cil3 = 1163,
            CAN_O2Sensor_SensorError_Cil4 = 1164,
            CAN_O2Sensor_SensorError_Cil5 = 1165,
            CAN_O2Sensor_SensorError_Cil6 = 1166,
            CAN_O2Sensor_SensorError_Cil7 = 1167,
            CAN_O2Sensor_SensorError_Cil8 = 1168,
            CAN_O2Sensor_SensorError_Cil9 = 1169,
            CAN_O2Sensor_SensorError_Cil10 = 1170,
            CAN_O2Sensor_SensorError_Cil11 = 1171,
            CAN_O2Sensor_SensorError_Cil12 = 1172,
            CAN_O2Sensor_SensorError_Cil13 = 1173,
            CAN_O2Sensor_SensorError_Cil14 = 1174,
            CAN_O2Sensor_SensorError_Cil15 = 1175,
            CAN_O2Sensor_SensorError_Cil16 = 1176,
            CAN_O2Sensor_SensorError_Left = 1177,
            CAN_O2Sensor_SensorError_Rigth = 1178,
            CAN_O2Sensor_SensorError_Exaust = 1179,

            /// <summary>
            /// From 1180 on, the numbers run contiguously, with no unused values between groups.
            /// </summary>
            VELDENIX_Err_Unknown_Pulse = 1180,
            VELDENIX_Err_IgnOrder = 1181,
            VELDENIX_Err_HiVBus_Overvoltage = 1182,
            VELDENIX_Err_15VDriver_Undervoltage = 1183,
            VELDENIX_Err_ChargeCircuit = 1184,
            VELDENIX_Err_Power_Undervoltage = 1185,
            VELDENIX_Err_12VSwitch_Undervoltage = 1186,
            
            /// <summary>
            /// Per-output entries come in four groups of 12 for outputs 1 to 12, numbered 1187 to
            /// 1234. Outputs 13 to 16 of the same groups are numbered separately, from 1384.
            /// </summary>
            VELDENIX_NoLoad_Out1 = 1187,
            VELDENIX_NoLoad_Out2 = 1188,
            VELDENIX_NoLoad_Out3 = 1189,
            VELDENIX_NoLoad_Out4 = 1190,
            VELDENIX_NoLoad_Out5 = 1191,
            VELDENIX_NoLoad_Out6 = 1192,
            VELDENIX_NoLoad_Out7 = 1193,
            VELDENIX_NoLoad_Out8 = 1194,
            VELDENIX_NoLoad_Out9 = 1195,
            VELDENIX_NoLoad_Out10 = 1196,
            VELDENIX_NoLoad_Out11 = 1197,
            VELDENIX_NoLoad_Out12 = 1198,
            VELDENIX_PartialDisch_Out1 = 1199,
            VELDENIX_PartialDisch_Out2 = 1200,
            VELDENIX_PartialDisch_Out3 = 1201,
            VELDENIX_PartialDisch_Out4 = 1202,
            VELDENIX_PartialDisch_Out5 = 1203,
            VELDENIX_PartialDisch_Out6 = 1204,
            VELDENIX_PartialDisch_Out7 = 1205,
            VELDENIX_PartialDisch_Out8 = 1206,
            VELDENIX_PartialDisch_Out9 = 1207,
            VELDENIX_PartialDisch_Out10 = 1208,
            VELDENIX_PartialDisch_Out11 = 1209,
            VELDENIX_PartialDisch_Out12 = 1210,
            VELDENIX_Damaged_Out1 = 1211,
            VELDENIX_Damaged_Out2 = 1212,
            VELDENIX_Damaged_Out3 = 1213,
            VELDENIX_Damaged_Out4 = 1214,
            VELDENIX_Damaged_Out5 = 1215,
            VELDENIX_Damaged_Out6 = 1216,
            VELDENIX_Damaged_Out7 = 1217,
            VELDENIX_Damaged_Out8 = 1218,
            VELDENIX_Damaged_Out9 = 1219,
            VELDENIX_Damaged_Out10 = 1220,
            VELDENIX_Damaged_Out11 = 1221,
            VELDENIX_Damaged_Out12 = 1222,
            VELDENIX_Disabled_Out1 = 1223,
            VELDENIX_Disabled_Out2 = 1224,
            VELDENIX_Disabled_Out3 = 1225,
            VELDENIX_Disabled_Out4 = 1226,
            VELDENIX_Disabled_Out5 = 1227,
            VELDENIX_Disabled_Out6 = 1228,
            VELDENIX_Disabled_Out7 = 1229,
            VELDENIX_Disabled_Out8 = 1230,
            VELDENIX_Disabled_Out9 = 1231,
            VELDENIX_Disabled_Out10 = 1232,
            VELDENIX_Disabled_Out11 = 1233,
            VELDENIX_Disabled_Out12 = 1234,
            /// <summary>
            /// Numbered EGT channels take 16 high entries at 1235 to 1250, then 16 low entries at
            /// 1251 to 1266, so EGTn_Temp_Lo equals EGTn_Temp_Hi + 16.
            /// </summary>
            EGT1_Temp_Hi = 1235,
            EGT2_Temp_Hi = 1236,
            EGT3_Temp_Hi = 1237,
            EGT4_Temp_Hi = 1238,
            EGT5_Temp_Hi = 1239,
            EGT6_Temp_Hi = 1240,
            EGT7_Temp_Hi = 1241,
            EGT8_Temp_Hi = 1242,
            EGT9_Temp_Hi = 1243,
            EGT10_Temp_Hi = 1244,
            EGT11_Temp_Hi = 1245,
            EGT12_Temp_Hi = 1246,
            EGT13_Temp_Hi = 1247,
            EGT14_Temp_Hi = 1248,
            EGT15_Temp_Hi = 1249,
            EGT16_Temp_Hi = 1250,
            EGT1_Temp_Lo = 1251,
            EGT2_Temp_Lo = 1252,
            EGT3_Temp_Lo = 1253,
            EGT4_Temp_Lo = 1254,
            EGT5_Temp_Lo = 1255,
            EGT6_Temp_Lo = 1256,
            EGT7_Temp_Lo = 1257,
            EGT8_Temp_Lo = 1258,
            EGT9_Temp_Lo = 1259,
            EGT10_Temp_Lo = 1260,
            EGT11_Temp_Lo = 1261,
            EGT12_Temp_Lo = 1262,
            EGT13_Temp_Lo = 1263,
            EGT14_Temp_Lo = 1264,
            EGT15_Temp_Lo = 1265,
            EGT16_Temp_Lo = 1266,
            /// <summary>
            /// Single entries from 1267 to 1278, one value each, with no per-channel blocks.
            /// </summary>
            RPM_High = 1267,
            OilPressure_Min_RPMBased = 1268,
            OilPressure_Low = 1269,
            OilPressure_High = 1270,  
            MAP_High = 1271, 
            FuelPressure_Low = 1272,  
            FuelPressure_Diff = 1273, 
            EngineTemp_High = 1274,   
            Injector_Fail = 1275,  
            Injector_Open = 1276, 
            Hbridge_Fail = 1277,      
            Lambda_Limits = 1278,
            /// <summary>
            /// These two CAN_O2Sensor blocks keep the 19-member order but drop the 20-value stride.
            /// Initializing runs 1279 to 1297, and Heating follows directly at 1298 to 1316.
            /// </summary>
            CAN_O2Sensor_Initializing_Cil1 = 1279,
            CAN_O2Sensor_Initializing_Cil2 = 1280,
            CAN_O2Sensor_Initializing_Cil3 = 1281,
            CAN_O2Sensor_Initializing_Cil4 = 1282,
            CAN_O2Sensor_Initializing_Cil5 = 1283,
            CAN_O2Sensor_Initializing_Cil6 = 1284,
            CAN_O2Sensor_Initializing_Cil7 = 1285,
            CAN_O2Sensor_Initializing_Cil8 = 1286,
            CAN_O2Sensor_Initializing_Cil9 = 1287,
            CAN_O2Sensor_Initializing_Cil10 = 1288,
            CAN_O2Sensor_Initializing_Cil11 = 1289,
            CAN_O2Sensor_Initializing_Cil12 = 1290,
            CAN_O2Sensor_Initializing_Cil13 = 1291,
            CAN_O2Sensor_Initializing_Cil14 = 1292,
            CAN_O2Sensor_Initializing_Cil15 = 1293,
            CAN_O2Sensor_Initializing_Cil16 = 1294,
            CAN_O2Sensor_Initializing_Left = 1295,
            CAN_O2Sensor_Initializing_Rigth = 1296,
            CAN_O2Sensor_Initializing_Exaust = 1297,
            
            CAN_O2Sensor_Heating_Cil1 = 1298,
            CAN_O2Sensor_Heating_Cil2 = 1299,
            CAN_O2Sensor_Heating_Cil3 = 1300,
            CAN_O2Sensor_Heating_Cil4 = 1301,
            CAN_O2Sensor_Heating_Cil5 = 1302,
            CAN_O2Sensor_Heating_Cil6 = 1303,
            CAN_O2Sensor_Heating_Cil7 = 1304,
            CAN_O2Sensor_Heating_Cil8 = 1305,
            CAN_O2Sensor_Heating_Cil9 = 1306,
            CAN_O2Sensor_Heating_Cil10 = 1307,
            CAN_O2Sensor_Heating_Cil11 = 1308,
            CAN_O2Sensor_Heating_Cil12 = 1309,
            CAN_O2Sensor_Heating_Cil13 = 1310,
            CAN_O2Sensor_Heating_Cil14 = 1311,
            CAN_O2Sensor_Heating_Cil15 = 1312,
            CAN_O2Sensor_Heating_Cil16 = 1313,
            CAN_O2Sensor_Heating_Left = 1314,
            CAN_O2Sensor_Heating_Rigth = 1315,
            CAN_O2Sensor_Heating_Exaust = 1316,
            /// <summary>
            /// CAN status entries are grouped by condition, each ordered A, B, C, so the channel is
            /// the offset from that group's A member.
            /// </summary>
            CAN_A_Tx_Warning = 1317,
            CAN_B_Tx_Warning = 1318,
            CAN_C_Tx_Warning = 1319,
            CAN_A_Tx_Error_Passive = 1320,
            CAN_B_Tx_Error_Passive = 1321,
            CAN_C_Tx_Error_Passive = 1322,
            CAN_A_Tx_BussOff = 1323,
            CAN_B_Tx_BussOff = 1324,
            CAN_C_Tx_BussOff = 1325,
            CAN_A_Rx_Warning = 1326,
            CAN_B_Rx_Warning = 1327,
            CAN_C_Rx_Warning = 1328,
            CAN_A_Rx_Error_Passive = 1329,
            CAN_B_Rx_Error_Passive = 1330,
            CAN_C_Rx_Error_Passive = 1331,
            CAN_A_Tx_Off = 1332,
            CAN_B_Tx_Off = 1333,
            CAN_C_Tx_Off = 1334,
            CAN_A_Tx_Restart = 1335,
            CAN_B_Tx_Restart = 1336,
            CAN_C_Tx_Restart = 1337,
            /// <summary>
            /// Left, Right and Exaust EGT entries sit apart from the numbered channels and put low
            /// before high, the opposite of the numbered blocks.
            /// </summary>
            EGTLeft_Temp_Lo = 1338,
            EGTRight_Temp_Lo = 1339,
            EGTExaust_Temp_Lo = 1340,
            EGTLeft_Temp_Hi = 1341,
            EGTRight_Temp_Hi = 1342,
            EGTExaust_Temp_Hi = 1343,
            VELDENIX_Err_PowerStageOverTemp = 1344,
            VELDENIX_Err_IntFuseBlown = 1345,
            VELDENIX_Err_SparkReboot = 1346,
            VELDENIX_Err_OperationReboot = 1347,
            ECU_HW_Counterfeit = 1348,
            FlexFuelSensor_Fail = 1349,
            FlexFuelMaxPress = 1350,   
            RPMReadError = 1351,     

            /// <summary>
            /// Decoder entries come in five groups of five, ordered WrongBorder, Pattern_Lost,
            /// Position_Lost, Pattern_Recover, Position_Recover. Group g (0 for Sync) starts at
            /// 1352 + 5g, so Decoder_Exaust1_Pattern_Lost is 1352 + 10 + 1 = 1363.
            /// </summary>
            Decoder_Sync_WrongBorder = 1352,         
            Decoder_Sync_Pattern_Lost = 1353,        
            Decoder_Sync_Position_Lost = 1354,       
            Decoder_Sync_Pattern_Recover = 1355,     
            Decoder_Sync_Position_Recover = 1356,    

            Decoder_Intake1_WrongBorder = 1357,      
            Decoder_Intake1_Pattern_Lost = 1358,     
            Decoder_Intake1_Position_Lost = 1359,    
            Decoder_Intake1_Pattern_Recover = 1360,  
            Decoder_Intake1_Position_Recover = 1361,

            Decoder_Exaust1_WrongBorder = 1362,      
            Decoder_Exaust1_Pattern_Lost = 1363,     
            Decoder_Exaust1_Position_Lost = 1364,    
            Decoder_Exaust1_Pattern_Recover = 1365,  
            Decoder_Exaust1_Position_Recover = 1366,

            Decoder_Intake2_WrongBorder = 1367,      
            Decoder_Intake2_Pattern_Lost = 1368,     
            Decoder_Intake2_Position_Lost = 1369,    
            Decoder_Intake2_Pattern_Recover = 1370,  
            Decoder_Intake2_Position_Recover = 1371,

            Decoder_Exaust2_WrongBorder = 1372,      
            Decoder_Exaust2_Pattern_Lost = 1373,     
            Decoder_Exaust2_Position_Lost = 1374,    
            Decoder_Exaust2_Pattern_Recover = 1375,  
            Decoder_Exaust2_Position_Recover = 1376,
            
            /// <summary>
            /// These repeat the seven VELDENIX error names of 1180 to 1186 in the same order, 197
            /// higher; for example, VELDENIXB_Err_IgnOrder is 1181 + 197 = 1378.
            /// </summary>
            VELDENIXB_Err_Unknown_Pulse = 1377,
            VELDENIXB_Err_IgnOrder = 1378,
            VELDENIXB_Err_HiVBus_Overvoltage = 1379,
            VELDENIXB_Err_15VDriver_Undervoltage = 1380,
            VELDENIXB_Err_ChargeCircuit = 1381,
            VELDENIXB_Err_Power_Undervoltage = 1382,
            VELDENIXB_Err_12VSwitch_Undervoltage = 1383,

            /// <summary>
            /// Outputs 13 to 16 for the four per-output groups, four values each, in the group
            /// order NoLoad, PartialDisch, Damaged, Disabled.
            /// </summary>
            VELDENIX_NoLoad_Out13 = 1384,
            VELDENIX_NoLoad_Out14 = 1385,
            VELDENIX_NoLoad_Out15 = 1386,
            VELDENIX_NoLoad_Out16 = 1387,
            VELDENIX_PartialDisch_Out13 = 1388,
            VELDENIX_PartialDisch_Out14 = 1389,
            VELDENIX_PartialDisch_Out15 = 1390,
            VELDENIX_PartialDisch_Out16 = 1391,
            VELDENIX_Damaged_Out13 = 1392,
            VELDENIX_Damaged_Out14 = 1393,
            VELDENIX_Damaged_Out15 = 1394,
            VELDENIX_Damaged_Out16 = 1395,
            VELDENIX_Disabled_Out13 = 1396,
            VELDENIX_Disabled_Out14 = 1397,
            VELDENIX_Disabled_Out15 = 1398,
            VELDENIX_Disabled_Out16 = 1399,
            /// <summary>
            /// These four mirror 1344 to 1347 in the same order, 56 higher.
            /// </summary>
            VELDENIXB_Err_PowerStageOverTemp = 1400,
            VELDENIXB_Err_IntFuseBlown = 1401,
            VELDENIXB_Err_SparkReboot = 1402,
            VELDENIXB_Err_OperationReboot = 1403,
            
            TurboOverspeed = 1404,   
            PanVacuum_Pressure_Lost = 1405,

            /// <summary>
            /// Rate entries follow the EGT channel order: 16 numbered channels at 1406 to 1421,
            /// then Left, Right and Exaust at 1422 to 1424.
            /// </summary>
            EGT1_Hi_TempIncreaseRate = 1406,
            EGT2_Hi_TempIncreaseRate = 1407,
            EGT3_Hi_TempIncreaseRate = 1408,
            EGT4_Hi_TempIncreaseRate = 1409,
            EGT5_Hi_TempIncreaseRate = 1410,
            EGT6_Hi_TempIncreaseRate = 1411,
            EGT7_Hi_TempIncreaseRate = 1412,
            EGT8_Hi_TempIncreaseRate = 1413,
            EGT9_Hi_TempIncreaseRate = 1414,
            EGT10_Hi_TempIncreaseRate = 1415,
            EGT11_Hi_TempIncreaseRate = 1416,
            EGT12_Hi_TempIncreaseRate = 1417,
            EGT13_Hi_TempIncreaseRate = 1418,
            EGT14_Hi_TempIncreaseRate = 1419,
            EGT15_Hi_TempIncreaseRate = 1420,
            EGT16_Hi_TempIncreaseRate = 1421,

            EGTLeft_Hi_TempIncreaseRate = 1422,
            EGTRight_Hi_TempIncreaseRate = 1423,
            EGTExaust_Hi_TempIncreaseRate = 1424,

            Transbrake_Timeout = 1425,
            
            /// <summary>
            /// These are the highest values, 1426 and 1427, so a member added after them without a
            /// number would take 1428.
            /// </summary>
            EGate1_Overheat = 1426,
            EGate2_Overheat = 1427,
        }
    }
}
