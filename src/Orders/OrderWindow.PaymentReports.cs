/*
 * Builds single-order payment reports in Excel through COM interop and exports each one as a PDF,
 * which is then opened. Each createReport method starts a hidden Excel instance and sets an A4
 * portrait page. It passes a running row number through a headings, body and footer helper, each
 * returning the row where the next part starts. It then adds the logo, auto-fits and protects the
 * sheet, and exports to a folder under the cached FileLocations, closing Excel in a finally block.
 * The helpers read the form's current order and labels, and the date handlers append timestamped,
 * employee-tagged notes to tb_comments.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using System.IO;
using RaldeVik.Cache;


namespace RaldeVik.Orders
{
    public partial class OrderWindow : System.Windows.Forms.Form
    {

        /// <summary>
        /// Override report: the amount is lblTotalOverride minus lblDeductions, and the PDF goes to
        /// the OverRidePaid folder as "Override Order Number &lt;id&gt;.pdf".
        /// </summary>
        private void createReport3()
        {

            Excel.Application oXL;
            Excel._Workbook oWB;
            Excel._Worksheet oSheet;

            //Start Excel and get Application object.
            oXL = new Excel.ApplicationClass();


            //Get a new workbook.
            oWB = (Excel._Workbook)(oXL.Workbooks.Add(System.Reflection.Missing.Value));
            // The new workbook's active sheet is the only sheet the helpers write to.
            oSheet = (Excel._Worksheet)oWB.ActiveSheet;

            try
            {
                // Zoom must be false for FitToPagesWide to apply, so the printout is scaled to one
                // page wide; any failure while setting up the page is ignored and Excel's default
                // page settings remain.
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlPortrait;
                oSheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception)
            {


            }

            // The three helpers run in order, each starting at the row the previous one returned:
            // headings end at 7, the body writes rows 7 and 8 and returns 8, and the footer writes
            // TOTAL on row 9.
            int row = 1;

            row = printHeadings3(oSheet, row);
            row = printBody3(oSheet, row);
            printFooter3(oSheet, row);



            // Excel is never shown; the user sees only the exported PDF.
            oXL.Visible = false;
            oXL.UserControl = true;


            try
            {
                Bitmap img = new Bitmap(Properties.Resources.Logo);
                // The logo is added only if Logo.jpg exists in the cached subDirectory; it is
                // embedded rather than linked, at 5,5 with a size of 180 by 60 points, and any
                // error leaves the report without a logo.
                if (File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                }
            }
            catch { };


            // Runs after all cells are filled so column widths fit the final contents of columns 1
            // to 100.
            oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[100, 100]].EntireColumn.AutoFit();
            // Contents are locked against edits in the Excel interface, while UserInterfaceOnly
            // lets code keep changing the sheet.
            oSheet.Protect("SHEET_PROTECTION_PASSWORD", DrawingObjects: oSheet.ProtectDrawingObjects, Contents: true, Scenarios: oSheet.ProtectScenarios, UserInterfaceOnly: true);

            try
            {


                // Creates the output folder on first use; a failure here or in the export skips
                // both the export and the opening of the PDF.
                if (!System.IO.Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"OverRidePaid\"))
                { System.IO.Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"OverRidePaid"); }




                // The file name is given without an extension; the next line adds ".pdf" to open
                // the file that was written.
                oWB.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"OverRidePaid\" + "Override Order Number " + order.id.ToString(), Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // Opens the PDF with whatever program the system associates with .pdf files.
                System.Diagnostics.Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"OverRidePaid\" + "Override Order Number " + order.id.ToString() + ".pdf");

            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs even if the export failed: the workbook is closed without saving and the
                // Excel instance quits.
                oWB.Close(false);
                oXL.Quit();
            }

        }

        private int printHeadings3(Excel._Worksheet oSheet, int row)
        {
            row++;


            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            string assigned = "";

            // The title uses the employee found under allocated_to_employee_id; if the lookup
            // gives null, the title ends after "Pay Override: ".
            EmployeeWrapper ewrap = (EmployeeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Employees[order.allocated_to_employee_id];
            if (ewrap != null) assigned = ewrap.employee.employee_name;
            oSheet.Cells[row, 5] = "Pay Override: " + assigned;


            row++;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).Font.Italic = true;
            oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName + " " + RaldeVikCache.getCache().RaldeVikWrapper.location;

            row++;

            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = System.DateTime.Today.ToShortDateString();

            row++;

            // The border starts at row 1, so it frames the blank top row, the three heading rows
            // and the blank row after them (A1:I5 in the trace).
            Excel.Range headerRange = oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[row, 9]];
            headerRange.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin);
            headerRange.Font.Bold = true;

            // Leaves two blank rows between the heading box and the body.
            row++;
            row++;



            return row;


        }

        /// <summary>
        /// Writes an order/label header on the given row, then one detail row below it, and returns
        /// that detail row's number, not the next free row.
        /// </summary>
        private int printBody3(Excel._Worksheet oSheet, int row)
        {
            oSheet.Cells[row, 1] = "ORDER#:" + order.id.ToString();
            oSheet.Cells[row, 2] = "OVERRIDE";
            Excel.Range headerRange = oSheet.Range[oSheet.Cells[row, 1], oSheet.Cells[row, 2]];
            headerRange.Select();
            headerRange.HorizontalAlignment = Excel.Constants.xlLeft;
            headerRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
            headerRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            // Widens columns A and B to fit the header text.
            headerRange.Cells.EntireColumn.AutoFit();



            row++;

            int sRow = row;

            // When order is null the detail row stays empty but is still bordered.
            if (order != null)
            {
                oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + order.id.ToString();
                oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((Convert.ToDouble(lblTotalOverride.Text)) - (Convert.ToDouble(lblDeductions.Text))).ToString()); ;

            }


            // sRow equals row here, so this range is just columns A and B of the single detail
            // row.
            headerRange = oSheet.Range[oSheet.Cells[sRow, 1], oSheet.Cells[row, 2]];
            headerRange.Select();
            headerRange.HorizontalAlignment = Excel.Constants.xlLeft;
            headerRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
            headerRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;

            return row;

        }


        /// <summary>
        /// Moves one row below the body's last row and writes the total; B to J are merged and
        /// bold, with a double bottom border under the amount.
        /// </summary>
        private void printFooter3(Excel._Worksheet oSheet, int row)
        {
            row++;
            oSheet.Cells[row, 1] = "TOTAL:";
            Excel.Range totalRange = oSheet.Range[oSheet.Cells[row, 2], oSheet.Cells[row, 10]];
            totalRange.Font.Bold = true;
            totalRange.MergeCells = true;
            // Repeats the body's amount, so the total always equals the single detail line.
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((Convert.ToDouble(lblTotalOverride.Text)) - (Convert.ToDouble(lblDeductions.Text))).ToString()); ;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;

        }

        /// <summary>
        /// Construction report: it uses the printHeadings5, printBody5 and printFooter5 helpers and
        /// writes to the Construction folder as "Order Number &lt;id&gt;.pdf".
        /// </summary>
        private void createReport4()
        {

            Excel.Application oXL;
            Excel._Workbook oWB;
            Excel._Worksheet oSheet;

            //Start Excel and get Application object.
            oXL = new Excel.ApplicationClass();


            //Get a new workbook.
            oWB = (Excel._Workbook)(oXL.Workbooks.Add(System.Reflection.Missing.Value));
            oSheet = (Excel._Worksheet)oWB.ActiveSheet;

            try
            {
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlPortrait;
                oSheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception)
            {


            }

            int row = 1;

            // Row trace matches the other reports: headings return 7, the body returns 8, and the
            // footer writes row 9.
            row = printHeadings5(oSheet, row);
            row = printBody5(oSheet, row);
            printFooter5(oSheet, row);



            oXL.Visible = false;
            oXL.UserControl = true;


            try
            {
                Bitmap img = new Bitmap(Properties.Resources.Logo);
                if (File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                }
            }
            catch { };


            oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[100, 100]].EntireColumn.AutoFit();
            oSheet.Protect("SHEET_PROTECTION_PASSWORD", DrawingObjects: oSheet.ProtectDrawingObjects, Contents: true, Scenarios: oSheet.ProtectScenarios, UserInterfaceOnly: true);

            try
            {


                // Same create-then-export sequence as the override report, with the Construction
                // folder as the target.
                if (!System.IO.Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"Construction\"))
                { System.IO.Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"Construction"); }



                // The same "Order Number <id>" name is used under Funds, but the different folders
                // keep the two files apart.
                oWB.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"Construction\" + "Order Number " + order.id.ToString(), Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                System.Diagnostics.Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"Construction\" + "Order Number " + order.id.ToString() + ".pdf");

            }
            catch (Exception)
            {
            }
            finally
            {
                // Always closes the workbook without saving and quits Excel.
                oWB.Close(false);
                oXL.Quit();
            }

        }

        /// <summary>
        /// Same layout as printHeadings3, but the name comes from construction_allocated_to and the
        /// title reads "Pay Funds: ".
        /// </summary>
        private int printHeadings4(Excel._Worksheet oSheet, int row)
        {
            row++;


            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            string assigned = "";

            // A null lookup leaves the title without a name.
            EmployeeWrapper ewrap = (EmployeeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Employees[order.construction_allocated_to];
            if (ewrap != null) assigned = ewrap.employee.employee_name;
            oSheet.Cells[row, 5] = "Pay Funds: " + assigned;


            row++;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).Font.Italic = true;
            oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName + " " + RaldeVikCache.getCache().RaldeVikWrapper.location;

            row++;

            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = System.DateTime.Today.ToShortDateString();

            row++;

            Excel.Range headerRange = oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[row, 9]];
            headerRange.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin);
            headerRange.Font.Bold = true;

            row++;
            row++;



            return row;


        }

        /// <summary>
        /// Body for the funds report, labelled "FUNDS"; returns the detail row's number.
        /// </summary>
        private int printBody4(Excel._Worksheet oSheet, int row)
        {
            oSheet.Cells[row, 1] = "ORDER#:" + order.id.ToString();
            oSheet.Cells[row, 2] = "FUNDS";
            Excel.Range headerRange = oSheet.Range[oSheet.Cells[row, 1], oSheet.Cells[row, 2]];
            headerRange.Select();
            headerRange.HorizontalAlignment = Excel.Constants.xlLeft;
            headerRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
            headerRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            headerRange.Cells.EntireColumn.AutoFit();



            row++;

            int sRow = row;

            if (order != null)
            {
                oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + order.id.ToString();
                // The amount is total_funds plus balanced_remaining, added as decimals; for
                // example, 1000 and 250 print as "R" plus returnPriceInRands("1250").
                oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((decimal)(order.total_funds) + (decimal)(order.balanced_remaining)).ToString()); ;

            }


            headerRange = oSheet.Range[oSheet.Cells[sRow, 1], oSheet.Cells[row, 2]];
            headerRange.Select();
            headerRange.HorizontalAlignment = Excel.Constants.xlLeft;
            headerRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
            headerRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;

            return row;

        }


        /// <summary>
        /// The total row repeats the funds amount from the body, in bold with a double bottom
        /// border.
        /// </summary>
        private void printFooter4(Excel._Worksheet oSheet, int row)
        {
            row++;
            oSheet.Cells[row, 1] = "TOTAL:";
            Excel.Range totalRange = oSheet.Range[oSheet.Cells[row, 2], oSheet.Cells[row, 10]];
            totalRange.Font.Bold = true;
            totalRange.MergeCells = true;
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((decimal)(order.total_funds) + (decimal)(order.balanced_remaining)).ToString());
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;

        }

        /// <summary>
        /// Funds report: it uses the printHeadings4, printBody4 and printFooter4 helpers and
        /// exports to the Funds folder.
        /// </summary>
        private void createReport5()
        {

            Excel.Application oXL;
            Excel._Workbook oWB;
            Excel._Worksheet oSheet;

            //Start Excel and get Application object.
            oXL = new Excel.ApplicationClass();


            //Get a new workbook.
            oWB = (Excel._Workbook)(oXL.Workbooks.Add(System.Reflection.Missing.Value));
            oSheet = (Excel._Worksheet)oWB.ActiveSheet;

            try
            {
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlPortrait;
                oSheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception)
            {


            }

            int row = 1;

            // printHeadings4 returns 7, printBody4 returns 8, and printFooter4 writes the total on
            // row 9.
            row = printHeadings4(oSheet, row);
            row = printBody4(oSheet, row);
            printFooter4(oSheet, row);



            oXL.Visible = false;
            oXL.UserControl = true;


            try
            {
                Bitmap img = new Bitmap(Properties.Resources.Logo);
                if (File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                }
            }
            catch { };


            oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[100, 100]].EntireColumn.AutoFit();
            oSheet.Protect("SHEET_PROTECTION_PASSWORD", DrawingObjects: oSheet.ProtectDrawingObjects, Contents: true, Scenarios: oSheet.ProtectScenarios, UserInterfaceOnly: true);

            try
            {


                // Creates the Funds folder if it does not exist before exporting into it.
                if (!System.IO.Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"Funds\"))
                { System.IO.Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"Funds"); }



                oWB.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"Funds\" + "Order Number " + order.id.ToString(), Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                System.Diagnostics.Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"Funds\" + "Order Number " + order.id.ToString() + ".pdf");

            }
            catch (Exception)
            {
            }
            finally
            {
                // Ensures Excel shuts down whether or not the export and open steps succeeded.
                oWB.Close(false);
                oXL.Quit();
            }

        }

        /// <summary>
        /// Construction heading: the title is "Construction: " followed directly by location and
        /// order id, with no separator, and the second line shows only FranchiseName; it returns 7
        /// from a start of 1.
        /// </summary>
        private int printHeadings5(Excel._Worksheet oSheet, int row)
        {
            row++;


            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            string assigned = "";

            EmployeeWrapper ewrap = (EmployeeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Employees[order.allocated_to_employee_id];
            if (ewrap != null) assigned = ewrap.employee.employee_name;
            // Example: location "X" and order id 42 give "Construction: X42".
            oSheet.Cells[row, 5] = "Construction: " + RaldeVikCache.getCache().RaldeVikWrapper.location + order.id.ToString();


            row++;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).Font.Italic = true;
            oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;

            row++;

            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = System.DateTime.Today.ToShortDateString();

            row++;

            // The border covers rows 1 to 5 across columns A to I.
            Excel.Range headerRange = oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[row, 9]];
            headerRange.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin);
            headerRange.Font.Bold = true;

            row++;
            row++;



            return row;


        }

        /// <summary>
        /// Body for the construction report, labelled "CONSTRUCTION"; returns the detail row's
        /// number.
        /// </summary>
        private int printBody5(Excel._Worksheet oSheet, int row)
        {
            oSheet.Cells[row, 1] = "ORDER#:" + order.id.ToString();
            oSheet.Cells[row, 2] = "CONSTRUCTION";
            Excel.Range headerRange = oSheet.Range[oSheet.Cells[row, 1], oSheet.Cells[row, 2]];
            headerRange.Select();
            headerRange.HorizontalAlignment = Excel.Constants.xlLeft;
            headerRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
            headerRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            headerRange.Cells.EntireColumn.AutoFit();



            row++;

            int sRow = row;

            if (order != null)
            {
                oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + order.id.ToString();
                // The amount is order.total_construction, converted to a string and passed to
                // returnPriceInRands.
                oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((order.total_construction).ToString());

            }


            headerRange = oSheet.Range[oSheet.Cells[sRow, 1], oSheet.Cells[row, 2]];
            headerRange.Select();
            headerRange.HorizontalAlignment = Excel.Constants.xlLeft;
            headerRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
            headerRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;

            return row;

        }


        /// <summary>
        /// The total row shows total_construction again, merged across B to J.
        /// </summary>
        private void printFooter5(Excel._Worksheet oSheet, int row)
        {
            row++;
            oSheet.Cells[row, 1] = "TOTAL:";
            Excel.Range totalRange = oSheet.Range[oSheet.Cells[row, 2], oSheet.Cells[row, 10]];
            totalRange.Font.Bold = true;
            totalRange.MergeCells = true;
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((order.total_construction).ToString());
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;

        }

        /// <summary>
        /// Prints the sales-rep invoice only when Order_Stock rows exist for this order; otherwise
        /// the user is told to set up stock first and nothing is logged.
        /// </summary>
        private void btnInvoiceSalesRep_Click(object sender, EventArgs e)
        {
            // The query condition is built by appending the order id to "WHERE order_id = ".
            ArrayList aord = RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Order_Stock(), "WHERE order_id = " + order.id.ToString());
            if (aord.Count == 0)
            {
                MessageBox.Show("Stock to be ordered has not been set - please click the order stock button to setup");
            }
            else { createReport2();
            // The log line records the current time and the logged-in employee's name.
            tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " ) :  Sales Rep Invoiced report printed \n";

            }
        }

        /// <summary>
        /// The comment is written before tbContractDate is updated, so it records the previous
        /// date, not the one just picked.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {

            // Note format: "yyyy-MM-dd HH:mm - (name ) :  message" followed by a newline.
            tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " ) :  Contract Date Changed " + tbContractDate.Text + "\n";

            // The picker is hidden once a value is chosen, and the text box then shows the date as
            // yyyy-MM-dd.
            dateTimePicker1.Visible = false;
            tbContractDate.Text = dateTimePicker1.Value.ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// Approval Date
        /// </summary>
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {

            // Logs the old approval date before it is replaced below.
            tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " ) :  Approval Date Changed " + tbApprovalDate.Text + "\n";


            dateTimePicker2.Visible = false;
            tbApprovalDate.Text = dateTimePicker2.Value.ToString("yyyy-MM-dd");
        }

        private void dateTimePicker3_ValueChanged(object sender, EventArgs e)
        {

            // Logs the old bricks-on-site date before it is replaced below.
            tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " ) :  Bricks on site Date Changed " + tbBricksOnSite.Text + "\n";


            // Hides the picker and writes the chosen date as yyyy-MM-dd.
            dateTimePicker3.Visible = false;
            tbBricksOnSite.Text = dateTimePicker3.Value.ToString("yyyy-MM-dd");
        }

        private void dateTimePicker4_ValueChanged(object sender, EventArgs e)
        {

            // Logs the old starting date before it is replaced below.
            tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " ) :  Starting Date Changed " + tbStartingDate.Text + "\n";


            // Hides the picker and writes the chosen date as yyyy-MM-dd.
            dateTimePicker4.Visible = false;
            tbStartingDate.Text = dateTimePicker4.Value.ToString("yyyy-MM-dd");
        }

    }
}
