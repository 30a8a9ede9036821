/*
 * Builds a sale history report for one stock item chosen on this form and saves it as a PDF. The
 * Search button looks up the typed code and, on a single exact match, keeps the item in st; the
 * Report button refuses to run until st is set and then calls createReport. createReport drives
 * Excel through COM interop: printHeadings writes the title block and column headers and returns
 * the header row, printBody continues from that row with one line per sale, a per-rep count and a
 * total, then the sheet is protected, exported as PDF under the STOCKSALES folder and opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVik;
using RaldeVik.Cache;
using Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;
using System.Collections;
using System.Net.Mail;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;
using System.Diagnostics;

namespace RaldeVik.Reports
{
    public partial class StockSaleReport : Form
    {
        /// <summary>
        /// Item chosen by the last successful search; printHeadings and printBody both read it, so
        /// it must be non-null before createReport runs.
        /// </summary>
        private RaldeVik.Qservice.Stock st = null;

        public StockSaleReport()
        {
            InitializeComponent();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (textBox1.Text.Length > 0)
            {
                // Backslashes and single quotes are doubled before the text goes into the quoted
                // literal, so A'B is sent as 'A''B' and A\B as 'A\\B'. The box upper-cases input,
                // so the code always arrives in capitals.
                ArrayList alStocks = RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Stock(), "WHERE stock_code =  '" + textBox1.Text.Replace("\\", "\\\\").Replace("'", "''") + "'");

                // Only a single match selects the item; zero or several matches leave label4 and
                // st as an earlier search set them, so an older selection can still be reported.
                if (alStocks.Count == 1)
                {
                    RaldeVik.Qservice.Stock objStock = (RaldeVik.Qservice.Stock)alStocks[0];

                    label4.Text = objStock.stock_code + " - " + objStock.name;
                    st = objStock;
                }
            }
            else
                MessageBox.Show("No stock code selected");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // createReport is public and does not check st itself; this guard keeps the report
            // button from reaching it with no item chosen.
            if (st == null)
            {
                MessageBox.Show("No stock code selected");
                return;
            }
            this.createReport();
        }
        public void createReport()
        {
            Excel.Application excel;
            Excel._Workbook workbook;
            Excel._Worksheet worksheet;
            int count = 1;
            excel = new Excel.ApplicationClass();
            workbook = excel.Workbooks.Add(System.Reflection.Missing.Value);
            worksheet = (Excel._Worksheet)workbook.ActiveSheet;
            try
            {
                // Page setup failures are swallowed so the report still builds; the layout fits
                // the width to one page and allows up to ten pages tall.
                worksheet.PageSetup.Zoom = false;
                worksheet.PageSetup.FitToPagesWide = 1;
                worksheet.PageSetup.FitToPagesTall = 10;
                worksheet.PageSetup.Orientation = Excel.XlPageOrientation.xlPortrait;
            }
            catch (Exception vbex)
            {
            }

            count = 1;
            count = printHeadings(worksheet, count);
            count = printBody(worksheet, count);


            excel.UserControl = true;
            try
            {
                System.Drawing.Bitmap logobmp = new System.Drawing.Bitmap(RaldeVik.Properties.Resources.Logo);
                // The logo is added only if Logo.jpg exists under FileLocations plus subDirectory,
                // embedded rather than linked, 5 points from the top-left at 180 by 60 points; any
                // failure just leaves the sheet without it.
                if (System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    worksheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                }
            }
            catch
            {
            }

            worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[100, 100]).EntireColumn.AutoFit();

            // The fifth argument, UserInterfaceOnly, is true, so edits are blocked in the Excel
            // window while program code can still change the sheet; drawing and scenario
            // protection keep their current settings.
            worksheet.Protect("SHEET_PROTECT_PASSWORD", worksheet.ProtectDrawingObjects, true, worksheet.ProtectScenarios, true,
                                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                    Type.Missing, Type.Missing, Type.Missing);

            try
            {
                if (!System.IO.Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "STOCKSALES\\"))
                {
                    System.IO.Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "STOCKSALES");
                }
                // Minute-resolution timestamp, so a report at 14:05 ends in 1405 and two exports
                // in the same minute target the same file.
                String datetime = DateTime.Now.ToString("yyyy-MM-ddHHmm");

                // The name has no extension; after the workbook is closed unsaved and Excel quit,
                // the path with .pdf appended is opened with the default viewer.
                workbook.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "STOCKSALES\\" + "stockSale" + datetime, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                workbook.Close(false, Type.Missing, Type.Missing);
                excel.Quit();

                Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "STOCKSALES\\" + "stockSale" + datetime + ".pdf");
            }
            catch (Exception ex)
            {
                // A new Excel instance starts hidden, so on any failure here it is made visible
                // rather than left running unseen.
                excel.Visible = true;
            }
        }

        /// <summary>
        /// Writes the title block and column headers below row and returns the header row. With row
        /// 1: title at row 2, franchise name at 3, date at 4, a bold box around A1:F5, then headers
        /// on row 7, which is returned.
        /// </summary>
        private int printHeadings(Excel._Worksheet oSheet, int row)
        {
            row++;


            int col = 1;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 6]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 6]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 3] = "STOCK SALE HISTORY " + st.stock_code + " - " + st.name;
            row++;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 6]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 6]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 6]).Font.Italic = true;
            oSheet.Cells[row, 3] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;
            row++;

            oSheet.Cells[row, 3] = "Date: ";
            oSheet.Cells[row, 4] = DateTime.Today.ToShortDateString();
            row++;

            Excel.Range rng = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 6]);
            rng.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            rng.Font.Bold = true;

            row++;
            row++;
            
            int startcol = col;
            Excel.Range rng1 = oSheet.get_Range(oSheet.Cells[row, startcol], oSheet.Cells[row, 6]);
            rng1.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 6]).EntireColumn.AutoFit();

            rng1.Font.Bold = true;
            rng1.Select();
            rng1.HorizontalAlignment = Excel.Constants.xlLeft;
            rng1.Borders.Weight = Excel.XlBorderWeight.xlThin;
            rng1.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            rng1.Cells.EntireColumn.AutoFit();

            oSheet.Cells[row, col++] = "ORDER#";
            oSheet.Cells[row, col++] = "CLIENT";
            oSheet.Cells[row, col++] = "CONTRACT AMOUNT";
            oSheet.Cells[row, col++] = "OUTSTANDING";
            oSheet.Cells[row, col++] = "AMOUNT";
            oSheet.Cells[row, col++] = "SALES REP";
              
            // col ends one past the sixth header, so stepping back gives 6 and the styled range
            // spans columns 1 to 6 of the header row.
            col--;
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 6]).EntireColumn.AutoFit();
            if (col == 0) col = 1;
            rng = oSheet.get_Range(oSheet.Cells[row, startcol++], oSheet.Cells[row, col]);
            rng.Font.Bold = true;
            rng.Font.Bold = true;
            rng.Interior.Color = RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
            rng.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            rng.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;
            return row;
        }

        /// <summary>
        /// Writes one row per sale under the header, then a sales-rep summary and a total,
        /// returning the total's row. With no sales and header row 7: the summary heading lands on
        /// 9, the bordered block covers rows 8 to 11 and the total sits on row 12.
        /// </summary>
        private int printBody(Excel._Worksheet oSheet, int row)
        {
            // Holds each rep's name once per sale, so the list's first item is the name and its
            // Count is that rep's number of sales.
            Dictionary<String, ArrayList>  dict = new Dictionary<string, ArrayList>();
            row++;
            Excel.Range last;
            double totalsales = 0.00;
            // From is formatted at 00:00:01 and To at 23:59:59, so both end days are included.
            ArrayList stocksales = RaldeVikCache.getCache().connect.returnStockHistory(st.id,dtpFrom.Value.ToString("yyyy-MM-dd 00:00:01"),dtpTo.Value.ToString("yyyy-MM-dd 23:59:59"),tbArea.Text);

            int totrow = row;
            foreach (RaldeVik.Qservice.Stock_History_Report stockSale in stocksales)
            {
                int col = 1;
                oSheet.Cells[row, col++] = stockSale.id;
                oSheet.Cells[row, col++] = stockSale.client;
                // Amounts are written as text with an R prefix, so Excel does not treat these
                // cells as numbers.
                oSheet.Cells[row, col++] = "R" + stockSale.contract.ToString();
                oSheet.Cells[row, col++] = "R" + stockSale.outstanding.ToString();
                oSheet.Cells[row, col++] = "R" + stockSale.price.ToString();
                oSheet.Cells[row, col++] = stockSale.sales_rep;

                ArrayList al = null;
                // Example: reps A, B, A give A with two entries and B with one, printed below as 2
                // and 1. A null sales_rep makes ContainsKey throw, and nothing in this method
                // catches it.
                if (!dict.ContainsKey(stockSale.sales_rep))
                {
                    ArrayList x = new ArrayList();
                    x.Add(stockSale.sales_rep);
                    dict.Add(stockSale.sales_rep, x);
                }
                else
                {
                    al = dict[stockSale.sales_rep];
                    al.Add(stockSale.sales_rep);
                }
                // The total sums price, the AMOUNT column, not contract or outstanding.
                totalsales += stockSale.price;
                row++;
            }

            row++;
            last = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 2]);
            last.Select();
            last.Interior.Color = System.Drawing.Color.LightBlue;
            oSheet.Cells[row, 1] = "SALES REP";
            oSheet.Cells[row, 2] = "AMOUNT OF SALES";
            row++;
            // Summary rows follow the dictionary's enumeration order, not sorted by name or count.
            foreach (ArrayList al in dict.Values)
            {
                oSheet.Cells[row, 1] = al[0];
                oSheet.Cells[row, 2] = al.Count;
                row++;
            }
            row++;
            // Borders run from the first sale row through the blank row after the summary, across
            // all six columns.
            last = oSheet.get_Range(oSheet.Cells[totrow, 1], oSheet.Cells[row, 6]);
            last.Select();
            last.HorizontalAlignment = Excel.Constants.xlLeft;
            last.Borders.Weight = Excel.XlBorderWeight.xlThin;
            last.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            last.Cells.EntireColumn.AutoFit();
           row++;
           last = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 2]);
            last.Select();
            last.HorizontalAlignment = Excel.Constants.xlRight;
            last.Borders.Weight = Excel.XlBorderWeight.xlThin;
            last.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            last.Cells.EntireColumn.AutoFit();
            last.Font.Bold = true;
            last.Interior.Color = System.Drawing.Color.LightGray;
            oSheet.Cells[row, 2] = "TOTAL:"; 
            
            last = oSheet.get_Range(oSheet.Cells[row, 3], oSheet.Cells[row, 3]);
            last.Select();
            last.HorizontalAlignment = Excel.Constants.xlLeft;
            last.Borders.Weight = Excel.XlBorderWeight.xlThin;
            last.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            last.Cells.EntireColumn.AutoFit();
            // The label sits in column B and the value in C, formatted from the total's text by
            // the wrapper's returnPriceInRands and prefixed with R.
            oSheet.Cells[row, 3] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(totalsales.ToString());

            return row;
        }
    }
}
