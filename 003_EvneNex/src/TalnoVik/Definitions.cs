/*
 * Gives each element and file function's parameters named integer positions, so a handler can
 * index its evaluated parameter list by casting a member to int; for example
 * ItInsertItemParamCount.NewItem is 2 and its ParamCount is 4.
 */
namespace TalnoVik
{
    /// <summary>
    /// Positions of the parameters of the element and file functions, in the order the scripts
    /// pass them. ParamCount, where a function has one, is the exact number it takes; the
    /// optional LocationParam comes last.
    /// </summary>
    class Definitions
    {
        public enum ItAddItemParamCount { ElementName, NewItem, NewItemData, ParamCount }
        public enum ItDeleteItemParamCount { ElementName, Index, ParamCount }
        public enum ItInsertItemParamCount { ElementName, Index, NewItem, NewItemData, ParamCount }
        public enum ItSetGridCellColorParamCount { ElementName, Row, Column, TextColor, RowColor, ParamCount }
        /// <summary>
        /// Has no ParamCount member, so it fixes positions only: ElementName 0, Row 1,
        /// BackgroundColor 2.
        /// </summary>
        public enum ItSetGridRowBackgroundColorParamCount { ElementName, Row, BackgroundColor }
        public enum ItBarcodeScanCameraParamCount { ElementName }
        public enum ItScrollToItemDataParamCount { ElementName, ItemData }
        public enum ItScrollToIndexParamCount { ElementName, Index }
        public enum ItFileAppendParamCount { FileName, OutputText, LocationParam }
        /// <summary>
        /// OverrideParam is position 2 and LocationParam 3, the highest position among the file
        /// functions here.
        /// </summary>
        public enum ItFileCopyParamCount { ExistingFile, NewFile, OverrideParam, LocationParam }
        public enum ItFileCreateParamCount { FileName, LocationParam }
        public enum ItFileDateParamCount { FileName, LocationParam }
        public enum ItFileDeleteParamCount { FileName, LocationParam }
        public enum ItFileExistsParamCount { FileName, LocationParam }
        /// <summary>
        /// The only file enum with a ParamCount, which is 2, and it has no LocationParam.
        /// </summary>
        public enum ItFileListParamCount { ListName, SearchString, ParamCount }
        public enum ItFileRenameParamCount { ExistingFile, NewFile, LocationParam }
        public enum ItFileOpenParamCount { FileName, LocationParam }
        public enum ItFileReadLineParamCount { FileName, LocationParam }
        public enum ItFileReadParamCount { FileName, Count, LocationParam }
        public enum ItFileEOFParamCount { FileName, LocationParam }
        public enum ItFileCloseParamCount { FileName, LocationParam }
        public enum ItFileSeekParamCount { FileName, Position, LocationParam }
        public enum ItFilePositionParamCount { FileName, LocationParam }
        public enum ItFileSizeParamCount { FileName, LocationParam }
    }
}
