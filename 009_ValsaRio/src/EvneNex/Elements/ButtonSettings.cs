/*
 * Defines the display options for buttons: shape, visual type, and how focus and pressing are
 * shown. Members of the first two enums carry a Description attribute with readable text.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace EvneNex.Elements
{
    public class ButtonSettings
    {
        public enum ButtonShapes
        {
            [Description("Rectangle")]
            Rectangle, 
            [Description("Rounded")]
            Rounded, 
            [Description("Half Circle")]
            HalfCircle, 
            [Description("Circle")]
            Circle,
            [Description("Left Arrow")]
            LeftArrow,
            [Description("Right Arrow")]
            RightArrow,
            [Description("Top Arrow")]
            TopArrow,
            [Description("Bottom Arrow")]
            BottomArrow
        };
        /// <summary>
        /// Explicit values give ChiseledButton 2, GradientButton 3, FlatButton 4, RaisedButton 5
        /// and EdgeButton 7. No member has the values 1 or 6, and renumbering changes the integer
        /// that any cast yields.
        /// </summary>
        public enum ButtonTypes
        {
            [Description("Default Button")]
            DefaultButton, 
            [Description("Chiseled Button")]
            ChiseledButton = 2, 
            [Description("Gradient Button")]
            GradientButton, 
            [Description("Flat Button")]
            FlatButton, 
            [Description("Raised Button")]
            RaisedButton,
            [Description("Edge Button")]
            EdgeButton = 7
        };

        /// <summary>
        /// Unlike the two enums above, the members of this enum and the next have no Description
        /// attribute.
        /// </summary>
        public enum FocusedDisplay
        {
            Nothing, Rectangle, ChangeColor, ThickBorder, FlatButton
        };
        public enum PressedDisplay
        {
            Depress, ChangeColor, FlatButton
        };
    }
}
