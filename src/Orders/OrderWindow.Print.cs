using System;
using System.Drawing;
using System.Windows.Forms;
using SELTEZA.Grid;
using System.Collections;
using Excel = Microsoft.Office.Interop.Excel;
using RaldeVik.Cache;
using RaldeVik.Properties;
using RaldeVik.Qservice;
using _Excel = Microsoft.Office.Interop.Excel;


namespace RaldeVik.Orders
{
    public partial class OrderWindow : Form
    {
        /// <summary>
        /// This grid supplies the main stock table in printBodyPRINT. The field below it supplies
        /// the extras table.
        /// </summary>
        private SELTEZAGrid stockInOrderGrid;
        private SELTEZAGrid ExtraStockInOrder_grid;
        private TextBox tbContractDate;
        private TextBox tbDueDate;
        private TextBox tbPendingUntil;
        private TextBox tbStartingDate;
        private TextBox tbBricksOnSite;
        private TextBox tbApprovalDate;
        private Label lblDepositPaid;
        private Label lblTotalPaid;
        private Label lblVAT;
        private Label lblTotalOPutstanding;
        private ComboBox cbAllocatedToSalesRep;
        private Label lblRepSMetres;
        // BODY PRINT
        private int printBodyPRINT(Excel._Worksheet oSheet, int row)
        {
            //Add a empty space
            row++;
            //#################################################################################################
            //DATES ROW
            //DATES LABEL
            //SPACE ONE
            Excel.Range myRange1 = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 2]);
            // The section uses four label/value column pairs: 1–2, 4–5, 7–8 and 10–11. Columns 3,
            // 6 and 9 stay empty as gaps.
            myRange1.Font.Bold = true;
            myRange1.Font.Bold = true; //set Bold
            myRange1.MergeCells = true; //combine cells
            myRange1.Interior.Color = System.Drawing.Color.LightGray;
            myRange1.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter; //center the string to the cell
            oSheet.Cells[row, 1] = "DATES";
            //SPACE TWO
            myRange1 = oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]);
            myRange1.Font.Bold = true;
            myRange1.Font.Bold = true; //set Bold
            myRange1.MergeCells = true; //combine cells
            myRange1.Interior.Color = System.Drawing.Color.LightGray;
            myRange1.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter; //center the string to the cell
            oSheet.Cells[row, 4] = "SALVAGE METRES";
            //SPACE THREE
            myRange1 = oSheet.get_Range(oSheet.Cells[row, 7], oSheet.Cells[row, 8]);
            myRange1.Font.Bold = true;
            myRange1.Font.Bold = true; //set Bold
            myRange1.MergeCells = true; //combine cells
            myRange1.Interior.Color = System.Drawing.Color.LightGray;
            myRange1.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter; //center the string to the cell
            oSheet.Cells[row, 7] = "CONTRACT/PROFITS";
            myRange1 = oSheet.get_Range(oSheet.Cells[row, 10], oSheet.Cells[row, 11]);
            myRange1.Font.Bold = true;
            myRange1.Font.Bold = true; //set Bold
            myRange1.MergeCells = true; //combine cells
            myRange1.Interior.Color = System.Drawing.Color.LightGray;
            myRange1.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter; //center the string to the cell
            //SPACE FOUR
            oSheet.Cells[row, 10] = "COMMISSION";
            // This right-aligns column 11 from the eighth row below these headings through the
            // sixteenth.
            myRange1 = oSheet.get_Range(oSheet.Cells[row + 8, 11], oSheet.Cells[row + 16, 11]);
            myRange1.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight; //right the string to the cell
            //#################################################################################################

            //Inc row count
            row++;
            //#################################################################################################
            //Contract date:          01/01/2009  Actual Metres:              600   Paving Total:        R 10 000       Paving:                 R 1 234.00
            //DATA ROW 1

            oSheet.Cells[row, 1] = "Contract date: ";
            oSheet.Cells[row, 2] = tbContractDate.Text;

            oSheet.Cells[row, 4] = "Actual Metres: ";
            oSheet.Cells[row, 5] = lblActualMetres.Text;

            oSheet.Cells[row, 7] = "Paving Total: ";
            oSheet.Cells[row, 8] = lblPavingTotal.Text;

            oSheet.Cells[row, 10] = "Paving: ";
            oSheet.Cells[row, 11] = lblPavingComm.Text;
            //#################################################################################################
            //Inc row count
            row++;
            //#################################################################################################
            //Approval date:          01/02/2009          Rep S Metres:               -20  Extra Total:        R 5 000       Extra:                  R 9 753.00
            //DATA ROW 2
            oSheet.Cells[row, 1] = "Approval date: ";
            oSheet.Cells[row, 2] = tbApprovalDate.Text;

            oSheet.Cells[row, 4] = "Rep S Metres: ";
            oSheet.Cells[row, 5] = lblRepSMetres.Text;

            oSheet.Cells[row, 7] = "Extra Total: ";
            oSheet.Cells[row, 8] = lblExtraTotal.Text;

            oSheet.Cells[row, 10] = "Extra: ";
            oSheet.Cells[row, 11] = lblExtraComm.Text;
            //#################################################################################################
            //Inc row count
            row++;
            //#################################################################################################
            //Bricks on site:         N               Discount Given:         5%        Sale Price:             11 456.00       over Quote:             R 12 345.00
            //DATA ROW 3
            oSheet.Cells[row, 1] = "Bricks on site: ";
            oSheet.Cells[row, 2] = tbBricksOnSite.Text;

            oSheet.Cells[row, 4] = "Discount Given: ";
            oSheet.Cells[row, 5] = lblDiscountGiven.Text;

            oSheet.Cells[row, 7] = "Sale Price: ";
            oSheet.Cells[row, 8] = lblDSalePrice.Text;

            oSheet.Cells[row, 10] = "Over Quote: ";
            oSheet.Cells[row, 11] = lblOverQuote.Text;
            //#################################################################################################
            //Inc row count
            row++;
            //#################################################################################################
            //Starting date:      01/03/2009                          VAT:                 1176        Extra %:                15
            //DATA ROW 4
            oSheet.Cells[row, 1] = "Starting date: ";
            oSheet.Cells[row, 2] = tbStartingDate.Text;


            oSheet.Cells[row, 7] = "VAT: ";
            oSheet.Cells[row, 8] = lblVAT.Text;

            oSheet.Cells[row, 10] = "Extra %: ";
            // Extra % prints "0" unless the extra percentage is approved.
            oSheet.Cells[row, 11] = this.cbApproveExtraPercent.Checked ? lblExtraPercent.Text : "0";
            //#################################################################################################
            //Inc row count
            row++;
            //#################################################################################################
            //Complete date:      01/04/2009                          SALES REP                           Contract Price:         10 000.00   Total:                  R 10 234.00
            //DATA ROW 5
            oSheet.Cells[row, 1] = "Complete date: ";
            oSheet.Cells[row, 2] = tbCompletionDate.Text;

            myRange1 = oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]);
            myRange1.Font.Bold = true;
            myRange1.Font.Bold = true; //set Bold
            myRange1.MergeCells = true; //combine cells
            myRange1.Interior.Color = System.Drawing.Color.LightGray;
            myRange1.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter; //center the string to the cell
            oSheet.Cells[row, 4] = "SALES REP";

            oSheet.Cells[row, 7] = "Contract Price: ";
            oSheet.Cells[row, 8] = lblContractPrice.Text;

            oSheet.Cells[row, 10] = "Total: ";
            oSheet.Cells[row, 11] = lblTotalComm.Text;
            //#################################################################################################
            //Inc row count
            row++;
            //#################################################################################################
            //Pending until:      01/05/2009
            //DATA ROW 6
            oSheet.Cells[row, 1] = "Pending until: ";
            oSheet.Cells[row, 2] = tbPendingUntil.Text;

            myRange1 = oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]);
            myRange1.MergeCells = true; //combine cells
            myRange1.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter; //center the string to the cell
            oSheet.Cells[row, 4] = this.cbAllocatedToSalesRep.Text;

            oSheet.Cells[row, 7] = "Total Paid: ";
            oSheet.Cells[row, 8] = lblTotalPaid.Text;

            oSheet.Cells[row, 10] = "FU: ";
            oSheet.Cells[row, 11] = lblFu.Text;
            //#################################################################################################
            //Inc row count
            row++;
            //#################################################################################################
            //Request date:       01/06/2009                                                          Total Outstanding:       R 12 130.00   Total Override:        R 13 456.00
            //DATA ROW 7
            oSheet.Cells[row, 1] = "Request date: ";
            oSheet.Cells[row, 2] = tbDueDate.Text;


            oSheet.Cells[row, 7] = "Total Outstanding: ";
            oSheet.Cells[row, 8] = lblTotalOPutstanding.Text;

            oSheet.Cells[row, 10] = "Total Override: ";
            oSheet.Cells[row, 11] = lblTotalOverride.Text;
            //#################################################################################################
            //Inc row count
            row++;
            //#################################################################################################
            //                                                                                        Total Construction:      R 12 130.00   Deposit Paid:           R 12 340.00
            //DATA ROW 8

            oSheet.Cells[row, 10] = "Total Construction: ";
            oSheet.Cells[row, 11] = LblTotalConstruction.Text;

            oSheet.Cells[row, 7] = "Deposit Paid: ";
            oSheet.Cells[row, 8] = lblDepositPaid.Text;
            //#################################################################################################
            //EMPTY DATA ROW PROCESS IS: 
            //Inc row count
            row++;
            // Three increments leave two blank rows before the stock table labels.
            row++;
            row++;
            //#################################################################################################

            //#################################################################################################
            //CCC   OOO   DDD    EEEEE
            //C    O   O   D  D   E
            //C    O   O   D   D  E
            //CCC   OOO   DDDD   EEEEE

            //
            // INCLUDE COLUMN LABELS
            //

            int colCount = 1;
            // colCount ends one past the last label, so colCount − 1 is the last label column (8
            // here).
            oSheet.Cells[row, colCount++] = ("CODE");
            oSheet.Cells[row, colCount++] = ("M2");
            oSheet.Cells[row, colCount++] = ("WAST");
            oSheet.Cells[row, colCount++] = ("DISC%");
            oSheet.Cells[row, colCount++] = ("BAl DC %");
            oSheet.Cells[row, colCount++] = ("BAL R");
            oSheet.Cells[row, colCount++] = ("PER M2 R");
            oSheet.Cells[row, colCount++] = ("SALE PRICE");

            //
            // MAKE SURE THE LABELS ARE FORMATTED PROPERLY
            //
            myRange1 = oSheet.get_Range(
                                            oSheet.Cells[row, 1],
                                            oSheet.Cells[row, (colCount - 1)]);

            myRange1.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;

            myRange1.Font.Bold = true;
            myRange1.Borders.Weight = Excel.XlBorderWeight.xlMedium;
            myRange1.Borders.LineStyle = Excel.XlLineStyle.xlContinuous; //BORDER AROUND EACH CELL
            myRange1.Interior.Color = System.Drawing.Color.LightGray;

            //
            // PRINT THE VALUES
            //
            row++;

            // Every item must be a Jobs instance, because the foreach casts each element.
            ArrayList al = this.stockInOrderGrid.getObjectsForPrintAllDetails();

            // r marks the first data row, so the table range can be formatted after the loop.
            int r = row;
            int c = 1;

            foreach (Jobs j in al)
            {
                oSheet.Cells[row, c++] = j.stock_code.ToString();
                oSheet.Cells[row, c++] = j.quantity.ToString() + "m2";
                oSheet.Cells[row, c++] = j.wastage_quantity.ToString() + "m2";
                oSheet.Cells[row, c++] = j.discount.ToString() + "%";
                oSheet.Cells[row, c++] = j.balanced_to_percent.ToString() + "%";
                oSheet.Cells[row, c++] = "R" + j.balanced_to_new_job_price.ToString();
                oSheet.Cells[row, c++] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(j.stock_to_order_price.ToString());
                oSheet.Cells[row, c++] = "R" + j.total_price.ToString();

                // The column resets to 1 for each item, and the row advances by one.
                c = 1;
                row++;
            }

            // 
            // Make sure that all is formatted
            //
            myRange1 = oSheet.get_Range(
                                           oSheet.Cells[r, 1],
                                           oSheet.Cells[row - 1, 8]);
            // If the grid is empty, row − 1 is the label row, so this range covers the label row
            // and the blank row below it.
            myRange1.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
            myRange1.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight; //right the string to the cell
            myRange1.Borders.Weight = Excel.XlBorderWeight.xlThin;
            myRange1.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;

            // Two increments leave one blank row between the two tables.
            row++;
            row++;
            //#################################################################################################

            //#################################################################################################
            //EEEEE  X   X  TTTTTTT 	RRRR    AAA
            //E       X X        T 	R  R   A   A
            //E	       X 	      T 	R  R   A   A
            //EEEE    X X	      T 	RRRR   A   A
            //E      X   X	      T 	R  R   AAAAA
            //E     X     X	      T 	R   R  A   A
            //EEEEE X       X	      T 	R    R A   A	

            colCount = 1;
            oSheet.Cells[row, colCount++] = ("CODE");
            oSheet.Cells[row, colCount++] = ("QUANT");
            oSheet.Cells[row, colCount++] = ("PER M2 R");
            oSheet.Cells[row, colCount++] = ("SALE PRICE");

            //
            // MAKE SURE THE LABELS ARE FORMATTED PROPERLY
            //
            myRange1 = oSheet.get_Range(
                                            oSheet.Cells[row, 1],
                                            oSheet.Cells[row, (colCount - 1)]);

            myRange1.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;

            myRange1.Font.Bold = true;
            myRange1.Borders.Weight = Excel.XlBorderWeight.xlMedium;
            myRange1.Borders.LineStyle = Excel.XlLineStyle.xlContinuous; //BORDER AROUND EACH CELL
            myRange1.Interior.Color = System.Drawing.Color.LightGray;

            //
            // PRINT THE VALUES
            //
            row++;

            // The extras table has four columns. Both prices are shown through returnPriceInRands.
            al = this.ExtraStockInOrder_grid.getObjectsForPrintAllDetails();

            r = row;
            c = 1;

            foreach (Jobs j in al)
            {
                oSheet.Cells[row, c++] = j.stock_code.ToString();
                oSheet.Cells[row, c++] = j.quantity.ToString();
                oSheet.Cells[row, c++] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(j.stock_to_order_price.ToString());
                oSheet.Cells[row, c++] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(j.total_price.ToString());

                c = 1;
                row++;
            }

            // 
            // Make sure that all is formatted
            //
            myRange1 = oSheet.get_Range(
                                           oSheet.Cells[r, 1],
                                           oSheet.Cells[row - 1, 4]);
            // As above, an empty extras grid makes this range take in its label row.
            myRange1.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
            myRange1.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight; //right the string to the cell
            myRange1.Borders.Weight = Excel.XlBorderWeight.xlThin;
            myRange1.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            //#################################################################################################


            myRange1 = oSheet.get_Range(oSheet.Cells[9, 1], oSheet.Cells[row, 11]); //select the cells to format
            // This runs after both tables, so from row 9 down it replaces the centred alignment of
            // the column labels. Any alignment that must survive has to be set after this.
            myRange1.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight; //right the string to the cell

            // These absolute rows 8 to 16 line up only when the section headings land on sheet row
            // 8, that is, when this method is called with row 7.
            myRange1 = oSheet.get_Range(oSheet.Cells[8, 1], oSheet.Cells[15, 2]); //select the cells to format
            myRange1.Borders.Weight = Excel.XlBorderWeight.xlThin;
            myRange1.Borders.LineStyle = Excel.XlLineStyle.xlContinuous; //BORDER AROUND EACH CELL

            // This covers the same block one row deeper, through data row 8 on row 16.
            myRange1 = oSheet.get_Range(oSheet.Cells[8, 1], oSheet.Cells[16, 2]); //select the cells to format
            myRange1.Borders.Weight = Excel.XlBorderWeight.xlThin;
            myRange1.Borders.LineStyle = Excel.XlLineStyle.xlContinuous; //BORDER AROUND EACH CELL

            myRange1 = oSheet.get_Range(oSheet.Cells[8, 4], oSheet.Cells[16, 5]); //select the cells to format
            myRange1.Borders.Weight = Excel.XlBorderWeight.xlThin;
            myRange1.Borders.LineStyle = Excel.XlLineStyle.xlContinuous; //BORDER AROUND EACH CELL

            myRange1 = oSheet.get_Range(oSheet.Cells[8, 7], oSheet.Cells[16, 8]); //select the cells to format
            myRange1.Borders.Weight = Excel.XlBorderWeight.xlThin;
            myRange1.Borders.LineStyle = Excel.XlLineStyle.xlContinuous; //BORDER AROUND EACH CELL

            myRange1 = oSheet.get_Range(oSheet.Cells[8, 10], oSheet.Cells[16, 11]); //select the cells to format
            myRange1.Borders.Weight = Excel.XlBorderWeight.xlThin;
            myRange1.Borders.LineStyle = Excel.XlLineStyle.xlContinuous; //BORDER AROUND EACH CELL

            // This returns the row just past the last extras row.
            return row;
        }
    }
}
