/*
 * Lays out a report table as a row of cells stored left to right in listCells, each starting where
 * the previous one ends, beginning at the table's Left. Mouse positions are scaled by client width
 * divided by report width; the result drives hit testing, finding a draggable cell edge and
 * clamping a dragged width. The cell list is saved and loaded as a nested object beside the
 * table's own three properties, which join the base save list.
 */
using System;
using EvneNex.Archiver;
using System.Drawing;
using NorsaTec;

namespace EvneNex.Reports
{
    class ITReportObject_Table : ITReportObject
    {
        internal const string sReportObjectTypeNode = "Table";

        public ITPropertyType<string> TableName;
        public ITPropertyType<System.Drawing.Color> BorderColor;
        public ITPropertyType<int> BorderWidth;
        public ITReportObjectList listCells = new ITReportObjectList();

        public ITReportObject_Table() 
        {
            sReportObjectNode = sReportObjectTypeNode;
        }
        /// <summary>
        /// The save list is filled after the fields are rebuilt, so it refers to this object's
        /// property instances rather than the source's.
        /// </summary>
        public ITReportObject_Table(ITReportObject_Table old) : base(old)
        {
            sReportObjectNode = sReportObjectTypeNode;
            TableName = new ITPropertyType<string>(old.TableName);
            BorderColor = new ITPropertyType<Color>(old.BorderColor);
            BorderWidth = new ITPropertyType<int>(old.BorderWidth);
            listCells.CopyFrom(old.listCells);
            AddPropertiesToSaveList();
        }
        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
            listSaveLoadProperties.Add(TableName);
            listSaveLoadProperties.Add(BorderColor);
            listSaveLoadProperties.Add(BorderWidth);
        }
        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            TableName = new ITPropertyType<string>("TableName", "");
            BorderColor = new ITPropertyType<Color>("BorderColor", Color.Black);
            BorderWidth = new ITPropertyType<int>("BorderWidth", 0);

        }

        internal override bool SaveSpecialObject(ArchiverSave save)
        {
            listCells.Save(save);
            return true;
        }


        internal override bool LoadSpecialObject(ArchiverLoad load, string strNode)
        {
            // Elements with other names are ignored yet still reported as handled.
            if (strNode == ITReportObjectList.sReportObjectListNode)
            {
                ArchiverLoad arcLoad = load.CreateFromElement();
                listCells.Load(arcLoad);
                arcLoad.CloseArchive();
            }
            return true;
        }
        /// <summary>
        /// With bEvaluate true each property is computed through the program; otherwise the running
        /// values mirror the design values.
        /// </summary>
        public override void EvaluateProperties(ITProgramCore Program, bool bEvaluate)
        {
            base.EvaluateProperties(Program, bEvaluate);
            if (bEvaluate)
            {
                TableName.EvaluateProperty(Program, null);
                BorderColor.EvaluateProperty(Program, null);
                BorderWidth.EvaluateProperty(Program, null);
                
            }
            else
            {
                TableName.RunningValue = TableName.DesignValue;
                BorderColor.RunningValue = BorderColor.DesignValue;
                BorderWidth.RunningValue = BorderWidth.DesignValue;
            }
        }

        internal override ITReportObject HitTestObjectContained(System.Drawing.Point ptMouse, ITReport Report, Rectangle ClientDimensions)
        {
            ITReportObject ObjHit = null;
            // Example: a client area 800 wide showing a report 400 wide gives 2, so a table Left
            // of 10 starts at pixel 20 and a first cell 50 wide covers pixels 20 to 120.
            double dblScaleFactorW = ClientDimensions.Width / Report.ReportWidth.DesignValue;

            int iLeft = (int)(Left.DesignValue * dblScaleFactorW);

            int i;
            for (i = 0; i < listCells.Count; i++)
            {
                ITReportObject_TableCell cell = listCells.GetObjectAt(i) as ITReportObject_TableCell;
                int iWidth = (int)(cell.Width.DesignValue * dblScaleFactorW);

                // Only X is tested, and both edges are inclusive, so a point on a shared edge
                // belongs to the left cell.
                if (ptMouse.X >= iLeft && ptMouse.X <= iLeft + iWidth)
                {
                    ObjHit = listCells.GetObjectAt(i);
                    break;
                }

                iLeft += iWidth;
            }
            // A point left of the table or right of every cell falls back to the last cell, so any
            // point yields a cell whenever the list is non-empty.
            if (ObjHit == null && listCells.Count > 0)
                ObjHit = listCells.GetObjectAt(listCells.Count - 1);
            return ObjHit;
        }


        internal override ITReportObject CheckObjectContainedResize(System.Drawing.Point ptMouse, ITReport Report, Rectangle ClientDimensions)
        {
            ITReportObject ObjResize = null;
            double dblScaleFactorW = ClientDimensions.Width / Report.ReportWidth.DesignValue;
            // Only edges between cells can be dragged; the final cell's right edge is never
            // tested, so fewer than two cells gives null.
            if (listCells.Count >= 2)
            {

                int iLeft = (int)(Left.DesignValue * dblScaleFactorW);

                int i;
                for (i = 0; i < listCells.Count - 1; i++)
                {
                    ITReportObject_TableCell cell = listCells.GetObjectAt(i) as ITReportObject_TableCell;
                    int iWidth = (int)(cell.Width.DesignValue * dblScaleFactorW);
                    iLeft += iWidth;
                    // A point within one pixel of an edge selects the cell to its left; with the
                    // scale above, an edge at pixel 120 is matched by an X of 119, 120 or 121.
                    if (Math.Abs(ptMouse.X - iLeft) < 2)
                    {
                        ObjResize = listCells.GetObjectAt(i);
                        break;
                    }
                }
            }

            return ObjResize;
        }

        internal override void ObjectContainedResize(ITReportObject Obj, SizeF szResize)
        {
            ITReportObject_TableCell cell = Obj as ITReportObject_TableCell;
            // Objects that are not table cells are left unchanged.
            if (cell != null)
            {
                // Sums the widths of the cells after the dragged one, stopping before the final
                // cell; a cell not found in the list leaves the sum at zero.
                double dblTotalWidth = 0d;
                bool bFoundObj = false;
                for (int i = 0; i < listCells.Count -1; i++)
                {
                    if (listCells.GetObjectAt(i) == cell)
                    {
                        bFoundObj = true;
                        continue;
                    }
                    if (bFoundObj)
                        dblTotalWidth += listCells.GetObjectAt(i).Width.DesignValue;
                }



                // The new width is TempWidth plus the drag delta, clamped below at zero and above
                // at the table width less the cell's Left and that sum. Example: TempWidth 50
                // dragged by 40 gives 90; with table width 200, Left 0 and a sum of 120, the cap
                // is 80, so 80 is kept.
                cell.Width.DesignValue = cell.TempWidth + szResize.Width;
                if (cell.Width.DesignValue < 0)
                    cell.Width.DesignValue = 0;
                double dblMax = Width.DesignValue - cell.Left.DesignValue - dblTotalWidth;
                if (cell.Width.DesignValue > dblMax)
                    cell.Width.DesignValue = dblMax;
            }
        }
    }
}
