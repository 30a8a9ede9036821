/*
 * Builds an outstanding-construction report for unpaid job cards in a new Excel workbook, saves it
 * as a timestamped PDF, opens that PDF and then shuts Excel down. createReport drives the whole
 * run: printHeadings lays out the title block and column header, printBody writes one row per job
 * card grouped by allocated employee with a subtotal per group, and printFooter writes the grand
 * total. Each step returns the next free row, which the following step continues from. printBody
 * adds every construction amount into PetrolTotal, so printFooter must run after it; printFooter
 * also resets the field to zero for the next report.
 */
using System;
using System.Linq;

namespace RaldeVik.Reports
{
    class OutstandingConstruction
    {
        /// <summary>
        /// Running grand total of total_construction across all groups, filled by printBody and
        /// read and cleared by printFooter.
        /// </summary>
        private double PetrolTotal = 0;
        public void createReport()
        {
            Microsoft.Office.Interop.Excel.Application oXL;
            Microsoft.Office.Interop.Excel._Workbook oWB;
            Microsoft.Office.Interop.Excel._Worksheet oSheet;

            //Start Excel and get Application object.
            oXL = new Microsoft.Office.Interop.Excel.ApplicationClass();

            //Get a new workbook.
            oWB = (Microsoft.Office.Interop.Excel._Workbook)(oXL.Workbooks.Add(System.Reflection.Missing.Value));
            oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.ActiveSheet;
            // Zoom must be false for the FitToPages settings to take effect; any failure here is
            // ignored so the report is still built.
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
            row = printBody(oSheet, row);
            printFooter(oSheet, row);

            // Excel stays hidden because the result is shown as a PDF, not as the workbook.
            oXL.Visible = false;
            oXL.UserControl = true;

            try
            {
                System.Drawing.Bitmap img = new System.Drawing.Bitmap(RaldeVik.Properties.Resources.Logo);

                // The logo is added only when Logo.jpg exists under FileLocations plus
                // subDirectory; any error while adding it is swallowed so a missing or bad image
                // never stops the report.
                if (System.IO.File.Exists(RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture(RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                }
            }
            catch
            {
            }


            // Autofits the first 100 columns so cells written with long values, such as customer
            // names, are readable in the PDF.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();


            // Protects contents with UserInterfaceOnly set to true, which blocks edits through
            // Excel's interface but still lets code change the sheet; drawing-object and scenario
            // protection keep the sheet's current values.
            oSheet.Protect("SHEET_PROTECTION_PASSWORD", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            //Save
            try
            {
                // Creates the OutstandingConstruction folder under FileLocations on first use so
                // the export has somewhere to write.
                if (!System.IO.Directory.Exists(RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "OutstandingConstruction\\"))
                {
                    System.IO.Directory.CreateDirectory(RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "OutstandingConstruction");
                }
                // The stamp has minute resolution, so two reports made in the same minute get the
                // same file name.
                string stamp = DateTime.Now.ToString("yyyy-MM-ddHHmm");
                // The export path has no extension; the open call below adds .pdf to match the
                // file the export writes.
                oWB.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "OutstandingConstruction\\OC" + stamp, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                System.Diagnostics.Process.Start(RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "OutstandingConstruction\\OC" + stamp + ".pdf");
            }
            catch (Exception e) { }
            finally
            {
                // Runs even when saving or opening fails, closing the workbook without saving and
                // quitting Excel so no hidden instance is left running.
                oWB.Close(false, Type.Missing, Type.Missing);
                oXL.Quit();
            }
        }
        /// <summary>
        /// Writes the title block and the first column header, starting from row 1 and returning 7,
        /// the header row. Title is in E2:H2, franchise name in E3:H3, and the date in G4:H4. A1:H5
        /// gets an outline and bold text, and row 6 is left blank.
        /// </summary>
        private int printHeadings(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            int col = 1;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 5] = "Outstanding Construction";

            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).Font.Italic = true;
            oSheet.Cells[row, 5] = RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;

            row++;

            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();

            row++;
            Microsoft.Office.Interop.Excel.Range r = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 8]);
            r.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            r.Font.Bold = true;
            //Columns

            row++;
            row++;

            int start = col;

