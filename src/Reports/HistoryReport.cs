/*
 * Builds an Excel history report through Office interop from a small dialog with From and To date
 * pickers, two check boxes and a metric list. The Report button stores the span in calendar years
 * in the years field and then calls createReport. createReport opens a new workbook, writes the
 * title block and year column headings with printHeadings, fills the figures with printBody, then
 * shows Excel with a logo and fitted columns. Every figure is a count or sum fetched through the
 * cached connection, using a WHERE clause that matches a date column by a year or year-month
 * prefix. The years field must be set before createReport runs, because both heading and body size
 * their columns from it.
 */
using RaldeVik.Cache;
using RaldeVik.Properties;
using Microsoft.Office.Interop.Excel;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using Label = System.Windows.Forms.Label;

namespace RaldeVik.Reports
{
    /// <summary>
    /// Dialog whose controls are read directly while the sheet is built, so the pickers, check
    /// boxes and list must keep their values until createReport returns.
    /// </summary>
    public class HistoryReport : Form
    {
        private Button button1;
        private Button button2;
        private DateTimePicker dtFrom;
        private DateTimePicker dtpTo;
        private Label label2;
        private Label label1;
        private CheckBox cbMonthly;
        /// <summary>
        /// Its Text picks the single metric in the "Monthly by" layout and is compared with exact
        /// strings in printBody, so those strings must match the items added in
        /// InitializeComponent.
        /// </summary>
        private ComboBox cboxLeads;
        /// <summary>
        /// When checked, this wins over cbMonthly: printBody tests it first and ignores cbMonthly
        /// entirely.
        /// </summary>
        private CheckBox cbtype;
        /// <summary>
        /// Difference between the To year and the From year; the report shows years + 1 year
        /// columns, e.g. 2019 to 2022 gives 3 and four columns.
        /// </summary>
        private int years;
        private System.ComponentModel.IContainer components = null;

        public HistoryReport()
        {
            this.years = 0;
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Only the year parts are differenced, so 2020-11 to 2021-02 gives 1, and months are
            // handled separately by the month loops in printBody.
            int year = this.dtpTo.Value.Year;
            DateTime from = this.dtFrom.Value;
            this.years = year - from.Year;
            this.createReport();
        }

        public void createReport()
        {
            // Starts a new Excel instance and adds a default workbook; all writing goes to its
            // active sheet.
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            _Workbook workbook = excelApp.Workbooks.Add(System.Reflection.Missing.Value);
            _Worksheet activeSheet = (_Worksheet)workbook.ActiveSheet;
            // FitToPages settings apply only with Zoom off; any failure here is ignored so the
            // report is still produced.
            try
            {
                activeSheet.PageSetup.Zoom = false;
                activeSheet.PageSetup.FitToPagesWide = 1;
                activeSheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception exception)
            {
            }
            // printHeadings starts from row 1 in first mode and returns the row that holds the
            // year labels; printBody writes from the row after it.
            int row = this.printHeadings(activeSheet, 1, true);
            this.printBody(activeSheet, row);
            // Making Excel visible and user controlled hands the instance to the user, so it stays
            // open after this method returns.
            excelApp.Visible = true;
            excelApp.UserControl = true;
            // The logo is placed only if the file at FileLocations + subDirectory + "\Logo.jpg"
            // exists, at 5,5 points and 180 by 60 in size; any error is swallowed so a missing or
            // bad logo does not stop the report.
            try
            {
                Bitmap logo = new Bitmap(Resources.Logo);
                if (File.Exists(string.Concat(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations, RaldeVikCache.getCache().RaldeVikWrapper.subDirectory, "\\Logo.jpg")))
                {
                    activeSheet.Shapes.AddPicture(string.Concat(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations, RaldeVikCache.getCache().RaldeVikWrapper.subDirectory, "\\Logo.jpg"), Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5f, 5f, 180f, 60f);
                }
            }
            catch
            {
            }
            // Autofits the first 100 columns after all text, including the logo step, is in place.
            activeSheet.Range[activeSheet.Cells[1, 1], activeSheet.Cells[100, 100]].EntireColumn.AutoFit();
        }

