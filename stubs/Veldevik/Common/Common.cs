// Stand-in for Veldevik.Common (the Veldevik editor's shared helpers): control interface, change event
// arguments, string constants, display scaling, argument checks and cursor loading.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Veldevik.Common
{
    /// <summary>
    /// The members of a WinForms control that the editor's pop-up parts use through an interface.
    /// </summary>
    public interface IControl
    {
        event EventHandler Click;
        bool CanFocus { get; }
        bool Visible { get; set; }
        Point Location { get; set; }
        int Left { get; set; }
        int Top { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        Rectangle Bounds { set; }
        Rectangle ClientRectangle { get; }
        Control Parent { get; set; }
        bool Enabled { get; set; }
        bool IsHandleCreated { get; }
        bool Created { get; }
        Graphics CreateGraphics();
        void Invalidate();
        void Invalidate(Rectangle rect);
        void Invalidate(Region region);
        void Invalidate(Region region, bool invalidateChildren);
        Point PointToClient(Point p);
        Point PointToScreen(Point p);
        bool Focus();
        Form FindForm();
        void BringToFront();
        object Invoke(Delegate method);
    }

    /// <summary>
    /// Old and new value of a property that has changed.
    /// </summary>
    public class PropertyChangedEventArgs<T> : EventArgs
    {
        public PropertyChangedEventArgs(T oldValue, T newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue { get; private set; }

        public T NewValue { get; private set; }
    }

    /// <summary>
    /// Texts shown by the editor.
    /// </summary>
    public static class StringConsts
    {
        public static string PageNofMstr = "Page {0} of {1}";
        public static string LineNofMstr = "Line {0} of {1}";
        public static string NoCodeCompletionSuggestions = "No suggestions match the selected categories.";
    }

    /// <summary>
    /// Scale of the screen against 96 dpi.
    /// </summary>
    public static class DisplayScaling
    {
        private static float? scale;

        public static float Scale
        {
            get
            {
                if (scale == null)
                {
                    try
                    {
                        using (Bitmap bmp = new Bitmap(1, 1))
                        using (Graphics g = Graphics.FromImage(bmp))
                            scale = g.DpiX / 96f;
                    }
                    catch (Exception)
                    {
                        scale = 1f;
                    }
                }
                return scale.Value;
            }
        }

        public static bool NeedsScaling
        {
            get { return Math.Abs(Scale - 1f) > 0.01f; }
        }

        public static int AutoScale(int value)
        {
            return (int)Math.Round(value * Scale);
        }
    }

    public static class RectangleExtensions
    {
        /// <summary>
        /// The rectangle made smaller on each side by the padding.
        /// </summary>
        public static Rectangle DeflatedWithPadding(this Rectangle rect, Padding padding)
        {
            return new Rectangle(rect.Left + padding.Left, rect.Top + padding.Top,
                Math.Max(0, rect.Width - padding.Horizontal), Math.Max(0, rect.Height - padding.Vertical));
        }
    }

    public static class Check
    {
        public static Exception GetEnumValueNotSupportedException(object value)
        {
            return new NotSupportedException(string.Format("The value {0} of {1} is not supported.",
                value, value == null ? "enum" : value.GetType().Name));
        }
    }

    /// <summary>
    /// Loads a cursor embedded in an assembly; the arrow cursor when it is not there.
    /// </summary>
    public static class ColorCursorHelper
    {
        public static Cursor LoadFromResource(Type type, string name)
        {
            Stream stream = type.Assembly.GetManifestResourceStream(type, name);
            if (stream == null)
                return Cursors.Arrow;
            using (stream)
                return new Cursor(stream);
        }
    }
}
