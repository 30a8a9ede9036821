/*
 * Lets a user pick an employee and builds an Excel override statement for them through Office
 * interop, then either exports it to PDF or leaves it open in Excel for viewing. Pressing View
 * resets the running totals and calls createReport2, which runs printHeadings2, printBody2 and
 * printFooter2 in that order. Each step takes the current row and returns the next row to write,
 * so the three must run in sequence on the same sheet. The fields Total and saveReport link the
 * steps: printBody2 adds each listed override to Total and sets saveReport when unpaid overrides
 * exist, and the footer and createReport2 read both. A second chain (createReport with
 * printHeadings, printBody and printFooter) writes commission rows instead and also marks the
 * listed job cards as invoiced in the database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Qservice;
using RaldeVik.Orders;

namespace RaldeVik.Reports
{
    /// <summary>
    /// Small dialog with an employee combo box, a View button that produces the report and a Close
    /// button.
    /// </summary>
    public class PayOverride : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Running sum of the amounts written by the body step. It is read by the footer and
        /// cleared by the View handler and by printFooter.
        /// </summary>
        double Total = 0;
        double TotalDeductions = 0;
        string empName = "";
        double salesRepTotal = 0;
        double petrolAmount = 0;
        /// <summary>
        /// Becomes true only when printBody2 finds job cards with override_paid = 0. createReport2
        /// then exports a PDF; otherwise it offers a view-only workbook.
        /// </summary>
        bool saveReport = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PayOverride()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The items come from the cache wrapper. printBody and printBody2 cast SelectedItem to
            // RaldeVik.Orders.ComboBoxItem, so every item added here must be that type. If the
            // user types a name without picking an item, SelectedItem is null and no job card rows
            // are listed, yet comboBox1.Text still names the heading and the output folder.
            comboBox1.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getAllEmployeesCB());
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The fields outlive each click, so they are reset before every run. printFooter2 does
            // not clear Total, so without this reset a second click would add the new overrides
            // onto the previous report's sum.
            saveReport = false; 
            Total = 0;
            TotalDeductions = 0;
            createReport2();
        }

        /// <summary>
        /// Builds a commission invoice from the three print steps, adds the logo if the file
        /// exists, fits and protects the sheet, and exports it as a PDF under salesRepInvoices. Any
        /// failure during export is caught, and the Excel instance is left as it stood at that
        /// point.
        /// </summary>
        private void createReport()
        {
            Microsoft.Office.Interop.Excel.Application XcelApp = new
           Microsoft.Office.Interop.Excel.ApplicationClass();

            Microsoft.Office.Interop.Excel._Workbook oBook;

            oBook = XcelApp.Workbooks.Add(System.Reflection.Missing.Value);
            Microsoft.Office.Interop.Excel._Worksheet oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oBook.ActiveSheet;
            int rowCount = 1;

            // Rows start at 1. printHeadings moves past row 1 before writing, so row 1 stays as
            // the band where the logo picture is placed.
            rowCount = printHeadings(oSheet, rowCount);
            rowCount = printBody(oSheet, rowCount);
            printFooter(oSheet, rowCount);

            // Excel stays hidden for the whole run because the result is delivered as a PDF, not
            // as an open workbook.
            XcelApp.Visible = false;
            XcelApp.UserControl = true;

            try
            {
                // The bitmap is built from the embedded Logo resource, but the picture placed on
                // the sheet is read from Logo.jpg on disk. The picture is added only when that
                // file exists, and any error is swallowed so a missing logo never stops the
                // report.
                Image image = global::RaldeVik.Properties.Resources.Logo;
                Bitmap b = new Bitmap(image);
                if (System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    // Places the picture at 5,5 and sizes it 180 by 60 points, which puts it over
                    // the top-left heading area.
                    oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, 5, 5, 180, 60);
                }
            }
            catch { }
            // Autofits columns 1 to 100 after all text is written, so widths reflect the final
            // contents.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
            // Locks the sheet with a fixed password so the exported numbers cannot be edited
            // casually in Excel.
            oSheet.Protect("SHEET_PROTECTION_PASSWORD", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true,
Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            // Export as PDF
            try
            {
                // The parent folder and then the per-employee folder are created in turn, because
                // the export fails if its target directory does not exist.
                if (!System.IO.Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "salesRepInvoices\\"))
                {
                    System.IO.Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "salesRepInvoices");
                }
                if (!System.IO.Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "salesRepInvoices\\" + comboBox1.Text))
                {
                    System.IO.Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "salesRepInvoices\\" + comboBox1.Text);
                }
                // The file name ends in the date formatted as yyyyMMdd, so a second run on the
                // same day targets the same name. No extension is given here; the Process.Start
                // call below opens the same path with .pdf appended.
                oBook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF,
               RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "salesRepInvoices\\" + comboBox1.Text + "//MonthlyInvoice" + System.DateTime.Now.ToString("yyyyMMdd"));

                // The workbook is closed without saving and Excel quits before the PDF is opened.
                // Only the PDF is kept.
                oBook.Close(false, Type.Missing, Type.Missing);
                XcelApp.Quit();
                System.Diagnostics.Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "salesRepInvoices\\" + comboBox1.Text + "//MonthlyInvoice" + System.DateTime.Now.ToString("yyyyMMdd") + ".pdf");
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes the invoice heading block and returns the header row. Traced from row 1: the
        /// title goes on row 2 (merged across columns 5 to 10), the franchise name on row 3, and
        /// the date on row 4. A medium border then surrounds rows 1 to 5 across columns 1 to 10,
        /// and the method returns row 7 as the bordered header row.
        /// </summary>
        int printHeadings(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            int col = 1;

            // Merging columns 5 to 10 before writing into column 5 centres the title over that
            // span.
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

            oSheet.Cells[row, 5] = "Monthly Invoice " + comboBox1.Text;

            row++;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).Font.Italic = true;

            oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;

            row++;

            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();

            row++;

            //Set overall borders
            Microsoft.Office.Interop.Excel.Range headingRange = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 10]);

            headingRange.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
            Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium,
            Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            headingRange.Font.Bold = true;

            row++;
            row++;

            //Format header row
            int bodyCol = col;
            Microsoft.Office.Interop.Excel.Range cellRange = oSheet.get_Range(oSheet.Cells[row, bodyCol], oSheet.Cells[row, 10]);
            cellRange.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
            Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium,
            Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 10]).EntireColumn.AutoFit();
            cellRange.Font.Bold = true;
            cellRange.Select();

            cellRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            cellRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            cellRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            cellRange.Cells.EntireColumn.AutoFit();
            // col starts at 1, so this decrement gives 0. The check below then puts it back to 1,
            // and the bottom border is drawn on column 1 of the header row only.
            col--;

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 10]).EntireColumn.AutoFit();

            if (col == 0)
                col = 1;
            // bodyCol++ passes its old value (1), so the range runs from column 1 to column 1.
            cellRange = oSheet.get_Range(oSheet.Cells[row, bodyCol++], oSheet.Cells[row, col]);
            cellRange.Font.Bold = true;

            cellRange.Font.Bold = true;
            cellRange.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            cellRange.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
            return row;

        }

        /// <summary>
        /// Lists commission lines for the selected employee's job cards that are not deleted and
        /// not yet invoiced. It changes database state while printing: cards are marked petrol_paid
        /// and sales_rep_invoiced and saved one by one, so a later run no longer lists them.
        /// </summary>
        int printBody(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            RaldeVik.Orders.ComboBoxItem selectedItem = (RaldeVik.Orders.ComboBoxItem)comboBox1.SelectedItem;

            if (selectedItem != null)
            {
                // Job cards are matched by the employee's display text in allocated_to, escaped
                // with MySqlHelper, whereas printBody2 matches on the numeric employee id.
                ArrayList qlist = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND sales_rep_invoiced = 0 AND allocated_to = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(selectedItem.text ?? "") + "'");
                if (qlist.Count > 0)
                {
                    foreach (Jobcard q in qlist)
                    {
                        // Fetches the job rows belonging to this job card through the `order`
                        // column. The column is backquoted because ORDER is an SQL keyword.
                        ArrayList jlist = RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Jobs(), "WHERE `order` = '" + q.id.ToString() + "' AND deleted = 'no'");
                        foreach (Jobs j in jlist)
                        {
                            // A job with petrol is paid only once per job card. Setting
                            // petrol_paid on q means later petrol jobs in the same card fail this
                            // test and also fail the else-if, which needs petrol_amount to be 0,
                            // so they add no commission row.
                            if (j.petrol_amount > 0 && q.petrol_paid == 0)
                            {
                                //Tax Invoice number column
                                oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + q.id.ToString();
                                oSheet.Cells[row, 2] = "R" + j.rands_commission.ToString();
                                Total += j.rands_commission;

                                row++;
                                q.petrol_paid = 1;
                                // Saved straight away, so the petrol flag persists even if the
                                // loop later throws.
                                RaldeVikCache.getCache().connect.save(q);
                            }
                            else if (j.petrol_amount == 0 && j.rands_commission > 0)
                            {
                                //Tax Invoice number column
                                oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + q.id.ToString();
                                oSheet.Cells[row, 2] = "R" + j.rands_commission.ToString();
                                Total += j.rands_commission;
                                row++;
                            }

                            // This rule is checked separately from the commission rules above, so
                            // one job can add both a commission row and this row. It adds a third
                            // of rands_over rounded down; 100 gives 33.
                            if (j.rands_over > 0 && j.discount > 0 && q.extra_approved == 1)
                            {
                                //Tax Invoice number column
                                oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + q.id.ToString();
                                oSheet.Cells[row, 2] = "R" + Math.Floor(j.rands_over / 3);
                                Total += Math.Floor(j.rands_over / 3);
                                row++;
                            }
                        }

                        //Tax Invoice number column
                        oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + q.id.ToString();
                        oSheet.Cells[row, 2] = "R" + q.over_quote_com.ToString();
                        Total += q.over_quote_com;
                        row++;
                        // Marking the card invoiced is what removes it from the next run's query.
                        q.sales_rep_invoiced = 1;
                        RaldeVikCache.getCache().connect.save(q);
                    }
                }

            }

            return row;
        }

        /// <summary>
        /// Writes the TOTAL row one blank row below the body, puts a double top border on the
        /// amount, then clears Total so a later report starts from zero.
        /// </summary>
        void printFooter(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {

            row++;
            oSheet.Cells[row, 1] = "TOTAL:";
            oSheet.Cells[row, 2] = "R" + Total.ToString();
            Total = 0;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
        }

        /// <summary>
        /// Builds the override statement. With unpaid overrides (saveReport true) it exports a
        /// timestamped PDF under OverRidePaid and opens it. Otherwise it asks whether to view the
        /// view-only workbook: No discards it, and Yes leaves a protected sheet open in a visible
        /// Excel window.
        /// </summary>
        void createReport2()
        {
            Microsoft.Office.Interop.Excel.Application XcelApp = new
           Microsoft.Office.Interop.Excel.ApplicationClass();

            Microsoft.Office.Interop.Excel._Workbook oBook;

            oBook = XcelApp.Workbooks.Add(System.Reflection.Missing.Value);
            Microsoft.Office.Interop.Excel._Worksheet oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oBook.ActiveSheet;
            try
            {
                // Zoom must be false for the FitToPages settings to take effect. The result is one
                // page wide and at most ten pages tall. Errors from page setup are ignored so the
                // report still builds.
                oSheet.PageSetup.Zoom = false;

                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception e) { };
            int rowCount = 1;

            rowCount = printHeadings2(oSheet, rowCount);
            rowCount = printBody2(oSheet, rowCount);
            printFooter2(oSheet, rowCount);

            XcelApp.Visible = false;
            XcelApp.UserControl = true;

            if (!saveReport)
            {
                // saveReport is false here, so nothing qualifies for payment. Answering No closes
                // the workbook without saving and ends Excel, so nothing is kept.
                if (MessageBox.Show("There are no outstanding payments for sales rep. Would you like to view Excel report?", "No payments outstanding", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.No))
                {
                    oBook.Close(false, Type.Missing, Type.Missing);
                    XcelApp.Quit();
                }
                else
                {
                    try
                    {
                        Image image = global::RaldeVik.Properties.Resources.Logo;
                        Bitmap b = new Bitmap(image);
                        if (System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                        {
                            oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, 5, 5, 180, 60);
                        }
                    }
                    catch { }
                    // Excel is shown before the column fit and protection, and the workbook stays
                    // open for the user with no file written.
                    XcelApp.Visible = true;
                    oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
                    oSheet.Protect("SHEET_PROTECTION_PASSWORD", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true,
        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                }
            }
            else
            {
                try
                {
                    Image image = global::RaldeVik.Properties.Resources.Logo;
                    Bitmap b = new Bitmap(image);
                    if (System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                    {
                        oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, 5, 5, 180, 60);
                    }
                }
                catch { }
                oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
                oSheet.Protect("SHEET_PROTECTION_PASSWORD", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true,
Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            
                // Export as PDF
                try
                {
                    // Creates the OverRidePaid folder and the per-employee folder beneath it
                    // before exporting, because the export needs an existing directory.
                    if (!System.IO.Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "OverRidePaid\\"))
                    {
                        System.IO.Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "OverRidePaid");
                    }
                    if (!System.IO.Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "OverRidePaid\\" + comboBox1.Text))
                    {
                        System.IO.Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "OverRidePaid\\" + comboBox1.Text);
                    }
                    // The yyyyMMddHHmm stamp includes hours and minutes, so runs in different
                    // minutes get distinct files; two runs in the same minute share one name.
                    oBook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF,
                   RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "OverRidePaid\\" + comboBox1.Text + "//Monthly invoice override " + System.DateTime.Now.ToString("yyyyMMddHHmm"));

                    oBook.Close(false, Type.Missing, Type.Missing);
                    XcelApp.Quit();
                    System.Diagnostics.Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "OverRidePaid\\" + comboBox1.Text + "//Monthly invoice override " + System.DateTime.Now.ToString("yyyyMMddHHmm") + ".pdf");
                }
                catch (Exception ex)
                {
                    // If the export or opening the PDF fails, Excel is made visible so the built
                    // workbook can still be seen if it is still open.
                    XcelApp.Visible = true;
                }
            }
        }

        /// <summary>
        /// Writes the override heading block in columns 3 and 4 and returns the header row. From
        /// row 1: the title goes on row 2, franchise name and location on row 3, and the date on
        /// row 4. A border then surrounds rows 1 to 5 across columns 1 to 4, and the method returns
        /// 7.
        /// </summary>
        int printHeadings2(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            int col = 1;

            // Merging columns 3 and 4 lets the long title and franchise text span both cells.
            oSheet.get_Range(oSheet.Cells[row, 3], oSheet.Cells[row, 4]).MergeCells = true;

            oSheet.Cells[row, 3] = "Monthly Override: " + comboBox1.Text;

            row++;

            oSheet.get_Range(oSheet.Cells[row, 3], oSheet.Cells[row, 4]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 3], oSheet.Cells[row, 4]).Font.Italic = true;

            oSheet.Cells[row, 3] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName + " " + RaldeVikCache.getCache().RaldeVikWrapper.location;

            row++;

            oSheet.Cells[row, 3] = "Date: ";
            oSheet.Cells[row, 4] = DateTime.Today.ToShortDateString();

            row++;

            //Set overall borders
            Microsoft.Office.Interop.Excel.Range headingRange = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 4]);

            headingRange.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
            Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium,
            Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            headingRange.Font.Bold = true;

            row++;
            row++;

            int bodyCol = col;

            return row;

        }

        /// <summary>
        /// Writes the column headers on the given row and then one row per job card, adding each
        /// override_amount to Total. It returns the first row after the last entry.
        /// </summary>
        int printBody2(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {

            oSheet.Cells[row, 1] = "ORDER#";
            oSheet.Cells[row, 2] = "CLIENT";
            oSheet.Cells[row, 3] = "OVERRIDE";

            Microsoft.Office.Interop.Excel.Range cellRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 3]);
            cellRange.Select();

            cellRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            cellRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            cellRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            cellRange.Cells.EntireColumn.AutoFit();

            row++;

            // Remembers where the data starts so the whole data block can be bordered after the
            // loop.
            int startRow = row;
            int col = 1;
            RaldeVik.Orders.ComboBoxItem selectedItem = (RaldeVik.Orders.ComboBoxItem)comboBox1.SelectedItem;

            if (selectedItem != null)
            {
                // First looks for job cards not yet marked override_paid. Finding any sets
                // saveReport, which switches createReport2 to the PDF export path.
                ArrayList qlist = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND override_paid = 0 AND allocated_to_employee_id = '" + selectedItem.id.ToString() +"'");
                if (qlist.Count > 0)
                {
                    saveReport = true;
                    foreach (Jobcard q in qlist)
                    {
                        oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + q.id.ToString();
                        oSheet.Cells[row, 2] = q.title + ", " + q.first_names + ", " + q.surname;
                        oSheet.Cells[row, 3] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(q.override_amount.ToString());
                        Total += q.override_amount;
                        row++;
                        
                    }
                }
                else
                {
                    // Fallback when nothing is unpaid: lists every incomplete, non-deleted card
                    // for the employee, whatever its override_paid value. saveReport stays false,
                    // so the result is only offered for viewing and the footer adds a view-only
                    // note.
                    qlist = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND allocated_to_employee_id = '" + selectedItem.id.ToString() + "' AND complete = 0");
                    foreach (Jobcard q in qlist)
                    {
                        oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + q.id.ToString();
                        oSheet.Cells[row, 2] = q.title + ", " + q.first_names + ", " + q.surname;
                        oSheet.Cells[row, 3] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(q.override_amount.ToString());
                        Total += q.override_amount;
                        row++;
                    }
                }
           }

            // Row now points one past the last entry, so the bordered block also includes one
            // empty row. With no rows written, it borders just the single row after the headers.
            cellRange = oSheet.get_Range(oSheet.Cells[startRow, 1], oSheet.Cells[row, 3]);
            cellRange.Select();

            cellRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            cellRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            cellRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

            return row;
        }

        /// <summary>
        /// Writes the override total, then the general advance sections, then a summary that sets
        /// commission against outstanding advances. It reads Total from printBody2 and leaves it
        /// unchanged.
        /// </summary>
        void printFooter2(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            // These sums cover only the outstanding advances. The paid-in-full section below does
            // not add to them, so the summary uses outstanding figures only.
            double generalAdvAmount = 0;
            double generalAdvReturned = 0;
            //Printing TOTAL
            row++;
            oSheet.Cells[row, 1] = "TOTAL:";

            // Merges columns 2 to 4 on the total row so the formatted amount has room.
            Microsoft.Office.Interop.Excel.Range cellRange = oSheet.get_Range(oSheet.Cells[row, 2], oSheet.Cells[row, 4]);
            
            cellRange.Font.Bold = true;
            cellRange.MergeCells = true;

            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(Total.ToString());
            salesRepTotal = 0;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;


            
            row++; row++;

            // Only the view-only report carries this note, placed two rows below the total and
            // merged across columns 1 to 4.
            if (!saveReport)
            {
                oSheet.Cells[row, 1] = "***Please note this amount includes petrol and is for viewing only***";
                    Microsoft.Office.Interop.Excel.Range mergecell = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 4]);
                    mergecell.Select();
                    mergecell.MergeCells = true;
                
            }

            row++;

            cellRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 4]);
            cellRange.Select();

            cellRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            cellRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            cellRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

            // Grey banner row that opens the outstanding advances section.
            cellRange.Interior.Color = Color.LightGray;
            oSheet.Cells[row, 1] = "GENERAL ADVANCE OUTSTANDING";

            row++;

            cellRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 4]);
            cellRange.Select();

            cellRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            cellRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            cellRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

            oSheet.Cells[row, 1] = "DATE";
            oSheet.Cells[row, 3] = "AMOUNT";
            oSheet.Cells[row, 4] = "PAID BACK";

            row++;

            RaldeVik.Orders.ComboBoxItem selectedItem = (RaldeVik.Orders.ComboBoxItem)comboBox1.SelectedItem;
            // With no employee picked the footer stops here, after the section header, so the
            // advance rows and the summary block are not written.
            if (selectedItem == null)
                return;
            // Outstanding means less has been returned than was advanced. The employee id is
            // compared as a number, without quotes.
            ArrayList glist = RaldeVikCache.getCache().connect.retrieveAll(new General_Advance(), "WHERE employee = " + selectedItem.id.ToString() + " AND advance_returned < amount");
            double totamount = 0;
            double totpaid = 0;
            double amount = 0;
            double paid = 0;

            foreach (General_Advance ga in glist)
            {
                cellRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 4]);
                cellRange.Select();

                cellRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                cellRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                cellRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

                oSheet.Cells[row, 1] = ga.date_paid;
                oSheet.Cells[row, 3] = ga.amount;
                oSheet.Cells[row, 4] = ga.advance_returned;
                // The generalAdv pair feeds the summary block below, and the tot pair feeds this
                // section's TOTAL and BALANCE rows. Both pairs add the same values.
                generalAdvAmount += ga.amount;
                generalAdvReturned += ga.advance_returned;
                totamount += ga.amount;
                totpaid += ga.advance_returned;

                row++;

                // The history string holds colon-separated payment entries. A sub-row is written
                // only when there are at least two pieces, and empty pieces are skipped. For
                // example, 100:50: splits into 100, 50 and an empty piece and gives two PAYMENT
                // RECIEVED rows, while 100 alone gives none.
                string[] hist = ga.history.Split(new char[] { ':' });
                if (hist.Length > 1)
                {
                    foreach (string hi in hist)
                    {
                        if (hi.Length > 0)
                        {
                            cellRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 4]);
                            cellRange.Select();

                            cellRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                            cellRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                            cellRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

                            oSheet.Cells[row, 2] = "PAYMENT RECIEVED";
                            oSheet.Cells[row, 4] = hi;

                            row++;

                        }
                    }
                }
            }

            cellRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 4]);
            cellRange.Select();

            cellRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            cellRange.Font.Bold = true;

            oSheet.Cells[row, 3] = "TOTAL";
            // TOTAL is the sum of outstanding advance amounts. For advances of 500 with 200
            // returned and 300 with 100 returned, TOTAL is 800.
            oSheet.Cells[row, 4] = totamount;

            row++;

            cellRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 4]);
            cellRange.Select();

            cellRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            cellRange.Font.Bold = true;

            oSheet.Cells[row, 3] = "BALANCE";
            // BALANCE is advanced minus returned; in the same example it is 800 minus 300, which
            // is 500.
            oSheet.Cells[row, 4] = totamount - totpaid;

            row++;


            cellRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 4]);
            cellRange.Select();

            cellRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            cellRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            cellRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

            cellRange.Interior.Color = Color.LightGray;
            oSheet.Cells[row, 1] = "GENERAL ADVANCE PAID IN FULL";

            row++;

            cellRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 4]);
            cellRange.Select();

            cellRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            cellRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            cellRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

            oSheet.Cells[row, 1] = "DATE";
            oSheet.Cells[row, 3] = "AMOUNT";
            oSheet.Cells[row, 4] = "PAID BACK";

            row++;

            // Shows at most the three newest fully repaid advances, ordered by id descending, for
            // reference only.
            glist = RaldeVikCache.getCache().connect.retrieveAll(new General_Advance(), "WHERE employee = " + selectedItem.id.ToString() + " AND advance_returned >= amount order by id desc limit 3");
            foreach (General_Advance ga in glist)
            {
                amount = 0;
                paid = 0;
                cellRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 4]);
                cellRange.Select();

                cellRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                cellRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                cellRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

                oSheet.Cells[row, 1] = ga.date_paid;
                oSheet.Cells[row, 3] = ga.amount;
                oSheet.Cells[row, 4] = ga.advance_returned;
                paid += ga.amount;
                amount += ga.advance_returned;

                row++;

                string[] hist = ga.history.Split(new char[] { ':' });
                if (hist.Length > 1)
                {
                    foreach (string hi in hist)
                    {
                        if (hi.Length > 0)
                        {
                            cellRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 4]);
                            cellRange.Select();

                            cellRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                            cellRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                            cellRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

                            oSheet.Cells[row, 2] = "PAYMENT RECIEVED";
                            oSheet.Cells[row, 4] = hi;

                            row++;
                        }
                    }
                }

                // The extra increment leaves a blank row between repaid advances, which the
                // outstanding section does not do.
                row++;
            }

            row++;

            // Bolds columns 1 and 2 over the five summary rows and borders the middle three (the
            // advance figures). TOTAL COM above them and GROSS COM below have no borders.
            cellRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 4, 2]);
            cellRange.Select();

            cellRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            cellRange.Font.Bold = true;

            cellRange = oSheet.get_Range(oSheet.Cells[row + 1, 1], oSheet.Cells[row + 3, 2]);
            cellRange.Select();

            cellRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            cellRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

            oSheet.Cells[row, 1] = "TOTAL COM";
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(Total.ToString());
            row++;
            oSheet.Cells[row, 1] = "TOTAL GEN ADV";
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(generalAdvAmount.ToString());
            row++;
            oSheet.Cells[row, 1] = "TOTAL PAID GEN ADV";
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(generalAdvReturned.ToString());
            row++;
            oSheet.Cells[row, 1] = "OUTSTANDING GEN ADV";
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((generalAdvAmount - generalAdvReturned).ToString());
            row++;
            oSheet.Cells[row, 1] = "GROSS COM";
            // Gross commission is the override total minus the outstanding advance balance. With
            // Total 1000 and outstanding advances of 800 with 300 returned, it is 1000 minus 500,
            // which is 500. The result can be negative when advances exceed commission.
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Total - (generalAdvAmount - generalAdvReturned)).ToString());
            row++;
        }

        /// <summary>
        /// Closes the dialog. The button is also the form's Cancel-result button.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container only when called from Dispose(), not from a
            // finalizer, then lets the base Form release its own handles.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayOverride));
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(334, 36);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 14;
            this.button2.Text = "Close";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(253, 36);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 13;
            this.button1.Text = "View";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(154, 9);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(255, 21);
            this.comboBox1.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(63, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Select sales rep:";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::RaldeVik.Properties.Resources.invoice;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(34, 30);
            this.panel1.TabIndex = 10;
            // 
            // PayOverride
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 68);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PayOverride";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Override";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
