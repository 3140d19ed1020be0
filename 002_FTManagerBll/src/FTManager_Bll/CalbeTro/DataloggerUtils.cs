/*
 * Static helpers for datalogger channels and files. Most methods are extension methods on the
 * measure type that look up its entry with MeasureTypeTableConfig.GetConfig and return a fixed
 * default when no entry comes back. GetChannelColor instead uses its own switch with a random
 * fallback. The last two methods turn byte counts into display text. No method changes shared
 * state.
 */
using System;
using System.Drawing;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.IOSensors.IN;

namespace FTManager_Bll.CalbeTro
{
    public static class DataloggerUtils
    {
        public static readonly int GROUPS_CNT = 8;
        private static readonly Color[] _channelColors = new Color[] {
            Color.Green, Color.SteelBlue, Color.Red, Color.Orange,
            Color.Purple, Color.DarkGray, Color.Brown, Color.MediumOrchid, Color.Olive, Color.DimGray, Color.Peru, Color.Navy,
            Color.Firebrick, Color.Maroon, Color.Violet, Color.MediumAquamarine, Color.Gray, Color.Blue, Color.SandyBrown,
            Color.IndianRed,
            Color.Sienna,
            Color.DarkOliveGreen,
            Color.Orchid,
            Color.DarkSlateGray,
            Color.Coral
        };       

        /// <summary>
        /// Get Sample Rate
        /// </summary>
        /// <param name="channelSampleRate"></param>
        /// <returns></returns>
        public static int SampleToDivClock(int channelSampleRate)
        {
            // Each listed rate times its result is 1000, so the result is 1000 divided by the rate
            // (25 gives 40). A rate that is not listed returns 0 rather than a computed divisor,
            // so 10 gives 0, not 100.
            switch (channelSampleRate)
            {
                case 1: return 1000;
                case 5: return 200;
                case 25: return 40;
                case 50: return 20;
                case 100: return 10;
                case 200: return 5;
            }

            return 0;
        }

        
        /// <summary>
        /// Define if channel is visible as default
        /// </summary>
        /// <param name="channelTypeEnum"></param>
        /// <returns></returns>
        public static bool GetVisibleChannels(this InSensor.MeasureTypeEnum channelTypeEnum)
        {
            var config = MeasureTypeTableConfig.GetConfig(channelTypeEnum);
            // With no configuration entry, the channel starts hidden.
            if (config == null)
                return false;
            return config.Visible;
        }

        /// <summary>
        /// Define if channel is enabled as default
        /// </summary>
        /// <param name="channelTypeEnum"></param>
        /// <returns></returns>
        public static bool GetEnabledChannels(this InSensor.MeasureTypeEnum channelTypeEnum)
        {
            var config = MeasureTypeTableConfig.GetConfig(channelTypeEnum);
            // With no configuration entry, the channel starts disabled.
            if (config == null)
                return false;
            return config.Enabled;
        }

        /// <summary>
        /// Number of samples used to calculate average. <= 1 is disabled
        /// </summary>
        /// <param name="valueTypeEnum"></param>
        /// <param name="channelTypeEnum"></param>
        /// <returns></returns>
        public static int GetSmoothChannels(this DataloggerChannel.ChannelValueTypeEnum valueTypeEnum, InSensor.MeasureTypeEnum channelTypeEnum)
        {
            // Only analog channels use the configured sample count. Any other value type returns
            // 0, which is at or below the disabled limit in the summary.
            if(valueTypeEnum == DataloggerChannel.ChannelValueTypeEnum.Analog)
            {
                var config = MeasureTypeTableConfig.GetConfig(channelTypeEnum);
                // A missing entry gives 1, which also means no averaging, so an unconfigured
                // analog channel is not smoothed.
                if (config == null)
                    return 1;
                return config.Smooth;
            }
            else
            {
                return 0;//digital channels are disabled
            }
                       
        }

        /// <summary>
        /// Same lookup as the analog branch of the overload above, but without checking the value
        /// type, so this one returns the configured count even for a digital channel.
        /// </summary>
        public static int GetSmoothChannels(this InSensor.MeasureTypeEnum channelTypeEnum)
        {
            var config = MeasureTypeTableConfig.GetConfig(channelTypeEnum);
            if (config == null)
                return 1;
            return config.Smooth;
        }

