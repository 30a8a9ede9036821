/*
 * Builds an invoicing-history worksheet in a new, visible Excel workbook and leaves it open for
 * the user instead of saving it. createReport stores the date range and range flag in fields
 * first, because printBody reads them to choose which payments to list. printHeadings writes the
 * title block and a five-column header and returns its row, which printBody continues from with
 * one row per payment and a closing total. The payment list comes from either one job card or the
 * date range, with the date range taking precedence when useDateRange is set.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using System.Drawing;
using System.Collections;
using RaldeVik.Qservice;
using System.Reflection;
using System.Windows.Forms;
using RaldeVik.Cache;

namespace RaldeVik.Reports
{
    class invoicingReport
    {
        private DateTime from;
        private DateTime to;
        public void  createReport(Object card, DateTime from, DateTime to, bool useDateRange)
        {
            // A null card is allowed; printBody then lists nothing unless the date range is used.
            Jobcard jobcard = (Jobcard)card;
            this.from = from;
            this.to = to;
            this.useDateRange = useDateRange;
            Microsoft.Office.Interop.Excel.Application oXL;
            Microsoft.Office.Interop.Excel._Workbook oWB;
            Microsoft.Office.Interop.Excel._Worksheet oSheet;

            //Start Excel and get Application object.
            oXL = new Microsoft.Office.Interop.Excel.ApplicationClass();

            //Get a new workbook.
            oWB = (Microsoft.Office.Interop.Excel._Workbook)(oXL.Workbooks.Add(Missing.Value));
            oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.ActiveSheet;
            try
            {
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception p)
            {
            }
            //Add table headers going cell by cell.
            int row = 1;
            row = printHeadings(oSheet, row);
            row = printBody(oSheet, row, jobcard);

            // Excel is made visible and handed to the user, since this report is neither exported
            // nor closed here.
            oXL.Visible = true;
            oXL.UserControl = true;
           
            try
            {
                // The logo is added only when Logo.jpg exists under FileLocations plus
                // subDirectory; any failure is ignored.
                Bitmap img = new Bitmap(RaldeVik.Properties.Resources.Logo);

                if (System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                }
            }
            catch
            {
            }
           

            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
        }
        /// <summary>
        /// Writes the same title block as the other reports, from row 2 to row 5 and outlined over
        /// A1:H5, then a five-column header on row 7, which it returns.
        /// </summary>
        private int printHeadings(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            int col = 1;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 5] = "Invoicing History";

            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).Font.Italic = true;
            oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;

            row++;

            oSheet.Cells[row,7] = "Date: ";
            oSheet.Cells[row,8] = DateTime.Today.ToShortDateString();

            row++;
            Microsoft.Office.Interop.Excel.Range r = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 8]);
            r.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            r.Font.Bold = true;
            //Columns

            row++;
            row++;

            int start = col;

            Microsoft.Office.Interop.Excel.Range c = oSheet.get_Range(oSheet.Cells[row, start], oSheet.Cells[row, 5]);
            c.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 5]).EntireColumn.AutoFit();

            c.Font.Bold = true;
            c.Select();
            c.HorizontalAlignment = Constants.xlLeft;
            c.Borders.Weight = (int)Constants.xlThin;
            c.Borders.LineStyle = Constants.xlContinuous;
            c.Cells.EntireColumn.AutoFit();

            oSheet.Cells[row, col++] = "ORDER#";
            oSheet.Cells[row, col++] = "CUSTOMER";
            oSheet.Cells[row, col++] = "DATE";
            oSheet.Cells[row, col++] = "MADE BY";
            oSheet.Cells[row, col++] = "PAYMENT";
            // col is 6 after the five headings, so stepping back gives 5, the last heading column
            // used for the highlight range.
            col--;

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 5]).EntireColumn.AutoFit();


            if (col == 0) col = 1;
            c = oSheet.get_Range(oSheet.Cells[row, start++], oSheet.Cells[row, col]);
            c.Font.Bold = true;

            c.Font.Bold = true;
            c.Interior.Color = RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
            c.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
            c.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlMedium;

            return row;
        }
        /// <summary>
        /// Writes one row per payment starting at row 8 and returns the row holding the total. With
        /// a job card, it lists that card's payments. When useDateRange is true, that list is
        /// replaced by all payments from the start of the from day to 23:59:59 on the to day,
        /// ordered by job card, so equal from and to dates cover that whole day. With neither, the
        /// list stays empty and only a zero total is written.
        /// </summary>
        private int printBody(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row, Object card)
        {
            row++;
            Jobcard jobcard = (Jobcard)card;
            

            ArrayList a = new ArrayList();

            if(jobcard != null)
            a = RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Payments(), "WHERE jobcard = " + jobcard.id.ToString());


            string s2 = "WHERE `date` >= '" + from.ToString("yyyy-MM-dd 00:00:00") + "' AND `date` <= '" + to.ToString("yyyy-MM-dd 23:59:59") + "' order by jobcard";
            if (useDateRange)
                a = RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Payments(), s2);

            double total = 0;
            foreach (Payments s in a)
            {
                int col = 1;
                oSheet.Cells[row, col++] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + s.jobcard.ToString();
                
                ArrayList order_details = new ArrayList();
                // Each payment's job card is fetched again to get the customer name; when none is
                // found the cell is left empty.
                order_details = RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Jobcard(), "WHERE id = " + s.jobcard.ToString());
                Jobcard jobcardDsp = (order_details != null && order_details.Count > 0) ? (Jobcard)order_details[0] : null;
                oSheet.Cells[row, col++] = (jobcardDsp != null ? jobcardDsp.title + " " + jobcardDsp.surname + ", " + jobcardDsp.first_names : "");
                oSheet.Cells[row, col++] = s.date;
                oSheet.Cells[row, col++] = s.employee;
                oSheet.Cells[row, col++] = s.amount;
                total += s.amount;
                row++;
            }
            // Two increments leave one blank row between the last payment and the total.
            row++;
            row++;
            oSheet.Cells[row, 1] = "TOTAL";
            oSheet.Cells[row, 2] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(total.ToString());

            return row;
            
        }
        /// <summary>
        /// Set on every createReport call before printBody reads it.
        /// </summary>
        private bool useDateRange = false;
    }
}
