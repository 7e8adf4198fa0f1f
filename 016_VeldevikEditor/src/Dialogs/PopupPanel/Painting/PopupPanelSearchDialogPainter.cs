namespace Veldevik.Editor.Dialogs.PopupPanel.Painting
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using Veldevik.Common;

    /// <summary>Serves as an abstract base class for painting the <see cref="PopupPanelSearchDialog{T}"/>.</summary>
    public abstract class PopupPanelSearchDialogPainter :
        PainterResources<PopupPanelSearchDialogPainterBrush,
            PopupPanelSearchDialogPainterPen,
            PopupPanelSearchDialogPainterImage,
            PopupPanelSearchDialogPainterImageList,
            PopupPanelSearchDialogPainterTextStyle>
    {
        /// <summary>Gets the color of the resize gripper.</summary>
        protected abstract int ResizeGripperColor { get; }

        /// <summary>Gets the color of the focus highlight indicator when <see cref="PopupPanelSearchDialog{T}"/> is not focused.</summary>
        protected abstract int FocusHighlightIndicatorNonFocusedColor { get; }

        /// <summary>Gets the color of the focus highlight indicator when <see cref="PopupPanelSearchDialog{T}"/> is focused.</summary>
        protected abstract int FocusHighlightIndicatorFocusedColor { get; }

        /// <summary>Gets the theme name used to locate the image list resource of the <see cref="PopupPanelSearchDialogPainter"/>.</summary>
        protected abstract string ThemeResourceName { get; }

        /// <summary>Gets the thickness for the focus highlight indicator, in pixels.</summary>
        public int FocusHighlightIndicatorThickness => AutoScale(4);

        /// <summary>Gets the padding for panel of dialog.</summary>
        public virtual Padding PanelPadding => AutoScale(new Padding(0, 4, 3, 4));

        /// <summary>Gets the size for resize gripper.</summary>
        public Size ResizeGripperSize
        {
            get
            {
                int size = AutoScale(11);
                return new Size(size, size);
            }
        }

        /// <summary>Gets the minimum width for dialog, in pixels.</summary>
        public int MinimumDialogWidth => AutoScale(280);

        /// <summary>Gets the text style used for dialog text.</summary>
        public TextStyle DialogTextStyle => GetTextStyle(PopupPanelSearchDialogPainterTextStyle.DialogText);

        private int ResizeGripperDotSize => AutoScale(1);

        /// <summary>Paints a resize gripper with the specified graphics and bounds.</summary>
        /// <param name="graphics">A graphics used for drawing the resize gripper.</param>
        /// <param name="bounds">A rectangle representing the bounds of the resize gripper.</param>
        public void PaintResizeGripper(Graphics graphics, Rectangle bounds)
        {
            int dotSize = ResizeGripperDotSize;
            // Spacing between dot centres is a quarter of the width plus half a dot, rounded up.
            // For an unscaled 11-pixel gripper with 1-pixel dots, step = 2 + 1 = 3, so the dots
            // land at offsets 2, 5 and 8.
            int step = (bounds.Width / 4) + (int)Math.Ceiling(dotSize / (double)2);
            Brush brush = GetBrush(PopupPanelSearchDialogPainterBrush.ResizeGripper);

            // Subtracting dotSize puts each dot just before the grid point at step * x, step * y,
            // so index 3 stays inside the bounds.
            void PaintDot(int x, int y) => graphics.FillRectangle(brush,
                new Rectangle(
                    bounds.X + (step * x) - dotSize,
                    bounds.Y + (step * y) - dotSize,
                    dotSize,
                    dotSize));
            // The six dots form a staircase triangle: the first column has three dots, the bottom
            // row has three, and the middle row has two.
            PaintDot(1, 1);
            PaintDot(1, 2);
            PaintDot(2, 2);
            PaintDot(1, 3);
            PaintDot(2, 3);
            PaintDot(3, 3);
        }

        /// <summary>Paints a focus highlight indicator with the specified graphics and bounds.</summary>
        /// <param name="graphics">A graphics used for drawing the focus highlight indicator.</param>
        /// <param name="bounds">A rectangle representing the bounds of the focus highlight indicator.</param>
        /// <param name="focused">A boolean indicating whether the dialog is focused.</param>
        public void PaintFocusHighlightIndicator(Graphics graphics, Rectangle bounds, bool focused)
        {
            // Focused and non-focused states use separate cached brushes, so both colors can be
            // themed independently.
            Brush brush = GetBrush(focused ?
                PopupPanelSearchDialogPainterBrush.FocusHighlightIndicatorFocused :
                PopupPanelSearchDialogPainterBrush.FocusHighlightIndicatorNonFocused);
            graphics.FillRectangle(brush, bounds);
        }

        /// <inheritdoc/>
        protected override BrushDescription GetBrushDescription(PopupPanelSearchDialogPainterBrush type)
        {
            // Only the three gripper and focus brushes are described. Any other value throws.
            switch (type)
            {
                case PopupPanelSearchDialogPainterBrush.FocusHighlightIndicatorFocused:
                    return MakeSolidBrush(FocusHighlightIndicatorFocusedColor);
                case PopupPanelSearchDialogPainterBrush.FocusHighlightIndicatorNonFocused:
                    return MakeSolidBrush(FocusHighlightIndicatorNonFocusedColor);
                case PopupPanelSearchDialogPainterBrush.ResizeGripper:
                    return MakeSolidBrush(ResizeGripperColor);
            }
            throw Check.GetEnumValueNotSupportedException(type);
        }

        /// <inheritdoc/>
        protected override ImageListDescription GetImageListDescription(PopupPanelSearchDialogPainterImageList type)
        {
            // Every image list type resolves to the same embedded resource. Only the theme suffix
            // varies, so each theme needs a matching resource in this assembly.
            return new ImageListDescription(typeof(PopupPanelSearchDialogPainter).Assembly,
                "Veldevik.Editor.Images.PopupPanelSearchDialog_" + ThemeResourceName);
        }

        /// <inheritdoc/>
        protected override TextStyleDescription GetTextStyleDescription(PopupPanelSearchDialogPainterTextStyle type)
        {
            // DialogText is the only supported text style. Any other value throws instead of
            // falling back to a default.
            if (type == PopupPanelSearchDialogPainterTextStyle.DialogText)
            {
                return new TextStyleDescription(new FontFamily("Segoe UI"), 9f,
                    FontStyle.Regular, SystemColors.ControlText);
            }
            throw Check.GetEnumValueNotSupportedException(type);
        }
    }
}
