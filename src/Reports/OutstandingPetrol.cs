/*
 * Builds an "Outstanding Petrol" sheet in a hidden Excel instance, exports it as a PDF under the
 * configured file location and opens that PDF. createReport drives the flow. printHeadings writes
 * the title block and column headings, printBody lists unpaid petrol jobs grouped by allocated
 * employee with a subtotal after each group, and printFooter writes the grand total. Each print
 * method takes the current row and returns the row the next one continues from. printBody adds to
 * the PetrolTotal field and printFooter prints and then clears it, so the three must run in that
 * order.
 */
using System;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using RaldeVik.Cache;
using System.IO;
using System.Drawing;
using RaldeVik.Properties;
using RaldeVik.Qservice;
using System.Windows.Forms;
using RaldeVik.Shared;
using System.Reflection;
using System.Collections;
using Microsoft.Office.Core;

namespace RaldeVik.Reports
{
    class OutstandingPetrol
    {
        /// <summary>
        /// Running sum of petrol amounts over all employees. printBody adds to it, and printFooter
        /// prints it and resets it to zero, so a second createReport on the same instance starts
        /// again from zero.
        /// </summary>
        double PetrolTotal = 0;
        public void createReport()
        {
            // A new Excel process hosts the workbook. It stays hidden throughout and is quit after
            // the export, or in the error path.
            Excel.Application excelApp = new Excel.ApplicationClass();
            Excel._Workbook xlBook = excelApp.Workbooks.Add(Missing.Value);
            Excel._Worksheet xlSheet = (Excel._Worksheet)xlBook.ActiveSheet;

            try
            {
                // Zoom must be off for the FitToPages settings to apply, scaling the sheet to one
                // page wide and at most ten pages tall. A failure here is swallowed so the report
                // is still built with the default page setup.
                xlSheet.PageSetup.Zoom = false;
                xlSheet.PageSetup.FitToPagesWide = 1;
                xlSheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception pageSetupError) { }
            // Row 1 is left empty because printHeadings increments before writing, so the title
            // lands on row 2.
            int row = 1;
            row = printHeadings(xlSheet, row);
            row = printBody(xlSheet, row);
            //Total Amounts
            printFooter(xlSheet, row);
            excelApp.Visible = false;
            excelApp.UserControl = true;
            try
            {
                // The logo is inserted only when the file exists in the configured folder. It is
                // embedded in the workbook rather than linked, placed at 5,5 points with a 180 by
                // 60 size. Any error is ignored so a missing or unreadable logo never stops the
                // report.
                System.Drawing.Bitmap wr = new System.Drawing.Bitmap(Resources.Logo);
                if (System.IO.File.Exists(Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + Cache.RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + @"\Logo.jpg"))
                    xlSheet.Shapes.AddPicture(Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + Cache.RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + @"\Logo.jpg", MsoTriState.msoFalse, MsoTriState.msoCTrue, 5, 5, 180, 60);
            }
            catch { }
            // Autofits columns A to CV once all text is written, so widths reflect headings, body
            // and totals together.
            xlSheet.get_Range(xlSheet.Cells[1, 1], xlSheet.Cells[100, 100]).EntireColumn.AutoFit();
            // Protects contents with UserInterfaceOnly set to true, which blocks edits from the
            // Excel UI while still letting automation code change the sheet.
            xlSheet.Protect("<SHEET_PROTECTION_PASSWORD>", xlSheet.ProtectDrawingObjects, true,
                xlSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, 
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            try
            {
                // FileLocations is joined directly with the folder name, so it is expected to end
                // with a path separator. The folder is created on first use.
                if (!Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"OutstandingPetrol\"))
                {
                    Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "OutstandingPetrol");
                }
                // The stamp is computed once so the export and the Process.Start call below use
                // the same name. It has minute precision, so two runs within the same minute
                // target the same file.
                string stamp = DateTime.Now.ToString("yyyy-MM-ddHHmm");
                // No extension is passed and Excel adds ".pdf", which is why the open call below
                // appends it explicitly.
                xlBook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF,
                    RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"OutstandingPetrol\OP" +
                    stamp,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Closed without saving, since the PDF is the only output kept.
                xlBook.Close(false, Type.Missing, Type.Missing);
                excelApp.Quit();
                // Opening the PDF in the default viewer is best-effort. A failure there is ignored
                // and never reaches the error message below.
                try
                {
                    System.Diagnostics.Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations +
                        "OutstandingPetrol" + @"\OP" +
                        stamp + ".pdf");
                }
                catch { }
            }
            catch (Exception error)
            {
                // Reached when folder creation, export, close or quit throws. Close and quit are
                // each attempted in their own try so one failing does not skip the other.
                MessageBox.Show("Could not create the Outstanding Petrol report: " + error.Message);
                try { xlBook.Close(false, Type.Missing, Type.Missing); } catch { }
                try { excelApp.Quit(); } catch { }
            }
        }
        /// <summary>
        /// Writes a bold, bordered title block and the shaded heading row, then returns that
        /// heading row. Called with row 1, it puts the title on 2, the franchise name on 3 (both
        /// merged across E to H) and the date on 4. It borders A1:H5, leaves row 6 blank and
        /// returns 7.
        /// </summary>
        private int printHeadings(Excel._Worksheet oSheet, int row)
        {
            row++;
            int column = 1;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 5] = "Outstanding Petrol";

            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).Font.Italic = true;
            oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;

