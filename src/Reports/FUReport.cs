/*
 * Builds an Excel sheet of follow-up costs for the jobs of one job card, ending with the card's
 * follow-up total. createReport casts the card to Jobcard, opens a new workbook, and calls
 * printHeadings and then printBody; each takes the next free row and returns where it stopped.
 * printBody reads order lines for each job through the cache connection and prices them with the
 * card's VAT rate. The workbook is then shown with the logo added and the columns auto-fitted.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using RaldeVik.Qservice;
using System.Collections;
using RaldeVik.Cache;


namespace RaldeVik.Reports
{
    class FUReport
    {
        
        public void createReport(object card, ArrayList jobs)
        {
            // The card must be a Jobcard; any other object throws here, before Excel is started.
            Jobcard job = (Jobcard)card;
            // START EXCEL

            Microsoft.Office.Interop.Excel.Application excel_app;

            excel_app = new Microsoft.Office.Interop.Excel.Application();

            Microsoft.Office.Interop.Excel._Workbook excel_workbook;

            Microsoft.Office.Interop.Excel._Worksheet excel_worksheet;



            excel_workbook = excel_app.Workbooks.Add(System.Reflection.Missing.Value);

            excel_worksheet = (Microsoft.Office.Interop.Excel._Worksheet)excel_workbook.ActiveSheet;
            // Zoom must be false for fitting to one page wide and ten tall to apply; a failure
            // leaves the default page setup.
            try
            {
                excel_worksheet.PageSetup.Zoom = false;
                excel_worksheet.PageSetup.FitToPagesWide = 1;
                excel_worksheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception)
            {

            }
            int row = 1;

            // printHeadings returns header row 7, so printBody writes its first data row on row 8.
            row = printHeadings(excel_worksheet, row);

            row = printBody(excel_worksheet, row, jobs, job);
            // This leaves the workbook open and under the user's control; nothing here saves or
            // closes it.
            excel_app.Visible = true;
            excel_app.UserControl = true;

            /////////////////
            // Load our logo
            try
            {
                System.Drawing.Bitmap image1 = new System.Drawing.Bitmap(RaldeVik.Properties.Resources.Logo);
                // The logo is added only when Logo.jpg exists in the configured folder, at 5
                // points from the top-left corner and 180 by 60 points in size. Errors are
                // swallowed so the report still opens.
                if (System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    excel_worksheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, 5, 5, 180, 60);
                }
            }
            catch
            {
            }

            // This runs after printBody, so the widths also fit the data rows and the TOTAL row.
            excel_worksheet.get_Range(excel_worksheet.Cells[1, 1], excel_worksheet.Cells[100, 100]).EntireColumn.AutoFit();


            try
            {

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Writes the title block and a five-column header row, then returns the header row number.
        /// Traced from row 1: the title sits in merged E2:H2, the franchise name in E3:H3, and the
        /// date label and value in G4 and H4. A thick bold border wraps A1:H5, and the headers fill
        /// A7:E7, so 7 is returned.
        /// </summary>
        private int printHeadings(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {

            row++;

            int col = 1;



            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 5] = "FU JOBS";
            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).Font.Italic = true;
            oSheet.Cells[row, 5] = Cache.RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;

            row++;

            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();


            row++;

            Microsoft.Office.Interop.Excel.Range rg = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 8]);
            rg.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
            Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick,
            Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            rg.Font.Bold = true;

            row++;

            row++;
            // thisRow holds the first header column, 1, not a row number.
            int thisRow = col;

            Microsoft.Office.Interop.Excel.Range rg2 = oSheet.get_Range(oSheet.Cells[row, thisRow], oSheet.Cells[row, 5]);

            rg2.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
            Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick,
            Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 5]).EntireColumn.AutoFit();

            rg2.Font.Bold = true;

            rg2.Select();

            rg2.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
            rg2.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            rg2.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

            rg2.Cells.EntireColumn.AutoFit();

            oSheet.Cells[row, col++] = "ORDER#";
            oSheet.Cells[row, col++] = "ALLOCATED TO";
            oSheet.Cells[row, col++] = "CUSTOMER";
            oSheet.Cells[row, col++] = "FU JOB";
            oSheet.Cells[row, col++] = "FU TOTAL";
            

            // col is 6 after five headers; stepping back to 5 makes the colour fill and bottom
            // border span A7:E7.
            col--;

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 5]).EntireColumn.AutoFit();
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
        /// Writes one row for each follow-up job and one row for each rubble order line of any
        /// other job, then a TOTAL row, and returns the row of that total. Every element of list
        /// must be a Jobs. The order number and customer columns come from the card, not the job,
        /// so every row repeats them.
        /// </summary>
        private int printBody(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row, ArrayList list, object card)
        {
            row++;

            Jobcard job = (Jobcard)card;

            foreach (Jobs j in list)
            {
                int col = 1;

                // A follow-up job gives a single row, priced from all its order lines plus its
                // labour.
                if(j.fu == 1)
                {
                    ArrayList orderList = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + j.id.ToString());
                    double order = 0;
                    foreach(Order_Stock o in orderList)
                    {
                        // Each line's price plus cartage is taken with VAT added. For example,
                        // price 900 and cartage 100 at 15 percent give 1000 / 100 * 15 + 1000 =
                        // 1150.
                        order += (o.price + o.cartage)/100 * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(job) + (o.price + o.cartage);
                    }
                    oSheet.Cells[row, col++] = (RaldeVikCache.getCache().RaldeVikWrapper.glob.region + job.id.ToString());
                    oSheet.Cells[row, col++] = (job.allocated_to);
                    oSheet.Cells[row, col++] = (job.title + ", " + job.first_names + ", " + job.surname);
                    oSheet.Cells[row, col++] = (j.stock_code);
                    // FU TOTAL is the VAT-inclusive order sum plus rands_labour, so a job with no
                    // order lines shows its labour alone.
                    oSheet.Cells[row, col++] = (order + j.rands_labour);
                    row++;
                }
                else
                {
                    // Other jobs contribute only their rubble order lines, so a job without any
                    // writes no row.
                    ArrayList orderList = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + j.id.ToString() + " AND is_rubble = 1");

                    foreach(Order_Stock os in orderList)
                    {
                        col = 1;
                        oSheet.Cells[row, col++] = (RaldeVikCache.getCache().RaldeVikWrapper.glob.region + job.id.ToString());
                        oSheet.Cells[row, col++] = (job.allocated_to);
                        oSheet.Cells[row, col++] = (job.title + ", " + job.first_names + ", " + job.surname);
                        oSheet.Cells[row, col++] = (j.stock_code);
                        // Prices the extra rubble quantity from the per-unit cost. For example,
                        // price 900, cartage 100, quantity 10 and rubble_order 12 give 1000 / 10 *
                        // 2 = 200, and with 15 percent VAT the cell shows 230. When rubble_order
                        // is below quantity the value is negative.
                        double tmp = (os.price + os.cartage) / os.quantity * (os.rubble_order - os.quantity);
                        oSheet.Cells[row, col++] = (tmp + tmp / 100 * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(job));
                        row++;
                    }
                }
            }
            // Two blank rows separate the data from TOTAL; with no data rows written, the total
            // lands on row 10.
            row++;
            row++;

            oSheet.Cells[row, 1] = "TOTAL";
            // The total is the card's stored total_fu formatted by returnPriceInRands, not a sum
            // of the cells above, so it can differ from them.
            oSheet.Cells[row, 2] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(job.total_fu.ToString());

            return row;

        }
    }
}