        /// <summary>
        /// Get channel color
        /// </summary>
        /// <param name="channelTypeEnum"></param>
        /// <returns></returns>
        public static Color GetChannelColor(this InSensor.MeasureTypeEnum channelTypeEnum)
        {
            // The normal and hi-res wheel speed inputs for the same position share one color. Some
            // other types also share a color: RPM2 and injector bank A duty are both Olive, and
            // both gear types are Gray. Color alone therefore does not identify a channel.
            switch( channelTypeEnum )
            {
                case InSensor.MeasureTypeEnum.RPMIndex:
                    return Color.Green;
                case InSensor.MeasureTypeEnum.RPM2Index:
                    return Color.Olive;
                case InSensor.MeasureTypeEnum.TPSIndex:
                    return Color.Chocolate;
                case InSensor.MeasureTypeEnum.MAPIndex:
                    return Color.Maroon;
                case InSensor.MeasureTypeEnum.Exhaust_O2Index:
                    return Color.Indigo;
                case InSensor.MeasureTypeEnum.TwoStep_Digital_Index:
                    return Color.RoyalBlue;
                case InSensor.MeasureTypeEnum.ThreeStep_Digital_Index:
                    return Color.Brown;
                case InSensor.MeasureTypeEnum.BurnOut_Digital_Index:
                    return Color.MediumOrchid;
                case InSensor.MeasureTypeEnum.InjBankADutyIndex:
                    return Color.Olive;
                case InSensor.MeasureTypeEnum.InjBankAIndex:
                    return Color.DimGray;
                case InSensor.MeasureTypeEnum.InjBankBDutyIndex:
                    return Color.Peru;
                case InSensor.MeasureTypeEnum.InjBankBIndex:
                    return Color.Navy;
                case InSensor.MeasureTypeEnum.IgnAdvanceIndex:
                    return Color.Firebrick;
                case InSensor.MeasureTypeEnum.EngineTempIndex:
                    return Color.Violet;
                case InSensor.MeasureTypeEnum.AirTempIndex:
                    return Color.MediumAquamarine;
                case InSensor.MeasureTypeEnum.Gear_Digital_Index:
                    return Color.Gray;
                case InSensor.MeasureTypeEnum.ActualGearIndex:
                    return Color.Gray;

                case InSensor.MeasureTypeEnum.WheelSpeed1Index:
                case InSensor.MeasureTypeEnum.WheelSpeed_TractionHiResIndex:
                    return Color.SandyBrown;
                case InSensor.MeasureTypeEnum.WheelSpeed2Index:
                case InSensor.MeasureTypeEnum.WheelSpeed_DragHiResIndex:
                    return Color.DarkOliveGreen;
                case InSensor.MeasureTypeEnum.WheelSpeed_FLIndex:
                case InSensor.MeasureTypeEnum.WheelSpeed_FLHiResIndex:
                    return Color.Blue;
                case InSensor.MeasureTypeEnum.WheelSpeed_FRIndex:
                case InSensor.MeasureTypeEnum.WheelSpeed_FRHiResIndex:
                    return Color.IndianRed;
                case InSensor.MeasureTypeEnum.WheelSpeed_RLIndex:
                case InSensor.MeasureTypeEnum.WheelSpeed_RLHiResIndex:
                    return Color.Sienna;
                case InSensor.MeasureTypeEnum.WheelSpeed_RRIndex:
                case InSensor.MeasureTypeEnum.WheelSpeed_RRHiResIndex:
                    return Color.Orchid;
                case InSensor.MeasureTypeEnum.AccelGIndex:
                    return Color.Red;
                case InSensor.MeasureTypeEnum.VBatIndex:
                    return Color.DarkSlateGray;
                case InSensor.MeasureTypeEnum.AC_In_Digital_Index:
                    return Color.Coral;
            }

            // Types not listed get a random color. The loop makes up to 10 tries for one whose HSL
            // brightness is below 0.5, that is, darker than mid-grey. For example, (200,200,200)
            // has a brightness of about 0.78 and is rejected.
            for(int i=0; i<10; i++ )
            {
                Color c = Color.FromArgb(MathUtils.RandomNumber(0, 256), MathUtils.RandomNumber(0,256), MathUtils.RandomNumber(0,256));
                float br = c.GetBrightness();
                if (br < 0.5)
                {
                    return c;
                }
            }

            // If all ten tries were too bright, any random color is accepted, so the result is not
            // always dark. Repeated calls for the same type can return different colors.
            return Color.FromArgb(MathUtils.RandomNumber(0, 256), MathUtils.RandomNumber(0, 256), MathUtils.RandomNumber(0, 256));
        }

        /// <summary>
        /// Group config
        /// </summary>
        public static int GetGroupChannels(this InSensor.MeasureTypeEnum channelTypeEnum)
        {
            var config = MeasureTypeTableConfig.GetConfig(channelTypeEnum);
            // With no entry, the type falls into the last group.
            if (config == null)
                return 7;//0 - 7
            return config.Group;
        }

        public static int GetOrderChannels(this InSensor.MeasureTypeEnum channelTypeEnum)
        {
            var config = MeasureTypeTableConfig.GetConfig(channelTypeEnum);
            // With no entry, the order is 0xff (255), which sorts after any configured order below
            // 255 in an ascending sort.
            if (config == null)
                return 0xff;
            return config.Order;
        }

        /// <summary>
        /// Fixed Scale config
        /// </summary>
        public static bool GetFixedScaleConfig(this InSensor.MeasureTypeEnum channelTypeEnum)
        {
            var config = MeasureTypeTableConfig.GetConfig(channelTypeEnum);
            // With no entry, the scale is not fixed.
            if (config == null)
                return false;
            return config.FixedSacle;
        }

        public static String GetPercentFileSize(double sizebytes, double memorySize)
        {
            // Example: 512 bytes of 2048 gives 25, shown as "25 %", and 3000 of 2048 is clamped to
            // "100 %". A memorySize of zero with positive sizebytes gives infinity, which clamps
            // to 100. 0 of 0 gives NaN, which neither check catches.
            double percent = (sizebytes / memorySize) * 100;
            if (percent > 100)
                percent = 100;
            if (percent < 0)
                percent = 0;
            // The 0.## pattern drops trailing zeros and keeps at most two decimals, so 33.3333
            // becomes 33.33. It uses the current culture's decimal separator.
            return String.Format("{0:0.##} %", percent);
        }

        public static String GetHumanFileSize(double sizebytes)
        {
            String[] suffix = { "B", "KB", "MB", "GB" };
            int i = 0;
            // Divides by 1024 per step and stops at GB, the last suffix. So 1536 gives "1.5 KB",
            // and 3 * 1024^4 bytes stays at "3072 GB". Values below 1024, including negatives,
            // stay in bytes.
            while (sizebytes >= 1024 && (i + 1) < suffix.Length)
            {
                i++;
                sizebytes /= 1024;
            }

            return String.Format("{0:0.##} {1}", sizebytes, suffix[i]);                
        }
    }
} // namespace
