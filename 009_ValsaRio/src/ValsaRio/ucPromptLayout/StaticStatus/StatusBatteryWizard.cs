/*
 * Applies per-style default settings to a battery status element. The public entry point reads the
 * element's chosen display style and hands the element to one private setter. That setter
 * overwrites the element's warning and critical levels, the size of every one of its layouts, and
 * its colors and border. No state is kept between calls, and each setter writes straight into the
 * element's design values. Calling it again after a style change replaces the properties that
 * setter touches and leaves the others as they were.
 */
using System.Drawing;
using EvneNex.Elements;

namespace ValsaRio.ucPromptLayout.StaticStatus
{
    class StatusBatteryWizard
    {
        /// <summary>
        /// Picks the setter that matches the current display style. A style value not listed here
        /// falls through the switch and leaves the element unchanged, so the style must be chosen
        /// before this call.
        /// </summary>
        public static void SetBatteryDefaults(ITStaticStatus stat)
        {
            // The design value is compared as an int, so each enum member is cast to int to match
            // it.
            switch (stat.DisplayType.DesignValue)
            {
                case (int)ITStaticStatus.BatteryStyles.Icon: // Icon
                    SetIconBattery(stat);
                    break;

                case (int)ITStaticStatus.BatteryStyles.Android2: // Android 2
                    SetAndroid2Battery(stat);
                    break;

                case (int)ITStaticStatus.BatteryStyles.Android4: // Android 4
                    SetAndroid4Battery(stat);
                    break;

                case (int)ITStaticStatus.BatteryStyles.WindowsMobile: // Windows Mobile
                    SetWindowsMobileBattery(stat);
                    break;

                case (int)ITStaticStatus.BatteryStyles.iOS: // iOS
                    SetIOSBattery(stat);
                    break;

                case (int)ITStaticStatus.BatteryStyles.Percent: // Percent
                    SetPercentBattery(stat);
                    break;

                case (int)ITStaticStatus.BatteryStyles.CustomImage: // Custom Image
                    SetCustomImageBattery(stat);
                    break;
            }
        }

        /// <summary>
        /// Icon style: warning at 50 and critical at 20, AC power shown, and each layout sized 18
        /// by 13. Normal, warning and critical are green, orange and red on a transparent
        /// background with a zero-width black border.
        /// </summary>
        private static void SetIconBattery(ITStaticStatus stat)
        {
            // Warning Level
            stat.WarningLevel.DesignValue = 50;

            // Critical Level
            stat.CriticalLevel.DesignValue = 20;

            // Show AC Power
            stat.ShowACPower.DesignValue = true;

            // Appearance
            foreach (ITElementLayout Layout in stat.listElementLayouts)
            {
                // The size goes on every layout in the element's layout list, so an element with
                // an empty list gets no size at all.
                Layout.Width.DesignValue = 18;
                Layout.Height.DesignValue = 13;
            }

            stat.BackgroundColor.DesignValue = Color.Transparent;
            stat.NormalColor.DesignValue = Color.Green;
            stat.WarningColor.DesignValue = Color.Orange;
            stat.CriticalColor.DesignValue = Color.Red;
            stat.BorderColor.DesignValue = Color.Black;
            stat.BorderWidth.DesignValue = 0;
        }

        /// <summary>
        /// Same levels and AC power flag as the icon style, but sized 17 by 12.
        /// </summary>
        private static void SetAndroid2Battery(ITStaticStatus stat)
        {
            // Warning Level
            stat.WarningLevel.DesignValue = 50;

            // Critical Level
            stat.CriticalLevel.DesignValue = 20;

            // Show AC Power
            stat.ShowACPower.DesignValue = true;

            // Appearance
            foreach (ITElementLayout Layout in stat.listElementLayouts)
            {
                Layout.Width.DesignValue = 17;
                Layout.Height.DesignValue = 12;
            }

            stat.BackgroundColor.DesignValue = Color.Transparent;
            stat.NormalColor.DesignValue = Color.Green;
            // Warning uses the same green as normal, so in this style only the critical state gets
            // its own color.
            stat.WarningColor.DesignValue = Color.Green;
            stat.CriticalColor.DesignValue = Color.Red;
            stat.BorderColor.DesignValue = Color.Black;
            stat.BorderWidth.DesignValue = 0;
        }

