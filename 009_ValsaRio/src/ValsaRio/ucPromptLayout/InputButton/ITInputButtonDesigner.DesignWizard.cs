/*
 * Applies fixed look presets to an ITInputButton by writing the DesignValue of its style
 * properties. Every method writes the same 19 properties: button type, press and focus display,
 * shape, corner radius, four foreground and four background state colors, border color and width,
 * shadow distance, two gradient colors and OSDefaultStyle. The methods share no state and can be
 * called in any order; because each one overwrites all 19 values, the last preset applied fully
 * replaces any earlier one and leaves none of its colors behind.
 */
using EvneNex;
using EvneNex.Elements;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputButton
{
    /// <summary>
    /// Holds only static preset methods, so it is never instantiated; each method takes the target
    /// button and mutates it in place.
    /// </summary>
    internal class InputButtonWizard
    {
        /// <summary>蓝灰皮肤</summary>
        /// <param name="btn"></param>
        public static void SetWMFlatButton(ITInputButton btn)
        {
            // Flat button with ChangeColor press display, so pressing swaps to the pressed colors
            // set below (White text on Black) instead of moving the face.
            btn.ButtonType.DesignValue = ButtonSettings.ButtonTypes.FlatButton;
            btn.PressDisplay.DesignValue = ButtonSettings.PressedDisplay.ChangeColor;
            btn.FocusDisplay.DesignValue = ButtonSettings.FocusedDisplay.ThickBorder;
            btn.ButtonShape.DesignValue = ButtonSettings.ButtonShapes.Rectangle;
            btn.CornerRadius.DesignValue = 3;

            btn.ForegroundColor.DesignValue = Color.Black;
            btn.DisabledForegroundColor.DesignValue = Color.Silver;
            btn.FocusedForegroundColor.DesignValue = Color.Black;
            btn.PressedForegroundColor.DesignValue = Color.White;
            
            // Normal and disabled backgrounds are the same RGB (219, 229, 241), so a disabled
            // button is told apart only by its Silver foreground.
            btn.BackgroundColor.DesignValue = Color.FromArgb(219, 229, 241);
            btn.DisabledBackgroundColor.DesignValue = Color.FromArgb(219, 229, 241);
            btn.FocusedBackgroundColor.DesignValue = Color.Gray;
            btn.PressedBackgroundColor.DesignValue = Color.Black;

            btn.BorderColor.DesignValue = Color.Black;
            btn.BorderWidth.DesignValue = 1;

            // A zero distance turns the drop shadow off; the gradient endpoints after it are still
            // written so a switch from a gradient preset does not keep its old colors.
            btn.DropShadowDistance.DesignValue = 0;
            btn.TopGradientColor.DesignValue = Color.White;
            btn.BottomGradientColor.DesignValue = Color.Black;
            btn.OSDefaultStyle.DesignValue = false;
        }
        /// <summary>Windows Classic</summary>
        /// <param name="btn"></param>
        public static void SetWCEPushButton(ITInputButton btn)
        {
            // Raised button whose press display is Depress rather than ChangeColor.
            btn.ButtonType.DesignValue = ButtonSettings.ButtonTypes.RaisedButton;
            btn.PressDisplay.DesignValue = ButtonSettings.PressedDisplay.Depress;
            btn.FocusDisplay.DesignValue = ButtonSettings.FocusedDisplay.Rectangle;
            btn.ButtonShape.DesignValue = ButtonSettings.ButtonShapes.Rectangle;
            btn.CornerRadius.DesignValue = 3;

            btn.ForegroundColor.DesignValue = Color.Black;
            btn.DisabledForegroundColor.DesignValue = Color.Silver;
            btn.FocusedForegroundColor.DesignValue = Color.Black;
            // Pressed foreground and background match the normal ones (Black on 219, 229, 241), so
            // this preset sets no color change for a press.
            btn.PressedForegroundColor.DesignValue = Color.Black;

            btn.BackgroundColor.DesignValue = Color.FromArgb(219, 229, 241);
            btn.DisabledBackgroundColor.DesignValue = Color.FromArgb(219, 229, 241);
            btn.FocusedBackgroundColor.DesignValue = Color.Gray;
            // Kept equal to BackgroundColor on purpose to keep the pressed face the same color as
            // the normal face.
            btn.PressedBackgroundColor.DesignValue = Color.FromArgb(219, 229, 241);

            btn.BorderColor.DesignValue = Color.Black;
            btn.BorderWidth.DesignValue = 1;

            btn.DropShadowDistance.DesignValue = 0;
            btn.TopGradientColor.DesignValue = Color.White;
            btn.BottomGradientColor.DesignValue = Color.Black;
            btn.OSDefaultStyle.DesignValue = false;
        }
        /// <summary>Transparent</summary>
        /// <param name="btn"></param>
        public static void SetTransparent(ITInputButton btn)
        {
            btn.ButtonType.DesignValue = ButtonSettings.ButtonTypes.FlatButton;
            btn.PressDisplay.DesignValue = ButtonSettings.PressedDisplay.ChangeColor;
            btn.FocusDisplay.DesignValue = ButtonSettings.FocusedDisplay.Rectangle;
            btn.ButtonShape.DesignValue = ButtonSettings.ButtonShapes.Rectangle;
            btn.CornerRadius.DesignValue = 3;

            btn.ForegroundColor.DesignValue = Color.Black;
            btn.DisabledForegroundColor.DesignValue = Color.Gray;
            btn.FocusedForegroundColor.DesignValue = Color.Black;
            btn.PressedForegroundColor.DesignValue = Color.Black;

            // Normal, disabled and focused backgrounds are all Transparent; only the pressed state
            // gets a visible fill.
            btn.BackgroundColor.DesignValue = Color.Transparent;
            btn.DisabledBackgroundColor.DesignValue = Color.Transparent;
            btn.FocusedBackgroundColor.DesignValue = Color.Transparent;
            // RGB (127, 127, 127) is the one opaque background here, so a press shows as a
            // mid-gray block behind the text.
            btn.PressedBackgroundColor.DesignValue = Color.FromArgb(127, 127, 127);

            btn.BorderColor.DesignValue = Color.Black;
            // Border width 0 hides the border, although BorderColor above is still set to Black
            // like in the other presets.
            btn.BorderWidth.DesignValue = 0;

            btn.DropShadowDistance.DesignValue = 0;
            btn.TopGradientColor.DesignValue = Color.White;
            btn.BottomGradientColor.DesignValue = Color.Black;

            btn.OSDefaultStyle.DesignValue = false;
        }
        /// <summary>
        /// Chiseled, rounded preset with a light vertical gradient from (242, 242, 242) at the top
        /// to (216, 216, 216) at the bottom and no focus indicator.
        /// </summary>
        public static void SetIOSStyle(ITInputButton btn)
        {
            btn.ButtonType.DesignValue = ButtonSettings.ButtonTypes.ChiseledButton;
            btn.PressDisplay.DesignValue = ButtonSettings.PressedDisplay.ChangeColor;
            btn.FocusDisplay.DesignValue = ButtonSettings.FocusedDisplay.Nothing;
            btn.ButtonShape.DesignValue = ButtonSettings.ButtonShapes.Rounded;
            // Radius 4 is paired with the Rounded shape; the Rectangle presets also carry a radius
            // of 3.
            btn.CornerRadius.DesignValue = 4;

            btn.ForegroundColor.DesignValue = Color.Black;
            btn.DisabledForegroundColor.DesignValue = Color.Gray;
            btn.FocusedForegroundColor.DesignValue = Color.Black;
            btn.PressedForegroundColor.DesignValue = Color.FromArgb(63, 63, 63);

            btn.BackgroundColor.DesignValue = Color.FromArgb(242, 242, 242);
            btn.DisabledBackgroundColor.DesignValue = Color.FromArgb(242, 242, 242);
            btn.FocusedBackgroundColor.DesignValue = Color.Gray;
            // Pressed background stays at the normal (242, 242, 242), so a press is shown only by
            // the darker (63, 63, 63) foreground.
            btn.PressedBackgroundColor.DesignValue = Color.FromArgb(242, 242, 242);

            btn.BorderColor.DesignValue = Color.Black;
            btn.BorderWidth.DesignValue = 1;

            btn.DropShadowDistance.DesignValue = 0;
            btn.TopGradientColor.DesignValue = Color.FromArgb(242, 242, 242);
            btn.BottomGradientColor.DesignValue = Color.FromArgb(216, 216, 216);

            btn.OSDefaultStyle.DesignValue = false;
        }
        /// <summary>iOS Style</summary>
        /// <param name="btn"></param>
        public static void SetIOSArrowStyle(ITInputButton btn)
        {
            btn.ButtonType.DesignValue = ButtonSettings.ButtonTypes.ChiseledButton;
            btn.PressDisplay.DesignValue = ButtonSettings.PressedDisplay.ChangeColor;
            btn.FocusDisplay.DesignValue = ButtonSettings.FocusedDisplay.Nothing;
            // Same chiseled style as SetIOSStyle, but the shape is RightArrow and the colors are
            // blue-based.
            btn.ButtonShape.DesignValue = ButtonSettings.ButtonShapes.RightArrow;
            btn.CornerRadius.DesignValue = 4;

            btn.ForegroundColor.DesignValue = Color.White;
            btn.DisabledForegroundColor.DesignValue = Color.Gray;
            btn.FocusedForegroundColor.DesignValue = Color.Black;
            btn.PressedForegroundColor.DesignValue = Color.Black;

            // Background equals TopGradientColor (79, 129, 189); the gradient runs down to the
            // darker (31, 73, 125) set below.
            btn.BackgroundColor.DesignValue = Color.FromArgb(79, 129, 189);
            // Disabled background is White while the disabled text is Gray, giving a disabled look
            // quite unlike the blue normal face.
            btn.DisabledBackgroundColor.DesignValue = Color.White;
            btn.FocusedBackgroundColor.DesignValue = Color.Gray;
            btn.PressedBackgroundColor.DesignValue = Color.Gray;

            btn.BorderColor.DesignValue = Color.Black;
            btn.BorderWidth.DesignValue = 1;

            btn.DropShadowDistance.DesignValue = 0;
            btn.TopGradientColor.DesignValue = Color.FromArgb(79, 129, 189);
            btn.BottomGradientColor.DesignValue = Color.FromArgb(31, 73, 125);

            btn.OSDefaultStyle.DesignValue = false;
        }
        /// <summary>Android Style</summary>
        /// <param name="btn"></param>
        public static void SetAndroidStyle(ITInputButton btn)
        {
            // Gradient button with rounded corners of radius 5 and no focus display.
            btn.ButtonType.DesignValue = ButtonSettings.ButtonTypes.GradientButton;
            btn.PressDisplay.DesignValue = ButtonSettings.PressedDisplay.ChangeColor;
            btn.FocusDisplay.DesignValue = ButtonSettings.FocusedDisplay.Nothing;
            btn.ButtonShape.DesignValue = ButtonSettings.ButtonShapes.Rounded;
            btn.CornerRadius.DesignValue = 5;

            btn.ForegroundColor.DesignValue = Color.Black;
            btn.DisabledForegroundColor.DesignValue = Color.Gray;
            btn.FocusedForegroundColor.DesignValue = Color.Black;
            btn.PressedForegroundColor.DesignValue = Color.Black;

            btn.BackgroundColor.DesignValue = Color.FromArgb(216, 216, 216);
            btn.DisabledBackgroundColor.DesignValue = Color.White;
            btn.FocusedBackgroundColor.DesignValue = Color.Gray;
            // Pressed background (227, 108, 9) is the only strongly colored value in this preset,
            // so a press stands out from the gray faces.
            btn.PressedBackgroundColor.DesignValue = Color.FromArgb(227, 108, 9);

            btn.BorderColor.DesignValue = Color.Black;
            // No border is drawn for this preset.
            btn.BorderWidth.DesignValue = 0;

            btn.DropShadowDistance.DesignValue = 0;
            btn.TopGradientColor.DesignValue = Color.FromArgb(216, 216, 126);
            btn.BottomGradientColor.DesignValue = Color.FromArgb(165, 165, 165);

            btn.OSDefaultStyle.DesignValue = false;
        }
        /// <summary>iOS 9 Style</summary>
        /// <param name="btn"></param>
        public static void SetiOS9Style(ITInputButton btn)
        {
            // Flat, rectangular preset whose states differ mostly in text color, since every
            // background below is Transparent.
            btn.ButtonType.DesignValue = ButtonSettings.ButtonTypes.FlatButton;
            btn.PressDisplay.DesignValue = ButtonSettings.PressedDisplay.ChangeColor;
            btn.FocusDisplay.DesignValue = ButtonSettings.FocusedDisplay.Nothing;
            btn.ButtonShape.DesignValue = ButtonSettings.ButtonShapes.Rectangle;
            btn.CornerRadius.DesignValue = 3;

            // Normal text color RGB (4, 122, 255); the focused color is copied from this value on
            // the next lines.
            btn.ForegroundColor.DesignValue = Color.FromArgb(4, 122, 255);
            btn.DisabledForegroundColor.DesignValue = Color.Gray;
            // Reads the value written two lines above, so this must stay after it; moved earlier,
            // it would copy whatever foreground the button had before this preset ran.
            btn.FocusedForegroundColor.DesignValue = btn.ForegroundColor.DesignValue;
            // Press is shown only by switching text to LightBlue, as all four backgrounds below
            // are Transparent.
            btn.PressedForegroundColor.DesignValue = Color.LightBlue;

            btn.BackgroundColor.DesignValue = Color.Transparent;
            btn.DisabledBackgroundColor.DesignValue = Color.Transparent;
            btn.FocusedBackgroundColor.DesignValue = Color.Transparent;
            btn.PressedBackgroundColor.DesignValue = Color.Transparent;

            btn.BorderColor.DesignValue = Color.Black;
            btn.BorderWidth.DesignValue = 0;

            btn.DropShadowDistance.DesignValue = 0;
            btn.TopGradientColor.DesignValue = Color.White;
            btn.BottomGradientColor.DesignValue = Color.Black;

            btn.OSDefaultStyle.DesignValue = false;
        }
        /// <summary>Material Design Style</summary>
        /// <param name="btn"></param>
        public static void SetMaterialDesignStyle(ITInputButton btn)
        {
            // Flat, rounded preset with no focus display and no border.
            btn.ButtonType.DesignValue = ButtonSettings.ButtonTypes.FlatButton;
            btn.PressDisplay.DesignValue = ButtonSettings.PressedDisplay.ChangeColor;
            btn.FocusDisplay.DesignValue = ButtonSettings.FocusedDisplay.Nothing;
            btn.ButtonShape.DesignValue = ButtonSettings.ButtonShapes.Rounded;
            btn.CornerRadius.DesignValue = 3;

            // Gray-brown text (111, 106, 102) used for normal, focused and pressed states through
            // the copies below.
            btn.ForegroundColor.DesignValue = Color.FromArgb(111, 106, 102);
            btn.DisabledForegroundColor.DesignValue = Color.Gray;
            btn.FocusedForegroundColor.DesignValue = btn.ForegroundColor.DesignValue;
            // Both copies depend on ForegroundColor being set first; with it set, all three states
            // end up as (111, 106, 102).
            btn.PressedForegroundColor.DesignValue = btn.ForegroundColor.DesignValue;

            btn.BackgroundColor.DesignValue = Color.Transparent;
            btn.DisabledBackgroundColor.DesignValue = Color.Transparent;
            btn.FocusedBackgroundColor.DesignValue = Color.Transparent;
            // WhiteSmoke is the only non-transparent background, so a press appears as a faint
            // fill behind unchanged text.
            btn.PressedBackgroundColor.DesignValue = Color.WhiteSmoke;

            btn.BorderColor.DesignValue = Color.Black;
            btn.BorderWidth.DesignValue = 0;

            btn.DropShadowDistance.DesignValue = 0;
            btn.TopGradientColor.DesignValue = Color.White;
            btn.BottomGradientColor.DesignValue = Color.Black;

            btn.OSDefaultStyle.DesignValue = false;
        }
    }
}
