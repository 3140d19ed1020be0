/*
 * Nested CanSettings enums listing CAN operation modes and three device model sets; named models
 * count up from 0, while Unknown is 0xFFFF (65535), well outside that range.
 */
namespace FTManager_Bll.FTAdjust.CAN
{
    public partial class CanSettings
    {
        #region CAN enums
        public enum CanOperationModeEnum {CAN_1, CAN_2, GMLAN, OBDII, CAN_EV}
        public enum VeldeNixModelEnum
        {
            Unknown = 0xFFFF,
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
