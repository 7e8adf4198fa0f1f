using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VeldeZo;
using EvneNex.Elements;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Paints a static text element on its prompt: optional background, text wrapped to the box
    /// and aligned in it, with an optional shadow copy drawn first.
    /// </summary>
    internal class ITStaticText_Control
    {
        ITStaticText _text;
        Control _ParentContainer;

        public ITStaticText_Control(ITElement text, Control ParentContainer)
        {
            _text = text as ITStaticText;
            _ParentContainer = ParentContainer;
        }

        internal void DrawElement(object PaintObject)
        {
            Graphics g = PaintObject as Graphics;
            if (_text == null || g == null)
            {
                return;
            }
            try
            {
                ITElementLayout layout = _text.CurrentLayout;
                NorsaTec.ScaleFactor scale = _text.CurrentScaleFactor;
                Rectangle rect = new Rectangle(scale.ScaleX(layout.Left.RunningValue), scale.ScaleY(layout.Top.RunningValue), scale.ScaleX(layout.Width.RunningValue), scale.ScaleY(layout.Height.RunningValue));
                if (!g.ClipBounds.IntersectsWith(rect))
                {
                    return;
                }
                SmoothingMode sm = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                if (!_text.Transparent.RunningValue)
                {
                    using (Brush brush = new SolidBrush(_text.BackgroundColor.RunningValue))
                    {
                        g.FillRectangle(brush, rect);
                    }
                }
                using (TextRenderPC tr = new TextRenderPC(layout.FontName.RunningValue, scale.ScaleY(layout.FontHeight.RunningValue), scale.ScaleX(layout.FontWidth.RunningValue), layout.FontBold.RunningValue, layout.FontItalic.RunningValue, layout.FontUnderline.RunningValue, layout.FontStrikeout.RunningValue))
                {
                    if (_text.UseShadow.RunningValue)
                    {
                        Rectangle rectShadow = rect;
                        rectShadow.Offset(scale.ScaleX(_text.ShadowOffset.RunningValue), scale.ScaleY(_text.ShadowOffset.RunningValue));
                        DrawAlignedText(g, tr, _text.ElementValue.RunningValue, rectShadow, _text.TextAlignment.RunningValue, _text.ShadowColor.RunningValue, rect);
                    }
                    DrawAlignedText(g, tr, _text.ElementValue.RunningValue, rect, _text.TextAlignment.RunningValue, _text.ForegroundColor.RunningValue, rect);
                }
                g.SmoothingMode = sm;
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Wraps the text to rect, places the whole block by the alignment and then aligns each line
        /// inside the block, as the designer previews it. Text larger than rect starts above or
        /// left of it and is cut at rectClip.
        /// </summary>
        internal static void DrawAlignedText(Graphics g, TextRenderPC tr, string strText, Rectangle rect, ITElement.ElementAlignment eAlign, Color color, Rectangle rectClip)
        {
            Size sizeText;
            List<TextRenderPC.TextLine> listLines;
            tr.SplitText(g, rect.Width, rect.Height, strText, out sizeText, out listLines);

            // The alignments run row by row, UpperLeft = 0 to LowerRight = 8, so the value gives the
            // column and row: 0 is left or top, 1 centre, 2 right or bottom.
            int iColumn = (int)eAlign % 3;
            int iRow = (int)eAlign / 3;
            int x = rect.Left + (rect.Width - sizeText.Width) * iColumn / 2;
            int y = rect.Top + (rect.Height - sizeText.Height) * iRow / 2;
            foreach (TextRenderPC.TextLine line in listLines)
            {
                tr.DrawText(g, line.Text, x + (sizeText.Width - line.TextSize.Width) * iColumn / 2, y, color, rectClip);
                y += line.TextSize.Height;
            }
        }

        public void ForceRepaint()
        {
            if (_ParentContainer != null)
            {
                _ParentContainer.Invalidate();
            }
        }
    }
}
