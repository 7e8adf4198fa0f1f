/*
 * Paints a preview of a calendar input element for a named layout. DrawElement finds the element's
 * layout and scales its design coordinates into the target area. It clips drawing to the element
 * plus half its border, hands the inner rectangle to DrawCalendar, and then strokes the border on
 * top. DrawCalendar always shows the month of the system clock: a title row, a weekday header row
 * and six week rows from CreateGrid, filled with the 7x6 dates from FillDates2. Both helpers index
 * cells as [column, row], so their arrays line up cell for cell.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;

using VeldeZo;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;

namespace ValsaRio
{
    /// <summary>
    /// Uses the inherited _ScaleFactor, which DrawElement reconfigures on each call; every
    /// ScaleX/ScaleY in the helpers depends on that call having run first.
    /// </summary>
    class LayoutRendererInputCalendar : ElementRendererBase
    {
        internal override void DrawElement(Graphics graf, ITElement element, SizeF szScale, Rectangle ClientDimensions,
            string strLayoutName)
        {
            // Any exception while drawing is logged and swallowed, so a failing element leaves a
            // partial or empty preview instead of stopping the caller's paint.
            try
            {
                // Get the calendar and selected layout.
                ITInputCalendar cal = element as ITInputCalendar;

                if (cal != null)
                {
                    // If the element is not a calendar, or has no layout with this name, the
                    // method returns without drawing anything.
                    ITElementLayout layout = cal.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;
                    if (layout != null)
                    {
                        // Get scaling factor.
                        SmoothingMode smoothOld = graf.SmoothingMode;
                        // The previous smoothing mode is captured first and restored in the
                        // finally block, so the caller's Graphics leaves in the state it came in.
                        graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                        _ScaleFactor.SetScaleFactor(szScale);

                        /* Calculate dimensions. */
                        int fLeft = _ScaleFactor.ScaleX(layout.Left.DesignValue) + ClientDimensions.Left;
                        int fTop = _ScaleFactor.ScaleY(layout.Top.DesignValue) + ClientDimensions.Top;
                        // The pixel removed here is added back in the clip rectangle below, which
                        // spans fWidth + 1 + iBorderWidth.
                        int fWidth = _ScaleFactor.ScaleX(layout.Width.DesignValue) - 1;
                        int fHeight = _ScaleFactor.ScaleY(layout.Height.DesignValue) - 1;

                        /* Calculate border width and offset. */
                        int iBorderWidth = _ScaleFactor.ScaleX(cal.BorderWidth.DesignValue);
                        if (cal.OSDefaultStyle.DesignValue == true)
                        {
                            // Under the OS default style the configured border width is ignored in
                            // favor of one unit, scaled like other horizontal sizes.
                            iBorderWidth = _ScaleFactor.ScaleX(1);
                        }
                        // A pen is centered on its path, so half the border width falls outside
                        // recClient; iOffset is that half (a 5-pixel border gives 2), and the clip
                        // is pushed out by it.
                        int iOffset = iBorderWidth / 2;

                        /* Set up left drawing rectangle. */
                        Rectangle recClient = new Rectangle(
                            fLeft,
                            fTop,
                            fWidth,
                            fHeight);

                        /* Indicate that we are now clipping to our bounds. */
                        Region regTemp = graf.Clip;
                        try
                        {
                        // The clip is recClient grown by half the border on the left and top, and
                        // by the full border plus the removed pixel in size, then cut to the
                        // caller's area. Example: fLeft 10, fWidth 99 and border 4 give X 8 and
                        // width 104.
                        Rectangle recClip = new Rectangle(fLeft - iOffset, fTop - iOffset,
                            fWidth + 1 + iBorderWidth, fHeight + 1 + iBorderWidth);
                        recClip.Intersect(ClientDimensions);
                        // When the element lies wholly outside the client area nothing is drawn,
                        // but the finally block still restores clip and smoothing.
                        if (!recClip.IsEmpty)
                        {
                            graf.Clip = new Region(recClip);

                            // DrawCalendar receives the inner element rectangle under its
                            // ClientDimensions parameter; it runs before the border so the border
                            // paints over the calendar's edges.
                            DrawCalendar(graf, cal, recClient, layout);

                            /* Draw the field's border. */
                            if (iBorderWidth > 0)
                            {
                                /* We need to draw line of our required color around the inside of
                                 * the anchored rectangle. */
                                GraphicsPath gpPath = new GraphicsPath();
                                gpPath.AddRectangle(recClient);

                                /* Set colors for background and border (whether enabled / disabled). */
                                Color colorBorder = cal.BorderColor.DesignValue;
                                if (cal.OSDefaultStyle.DesignValue == true)
                                {
                                    colorBorder = Color.Black;
                                }

                                using (Pen penBorder = new Pen(colorBorder, iBorderWidth))
                                {
                                    graf.DrawPath(penBorder, gpPath);
                                }
                            }

                        }
                        }
                        finally
                        {
                            /* Remove our clipping region and restore previous SmoothingMode */
                            graf.Clip = regTemp;
                            graf.SmoothingMode = smoothOld;
                        }
                    }
                }
            }
            catch (Exception x)
            {
                ErrorLogging.LogException(x);
            }
        }

        /// <summary>
        /// Draws into ClientDimensions, which here is the element's inner rectangle. Order matters:
        /// the title sets iTitleHeight, which CreateGrid needs to place rows below it, and the
        /// today marker comes after all cells so it stays visible. All text uses one scaled font
        /// built from the layout.
        /// </summary>
        private void DrawCalendar(Graphics graf, ITInputCalendar cal, Rectangle ClientDimensions, ITElementLayout layout)
        {
            // Declare local variables.
            int iTitleHeight = 0;

            // Clear the client area.
            graf.Clear(cal.BackgroundColor.DesignValue);

            using (TextRenderPC trTextMonth = new TextRenderPC(layout.FontName.DesignValue,
                _ScaleFactor.ScaleY(layout.FontHeight.DesignValue),
                _ScaleFactor.ScaleX(layout.FontWidth.DesignValue),
                layout.FontBold.DesignValue, layout.FontItalic.DesignValue,
                layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue))
            {
                // Draw the month title.
                string strTitle = strMonths[DateTime.Now.Month - 1] + ", " + DateTime.Now.Year.ToString();
                Size szTextTitle = trTextMonth.GetTextSize(graf, strTitle);
                // The title row is 1.2 times the text height, so 20-pixel text gives a 24-pixel
                // row; that height also sizes the two arrow triangles.
                iTitleHeight = (int)(szTextTitle.Height * 1.2);
                // Centers the title: a 200-wide area with 80-wide text gives 60 plus the area's
                // left edge.
                int iTitleX = (ClientDimensions.Width - szTextTitle.Width) / 2 + ClientDimensions.Left;
                int iTitleY = ClientDimensions.Top;

                trTextMonth.DrawString(graf, strTitle, iTitleX, iTitleY, cal.ForegroundColor.DesignValue);

                // Figure out the dates to show.
                DateTime[,] datDays = FillDates2(DateTime.Now, (int)cal.FirstDayOfWeek.DesignValue);

                // Set up the buttons.
                Rectangle[] recWeekdayNames = null;
                // CreateGrid returns the 7x6 date cells and, through recWeekdayNames, the seven
                // header cells just above them.
                Rectangle[,] recClients = CreateGrid(cal, ClientDimensions, iTitleHeight, out recWeekdayNames);

                /* Create our up and down buttons. */
                Point[] pasUp = new Point[3];
                // Left-pointing triangle in the title's left square. With iTitleHeight 24 and the
                // area at the origin its points are (6,12), (18,6) and (18,18).
                pasUp[0] = new Point(ClientDimensions.Left + iTitleHeight / 4, ClientDimensions.Top + iTitleHeight / 2);
                pasUp[1] = new Point(ClientDimensions.Left + 3 * iTitleHeight / 4, ClientDimensions.Top + iTitleHeight / 4);
                pasUp[2] = new Point(ClientDimensions.Left + 3 * iTitleHeight / 4, ClientDimensions.Top + 3 * iTitleHeight / 4);

                using (Brush brForeground = new SolidBrush(cal.ForegroundColor.DesignValue))
                {
                    graf.FillPolygon(brForeground, pasUp);
                }

                Point[] pasDown = new Point[3];
                // Mirror image in the rightmost iTitleHeight-wide square of the title: the base
                // sits a quarter of the way across it and the tip three quarters across.
                pasDown[0] = new Point(ClientDimensions.Left + ClientDimensions.Width - iTitleHeight + iTitleHeight / 4, ClientDimensions.Top + iTitleHeight / 4);
                pasDown[1] = new Point(ClientDimensions.Left + ClientDimensions.Width - iTitleHeight + iTitleHeight / 4, ClientDimensions.Top + 3 * iTitleHeight / 4);
                pasDown[2] = new Point(ClientDimensions.Left + ClientDimensions.Width - iTitleHeight + 3 * iTitleHeight / 4, ClientDimensions.Top + iTitleHeight / 2);

                using (Brush brForeground = new SolidBrush(cal.ForegroundColor.DesignValue))
                {
                    graf.FillPolygon(brForeground, pasDown);
                }

                
                // datFound and datToday are reset for every cell below. The other flags are fixed
                // here: abbreviated weekday names, black cell outlines, and no separate weekend
                // shading, so the bFullBackWeekends branches are not taken.
                bool datFound = false;
                bool datToday = false;
                bool bAbbreviated = true;
                bool bSquares = true;
                int iMonth = DateTime.Now.Month;
                bool bFullBackWeekends = false;

                Brush brBackNotInMonth = new SolidBrush(cal.BackgroundColor.DesignValue);
                // The shaded color is 80 percent of each background channel, fully opaque, and
                // brBackInMonth2 darkens it once more: background (200,100,50) gives (160,80,40),
                // then (128,64,32). Below, days of the current month use brBackNotInMonth (plain
                // background), while other days and the header row use brBackNotInMonth2 (shaded).
                Color colShadedBack = Color.FromArgb((int)(cal.BackgroundColor.DesignValue.R * 0.8),
                    (int)(cal.BackgroundColor.DesignValue.G * 0.8), (int)(cal.BackgroundColor.DesignValue.B * 0.8));
              
                Brush brBackInMonth = new SolidBrush(colShadedBack);
                Brush brBackNotInMonth2 = new SolidBrush(colShadedBack);
                Brush brBackInMonth2 = new SolidBrush(Color.FromArgb(
                    (int)(colShadedBack.R * 0.8),
                    (int)(colShadedBack.G * 0.8),
                    (int)(colShadedBack.B * .8)));

                Brush brBackSelected = new SolidBrush(cal.SelectedBackgroundColor.DesignValue);

                /* Draw day of week titles. */
                for (int i = 0; i < 7; i++)
                {
                    // Rotates the name tables by the first day of the week, read as 1 for Sunday.
                    // With 2, column 0 gets index 1 ("Mon") and column 6 gets index 0 ("Sun"),
                    // matching the column FillDates2 gives each date.
                    int iDayIdx = (i + (int)cal.FirstDayOfWeek.DesignValue - 1) % 7;

                    // Draw the client's background.
                    graf.FillRectangle(brBackNotInMonth2, recWeekdayNames[i]);

                    // Draw square around it.
                    if (bSquares == true)
                    {
                        using (Pen penBlack = new Pen(Color.Black, 2.0F))
                        {
                            graf.DrawRectangle(penBlack, recWeekdayNames[i]);
                        }
                    }

                    if (bAbbreviated == true)
                    {
                        // Centers the name in its header cell, using the same font as the title.
                        Size szText = trTextMonth.GetTextSize(graf, strAbbrDays[iDayIdx]);
                        int iTextX = recWeekdayNames[i].Left + (recWeekdayNames[i].Width - szText.Width) / 2;
                        int iTextY = recWeekdayNames[i].Top + (recWeekdayNames[i].Height - szText.Height) / 2;

                        trTextMonth.DrawString(graf, strAbbrDays[iDayIdx], iTextX, iTextY, cal.ForegroundColor.DesignValue);
                    }
                    else
                    {
                        Size szText = trTextMonth.GetTextSize(graf, strDays[iDayIdx]);
                        int iTextX = recWeekdayNames[i].Left + (recWeekdayNames[i].Width - szText.Width) / 2;
                        int iTextY = recWeekdayNames[i].Top + (recWeekdayNames[i].Height - szText.Height) / 2;

                        trTextMonth.DrawString(graf, strDays[iDayIdx], iTextX, iTextY, cal.ForegroundColor.DesignValue);
                    }
                }

                /* Draw dates. */
                for (int j = 0; j < 6; j++)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        if (bSquares == true)
                        {
                            using (Pen penBlack = new Pen(Color.Black, 2.0F))
                            {
                                graf.DrawRectangle(penBlack, recClients[i, j]);
                            }
                        }

                        // What is the day?
                        int datDay = 0;
                        string strDay = "";

                        // Comparing only the month number is enough to sort cells, because the 42
                        // cells span at most three consecutive months, whose numbers differ.
                        if (datDays[i, j].Month == iMonth)
                        {
                            datFound = true;
                            datDay = datDays[i, j].Day;
                            strDay = datDay.ToString();

                            // Check if this is today.
                            if (datDays[i, j].Date == DateTime.Now.Date)
                            {
                                datToday = true;
                            }
                            else
                            {
                                datToday = false;
                            }
                        }
                        else
                        {
                            // Days from the previous and next months still show their number; only
                            // the background differs.
                            datDay = datDays[i, j].Day;
                            strDay = datDay.ToString();

                            datFound = false;
                            datToday = false;
                        }

                        // Draw the numerical date.
                        Size szText = trTextMonth.GetTextSize(graf, strDay);
                        int iTextX = recClients[i, j].Left + (recClients[i, j].Width - szText.Width) / 2;
                        int iTextY = recClients[i, j].Top + (recClients[i, j].Height - szText.Height) / 2;

                        // Today wins over the in-month coloring and gets the selected background
                        // and selected text colors.
                        if (datToday == true)
                        {
                            /* Selected Background. */
                            graf.FillRectangle(brBackSelected, recClients[i, j]);
                            trTextMonth.DrawString(graf, strDay, iTextX, iTextY, cal.SelectedForegroundColor.DesignValue);
                        }
                        else if (datFound == true)
                        {
                            // Draw the background color.
                            if ((i == 0 || i == 6) & bFullBackWeekends)
                            {
                                // Color weekends in full if we are applying it to all.
                                graf.FillRectangle(brBackInMonth, recClients[i, j]);
                            }
                            else
                            {
                                // Color all days in month color.
                                graf.FillRectangle(brBackNotInMonth, recClients[i, j]);
                            }

                            trTextMonth.DrawString(graf, strDay, iTextX, iTextY, cal.ForegroundColor.DesignValue);
                        }
                        else
                        {
                            // Set the weekends to non-month color if we don't have the bFullBackWeekends
                            // property set.
                            if (((i == 0 || i == 6) && bFullBackWeekends))
                            {
                                graf.FillRectangle(brBackInMonth2, recClients[i, j]);
                            }
                            else
                            {
                                graf.FillRectangle(brBackNotInMonth2, recClients[i, j]);
                            }

                            trTextMonth.DrawString(graf, strDay, iTextX, iTextY, cal.ForegroundColor.DesignValue);
                        }
                    }
                }

                // Should we show the today circle?
                if (cal.ShowTodayCircle.DesignValue == true)
                {
                    // Runs after every cell is painted, so the red 2-pixel outline on today's
                    // cell, one pixel smaller than the cell, lies over its black outline.
                    for (int j = 0; j < 6; j++)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            if (datDays[i, j].Date == DateTime.Now.Date)
                            {
                                using (Pen penRed = new Pen(Color.Red, 2.0f))
                                {
                                    Rectangle recCircle = new Rectangle(recClients[i, j].X, recClients[i, j].Y, recClients[i, j].Width - 1, recClients[i, j].Height - 1);
                                    graf.DrawRectangle(penRed, recCircle);
                                }
                            }
                        }
                    }
                }

                /* Now, show today's date at bottom if this option is enabled. */
                if (cal.ShowTodayLine.DesignValue == true)
                {
                    using (Brush brForeground = new SolidBrush(cal.ForegroundColor.DesignValue))
                    {
                        // In the "M/d/yyyy" custom format, "/" is written as the current culture's
                        // date separator.
                        string strText = "Today: " + DateTime.Now.ToString("M/d/yyyy");
                        Size szText = trTextMonth.GetTextSize(graf, strText);

                        // Centered horizontally and placed at the bottom of the last week row,
                        // inside the extra row CreateGrid reserves when ShowTodayLine is set.
                        int iLeft = (ClientDimensions.Width - szText.Width) / 2;

                        trTextMonth.DrawString(graf, strText,
                            ClientDimensions.Left + iLeft,
                            recClients[6, 5].Bottom,
                            cal.ForegroundColor.DesignValue);
                    }
                }

                // Clear brushes.
                brBackNotInMonth.Dispose();
                // These brushes were created outside using blocks and are released here, after
                // their last use.
                brBackInMonth.Dispose();
                brBackNotInMonth2.Dispose();
                brBackInMonth2.Dispose();
                brBackSelected.Dispose();
            }
        }

        /// <summary>
        /// Create a grid to render the calendar into.
        /// </summary>
        /// <param name="cal"></param>
        /// <param name="ClientDimensions"></param>
        /// <param name="iTitleHeight"></param>
        /// <param name="rectWeekdayNames"></param>
        /// <returns></returns>
        private Rectangle[,] CreateGrid(ITInputCalendar cal, Rectangle ClientDimensions,
            int iTitleHeight, out Rectangle[] rectWeekdayNames)
        {
            // Declare local variables.
            Rectangle[,] rectRender = new Rectangle[7, 6];
            // Both arrays use column 0 at the left; the caller reads the result as
            // recClients[column, row].
            rectWeekdayNames = new Rectangle[7];

            // Keep track of rows to draw.
            int iRows = 7;
            // Rows share the height left under the title: the header row plus six week rows, plus
            // one more for the today line.
            if (cal.ShowTodayLine.DesignValue == true)
            {
                // Count in the "Today: " row.
                iRows = 8;
            }

            // Divide the client area into rows and columns.
            int iWidth = (int)Math.Floor(ClientDimensions.Width / 7.0);
            // The division happens on integers before the cast, so the height is truncated: height
            // 180, title 24 and 8 rows give 156 / 8 = 19, leaving 4 pixels unused at the bottom.
            int iHeight = (int)Math.Floor((double)((ClientDimensions.Height - iTitleHeight) / iRows));

            // Track the left/top position.
            int iPageLeft = (ClientDimensions.Width - iWidth * 7) / 2 + ClientDimensions.Left;
            // iPageLeft splits the width the columns leave over evenly on both sides, so a width
            // of 200 gives 28-pixel columns and a 2-pixel margin; rows start right under the
            // title.
            int iPageTop = iTitleHeight + ClientDimensions.Top;

            // Draw top rectangle row.
            int iLeft = iPageLeft;
            for (int i = 0; i < 7; i++)
            {
                // Add the border GDI rectangle.
                Rectangle recBorderRect = new Rectangle(iLeft, iPageTop, iWidth, iHeight);

                // Move the left coordinate back along by a column.
                iLeft += iWidth;

                // Save the rectangle.
                rectWeekdayNames[i] = recBorderRect;
            }

            // Week rows begin one row height below the header row.
            iPageTop += iHeight;

            for (int j = 0; j < 6; j++)
            {
                iLeft = iPageLeft;

                // For actual days.
                for (int i = 0; i < 7; i++)
                {
                    // Add the border GDI rectangle.
                    Rectangle recBorderRect = new Rectangle(iLeft, iPageTop, iWidth, iHeight);

                    // Move the left coordinate back along by a column.
                    iLeft += iWidth;

                    // Save the rectangle.
                    rectRender[i, j] = recBorderRect;
                }

                /* Move down another row. */
                iPageTop += iHeight;
            }

            return rectRender;
        }

        /// <summary>
        /// Get the days to start filling in a calendar based off the first day of the week value.
        /// </summary>
        /// <param name="datCurrent"></param>
        /// <param name="iFirstDayOfWeek"></param>
        /// <returns></returns>
        public DateTime[,] FillDates2(DateTime datCurrent, int iFirstDayOfWeek)
        {
            // Figure out preceding and succeeding months.
            DateTime datPrevMonth = datCurrent.AddMonths(-1);
            // Neighboring months come from AddMonths, so the year rolls over as needed: the month
            // after December is January of the next year.
            DateTime datNextMonth = datCurrent.AddMonths(1);

            // Start counting.
            int iDayIdx = 0;
            int iLoc = 0;
            // iDayLeft starts at -1. It gains one per current-month day, one per leading
            // previous-month day and one more after the loop, so it ends as the count of filled
            // cells, which is also the linear index of the first empty cell.
            int iDayLeft = -1;

            // Get the number of days in the specified month.
            int iDaysMonth = DateTime.DaysInMonth(datCurrent.Year, datCurrent.Month);
            int iDaysPrev = DateTime.DaysInMonth(datPrevMonth.Year, datPrevMonth.Month);
            int iDaysNext = DateTime.DaysInMonth(datNextMonth.Year, datNextMonth.Month);

            // Show each numerical date into the right position.
            DateTime[] datTheMonth = new DateTime[iDaysMonth];
            DateTime[] datPrevMonthDays = new DateTime[iDaysPrev];
            DateTime[] datNextMonthDays = new DateTime[iDaysNext];

            // Build array of dates in month of site.
            for (int i = 0; i < iDaysMonth; i++)
            {
                datTheMonth[i] = new DateTime(datCurrent.Year, datCurrent.Month, i + 1);
            }
            for (int i = 0; i < iDaysPrev; i++)
            {
                datPrevMonthDays[i] = new DateTime(datPrevMonth.Year, datPrevMonth.Month, i + 1);
            }
            for (int i = 0; i < iDaysNext; i++)
            {
                datNextMonthDays[i] = new DateTime(datNextMonth.Year, datNextMonth.Month, i + 1);
            }

            DateTime[,] datMonth = new DateTime[7, 6];

            /* First we need the rows of the month. */
            for (int i = 0; i < iDaysMonth; i++)
            {
                // Column of each date: DayOfWeek (Sunday 0) shifted by the first day of week (1
                // for Sunday), with 7 added to keep the value positive. With Monday first (2), a
                // Sunday maps to (0 - 1 + 7) % 7 = 6.
                iDayIdx = ((int)datTheMonth[i].DayOfWeek - (iFirstDayOfWeek - 1) + 7) % 7;

                /* This is the month row. */
                datMonth[iDayIdx, iLoc] = datTheMonth[i];

                /* Up the row at the end. */
                if (iDayIdx == 6)
                {
                    // A date in the last column ends its week, so the next date starts a new row.
                    iLoc++;
                }

                // Only for the first day: the cells left of it in row 0 are filled backward with
                // the previous month's last days.
                if (i == 0)
                {
                    /* We need to fill in the next row. */
                    int iDayNums = DateTime.DaysInMonth(datPrevMonth.Year, datPrevMonth.Month);

                    if (iDayIdx - 1 >= 0)
                    {
                        // With a 31-day previous month and the 1st in column 3, columns 2, 1 and 0
                        // get the 31st, 30th and 29th.
                        for (int j = iDayIdx - 1; j >= 0; j--)
                        {
                            /* Add in the date at this position. */
                            datMonth[j, 0] = datPrevMonthDays[iDayNums - 1];
                            iDayNums--;

                            /* Count the filled day. */
                            iDayLeft++;
                        }
                    }


                }

                /* Count the filled day. */
                iDayLeft++;
            }
            iDayLeft++;

            /* Now, we need to fill in the last row. */
            int iOffset = iDayLeft / 7;
            int iExtraDayNum = 0;
            // Trailing fill: iOffset is the row and iDayLeft - iOffset * 7 the column of the first
            // empty cell; later rows start at column 0 because iDayLeft then equals 7 * iOffset. A
            // 30-day month starting in column 3 fills 33 cells, so next-month days 1 to 9 go from
            // row 4, column 5 to row 5, column 6.
            for (int j = iOffset; j < 6; j++)
            {
                for (int i = iDayLeft - iOffset * 7; i < 7; i++)
                {
                    datMonth[i, j] = datNextMonthDays[iExtraDayNum];
                    iExtraDayNum++;

                    /* Inc. */
                    iDayLeft++;
                }

                iOffset++;
            }


            // Each of the 42 cells now holds a date, which DrawCalendar relies on when it reads
            // each cell's Month and Day.
            return datMonth;
        }

        /// <summary>
        /// Day tables are indexed by DayOfWeek value (Sunday 0); month tables by month number minus
        /// 1.
        /// </summary>
        private static string[] strDays = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
        private static string[] strAbbrDays = new string[] { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };
        private static string[] strMonths = new string[] { "January", "February", "March", "April", "May", "June",
            "July", "August", "September", "October", "November", "December" };
        private static string[] strAbbrMonths = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun",
            "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
    }
}