        /// <summary>
        /// Advances row before writing, so the caller's row is never overwritten. With first true
        /// and row 1 the trace is: "HISTORY" on row 2, franchise name on row 3, date on row 4, a
        /// bordered bold box over A1:H5, and year labels on row 7, which is returned. With first
        /// false only the year row at row + 1 is written.
        /// </summary>
        private int printHeadings(_Worksheet oSheet, int row, bool first)
        {
            row++;
            int col = 2;
            if (first)
            {
                // Columns E to H are merged and centred so the title sits over the middle of the
                // sheet.
                oSheet.Range[oSheet.Cells[row, 5], oSheet.Cells[row, 8]].MergeCells = true;
                oSheet.Range[oSheet.Cells[row, 5], oSheet.Cells[row, 8]].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                oSheet.Cells[row, 5] = "HISTORY";
                row++;
                oSheet.Range[oSheet.Cells[row, 5], oSheet.Cells[row, 8]].MergeCells = true;
                oSheet.Range[oSheet.Cells[row, 5], oSheet.Cells[row, 8]].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                oSheet.Range[oSheet.Cells[row, 5], oSheet.Cells[row, 8]].Font.Italic = true;
                oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;
                row++;
                oSheet.Cells[row, 7] = "Date: ";
                oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();
                row++;
                // The box runs from the top-left cell down to the date row, so it encloses the
                // whole title block.
                Range titleRange = oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[row, 8]];
                titleRange.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
                titleRange.Font.Bold = true;
                row++;
                row++;
                // Gives the year heading row bold, left aligned, thin-bordered formatting before
                // the year values are written into it.
                Range yearsRange = oSheet.Range[oSheet.Cells[row, col], oSheet.Cells[row, this.years + 1]];
                yearsRange.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
                oSheet.Range[oSheet.Cells[row, 1], oSheet.Cells[1, this.years + 1]].EntireColumn.AutoFit();
                yearsRange.Font.Bold = true;
                yearsRange.Select();
                yearsRange.HorizontalAlignment = Constants.xlLeft;
                yearsRange.Borders.Weight = XlBorderWeight.xlThin;
                yearsRange.Borders.LineStyle = XlLineStyle.xlContinuous;
                yearsRange.Cells.EntireColumn.AutoFit();
            }
            // Writes years + 1 consecutive years from the From year, starting in column B; e.g.
            // 2019 to 2022 fills B to E.
            int firstCol = col;
            int year = this.dtFrom.Value.Year;
            for (int i = 0; i < this.years + 1; i++)
            {
                oSheet.Cells[row, col++] = year;
                year++;
            }
            // Steps back so col is the last column written, E in the example, which bounds the
            // shaded range below.
            col--;
            oSheet.Range[oSheet.Cells[row, 1], oSheet.Cells[1, this.years + 1]].EntireColumn.AutoFit();
            if (col == 0)
            {
                col = 1;
            }
            // The year labels from column B to the last year column get the colour from the cached
            // wrapper and a medium bottom border.
            Range yearsRow = oSheet.Range[oSheet.Cells[row, firstCol++], oSheet.Cells[row, col]];
            yearsRow.Font.Bold = true;
            yearsRow.Font.Bold = true;
            yearsRow.Interior.Color = RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
            yearsRow.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
            yearsRow.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlMedium;
            // Returning the year row lets the body begin directly beneath the headings.
            return row;
        }

