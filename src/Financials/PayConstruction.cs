/*
 * Lists unpaid construction jobcards for the employee chosen in the combo box, lets the user
 * either pay the checked rows or allocate unallocated ones to an employee, and records each
 * payment both in the database and in a PDF report. Each listed row's amount is summed from the
 * jobcard's Jobs records and its variation orders (Vo and Vo_Job), and these per-row sums are
 * added into the total label. Paying runs createReport2, which calls printHeadings2, printBody2
 * and printFooter2 in that order, passing the next free sheet row along. printBody2 marks every
 * checked jobcard paid and saves it, and adds to the shared Total field, which printFooter2 then
 * prints. The context menu field is rebuilt on every load, and its items feed item_Click to
 * reassign checked rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Orders;
using RaldeVik.Qservice;


namespace RaldeVik.Financials
{
    public class PayConstruction : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblTtlpay;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnPay;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button3;
        /// <summary>
        /// Set to true whenever the form falls back to the unallocated listing, and reset to false
        /// at the start of each load.
        /// </summary>
        public bool showAll =false;
        private System.Windows.Forms.Button button4;
        /// <summary>
        /// Shared popup for the "Allocate selected to" button. Each load clears and refills it with
        /// one entry per non-Builder employee, whose Tag holds that Employee.
        /// </summary>
        ContextMenu menu = new ContextMenu();

        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        /// <summary>
        /// Total is zeroed by btnPay_Click, added to by printBody2 for each paid row, and read by
        /// printFooter2, so the three must run in that order within one payment.
        /// </summary>
        private double Total =0, salesRepTotal=0;
        private double petrolAmount = 0;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PayConstruction()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The combo items come from the cache wrapper; populateListview casts the selected
            // item to ComboBoxItem and its tag to Employee.
            comboBox1.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getAllEmployeesCB());
            // The allocate button only makes sense in the unallocated view, so it stays hidden
            // until a load falls back to that view.
            button3.Visible = false;
        }

      
        /// <summary>
        /// Picking an employee reloads the list; Clear comes first because populateListview only
        /// appends rows.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            listView1.Items.Clear();
            populateListview();            
        }

        /// <summary>
        /// Handles a click on a context-menu employee entry: the clicked MenuItem's Tag supplies
        /// the Employee. Every checked row's jobcard is reassigned to that employee and saved. The
        /// list is then reloaded for the combo's current employee, not for the one just assigned.
        /// </summary>
        void item_Click(Object sender, EventArgs e)
        {            
        
            foreach (ListViewItem lvi in listView1.Items)
            {
                if(lvi.Checked==true)
                {
                    Jobcard j = (Jobcard)lvi.Tag;
                    MenuItem menu = (MenuItem)sender;
                    Employee emp = (Employee)menu.Tag;
                    j.construction_allocated_to = emp.id;
                    RaldeVikCache.getCache().connect.save(j);
                   
                }
                
            }
             // Reload so that newly allocated jobcards drop out of the unallocated view.
             listView1.Items.Clear();
            populateListview();
        }

        /// <summary>
        /// Loads the unpaid jobcards allocated to the selected employee. If there are none, it
        /// switches to unallocated jobcards, swapping Pay for allocation. Any exception, including
        /// one from having no employee selected, is swallowed, which can leave the list partly
        /// filled and the total label unchanged.
        /// </summary>
        public void populateListview()
        {
            
            try
            {
                // Without this clear, every reload would append a second copy of each employee to
                // the allocation menu.
                menu.MenuItems.Clear();
                showAll = false;
                decimal balance;
                balance = 0;

                decimal totalpaid;
                totalpaid = 0;
                button3.Visible = false;
                btnPay.Enabled=true;
                // If the combo has no selection, itm is null, and the next line throws into the
                // empty catch below.
                ComboBoxItem itm = (ComboBoxItem)this.comboBox1.SelectedItem;
                Employee emp = (Employee)itm.tag;
                
                ArrayList jobcards = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND construction_paid = 0 AND construction_allocated_to = '" + emp.id.ToString() + "' AND payment_due <= 1");
               
               // Fallback view: Pay is disabled and allocation is enabled, because these jobcards
               // belong to nobody yet.
               if (jobcards.Count == 0)
                {
                    MessageBox.Show("No construction allocated to this employee\nShowing all construction not allocated");
                    showAll = true;
                    jobcards = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND construction_paid = 0 AND payment_due <= 1 AND construction_allocated_to = 0");
                    button3.Visible = true;
                    btnPay.Enabled = false;
                    foreach (EmployeeWrapper e in RaldeVikCache.getCache().RaldeVikWrapper.Employees.Values)
                    {
                        // Builders are left out of the allocation menu, so jobcards can only be
                        // allocated to employees in other roles.
                        if (e.employee.employee_role != "Builder")
                        {
                            MenuItem item = new MenuItem(e.employee.employee_name);
                            item.Click += new EventHandler(item_Click);
                            item.Tag = e.employee;
                            menu.MenuItems.Add(item);
                        }
                    }
                }

                // Runs one Vo query per jobcard, then one Vo_Job query per Vo, then one Jobs query
                // per jobcard, so the number of database round trips grows with the number of
                // rows.
                foreach (Jobcard j in jobcards)
                {
                    ArrayList vos = RaldeVikCache.getCache().connect.retrieveAll(new Vo(), "WHERE `jobcard` = " + j.id.ToString());
                    double vo_constructions=0;
                    double vo_contract=0;
                    foreach (Vo vo in vos)
                    {
                        ArrayList vo_jobs = RaldeVikCache.getCache().connect.retrieveAll(new Vo_Job(), "WHERE deleted = 'no' AND vo = " + vo.id.ToString());
                        // vo_contract sums the VO contract prices for display only; only
                        // vo_constructions is added to the balance.
                        vo_contract += vo.contract_price;
                        foreach (Vo_Job vo_job in vo_jobs)
                        {
                            vo_constructions += vo_job.construction;
                        }
                    }
                    // The row's first column is the order number: the cached region string
                    // followed by the jobcard id.
                    ListViewItem itemr = new ListViewItem(RaldeVikCache.getCache().RaldeVikWrapper.glob.region + j.id.ToString());

                    ArrayList jobs = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE `order` = '" + j.id.ToString() + "' AND deleted = 'no'");
                    double constructions = 0;
                    foreach (Jobs job in jobs)
                    {
                        constructions += job.rands_construction;


                    }
                    // The label total includes both the Jobs construction amounts and the VO
                    // construction amounts. For example, 1500 from Jobs plus 200 from VOs adds
                    // 1700.
                    balance += (decimal)constructions + (decimal)vo_constructions;

                    // Subitems must be added in the designer's column order (Amount, Contract
                    // Price, Const %, AMtrs, SMtrs, Contract Date, Client, VO, VO Contract);
                    // reordering these lines shifts values under the wrong headings.
                    itemr.SubItems.Add(constructions.ToString());
                    itemr.SubItems.Add(j.contract_price.ToString());
                    // Const % is construction as a share of sale price. For example, 1500 / 10000
                    // * 100 = 15, which is passed as the string "15". A sale_price of 0 gives
                    // Infinity or NaN from double division rather than an exception.
                    itemr.SubItems.Add(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((constructions/j.sale_price*100).ToString()));
                    itemr.SubItems.Add(j.actual_metres.ToString());
                    itemr.SubItems.Add(j.salvage_metres.ToString());
                    itemr.SubItems.Add(j.contract_date);
                    itemr.SubItems.Add(j.title + ", "+j.surname);
                    
                    itemr.SubItems.Add(vo_constructions.ToString());
                    itemr.SubItems.Add(vo_contract.ToString());
                    // The Tag keeps the Jobcard, which item_Click and printBody2 read back when a
                    // row is checked.
                    itemr.Tag = j;
                    listView1.Items.Add(itemr);
                }
                lblTtlpay.Text = balance.ToString();
            }
            catch { }

        }

        private void listView1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                
            }
        }

        /// <summary>
        /// Checks every row. Both Pay and allocation act only on checked rows, not on selected
        /// ones.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            foreach (ListViewItem lvi in listView1.Items)
            {
                lvi.Checked = true;
            }
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            foreach (ListViewItem lvi in listView1.Items)
            {
                lvi.Checked = false;
            }
        }

        /// <summary>
        /// button3.Location is relative to the form, which is also the control passed to Show, so
        /// the menu opens at the button's top-left corner.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            Point point = button3.Location;
            menu.Show(this, new Point(point.X, point.Y));
          
            
        }

       
        /// <summary>
        /// Lists unallocated jobcards together with those allocated to any Builder, in allocation
        /// mode. jobcards starts empty, so the branch below always runs. Unlike populateListview,
        /// it applies no payment_due filter, adds no VO amounts, and fills only the first eight
        /// columns.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            listView1.Items.Clear();
            menu.MenuItems.Clear();
            showAll = false;
            decimal balance;
            balance = 0;

            decimal totalpaid;
            totalpaid = 0;
            button3.Visible = false;
            btnPay.Enabled = true;

            ArrayList jobcards = new ArrayList();

            if (jobcards.Count == 0)
            {
                showAll = true;
                string add = "";
                foreach(EmployeeWrapper emp in RaldeVikCache.getCache().RaldeVikWrapper.Employees.Values)
                {
                    if(emp.employee.employee_role=="Builder")
                    {
                        // Each appended clause repeats the deleted/unpaid tests because SQL AND
                        // binds tighter than OR. For example, builders 3 and 7 give "...
                        // allocated_to = 0 or deleted = 'no' AND construction_paid = 0 AND
                        // construction_allocated_to = 3 or ... = 7".
                        add += " or deleted = 'no' AND construction_paid = 0 AND construction_allocated_to = " + emp.employee.id.ToString();
                    }
                }
                jobcards = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND construction_paid = 0 AND construction_allocated_to = 0" + add);
                button3.Visible = true;
                btnPay.Enabled = false;
                foreach (EmployeeWrapper wrapper in RaldeVikCache.getCache().RaldeVikWrapper.Employees.Values)
                {
                    if (wrapper.employee.employee_role != "Builder")
                    {
                        MenuItem item = new MenuItem(wrapper.employee.employee_name);
                        item.Click += new EventHandler(item_Click);
                        item.Tag = wrapper.employee;
                        menu.MenuItems.Add(item);
                    }
                }
            }

            foreach (Jobcard j in jobcards)
            {
                ListViewItem itemr = new ListViewItem(RaldeVikCache.getCache().RaldeVikWrapper.glob.region + j.id.ToString());

                ArrayList jobs = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE `order` = '" + j.id.ToString() + "' AND deleted = 'no'");
                double constructions = 0;
                foreach (Jobs job in jobs)
                {
                    constructions += job.rands_construction;


                }
                // This total covers Jobs construction only; VO amounts are not included in this
                // view.
                balance += (decimal)constructions;

                itemr.SubItems.Add(constructions.ToString());
                itemr.SubItems.Add(j.contract_price.ToString());
                itemr.SubItems.Add(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((constructions / j.sale_price * 100).ToString()));
                itemr.SubItems.Add(j.actual_metres.ToString());
                itemr.SubItems.Add(j.salvage_metres.ToString());
                itemr.SubItems.Add(j.contract_date);
                itemr.SubItems.Add(j.title + ", " + j.surname);

                itemr.Tag = j;
                listView1.Items.Add(itemr);
            }
            lblTtlpay.Text = balance.ToString();
        }
        private void button5_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Total is reset before the report runs, because printBody2 adds into it. Rows are removed
        /// from the end backwards so that removing one does not shift the indices still to be
        /// visited.
        /// </summary>
        private void btnPay_Click(object sender, System.EventArgs e)
        {
                Total = 0;

                createReport2();
                for (int i = listView1.Items.Count - 1; i >= 0; i--)
                    if (listView1.Items[i].Checked)
                        listView1.Items.RemoveAt(i);
        }

        /// <summary>
        /// Builds the payment sheet in a hidden Excel instance, exports it to PDF under
        /// FileLocations\ConstructionPayments\&lt;combo text&gt;, and opens the PDF. Jobcards are
        /// already saved as paid inside printBody2, before any export step runs.
        /// </summary>
        private void createReport2()
        {
            // Create a new instance of Excel
            Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.ApplicationClass();

            // Get a new workbook
            Microsoft.Office.Interop.Excel._Workbook oWB = (Microsoft.Office.Interop.Excel._Workbook)(oXL.Workbooks.Add(System.Reflection.Missing.Value));

            // Get the active sheet
            Microsoft.Office.Interop.Excel._Worksheet oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.ActiveSheet;

            try
            {
                
                // Excel applies FitToPagesWide/Tall only when Zoom is false: the printout is one
                // page wide and at most 20 pages tall.
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 20;

            }
            catch (Exception) { }
            // rw = 1 is passed in; printHeadings2 increments it before writing, so the title lands
            // on row 2.
            int rw = 1;
                rw = printHeadings2(oSheet, rw);
                rw = printBody2(oSheet, rw);
                printFooter2(oSheet, rw);

            oXL.Visible = false;
            oXL.UserControl = true;

            try
            {
                Bitmap logo = new Bitmap(RaldeVik.Properties.Resources.Logo);
                // The logo is drawn at the top-left only when the file exists; any failure here is
                // ignored and the report continues without it.
                if (System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg",
                        Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                }
            }
            catch { }

            
            // Autofits the columns of the first 100 by 100 cells after all content is written, so
            // widths reflect the final text.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();

            oSheet.Protect("SHEET_PROTECTION_PASSWORD", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true);
            // Export to PDF and open it
            try
            {
                // The stamp has minute resolution and forms part of the PDF file name.
                string stamp = DateTime.Now.ToString("yyyyMMddHHmm");
                if (!System.IO.Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "ConstructionPayments\\"))
                {
                    System.IO.Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "ConstructionPayments");
                }
                if (!System.IO.Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "ConstructionPayments\\" + stamp))
                {
                    System.IO.Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "ConstructionPayments\\" + comboBox1.Text);
                }
                // The export target name has no extension; Excel adds ".pdf", which is the name
                // Process.Start opens below.
                oWB.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF,
                        RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "ConstructionPayments\\" + comboBox1.Text + "//payment " + stamp);
                oWB.Close(false, Type.Missing, Type.Missing);
                oXL.Quit();
                System.Diagnostics.Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "ConstructionPayments\\" + comboBox1.Text + "//payment " + stamp + ".pdf");

            }
            catch (Exception ex)
            {
                // On any export or open failure, the hidden Excel instance is made visible so the
                // user can still see and save the workbook.
                oXL.Visible = true;
            }
        }

        /// <summary>
        /// Writes the title, franchise/location and date in columns 5–9. Starting from row 1: title
        /// on row 2, franchise on row 3, date on row 4. It then borders rows 1–5 and returns 7,
        /// leaving a gap before the table.
        /// </summary>
        private int printHeadings2(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            int columns = 1;


            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.Cells[row, 5] = "CONSTRUCTION PAYMENT TO: " + comboBox1.Text;            
            row++;
            columns = 1;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).Font.Italic = true;
            oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName + " " + RaldeVikCache.getCache().RaldeVikWrapper.location;
            row++;
            columns = 1;

            oSheet.Cells[row, 5] = "Date: ";
            oSheet.Cells[row, 6] = DateTime.Today.ToShortDateString();
            row++;


            // The border and bold span rows 1 to the current row in columns A–I, covering the logo
            // area as well as the heading lines.
            Microsoft.Office.Interop.Excel.Range rg = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 9]);
            rg.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            rg.Font.Bold = true;
            row++;
            row++;
            int count = columns;
            columns = 1;


            return row;
        }
        /// <summary>
        /// Writes the table header at the given row, then one line per checked list row. Amounts
        /// are recomputed from the database rather than read from the list. Each written jobcard is
        /// marked paid, time-stamped, given a comment line and saved. It returns the row after the
        /// last data line.
        /// </summary>
        private int printBody2(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {


            oSheet.Cells[row, 1] = "ORDER#";
            oSheet.Cells[row, 2] = "CUSTOMER";
            oSheet.Cells[row, 3] = "AMOUNT";
            oSheet.Cells[row, 4] = "VO";

            Microsoft.Office.Interop.Excel.Range rg = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 4]);

            rg.Select();
            rg.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

            rg.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
            rg.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            rg.Cells.EntireColumn.AutoFit();
            row++;
            int start = row;
            int columns = 1;
            ComboBoxItem itm = (ComboBoxItem)this.comboBox1.SelectedItem;
            // With no employee selected, nothing is written and no jobcard is marked paid.
            if (itm != null)
            {

                foreach (ListViewItem lvi in listView1.Items)
                {
                    if (lvi.Checked)
                    {
                        Jobcard j = (Jobcard)lvi.Tag;

                        ListViewItem itemr = new ListViewItem(RaldeVikCache.getCache().RaldeVikWrapper.glob.region + j.id.ToString());

                        ArrayList jobs = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE `order` = '" + j.id.ToString() + "' AND deleted = 'no'");
                        double constructions = 0;
                        foreach (Jobs job in jobs)
                        {
                            constructions += job.rands_construction;


                        }
                        double vo_constructions = 0;
                        double vo_contract = 0;
                        ArrayList vos = RaldeVikCache.getCache().connect.retrieveAll(new Vo(), "WHERE `jobcard` = " + j.id.ToString());
                        foreach (Vo vo in vos)
                        {
                            ArrayList vo_jobs = RaldeVikCache.getCache().connect.retrieveAll(new Vo_Job(), "WHERE deleted = 'no' AND vo = " + vo.id.ToString());
                            vo_contract += vo.contract_price;
                            foreach (Vo_Job vo_job in vo_jobs)
                            {
                                vo_constructions += vo_job.construction;
                            }
                        }

                        // Total receives Jobs plus VO construction, while the comment appended
                        // below quotes only the Jobs amount.
                        this.Total += constructions + vo_constructions;


                        oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + j.id;
                        oSheet.Cells[row, 2] = j.title + ", " + j.surname + ", " + j.first_names;
                        oSheet.Cells[row, 3] = constructions;
                        oSheet.Cells[row, 4] = vo_constructions;
                        // Setting construction_paid to 1 removes the jobcard from both listing
                        // queries, which select construction_paid = 0.
                        j.construction_paid = 1;
                        j.construction_paid_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                        j.comment += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " ) : Construction Payment made: R" + constructions.ToString() + Environment.NewLine;
                        RaldeVikCache.getCache().connect.save(j);
                        
                        row++;
                    }

                }
            }

            // The bordered range runs one row past the last data line. For example, two paid rows
            // on 8–9 leave row at 10, and rows 8–10 are bordered.
            rg = oSheet.get_Range(oSheet.Cells[start, 1], oSheet.Cells[row, 4]);

            rg.Select();
            rg.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

            

            rg.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
            rg.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
      

            return row;
        }
        /// <summary>
        /// Leaves one blank row, then writes "TOTAL:" in column A. Columns B–J are merged for the
        /// rand-formatted Total accumulated by printBody2.
        /// </summary>
        private void printFooter2(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            oSheet.Cells[row, 1] = "TOTAL:";
            Microsoft.Office.Interop.Excel.Range rg = oSheet.get_Range(oSheet.Cells[row, 2], oSheet.Cells[row, 10]);
            rg.Font.Bold = true;
            rg.MergeCells = true;
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(Total.ToString());            

            salesRepTotal = 0;

            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;

            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
            row++;
            row++;

        }
        
        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayConstruction));
            this.lblTtlpay = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnPay = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblTtlpay
            // 
            this.lblTtlpay.AutoSize = true;
            this.lblTtlpay.Location = new System.Drawing.Point(118, 471);
            this.lblTtlpay.Name = "lblTtlpay";
            this.lblTtlpay.Size = new System.Drawing.Size(37, 13);
            this.lblTtlpay.TabIndex = 19;
            this.lblTtlpay.Text = "Total: ";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(310, 41);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 18;
            this.button2.Text = "De select all";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(229, 41);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 17;
            this.button1.Text = "Select all";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnPay
            // 
            this.btnPay.Image = global::RaldeVik.Properties.Resources.money_bill;
            this.btnPay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPay.Location = new System.Drawing.Point(12, 466);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(100, 23);
            this.btnPay.TabIndex = 16;
            this.btnPay.Text = "Pay";
            this.btnPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPay.UseVisualStyleBackColor = true;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(204, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "**Check the items you would like to pay **";
            // 
            // listView1
            // 
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader16,
            this.columnHeader3,
            this.columnHeader9});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(12, 67);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(787, 393);
            this.listView1.TabIndex = 14;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Order #";
            this.columnHeader1.Width = 73;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Amount";
            this.columnHeader2.Width = 72;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Contract Price";
            this.columnHeader4.Width = 98;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Const %";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "AMtrs";
            this.columnHeader6.Width = 42;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "SMtrs";
            this.columnHeader7.Width = 42;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Contract Date";
            this.columnHeader8.Width = 87;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Client";
            this.columnHeader16.Width = 168;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Sales Rep:";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(73, 13);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(249, 21);
            this.comboBox1.TabIndex = 12;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.LimeGreen;
            this.button3.Location = new System.Drawing.Point(653, 466);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(146, 23);
            this.button3.TabIndex = 20;
            this.button3.Text = "Allocate selected to";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(328, 11);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(145, 23);
            this.button4.TabIndex = 21;
            this.button4.Text = "Show all un-allocated";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(572, 466);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 22;
            this.button5.Text = "Close";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "VO";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "VO Contract";
            this.columnHeader9.Width = 70;
            // 
            // PayConstruction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 501);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.lblTtlpay);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnPay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PayConstruction";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pay Construction";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

       
    }
}
