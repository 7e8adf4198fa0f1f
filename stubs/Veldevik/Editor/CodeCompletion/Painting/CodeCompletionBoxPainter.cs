// Stand-in for the Veldevik editor's code-completion painters (Veldevik.Editor.CodeCompletion.Painting): colours,
// paddings and drawing of the completion box, its list and its category filter strip.
using System.Drawing;
using System.Windows.Forms;
using Veldevik.Common;

namespace Veldevik.Editor.CodeCompletion.Painting
{
    public abstract class CodeCompletionBoxPainter
    {
        public virtual int BorderThickness
        {
            get { return DisplayScaling.AutoScale(1); }
        }

        public virtual Padding ItemTextPadding
        {
            get { return new Padding(DisplayScaling.AutoScale(3), 0, DisplayScaling.AutoScale(3), 0); }
        }

        public virtual Padding ItemImagePadding
        {
            get { return new Padding(DisplayScaling.AutoScale(2), 0, DisplayScaling.AutoScale(2), 0); }
        }

        public virtual Padding CategoryFilterButtonMargin
        {
            get { return new Padding(DisplayScaling.AutoScale(1)); }
        }

        public virtual Padding CategoryFilterButtonPadding
        {
            get { return new Padding(DisplayScaling.AutoScale(2)); }
        }

        protected virtual Font NoSuggestionsFont
        {
            get { return SystemFonts.MessageBoxFont; }
        }

        public abstract Color GetBackgroundColor();

        public abstract Color GetBorderColor();

        public abstract Color GetTextColor();

        public abstract Color GetFocusRectangleColor();

        public abstract Color GetCheckedButtonColor();

        public virtual Size MeasureNoSuggestionsText(string text)
        {
            Size size = TextRenderer.MeasureText(text, NoSuggestionsFont);
            return new Size(size.Width + DisplayScaling.AutoScale(12), size.Height + DisplayScaling.AutoScale(12));
        }

        public virtual void PaintNoSuggestionsText(Graphics graphics, string text, Rectangle bounds)
        {
            TextRenderer.DrawText(graphics, text, NoSuggestionsFont, bounds, GetTextColor(),
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        public virtual void PaintItemFocusRectangle(Graphics graphics, Rectangle bounds)
        {
            using (Pen pen = new Pen(GetFocusRectangleColor()))
                graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }
    }

    public class CodeCompletionBoxPainterVS2017Blue : CodeCompletionBoxPainter
    {
        public override Color GetBackgroundColor()
        {
            return Color.FromArgb(0xF5, 0xF5, 0xF5);
        }

        public override Color GetBorderColor()
        {
            return Color.FromArgb(0xCC, 0xCE, 0xDB);
        }

        public override Color GetTextColor()
        {
            return Color.FromArgb(0x1E, 0x1E, 0x1E);
        }

        public override Color GetFocusRectangleColor()
        {
            return Color.FromArgb(0x33, 0x99, 0xFF);
        }

        public override Color GetCheckedButtonColor()
        {
            return Color.FromArgb(0xC9, 0xDE, 0xF5);
        }
    }

    /// <summary>
    /// Paints the category filter strip in the completion box's colours: checked buttons get a highlight.
    /// </summary>
    public class CategoryFilterToolStripRenderer : ToolStripRenderer
    {
        private readonly CodeCompletionBoxPainter painter;

        public CategoryFilterToolStripRenderer(CodeCompletionBoxPainter painter)
        {
            this.painter = painter;
        }

        /// <summary>
        /// The strip is filled with the painter's background colour and the base method is not
        /// called, so the RenderToolStripBackground event is not raised, unlike the plain
        /// ToolStripRenderer, whose On methods raise the matching event.
        /// </summary>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (Brush brush = new SolidBrush(painter.GetBackgroundColor()))
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }

        /// <summary>
        /// Only a line along the top edge is drawn, and the RenderToolStripBorder event is not
        /// raised, since the base method is not called.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            using (Pen pen = new Pen(painter.GetBorderColor()))
                e.Graphics.DrawLine(pen, 0, 0, e.ToolStrip.Width, 0);
        }

        /// <summary>
        /// Buttons that are neither checked nor selected get no background here, and the base
        /// method, which raises RenderButtonBackground in ToolStripRenderer, is never called.
        /// </summary>
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripButton button = e.Item as ToolStripButton;
            if (button == null || !(button.Checked || button.Selected))
                return;
            Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);
            using (Brush brush = new SolidBrush(painter.GetCheckedButtonColor()))
                e.Graphics.FillRectangle(brush, bounds);
            using (Pen pen = new Pen(painter.GetFocusRectangleColor()))
                e.Graphics.DrawRectangle(pen, 0, 0, bounds.Width - 1, bounds.Height - 1);
        }
    }
}