            row++;
            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();

            row++;
            Excel.Range rangeFirstLine = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 8]);
            rangeFirstLine.BorderAround(Excel.XlLineStyle.xlContinuous,
                            Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            rangeFirstLine.Font.Bold = true;

            row++;//empty row before next one
            row++;

            int headerRow = row;
            int start = column;

            Excel.Range rangeHeader = oSheet.get_Range(oSheet.Cells[row, start],
                oSheet.Cells[row, 8]);
            //Now for the outline
            rangeHeader.BorderAround(Excel.XlLineStyle.xlContinuous,
                Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            // EntireColumn widens this to whole columns A to H, so the row arguments make no
            // difference.
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 8]).EntireColumn.AutoFit();
            //Column widths
            rangeHeader.Font.Bold = true;
            rangeHeader.Select();
            rangeHeader.HorizontalAlignment = Excel.Constants.xlLeft;
            rangeHeader.Borders.Weight = Excel.XlBorderWeight.xlThin;
            rangeHeader.Borders.LineStyle = Excel.Constants.xlSolid;

            rangeHeader.Cells.EntireColumn.AutoFit();

            // The eight headings fill columns 1 to 8 in the same order printBody writes its cells.
            // Because of the post-increments, column ends at 9.
            oSheet.Cells[row, column++] = "ORDER#";
            oSheet.Cells[row, column++] = "ALLOCATED TO";
            oSheet.Cells[row, column++] = "CUSTOMER";
            oSheet.Cells[row, column++] = "PETROL R";
            oSheet.Cells[row, column++] = "CONTRACT PRICE";
            oSheet.Cells[row, column++] = "DEPOSIT PAID";
            oSheet.Cells[row, column++] = "TOTAL PAID R";
            oSheet.Cells[row, column++] = "TOTAL DUE R";
            // Steps back to 8, the last heading column, which becomes the right edge of the shaded
            // range.
            column--;
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 8]).EntireColumn.AutoFit();
            if (column == 0)
                column = 1;

            // start++ is a post-increment, so the range still begins at column 1.
            rangeHeader = oSheet.get_Range(oSheet.Cells[row, start++],
                oSheet.Cells[row, column]);
            //Header styling and colouring and sizing
            rangeHeader.Font.Bold = true;
            rangeHeader.Font.Bold = true;
            // Colour1 from the cached wrapper is the shading used for every heading row, including
            // the repeats printBody writes per employee.
            rangeHeader.Interior.Color = Cache.RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
            rangeHeader.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            rangeHeader.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;
            return row;
        }

        /// <summary>
        /// Writes one row per petrol job from the row after the headings, grouped by the jobcard's
        /// allocated_to, and returns the row after the last subtotal.
        /// </summary>
        private int printBody(Excel._Worksheet oSheet, int row)
        {
            row++;
            int start = row;
            // Reads only non-deleted jobcards with petrol unpaid, sorted by allocated_to. The
            // grouping below relies on this sort, because it emits a subtotal whenever the name
            // differs from the previous row's.
            ArrayList jobcards = Cache.RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(),
                "WHERE deleted = 'no' AND petrol_paid = 0 ORDER BY allocated_to");
            if (jobcards.Count > 0)
            {
                string employee = "";
                double petrol_total = 0;
                foreach (Jobcard jobcard in jobcards)
                {
                    // Only non-deleted jobs with a non-zero petrol amount produce rows, so a
                    // jobcard with none writes nothing. A jobcard with several such jobs repeats
                    // its contract price, deposit and payments on each row.
                    ArrayList jobs = Cache.RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Jobs(),
                        "WHERE `order` = '" + jobcard.id + "' AND deleted = 'no' AND petrol_amount != 0");
                    bool first = false;
                    foreach (Jobs job in jobs)
                    {
                        // A new employee is detected only when a job row is about to be written,
                        // so a name change on a jobcard without petrol jobs emits no subtotal. For
                        // example, if one employee's last row is 10, row is now 11. The subtotal
                        // goes on 12, row 13 stays blank, a repeat heading goes on 14 and the next
                        // employee's first job on 15.
                        if (employee != "" && employee != jobcard.allocated_to)
                        {
                            row++;
                            oSheet.Cells[row, 1] = "TOTAL  DUE:";
                            oSheet.Cells[row, 2] = petrol_total;
                            oSheet.get_Range(oSheet.Cells[row, 2], oSheet.Cells[row, 2]).HorizontalAlignment =
                                Excel.XlHAlign.xlHAlignLeft;
                            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 2]).Font.Bold = true;
                            row++;
                            // Restarts the per-employee sum after its value is written.
                            // PetrolTotal is not touched and keeps the grand total.
                            petrol_total = 0;
                            employee = jobcard.allocated_to;
                            row++;
                            int column = 1;
                            oSheet.Cells[row, column++] = "ORDER#";
                            oSheet.Cells[row, column++] = "ALLOCATED TO";
                            oSheet.Cells[row, column++] = "CUSTOMER";
                            oSheet.Cells[row, column++] = "PETROL R";
                            oSheet.Cells[row, column++] = "CONTRACT PRICE";
                            oSheet.Cells[row, column++] = "DEPOSIT PAID";
                            oSheet.Cells[row, column++] = "TOTAL PAID R";
                            oSheet.Cells[row, column++] = "TOTAL DUE R";
                            column--;
                            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 8]).EntireColumn.AutoFit();
                            if (column == 0) column = 1;
                            Excel.Range rangeHeader = oSheet.get_Range(oSheet.Cells[row, 1],
                                oSheet.Cells[row, column]);

                            rangeHeader.Font.Bold = true;
                            rangeHeader.Font.Bold = true;
                            rangeHeader.Interior.Color = Cache.RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
                            rangeHeader.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
                            rangeHeader.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;
                            row++;
                        }
                        // Seeds the name from the first row written, so the first group does not
                        // trigger a subtotal before any of its rows.
                        if (employee == "")
                        {
                            employee = jobcard.allocated_to;
                        }
                        oSheet.Cells[row, 1] = Cache.RaldeVikCache.getCache().RaldeVikWrapper.glob.region + jobcard.id.ToString();
                        oSheet.Cells[row, 2] = jobcard.allocated_to;
                        oSheet.Cells[row, 3] = jobcard.title + ", " + jobcard.first_names + ", " + jobcard.surname;
                        oSheet.Cells[row, 4] = "R" + job.petrol_amount.ToString();
                        oSheet.Cells[row, 5] = "R" + jobcard.contract_price.ToString();
                        oSheet.Cells[row, 6] = "R" + jobcard.deposit.ToString();
                        oSheet.Cells[row, 7] = "R" + jobcard.payment_made.ToString();
                        oSheet.Cells[row, 8] = "R" + jobcard.payment_due.ToString();
                        // Each petrol amount feeds both the current employee's subtotal and the
                        // grand total read by printFooter.
                        petrol_total = petrol_total + job.petrol_amount;
                        PetrolTotal = PetrolTotal + job.petrol_amount;
                        row++;
                    }
                }
                // The last group's subtotal is written after the loop, one blank row below its
                // last job. If no jobcard had a petrol job, it shows R0.
                row++;
                oSheet.Cells[row, 1] = "TOTAL DUE:";
                oSheet.Cells[row, 2] = "R" + petrol_total.ToString();
                oSheet.get_Range(oSheet.Cells[row, 2], oSheet.Cells[row, 2]).HorizontalAlignment =
                    Excel.XlHAlign.xlHAlignLeft;
                oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 2]).Font.Bold = true;
                // The thin grid covers everything from the first job row to the final subtotal,
                // including repeated headings and earlier subtotals.
                Excel.Range range = oSheet.get_Range(oSheet.Cells[start, 1],
                oSheet.Cells[row, 8]);
                range.Select();
                range.HorizontalAlignment = Excel.Constants.xlLeft;
                range.Borders.Weight = Excel.XlBorderWeight.xlThin;
                range.Borders.LineStyle = Excel.Constants.xlSolid;
                row++;
            }
            // With no matching jobcards nothing is written and the first body row comes back
            // unchanged, so the footer lands one row below it showing R0.
            return row;
        }

        /// <summary>
        /// Writes the grand total one row below the row given, with a double border under the
        /// amount, then clears PetrolTotal.
        /// </summary>
        private void printFooter(Excel._Worksheet oSheet, int row)
        {
            row++;
            oSheet.Cells[row, 1] = "TOTAL Outstanding:";
            oSheet.Cells[row, 2] = "R" + PetrolTotal.ToString();
            PetrolTotal = 0;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle =
                Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight =
                Excel.XlBorderWeight.xlThin;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
        }
    }
}
