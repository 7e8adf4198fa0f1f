// Stand-in for Veldevik.Common's painter resources: brushes and text styles described by a painter and made once.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Veldevik.Common
{
    public class BrushDescription
    {
        public BrushDescription(Color color)
        {
            Color = color;
        }

        public Color Color { get; private set; }

        public Brush CreateBrush()
        {
            return new SolidBrush(Color);
        }
    }

    public class ImageListDescription
    {
        public ImageListDescription(Assembly assembly, string resourceName)
        {
            Assembly = assembly;
            ResourceName = resourceName;
        }

        public Assembly Assembly { get; private set; }

        public string ResourceName { get; private set; }
    }

    public class TextStyleDescription
    {
        public TextStyleDescription(FontFamily family, float size, FontStyle style, Color color)
        {
            Family = family;
            Size = size;
            Style = style;
            Color = color;
        }

        public FontFamily Family { get; private set; }
        public float Size { get; private set; }
        public FontStyle Style { get; private set; }
        public Color Color { get; private set; }
    }

    public class TextStyle
    {
        public TextStyle(Font font, Color color)
        {
            Font = font;
            Color = color;
        }

        public Font Font { get; private set; }

        public Color Color { get; private set; }
    }

    public abstract class PainterResources<TBrush, TPen, TImage, TImageList, TTextStyle>
    {
        private readonly Dictionary<TBrush, Brush> brushes = new Dictionary<TBrush, Brush>();
        private readonly Dictionary<TTextStyle, TextStyle> textStyles = new Dictionary<TTextStyle, TextStyle>();

        protected int AutoScale(int value)
        {
            return DisplayScaling.AutoScale(value);
        }

        protected Padding AutoScale(Padding padding)
        {
            return new Padding(AutoScale(padding.Left), AutoScale(padding.Top), AutoScale(padding.Right), AutoScale(padding.Bottom));
        }

        protected static BrushDescription MakeSolidBrush(int color)
        {
            // Colours are given as 0xRRGGBB.
            return new BrushDescription(Color.FromArgb(255, Color.FromArgb(color)));
        }

        public Brush GetBrush(TBrush type)
        {
            Brush brush;
            if (!brushes.TryGetValue(type, out brush))
            {
                brush = GetBrushDescription(type).CreateBrush();
                brushes[type] = brush;
            }
            return brush;
        }

        public TextStyle GetTextStyle(TTextStyle type)
        {
            TextStyle style;
            if (!textStyles.TryGetValue(type, out style))
            {
                TextStyleDescription description = GetTextStyleDescription(type);
                Font font;
                try
                {
                    font = new Font(description.Family, description.Size, description.Style);
                }
                catch (ArgumentException)
                {
                    font = new Font(FontFamily.GenericSansSerif, description.Size, description.Style);
                }
                style = new TextStyle(font, description.Color);
                textStyles[type] = style;
            }
            return style;
        }

        protected abstract BrushDescription GetBrushDescription(TBrush type);

        protected abstract ImageListDescription GetImageListDescription(TImageList type);

        protected abstract TextStyleDescription GetTextStyleDescription(TTextStyle type);
    }
}
