/*
 * Draws one week of builder schedule bookings on a panel, as a grid with a row for each day from
 * Monday to Sunday and a column for each half hour, and lets the user book or delete time slots.
 * Each paint works out the layout again from the client size. It then draws the day labels, hour
 * labels, stored items and any open selection into an off-screen bitmap and copies that bitmap to
 * the screen. Screen points become grid points, with X as the column and Y as the day row, and
 * grid points become dates counted from the Monday held in selectedRange. A left click starts a
 * selection, mouse movement moves its end cell, and a second left click saves a new item for the
 * current job card through the cache connection; a right click on an item offers Delete. setList,
 * setJobcard and setScreen supply the items, the card and the screen that these paths use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;


using RaldeVik.Cache;
using System.Drawing.Drawing2D;



namespace RaldeVik
{
    public class BuilderScheduleGrid : Panel
    {
          /// <summary>
          /// Centred single-line format used for both the day labels and the item names.
          /// </summary>
          public static StringFormat DATE_STRING_FORMAT;
          /// <summary>
          /// Vertical single-line format for the hour labels, which paintColumns then turns upside
          /// down.
          /// </summary>
          public static StringFormat HOUR_STRING_FORMAT;
          /// <summary>
          /// Reference date of the shown week. The constructor moves it to a Monday, and
          /// getDayStamp works out every row date from it.
          /// </summary>
          public DateTime selectedRange = DateTime.Today;//datetime object

          public static Font FONT = new Font("Tahoma", 8.0f);//to adjust grid

          /// <summary>
          /// componentBounds is the whole client area and gridBounds is the cell area at its lower
          /// right; calculateLayout sets both on every paint.
          /// </summary>
          private Rectangle componentBounds;
          private Rectangle gridBounds;
          /// <summary>
          /// Size of the last painted client area, used by NextWeek and PreviousWeek for their
          /// buffer; it stays empty until the first paint.
          /// </summary>
          private Rectangle recMonSund;

          string hostName = System.Net.Dns.GetHostName();
          string ldata = "";
          /// <summary>
          /// Job card that new bookings are made for; while it is null, left clicks on empty cells
          /// never start a selection.
          /// </summary>
          Qservice.Jobcard card = null;
          /// <summary>
          /// Item that the Delete menu entry acts on.
          /// </summary>
          Qservice.Builder_Schedule selectedItem = null;

          /// <summary>
          /// Items drawn on the grid. setList stores the caller's list object itself, so adding and
          /// removing here also changes the caller's list.
          /// </summary>
          ArrayList builderScheduleList = new ArrayList();
          ArrayList departments= new ArrayList();
          private int builder_id = 0;//to get builder schedule items

          // grid layout
          private float startTime = 0.0f;
          /// <summary>
          /// With 0 to 12.5 hours, 30-minute slots and one extra slot, calculateLayout gets (750 +
          /// 30) / 30 = 26 columns; the hour labels start at 06:00, so the grid spans 06:00 to
          /// 19:00.
          /// </summary>
          private float endTime = 12.5f;
          private int timeInterval = 30;
          /// <summary>
          /// Minimum sizes of the day label strip and the hour header; calculateLayout adds any
          /// pixels left over by integer division to them.
          /// </summary>
          private int daysRectWidth = 60;
          private int hoursRectHeight = 45;
          /// <summary>
          /// Width of the day label strip and height of the hour header, which also place the grid
          /// inside the panel.
          /// </summary>
          private int offsetX=0;
          private int offsetY=0;
          private int rowHeight=0;
          private int colWidth=0;
          private int rows=7;
          private int cols=0;

          // grid selection
          private Point selectionStart;
          /// <summary>
          /// Selection ends in grid coordinates; selectionEnd follows the mouse while
          /// selectionStarted is true.
          /// </summary>
          private Point selectionEnd;
          private bool selectionStarted = false;
          /// <summary>
          /// Grid point returned for screen points outside the cells.
          /// </summary>
          private Point blankPoint = new Point(-1,-1);

          ContextMenu menu = new ContextMenu();

          /// <summary>
          /// Screen whose populate method runs after bookings and deletions; until setScreen is
          /// called it is null.
          /// </summary>
          private BuilderSchedule.BuilderSchedule bs=null;//to get jobcard,employees,surburb

          private System.ComponentModel.IContainer components = null;
        
       static BuilderScheduleGrid() {
            DATE_STRING_FORMAT = new StringFormat(StringFormatFlags.NoWrap);
            DATE_STRING_FORMAT.Alignment = StringAlignment.Center;
            DATE_STRING_FORMAT.LineAlignment = StringAlignment.Center;

            // DirectionVertical turns the text a quarter turn, and paintColumns rotates the drawn
            // label a further 180 degrees.
            HOUR_STRING_FORMAT = new StringFormat(StringFormatFlags.DirectionVertical | StringFormatFlags.NoWrap);
            HOUR_STRING_FORMAT.Alignment = StringAlignment.Center;
            HOUR_STRING_FORMAT.LineAlignment = StringAlignment.Center;
        }

      public BuilderScheduleGrid()
        {
            #region GetCurrent WeekStart and End
             // DayOfWeek counts Sunday as 0, so on a Sunday day is -1 and the date moves forward
             // to the next day, a Monday; on other days it moves back to this week's Monday.
             int day = (int)selectedRange.DayOfWeek-1;//get weekmonday
             DateTime monday = selectedRange.AddDays(-day);
             DateTime sunday = selectedRange.AddDays(6-day);
             selectedRange = monday;
            #endregion
             
            #region Create Menu
            MenuItem remove = new MenuItem("Delete");
            remove.Click += new EventHandler(item_Click);

            this.menu.MenuItems.Add(remove);
            #endregion
        }

      /// <summary>
        /// to show week Monday to Sunday to monitor the build cut duration
      /// </summary>
      /// <param name="monday"></param>
      public void NextWeek(DateTime monday)
      {
          // Stores the new Monday and paints the day labels into a throwaway buffer; Refresh then
          // repaints the whole grid through OnPaint with the new dates. The buffer needs
          // recMonSund from an earlier paint, because a bitmap cannot be created with zero size.
          selectedRange = monday;

          Bitmap buffer = new Bitmap(recMonSund.Width, recMonSund.Height);
          Graphics gBuffer = Graphics.FromImage(buffer);

          paintRows(gBuffer);
          gBuffer.Dispose();
          buffer.Dispose();
          this.Refresh();
      }

      /// <summary>
      /// to show week Monday to Sunday to monitor the build cut duration
      /// </summary>
      /// <param name="monday"></param>
      public void PreviousWeek(DateTime monday)
      {
          // Same steps as NextWeek; only the Monday passed in decides which week is shown.
          selectedRange = monday;


          Bitmap buffer = new Bitmap(recMonSund.Width, recMonSund.Height);
          Graphics gBuffer = Graphics.FromImage(buffer);

          paintRows(gBuffer);
          gBuffer.Dispose();
          buffer.Dispose();
          this.Refresh();
      }


      private void item_Click(object sender, EventArgs e)
      {
          // Delete does nothing unless a click has picked an item.
          if (selectedItem != null)
          {
              deleteItem();//remove the builder schedule item
          }
      }

      /// <summary>
      /// refesh data in cache 
      /// </summary>
      public void refreshData()
      {
          // Reloads the cache wrapper; after a booking, OnMouseDown has already refreshed the same
          // wrapper just before calling this.
          RaldeVikCache.getCache().RaldeVikWrapper.refresh();

      }

      /// <summary>
      /// to convert date to Gridpoint
      /// </summary>
      /// <param name="date"></param>
      /// <returns></returns>
      private Point dateToGridPoint(DateTime date)
      {
          date = date.AddSeconds(+1);
          int x = this.getDayOfWeek(date) - 1;
          // X counts half-hour slots from midnight, not from the 06:00 grid start, so paintItem
          // subtracts 12; Y is the day row with Monday as 0. For example, Wednesday 08:30 gives
          // slot 17 and row 2.
          int y = ((date.Hour*60)+date.Minute) / timeInterval;

          Point point = new Point(y, x);
          return point;
      }

      /// <summary>
      /// to convert GridPoint to date
      /// </summary>
      /// <param name="point"></param>
      /// <returns></returns>
      private DateTime gridPointToDate(Point point)
      {
          // Cell (X, Y) is Monday 06:00 plus X half hours plus Y days, so (4, 1) is Tuesday 08:00.
          DateTime date = this.getDayStamp(1);
          date = date.AddMinutes(point.X * timeInterval);
          date = date.AddDays(point.Y);

          return date;
      }

      /// <summary>
      /// to convert screen point to GridPoint
      /// </summary>
      /// <param name="point"></param>
      /// <returns></returns>
      private Point pointToGridPoint(Point point)
      {
          // offsetX and offsetY equal gridBounds.X and Y here, since the client rectangle starts
          // at 0,0.
          int offX = point.X - offsetX;
          int offY = point.Y - offsetY;

          // The point's share of the grid height is scaled to the row count. With a height of 455,
          // offY 100 gives 100 / 455 * 7 = 1.54, which is row 1 (Tuesday); Floor keeps points
          // above or left of the grid negative, so they are rejected.
          int row = (int)Math.Floor(((double)offY) / (double)(gridBounds.Height) * rows);
          int col = (int)Math.Floor(((double)offX) / (double)(gridBounds.Width) * cols);

          Point gridPoint = new Point(col, row);


          if (!(row >= 0 && row < rows && col >= 0 && col < cols))
          {
              gridPoint = new Point(-1, -1);
          }

          return gridPoint;
      }

      /// <summary>
      /// to get Gridpoint Rectangle
      /// </summary>
      /// <param name="point"></param>
      /// <returns></returns>
      private Rectangle getCellRectangle(Point point)
      {
          Rectangle rect = new Rectangle(
              gridBounds.X + point.X * colWidth,
              gridBounds.Y + point.Y * rowHeight,
              colWidth,
              rowHeight);

          return rect;
      }

      /// <summary>
      /// to do backgroud slection for drag dection
      /// </summary>
      /// <returns></returns>
      private bool validSelectionEnd()
      {
          // An end is valid only on the same day row and not before the start. blankPoint has Y
          // -1, so an end outside the grid is always invalid.
          DateTime start = gridPointToDate(selectionStart);
          DateTime end = gridPointToDate(selectionEnd);
          bool valid = true;

          if (start.CompareTo(end) > 0 || selectionStart.Y != selectionEnd.Y)
          {
              valid = false;
          }
          else
          {
              for (DateTime i = start; i.CompareTo(start) > 0 && i.CompareTo(end) <= 0; i = i.AddMinutes(this.timeInterval))
              {
                  valid = false;
              }


          }
          return valid;
      }

      /// <summary>
      /// to calculate lay out of grids
      /// </summary>
      /// <param name="bounds"></param>
      private void calculateLayout(Rectangle bounds)
      {
          componentBounds = bounds;

          // Example for an 800 by 500 client area: rowHeight is 455 / 7 = 65 and colWidth is 740 /
          // 26 = 28.
          rowHeight = (bounds.Height - hoursRectHeight) / rows;
          int startMin = (int)(startTime * 60);
          int endMin = (int)(endTime * 60) + timeInterval;
          int totalMin = endMin - startMin;
          cols = totalMin / this.timeInterval;

          colWidth = (bounds.Width - daysRectWidth) / cols;

          // The label strips take the leftover pixels: offsetX is 800 - 728 - 1 = 71 and offsetY
          // is 500 - 455 - 1 = 44. The -1 keeps the grid's right and bottom outline inside the
          // panel.
          offsetX = bounds.Width - cols * colWidth - 1;
          offsetY = bounds.Height - rows * rowHeight - 1;

          gridBounds = new Rectangle(
              bounds.X + offsetX,
              bounds.Y + offsetY,
              (cols * colWidth),
              (rows * rowHeight)
          );
      }

      /// <summary>
      /// to paint rows
      /// </summary>
      /// <param name="g"></param>
      private void paintRows(Graphics g)
      {
          // Monday 06:00 of the shown week; only the date part is printed.
          DateTime date = this.getDayStamp(1);

          // dayRect is the label cell left of the grid and fullRect is the whole row including it;
          // both move down one row for each day.
          Rectangle dayRect = new Rectangle(componentBounds.X, componentBounds.Y + offsetY, offsetX, rowHeight);
          Rectangle fullRect = new Rectangle(dayRect.X, dayRect.Y, gridBounds.Width + offsetX, dayRect.Height);
          for (int i = 0; i < rows; i++)
          {

              Brush brush = Brushes.Black;

              Brush brush2 = Brushes.LightGray;
              g.FillRectangle(brush2, dayRect);

              g.DrawString(date.ToString("ddd MM-dd"), BuilderScheduleGrid.FONT, brush, dayRect, BuilderScheduleGrid.DATE_STRING_FORMAT);
              g.DrawRectangle(System.Drawing.Pens.LightGray, fullRect);
              g.DrawRectangle(System.Drawing.Pens.Black, dayRect);

              dayRect.Offset(0, rowHeight);
              fullRect.Offset(0, rowHeight);
              date = date.AddDays(1);
          }
      }

      /// <summary>
      /// to paint columns
      /// </summary>
      /// <param name="g"></param>
      private void paintColumns(Graphics g)
      {
          // new DateTime() is midnight, so the labels start at 06:00, which matches getDayStamp
          // and the 12-slot shift in paintItem.
          DateTime time = new DateTime();
          time = time.AddHours(6);
          Rectangle hourRect = new Rectangle(componentBounds.X + offsetX, componentBounds.Y, colWidth * 2, offsetY);
          Rectangle fullRect = new Rectangle(hourRect.X, hourRect.Y, colWidth, gridBounds.Height + offsetY);
          Rectangle quaterRect = new Rectangle(hourRect.X, hourRect.Y, colWidth*2, gridBounds.Height + offsetY);
          // Each step covers one hour: two light half-hour outlines, one darker hour outline and
          // the hour label above them. With 26 columns this gives 13 labels, from 06:00 to 18:00.
          for (int i = 0; i < cols; i += 2)
          {
              g.DrawRectangle(System.Drawing.Pens.LightGray, fullRect);
              fullRect.Offset(colWidth, 0);
              g.DrawRectangle(System.Drawing.Pens.LightGray, fullRect);
              fullRect.Offset(colWidth, 0);
              g.DrawRectangle(System.Drawing.Pens.Gray, quaterRect);
              quaterRect.Offset(colWidth * 2, 0);

              //paint time
              g.FillRectangle(Brushes.LightGray, hourRect);

              // The label is drawn into a bitmap of the header cell first so the vertical text can
              // be turned 180 degrees, reading bottom to top, before it is copied in.
              Bitmap tileBuffer = new Bitmap(hourRect.Width, hourRect.Height);
              Graphics g2 = Graphics.FromImage(tileBuffer);

              RectangleF clipRect = g2.VisibleClipBounds;
              g2.DrawString(time.ToString("HH:mm"), BuilderScheduleGrid.FONT, Brushes.Black, clipRect, BuilderScheduleGrid.HOUR_STRING_FORMAT); 
              tileBuffer.RotateFlip(RotateFlipType.Rotate180FlipNone); 

              g.DrawImage(tileBuffer, hourRect); 
              g2.Dispose();
              tileBuffer.Dispose();
              g.DrawRectangle(System.Drawing.Pens.Black, hourRect); 
              time = time.AddMinutes(timeInterval*2); 
              hourRect.Offset(colWidth * 2, 0);
          }
      }

      /// <summary>
      /// to paint grid items (builder_scheduel table)
      /// </summary>
      /// <param name="g"></param>
      private void paintItems(Graphics g)
      {
          foreach (Qservice.Builder_Schedule schedule in builderScheduleList)
          {
              // Every stored item is drawn filled and unselected.
              paintItem(g, schedule, false, false);
          }
      }

      /// <summary>
      /// to paint items
      /// </summary>
      /// <param name="g"></param>
      /// <param name="item"></param>
      /// <param name="selected"></param>
      /// <param name="cut"></param>
      private void paintItem(Graphics g, Qservice.Builder_Schedule item, bool selected, bool cut)
      {
          // Stored times are strings; bookings made here store them as "yyyy-MM-dd HH:mm".
          DateTime start = Convert.ToDateTime(item.start_time);
          DateTime end = Convert.ToDateTime(item.end_time); 
          end = end.AddMinutes(-timeInterval);
          // Items are filled light blue and outlined black, or orange-red when selected.
          Pen pen = System.Drawing.Pens.Black;

          Color customWhite = Color.WhiteSmoke;
          customWhite = Color.LightBlue;
          Brush customBrush = new SolidBrush(customWhite);

          if (selected)
          {
              pen = System.Drawing.Pens.OrangeRed;
          }

          Point gridStart = this.dateToGridPoint(start);
          Point gridEnd = this.dateToGridPoint(end);
          // The stored end is the start of the last booked cell. A booking of cells 4 and 5 stores
          // 08:00 and 08:30. The end then becomes 08:00, which is slot 16, so gridEnd.X = 5 and
          // gridStart.X = 4, giving a width of (5 - 4 + 1) = 2 columns. Only weekday and time are
          // used, so an item from any week lands on its weekday's row.
          gridStart.X=gridStart.X-12;
          gridEnd.X= gridEnd.X-11;
          Rectangle rect = this.getCellRectangle(gridStart);
     
          rect.Width = (gridEnd.X - gridStart.X + 1) * colWidth;

          // With cut set, only the name and the outline are drawn.
          if (!cut)
          {
              g.FillRectangle(customBrush, rect);// paints the interior cell
          }
          
          if (item != null)
          {
              g.DrawString(item.name, BuilderScheduleGrid.FONT, Brushes.Black, rect, BuilderScheduleGrid.DATE_STRING_FORMAT);//paints the item
          }

          g.DrawRectangle(pen, rect);//paints the outline
      }

      /// <summary>
      /// to paint selection
      /// </summary>
      /// <param name="g"></param>
      private void paintSelection(Graphics g)
      {
          if (this.selectionStarted)
          {
              Pen pen = new Pen(Color.OrangeRed, 2);
              Pen linePen = Pens.OrangeRed;
              Rectangle selectionStartRect = this.getCellRectangle(selectionStart);
              // Inset by 2 pixels so the 2-pixel outline sits inside the cell's grid lines.
              selectionStartRect.Offset(2, 2);
              selectionStartRect.Width -= 3; 
              selectionStartRect.Height -= 3; 
              g.DrawRectangle(pen, selectionStartRect);

              if (!this.selectionEnd.Equals(blankPoint))
              {
                  Rectangle selectionEndRect = this.getCellRectangle(selectionEnd);
                  selectionEndRect.Offset(2, 2);
                  selectionEndRect.Width -= 3;
                  selectionEndRect.Height -= 3;
                  g.DrawRectangle(pen, selectionEndRect);

                  // A cross over the end cell marks an end that is earlier than the start or on
                  // another day.
                  if (!validSelectionEnd())
                  {
                      g.DrawLine(linePen, new Point(selectionEndRect.X, selectionEndRect.Y), new Point(selectionEndRect.X + selectionEndRect.Width, selectionEndRect.Y + selectionEndRect.Height));
                      g.DrawLine(linePen, new Point(selectionEndRect.X, selectionEndRect.Y + selectionEndRect.Height), new Point(selectionEndRect.X + selectionEndRect.Width, selectionEndRect.Y));
                  }
              }
          }
      }

      /// <summary>
      /// to get Item at grid point
      /// </summary>
      /// <param name="point"></param>
      /// <returns></returns>
      private Qservice.Builder_Schedule getItemAtGridPoint(Point point)
      {
          DateTime date = this.gridPointToDate(point);
          Qservice.Builder_Schedule item = null;

          IEnumerator e = builderScheduleList.GetEnumerator();
          // Stops at the first matching item.
          while (e.MoveNext() && item == null)
          {
              Qservice.Builder_Schedule schedule = (Qservice.Builder_Schedule)e.Current;
              // alignDates keeps the cell's week but takes the item's weekday and time, so only
              // the item's weekday and time of day take part in the comparison.
              DateTime start = this.alignDates(date, Convert.ToDateTime(schedule.start_time));
              DateTime end = this.alignDates(date, Convert.ToDateTime(schedule.end_time));

              // Matches from the item's start up to, but not including, its stored end, plus the
              // start cell when start equals end. A booking stored as 08:00 to 08:30 is hit only
              // at 08:00.
              if ((date.CompareTo(start) >= 0 && date.CompareTo(end) < 0) || (start == end && date == start))
              {
                  item = schedule;
              }
          }

          return item;
      }

#region Actions

      /// <summary>
      /// paints the weekly schedule grid into a buffer and draws it
      /// </summary>
      /// <param name="e"></param>
      protected override void OnPaint(PaintEventArgs e)
      {
          Graphics g = e.Graphics;
          RectangleF clipRect = this.ClientRectangle;
          Rectangle rect = new Rectangle((int)Math.Floor(clipRect.X), (int)Math.Floor(clipRect.Y), (int)Math.Floor(clipRect.Width), (int)Math.Floor(clipRect.Height));
          // Layout is worked out again on every paint, so a resize only needs Refresh.
          calculateLayout(rect);
          recMonSund = rect;
          // Everything is drawn into an off-screen bitmap and copied in a single DrawImage. The
          // drawing order puts items over the grid lines and the selection over the items.
          Bitmap buffer = new Bitmap(rect.Width,rect.Height);
          Graphics gBuffer = Graphics.FromImage(buffer);
          gBuffer.Clear(this.BackColor);
          gBuffer.FillRectangle(Brushes.WhiteSmoke,gridBounds);

          paintRows(gBuffer);
          paintColumns(gBuffer);
          paintItems(gBuffer);
          paintSelection(gBuffer);

          gBuffer.DrawRectangle(System.Drawing.Pens.Black, gridBounds);

          g.DrawImage(buffer, rect);
          gBuffer.Dispose();
          buffer.Dispose();

      }

      /// <summary>
      /// OnPaint covers the whole client area, so erasing the background first would only paint it
      /// twice.
      /// </summary>
      protected override void OnPaintBackground(PaintEventArgs pevent)
      {
          // do nothing
      }

      public void setScreen(BuilderSchedule.BuilderSchedule bs)
      {
          this.bs = bs;
      }

      /// <summary>
      /// starts or completes a selection to create a schedule item, selects an item or shows the context menu
      /// </summary>
      /// <param name="e"></param>
      protected override void OnMouseDown(MouseEventArgs e)
      {
          base.OnMouseDown(e);
          // Takes focus so the panel gets keyboard and menu focus on any click.
          this.Focus();

          Point point = this.pointToGridPoint(new Point(e.X, e.Y));

          if (e.Button == MouseButtons.Left)
          {
              if (!point.Equals(blankPoint))
              {
                  Qservice.Builder_Schedule item = this.getItemAtGridPoint(point);
                  
                  // An empty cell starts or completes a booking only when a job card is set; a
                  // click on an item, or any click with no card, goes to the item branch.
                  if (item == null && card != null)
                  {
                      #region Creates selection

                      // Booking takes two clicks. The first fixes selectionStart, OnMouseMove
                      // keeps selectionEnd on the cell under the cursor, and the second click
                      // saves only if that end is valid; an invalid end leaves the selection open.
                      if (selectionStarted)
                      {
                          if (validSelectionEnd())
                          {
 
                              if (item == null)
                              {
                                  DateTime start = gridPointToDate(selectionStart);
                                  // The end is the start time of the last selected cell, which
                                  // paintItem's end handling expects.
                                  DateTime end = gridPointToDate(selectionEnd);

                                  // The name combines the cache's region value with the card's id,
                                  // title, names and suburb.
                                  Qservice.Builder_Schedule sched = new Qservice.Builder_Schedule();

                                  //formats the nice name to be saved
                                  sched.name = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + card.id + " " + card.title + ", " + card.first_names + ", " + card.surname + " " + card.suburb;
                                  sched.start_time = start.ToString("yyyy-MM-dd HH:mm");
                                  sched.end_time = end.ToString("yyyy-MM-dd HH:mm");
                                  sched.deleted = "no";
                                  sched.builder_id= builder_id; 
                                  sched.order_id= card.id;

                                  // save returns the stored item, which is added to the list so it
                                  // shows without a reload.
                                  Qservice.Builder_Schedule schedule = (Qservice.Builder_Schedule)RaldeVikCache.getCache().connect.save(sched);
                                  builderScheduleList.Add(schedule);

                                  //to get scheduled_start_date craete order by select
                                  ArrayList al=RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Builder_Schedule(),"WHERE deleted ='no' AND order_id = "+card.id+" ORDER by start_time asc");
                                  // The query returns the card's non-deleted bookings, earliest
                                  // first, including the one just saved. With more than one, the
                                  // card's starting date becomes the earliest date; otherwise it
                                  // becomes this booking's start date.
                                  if(al.Count>1)
                                      card.starting_date = Convert.ToDateTime(((Qservice.Builder_Schedule)al[0]).start_time).ToString("yyyy-MM-dd");
                                  else
                                      card.starting_date = start.ToString("yyyy-MM-dd");
                                  RaldeVikCache.getCache().connect.save(card);
                          
                                  RaldeVikCache.getCache().RaldeVikWrapper.refresh();
                                  // bs must have been set through setScreen, or this call fails.
                                  bs.populate();
                                  selectionStarted = false;
                                  refreshData();//refresh cache
                                  this.Refresh();
                              }
                              else
                              {
                                  selectionStarted = false;
                                  refreshData();//refresh cache
                                  this.Cursor = Cursors.Default;
                              }
                          }

                      }
                      else
                      {
                          selectionStart = point;
                          selectionEnd = point;
                          selectionStarted = true;
                      }

                      #endregion
                  }
                  else
                  {
                      // While a selection is open, clicks on items leave selectedItem unchanged.
                      // Otherwise selectedItem becomes the clicked item, or null when the cell is
                      // empty and no card is set.
                      if (!selectionStarted)
                      {
                          selectedItem = item;
                      }
                  }
              }
              else
              {
                  // A click outside the grid cancels an open selection.
                  selectionStarted = false;
              }
          
              this.Refresh();
          }
          else if (e.Button == MouseButtons.Right)
          {
              if (!point.Equals(blankPoint))
              {
                  Qservice.Builder_Schedule item = this.getItemAtGridPoint(point);
                  // Right clicks only act on items, and the menu's Delete then removes the item
                  // set here.
                  if (item != null)
                  {
                      selectedItem = item;
                      menu.Show(this, new Point(e.X, e.Y));
                  }
              }
          }
      }

      protected override void OnMouseMove(MouseEventArgs e)
      {
          base.OnMouseMove(e);

          if (selectionStarted )
          {
              Point point = this.pointToGridPoint(new Point(e.X, e.Y));
              // Repaints only when the cell changes. Leaving the grid sets the end to blankPoint,
              // which paintSelection does not draw.
              if (!point.Equals(selectionEnd))
              {
                  selectionEnd = point;
                  this.Refresh();
              }
          }
      }

      protected override void OnResize(EventArgs e)
      {
          base.OnResize(e);
          // OnPaint recalculates the layout from the new size.
          this.Refresh();
      }

#endregion

      public void moveItem()
      {
      }

      public void cancelMove()
      {

      }

#region Add, remove & modify
      public void deleteItemWarning()
      {

      }

      public void deleteItem()
      {
          if (selectedItem != null)
          {
              // Deletion is soft: deleted holds a timestamp instead of "no", which drops the item
              // from the "deleted ='no'" queries.
              selectedItem.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
              ArrayList al=RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Jobcard(),"WHERE id = "+selectedItem.order_id);
              // Saved before the remaining bookings are queried, so this item is no longer
              // counted.
              RaldeVikCache.getCache().connect.save(selectedItem);
              if(al.Count>0)
              {
                  // The order's own job card is loaded by order_id, independent of the card field,
                  // so items of any card can be deleted.
                  Qservice.Jobcard card = (Qservice.Jobcard) al[0];
                  ArrayList item = RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Builder_Schedule(), "WHERE deleted ='no' AND order_id = " + card.id + " ORDER by start_time asc");
                    // The starting date becomes the earliest remaining booking's date, or empty
                    // when none remain.
                    if(item.Count>0)
                        card.starting_date = Convert.ToDateTime(((Qservice.Builder_Schedule)item[0]).start_time).ToString("yyy-MM-dd");
                    else
                        card.starting_date = "";
                   RaldeVikCache.getCache().connect.save(card);
                  RaldeVikCache.getCache().RaldeVikWrapper.refresh();
                  bs.populate();
              }


              
              // Removing the item here also changes the list shared through setList.
              builderScheduleList.Remove(selectedItem);
              selectedItem = null;

              this.Refresh();
          }
      }

#endregion

      public void monTo(int days)
      {

      }

#region Utility Methods

      /// <summary>
      /// to get day of week to display
      /// </summary>
      /// <param name="date"></param>
      /// <returns></returns>
      private int getDayOfWeek(DateTime date)
      {
          int dayOfWeek = 0;
          // Numbers days from Monday 1 to Sunday 7, unlike DayOfWeek, which counts Sunday as 0, so
          // weeks run Monday to Sunday.
          switch (date.DayOfWeek)
          {
              case DayOfWeek.Monday:
                  dayOfWeek = 1;
                  break;
              case DayOfWeek.Tuesday:
                  dayOfWeek = 2;
                  break;
              case DayOfWeek.Wednesday:
                  dayOfWeek = 3;
                  break;
              case DayOfWeek.Thursday:
                  dayOfWeek = 4;
                  break;
              case DayOfWeek.Friday:
                  dayOfWeek = 5;
                  break;
              case DayOfWeek.Saturday:
                  dayOfWeek = 6;
                  break;
              case DayOfWeek.Sunday:
                  dayOfWeek = 7;
                  break;

          }
          return dayOfWeek;
      }

      private DateTime getDayStamp(int day)
      {
          DateTime start = selectedRange;
          int dayOfWeek = this.getDayOfWeek(start);
          // Day 1 is Monday and day 7 is Sunday of selectedRange's week. For example, Wednesday at
          // midnight moves by -3 + 1 days to Monday, and adding 6 hours makes it Monday 06:00 when
          // selectedRange has no time of day; minutes and seconds are cleared.
          start = start.AddDays(-dayOfWeek + day);
          start = start.AddHours(6);
          start = start.AddMinutes(-start.Minute);
          start = start.AddSeconds(-start.Second);

          return start;
      }

      /// <summary>
      /// change day wthout changing time
      /// </summary>
      /// <param name="day"></param>
      /// <param name="reference"></param>
      /// <returns></returns>
      private DateTime changeDayOfWeek(int day, DateTime reference)
      {
          int rDay = this.getDayOfWeek(reference);
          // Moves within the same Monday-to-Sunday week and keeps the time, so Thursday 14:30 with
          // day 2 becomes Tuesday 14:30.
          reference = reference.AddDays((-rDay + day));

          return reference;
      }

      private DateTime alignDates(DateTime reference, DateTime weekHours)
      {
          int rDay = this.getDayOfWeek(reference);
          int weekHDay = this.getDayOfWeek(weekHours);

          // Moves reference to weekHours' weekday within reference's week and takes its hour and
          // minute; seconds stay from reference. For example, a Wednesday 10:00 cell with a Friday
          // 08:30 item gives Friday 08:30 of the cell's week.
          reference = reference.AddDays(-rDay + weekHDay);
          reference = reference.AddHours(weekHours.Hour - reference.Hour);
          reference = reference.AddMinutes(weekHours.Minute - reference.Minute);

          return reference;
      }
      #endregion

      #region Getter/Setters
      /// <summary>
      /// set Jobcard- when click builder view
      /// </summary>
      /// <param name="card"></param>
      public void setJobcard(Object card)
      {
          // Any object that is not a Jobcard throws on the cast; null is accepted and stops new
          // bookings.
          Qservice.Jobcard newCard = (Qservice.Jobcard)card;
          this.card = newCard;
      }

      /// <summary>
      /// sets the builder's schedule
      /// </summary>
      /// <param name="list"></param>
      public void setList(ArrayList list, int builder)
      {
          // The builder id is written into every booking made until the next call.
          this.builder_id = builder;
          this.builderScheduleList = list;
          Refresh();
      }
      #endregion

      protected override void Dispose(bool disposing)
      {
          if (disposing && components != null)
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
          this.SuspendLayout();
          this.ResumeLayout(false);
      }
    }
}
