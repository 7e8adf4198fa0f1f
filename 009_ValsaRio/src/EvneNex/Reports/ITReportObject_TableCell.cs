/*
 * A table cell is a text object stored under its own "TableCell" node name; its copy constructor
 * accepts any text object as the source.
 */
namespace EvneNex.Reports
{
    class ITReportObject_TableCell : ITReportObject_Text
    {
        internal const string sReportObjectTypeNode = "TableCell";

        public ITReportObject_TableCell()
        {
            sReportObjectNode = sReportObjectTypeNode;
        }
        public ITReportObject_TableCell(ITReportObject_Text old) : base(old)
        {
            sReportObjectNode = sReportObjectTypeNode;
        }
    }
}
