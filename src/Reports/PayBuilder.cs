/*
 * Shows a small window for choosing a builder and builds that builder's invoice sheet in Excel
 * from jobcards not yet builder-invoiced. The View handler resets the shared fields and calls
 * createReport, which runs printHeadings, printBody and printFooter in turn, each taking the
 * current row and returning the next. printBody sets saveReport when it writes a row and
 * accumulates builderTotal, which printFooter prints and clears. When rows were found the sheet is
 * exported to a dated PDF and opened. Otherwise the user may view the heading-only sheet in Excel
 * instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVik.Cache;
using Excel = Microsoft.Office.Interop.Excel;
using RaldeVik.Orders;
using RaldeVik.Qservice;
using MySql.Data.MySqlClient;
using System.Collections;
using System.Reflection;
using RaldeVik.Reports;
using System.IO;
using RaldeVik.Properties;
using Microsoft.Office.Core;

namespace RaldeVik.Reports
{
    public class PayBuilder : Form
    {
        private Button button2;
        private Button button1;
        private ComboBox comboBox1;
        private Label label1;
        /// <summary>
        /// Labour minus sand charges over all rows written. It is reset before each run and cleared
        /// again by printFooter.
        /// </summary>
        double builderTotal = 0.0;
        /// <summary>
        /// Set to true only by printBody when a jobcard lists the selected builder. It decides
        /// between exporting a PDF and offering to show the sheet.
        /// </summary>
        bool saveReport = false;
        private IContainer components = null;

        public PayBuilder()
        {
            InitializeComponent();
            // Builder choices come from the cached wrapper. printBody later casts the selected
            // item to ComboBoxItem and matches its id against employee ids.
            comboBox1.Items.AddRange(Cache.RaldeVikCache.getCache().RaldeVikWrapper.getBuilderEmployeesCB());
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Both fields are reset first so a second click on View does not reuse the previous
            // run's flag or total.
            saveReport = false;
            builderTotal = 0.0;
            createReport();
        }

        private void createReport()
        {
            // Each click starts a new hidden Excel process. It is quit in every branch below
            // except when the user chooses to view the sheet, where it is left running and made
            // visible.
            Excel.Application excelApp = new Excel.ApplicationClass();
            Excel._Workbook xlBook = excelApp.Workbooks.Add(Missing.Value);
            Excel._Worksheet xlSheet = (Excel._Worksheet)xlBook.ActiveSheet;

            try
            {
                // Zoom must be off for FitToPages to apply, scaling the sheet to one page wide and
                // at most twenty pages tall. A failure here just keeps the default page setup.
                xlSheet.PageSetup.Zoom = false;
                xlSheet.PageSetup.FitToPagesWide = 1;
                xlSheet.PageSetup.FitToPagesTall = 20;
            }
            catch (Exception pageSetupError) { }
            //Header
            int row = 1;
            row = printHeadings(xlSheet, row);
            //Body
            row = printBody(xlSheet, row);
            //Total Amounts
            printFooter(xlSheet, row);
            excelApp.Visible = false;
            excelApp.UserControl = true;
            // False means no jobcard listed the chosen builder, including when nothing is
            // selected, so the sheet holds only headings and a zero total.
            if (!saveReport)
            {
                DialogResult result1 = MessageBox.Show("There are no outstanding payments for Builder. Would you like to view Excel report?",
                "No payments outstanding", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result1.Equals(DialogResult.No))
                {
                    xlBook.Close(false, Type.Missing, Type.Missing);
                    excelApp.Quit();
                }
                else
                {
                    try
                    {
                        System.Drawing.Bitmap wr = new System.Drawing.Bitmap(Resources.Logo);
                        if (System.IO.File.Exists(Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + Cache.RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + @"\Logo.jpg"))
                            xlSheet.Shapes.AddPicture(Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + Cache.RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + @"\Logo.jpg", MsoTriState.msoFalse, MsoTriState.msoCTrue, 5, 5, 180, 60);
                    }
                    catch { }
                    // Left running and visible so the user can inspect the sheet. It is still
                    // protected below, so cells cannot be edited from the Excel UI.
                    excelApp.Visible = true;
                    xlSheet.get_Range(xlSheet.Cells[1, 1], xlSheet.Cells[100, 100]).EntireColumn.AutoFit();
                    // UserInterfaceOnly true blocks edits from the Excel UI while still allowing
                    // automation code to change the sheet.
                    xlSheet.Protect("<SHEET_PROTECTION_PASSWORD>", xlSheet.ProtectDrawingObjects, true,
                        xlSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                }
            }
            else
            {
                try
                {
                    System.Drawing.Bitmap wr = new System.Drawing.Bitmap(Resources.Logo);
                    if (System.IO.File.Exists(Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + Cache.RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + @"\Logo.jpg"))
                        xlSheet.Shapes.AddPicture(Cache.RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + Cache.RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + @"\Logo.jpg", MsoTriState.msoFalse, MsoTriState.msoCTrue, 5, 5, 180, 60);
                }
                catch { }
                xlSheet.get_Range(xlSheet.Cells[1, 1], xlSheet.Cells[100, 100]).EntireColumn.AutoFit();
                xlSheet.Protect("<SHEET_PROTECTION_PASSWORD>", xlSheet.ProtectDrawingObjects, true,
                        xlSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                try
                {
                    // FileLocations is joined directly with the folder name, so it is expected to
                    // end with a path separator.
                    if (!Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"BuilderInvoices"))
                    {
                        Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "BuilderInvoices");
                    }
                    // The name is "Bulk", then the builder's combo text, then today's date. No
                    // extension is passed and Excel adds ".pdf", which the open call appends
                    // explicitly. A second run on the same day for the same builder targets the
                    // same name.
                    xlBook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF,
                        RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"BuilderInvoices\Bulk " +
                        comboBox1.Text + " " + DateTime.Now.ToString("yyyyMMdd"),
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    try
                    {
                        System.Diagnostics.Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations +
                            "BuilderInvoices" + @"\Bulk " +
                            comboBox1.Text + " " + DateTime.Now.ToString("yyyyMMdd") + ".pdf");
                    }
                    catch { }
                    finally
                    {
                        // Runs whether or not opening the PDF failed, so once the export succeeds
                        // the workbook is closed unsaved and Excel quit.
                        xlBook.Close(false, Type.Missing, Type.Missing);
                        excelApp.Quit();
                    }
                }
                catch (Exception error) 
                {
                    MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes the bold, bordered title block and returns 7. The builder title and franchise
        /// name go on rows 2 and 3, merged across E to J, and the date goes in G4 and H4. It
        /// borders A1:J5 and leaves row 6 blank. printBody writes its column headings on the
        /// returned row.
        /// </summary>
        private int printHeadings(Excel._Worksheet oSheet, int row)
        {
            row++;
            int column = 1;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 5] = "Invoice Builder bulk: " + comboBox1.Text;

            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).Font.Italic = true;
            oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;

            row++;
            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();

            row++;
            Excel.Range rangeFirstLine = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 10]);
            rangeFirstLine.BorderAround(Excel.XlLineStyle.xlContinuous,
                            Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            rangeFirstLine.Font.Bold = true;

            row++;//empty row before next one
            row++;

            int start = column;
            column--;
            return row;
        }

        /// <summary>
        /// Writes four column headings on the row given, then one row per matching jobcard, and
        /// returns the row after the last data row.
        /// </summary>
        private int printBody(Excel._Worksheet oSheet, int row)
        {
            
            oSheet.Cells[row, 1] = "ORDER#";
            oSheet.Cells[row, 2] = "QUANTITY M2";
            oSheet.Cells[row, 3] = "LABOUR";
            oSheet.Cells[row, 4] = "SAND";
            double sand = 0;
            Excel.Range rangeHeader = oSheet.get_Range(oSheet.Cells[row, 1],
                oSheet.Cells[row, 4]);
            rangeHeader.Select();
            rangeHeader.HorizontalAlignment = Excel.Constants.xlLeft;
            rangeHeader.Borders.Weight = Excel.XlBorderWeight.xlThin;
            rangeHeader.Borders.LineStyle = Excel.Constants.xlSolid;

            // This autofit sees only the headings; createReport autofits all columns again after
            // the data is in.
            rangeHeader.Cells.EntireColumn.AutoFit();
            row++;
            int start = row;
            int column = 1;
            // A null item, meaning nothing was picked from the list, skips the query and leaves
            // only the heading row.
            ComboBoxItem t = (ComboBoxItem)comboBox1.SelectedItem;
            if (t != null)
            {
                // Reads every non-deleted jobcard not yet builder-invoiced, then filters in code
                // by the builder list on each one.
                ArrayList jobcards = Cache.RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(),
                    "WHERE deleted = 'no' AND builder_invoiced = 0");
                if (jobcards.Count > 0)
                {
                    foreach (Jobcard jobcard in jobcards)
                    {
                        // builders holds ids separated by semicolons. Pieces that do not parse to
                        // a positive integer, such as an empty string after a trailing separator,
                        // are skipped. A jobcard listing the selected builder twice is written,
                        // and counted in the total, twice.
                        string bStr = jobcard.builders;
                        string[] builders = bStr.Split(';');
                        foreach (string builder_ in builders)
                        {
                            int builder = 0;
                            int.TryParse(builder_, out builder);
                            if (builder > 0)
                            {
                                // An id that yields no employee gives null and is skipped rather
                                // than stopping the report.
                                EmployeeWrapper employee = (EmployeeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Employees[builder];
                                if (employee != null)
                                {
                                    if (employee.employee.id == t.id)
                                    {
                                        saveReport = true;
                                        // Every non-deleted job on the order counts, with no
                                        // filter on labour or quantity.
                                        ArrayList jobs = Cache.RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Jobs(),
                                            "WHERE `order` = '" + jobcard.id + "' AND deleted = 'no'");
                                        double labour = 0;
                                        double size = 0;
                                        foreach (RaldeVik.Qservice.Jobs job in jobs)
                                        {
                                            labour += job.rands_labour;
                                            size += job.quantity;
                                            builderTotal += job.rands_labour;
                                        }
                                        //Sand
                                        ArrayList sands = RaldeVikCache.getCache().connect.retrieveAll(new Sand(),
                                            "WHERE deleted = 'no' AND jobcard = " + jobcard.id.ToString());
                                        double sandPrice = 0;
                                        foreach (Sand sandJob in sands)
                                        {
                                            sandPrice += sandJob.price * sandJob.load;
                                        }
                                        sand += sandPrice;

                                        oSheet.Cells[row, 1] = Cache.RaldeVikCache.getCache().RaldeVikWrapper.glob.region + jobcard.id.ToString();
                                        oSheet.Cells[row, 2] = size.ToString();
                                        oSheet.Cells[row, 3] = labour.ToString(); ;
                                        // Shown negative to match builderTotal, which has the sand
                                        // cost subtracted below.
                                        oSheet.Cells[row, 4] = "-" + sandPrice.ToString();

                                        builderTotal -= sandPrice;
                                        row++;
                                    }

                                }
                            }
                        }
                    }
                }
            }
            // row is already one past the last data row, so the grid includes one blank row. With
            // no data it borders just that single row.
            rangeHeader = oSheet.get_Range(oSheet.Cells[start, 1],
                oSheet.Cells[row, 4]);
            rangeHeader.Select();
            rangeHeader.HorizontalAlignment = Excel.Constants.xlLeft;
            rangeHeader.Borders.Weight = Excel.XlBorderWeight.xlThin;
            rangeHeader.Borders.LineStyle = Excel.Constants.xlSolid;
            return row;
        }

        private void printFooter(Excel._Worksheet oSheet, int row)
        {
            // Leaves one blank row below the bordered body before the total line.
            row++;
            oSheet.Cells[row, 1] = "TOTAL:";
            oSheet.Cells[row, 2] = "R" + builderTotal.ToString();
            // Cleared after printing; button1_Click also resets it before the next run.
            builderTotal = 0;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle =
                Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight =
                Excel.XlBorderWeight.xlThin;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Close carries DialogResult.Cancel as well as a click handler that closes the form. View
        /// has no DialogResult, so the form stays open after a report and another builder can be
        /// chosen.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PayBuilder));
            this.button2 = new Button();
            this.button1 = new Button();
            this.comboBox1 = new ComboBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Location = new Point(271, 39);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 18;
            this.button2.Text = "Close";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Location = new Point(190, 39);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 17;
            this.button1.Text = "View";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(91, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(255, 21);
            this.comboBox1.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(74, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Select builder:";
            // 
            // PayBuilder
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(357, 74);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PayBuilder";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Print Builder";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
