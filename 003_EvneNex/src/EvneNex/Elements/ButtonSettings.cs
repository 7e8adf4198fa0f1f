/*
 * Groups the display choices for a button: how it is drawn, its outline shape, and how focus and
 * press are shown. The Description texts give readable names for the first two enums.
 */
using System;

using System.Drawing;
using System.ComponentModel;
using EvneNex.Archiver;

namespace EvneNex.Elements
{
    public class ButtonSettings
    {
        public ButtonSettings() 
        {
        }

        /// <summary>
        /// The values are set explicitly and leave gaps, so each member keeps its number even if
        /// members are added or reordered.
        /// </summary>
        public enum ButtonTypes
        {
            [DescriptionAttribute("Default Button")]
            DefaultButton = 0,
            [DescriptionAttribute("Chiseled Button")]
            ChiseledButton = 2,
            [DescriptionAttribute("Gradient Button")]
            GradientButton = 3,
            [DescriptionAttribute("Flat Button")]
            FlatButton = 4,
            [DescriptionAttribute("Raised Button")]
            RaisedButton = 5,
            [DescriptionAttribute("Edge Button")]
            EdgeButton = 7
        }

        public enum ButtonShapes
        {
            [DescriptionAttribute("Rectangle")]
            Rectangle = 0,
            [DescriptionAttribute("Rounded")]
            Rounded = 1,
            [DescriptionAttribute("Half Circle")]
            HalfCircle = 2,
            [DescriptionAttribute("Circle")]
            Circle = 3,
            [DescriptionAttribute("Left Arrow")]
            LeftArrow = 4,
            [DescriptionAttribute("Right Arrow")]
            RightArrow = 5,
            [DescriptionAttribute("Top Arrow")]
            TopArrow = 6,
            [DescriptionAttribute("Bottom Arrow")]
            BottomArrow = 7
        }

        /// <summary>
        /// Numbered implicitly from 0 (Rectangle 1 through FlatButton 4), so inserting a member in
        /// front of another changes the numbers of all later members.
        /// </summary>
        public enum FocusedDisplay
        {
            Nothing = 0, 
            Rectangle, 
            ChangeColor, 
            ThickBorder, 
            FlatButton
        }

        /// <summary>
        /// Uses the same implicit numbering: Depress 0, ChangeColor 1, FlatButton 2.
        /// </summary>
        public enum PressedDisplay
        {
            Depress = 0,
            ChangeColor,
            FlatButton
        }
    }
}