            // The header row spans columns 1 to 8, one column per heading written below.
            Microsoft.Office.Interop.Excel.Range c = oSheet.get_Range(oSheet.Cells[row, start], oSheet.Cells[row, 8]);
            c.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 8]).EntireColumn.AutoFit();

            c.Font.Bold = true;
            c.Select();
            c.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            c.Borders.Weight = (int)Microsoft.Office.Interop.Excel.Constants.xlThin;
            c.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous;
            c.Cells.EntireColumn.AutoFit();

            oSheet.Cells[row, col++] = "ORDER#";
            oSheet.Cells[row, col++] = "ALLOCATED TO";
            oSheet.Cells[row, col++] = "CUSTOMER";
            oSheet.Cells[row, col++] = "CONSTRUCTION R";
            oSheet.Cells[row, col++] = "CONTRACT PRICE";
            oSheet.Cells[row, col++] = "DEPOSIT PAID";
            oSheet.Cells[row, col++] = "TOTAL PAID R";
            oSheet.Cells[row, col++] = "TOTAL DUE R";


            // col is 9 after the eight headings, so stepping back gives 8, the last heading
            // column, which the highlight range below needs.
            col--;

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 8]).EntireColumn.AutoFit();


            if (col == 0) col = 1;
            c = oSheet.get_Range(oSheet.Cells[row, start++], oSheet.Cells[row, col]);
            c.Font.Bold = true;

            c.Font.Bold = true;
            // Fills the header with the configured Colour1 and adds a medium bottom border;
            // printBody repeats this styling for each later group header.
            c.Interior.Color = RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
            c.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            c.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;

            return row;
        }
        /// <summary>
        /// Writes one row per unpaid, non-deleted job card and returns the row after the last table
        /// line, or row + 1 unchanged when there are no job cards. Rows arrive sorted by
        /// construction_allocated_to, and the grouping relies on that order: a change of value
        /// closes the current group. For example, with header row 7, two cards for one employee
        /// fill rows 8 and 9, row 10 stays blank, the subtotal goes in row 11, row 12 stays blank,
        /// the repeated header is row 13, and the next group starts at row 14.
        /// </summary>
        private int printBody(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            int start = row;

            System.Collections.ArrayList p = RaldeVik.Cache.RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Jobcard(), "WHERE deleted = 'no' AND construction_paid = 0 ORDER BY construction_allocated_to");
            if (p.Count > 0)
            {
                // current holds the allocated-to value of the open group; an empty string means no
                // group has started yet.
                string current = "";
                double tot = 0;
                foreach (RaldeVik.Qservice.Jobcard s in p)
                {
                    bool passed = false;

                    // A different allocated-to value means the previous group is finished, so its
                    // subtotal and a new copy of the header are written before this card's row.
                    if (current != "" && current != s.construction_allocated_to.ToString())
                    {
                        row++;
                        oSheet.Cells[row, 1] = "TOTAL  DUE:";
                        oSheet.Cells[row, 2] = tot;
                        oSheet.get_Range(oSheet.Cells[row, 2], oSheet.Cells[row, 2]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 2]).Font.Bold = true;
                        row++;
                        // The subtotal resets for the new group, while PetrolTotal keeps running
                        // across all groups.
                        tot = 0;
                        current = s.construction_allocated_to.ToString();

                        row++;
                        int col = 1;
                        oSheet.Cells[row, col++] = "ORDER#";
                        oSheet.Cells[row, col++] = "ALLOCATED TO";
                        oSheet.Cells[row, col++] = "CUSTOMER";
                        oSheet.Cells[row, col++] = "CONSTRUCTION R";
                        oSheet.Cells[row, col++] = "CONTRACT PRICE";
                        oSheet.Cells[row, col++] = "DEPOSIT PAID";
                        oSheet.Cells[row, col++] = "TOTAL PAID R";
                        oSheet.Cells[row, col++] = "TOTAL DUE R";


                        col--;

                        oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 8]).EntireColumn.AutoFit();


                        if (col == 0) col = 1;
                        Microsoft.Office.Interop.Excel.Range c = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, col]);
                        c.Font.Bold = true;

                        c.Font.Bold = true;
                        c.Interior.Color = RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
                        c.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                        c.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        row++;
                    }

                    // Opens the first group with the first card's value, so no subtotal is written
                    // before any data.
                    if (current == "")
                    {
                        current = s.construction_allocated_to.ToString();
                    }

                    // A null employee lookup leaves the name cell empty instead of failing.
                    RaldeVik.Cache.EmployeeWrapper emp = (RaldeVik.Cache.EmployeeWrapper)RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.Employees[s.construction_allocated_to];

                    // The order number is the global region prefix followed by the job card id.
                    oSheet.Cells[row, 1] = RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.glob.region + s.id.ToString();
                    oSheet.Cells[row, 2] = (emp != null ? emp.employee.employee_name : "");
                    oSheet.Cells[row, 3] = s.title + ", " + s.first_names + ", " + s.surname;
                    oSheet.Cells[row, 4] = "R"+s.total_construction.ToString();
                    oSheet.Cells[row, 5] = "R"+s.contract_price.ToString();
                    oSheet.Cells[row, 6] = "R"+s.deposit.ToString();
                    oSheet.Cells[row, 7] = "R" + s.payment_made.ToString();
                    oSheet.Cells[row, 8] = "R" + s.payment_due.ToString();

                    tot += s.total_construction;
                    PetrolTotal += s.total_construction;


                    row++;
                }
                // Writes the last group's subtotal, which the change test inside the loop never
                // reaches, after one blank row.
                row++;
                oSheet.Cells[row, 1] = "TOTAL DUE:";
                oSheet.Cells[row, 2] = "R"+tot.ToString();

                oSheet.get_Range(oSheet.Cells[row, 2], oSheet.Cells[row, 2]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 2]).Font.Bold = true;
                
                // Outlines every cell from the first data row to the last subtotal, covering all
                // groups, blank separator rows and repeated headers.
                Microsoft.Office.Interop.Excel.Range c2 = oSheet.get_Range(oSheet.Cells[start, 1], oSheet.Cells[row, 8]);
                c2.Select();
                c2.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                c2.Borders.Weight = (int)Microsoft.Office.Interop.Excel.Constants.xlThin;
                c2.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous;

                row++;
            }
            return row;
        }
        /// <summary>
        /// Writes the grand total two rows below the table, or at row 9 showing R0 when printBody
        /// wrote nothing. It then clears PetrolTotal so a second createReport on the same instance
        /// does not add to this total.
        /// </summary>
        private void printFooter(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            oSheet.Cells[row, 1] = "TOTAL Outstanding:";
            oSheet.Cells[row, 2] = "R" + PetrolTotal.ToString();
            PetrolTotal = 0;

            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
        }
    }
}