        /// <summary>
        /// Picks one of three layouts: one chosen metric for each month (cbtype), all metrics for
        /// whole years (neither box), or a block of all metrics for each month (cbMonthly). Returns
        /// the row after the last block written.
        /// </summary>
        private int printBody(_Worksheet oSheet, int row)
        {
            // Moves from the year heading row to the first data row.
            row++;
            if (this.cbtype.Checked)
            {
                DateTime from = this.dtFrom.Value;
                // The chosen metric's name goes into column A of the year heading row, above the
                // month names.
                oSheet.Cells[row - 1, 1] = this.cboxLeads.Text;
                // Walks months from the From month to the To month, wrapping 12 to 1 via i % 12 +
                // 1; the count is (to - from + 12) % 12 + 1, so November to February gives (2 - 11
                // + 12) % 12 + 1 = 4 months: Nov, Dec, Jan, Feb. Equal months give 1.
                for (int mc = 0, i = from.Month; mc < (this.dtpTo.Value.Month - from.Month + 12) % 12 + 1; mc++, i = i % 12 + 1)
                {
                    int col = 2;
                    // Month names follow the current culture; column A holds the month, columns B
                    // onward hold one value for each year, in line with the headings.
                    oSheet.Cells[row, 1] = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i);
                    if (this.cboxLeads.Text == "Leads")
                    {
                        for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                        {
                            // The date is built only to format the query prefix; e.g. year 2021,
                            // month 2 gives '2021-02%'.
                            DateTime monthStart = Convert.ToDateTime(string.Concat(year.ToString(), "-", i.ToString(), "-01"));
                            int leads = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Leads(), string.Concat("WHERE loaded_date like '", monthStart.ToString("yyyy-MM"), "%' AND non_lead = 0 AND deleted = 'no'"));
                            oSheet.Cells[row, col++] = leads;
                        }
                    }
                    if (this.cboxLeads.Text == "Number of Sales")
                    {
                        for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                        {
                            DateTime monthStart = Convert.ToDateTime(string.Concat(year.ToString(), "-", i.ToString(), "-01"));
                            // Sales match created by a prefix without a dash, e.g. '202102%',
                            // unlike the dashed prefixes used for the other columns.
                            int sales = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Jobcard(), string.Concat("WHERE created like '", monthStart.ToString("yyyyMM"), "%' AND deleted = 'no'"));
                            oSheet.Cells[row, col++] = sales;
                        }
                    }
                    if (this.cboxLeads.Text == "Closing Ratio")
                    {
                        for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                        {
                            decimal ratio;
                            DateTime monthStart = Convert.ToDateTime(string.Concat(year.ToString(), "-", i.ToString(), "-01"));
                            int leads = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Leads(), string.Concat("WHERE loaded_date like '", monthStart.ToString("yyyy-MM"), "%' AND non_lead = 0 AND deleted = 'no'"));
                            int sales = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Jobcard(), string.Concat("WHERE created like '", monthStart.ToString("yyyyMM"), "%' AND deleted = 'no'"));
                            string ratioText = "0:0";
                            try
                            {
                                // Worked example: 7 leads and 3 sales give 2.3333, rounded to
                                // 2.333, times 100 is 233.3, ceiling 234, divided by 100 is 2.34,
                                // then rounded to one place gives 2.3, written as "1 : 2.3".
                                decimal quotient = leads;
                                quotient /= sales;
                                decimal rounded = Math.Round((decimal)Convert.ToDouble(quotient), 3, MidpointRounding.AwayFromZero);
                                double hundred = Math.Pow(10, 2);
                                ratio = (Math.Ceiling(rounded * decimal.Parse(hundred.ToString())) / decimal.Parse(hundred.ToString()));
                                ratio = Math.Round(ratio, 1, MidpointRounding.ToEven);
                                // The leading apostrophe makes Excel keep the ratio as text.
                                ratioText = string.Concat("'1 : ", ratio.ToString());
                            }
                            catch
                            {
                                ratioText = string.Concat("'0 : ", leads.ToString());
                            }
                            oSheet.Cells[row, col++] = ratioText;
                        }
                    }
                    // The three area metrics below differ only in the date column queried and the
                    // final argument passed to getSumOfMetres: 1 here, 1000 for the next two and 0
                    // for Turn Over.
                    if (this.cboxLeads.Text == "Approvals M2 (Salvage)")
                    {
                        for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                        {
                            DateTime monthStart = Convert.ToDateTime(string.Concat(year.ToString(), "-", i.ToString(), "-01"));
                            double metres = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE approval_date like '", monthStart.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 1);
                            oSheet.Cells[row, col++] = metres;
                        }
                    }
                    if (this.cboxLeads.Text == "Approvals M2 (Actual)")
                    {
                        for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                        {
                            DateTime monthStart = Convert.ToDateTime(string.Concat(year.ToString(), "-", i.ToString(), "-01"));
                            double metres = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE approval_date like '", monthStart.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 1000);
                            oSheet.Cells[row, col++] = metres;
                        }
                    }
                    if (this.cboxLeads.Text == "Completed M2")
                    {
                        for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                        {
                            DateTime monthStart = Convert.ToDateTime(string.Concat(year.ToString(), "-", i.ToString(), "-01"));
                            double metres = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE completion_date like '", monthStart.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 1000);
                            oSheet.Cells[row, col++] = metres;
                        }
                    }
                    if (this.cboxLeads.Text == "Turn Over")
                    {
                        for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                        {
                            DateTime monthStart = Convert.ToDateTime(string.Concat(year.ToString(), "-", i.ToString(), "-01"));
                            double turnover = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE completion_date like '", monthStart.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 0);
                            oSheet.Cells[row, col++] = turnover;
                        }
                    }
                    // Each month takes one row, and the year cells are written across it.
                    row++;
                }
            }
            else if (!this.cbMonthly.Checked)
            {
                // Post-increment writes the label on the current row and moves on, so the values
                // for that label go to row - 1, the same row.
                oSheet.Cells[row++, 1] = "LEADS";
                int leadsCol = 2;
                for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                {
                    // Year-only prefixes such as '2021%' match every month of that year in each
                    // date column.
                    int leads = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Leads(), string.Concat("WHERE loaded_date like '", year.ToString(), "%' AND non_lead = 0 AND deleted = 'no'"));
                    // In this layout and the monthly block layout, values are stored as
                    // apostrophe-prefixed text, whereas the "Monthly by" layout writes raw
                    // numbers.
                    oSheet.Cells[row - 1, leadsCol++] = string.Concat("'", leads.ToString());
                }
                oSheet.Cells[row++, 1] = "NUMBER OF SALES";
                int salesCol = 2;
                for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                {
                    int sales = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Jobcard(), string.Concat("WHERE created like '", year.ToString(), "%' AND deleted = 'no'"));
                    oSheet.Cells[row - 1, salesCol++] = string.Concat("'", sales.ToString());
                }
                oSheet.Cells[row++, 1] = "CLOSING RATIO";
                int ratioCol = 2;
                for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                {
                    decimal ratio;
                    int leads = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Leads(), string.Concat("WHERE loaded_date like '", year.ToString(), "%' AND non_lead = 0 AND deleted = 'no'"));
                    int sales = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Jobcard(), string.Concat("WHERE created like '", year.ToString(), "%' AND deleted = 'no'"));
                    string ratioText = "0:0";
                    try
                    {
                        decimal quotient = leads;
                        quotient /= sales;
                        decimal rounded = Math.Round((decimal)Convert.ToDouble(quotient), 3, MidpointRounding.AwayFromZero);
                        double hundred = Math.Pow(10, 2);
                        ratio = (Math.Ceiling(rounded * decimal.Parse(hundred.ToString())) / decimal.Parse(hundred.ToString()));
                        ratio = Math.Round(ratio, 1, MidpointRounding.ToEven);
                        ratioText = string.Concat("'1 : ", ratio.ToString());
                    }
                    catch
                    {
                        ratioText = string.Concat("'0 : ", leads.ToString());
                    }
                    oSheet.Cells[row - 1, ratioCol++] = ratioText;
                }
                oSheet.Cells[row++, 1] = "APPROVAL M2 (SALVAGE)";
                int salvageCol = 2;
                for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                {
                    double metres = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE approval_date like '", year.ToString(), "%' AND deleted = 'no'"), 1);
                    oSheet.Cells[row - 1, salvageCol++] = string.Concat("'", metres.ToString());
                }
                oSheet.Cells[row++, 1] = "APPORVALS M2 (ACTUAL)";
                int actualCol = 2;
                for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                {
                    double metres = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE approval_date like '", year.ToString(), "%' AND deleted = 'no'"), 1000);
                    oSheet.Cells[row - 1, actualCol++] = string.Concat("'", metres.ToString());
                }
                oSheet.Cells[row++, 1] = "COMPLETED M2";
                int completedCol = 2;
                for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                {
                    double metres = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE completion_date like '", year.ToString(), "%' AND deleted = 'no'"), 1000);
                    oSheet.Cells[row - 1, completedCol++] = string.Concat("'", metres.ToString());
                }
                oSheet.Cells[row++, 1] = "TURN OVER";
                int turnoverCol = 2;
                for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                {
                    double turnover = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE completion_date like '", year.ToString(), "%' AND deleted = 'no'"), 0);
                    oSheet.Cells[row - 1, turnoverCol++] = string.Concat("'", turnover.ToString());
                }
                // Leaves a gap of two rows below the last metric.
                row++;
                row++;
            }
            else
            {
                // Each month gets a block of seven labelled metric rows, and each block is
                // followed by two blank rows.
                DateTime from = this.dtFrom.Value;
                int monthCount = 0;
                for (int mc = 0, i = from.Month; mc < (this.dtpTo.Value.Month - from.Month + 12) % 12 + 1; mc++, i = i % 12 + 1)
                {
                    // For later months, the month name is written one row down and printHeadings,
                    // not in first mode, writes a fresh year row on that same row; row++ then
                    // moves below it. The first month reuses the year row already written by
                    // createReport.
                    if (monthCount > 0)
                    {
                        oSheet.Cells[row + 1, 1] = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i);
                        row = this.printHeadings(oSheet, row, false);
                        row++;
                    }
                    else
                    {
                        oSheet.Cells[row - 1, 1] = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i);
                    }
                    // monthCount only tells the first month apart from the rest.
                    monthCount++;
                    oSheet.Cells[row++, 1] = "LEADS";
                    int col = 2;
                    for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                    {
                        DateTime monthStart = Convert.ToDateTime(string.Concat(year.ToString(), "-", i.ToString(), "-01"));
                        int leads = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Leads(), string.Concat("WHERE loaded_date like '", monthStart.ToString("yyyy-MM"), "%' AND non_lead = 0 AND deleted = 'no'"));
                        oSheet.Cells[row - 1, col++] = string.Concat("'", leads.ToString());
                    }
                    oSheet.Cells[row++, 1] = "NUMBER OF SALES";
                    col = 2;
                    for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                    {
                        DateTime monthStart = Convert.ToDateTime(string.Concat(year.ToString(), "-", i.ToString(), "-01"));
                        // As in the other layouts, created is matched without a dash, e.g.
                        // '202102%'.
                        int sales = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Jobcard(), string.Concat("WHERE created like '", monthStart.ToString("yyyyMM"), "%' AND deleted = 'no'"));
                        oSheet.Cells[row - 1, col++] = string.Concat("'", sales.ToString());
                    }
                    oSheet.Cells[row++, 1] = "CLOSING RATIO";
                    col = 2;
                    for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                    {
                        decimal ratio;
                        DateTime monthStart = Convert.ToDateTime(string.Concat(year.ToString(), "-", i.ToString(), "-01"));
                        int leads = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Leads(), string.Concat("WHERE loaded_date like '", monthStart.ToString("yyyy-MM"), "%' AND non_lead = 0 AND deleted = 'no'"));
                        int sales = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Jobcard(), string.Concat("WHERE created like '", monthStart.ToString("yyyyMM"), "%' AND deleted = 'no'"));
                        string ratioText = "0:0";
                        try
                        {
                            decimal quotient = leads;
                            // Zero sales throw here and fall through to the "0 : leads" text, as
                            // in the other ratio loops.
                            quotient /= sales;
                            decimal rounded = Math.Round((decimal)Convert.ToDouble(quotient), 3, MidpointRounding.AwayFromZero);
                            double hundred = Math.Pow(10, 2);
                            ratio = (Math.Ceiling(rounded * decimal.Parse(hundred.ToString())) / decimal.Parse(hundred.ToString()));
                            ratio = Math.Round(ratio, 1, MidpointRounding.ToEven);
                            ratioText = string.Concat("'1 : ", ratio.ToString());
                        }
                        catch
                        {
                            ratioText = string.Concat("'0 : ", leads.ToString());
                        }
                        oSheet.Cells[row - 1, col++] = ratioText;
                    }
                    oSheet.Cells[row++, 1] = "APPROVAL M2 (SALVAGE)";
                    col = 2;
                    for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                    {
                        DateTime monthStart = Convert.ToDateTime(string.Concat(year.ToString(), "-", i.ToString(), "-01"));
                        double metres = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE approval_date like '", monthStart.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 1);
                        oSheet.Cells[row - 1, col++] = string.Concat("'", metres.ToString());
                    }
                    oSheet.Cells[row++, 1] = "APPORVALS M2 (ACTUAL)";
                    col = 2;
                    for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                    {
                        DateTime monthStart = Convert.ToDateTime(string.Concat(year.ToString(), "-", i.ToString(), "-01"));
                        double metres = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE approval_date like '", monthStart.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 1000);
                        oSheet.Cells[row - 1, col++] = string.Concat("'", metres.ToString());
                    }
                    oSheet.Cells[row++, 1] = "COMPLETED M2";
                    col = 2;
                    for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                    {
                        DateTime monthStart = Convert.ToDateTime(string.Concat(year.ToString(), "-", i.ToString(), "-01"));
                        double metres = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE completion_date like '", monthStart.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 1000);
                        oSheet.Cells[row - 1, col++] = string.Concat("'", metres.ToString());
                    }
                    oSheet.Cells[row++, 1] = "TURN OVER";
                    col = 2;
                    for (int year = this.dtFrom.Value.Year; year < this.dtpTo.Value.Year + 1; year++)
                    {
                        DateTime monthStart = Convert.ToDateTime(string.Concat(year.ToString(), "-", i.ToString(), "-01"));
                        double turnover = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE completion_date like '", monthStart.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 0);
                        oSheet.Cells[row - 1, col++] = string.Concat("'", turnover.ToString());
                    }
                    // Two row steps leave one blank row between this month's last metric and the
                    // next month's name and year row.
                    row++;
                    row++;
                }
            }
            return row;
        }

        /// <summary>
        /// Releases designer components on an explicit dispose, then lets the Form base clean up
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: Cancel (button1) closes the dialog, Report (button2) runs the report,
        /// and the cboxLeads items must keep the exact texts that printBody compares against.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.button2 = new Button();
            this.dtFrom = new DateTimePicker();
            this.dtpTo = new DateTimePicker();
            this.label2 = new Label();
            this.label1 = new Label();
            this.cbMonthly = new CheckBox();
            this.cboxLeads = new ComboBox();
            this.cbtype = new CheckBox();
            this.SuspendLayout();
            this.button1.Location = new System.Drawing.Point(173, 129);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(85, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(82, 129);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(85, 23);
            this.button2.TabIndex = 0;
            this.button2.Text = "Report";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.dtFrom.Location = new System.Drawing.Point(51, 9);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(207, 20);
            this.dtFrom.TabIndex = 1;
            this.dtpTo.Location = new System.Drawing.Point(51, 35);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(207, 20);
            this.dtpTo.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "To:";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "From:";
            this.cbMonthly.AutoSize = true;
            this.cbMonthly.Location = new System.Drawing.Point(51, 61);
            this.cbMonthly.Name = "cbMonthly";
            this.cbMonthly.Size = new System.Drawing.Size(63, 17);
            this.cbMonthly.TabIndex = 20;
            this.cbMonthly.Text = "Monthly";
            this.cbMonthly.UseVisualStyleBackColor = true;
            this.cboxLeads.FormattingEnabled = true;
            this.cboxLeads.Items.AddRange(new object[] { "Leads", "Number of Sales", "Closing Ratio", "Approvals M2 (Salvage)", "Approvals M2 (Actual)", "Completed M2", "Turn Over" });
            this.cboxLeads.Location = new System.Drawing.Point(137, 85);
            this.cboxLeads.Name = "cboxLeads";
            this.cboxLeads.Size = new System.Drawing.Size(121, 21);
            this.cboxLeads.TabIndex = 21;
            this.cbtype.AutoSize = true;
            this.cbtype.Location = new System.Drawing.Point(51, 87);
            this.cbtype.Name = "cbtype";
            this.cbtype.Size = new System.Drawing.Size(80, 17);
            this.cbtype.TabIndex = 22;
            this.cbtype.Text = "Monthly by:";
            this.cbtype.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 177);
            this.Controls.Add(this.cbtype);
            this.Controls.Add(this.cboxLeads);
            this.Controls.Add(this.cbMonthly);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "HistoryReport";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "HistoryReport";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
