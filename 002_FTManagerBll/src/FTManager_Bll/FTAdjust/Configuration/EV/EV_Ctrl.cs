/*
 * Maps each state of an EV control enumeration to display text by passing a fixed translation key
 * to Translate.GetText, with a plain, untranslated key string returned for any state that has no
 * case.
 */
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.FTAdjust.Configuration.EV
{
    [Serializable]
    public class EV_Ctrl
    {
        /// <summary>
        /// Members take implicit values 0 through 8 in declaration order, so reordering or
        /// inserting members changes the number any stored or cast value stands for.
        /// </summary>
        public enum FTE_EV_STATECONTROL
        {
            FTE_EV_STATECONTROL__IDLE,              ///< 待机  
            FTE_EV_STATECONTROL__CHARGESTART,       ///< 开始充电  
            FTE_EV_STATECONTROL__CHARGING,          ///< 充电中  
            FTE_EV_STATECONTROL__CHARGEDOWN,        ///< 停止充电  
            FTE_EV_STATECONTROL__INTERLOCK,         ///< 互锁  
            FTE_EV_STATECONTROL__POWERUP,           ///< 电压上升  
            FTE_EV_STATECONTROL__POWERDOWN,         ///< 电压降落  
            FTE_EV_STATECONTROL__READY,             ///< 就绪  
            /// <summary>
            /// END has no case in GetEvState, so it gets the fallback text.
            /// </summary>
            FTE_EV_STATECONTROL__END                ///< 控制程序终止.  
        };
        /// <summary>
        /// The switch has no default; a state that matches no case falls through to the return
        /// after it.
        /// </summary>
        public static string GetEvState(FTE_EV_STATECONTROL state)
        {
            switch (state)
            {
                case FTE_EV_STATECONTROL.FTE_EV_STATECONTROL__IDLE:
                    return Translate.GetText<string>("ev_state_idle"); 
                case FTE_EV_STATECONTROL.FTE_EV_STATECONTROL__CHARGESTART:
                    return Translate.GetText<string>("ev_state_charge_start");
                case FTE_EV_STATECONTROL.FTE_EV_STATECONTROL__CHARGING:
                    return Translate.GetText<string>("ev_state_charging");
                case FTE_EV_STATECONTROL.FTE_EV_STATECONTROL__CHARGEDOWN:
                    return Translate.GetText<string>("ev_state_charge_down");
                case FTE_EV_STATECONTROL.FTE_EV_STATECONTROL__INTERLOCK:
                    return Translate.GetText<string>("ev_state_interlock");
                case FTE_EV_STATECONTROL.FTE_EV_STATECONTROL__POWERUP:
                    return Translate.GetText<string>("ev_state_power_up");
                case FTE_EV_STATECONTROL.FTE_EV_STATECONTROL__POWERDOWN:
                    return Translate.GetText<string>("ev_state_power_down");
                case FTE_EV_STATECONTROL.FTE_EV_STATECONTROL__READY:
                    return Translate.GetText<string>("ev_state_ready"); 
            }
            // Reached by END and by any integer cast to the enum outside 0–7, such as 42; the key
            // itself is returned without translation.
            return "ev_state_indefinido";
        }
    }
}
