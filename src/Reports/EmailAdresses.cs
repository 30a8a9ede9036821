/*
 * Builds an Excel sheet that lists the salutation, first name, surname and email of clients
 * created within a given range, with one row per distinct email address. createReport stores the
 * range in fields and opens a new workbook. It then calls printHeadings and printBody in that
 * order; each takes the next free row and returns the row it stopped on. printBody reads the
 * stored range, so createReport must set it first. The workbook is then shown to the user with the
 * logo added and the columns auto-fitted.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using RaldeVik.Qservice;
using System.Collections;
using RaldeVik.Cache;


namespace RaldeVik.Reports
{
    class EmailAdresses
    {
        /// <summary>
        /// These are the bounds of the creation-date filter, set by createReport and read by
        /// printBody. createReport may store null here, and printBody turns null into an empty
        /// string.
        /// </summary>
        string from = "", to = "";
        public void createReport(string from, string to)
        {
            this.from = from;
            this.to = to;
            // START EXCEL

            Microsoft.Office.Interop.Excel.Application excel_app;

            excel_app = new Microsoft.Office.Interop.Excel.Application();

            Microsoft.Office.Interop.Excel._Workbook excel_workbook;

            Microsoft.Office.Interop.Excel._Worksheet excel_worksheet;

            excel_workbook = excel_app.Workbooks.Add(System.Reflection.Missing.Value);

            excel_worksheet = (Microsoft.Office.Interop.Excel._Worksheet)excel_workbook.ActiveSheet;
            // Zoom must be false for the FitToPages settings to take effect, so printing scales to
            // one page wide and at most ten pages tall. Any failure here is ignored and the
            // default page setup remains.
            try
            {
                excel_worksheet.PageSetup.Zoom = false;
                excel_worksheet.PageSetup.FitToPagesWide = 1;
                excel_worksheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception)
            {

            }
            // Rows are 1-based as in Excel. printHeadings moves from row 1 to the header on row
            // 10, so printBody writes its first client on row 11.
            int row = 1;

            row = printHeadings(excel_worksheet, row);

            row = printBody(excel_worksheet, row);
            // Making Excel visible and handing it to the user leaves the workbook open after this
            // method ends; nothing here saves or closes it.
            excel_app.Visible = true;
            excel_app.UserControl = true;

            /////////////////
            // Load our logo
            try
            {
                System.Drawing.Bitmap image1 = new System.Drawing.Bitmap(RaldeVik.Properties.Resources.Logo);
                // The logo is drawn only when Logo.jpg exists in the configured folder. It is
                // placed 5 points from the top-left corner at 180 by 60 points, and any error
                // while loading it is swallowed so the report still opens.
                if (System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    excel_worksheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, 5, 5, 180, 60);
                }
            }
            catch
            {
            }

            // This runs after printBody, so the column widths fit the data rows as well as the
            // headings.
            excel_worksheet.get_Range(excel_worksheet.Cells[1, 1], excel_worksheet.Cells[100, 100]).EntireColumn.AutoFit();


            try
            {

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Writes the title block and the column header row, then returns the header row number.
        /// Traced from row 1: the title goes on row 5, the franchise name on row 6 and the date on
        /// row 7. A thick bold border wraps A1:D8, and the headers fill A10:D10, so 10 is returned.
        /// </summary>
        private int printHeadings(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {

            row++;

            int col = 1;

            row++;
            row++;
            row++;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 4]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 4]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 3] = "Email Address's";
            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 4]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 4]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 4]).Font.Italic = true;
            oSheet.Cells[row, 3] = Cache.RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;

            row++;

            oSheet.Cells[row, 3] = "Date: ";
            oSheet.Cells[row, 4] = DateTime.Today.ToShortDateString();


            row++;

            // The border and bold font cover A1 down to column D of the current row, so the empty
            // rows above the title sit inside the framed block.
            Microsoft.Office.Interop.Excel.Range rg = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 4]);
            rg.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
            Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick,
            Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            rg.Font.Bold = true;

            row++;

            row++;
            // thisRow holds the first header column, 1, not a row number.
            int thisRow = col;

            Microsoft.Office.Interop.Excel.Range rg2 = oSheet.get_Range(oSheet.Cells[row, thisRow], oSheet.Cells[row, 4]);

            rg2.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
            Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick,
            Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 4]).EntireColumn.AutoFit();

            rg2.Font.Bold = true;

            rg2.Select();

            rg2.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
            rg2.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            rg2.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

            rg2.Cells.EntireColumn.AutoFit();

            oSheet.Cells[row, col++] = "SALUTATION";
            oSheet.Cells[row, col++] = "NAME";
            oSheet.Cells[row, col++] = "LAST NAME";
            oSheet.Cells[row, col++] = "EMAIL";


            // After four headers col is 5; stepping back gives 4, the last header column, so the
            // fill below covers exactly A to D.
            col--;

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 4]).EntireColumn.AutoFit();
            if (col == 0)
                col = 1;

            rg = oSheet.get_Range(oSheet.Cells[row, thisRow++], oSheet.Cells[row, col]);

            rg.Font.Bold = true;

            rg.Font.Bold = true;
            rg.Interior.Color = Cache.RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
            rg.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            rg.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;


            return row;
        }

        /// <summary>
        /// Writes one row per client, starting just below the header, and returns the row after the
        /// last one written. With no matching clients it returns 11, given a header on row 10.
        /// </summary>
        private int printBody(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            // Both bounds are escaped before being placed between quotes in the WHERE clause. The
            // created comparisons are strict, so a client created exactly at either bound is left
            // out.
            string safeFrom = MySql.Data.MySqlClient.MySqlHelper.EscapeString(from ?? "");
            string safeTo = MySql.Data.MySqlClient.MySqlHelper.EscapeString(to ?? "");
            ArrayList list = RaldeVikCache.getCache().connect.retrieveAll(new Client(), "WHERE deleted = '' AND created > '" + safeFrom + "' AND created < '" + safeTo + "' order by surname");
            ArrayList emailList = new ArrayList();

            // Clients arrive ordered by surname, so when several share an email address, the first
            // by surname is written and the rest are skipped. ArrayList.Contains compares with
            // Equals, so the check is case-sensitive and scans every address kept so far; a null
            // email is also kept only once.
            foreach (Client c in list)
            {
                if (emailList.Contains(c.email))
                    continue;

                emailList.Add(c.email);
                oSheet.Cells[row, 1] = c.title;
                oSheet.Cells[row, 2] = c.name;
                oSheet.Cells[row, 3] = c.surname;
                oSheet.Cells[row, 4] = c.email;
                row++;
            }
            return row;

        }
    }
}
