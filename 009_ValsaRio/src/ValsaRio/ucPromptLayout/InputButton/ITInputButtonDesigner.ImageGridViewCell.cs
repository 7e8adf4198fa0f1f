using EvneNex.Elements;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ValsaRio.ucPromptLayout.InputButton
{
    /// <summary>
    /// Base class for DataGridViewCells which will display an image on a button.
    /// </summary>
    /// <remarks>
    /// You must implement the LoadImages method to load images for your control.  You may
    ///  also need to implement other properties and override other methods which use
    ///  System.Drawing.Image objects (Clone()).
    /// </remarks>
    public abstract class DataGridViewImageButtonCell : DataGridViewButtonCell
    {
        private bool _enabled;
        private PushButtonState _buttonState;
        protected Image _buttonImageHot;
        protected Image _buttonImageNormal;
        protected Image _buttonImageDisabled;
        private int _buttonImageOffset;

        /// <summary>
        /// Implement this method to load the three button images (normal, hot, disabled).
        /// </summary>
        public abstract void LoadImages();

        /// <summary>
        /// Default constructor.  Initializes images and button properties.
        /// </summary>
        protected DataGridViewImageButtonCell() : base()
        {
            // Starts disabled so a freshly created cell shows the disabled image until a caller
            // sets Enabled to true.
            this._enabled = false;
            this._buttonState = PushButtonState.Disabled;
            this._buttonImageOffset = 2;

            // This calls an abstract method from the base constructor, so the derived override
            // runs before the derived class's own constructor body or field initializers. The
            // images it loads must not depend on state those would set.
            LoadImages();
        }

        /// <summary>
        /// Controls whether the button is active or disabled.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                // Setting Enabled overwrites any state assigned through ButtonState, so a Hot or
                // Pressed state is lost whenever Enabled is set again.
                _buttonState = value ? PushButtonState.Normal : PushButtonState.Disabled;
            }
        }

        /// <summary>
        /// Gets or sets the current button state.
        /// </summary>
        public PushButtonState ButtonState
        {
            get { return _buttonState; }
            // This sets the state without touching _enabled, so ButtonState can show Normal while
            // Enabled is still false.
            set { _buttonState = value; }
        }

        /// <summary>
        /// Gets the current button image.
        /// </summary>
        public Image ButtonImage
        {
            get
            {
                switch (_buttonState)
                {
                    case PushButtonState.Disabled:
                        return _buttonImageDisabled;
                    case PushButtonState.Hot:
                        return _buttonImageHot;
                    case PushButtonState.Normal:
                        return _buttonImageNormal;
                    // Pressed and Default have no image of their own and reuse the normal image.
                    case PushButtonState.Pressed:
                        return _buttonImageNormal;
                    case PushButtonState.Default:
                        return _buttonImageNormal;
                    default:
                        return _buttonImageNormal;
                }
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, 
            int rowIndex, DataGridViewElementStates elementState, object value, 
            object formattedValue, string errorText, DataGridViewCellStyle cellStyle, 
            DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Background and border are each painted only when the grid asks for that part, so
            // partial repaints leave the other parts alone.
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor);
                graphics.FillRectangle(cellBackground, cellBounds);
                // The brush is disposed here, but an exception from FillRectangle would skip this
                // and leak it.
                cellBackground.Dispose();
            }
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }
            Rectangle buttonArea = cellBounds;
            // The border widths shrink the button so it sits inside the border. For example, a
            // 1-pixel border on every side turns a 100x20 cell into a 98x18 button one pixel in.
            Rectangle buttonAdjustment = BorderWidths(advancedBorderStyle);
            buttonArea.X += buttonAdjustment.X;
            buttonArea.Y += buttonAdjustment.Y;
            buttonArea.Height -= buttonAdjustment.Height;
            buttonArea.Width -= buttonAdjustment.Width;
            // The image is fixed at 16x16 and placed _buttonImageOffset (2) pixels in from the
            // button's top-left corner. It is not scaled to the cell, so larger images are drawn
            // at 16x16.
            Rectangle buttonAdjustment2 = new Rectangle(
                buttonArea.X + _buttonImageOffset,
                buttonArea.Y + _buttonImageOffset,
                16,
                16);
            // The text argument is false, so no focus rectangle is drawn; only the current state's
            // image is shown.
            ButtonRenderer.DrawButton(graphics, buttonArea, this.ButtonImage, buttonAdjustment2, false, this.ButtonState);
        }
    }
}
