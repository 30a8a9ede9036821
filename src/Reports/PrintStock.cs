/*
 * Builds the price list in a new Excel sheet, exports it as a PDF under FileLocations\PriceList,
 * and opens it. createReport writes a bold title row. Next comes one block per supplier from
 * getSuppliersCB, with five price columns taken from that supplier's stock list. Then comes one
 * block per extra supplier with a single price column, whose items are found by scanning the whole
 * cached stock dictionary. Both kinds of block write only items marked print on list and not
 * discontinued. Excel is closed without saving and quit in a finally block.
 */
using System;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Orders;
using RaldeVik.Qservice;

namespace RaldeVik.Reports
{
    // The price list: every stock item marked "Print on list", by supplier, in Excel exported to PDF.
    public class PrintStock : Form
    {
        public PrintStock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a wait cursor while createReport builds and exports the list, then closes the
        /// dialog once it returns.
        /// </summary>
        private void btn_print_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            createReport();
            this.Cursor = Cursors.Default;
            Close();
        }

        public void createReport()
        {
            Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Microsoft.Office.Interop.Excel._Workbook oWB = (Microsoft.Office.Interop.Excel._Workbook)(oXL.Workbooks.Add(System.Reflection.Missing.Value));
            Microsoft.Office.Interop.Excel._Worksheet oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.ActiveSheet;
            RaldeVikWrapper wrapper = RaldeVikCache.getCache().RaldeVikWrapper;

            // row holds the last row written, and each block begins by incrementing it. The first
            // heading therefore lands in row 3 with row 2 blank. After each block, the trailing
            // increment plus the next heading's increment leave exactly one blank row between
            // blocks.
            int row = 1;
            oSheet.Cells[row, 1] = "Price List";
            oSheet.Cells[row, 3] = wrapper.FranchiseName;
            oSheet.Cells[row, 6] = "Date: ";
            oSheet.Cells[row, 7] = DateTime.Today.ToShortDateString();
            // Bolds columns 1 to 9, the full width of the price table.
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 9]).Font.Bold = true;
            row++;

            foreach (ComboBoxItem item in wrapper.getSuppliersCB())
            {
                row++;
                oSheet.Cells[row, 1] = item.text;
                // Headings for the five prices each item row fills below, in the same columns 5 to
                // 9.
                oSheet.Cells[row, 5] = "0%";
                oSheet.Cells[row, 6] = "5%";
                oSheet.Cells[row, 7] = "10%";
                oSheet.Cells[row, 8] = "15%";
                oSheet.Cells[row, 9] = "Commercial";
                oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 9]).Font.Bold = true;
                foreach (ComboBoxItem stockItem in wrapper.getStockCB(item.id))
                {
                    // Each combo item's tag must be a StockWrapper; any other tag makes this cast
                    // throw.
                    Stock stock = ((StockWrapper)stockItem.tag).stock;
                    // Skipped items use no row, so a supplier with nothing to print shows only its
                    // heading line.
                    if (stock.print_on_list == 0 || stock.discontinued == 1)
                        continue;
                    row++;
                    oSheet.Cells[row, 1] = stock.stock_code;
                    oSheet.Cells[row, 2] = stock.type;
                    oSheet.Cells[row, 3] = stock.colour;
                    oSheet.Cells[row, 4] = stock.size;
                    // Each price is converted to a string and formatted by returnPriceInRands, and
                    // the cell holds whatever that method returns.
                    oSheet.Cells[row, 5] = wrapper.returnPriceInRands(stock.price_at_0.ToString());
                    oSheet.Cells[row, 6] = wrapper.returnPriceInRands(stock.price_at_5.ToString());
                    oSheet.Cells[row, 7] = wrapper.returnPriceInRands(stock.price_at_10.ToString());
                    oSheet.Cells[row, 8] = wrapper.returnPriceInRands(stock.price_at_15.ToString());
                    oSheet.Cells[row, 9] = wrapper.returnPriceInRands(stock.comm_price.ToString());
                }
                row++;
            }

            // Extra suppliers get a single Price column. Their items come from scanning every
            // entry of wrapper.Stock for a supplier equal to the combo item's id, not from
            // getStockCB.
            foreach (ComboBoxItem item in wrapper.getExtraSuppliersCB())
            {
                row++;
                oSheet.Cells[row, 1] = item.text;
                oSheet.Cells[row, 5] = "Price";
                oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 9]).Font.Bold = true;
                foreach (StockWrapper stockWrap in wrapper.Stock.Values)
                {
                    Stock stock = stockWrap.stock;
                    if (stock.supplier != item.id || stock.print_on_list == 0 || stock.discontinued == 1)
                        continue;
                    row++;
                    oSheet.Cells[row, 1] = stock.stock_code;
                    // This block shows the name in column 2 and leaves column 4 (size) empty,
                    // where the supplier block shows type and size.
                    oSheet.Cells[row, 2] = stock.name;
                    oSheet.Cells[row, 3] = stock.colour;
                    oSheet.Cells[row, 5] = wrapper.returnPriceInRands(stock.price_at_0.ToString());
                }
                row++;
            }

            // AutoFit covers columns 1 to 9 from the title down to the last row, so widths follow
            // the longest text written in each column.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 9]).EntireColumn.AutoFit();
            oXL.Visible = false;
            oXL.UserControl = true;

            try
            {
                // The check uses a trailing backslash and the create call does not, but both name
                // the same folder under FileLocations.
                if (!System.IO.Directory.Exists(wrapper.FileLocations + "PriceList\\"))
                {
                    System.IO.Directory.CreateDirectory(wrapper.FileLocations + "PriceList");
                }
                // The stamp runs to the minute with no separator between day and hour, so two
                // prints in the same minute get the same name.
                string file = wrapper.FileLocations + "PriceList\\PriceList " + DateTime.Now.ToString("yyyy-MM-ddHHmm");
                oWB.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, file, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // Opened as file plus .pdf, since the export was given the name without an
                // extension. Any error here or in the export lands in the empty catch, so nothing
                // is shown to the user.
                System.Diagnostics.Process.Start(file + ".pdf");
            }
            catch (Exception e) { }
            finally
            {
                // Runs whether or not the export worked, so Excel never stays open after a print.
                oWB.Close(false, Type.Missing, Type.Missing);
                oXL.Quit();
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btn_print = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 30);
            this.label1.Text = "Print the price list of all stock marked \"Print on list\".";
            // 
            // btn_print
            // 
            this.btn_print.Location = new System.Drawing.Point(116, 55);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(75, 23);
            this.btn_print.TabIndex = 0;
            this.btn_print.Text = "Print";
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.Location = new System.Drawing.Point(197, 55);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 1;
            this.btn_close.Text = "Close";
            // 
            // PrintStock
            // 
            this.AcceptButton = this.btn_print;
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(284, 90);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_print);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PrintStock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Price List";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_print;
        private System.Windows.Forms.Button btn_close;
    }
}
