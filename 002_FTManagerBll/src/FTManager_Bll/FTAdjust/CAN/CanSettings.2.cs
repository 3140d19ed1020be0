namespace FTManager_Bll.FTAdjust.CAN
{
    public partial class CanSettings
    {
        #region CAN enums
        /// <summary>
        /// Members take their numeric values from their position, so inserting or reordering a
        /// member changes the value of every member after it, here and in the two enums below.
        /// </summary>
        public enum CanOperationModeEnum {CAN_1, CAN_2, GMLAN, OBDII, CAN_EV}
        public enum CanOemVehicleEnum { Corvette_C6, Corvette_C7, Camaro, Mustang, Cadillac_CTSV_2009,
            Camaro_2010, Audi_A3, Civic_SI, Sandero_RS, Veiculo_mod_Bosch, Yamaha_Jetski_PWC, StockCar, SeaDoo,
            Corolla, Can_Am, TCU_DSG, Can_Am_v2, SeaDoo_v2, Audi_RS4, UTV_Polaris, BMW_8HP_GearShift}
        public enum CanEvBaudrateEnum { CAN_EV_1000Kbps, CAN_EV_500Kbps, CAN_EV_250Kbps, CAN_EV_125Kbps }

        /// <summary>
        /// Values are explicit and not in ascending order. Any new member needs a value that no
        /// existing member already uses.
        /// </summary>
        public enum ProductTypeIdEnum
        {
            Unknown = 0x00,
            GearController = 0x0140,
            KnockMeter = 0x0141,
            BoostController2 = 0x0142,
            InjectorDrive = 0x0150,
            WBO2Nano = 0x0240,
            WBO2Slim = 0x0241,
            AlchoolO2 = 0x0242,
            VeldeNix = 0x0243,
            KeyPad = 0x0244,
            GMLAN = 0x0245,
            FT500 = 0x0280,
            FT600 = 0x0281,
            InputExpander = 0x023F,
            PRO36 = 0x0340,
            RacepakIQ3 = 0x0341,
            EGT_PCS_A = 0x40,
            EGT_PCS_B = 0x44,
            EGT4_FT_A = 0x48,
            EGT4_FT_B = 0x49,
            EGT4_FT_C = 0x4A,
            EGT4_FT_D = 0x4B,
            WEG_INVERTER_CVW500_A = 0x027F,
            WEG_INVERTER_CVW500_B = 0x027E,
            NanoPRO = 0x0246,
            NanoV2 = 0x0247,
        }

        public enum KeyPadModelEnum
        {
            /// <summary>
            /// 0xFFFF marks an unknown model. It lies outside the range of the real model codes, as
            /// in the model enums below.
            /// </summary>
            Unknown = 0xFFFF,
            KeyPad_8 = 0x4880,
            KeyPad_4 = 0x4882,
            KeyPad_5 = 0x4884,
            KeyPad_8M = 0x4886
        }
        public enum VeldeNixModelEnum
        {
            Unknown = 0xFFFF,
            /// <summary>
            /// Real models count up from 0, so Unknown stays at 0xFFFF and never collides with a
            /// real model.
            /// </summary>
            VeldeNixMod_4A = 0,
            VeldeNixMod_4B = 1,
            VeldeNixMod_8A = 2,
            VeldeNixMod_8B = 3,
        }
        public enum EGT4ModelEnum
        {
            Unknown = 0xFFFF,
            Egt4Mod_A = 0,
            Egt4Mod_B = 1,
            Egt4Mod_C = 2,
            Egt4Mod_D = 3
        }
        public enum EGT8ModelEnum
        {
            Unknown = 0xFFFF,
            Egt8Mod_A = 0,
            Egt8Mod_B = 1
        }
        #endregion
    }
}
