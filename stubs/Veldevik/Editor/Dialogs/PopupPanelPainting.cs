// Stand-in for the Veldevik editor's pop-up search panel resources: the kinds of brush, pen, image, image list
// and text style that its painter describes.
namespace Veldevik.Editor.Dialogs.PopupPanel.Painting
{
    public enum PopupPanelSearchDialogPainterBrush
    {
        FocusHighlightIndicatorFocused,
        FocusHighlightIndicatorNonFocused,
        ResizeGripper,
    }

    public enum PopupPanelSearchDialogPainterPen
    {
        Border,
    }

    public enum PopupPanelSearchDialogPainterImage
    {
        Search,
    }

    public enum PopupPanelSearchDialogPainterImageList
    {
        Buttons,
    }

    public enum PopupPanelSearchDialogPainterTextStyle
    {
        DialogText,
    }
}
