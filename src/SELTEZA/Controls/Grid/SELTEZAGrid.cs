/*
 * Wraps a Windows Forms DataGrid so that each row shows one application object and selection,
 * sorting, hover popups and Excel export all work from those objects. Callers run initialize with
 * a table name, add column styles, then pass objects to setObjects. setObjects fills a clone of
 * the template table, putting an ObjectWrapper of the same object in every cell, and binds its
 * DefaultView through setDataTable. Mouse and key overrides keep a list of selected view indices
 * in rowSelection, and the getter methods turn those indices back into objects through column 0.
 * saveExcel builds a workbook from the column styles and the current view.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data;
using RaldeVik.Orders;

using Excel = Microsoft.Office.Interop.Excel; //add reference to Excel .NET exe

namespace SELTEZA.Grid
{
    /// <summary>
    /// Every column holds a wrapper of the row's object, so reading ItemArray[0] of any view row is
    /// enough to get that row's object back.
    /// </summary>
    public class SELTEZAGrid : DataGrid
    {
        /// <summary>
        /// Schema only, with one object-typed column per column style, in the same order as
        /// dataGridStyle.GridColumnStyles; setObjects clones it for each load.
        /// </summary>
        protected DataTable dataTableTemplate;

	    /// <summary>
	    /// Its MappingName is set to the template table's name in initialize, so the grid applies
	    /// this style to the bound DefaultView.
	    /// </summary>
	    public DataGridTableStyle dataGridStyle = new DataGridTableStyle();
      
        // these variables are used to track what rows of the grid have been selected,
		// each time one is selected it is appended to the array rowSelection, and removed
		// when it is de-selected; when new data is loaded rowSelection is cleared
		private ArrayList rowSelection = new ArrayList();

	    /// <summary>
	    /// Read by drawItemsInColoredComboBoxes, which casts the entry at the drawn item's index to
	    /// a SolidBrush.
	    /// </summary>
	    private ArrayList colorArray = new ArrayList();

		// this flag is true while the user holds down the shift or control keys - used for 
		// multiple selection of rows
		public bool shiftOn = false;
		/// <summary>
		/// shiftOn is set only by the key handlers; controlOn is also overwritten from
		/// Control.ModifierKeys on each left click in a cell.
		/// </summary>
		public bool controlOn = false;

		/// <summary>
		/// Last width that resize laid columns out for; starting at 0 means the first resize with a
		/// non-zero width always runs.
		/// </summary>
		private int lastWidth = 0;

		/// <summary>
		/// Copied into the table style's PreferredRowHeight only inside initialize, so a change has
		/// to come before that call; pointToGridPoint also divides by it.
		/// </summary>
		public int seltezaRowHeight = 35;
		/// <summary>
		/// When false, mouse clicks neither change rowSelection nor record selectedObject.
		/// </summary>
		private bool selectable = true;

        /// <summary>
        /// Turns the hover popups in OnMouseMove on or off.
        /// </summary>
        private bool showInfo = true;

        /// <summary>
        /// Setting this property alone does not resize rows that are already styled; only
        /// initialize applies it.
        /// </summary>
        public int SELTEZARowHeight
        {
            set { seltezaRowHeight = value; }
            get { return seltezaRowHeight; }
        }
        public bool Selectable
        {
            set { selectable = value; }
            get { return selectable;}
        }

        /// <summary>
        /// Raised only from OnMouseUp, after the selection has been changed by a click.
        /// </summary>
        public event GridSelectionChanged SelectionChanged;

		/// <summary>
		/// Child control that is added hidden in the constructor; its owner-drawn items use
		/// colorArray.
		/// </summary>
		public ComboBox tagComboBox = new ComboBox();

		/// <summary>
		/// Set once by the first initialize call and not read anywhere else here.
		/// </summary>
		private bool init = false;
        
	    /// <summary>
	    /// Cleared by setDivisionHeadingNames while divisionsSet is false.
	    /// </summary>
	    private ArrayList colDivisions = new ArrayList();
		private bool divisionsSet = false;

		/// <summary>
		/// Object under the last mouse-down on a cell, whether or not that row ends up selected.
		/// </summary>
		private object selectedObject = null;

        /// <summary>
        /// One popup is shared by all hover cases; each case sets its text, location and size
        /// before showing it.
        /// </summary>
        public RaldeVik.Orders.Popup pop = new RaldeVik.Orders.Popup();
		/// <summary>
		/// Creates the hidden combo box and adds it as a child; the grid stays unstyled and empty
		/// until initialize is called.
		/// </summary>
		public SELTEZAGrid() : base()
		{
			tagComboBox = new ComboBox();
			Controls.Add(tagComboBox);
			tagComboBox.Visible = false;
		}

		/// <summary>
		/// Must run before any addColumn call, because it creates dataTableTemplate; calling it
		/// again clears the column styles and replaces the template, so columns then have to be
		/// added again.
		/// </summary>
		public void initialize(String mapName)
		{
			dataGridStyle.AlternatingBackColor = Color.WhiteSmoke;
			dataGridStyle.BackColor = Color.White;
			dataGridStyle.ForeColor = Color.Black;
			BackColor = Color.White;

			dataGridStyle.GridLineColor = Color.LightGray;
			dataGridStyle.HeaderBackColor = SystemColors.Control;
			dataGridStyle.HeaderFont = new Font("Tahoma", 8);
			// The header font is assigned the same value twice.
			dataGridStyle.HeaderFont = new Font("Tahoma", 8);
			dataGridStyle.HeaderForeColor = Color.Black;

			// The style takes the grid's ReadOnly value as it is at this point, before the grid
			// itself is set read-only below.
			dataGridStyle.ReadOnly = ReadOnly;
			dataGridStyle.RowHeadersVisible = false;
			dataGridStyle.SelectionBackColor = Color.Gray;
			dataGridStyle.SelectionForeColor = Color.White;
			dataGridStyle.PreferredRowHeight = seltezaRowHeight;

			CaptionVisible = false;
			ReadOnly = true;

			// The table name must equal dataGridStyle.MappingName for the DataGrid to apply the
			// style to this table's DefaultView.
			dataTableTemplate = new DataTable(mapName);
			TableStyles.Clear();

			dataGridStyle.MappingName = mapName;
			dataGridStyle.GridColumnStyles.Clear();
			TableStyles.Add(dataGridStyle);

			// Binding the empty template gives the grid its columns straight away, before any
			// objects are loaded.
			setDataTable(dataTableTemplate);

		
			if(!init)
			{
				init = true;
			}
		}

		/// <summary>
		/// Toggles on repeated calls: when the view's Sort already equals "[name]" it becomes
		/// "[name] DESC", and any other value, the DESC form included, goes back to "[name]". An
		/// empty or null source does nothing.
		/// </summary>
		public void SortColumn(int columnIndex)
		{
			if(DataSource != null && ((IList)DataSource).Count > 0 )
			{
                Type type = ((IList)DataSource)[0].GetType();
				// Falls back to looking the column's MappingName up among the properties of the
				// first item's type when the style has no PropertyDescriptor.
				PropertyDescriptor descriptor = TableStyles[0].GridColumnStyles[columnIndex].PropertyDescriptor;
				if(descriptor == null)
				{
					PropertyDescriptorCollection descriptorCollection = TypeDescriptor.GetProperties(type);
					descriptor = descriptorCollection.Find(TableStyles[0].GridColumnStyles[columnIndex].MappingName, false);
				}

				string sort = "[" + descriptor.Name + "]";
				((DataView)DataSource).Sort = ((DataView)DataSource).Sort == sort ? sort + " DESC" : sort;
			}
		}

		private void tagComboBox_DrawItem(object sender,DrawItemEventArgs e)
		{
			drawItemsInColoredComboBoxes(tagComboBox, e);
		}

		/// <summary>
		/// Draws one combo item as a colored swatch from colorArray on the left, then a white or
		/// RoyalBlue area to its right depending on the draw state.
		/// </summary>
		private void drawItemsInColoredComboBoxes(ComboBox cbox, DrawItemEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rect = e.Bounds;

			// A negative index means there is no item to draw.
			if(e.Index < 0)
				return;

			Rectangle r = rect;
			// The swatch width depends on the bounds' left edge, and the text area starts where
			// the swatch ends.
			r.Width = r.Left + 50;
			rect.X = r.Right;


			SolidBrush sB = (SolidBrush) colorArray[e.Index];

			Pen p = new Pen(new SolidBrush(Color.Black));
			g.FillRectangle(sB, r);
			g.DrawRectangle(p, r);

			String s = "";
			Font myFont = new Font("Ariel", 8, FontStyle.Regular);
			Brush myBrush = new SolidBrush(Color.Black);
			StringFormat myStringFormat = new StringFormat();
			myStringFormat.Alignment = StringAlignment.Near;

			// Only the exact state NoAccelerator | NoFocusRect gets the white background; any
			// other combination, such as a selected item, gets RoyalBlue.
			if(e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
			{
				e.Graphics.FillRectangle(new SolidBrush(Color.White), rect);
				e.Graphics.DrawString(s, myFont, myBrush, rect, myStringFormat);
				e.DrawFocusRectangle();
			}
			else
			{
				e.Graphics.FillRectangle(new SolidBrush(Color.RoyalBlue), rect);
				e.Graphics.DrawString(s, myFont, myBrush, rect, myStringFormat);
				e.DrawFocusRectangle();
			}
		}

		/// <summary>
		/// Only clears colDivisions while divisionsSet is false and adds nothing to it.
		/// </summary>
		private void setDivisionHeadingNames()
		{
			if(!divisionsSet)
			{
				colDivisions.Clear();
			}
		}

		/// <summary>
		/// The mapping name is the header text followed by the current column count, so mapping
		/// names stay unique even when header texts repeat; for example, "Comments" added as the
		/// fourth column maps to "Comments3". retrieveColumnName depends on this suffix.
		/// </summary>
		public SELTEZAColumnStyle addColumn(String name, int width)
		{
			SELTEZAColumnStyle btc = new SELTEZAColumnStyle();
			btc.MappingName = name + dataTableTemplate.Columns.Count.ToString();
			btc.HeaderText = name;
			// MinWidth is the width the column starts from; resize treats it as the lower bound
			// and as the column's share of the flexible width.
			btc.MinWidth = width;
			dataGridStyle.GridColumnStyles.Add(btc);


			dataTableTemplate.Columns.Add(new DataColumn(btc.MappingName, new Object().GetType()));

            return btc;
		}

        public SELTEZAColumnStyle addColumn(String name, int width, bool fontBold)
        {
            SELTEZAColumnStyle btc = new SELTEZAColumnStyle();
            btc.MappingName = name + dataTableTemplate.Columns.Count.ToString();
            btc.HeaderText = name;
            btc.MinWidth = width;
            // The style's fontBold flag is set to true here, whatever is passed as fontBold.
            btc.fontBold = true;
            dataGridStyle.GridColumnStyles.Add(btc);


            dataTableTemplate.Columns.Add(new DataColumn(btc.MappingName, new Object().GetType()));

            return btc;
        }
		/// <summary>
		/// Uses the style's own MappingName as given; retrieveColumnName strips trailing characters
		/// by the length of the column index, so names added this way lose that many characters.
		/// </summary>
		public void addColumn(SELTEZAColumnStyle colStyle)
		{
			dataGridStyle.GridColumnStyles.Add(colStyle);
			dataTableTemplate.Columns.Add(new DataColumn(colStyle.MappingName, new Object().GetType()));
		}

		/// <summary>
		/// Carries the old view's Sort and the CurrencyManager position over to the new table, then
		/// resets the selection to that single row. Errors are only written to the console, so a
		/// failed bind leaves the grid as it was.
		/// </summary>
		public void setDataTable(DataTable table)
		{
			try
			{
				int position=0;
				if(DataSource != null && DataSource is DataView)
				{
					// Copying Sort before binding keeps a column sort the user chose across
					// reloads.
					if(DataSource!=null)table.DefaultView.Sort = ((DataView)DataSource).Sort;
					if(BindingContext[DataSource, DataMember]!=null)position = ((CurrencyManager)BindingContext[DataSource, DataMember]).Position;
				}
				DataSource = table.DefaultView;

				// The saved position refers to the old view; on a shorter table selectRow's bounds
				// check skips the selection.
				if(BindingContext[DataSource, DataMember]!=null) ((CurrencyManager)BindingContext[DataSource, DataMember]).Position = position;

				clearSelection();
				// After clearSelection this always adds rather than toggles, so the current row
				// becomes the only selected row.
				selectRow(position);
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message + "\n" + e.StackTrace);
			}
		}

		/// <summary>
		/// Each object becomes one row. Every cell holds an ObjectWrapper of the same object
		/// together with that column's style, so the style decides what the cell shows. Nothing
		/// happens when initialize has not been called.
		/// </summary>
		public void setObjects(ICollection objects)
		{
            if (dataTableTemplate != null)
            {
                // Clone copies only the schema, so each load starts from an empty table with the
                // template's columns.
                DataTable temp = this.dataTableTemplate.Clone();
                IEnumerator enumerator = objects.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    DataRow row = temp.NewRow();
                    // The row is added before its cells are filled; ItemArray.Length then gives
                    // the column count used to pair each cell with its column style.
                    temp.Rows.Add(row);
                    for (int x = 0; x < row.ItemArray.Length; x++)
                    {
                        row[x] = new ObjectWrapper(enumerator.Current, (SELTEZAColumnStyle)(dataGridStyle.GridColumnStyles[x]));
                    }
                }
                // AcceptChanges marks the rows as unchanged, so the table has no pending edits
                // when it is bound.
                temp.AcceptChanges();

                setDataTable(temp);
            }
		}
		
		/// <summary>
		/// Toggles one view index: a selected row is unselected and taken out of rowSelection, any
		/// other row is selected and appended. Indices outside the current view are ignored.
		/// </summary>
		private void selectRow(int index)
		{
			if(index < 0 || index >= ((DataView)DataSource).Count)
				return;
			if(rowSelection.Contains(index))
			{
				UnSelect(index);
				rowSelection.Remove(index);
			}
			else
			{
				Select(index);
				rowSelection.Add(index);
			}
		}

		/// <summary>
		/// Clears both the DataGrid's own highlighting and the tracked list, so the two stay in
		/// step.
		/// </summary>
		public void clearSelection()
		{
			ResetSelection();
			rowSelection.Clear();
		}
        
		/// <summary>
		/// Selects the inclusive range from the first selected index (the anchor) to index, in
		/// either direction; the anchor stays first in rowSelection. For example, anchor 5 and
		/// index 2 selects 5, 4, 3, 2. Nothing happens when nothing is selected yet.
		/// </summary>
		private void shiftSelect(int index)
		{
			if(rowSelection.Count>0)
			{
				int start = (int)rowSelection[0];
				clearSelection();
				if(start < index)
				{
					for (int x = start; x <= index; x++)
					{
						selectRow(x);
					}
				}
				else
				{
					for (int x = start; x >= index; x--)
					{
						selectRow(x);
					}
				}
			}
		}

		public void setScreen(Object screen)
		{
		}

        /// <summary>
        /// Turns the hover popups in OnMouseMove on or off.
        /// </summary>
        public void setShowInfo(bool showInfo)
        {
            this.showInfo = showInfo;
        }

        /// <summary>
        /// Shows the shared popup with details for the hovered cell, chosen by the column's display
        /// name from retrieveColumnName; a cell in any other column hides the popup. The popup is
        /// placed relative to the cursor, 20 pixels right and 10 down by default.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (showInfo)
            {
                                 
                System.Drawing.Point l;
                l = new Point();
                l.X = (e.X)+20;
                l.Y = (e.Y)+10;

                HitTestInfo hi = this.HitTest(new Point(e.X, e.Y));
                if (hi.Type == DataGrid.HitTestType.Cell)
                {
                    int row = hi.Row;
                    int column = hi.Column;

                    String columnName = retrieveColumnName(column);

                    Object o = getObjectFromRow(row);
                    // In the Comments column, the row object is first treated as an order wrapper.
                    // If that throws, for example on an invalid cast, the catch tries a repair job
                    // card wrapper and shows nothing when that fails as well.
                    if (columnName == "Comments")
                    {
                        try
                        {
                            // the object is an order
                            RaldeVik.Cache.OrderWrapper ow = (RaldeVik.Cache.OrderWrapper)o;
                            pop.setText("Order #: " + ow.order.id + "\nComments:(use mouse wheel to scoll)\n\n" + ow.order.actual_comments);
                            pop.Location = l;
                            pop.Size = new System.Drawing.Size(250, 250);
                            pop.Show();
                         
                        }
                        catch
                        {
                            // the object is a repair jobcard
                            RaldeVik.Cache.RepairJobcardWrapper rjw = o as RaldeVik.Cache.RepairJobcardWrapper;
                            if (rjw != null)
                            {
                                pop.setText("Order #: " + rjw.repairorder.id + "\nComments:(use mouse wheel to scoll)\n\n" + rjw.repairorder.actual_comments);
                                pop.Location = l;
                                pop.Size = new System.Drawing.Size(250, 250);
                                pop.Show();
                            }
                         

                        }
                    }
                    else if (columnName == "Number Jobs")
                    {
                        // Lists the order's jobs by stock code, numbered from 1 in the order
                        // Jobs.Values returns them.
                        RaldeVik.Cache.OrderWrapper ow = (RaldeVik.Cache.OrderWrapper)o;
                        string temp = "Order #: " + ow.order.id + "\n";
                        int i = 1;
                        foreach (RaldeVik.Cache.JobsWrapper j in ow.Jobs.Values)
                        {
                            temp = temp + i++ + ": " + j.job.stock_code + "\n";
                        }
                        pop.setText(temp);
                        pop.Location = l;
                        pop.Size = new System.Drawing.Size(250, 250);
                        pop.Show();
                    }
                    else if (columnName == "Petrol Paid")
                    {
                        RaldeVik.Cache.OrderWrapper ow = (RaldeVik.Cache.OrderWrapper)o;
                        string temp = ow.order.petrol_paid_date;
                        pop.setText(temp);
                        // This popup is smaller and sits lower than the others, 50 pixels below
                        // the cursor.
                        l.X = (e.X) + 20;
                        l.Y = (e.Y) + 50;
                        pop.Location = l;
                        pop.Size = new System.Drawing.Size(100, 50);
                        pop.Show();
                    }
                    else if (columnName == "Orders")
                    {
                        RaldeVik.Cache.OrderWrapper ow = (RaldeVik.Cache.OrderWrapper)o;
                        // Each mouse move over this cell runs a stock-order lookup filtered by the
                        // hovered order's id; the popup is moved 370 pixels to the left of the
                        // cursor.
                        ArrayList temp = RaldeVik.Cache.RaldeVikCache.getCache().connect.retrieveOutstandingStockOrders(new RaldeVik.Qservice.Order_Stock(), "WHERE deleted = 'no' AND ordered = 0 AND order_id = " + ow.order.id + " order by supplier ASC");
                        string s = "Outstanding:\n";
                        int i = 1;
                        foreach (RaldeVik.Qservice.Order_Stock os in temp)
                        {
                            s = s + i++ + ". " + os.stockName + "\n";
                        }
                        pop.setText(s);
                        l.X = (e.X) - 370;
                        l.Y = (e.Y) + 50;
                        pop.Location = l;
                        pop.Size = new System.Drawing.Size(300, 150);
                        pop.Show();
                    }
                    else pop.Hide();
                }
            }
        }

        /// <summary>
        /// Turns a column index back into its header text by cutting off as many trailing
        /// characters as the index has digits, so "Comments3" at index 3 gives "Comments". For
        /// indices above 12 the length is taken from col minus 9 instead. Any name that contains
        /// "Inv" comes back as just "Inv".
        /// </summary>
        public string retrieveColumnName(int col)
        {
            DataView dataView = getDataView();
            DataColumnCollection dcc = dataView.Table.Columns;
            String columnName = dcc[col].ColumnName.ToString();
            if (col > 12) col -= 9;
            int l = col.ToString().Length;
            if (columnName.Contains("Inv"))
            {
                columnName = "Inv";
            }
            else {columnName = columnName.Substring(0, columnName.Length - l);}
           
            return columnName;
            
        }

        /// <summary>
        /// Returns the bounds of row 0's cell in the given column, or an empty rectangle when the
        /// lookup throws, for example on an index out of range.
        /// </summary>
        public System.Drawing.Rectangle getHeaderRect(int col)
        {
            Rectangle rect = new Rectangle();
            try
            {
                DataView dataView = getDataView();
                DataColumnCollection dcc = dataView.Table.Columns;
                String columnName = dcc[col].ColumnName.ToString();
                rect = GetCellBounds(0, col);
            }
            catch (Exception e)
            {
                String s = e.Message;
            }
            return rect;
 
        }
        /// <summary>
        /// Repaints the grid.
        /// </summary>
        public void LeaveGrid()
        {
             this.Refresh();
        }

        //returns a point in grid format (-1,row), headers are negative else row is zero+
        public Point pointToGridPoint(Point point)
        {
            // Maps a point to (col, row): the row is the Y offset below a fixed 20-pixel header,
            // divided by the row height and rounded. The column is the X offset after subtracting
            // the row height, floored over the grid width. For example, (40, 75) with a row height
            // of 35 gives col floor(5/Width) = 0 and row round(55/35) = 2.
            int headerRowHeight = 20;
            int colHeaderHeight = seltezaRowHeight;
            int colx = point.X - colHeaderHeight;
            int rowx = point.Y - headerRowHeight;
            int row = (int)Math.Round((double)rowx / (double)seltezaRowHeight); ;
            int col = (int)(Math.Floor(((double)colx / (double)this.Width)));
            Point gridPoint = new Point(col, row);
            return gridPoint;
        }

        /// <summary>
        /// Applies click selection: a row-resize hit is ignored, and a header click or a click
        /// outside the cells clears the selection. A left click in a cell extends the range with
        /// shift, toggles with control, and otherwise selects just that row. SelectionChanged is
        /// raised after each change, and exceptions are only written to the console.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool tooltipvisible = true;
            try
            {
                base.OnMouseUp(e);
                if (selectable)
                {
                    HitTestInfo hi = this.HitTest(new Point(e.X, e.Y));
                    if (hi.Type == DataGrid.HitTestType.RowResize)
                    {
                        return;
                    }
                    if (hi.Type == DataGrid.HitTestType.ColumnHeader)
                    {
                        clearSelection();
                        if (SelectionChanged != null) SelectionChanged();

                    }
                    else if (hi.Type == DataGrid.HitTestType.Cell)
                    {
                        if (e.Button == System.Windows.Forms.MouseButtons.Left && hi.Row > -1)
                        {
                            // Control is read from the live modifier state at the click, while
                            // shift comes from the flag kept by OnKeyDown and OnKeyUp.
                            if ((Control.ModifierKeys & Keys.Control) == (Keys.Control))
                            {
                                //the control key is down
                                controlOn = true;
                            }
                            else controlOn = false;

                            // Shift takes priority when both keys are held.
                            if (shiftOn)
                            {
                                shiftSelect(hi.Row);
                            }
                            else if (controlOn)
                            {
                                selectRow(hi.Row);
                            }
                            else
                            {
                                clearSelection();
                                selectRow(hi.Row);
                            }
                            if (SelectionChanged != null) SelectionChanged();
                        }
                    }
                    else
                    {
                        clearSelection();
                        if (SelectionChanged != null) SelectionChanged();
                    }
                }
            }
            catch (Exception ex) { Console.WriteLine(ex.StackTrace); }
        }
        /// <summary>
        /// The base DataGrid handling runs only when neither modifier flag is set, so the grid's
        /// own click processing does not run during a shift or control click. The object under the
        /// cursor is recorded for getSelectedObjectForFilters either way.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!shiftOn && !controlOn)
                base.OnMouseDown(e);

            if (selectable)
            {
                HitTestInfo hi = this.HitTest(new Point(e.X, e.Y));
                if (hi.Type == DataGrid.HitTestType.RowResize)
                {
                    return;
                }
                if (hi.Type == DataGrid.HitTestType.Cell)
                {
                    selectedObject = getObjectFromRow(hi.Row);
                }
            }
        }

        /// <summary>
        /// Gives back the object from the last mouse-down on a cell, not the current selection.
        /// </summary>
        public object getSelectedObjectForFilters()
        {
            return selectedObject;
        }

        /// <summary>
        /// Only the shift and control keys are tracked; the flags are cleared again in OnKeyUp.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.ShiftKey)
            {
                shiftOn = true;
            }
            else if (e.KeyCode == Keys.ControlKey)
            {
                controlOn = true;
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.ShiftKey)
            {
                shiftOn = false;
            }
            else if (e.KeyCode == Keys.ControlKey)
            {
                controlOn = false;
            }
        }

        //THIS CAN CAUSE AN ERROR
        public Object getSelectedObject()
        {
            // Returns the object of the row selected first, which is not always the lowest index,
            // or null when nothing is selected.
            Object obj = null;
            if (rowSelection.Count > 0)
            {
                DataView dataView = (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;
                obj = ((ObjectWrapper)dataView[(int)rowSelection[0]].Row.ItemArray[0]).getObject();
            }

            return obj;
        }

        public Object getObjectFromRow(int row)
        {
            Object obj = null;            
            // The CurrencyManager's list is the bound view, so row indices here match the sorted
            // order the user sees.
            DataView dataView = (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;
            if (row >= 0)
            {
                if (row < dataView.Count)
                {
                    if (dataView != null)
                    {
                        if (dataView.Count > 0)
                        {
                            if (row <= dataView.Count)
                            {
                                 // Returns null for rows outside the view, so callers have to
                                 // handle a null result.
                                 obj = ((ObjectWrapper)dataView[row].Row.ItemArray[0]).getObject();
                            }
                        }
                    }
                }
            }
            return obj;
        }

        //THIS CAN CAUSE AN ERROR
        public DataView getDataView()
        {
            // Casts the bound list to DataView; this assumes the grid was bound through
            // setDataTable.
            return (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;
        }

        /// <summary>
        /// Objects come back in selection order, one per entry in rowSelection.
        /// </summary>
        public ArrayList getSelectedObjects()
        {
            ArrayList objects = new ArrayList();
            DataView dataView = (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;
            for (int x = 0; x < rowSelection.Count; x++)
            {
                objects.Add(((ObjectWrapper)dataView[(int)rowSelection[x]].Row.ItemArray[0]).getObject());
            }
            return objects;
        }

        /// <summary>
        /// Returns the DataRowView entries for the selected indices in selection order, not the
        /// wrapped objects.
        /// </summary>
        public ArrayList getSelectedRows()
        {
            ArrayList rows = new ArrayList();
            DataView dataView = (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;
            for (int x = 0; x < rowSelection.Count; x++)
            {
                rows.Add(dataView[(int)rowSelection[x]]);
            }
            return rows;
        }

        //THIS CAN CAUSE AN ERROR
        public ArrayList getObjects()
        {
            // Collects the objects of all view rows in view order and stops at the first row whose
            // cell 0 does not give back an object.
            ArrayList objects = new ArrayList();
            DataView dataView = (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;
            
            for (int x = 0; x < dataView.Count; x++)
            {
                try
                {
                    objects.Add(((ObjectWrapper)dataView[x].Row.ItemArray[0]).getObject());
                }
                catch { break; }
                
            }
            return objects;
        }


        /// <summary>
        /// Same as getObjects, but an exception from any row reaches the caller instead of ending
        /// the list early.
        /// </summary>
        public ArrayList getObjectsForPrintAllDetails()
        {
            ArrayList objects = new ArrayList();
            DataView dataView = (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;

            for (int x = 0; x < dataView.Count; x++)
            {
                objects.Add(((ObjectWrapper)dataView[x].Row.ItemArray[0]).getObject());

            }
            return objects;
        }

		/// <summary>
		/// Columns are spread out again on each size change through resize.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			resize();
		}

		/// <summary>
		/// Fits the column widths to the grid width. The border (4 px) and a visible vertical
		/// scrollbar are taken off first, then the widths of fixed columns. The rest is shared
		/// among flexible columns in proportion to their MinWidth, never below it. Rounding
		/// leftovers go to the last column. For example, width 500 with a border, one fixed 100
		/// column and flexible MinWidths 100 and 200 gives w = 396 and tw = 300, so the widths are
		/// 132 and 264.
		/// </summary>
		public void resize()
		{
			// Nothing is recomputed while the width is unchanged, so columns added later are only
			// spread out once the width changes again.
			if(Width == lastWidth) return;
			lastWidth = Width;
			int colCount = dataGridStyle.GridColumnStyles.Count;
			if(colCount > 0)
			{
			
				int w = Width;
				if(BorderStyle != BorderStyle.None)
				{
					w -= 4;
				}
				if(VertScrollBar.Visible)
				{
					w -= VertScrollBar.Width;
				}
			
				//first pass
				int tw = 0;
				int sum = 0;
				for(int x = 0; x < dataGridStyle.GridColumnStyles.Count; x++)
				{
					SELTEZAColumnStyle style = (SELTEZAColumnStyle) dataGridStyle.GridColumnStyles[x];
					if(style.fixedWidth)
					{
						w -= style.Width;
					}
					else
					{
						tw += style.MinWidth;
					}
				}
				//second pass
				for(int x = 0; x < dataGridStyle.GridColumnStyles.Count; x++)
				{
					SELTEZAColumnStyle style = (SELTEZAColumnStyle) dataGridStyle.GridColumnStyles[x];
					if(!style.fixedWidth)
					{
						// When every column is fixed, tw stays 0, but this branch never runs, so
						// no division by zero happens.
						int width = (int)(w * ((double)style.MinWidth/tw));
						style.Width = (width < style.MinWidth) ? style.MinWidth : width;
						sum += style.Width;
					}
				}
				if(sum < w)
				{
					SELTEZAColumnStyle style = (SELTEZAColumnStyle) dataGridStyle.GridColumnStyles[dataGridStyle.GridColumnStyles.Count -1];
					// Truncation can leave a few pixels unused; with w = 397 in the example the
					// shares are 132 and 264, and the last column gets the remaining 1. Whole
					// columns that hit their MinWidth can also push sum above w, and then nothing
					// is taken back.
					style.Width += w - sum;
				}
			}
		}

        /// <summary>
        /// Reads the width resize last gave the column at this index in the style collection.
        /// </summary>
        public int getColWidth(int col)
        {
            SELTEZAColumnStyle style = (SELTEZAColumnStyle)dataGridStyle.GridColumnStyles[col];
            return style.Width;
        }

        /// <summary>
        /// For the top-left header cell only, draws the text rotated 270 degrees from the cell's
        /// bottom-left corner and marks the paint as handled, so the default header drawing is
        /// skipped.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {

            if (e.RowIndex == -1 && e.ColumnIndex == 0)
            {
                // Draw the cell background
                e.PaintBackground(e.CellBounds, true);

                // Transform. 
                e.Graphics.TranslateTransform(e.CellBounds.Left, e.CellBounds.Bottom);
                // Together with the translation above, this turns the text to read bottom to top.
                e.Graphics.RotateTransform(270);

                // Draw the string
                e.Graphics.DrawString(e.FormattedValue.ToString(), e.CellStyle.Font, Brushes.Black, 5, 5);

                // Reset the graphics object
                e.Graphics.ResetTransform();

                // Tell Windows to take care of the default processing.
                e.Handled = true;
            }

        }


        /// <summary>
        /// Sets the preferred row height to 50 between BeginInit and EndInit; initialize later
        /// replaces the table style's row height with seltezaRowHeight.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            this.PreferredRowHeight = 50;

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Opens a new workbook in a visible Excel instance, writes the headers and then one block
        /// per view row, and formats the used range. The instance is handed over to the user and is
        /// not closed here.
        /// </summary>
        public void saveExcel()
        {
            DataView dataView = (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;
            if (dataView.Count > 0) // is the case where grid is empty making the remote workign worse
            {

                Excel.Application oXL;
                Excel._Workbook oWB;
                Excel._Worksheet oSheet;
                Excel.Range excelRange;
                // Start Excel and get Application object.
                oXL = new Excel.Application(); // when book is updated you have to delete this process or write close

                oWB = (Excel._Workbook)(oXL.Workbooks.Add(System.Reflection.Missing.Value));

                oSheet = (Excel._Worksheet)oWB.ActiveSheet;
                // The returned header row count (1 or 2) moves the data start down so that merged
                // subcolumn headers have room.
                int headerSpace = setExcelHeaders(oSheet);


                Excel.Range range1 = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[dataView.Count + headerSpace, dataGridStyle.GridColumnStyles.Count]);
                setExcelData(oSheet, dataView, headerSpace);
                range1.EntireColumn.AutoFit();
                Excel.Range rangex = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[dataView.Count + headerSpace, dataGridStyle.GridColumnStyles.Count]);
                rangex.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium,
                    Excel.XlColorIndex.xlColorIndexAutomatic, 1);

                Excel.Range rangeOx = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[1, 1]);
                rangeOx.EntireColumn.AutoFit();
                // format after filling the excel
                rangex.Font.Bold = false;
                // All cells, headers included, end up not bold, centered and wrapped, because this
                // range starts at row 1.
                rangex.Select();
                rangex.WrapText = true;
                rangex.HorizontalAlignment = Excel.Constants.xlCenter;
                rangex.Borders.Weight = Excel.XlBorderWeight.xlMedium;
                rangex.Borders.LineStyle = Excel.Constants.xlContinuous;
                rangex.Cells.EntireRow.AutoFit();
                rangex.Cells.EntireColumn.AutoFit();
                // Make sure Excel is visible and give the user control
                // of Excel's lifetime.
                oXL.Visible = true;
                // UserControl leaves the Excel process running under the user once this method
                // returns.
                oXL.UserControl = true;
            }
        }


        /// <summary>
        /// Writes the column headers starting at row 1, column 1. A style with ExcelSubcols 0 takes
        /// one cell. Any other style gets a merged cell across ExcelSubcols columns, with its
        /// ExcelSubcolLabels in row 2 below it. For example, A (0), B (3 subcols x, y, z) and C (0)
        /// put A in column 1, B across 2–4 with x, y, z below, and C in column 5. Returns 2 when
        /// any style has subcolumns, else 1.
        /// </summary>
        public int setExcelHeaders(Excel._Worksheet oSheet)
        {
            int numrows = 1;
            Excel.Range range = null;

            System.Collections.IEnumerator enumerator = dataGridStyle.GridColumnStyles.GetEnumerator();
            int count = 1;
            while (enumerator.MoveNext())
            {
                SELTEZAColumnStyle style = (SELTEZAColumnStyle)enumerator.Current;
                if (style.ExcelSubcols == 0)
                {
                    oSheet.Cells[1, count] = style.HeaderText;
                    count++;
                }
                else
                {
                    range = oSheet.get_Range(oSheet.Cells[1, count], oSheet.Cells[1, count + style.ExcelSubcols - 1]);
                    range.Merge(false);
                    range.Value = style.HeaderText;
                    String[] headers = style.ExcelSubcolLabels;
                    for (int i = 0; i < headers.Length; i++)
                    {
                        try
                        {
                            // A NullReferenceException while writing one label is ignored, and the
                            // next label is still tried.
                            oSheet.Cells[2, count + i] = headers[i];
                        }
                        catch(NullReferenceException)
                        {
                        }
                    }
                    numrows = 2;
                    count += style.ExcelSubcols;
                }
            }
            // count ends one past the last written column, so count - 1 is the rightmost header
            // column.
            range = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[numrows, count - 1]);
            range.Font.Bold = true;
            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            range.Borders.Weight = Excel.XlBorderWeight.xlMedium;
            range.Interior.Color = ColorTranslator.ToOle(Color.Gainsboro);
            range.RowHeight = 50;
            return numrows;
        }

        /// <summary>
        /// Writes the view's rows starting below the header rows, one sheet column per plain style
        /// and ExcelSubcols columns per split style. A blank sheet row follows each record. A
        /// record that contains a leads wrapper gets two extra merged rows, the first holding its
        /// comment. For example, a leads row at sheet row 3 uses rows 3–5 and the next record
        /// starts at row 6.
        /// </summary>
        public void setExcelData(Excel._Worksheet oSheet, DataView view, int headerSpace)
        {

            int count = 0;
            System.Collections.IEnumerator enumerator = view.GetEnumerator();
            int row = headerSpace + 1;
            int col = 1;
            while (enumerator.MoveNext())
            {
                DataRowView drv = (DataRowView)enumerator.Current;
                // count walks the view in step with the enumerator, so this is the same row's
                // object.
                Object obj = getObjectFromRow(count);
                count++;
                col = 1;

                RaldeVik.Cache.LeadsWrapper lw = null;
                for (int x = 0; x < drv.Row.ItemArray.Length; x++)
                {

                    // scans through the columns
                    SELTEZAColumnStyle cs = (SELTEZAColumnStyle)dataGridStyle.GridColumnStyles[x];
                    ObjectWrapper ow = (ObjectWrapper)drv.Row.ItemArray[x];
                    RaldeVik.Cache.LeadsWrapper l = null;
                    try
                    {
                        
                        // Cells whose object is not a leads wrapper throw on the cast; the
                        // exception is swallowed, l stays null, and the cell is written as plain
                        // text.
                        l = (RaldeVik.Cache.LeadsWrapper)ow.getObject();
                        lw = l;
                    }
                    catch { }
                    if (cs.ExcelSubcols == 0)
                    {
                        String temp = ow.ToDisplayString();
                        // When the display string equals this literal, the cell is left blank, but
                        // the column still advances, so later values keep their places.
                        if (temp != "SELTEZA.grid.ObjectWrapper")
                        {
                            if (l != null)
                            {
                                // Later checks override earlier ones: 1 by default, 2 for a past
                                // appointment, 3 when complete is 1, 4 when deleted is not "no",
                                // otherwise 5 when complete is 3. For example, a past, undeleted
                                // lead with complete 3 ends as 5.
                                int statusId = 1;
                                if (Convert.ToDateTime(l.leads.appointment_date) < DateTime.Today)
                                    statusId = 2;
                                if (l.leads.complete == 1)
                                    statusId = 3;
                                if (l.leads.deleted != "no")
                                    statusId = 4;
                                else if (l.leads.complete == 3)
                                    statusId = 5;//PENDING
                                String temp2 = "";

                                // The status id selects which entry of the brush table colors the
                                // ST column.
                                Brush b = RaldeVik.Cache.LeadsWrapper.STAUTS_BRUSH[statusId];
                                if (cs.HeaderText == "R/C")
                                {
                                    oSheet.Cells[row,col] = l.leads.street_type;
                                }
                                else if (cs.HeaderText == "CNS")
                                {
                                    oSheet.Cells[row, col] = (l.leads.complete == 3) ? ("X") : ("");
                                }
                                else if (cs.HeaderText == "NL")
                                {
                                    oSheet.Cells[row, col] = (l.leads.non_lead == 1) ? ("X") : ("");
                                }
                                else if (cs.HeaderText == "ST")
                                {
                                    // The ST cell gets no text, only a background taken from the
                                    // status brush's color through a Pen.
                                    Excel.Range cell = oSheet.get_Range(oSheet.Cells[row, col], oSheet.Cells[row, col]);

                                    Pen p = new Pen(b);
                                    if(p!=null)cell.Interior.Color =p.Color;
                                }



                                else
                                    oSheet.Cells[row, col] = temp;


                            }
                            else
                                oSheet.Cells[row, col] = temp;
                                
                        } 
                        col++;
                    }
                    else
                    {
                        // A split column writes one sheet cell per subcolumn value, so the next
                        // style starts after all of them.
                        String[] subcols = ow.ToSubcolArray();
                        for (int y = 0; y < subcols.Length; y++)
                        {
                            oSheet.Cells[row, col] = subcols[y];
                            col++;
                        }
                    }
                }
                row++;
                if (lw != null)
                {
                    // The comment row and the row after it are merged across every column used by
                    // this record.
                    oSheet.Cells[row, 1] = lw.leads.comment;
                    Excel.Range rangeComment = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, col - 1]);
                    rangeComment.MergeCells = true;
                    row++;
                    rangeComment = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, col - 1]);
                    rangeComment.MergeCells = true;

                }
                row++;
            }
            // col still comes from the last record written, so these ranges reach as far right as
            // that record's columns.
            Excel.Range rangex = oSheet.get_Range(oSheet.Cells[1, 10], oSheet.Cells[row-1, 10]);

            Excel.Range rangey = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row -1, col - 1]);
            rangey.EntireColumn.AutoFit();
                // Border and centering are applied over everything written so far, headers
                // included, up to the last used row.
                Excel.Range range = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row-1,col-1 ]);
                range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium,
                Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                // format after filling the excel
                range.Font.Bold = false;
                range.Select();
                range.HorizontalAlignment = Excel.Constants.xlCenter;
                range.Borders.Weight = Excel.XlBorderWeight.xlMedium;
                range.Borders.LineStyle = Excel.Constants.xlContinuous;
                range.Cells.EntireColumn.AutoFit();
            
        }
    }
}