        /// <summary>
        /// Sized 9 by 14, the only built-in style here that is taller than it is wide.
        /// </summary>
        private static void SetAndroid4Battery(ITStaticStatus stat)
        {
            // Warning Level
            stat.WarningLevel.DesignValue = 50;

            // Critical Level
            stat.CriticalLevel.DesignValue = 20;

            // Show AC Power
            stat.ShowACPower.DesignValue = true;

            // Appearance
            foreach (ITElementLayout Layout in stat.listElementLayouts)
            {
                Layout.Width.DesignValue = 9;
                Layout.Height.DesignValue = 14;
            }

            stat.BackgroundColor.DesignValue = Color.Transparent;
            // Normal and warning share one blue built from RGB components, which leaves red as the
            // only distinct critical color.
            stat.NormalColor.DesignValue = Color.FromArgb(84, 141, 212);
            stat.WarningColor.DesignValue = Color.FromArgb(84, 141, 212);
            stat.CriticalColor.DesignValue = Color.Red;
            stat.BorderColor.DesignValue = Color.Black;
            stat.BorderWidth.DesignValue = 0;
        }

        /// <summary>
        /// Windows Mobile style: sized 16 by 14, with white for both normal and warning and red for
        /// critical.
        /// </summary>
        private static void SetWindowsMobileBattery(ITStaticStatus stat)
        {
            // Warning Level
            stat.WarningLevel.DesignValue = 50;

            // Critical Level
            stat.CriticalLevel.DesignValue = 20;

            // Show AC Power
            stat.ShowACPower.DesignValue = true;

            // Appearance
            foreach (ITElementLayout Layout in stat.listElementLayouts)
            {
                Layout.Width.DesignValue = 16;
                Layout.Height.DesignValue = 14;
            }

            stat.BackgroundColor.DesignValue = Color.Transparent;
            stat.NormalColor.DesignValue = Color.White;
            stat.WarningColor.DesignValue = Color.White;
            stat.CriticalColor.DesignValue = Color.Red;
            stat.BorderColor.DesignValue = Color.Black;
            stat.BorderWidth.DesignValue = 0;
        }

        /// <summary>
        /// iOS style: sized 20 by 12, with the same white, white and red scheme as the Windows
        /// Mobile style.
        /// </summary>
        private static void SetIOSBattery(ITStaticStatus stat)
        {
            // Warning Level
            stat.WarningLevel.DesignValue = 50;

            // Critical Level
            stat.CriticalLevel.DesignValue = 20;

            // Show AC Power
            stat.ShowACPower.DesignValue = true;

            // Appearance
            foreach (ITElementLayout Layout in stat.listElementLayouts)
            {
                Layout.Width.DesignValue = 20;
                Layout.Height.DesignValue = 12;
            }

            stat.BackgroundColor.DesignValue = Color.Transparent;
            stat.NormalColor.DesignValue = Color.White;
            stat.WarningColor.DesignValue = Color.White;
            stat.CriticalColor.DesignValue = Color.Red;
            stat.BorderColor.DesignValue = Color.Black;
            stat.BorderWidth.DesignValue = 0;
        }

        /// <summary>
        /// The percent style sets no AC power flag, so whatever value the element already holds
        /// stays in place.
        /// </summary>
        private static void SetPercentBattery(ITStaticStatus stat)
        {
            // Warning Level
            stat.WarningLevel.DesignValue = 50;

            // Critical Level
            stat.CriticalLevel.DesignValue = 20;

            // Appearance
            foreach (ITElementLayout Layout in stat.listElementLayouts)
            {
                // At 30 by 16, this is the largest of the sizes set in this class.
                Layout.Width.DesignValue = 30;
                Layout.Height.DesignValue = 16;
            }

            stat.BackgroundColor.DesignValue = Color.Transparent;
            stat.NormalColor.DesignValue = Color.Green;
            stat.WarningColor.DesignValue = Color.Orange;
            stat.CriticalColor.DesignValue = Color.Red;
            stat.BorderColor.DesignValue = Color.Black;
            stat.BorderWidth.DesignValue = 0;
        }

        /// <summary>
        /// The custom image style sets only the levels, a square 16 by 16 size, the background and
        /// the border. The AC power flag and the normal, warning and critical colors keep their
        /// current values.
        /// </summary>
        private static void SetCustomImageBattery(ITStaticStatus stat)
        {
            // Warning Level
            stat.WarningLevel.DesignValue = 50;

            // Critical Level
            stat.CriticalLevel.DesignValue = 20;

            // Appearance
            foreach (ITElementLayout Layout in stat.listElementLayouts)
            {
                Layout.Width.DesignValue = 16;
                Layout.Height.DesignValue = 16;
            }

            stat.BackgroundColor.DesignValue = Color.Transparent;
            stat.BorderColor.DesignValue = Color.Black;
            stat.BorderWidth.DesignValue = 0;
        }
    }
}
