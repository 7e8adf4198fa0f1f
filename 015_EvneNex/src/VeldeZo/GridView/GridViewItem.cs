/*
 * A single grid entry. It holds a key string (ItemData), field values, a free Tag, and optional
 * colour overrides per field and per row. Overrides are stored as boxed Color values in object
 * slots, and null means "use the base colour". Each getter returns the stored override when there
 * is one, otherwise the base colour the caller passes in.
 */
using System.Drawing;

namespace VeldeZo.GridView
{
    class GridViewItem
    {
        public object[] Fields;
        /// <summary>
        /// Parallel to Fields, holding a boxed Color or null per field. Both arrays are created on
        /// the first SetGridCellColor call, sized to Fields.Length at that moment.
        /// </summary>
        public object[] caOverrideBackground;
        public object[] caOverrideForeground;
        /// <summary>
        /// Boxed Color or null; the setters below only ever store a Color.
        /// </summary>
        public object colorOverrideRowBackground;
        public object colorOverrideRowBackgroundSelected;
        public object Tag;
        public string ItemData { get; set; }
        public GridViewItem(string ItemData, object[] Fields)
        {
            this.ItemData = ItemData;
            this.Fields = Fields;
        }

        /// <summary>
        /// Sets both colours for one field. An index outside the arrays is ignored, but the arrays
        /// are still created.
        /// </summary>
        public void SetGridCellColor(int iFieldIndex, Color cForegroundColor, Color cBackgroundColor)
        {
            if (caOverrideBackground == null)
                caOverrideBackground = new object[Fields.Length];
            if (caOverrideForeground == null)
                caOverrideForeground = new object[Fields.Length];
            if (iFieldIndex >= 0 && iFieldIndex < caOverrideBackground.Length)
                caOverrideBackground[iFieldIndex] = cBackgroundColor;
            if (iFieldIndex >= 0 && iFieldIndex < caOverrideForeground.Length)
                caOverrideForeground[iFieldIndex] = cForegroundColor;
        }

        /// <summary>
        /// Falls back to cBaseColor when no overrides exist, when the index is past the end, or
        /// when that slot is null.
        /// </summary>
        public Color GetGridCellForegroundColorOverride(int iFieldIndex, Color cBaseColor)
        {
            Color FontColor = cBaseColor;
            if (caOverrideForeground != null && iFieldIndex < caOverrideForeground.Length)
            {
                if (caOverrideForeground[iFieldIndex] != null)
                    FontColor = (Color)caOverrideForeground[iFieldIndex];
            }
            return FontColor;
        }

        public Color GetGridCellBackgroundColorOverride(int iFieldIndex, Color cBaseColor)
        {
            Color BackgroundColor = cBaseColor;
            if (caOverrideBackground != null && iFieldIndex < caOverrideBackground.Length)
            {
                if (caOverrideBackground[iFieldIndex] != null)
                    BackgroundColor = (Color)caOverrideBackground[iFieldIndex];
            }
            return BackgroundColor;
        }

        public void SetRowBackgroundColor(Color cBackgroundColor)
        {
            colorOverrideRowBackground = cBackgroundColor;
        }

        public void SetRowBackgroundSelectedColor(Color cBackgroundSelectedColor)
        {
            colorOverrideRowBackgroundSelected = cBackgroundSelectedColor;
        }

        /// <summary>
        /// Returns the row override if SetRowBackgroundColor has been called, otherwise cBaseColor.
        /// The setters offer no way to clear an override.
        /// </summary>
        public Color GetRowBackgroundColorOverride(Color cBaseColor)
        {
            Color BackgroundColor = cBaseColor;
            if (colorOverrideRowBackground != null)
                BackgroundColor = (Color)colorOverrideRowBackground;
            return BackgroundColor;
        }

        public Color GetRowBackgroundSelectedColorOverride(Color cBaseColor)
        {
            Color BackgroundColor = cBaseColor;
            if (colorOverrideRowBackgroundSelected != null)
                BackgroundColor = (Color)colorOverrideRowBackgroundSelected;
            return BackgroundColor;
        }

    }
}
