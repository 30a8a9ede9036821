/*
 * Builds a daily approvals report in Excel for the date range picked on a small form, then saves
 * it as a PDF and opens it. Clicking Report runs createReport, which starts Excel, sets up the
 * page, and has printHeadings and then printBody fill the sheet from top to bottom. Each of these
 * takes the next free row and returns the row after the last one it wrote. printBody loads the job
 * cards approved in the range, lists them with totals, then adds a per-salesman summary (sales
 * reps with no sale included) and a per-lead-source summary, querying leads for each row. The
 * cached application wrapper supplies file locations, franchise name, region prefix, colours and
 * the employee list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.IO;
using RaldeVik.Cache;
using RaldeVik.Qservice;

namespace RaldeVik.Reports
{
    /// <summary>
    /// Tool window holding only the From and To pickers and two buttons. It keeps no report state
    /// between clicks, so each Report click builds a new workbook in a new Excel instance.
    /// </summary>
    public class DailyApprovalsReport : Form
    {
        private Label label2;
        private Label label1;
        /// <summary>
        /// Both pickers are read by printHeadings and printBody; only the date part is used,
        /// formatted as yyyy-MM-dd for the job card query and widened to whole-day bounds for the
        /// lead queries.
        /// </summary>
        private DateTimePicker dtpTo;
        private DateTimePicker dtpFrom;
        private Button btnClose;
        private Button btnReport;
        /// <summary>
        /// Designer container, released in Dispose together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DailyApprovalsReport()
        {
            InitializeComponent();
        }

        #region report

        /// <summary>
        /// Report button handler; all of the work happens synchronously on the UI thread, so the
        /// form is unresponsive until Excel and the PDF export finish.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            createReport();
        }

        /// <summary>
        /// Drives the whole report. It opens a fresh Excel workbook, writes headings and body
        /// through the row-returning helpers, adds the logo, fits the columns, protects the sheet,
        /// exports a PDF into the DailyApprovals folder under the cached file location, and finally
        /// leaves Excel visible to the user.
        /// </summary>
        public void createReport()
        {
            Microsoft.Office.Interop.Excel.Application xlApp;
            Microsoft.Office.Interop.Excel._Workbook xlWorkBook;
            Microsoft.Office.Interop.Excel._Worksheet xlWorkSheet;
            // Missing.Value stands in for the optional template argument of Workbooks.Add, giving
            // a default blank workbook.
            object misValue = System.Reflection.Missing.Value;

            // Starts a new Excel process; it is not closed here, because it is handed over to the
            // user at the end.
            xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            xlWorkBook = xlApp.Workbooks.Add(misValue);

            xlWorkSheet = (Microsoft.Office.Interop.Excel._Worksheet)xlWorkBook.ActiveSheet;

            // Page setup failures are ignored so the sheet can still be filled and exported.
            try
            {
                // Zoom must be false, or Excel ignores the FitToPages settings; together they
                // print one page wide and at most ten pages tall.
                xlWorkSheet.PageSetup.Zoom = false;
                xlWorkSheet.PageSetup.FitToPagesWide = 1;
                xlWorkSheet.PageSetup.FitToPagesTall = 10;
                xlWorkSheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;
                xlWorkSheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception) { }

            // Row 1 is left for the logo area; printHeadings starts writing at row 2.
            int row = 1;
            row = printHeadings(xlWorkSheet, row);
            row = printBody(xlWorkSheet, row);

            // The logo is inserted only if Logo.jpg exists in the cached location plus
            // sub-directory; a missing file or any insertion error leaves the sheet without a
            // logo.
            try
            {
                System.Drawing.Bitmap bm = new System.Drawing.Bitmap(RaldeVik.Properties.Resources.Logo);

                if (System.IO.File.Exists(Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+Cache.RaldeVikCache.getCache().RaldeVikWrapper.subDirectory+"\\Logo.jpg"))
                {
                    // Places the picture at 5,5 points from the sheet's top-left corner, 180 by 60
                    // points, linked to nothing and saved with the workbook.
                    xlWorkSheet.Shapes.AddPicture(Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + Cache.RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);//existing location of ur image n position of image in excel
                }
            }
            catch { }

            // Autofits every column touched by the first 100 rows and columns, which covers all
            // eight report columns.
            Microsoft.Office.Interop.Excel.Range range = xlWorkSheet.get_Range(xlWorkSheet.Cells[1, 1], xlWorkSheet.Cells[100, 100]);
            range.EntireColumn.AutoFit();

            // Protects cell contents in user-interface-only mode, keeping the sheet's current
            // drawing-object and scenario protection flags; this is done after all writing, since
            // protected cells would otherwise reject it.
            xlWorkSheet.Protect("SHEET_PROTECTION_PASSWORD", xlWorkSheet.ProtectDrawingObjects, true, xlWorkSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing,
                                                   Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,Type.Missing);

            // Creating the folder, exporting and opening the PDF share one catch, so any failure
            // here silently skips the PDF while Excel is still shown below.
            try
            {

                if (!Directory.Exists(Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "DailyApprovals\\"))
                {
                    Directory.CreateDirectory(Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "DailyApprovals");
                }


                // The PDF file name ends with the current time in yyyy-MM-ddHHmm form, so two
                // reports run in the same minute produce the same name.
                xlWorkBook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "DailyApprovals" + "\\Daily approvals " + DateTime.Now.ToString("yyyy-MM-ddHHmm"));
                // Opens the exported file with the program Windows associates with .pdf.
                System.Diagnostics.Process.Start(Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "DailyApprovals" + "\\Daily approvals " + DateTime.Now.ToString("yyyy-MM-ddHHmm") + ".pdf");
            }
            catch (Exception) { }

            // Visible and UserControl hand the Excel instance to the user, who then owns closing
            // it.
            xlApp.Visible = true;
            xlApp.UserControl = true;
        }

        /// <summary>
        /// Writes the three-line title block in columns D to H and boxes it. Starting from row 1 it
        /// writes rows 2, 3 and 4, boxes A1:H5 in bold, skips two rows and returns 7. printBody
        /// hard-codes row 7 as the top of the job table, so adding or removing a line here means
        /// changing that value too.
        /// </summary>
        private int printHeadings(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            int column = 1;
            // Each title line merges D:H so long text such as the franchise name stays in one cell
            // and left-aligned.
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 8]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            oSheet.Cells[row, 4] = "Daily Approvals";

            row++;

            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 8]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 8]).Font.Italic = true;
            oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;

            row++;

            // Shows the range as picked, with no time part, so a one-day report reads the same
            // date twice.
            string startDate = dtpFrom.Value.ToString("yyyy-MM-dd");
            string endDate = dtpTo.Value.ToString("yyyy-MM-dd");

            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 8]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 8]).Font.Italic = true;
            oSheet.Cells[row, 4] = "Date: " + startDate + " - " + endDate;

            row++;

            // Box and bold cover from row 1 down to the row just after the date line, across A to
            // H.
            Microsoft.Office.Interop.Excel.Range headerCells = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 8]);
            headerCells.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            headerCells.Font.Bold = true;

            row++;
            row++;
            return row;

        }

        /// <summary>
        /// Writes the three body sections and returns the last row it used. First the job card
        /// table starting at the row it is given, then a per-salesman summary, then a
        /// per-lead-source summary with an overall totals line. Job cards come from one query;
        /// leads are queried once per salesman group, once per sales rep without a sale, and once
        /// per lead source.
        /// </summary>
        private int printBody(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {

            // Groups job cards by allocated_to: each key maps to an ArrayList of its Jobcard
            // objects, created on that salesman's first card, so no list is ever empty.
            Hashtable table = new Hashtable();
            string startDate = dtpFrom.Value.ToString("yyyy-MM-dd");
            string endDate = dtpTo.Value.ToString("yyyy-MM-dd");

            // Selects non-deleted job cards whose approval_date falls between the two picked
            // dates, both ends included.
            System.Collections.ArrayList jobs = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE approval_date >= '" + startDate + "' AND approval_date <= '" + endDate + "' AND deleted = 'no'");
            double totalSalvageMtrs = 0;
            double totalActualMtrs = 0;
            // Writes the column header row and moves to the first data row.
            row = printheadings(oSheet, row);

            double totalRand = 0;

            System.Collections.ArrayList empsNleads = new System.Collections.ArrayList();

            foreach (Jobcard j in jobs)
            {
                int column = 1;
                empsLeads inner = new empsLeads();
                inner.employee = j.allocated_to;
                inner.leadId = j.lead;
                empsNleads.Add(inner);

                // Columns A to H: approval and completion dates, order number made from the region
                // prefix plus id, client name, contract price with an R prefix, salesman, actual
                // metres, salvage metres, lead source.
                oSheet.Cells[row, column++] = j.approval_date + " - " + j.completion_date;
                oSheet.Cells[row, column++] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + j.id;
                oSheet.Cells[row, column++] = j.title + "," + j.surname + ", " + j.first_names;
                oSheet.Cells[row, column++] = "R" + j.contract_price;
                oSheet.Cells[row, column++] = j.allocated_to;
                oSheet.Cells[row, column++] = j.actual_metres;
                oSheet.Cells[row, column++] = j.salvage_metres;
                oSheet.Cells[row, column] = j.lead_source;

                totalRand += j.contract_price;

                //for aproval per sales rep summary
                System.Collections.ArrayList array = (System.Collections.ArrayList)table[j.allocated_to];
                if (array == null)
                {
                    System.Collections.ArrayList jobcardItems = new System.Collections.ArrayList();
                    jobcardItems.Add(j);
                    table.Add(j.allocated_to, jobcardItems);
                }
                else
                {
                    array.Add(j);
                }
                totalSalvageMtrs += j.salvage_metres;//for total salvage mtrs
                totalActualMtrs += j.actual_metres;//for total actual mtrs
                row++;
            }

            //totalwork done summary
            oSheet.Cells[row, 7] = totalSalvageMtrs;
            oSheet.Cells[row, 6] = totalActualMtrs;
            oSheet.Cells[row, 4] = "R" +  totalRand;//total 
            oSheet.Cells[row, 1] = "TTL: " +  jobs.Count;

            // Row 7 is the header row that printHeadings leaves for this table, so the grid covers
            // the header, every card row and the totals row.
            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[7, 1], oSheet.Cells[row, 8]);
            range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            range.Cells.EntireColumn.AutoFit();

            // The totals row is filled gray with white text to set it apart from the card rows.
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 8]).Interior.Color = Color.Gray;
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 8]).Font.Color = Color.White;

            row++;

            // One blank row separates the job table from the salesman summary header.
            row++;
            int col = 1;
            oSheet.Cells[row, col++] = "SALESMAN";
            oSheet.Cells[row, col++] = "SOLD";
            oSheet.Cells[row, col++] = "NON LEADS";
            oSheet.Cells[row, col++] = "#LEADS AND SALE RATIO";
            oSheet.Cells[row, col++] = "A MTRS";
            oSheet.Cells[row, col] = "S MTRS";

            range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, col]);
            range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            range.Font.Bold = true;
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            range.Cells.EntireColumn.AutoFit();
            range.Interior.Color = RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
            range.Font.Color = Color.White;

            row++;

            //we need leads per sales rep and approvals per sales rep summary 
            System.Collections.ArrayList jobLeads = new System.Collections.ArrayList();
            int startRow = row;
            int totalLeads = 0;
            System.Collections.ArrayList employees = new System.Collections.ArrayList();

            // One summary row per salesman group. Hashtable.Values has no defined order, so these
            // rows are not sorted by name.
            foreach (System.Collections.ArrayList array in table.Values)
            {

                // The running totals are reused here as per-group sums after the overall totals
                // have been written.
                totalSalvageMtrs = 0;
                totalActualMtrs = 0;
                foreach (Jobcard j in array)
                {
                    totalSalvageMtrs += j.salvage_metres;
                    totalActualMtrs += j.actual_metres;
                }
                //to get the leads for this jobcard
                Jobcard jobcard = (Jobcard)array[0];//get the first jobcard
                string employee = "";
                if (jobcard != null) employee = jobcard.allocated_to;

                // Widens the picked dates to cover the whole first and last day, since loaded_date
                // carries a time.
                startDate = dtpFrom.Value.ToString("yyyy-MM-dd 00:00:00");
                endDate = dtpTo.Value.ToString("yyyy-MM-dd 23:59:59");

                string searchStr = "";
                if (startDate != endDate)
                {
                    searchStr += " WHERE allocated_to = '" + MySqlHelper.EscapeString(employee ?? "") + "' AND loaded_date >= '" + startDate + "%' AND loaded_date <= '" + endDate + "%' AND deleted = 'no'";
                }
                else
                    searchStr += " WHERE allocated_to = '" + MySqlHelper.EscapeString(employee ?? "") + "' AND loaded_date like '" + startDate + "%' AND deleted = 'no'";


                System.Collections.ArrayList leads = RaldeVikCache.getCache().connect.retrieveAll(new Leads(), searchStr);

                jobLeads.Add(leads);

                // A group with an empty salesman is labelled by the lead linked to its first card:
                // that lead's allocated_to plus the order number in brackets. The lead is added to
                // the counted leads, and column A is shaded tomato to mark the row.
                if (employee == "")
                {
                    System.Collections.ArrayList lds = RaldeVikCache.getCache().connect.retrieveAll(new Leads(), "WHERE id = " + jobcard.lead);

                    if (lds.Count > 0)
                    {
                        Leads lead = (Leads)lds[0];
                        employee = lead.allocated_to + "(" + RaldeVikCache.getCache().RaldeVikWrapper.glob.region + jobcard.id + ")";
                        leads.Add(lead);
                        oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 1]).Interior.Color = Color.Tomato;
                    }
                }

                int nonLeads = 0;
                foreach (Leads l in leads)
                {
                    if (l.non_lead == 1) nonLeads++;
                }

                // Sale ratio is (leads minus non-leads) divided by sold cards, rounded to 3
                // places, then raised to the next 0.01. Example: 7 leads, 0 non-leads, 3 sold
                // gives 2.3333, then 2.333, then ceiling of 233.3 is 234, so 2.34. Since each
                // group has at least one card, the divisor is never zero.
                decimal ratio = Convert.ToDecimal(leads.Count);
                ratio = (ratio - nonLeads) / array.Count;
                decimal ratioFormatted = Math.Round(Convert.ToDecimal(ratio), 3, MidpointRounding.AwayFromZero);
                double temp = Math.Pow(10, 2);
                decimal roundOff = Math.Ceiling(ratioFormatted * Convert.ToDecimal(temp)) / Convert.ToDecimal(temp);

                // Names written here are matched below to find sales reps who sold nothing in the
                // range.
                employees.Add(employee);
                oSheet.Cells[row, 1] = employee;
                oSheet.Cells[row, 2] = array.Count;
                oSheet.Cells[row, 3] = nonLeads;

                // The left side of the ratio is the sold count divided by itself in integer
                // arithmetic, which prints 1 for every group, so the text reads like "7 LEADS WITH
                // A SALE RATIO OF : 1:2.34".
                oSheet.Cells[row, 4] = leads.Count + " LEADS WITH A SALE RATIO OF : " + (array.Count / array.Count) + ":" + roundOff;

                oSheet.Cells[row, 5] = totalActualMtrs;
                oSheet.Cells[row, 6] = totalSalvageMtrs;
                oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 7]).Font.Bold = true;
                row++;
            }

            //for sales reps that did not sell anything
            foreach (Cache.EmployeeWrapper wrapper in RaldeVikCache.getCache().RaldeVikWrapper.Employees.Values)
            {
                if (wrapper.employee.employee_role == "Sales Rep")
                {
                    bool found = false;
                    foreach (string s in employees)
                    {
                        if (s == wrapper.employee.employee_name)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        string searchStr = "";
                        if (startDate != endDate)
                        {
                            searchStr += " WHERE allocated_to = '" + MySqlHelper.EscapeString(wrapper.employee.employee_name ?? "") + "' AND loaded_date >= '" + startDate + "%' AND loaded_date <= '" + endDate + "%' AND deleted = 'no'";
                        }
                        else
                            searchStr += " WHERE allocated_to = '" + MySqlHelper.EscapeString(wrapper.employee.employee_name ?? "") + "' AND loaded_date like '" + startDate + "%' AND deleted = 'no'";

                        System.Collections.ArrayList ls = RaldeVikCache.getCache().connect.retrieveAll(new Leads(), searchStr);
                        int nonLeads = 0;
                        foreach (Leads l in ls)
                        {
                            if (l.non_lead == 1) nonLeads++;
                        }

                        oSheet.Cells[row, 1] = wrapper.employee.employee_name;
                        oSheet.Cells[row, 2] = 0;
                        oSheet.Cells[row, 3] = nonLeads;
                        // With no sales, the ratio text is 0 against the count of real leads, for
                        // example 5 leads with 1 non-lead gives "0:4".
                        oSheet.Cells[row, 4] = ls.Count + " LEADS WITH A SALE RATIO OF : " + 0 + ":" + (ls.Count - nonLeads);
                        oSheet.Cells[row, 5] = 0;
                        oSheet.Cells[row, 6] = 0;
                        oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 7]).Font.Bold = true;
                        row++;
                    }
                }
            }

            // Boxes every summary data row, from the first salesman row to the last one written,
            // across columns A to F.
            range = oSheet.get_Range(oSheet.Cells[startRow, 1], oSheet.Cells[row - 1, 6]);
            range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            range.Cells.EntireColumn.AutoFit();

            row++;

            // One blank row separates the salesman summary from the lead source section.
            row++;
            col = 1;
            oSheet.Cells[row, col++] = "LEAD SOURCE";
            oSheet.Cells[row, col++] = "NUMBER";
            oSheet.Cells[row, col] = "#SOLD AND SALE RATIO";

            range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, col]);
            range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            range.Font.Bold = true;
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            range.Cells.EntireColumn.AutoFit();
            range.Interior.Color = RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
            range.Font.Color = Color.White;

            row++;

            // Lead source names come from the non-deleted Hear_about_us rows with a positive id;
            // their order here sets the row order of the section.
            System.Collections.ArrayList hearAboutUs = RaldeVikCache.getCache().connect.retrieveAll(new Hear_about_us(), "WHERE deleted = 'no' AND id > 0");
            string[] ls1 = new string[hearAboutUs.Count];
            for (int x = 0; x < hearAboutUs.Count; x++)
            {
                Hear_about_us hau = (Hear_about_us)hearAboutUs[x];
                ls1[x] = hau.name;
            }


            col = 1;
            startRow = row;
            // leadCount, nonLead and tSold add up across all sources for the closing totals line.
            int leadCount = 0;
            int nonLead = 0;
            int tSold = 0;
            foreach (string s in ls1)
            {
                int count = 0;
                int count1 = 0;
                oSheet.Cells[row, 1] = s;

                string searchStr = "";
                if (startDate != endDate)
                {
                    // Lead sources are matched in lower case, so the stored lead_source values are
                    // expected in lower case.
                    searchStr += " WHERE lead_source = '" + MySqlHelper.EscapeString(s.ToLower()) + "' AND loaded_date >= '" + startDate + "%' AND loaded_date <= '" + endDate + "%' AND deleted = 'no'";
                }
                else
                    searchStr += " WHERE lead_source = '" + MySqlHelper.EscapeString(s.ToLower()) + "' AND loaded_date like '" + startDate + "%' AND deleted = 'no'";

                System.Collections.ArrayList leads = RaldeVikCache.getCache().connect.retrieveAll(new Leads(), searchStr);
                // Every lead returned counts toward the overall total; non is the per-source
                // non-lead count used in that source's ratio.
                leadCount += leads.Count;
                int non = 0;
                foreach (Leads l in leads)
                {
                    if (l.non_lead == 1)
                    {
                        nonLead++;
                        non++;
                    }
                }

                foreach (Leads l in leads)
                {
                    if (l.lead_source.ToLower() == s.ToLower())
                    {
                        count++;

                        if (l.complete > 0)
                        {
                            tSold++;
                            count1++;
                        }
                    }
                    else
                    {
                        if (l.complete > 0)
                        {
                            tSold++;
                            count1++;
                        }
                    }
                }

                // Column B holds the number of leads whose source matches the name, compared
                // case-insensitively.
                oSheet.Cells[row, 2] = count;

                // A ratio is written only when both counts are non-zero; otherwise column C shows
                // just the sold count, which avoids dividing by zero.
                if (count1 != 0 && count != 0)
                {
                    decimal ratio = Convert.ToDecimal(count);
                    ratio = (ratio - non) / count1;
                    decimal ratioFormatted = Math.Round(Convert.ToDecimal(ratio), 3, MidpointRounding.AwayFromZero);
                    double temp = Math.Pow(10, 2);
                    decimal roundOff = Math.Ceiling(ratioFormatted * Convert.ToDecimal(temp)) / Convert.ToDecimal(temp);
                    oSheet.Cells[row, 3] = count1 + " SOLD WITH A SALE RATIO OF : " + (count / count) + ":" + roundOff;
                }
                else
                    oSheet.Cells[row, 3] = count1;

                row++;
            }

            // This box reaches one row past the last source, which is the row the totals line is
            // written into.
            range = oSheet.get_Range(oSheet.Cells[startRow, 1], oSheet.Cells[row, 3]);
            range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            range.Cells.EntireColumn.AutoFit();

            // If nothing was sold, tSold is zero and the decimal division throws; the catch then
            // leaves out the totals line.
            try
            {

                decimal ratio1 = Convert.ToDecimal(leadCount);
                ratio1 = (ratio1 - nonLead) / Convert.ToDecimal(tSold);
                decimal ratioFormatted1 = Math.Round(Convert.ToDecimal(ratio1), 3, MidpointRounding.AwayFromZero);
                double temp1 = Math.Pow(10, 2);
                decimal roundOff1 = Math.Ceiling(ratioFormatted1 * Convert.ToDecimal(temp1)) / Convert.ToDecimal(temp1);

                // The totals line is merged across A to C and bolded so it reads as a single
                // footer.
                oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 3]).MergeCells = true;
                oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 3]).Font.Bold = true;
                oSheet.Cells[row, 1] = "TOTAL LEADS: " + leadCount + " | TOTAL SOLD: " + tSold + " | CLOSING RATIO: 1:" + ratio1 + " | NL: " + nonLead;
            }
            catch { }

            return row;
        }

        /// <summary>
        /// Writes the eight job table column titles at the given row, styled bold and white on the
        /// wrapper's Colour1, and returns the next row. Its titles must stay in the same order as
        /// the values printBody writes for each job card.
        /// </summary>
        private int printheadings(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            int temp = row;
            int col = 1;
            oSheet.Cells[row, col++] = "DATE";
            oSheet.Cells[row, col++] = "ORDER#";
            oSheet.Cells[row, col++] = "CLIENT";
            oSheet.Cells[row, col++] = "CONT R";
            oSheet.Cells[row, col++] = "SALESMAN";
            oSheet.Cells[row, col++] = "A MTRS";
            oSheet.Cells[row, col++] = "S MTRS";
            oSheet.Cells[row, col] = "LEAD SOURCE";

            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, col]);
            range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            range.Font.Bold = true;
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            range.Cells.EntireColumn.AutoFit();
            range.Interior.Color = RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
            range.Font.Color = Color.White;
            row++;
            return row;
        }

        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close also disposes the form, since it is not shown as a dialog here.
            this.Close();
        }

        #region Disoperation

        /// <summary>
        /// Standard form disposal: releases the designer container when disposing, then the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: From and To pickers with their labels, Report and Close buttons, and a
        /// fixed tool window centred on its parent; the two button Click events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "To:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "From:";
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(46, 38);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(145, 20);
            this.dtpTo.TabIndex = 15;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(45, 12);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(146, 20);
            this.dtpFrom.TabIndex = 14;
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(125, 64);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(66, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnReport
            // 
            this.btnReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReport.Location = new System.Drawing.Point(53, 64);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(66, 23);
            this.btnReport.TabIndex = 12;
            this.btnReport.Text = "Report";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // DailyApprovalsReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(208, 101);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DailyApprovalsReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Daily Approvals Report";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    /// <summary>
    /// Pairs a job card's salesman with its lead id; printBody builds one for each job card it
    /// lists.
    /// </summary>
    class empsLeads
    {
        /// <summary>
        /// Holds the Jobcard.lead value copied in printBody.
        /// </summary>
        public int leadId { get; set; }
        /// <summary>
        /// Holds the Jobcard.allocated_to name, which may be empty.
        /// </summary>
        public string employee { get; set; }
    }
}
