/*
 * Builds a builder schedule report in Excel through Office interop for the date range picked on
 * the form, then exports it as a PDF and opens it. createReport creates the workbook, calls
 * printHeadings and then printBody, and passes a single row cursor between them: each printer
 * takes the next free row and returns the row after its own output. printBody reads the dtpFrom,
 * dtpTo and cbIncludeComplete controls when it runs, and reads records, employees, stock and
 * settings from the RaldeVikCache singleton. When use_builder_schedule equals 100 it lists
 * schedule records grouped by builder_id. Otherwise it lists jobcards grouped by a resolved
 * builder, followed by sections for jobs with no builder, for cached orders with no starting date,
 * and for pending jobs. printheadings writes the coloured banner and the sixteen-column header row
 * that each group or section starts with.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using RaldeVik.Qservice;
using RaldeVik.Cache;
using RaldeVik.Helper;
using RaldeVik.Properties;
using System.IO;

namespace RaldeVik.Reports
{
    public partial class BuilderSCheduleReport : Form
    {
        /// <summary>
        /// The designer part creates the two date pickers, the include-completed check box and the
        /// two buttons. Their values are read only when Report is clicked, so the settings at that
        /// moment decide what the report contains.
        /// </summary>
        public BuilderSCheduleReport()
        {
            InitializeComponent();
        }

      
        /// <summary>
        /// Closes only this dialog. Any Excel instance started by an earlier report stays open,
        /// because createReport hands that instance over to the user.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        //Creates report

        public void createReport()
        {
            // createReport runs the whole report. It creates the workbook, writes the title block
            // and the body, adds the logo, autofits, protects the sheet, exports the PDF and opens
            // it. Every step runs on the calling thread.
            Microsoft.Office.Interop.Excel.Application oXL;
            Microsoft.Office.Interop.Excel._Workbook oWB;
            Microsoft.Office.Interop.Excel._Worksheet oSheet;

            // Starts a new Excel process. Adding a workbook with Type.Missing gives the default
            // new workbook, and its active sheet is the only sheet written to.
            oXL = new Microsoft.Office.Interop.Excel.ApplicationClass();
            oWB = (Microsoft.Office.Interop.Excel._Workbook)(oXL.Workbooks.Add(Type.Missing));

            oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.ActiveSheet;

            try
            {
                // Zoom has to be false for FitToPagesWide and FitToPagesTall to take effect. With
                // these settings the sheet prints one page wide and at most ten pages tall,
                // landscape, on A4. Any exception from PageSetup is swallowed, so the report is
                // still built with Excel's default page settings.
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 10;
                oSheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;
                oSheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception ex) { }

            // The row cursor is 1-based and is threaded through the printers. printHeadings starts
            // from 1 and returns 7, and printBody moves on to row 8 before it writes its first
            // banner.
            int row = 1;

            // The title block has to be written first. printHeadings draws its border from A1, so
            // anything written above row 7 would fall inside that box.
            row = printHeadings(oSheet, row);
            row = printBody(oSheet, row);

            try
            {
                // The logo is inserted only when Logo.jpg exists in the configured subdirectory.
                // It is placed 5 points from the top left and is 180 by 60 points. Any failure
                // here is swallowed, so the report still comes out without a logo.
                Bitmap image = new Bitmap(Properties.Resources.Logo);
                if (File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + @"\Logo.jpg"))
                    oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + @"\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse,Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
            }
            catch { }

            // Autofits whole columns A to CV after every row has been written, so the widths
            // reflect the final contents, including the long merged totals text.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();

            // Locks cell contents with a fixed password. The sheet's current drawing-object and
            // scenario settings are passed back unchanged, and UserInterfaceOnly is set to true,
            // so only edits made through the Excel window are blocked, not edits made by
            // automation.
            oSheet.Protect("SHEET_PROTECTION_PASSWORD", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            try
            {

                // The BuilderSchedule folder under FileLocations is created on first use, so the
                // export does not fail on a fresh install.
                if (!Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "BuilderSchedule\\"))
                {
                    Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "BuilderSchedule");
                }

                // The file name carries the timestamp to the minute, so two reports made in the
                // same minute get the same name. The name has no extension, and Excel adds .pdf
                // when it exports the PDF.
                oWB.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "BuilderSchedule\\Builder Schedule " + DateTime.Now.ToString("yyyy-MM-ddHHmm"), Type.Missing, Type.Missing,Type.Missing, Type.Missing,Type.Missing,Type.Missing,Type.Missing);

                // Opens the exported file with the shell's default handler for .pdf. Failures in
                // creating the folder, exporting or opening the file all end in the empty catch,
                // so nothing is reported to the user.
                Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "BuilderSchedule\\Builder Schedule " + DateTime.Now.ToString("yyyy-MM-ddHHmm") + ".pdf");
            }
            catch (Exception excp) { }
            // Shows Excel and sets UserControl so the workbook stays open for the user after this
            // method returns. The workbook is never saved or closed here.
            oXL.Visible = true;
            oXL.UserControl = true;
        }

        /// <summary>
        /// Writes three merged, left-aligned lines in columns D to M: the title, the franchise name
        /// and the date range. Starting from row 1, these land on rows 2, 3 and 4. The block is
        /// boxed and bolded from A1, and the method returns row 7, which leaves two blank rows
        /// before the body.
        /// </summary>
        private int printHeadings(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {


                row++;
                int c = 1;

                // Merging D to M lets the title run across the width of the table without widening
                // column D.
                oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 13]).MergeCells = true;

                oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 11]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

                oSheet.Cells[row, 4] = "Builder Schedule";

                row++;

                oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 13]).MergeCells = true;

                oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 13]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                
                
                oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 13]).Font.Italic = true;

                // The franchise name is read from the cached wrapper each time, so it reflects the
                // current cache contents.
                oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;

                row++;

                //Date
                String from = dtpFrom.Value.ToString("yyyy-MM-dd");
                // These dates are only for display. The query bounds in printBody are built
                // separately, with start-of-day and end-of-day times added.
                String to = dtpTo.Value.ToString("yyyy-MM-dd");

                oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 13]).MergeCells = true;
                oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 13]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 13]).Font.Italic = true;
                oSheet.Cells[row, 4] = "Date: " + from + " - " + to;
                row++;
                // The range runs from A1 to column M of the row after the date line, which is
                // A1:M5 when the method starts at row 1. The border and bold therefore also cover
                // the empty first row.
                Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 13]);
                range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                range.Font.Bold = true;

            row++;
            row++;
            return row;
        }

        /// <summary>
        /// Writes every group or section that follows the title block and returns the row after its
        /// last totals line. The accumulators for metres, prices and job count are shared by all
        /// groups in one call. They are reset each time a new group or section begins, so each
        /// totals line shows only its own group.
        /// </summary>
        private int printBody(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            // The day bounds become the time bounds of the query. The SQL uses strict > and <, so
            // a record stamped exactly at 00:00:00 on the start day or 23:59:59 on the end day is
            // not included.
            string from = dtpFrom.Value.ToString("yyyy-MM-dd 00:00:00");
            string to = dtpTo.Value.ToString("yyyy-MM-dd 23:59:59");
            // user holds the builder id of the group currently open. A value of 0 means no group
            // has been opened yet, which is why the first group prints no totals line before its
            // heading.
            int user = 0;

            double no_A_metres = 0;
            double no_S_metres = 0;

            double sale = 0;
            double vat = 0;
            double contract = 0;

            int no_orders = 0;

            // Collects jobs whose builder list resolves to no known employee. These are printed
            // later under the banner for heading 0.
            ArrayList pending = new ArrayList();

            // A setting of exactly 100 selects schedule-record mode. Any other value switches to
            // jobcard mode, which also adds the unallocated, no-starting-date and pending
            // sections.
            if (RaldeVikCache.getCache().RaldeVikWrapper.glob.use_builder_schedule == 100)
            {
                // Ordering by builder_id keeps each builder's schedules next to each other, which
                // the single-pass group break below depends on.
                ArrayList schedules = RaldeVikCache.getCache().connect.retrieveAll(new Builder_Schedule(), "WHERE start_time > '" + from + "' AND start_time < '" + to + "' AND deleted = 'no' ORDER by builder_id");
                foreach (Builder_Schedule schedule in schedules)
                {
                    int num = 1;
                    // When the builder changes, the previous group gets its totals line, the new
                    // builder gets a heading and the accumulators go back to zero. A schedule with
                    // builder_id 0 that comes before any other group never triggers a heading.
                    if (user != schedule.builder_id)
                    {
                        if (user != 0)
                        {
                            oSheet.Cells[row, 1] = "Total Jobs: " + no_orders + " Actual MTRS: " + no_A_metres + " Salvage MTRS:" + no_S_metres + " SALE PRICE: " + sale + " VAT: " + vat + " CONTRACT PRICE: " + contract;
                            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).MergeCells = true;
                            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).Font.Bold = true;
                            row++;
                        }
                        row = printheadings(oSheet, row, schedule.builder_id);
                        user = schedule.builder_id;
                        no_A_metres = 0;
                        no_S_metres = 0;
                        no_orders = 0;
                        contract = 0;
                        sale = 0;
                        vat = 0;
                    }

                    // Expects at least one jobcard to match the schedule's order_id. An empty
                    // result makes the [0] index throw, and nothing in this method catches that.
                    Jobcard order = (Jobcard)RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE id = " + schedule.order_id)[0];

                    String order_name = "";
                    String client_name = "";
                    String client_address = "";
                    String client_suburb = "";
                    String metres_a = "";
                    String metres_s = "";
                    String approval = "";
                    String st = "";
                    String cancellation = "";
                    String salvage = "";
                    String completion = "";
                    // In this mode, column 2 shows the schedule's start_time, not the jobcard's
                    // starting date.
                    String start_time = schedule.start_time;
                    String b_o_s_date = "";
                    double c_price = 0;
                    double v_at = 0;
                    double s_price = 0;
                    if (order != null)
                    {
                        // The order label is the region prefix followed by the id. For example,
                        // prefix R and id 42 give R42.
                        order_name = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + order.id;
                        client_name = order.title + "," + order.surname + ", " + order.first_names;
                        // The street number and street name are joined with no separator.
                        client_address = order.street_number + order.street_name;
                        client_suburb = order.town + " " + order.suburb;
                        metres_a = order.actual_metres.ToString();
                        metres_s = order.salvage_metres.ToString();
                        approval = order.approval_date;
                        b_o_s_date = order.bricks_on_site_date;
                        cancellation = "";
                        st = order.starting_date;
                        completion = order.pending_until_date;
                        salvage = "";

                        // Metres and prices are added to the group totals only when the order was
                        // found, but no_orders below counts every schedule.
                        no_A_metres += order.actual_metres;
                        no_S_metres += order.salvage_metres;
                        c_price = order.contract_price;
                        v_at = order.vat;
                        s_price = order.sale_price;
                        contract += c_price;
                        sale += s_price;
                        vat += v_at;
                    }
                    no_orders++;

                    // Sixteen cells are filled in the header's column order. In this mode, column
                    // 10 gets the cancellation value and column 13 gets the salvage value, both
                    // empty strings.
                    oSheet.Cells[row, num++] = order_name;
                    oSheet.Cells[row, num++] = start_time;
                    oSheet.Cells[row, num++] = client_name;
                    oSheet.Cells[row, num++] = client_address;
                    oSheet.Cells[row, num++] = client_suburb;
                    oSheet.Cells[row, num++] = metres_a;
                    oSheet.Cells[row, num++] = metres_s;
                    oSheet.Cells[row, num++] = approval;
                    oSheet.Cells[row, num++] = b_o_s_date;
                    oSheet.Cells[row, num++] = cancellation;
                    oSheet.Cells[row, num++] = st;
                    oSheet.Cells[row, num++] = completion;
                    oSheet.Cells[row, num++] = salvage;
                    oSheet.Cells[row, num++] = s_price;
                    oSheet.Cells[row, num++] = v_at;
                    oSheet.Cells[row, num++] = c_price;

                    // The range covers this row and the next one, through column P. The box
                    // therefore also frames the following row, which the next entry or the totals
                    // line then fills. The per-row AutoFit measures the columns again each time.
                    Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 1, 16]);
                    range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                    range.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                    range.Cells.EntireColumn.AutoFit();
                    row++;
                }
                // Closes the last builder group. This line is written even when the query returns
                // no schedules, in which case it shows zeros with no heading above it.
                oSheet.Cells[row, 1] = "Total Jobs: " + no_orders + " Actual MTRS: " + no_A_metres + " Salvage MTRS:" + no_S_metres + " SALE PRICE: " + sale + " VAT: " + vat + " CONTRACT PRICE: " + contract;
                oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).MergeCells = true;
                oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).Font.Bold = true;
                row++;
            }
            else
            {
                //orders
                ArrayList Orders2 = new ArrayList();
                // Selects jobcards whose starting_date falls in the range. The SQL orders them by
                // the raw builders text, and the code below orders them again by resolved builder
                // id.
                ArrayList Orders = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE starting_date > '" + from + "' AND starting_date < '" + to + "' AND deleted = 'no' ORDER by builders");
                // keys runs parallel to Orders. Each key is the last id in the semicolon list that
                // parses to a positive number and has an Employees entry, and it defaults to 0.
                // For example, builders "3;7" with both ids known gives key 7, and an empty list
                // gives key 0.
                int[] keys = new int[Orders.Count];
                for (int k = 0; k < Orders.Count; k++)
                {
                    foreach (String builder in ((Jobcard)Orders[k]).builders.Split(';'))
                    {
                        int userID = 0;
                        Int32.TryParse(builder, out userID);
                        if (userID > 0 && RaldeVikCache.getCache().RaldeVikWrapper.Employees[userID] != null)
                            keys[k] = userID;
                    }
                }
                object[] sorted = Orders.ToArray();
                // Array.Sort with two arrays reorders the jobcards by their keys, so jobs with key
                // 0 come first and each builder's jobs end up next to each other. The sort is not
                // stable, so jobs with the same key may not keep the order the SQL returned.
                Array.Sort(keys, sorted);
                Orders = new ArrayList(sorted);
                foreach(Jobcard job in Orders)
                {
                    // Completed jobs are left out entirely unless the box is ticked. Because
                    // continue comes first, they also stay out of the pending list and of Orders2.
                    if (job.completion_date != "" && !cbIncludeComplete.Checked) continue;

                    // Orders2 collects jobs that have a pending_until_date for the PENDING section
                    // at the end. These jobs still get their normal row in this loop, so they
                    // appear twice.
                    if (job.pending_until_date != "")
                        Orders2.Add(job);

                    int num = 1;
                    Employee employee = null;
                    String employees = job.builders;
                    String[] builders = employees.Split(';');
                    // Resolves the builder with the same last-known-id rule used for the sort key.
                    // The group breaks below therefore line up with the sorted order.
                    foreach (String builder in builders)
                    {
                        int userID = 0;
                        Int32.TryParse(builder, out userID);
                        if (userID > 0)
                        {
                            EmployeeWrapper wrap = (EmployeeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Employees[userID];
                            if (wrap != null)
                            {
                                employee = wrap.employee;
                            }
                        }
                    }

                    int user_id = 0;

                    if (employee != null)
                        user_id = employee.id;

                    // Same group break as in schedule mode. Jobs with user_id 0 sort first while
                    // user is still 0, so they open no group and print no heading.
                    if (user != user_id)
                    {
                        if (user != 0)
                        {
                            oSheet.Cells[row, 1] = "Total Jobs: " + no_orders + " Actual MTRS: " + no_A_metres + " Salvage MTRS:" + no_S_metres + " SALE PRICE: " + sale + " VAT: " + vat + " CONTRACT PRICE: " + contract;
                            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).MergeCells = true;
                            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).Font.Bold = true;
                            row++;
                        }
                        row = printheadings(oSheet, row, user_id);
                        user = user_id;
                        no_A_metres = 0;
                        no_S_metres = 0;
                        no_orders = 0;
                        contract = 0;
                        sale = 0;
                        vat = 0;
                    }
                    
                    String order_name = "";
                    String client_name = "";
                    String client_address = "";
                    String client_suburb = "";
                    String metres_a = "";
                    String metres_s = "";
                    String approval = "";
                    String st = "";
                    String completion = "";
                    String b_o_s_date = "";
                    String due_date = "";
                    String start_time = job.starting_date;

                    
                    String types = "";
                    double c_price = 0;
                    double v_at = 0;
                    double s_price = 0;
                    if (job != null)
                    {
                        order_name = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + job.id;
                        client_name = job.title + "," + job.surname + ", " + job.first_names;
                        client_address = job.street_number + job.street_name;
                        client_suburb = job.town + " " + job.suburb;
                        metres_a = job.actual_metres.ToString();
                        metres_s = job.salvage_metres.ToString();
                        approval = job.approval_date;
                        b_o_s_date = job.bricks_on_site_date;
                        due_date = job.due_date;
                        st = job.starting_date;
                        completion = job.pending_until_date;
                        types = "";

                        // Jobs with no builder also add to the accumulators here. If any builder
                        // group follows, its reset clears those amounts, because key-0 jobs come
                        // first.
                        no_A_metres += job.actual_metres;
                        no_S_metres += job.salvage_metres;
                        c_price = job.contract_price;
                        v_at = job.vat;
                        s_price = job.sale_price;
                        contract += c_price;
                        sale += s_price;
                        vat += v_at;


                        // Looks up the job lines for this order. The backticks quote the column
                        // name order, which is a SQL keyword.
                        ArrayList jobs = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE deleted = 'no' AND `order` = " + job.id);

                        ArrayList types2 = new ArrayList();
                        // Builds a newline-separated list of distinct stock-type names. types2
                        // holds the type ids already listed. For example, stock lines of types 4,
                        // 4 and 9 give the name of type 4, then a newline, then the name of type
                        // 9. Items missing from Stock or whose type is missing from StockTypes are
                        // skipped.
                        foreach (Jobs job2 in jobs)
                        {
                            StockWrapper item = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[job2.stock];
                            if (item != null)
                            {
                                // Once the list is non-empty, a name is appended only if its type
                                // id has not been seen. The id is still added to types2 either
                                // way, which does not change the output.
                                if (types2.Count > 0)
                                {
                                    Boolean pp = true;
                                    foreach (int id in types2)
                                    {
                                        if (id == item.stock.stock_type)
                                        {
                                            pp = false;
                                            break;
                                        }
                                    }
                                    StockTypeWrapper ittem = (StockTypeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.StockTypes[item.stock.stock_type];
                                    if (pp)
                                    {
                                        if(ittem != null)
                                        types += ittem.stockType.name + "\n";
                                    }

                                    if(ittem != null)
                                    types2.Add(item.stock.stock_type);
                                }
                                else
                                {
                                    StockTypeWrapper ittem = (StockTypeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.StockTypes[item.stock.stock_type];
                                    if(ittem != null)
                                    {
                                    types += ittem.stockType.name + "\n";
                                    types2.Add(item.stock.stock_type);
                                    }
                                }
                            }
                        }


                    }

                    // Only jobs with a resolved builder are printed and counted here. The others
                    // are kept for the unallocated section.
                    if (user_id != 0)
                    {
                        no_orders++;
                        oSheet.Cells[row, num++] = order_name;
                        oSheet.Cells[row, num++] = start_time;
                        oSheet.Cells[row, num++] = client_name;
                        oSheet.Cells[row, num++] = client_address;
                        oSheet.Cells[row, num++] = client_suburb;
                        oSheet.Cells[row, num++] = metres_a;
                        oSheet.Cells[row, num++] = metres_s;
                        oSheet.Cells[row, num++] = approval;
                        oSheet.Cells[row, num++] = b_o_s_date;
                        // A non-empty due_date fills column 10 (REQUEST DATE) with tomato colour.
                        // The fill is applied to the cell before its value is written.
                        if (due_date != "")
                        {
                            Microsoft.Office.Interop.Excel.Range oRange = oSheet.get_Range(oSheet.Cells[row, num], oSheet.Cells[row, num]);
                            oRange.Interior.Color = Color.Tomato;
                        }
                        oSheet.Cells[row, num++] = due_date;
                        oSheet.Cells[row, num++] = st;
                        oSheet.Cells[row, num++] = completion;
                        // The stock-type names go into column 13 with their newline separators,
                        // which is why this mode also centres the rows vertically.
                        oSheet.Cells[row, num++] = types;

                        oSheet.Cells[row, num++] = s_price;
                        oSheet.Cells[row, num++] = v_at;
                        // num is not incremented here, so the contract price lands in column 16
                        // (P), the last column of the header.
                        oSheet.Cells[row, num] = c_price;

                        Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 1, 16]);
                        range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                        range.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                        range.Cells.EntireColumn.AutoFit();
                        row++;
                    }
                    else
                    {
                        // Deferred to the section printed under the banner for heading 0.
                        pending.Add(job);
                    }
                }
                // Totals for the last builder group. This line is written even if no job had a
                // builder, and then it shows a job count of zero.
                oSheet.Cells[row, 1] = "Total Jobs: " + no_orders + " Actual MTRS: " + no_A_metres + " Salvage MTRS:" + no_S_metres + " SALE PRICE: " + sale + " VAT: " + vat + " CONTRACT PRICE: " + contract;
                oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).MergeCells = true;
                oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).Font.Bold = true;
                row++;

                // The accumulators are cleared so the following sections total only their own
                // jobs.
                no_A_metres = 0;
                no_S_metres = 0;

                no_orders = 0;
                contract = 0;
                sale = 0;
                vat = 0;

                // Only printed when at least one job had no resolvable builder. A blank row
                // separates it from the previous totals.
                if (RaldeVikCache.getCache().RaldeVikWrapper.glob.use_builder_schedule != 100 && pending.Count > 0)
                {

                    row++;
                    row = printheadings(oSheet, row, 0);

                    foreach (Jobcard job in pending)
                    {
                        int num = 1;

                        String order_name = "";
                        String client_name = "";
                        String client_address = "";
                        String client_suburb = "";
                        String metres_a = "";
                        String metres_s = "";
                        String approval = "";
                        String st = "";
                        String completion = "";
                        String b_o_s_date = "";
                        String due_date = "";
                        String start_time = job.starting_date;

                        String types = "";
                        double c_price = 0;
                        double v_at = 0;
                        double s_price = 0;
                        if (job != null)
                        {
                            order_name = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + job.id;
                            client_name = job.title + "," + job.surname + ", " + job.first_names;
                            client_address = job.street_number + job.street_name;
                            client_suburb = job.town + " " + job.suburb;
                            metres_a = job.actual_metres.ToString();
                            metres_s = job.salvage_metres.ToString();
                            approval = job.approval_date;
                            b_o_s_date = job.bricks_on_site_date;
                            // due_date is forced to empty in this section, so no request-date cell
                            // gets the tomato fill.
                            due_date = "";
                            st = job.starting_date;
                            completion = job.pending_until_date;
                            types = "";

                            no_A_metres += job.actual_metres;
                            no_S_metres += job.salvage_metres;
                            c_price = job.contract_price;
                            v_at = job.vat;
                            s_price = job.sale_price;
                            contract += c_price;
                            sale += s_price;
                            vat += v_at;

                        }
                        // Every deferred job is counted, because all of them are printed.
                        no_orders++;


                        oSheet.Cells[row, num++] = order_name;
                        oSheet.Cells[row, num++] = start_time;
                        oSheet.Cells[row, num++] = client_name;
                        oSheet.Cells[row, num++] = client_address;
                        oSheet.Cells[row, num++] = client_suburb;
                        oSheet.Cells[row, num++] = metres_a;
                        oSheet.Cells[row, num++] = metres_s;
                        oSheet.Cells[row, num++] = approval;
                        oSheet.Cells[row, num++] = b_o_s_date;
                        if (due_date != "")
                        {
                            Microsoft.Office.Interop.Excel.Range oRange = oSheet.get_Range(oSheet.Cells[row, num], oSheet.Cells[row, num]);
                            oRange.Interior.Color = Color.Tomato;
                        }
                        oSheet.Cells[row, num++] = due_date;
                        oSheet.Cells[row, num++] = st;
                        oSheet.Cells[row, num++] = completion;
                        oSheet.Cells[row, num++] = types;

                        oSheet.Cells[row, num++] = s_price;
                        oSheet.Cells[row, num++] = v_at;
                        oSheet.Cells[row, num] = c_price;

                        Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 1, 16]);
                        range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                        range.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                        range.Cells.EntireColumn.AutoFit();
                        row++;
                    }
                    oSheet.Cells[row, 1] = "Total Jobs: " + no_orders + " Actual MTRS: " + no_A_metres + " Salvage MTRS:" + no_S_metres + " SALE PRICE: " + sale + " VAT: " + vat + " CONTRACT PRICE: " + contract;
                    oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).MergeCells = true;
                    oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).Font.Bold = true;
                    row++;
                }

                no_A_metres = 0;
                no_S_metres = 0;

                no_orders = 0;
                contract = 0;
                sale = 0;
                vat = 0;

                // This section reads every order in the cache's Orders collection, not the
                // date-filtered query, and keeps only those with an empty starting_date. Neither
                // the date range nor the include-completed box limits it.
                if (RaldeVikCache.getCache().RaldeVikWrapper.glob.use_builder_schedule != 100)
                {
                    row++;
                    row = printheadings(oSheet, row, -1);

                    foreach (OrderWrapper wwrap in RaldeVikCache.getCache().RaldeVikWrapper.Orders.Values)
                    {
                        Jobcard job = wwrap.order;
                        if(job.starting_date == "")
                        {
                            int num = 1;
                            Employee employee = null;
                        // The builder is resolved with the same last-known-id rule, but here it is
                        // used only for its name in column 2.
                        String employees = job.builders;
                        String[] builders = employees.Split(';');
                        foreach (String builder_id in builders)
                        {
                            int userID = 0;
                            Int32.TryParse(builder_id, out userID);
                            if (userID > 0)
                            {
                                EmployeeWrapper wrap = (EmployeeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Employees[userID];
                                if (wrap != null)
                                {
                                    employee = wrap.employee;
                                }
                            }
                        }

                        
                        String order_name = "";
                        String client_name = "";
                        String client_address = "";
                        String client_suburb = "";
                        String metres_a = "";
                        String metres_s = "";
                        String approval = "";
                        String st = "";
                        String cancellation = "";
                        String salvage = "";
                        String completion = "";
                        String b_o_s_date = "";
                        // An empty string when no listed id resolves to an employee.
                        String builder = employee != null?employee.employee_name:"";

                        double c_price = 0;
                        double v_at = 0;
                        double s_price = 0;
                        if (job != null)
                        {
                            order_name = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + job.id;
                            client_name = job.title + "," + job.surname + ", " + job.first_names;
                            client_address = job.street_number + job.street_name;
                            client_suburb = job.town + " " + job.suburb;
                            metres_a = job.actual_metres.ToString();
                            metres_s = job.salvage_metres.ToString();
                            approval = job.approval_date;
                            b_o_s_date = job.bricks_on_site_date;
                            cancellation = "";
                            st = job.starting_date;
                            completion = job.pending_until_date;
                            salvage = "";

                            no_A_metres += job.actual_metres;
                            no_S_metres += job.salvage_metres;
                            c_price = job.contract_price;
                            v_at = job.vat;
                            s_price = job.sale_price;
                            contract += c_price;
                            sale += s_price;
                            vat += v_at;

                        }
                        no_orders++;


                        oSheet.Cells[row, num++] = order_name;
                        // In this section, column 2 shows the builder's name instead of a start
                        // time, under the BUILDER ON SITE heading.
                        oSheet.Cells[row, num++] = builder;
                        oSheet.Cells[row, num++] = client_name;
                        oSheet.Cells[row, num++] = client_address;
                        oSheet.Cells[row, num++] = client_suburb;
                        oSheet.Cells[row, num++] = metres_a;
                        oSheet.Cells[row, num++] = metres_s;
                        oSheet.Cells[row, num++] = approval;
                        oSheet.Cells[row, num++] = b_o_s_date;
                        if (cancellation != "")
                        {
                            Microsoft.Office.Interop.Excel.Range oRange = oSheet.get_Range(oSheet.Cells[row, num], oSheet.Cells[row, num]);
                            oRange.Interior.Color = Color.Tomato;
                        }
                        oSheet.Cells[row, num++] = cancellation;
                        oSheet.Cells[row, num++] = st;
                        oSheet.Cells[row, num++] = completion;
                        oSheet.Cells[row, num++] = salvage;

                        oSheet.Cells[row, num++] = s_price;
                        oSheet.Cells[row, num++] = v_at;
                        oSheet.Cells[row, num] = c_price;

                        Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 1, 16]);
                        range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                        range.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                        range.Cells.EntireColumn.AutoFit();
                        row++;
                        }
                    }
                    // Written even when no cached order lacks a starting date, and then it shows
                    // zero jobs.
                    oSheet.Cells[row, 1] = "Total Jobs: " + no_orders + " Actual MTRS: " + no_A_metres + " Salvage MTRS:" + no_S_metres + " SALE PRICE: " + sale + " VAT: " + vat + " CONTRACT PRICE: " + contract;
                    oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).MergeCells = true;
                    oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).Font.Bold = true;
                    row++;
                }

                no_A_metres = 0;
                no_S_metres = 0;

                no_orders = 0;
                contract = 0;
                sale = 0;
                vat = 0;
                // Lists again the in-range jobs that have a pending_until_date and passed the
                // completion filter, with the builder name in column 2.
                if (RaldeVikCache.getCache().RaldeVikWrapper.glob.use_builder_schedule != 100)
                {
                    row++;
                    row = printheadings(oSheet, row, -2);

                    foreach (Jobcard job in Orders2)
                    {
                        Jobcard job2 = job;
                        int num = 1;
                        Employee employee = null;
                        String employees = job2.builders;
                        String[] builders = employees.Split(';');
                        foreach (String builder_id in builders)
                        {
                            int userID = 0;
                            Int32.TryParse(builder_id, out userID);
                            if (userID > 0)
                            {
                                EmployeeWrapper wrap = (EmployeeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Employees[userID];
                                if (wrap != null)
                                {
                                    employee = wrap.employee;
                                }
                            }
                        }


                        String order_name = "";
                        String client_name = "";
                        String client_address = "";
                        String client_suburb = "";
                        String metres_a = "";
                        String metres_s = "";
                        String approval = "";
                        String st = "";
                        String cancellation = "";
                        String salvage = "";
                        String completion = "";
                        String b_o_s_date = "";
                        // An empty string when the builder list has no known employee.
                        String builder = employee != null ? employee.employee_name : "";

                        double c_price = 0;
                        double v_at = 0;
                        double s_price = 0;
                        if (job2 != null)
                        {
                            order_name = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + job2.id;
                            client_name = job2.title + "," + job2.surname + ", " + job2.first_names;
                            client_address = job2.street_number + job2.street_name;
                            client_suburb = job2.town + " " + job2.suburb;
                            metres_a = job2.actual_metres.ToString();
                            metres_s = job2.salvage_metres.ToString();
                            approval = job2.approval_date;
                            b_o_s_date = job2.bricks_on_site_date;
                            cancellation = "";
                            st = job2.starting_date;
                            completion = job2.pending_until_date;
                            salvage = "";

                            no_A_metres += job2.actual_metres;
                            no_S_metres += job2.salvage_metres;
                            c_price = job2.contract_price;
                            v_at = job2.vat;
                            s_price = job2.sale_price;
                            contract += c_price;
                            sale += s_price;
                            vat += v_at;

                        }
                        no_orders++;


                        oSheet.Cells[row, num++] = order_name;
                        oSheet.Cells[row, num++] = builder;
                        oSheet.Cells[row, num++] = client_name;
                        oSheet.Cells[row, num++] = client_address;
                        oSheet.Cells[row, num++] = client_suburb;
                        oSheet.Cells[row, num++] = metres_a;
                        oSheet.Cells[row, num++] = metres_s;
                        oSheet.Cells[row, num++] = approval;
                        oSheet.Cells[row, num++] = b_o_s_date;
                        if (cancellation != "")
                        {
                            Microsoft.Office.Interop.Excel.Range oRange = oSheet.get_Range(oSheet.Cells[row, num], oSheet.Cells[row, num]);
                            oRange.Interior.Color = Color.Tomato;
                        }
                        oSheet.Cells[row, num++] = cancellation;
                        oSheet.Cells[row, num++] = st;
                        oSheet.Cells[row, num++] = completion;
                        oSheet.Cells[row, num++] = salvage;

                        oSheet.Cells[row, num++] = s_price;
                        oSheet.Cells[row, num++] = v_at;
                        oSheet.Cells[row, num] = c_price;

                        Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 1, 16]);
                        range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                        range.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                        range.Cells.EntireColumn.AutoFit();
                        row++;
                    }
                    // Totals for the pending section, computed only from Orders2 after the
                    // accumulator reset above.
                    oSheet.Cells[row, 1] = "Total Jobs: " + no_orders + " Actual MTRS: " + no_A_metres + " Salvage MTRS:" + no_S_metres + " SALE PRICE: " + sale + " VAT: " + vat + " CONTRACT PRICE: " + contract;
                    oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).MergeCells = true;
                    oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]).Font.Bold = true;
                    row++;
                }
            }


            // The caller uses this row as the end of the body. Only AutoFit and protection follow,
            // so nothing more is written below it.
            return row;
        }

        /// <summary>
        /// Writes a merged banner across columns A to P, followed by the sixteen-column header row,
        /// and returns the row after the header. employee is either a positive employee id or one
        /// of the section markers 0, -1 or -2, each of which has a fixed label.
        /// </summary>
        private int printheadings(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row, int employee)
        {
            int start = row;
            int c = 1;
            String employee_name = "";
            // The lookup is also done for the markers. If Employees has an entry under that key,
            // the employee's name is used instead of the label.
            EmployeeWrapper employee_wrap = (EmployeeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Employees[employee];
            if (employee_wrap != null)
                employee_name = employee_wrap.employee.employee_name;
            else if (employee == 0)
                employee_name = "STARTING DATE NOT ALLOCATED TO BUILDER";
            else if(employee == -1)
                employee_name = "NO STARTING DATE";
            else if(employee == -2)
                employee_name = "PENDING";

            oSheet.Cells[row, 1] = employee_name;
            Microsoft.Office.Interop.Excel.Range oRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 16]);
            oRange.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            oRange.Font.Bold = true;
            oRange.MergeCells = true;
            // Gray is only the starting fill. The branches below replace it for label 0, for every
            // positive id and for -1 and -2.
            oRange.Interior.Color = Color.Gray;
            oRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            oRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            oRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            oRange.Cells.EntireColumn.AutoFit();

            // The orange fill is chosen by comparing the label text, not the number. Every
            // positive id gets the dark red fill, even when the lookup failed and the name is
            // empty.
            if (employee_name == "STARTING DATE NOT ALLOCATED TO BUILDER")
            {
                oRange.Interior.Color = Color.Orange;
            }
            else if (employee > 0)
            {
                oRange.Interior.Color = Color.FromArgb(219, 37, 0);
            }
            else if (employee == -1)
                oRange.Interior.Color = Color.Black;
            else if (employee == -2)
                oRange.Interior.Color = Color.Tomato;
                
            
                // This line is outside the if/else chain, so every banner gets white text,
                // including gray and orange ones.
                oRange.Font.Color = Color.White;

            row++;

            // After the last heading, c equals 16, which the header range below uses as its right
            // edge.
            oSheet.Cells[row, c++] = "ORDER#";
            oSheet.Cells[row, c++] = "BUILDER ON SITE";
            oSheet.Cells[row, c++] = "CLIENT";
            oSheet.Cells[row, c++] = "ADRRESS";
            oSheet.Cells[row, c++] = "SUBURB";
            oSheet.Cells[row, c++] = "A MTRS";
            oSheet.Cells[row, c++] = "S MTRS";
            oSheet.Cells[row, c++] = "APPR DATE";
            oSheet.Cells[row, c++] = "BOS DATE";
            oSheet.Cells[row, c++] = "REQUEST DATE";
            oSheet.Cells[row, c++] = "STARTING DATE";
            oSheet.Cells[row, c++] = "PENDING";
            oSheet.Cells[row, c++] = "STOCK TYPE";
            oSheet.Cells[row, c++] = "SALE PRICE";
            oSheet.Cells[row, c++] = "VAT";
            oSheet.Cells[row, c] = "CONTRACT PRICE";

            // The header row spans A to P, matching the sixteen cells each body row writes.
            oRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, c]);
            oRange.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            oRange.Font.Bold = true;
            oRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            oRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            oRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            oRange.Cells.EntireColumn.AutoFit();
            // The header fill comes from the cached Colour1 value, so it follows the configured
            // colour instead of a fixed one.
            oRange.Interior.Color = RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
            oRange.Font.Color = Color.White;
            row++;

            return row;

        }

        /// <summary>
        /// createReport runs directly on the UI thread, so the dialog does not respond until Excel
        /// has finished building, exporting and opening the report.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            createReport();
        }
    }
}
