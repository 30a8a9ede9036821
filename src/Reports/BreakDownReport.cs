/*
 * Builds an Excel breakdown sheet for one job card through Office Interop. createReport loads the
 * job card's non-deleted Jobs, opens a new visible workbook, then calls printHeadings and
 * printBody in that order, passing the current row number from one to the next. printHeadings
 * writes the title block and puts the column header row at row 7, so printBody's first job row is
 * 8. printBody's hard-coded SUM ranges and border range depend on that row 8 start. printBody then
 * writes one row per job, an extra-approved row, a SUM totals row, a paid row built from order
 * stock, payments and job card flags, and a remaining row of formulas. It ends with a contract,
 * costs, paid and profit summary whose formulas point back to earlier rows by fixed offsets.
 */
using RaldeVik.Cache;
using RaldeVik.Qservice;
using RaldeVik.Properties;
using Microsoft.Office.Interop.Excel;
using System.Collections;
using System;
using System.Reflection;
using Microsoft.Office.Core;
using System.IO;
using System.Drawing;
using System.Globalization;

namespace RaldeVik.Reports
{
    /// <summary>
    /// Holds no state; each createReport call starts its own Excel instance and workbook and leaves
    /// it open for the user without saving it.
    /// </summary>
    class BreakDownReport
    {
        /// <summary>
        /// The argument must be a Jobcard, since it is cast straight away; its id selects the jobs,
        /// order stock and payments shown.
        /// </summary>
        public void createReport(object card)
        {
            Jobcard cards = (Jobcard)card;

            // Backticks quote the order column name inside the filter text.
            ArrayList list = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE deleted ='no' AND `order` = " + cards.id.ToString());

            //Start Excel and get Application object.
            Microsoft.Office.Interop.Excel.Application oXL = new
            Microsoft.Office.Interop.Excel.ApplicationClass();

            _Workbook wb = oXL.Workbooks.Add(Missing.Value);
            _Worksheet oSheet = (_Worksheet)wb.ActiveSheet;

            // Zoom must be false for the FitToPages settings to apply: one page wide, at most ten
            // tall. Any failure here is ignored so the report still builds.
            try
            {
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception) { }
            // Row numbers are threaded through the helpers: printHeadings turns 1 into 7 and
            // printBody continues from there.
            int row = 1;

            row = printHeadings(oSheet, row);
            row = printBody(oSheet, row, list, cards);

            //Show the whole thing
            oXL.Visible = true;
            // Hands the Excel instance to the user so it stays open once this method returns.
            oXL.UserControl = true;

            try
            {
                Bitmap bm = new Bitmap(RaldeVik.Properties.Resources.Logo);

                // The logo is added only when Logo.jpg exists under the wrapper's FileLocations
                // plus subDirectory. It is placed at 5,5 points with a size of 180 by 60, over the
                // top-left of the title block. Errors are swallowed.
                if (File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg", MsoTriState.msoFalse, MsoTriState.msoTrue, 5, 5, 180, 60);
                }
            }
            catch { }

            // Autofit runs after every cell has been written, so widths match the final content of
            // the first 100 columns.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();

            try
            {
            }
            catch (Exception) { }
        }
        /***************************************************************************************************************/
        private int printHeadings(_Worksheet oSheet, int row)
        {
            // Row 1 stays blank above the title. The title goes on row 2, the franchise name on
            // row 3 and the date on row 4. The method returns 7, the column header row.
            row++;
            int col = 1;
         
            // Column offsets are written as 1 + n, so 1 + 4 is column E; the title is merged and
            // centred across E to K.
            oSheet.get_Range(oSheet.Cells[row, 1 + 4], oSheet.Cells[row, 1 + 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 1 + 4], oSheet.Cells[row, 1 + 10]).HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
            oSheet.Cells[row,1 + 4] = "Breakdown";
            row++;
            oSheet.get_Range(oSheet.Cells[row, 1 + 4], oSheet.Cells[row, 1 + 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 1 + 4], oSheet.Cells[row, 1 + 10]).HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
            oSheet.get_Range(oSheet.Cells[row, 1+ 4], oSheet.Cells[row, 1 + 10]).Font.Italic = true;
            oSheet.Cells[row, 1 + 4] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;

            row++;

            oSheet.Cells[row, 1 + 6] = "Date: ";
            // The date uses the machine's current culture short date format.
            oSheet.Cells[row, 1 + 7] = System.DateTime.Today.ToShortDateString();

            row++;

            // The box runs from A1 to K5, so the blank row 1 and the empty row 5 fall inside the
            // bold bordered heading block.
            var range = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 1 + 10]);
            range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                            Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                            Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            range.Font.Bold = true;
            row++;

            // Row 6 is left as a gap, and row 7 becomes the column header row.
            row++;

            int start = col;

            var range5 = oSheet.get_Range(oSheet.Cells[row, start], oSheet.Cells[row, 1 + 10]);
            range5.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                           Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                           Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            // The range spans row 7 up to row 1 and is used only to autofit whole columns A to K.
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 11]).EntireColumn.AutoFit();

            range5.Font.Bold = true;
            range5.Select();
            range5.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            range5.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range5.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            range5.Cells.EntireColumn.AutoFit();

            oSheet.Cells[row, col++] = "ORDER#";
            oSheet.Cells[row, col++] = "STOCK CODE";
            oSheet.Cells[row, col++] = "RANDS BRICK";
            oSheet.Cells[row, col++] = "RANDS WASTAGE";
            oSheet.Cells[row, col++] = "CONSTRUCTION";
            oSheet.Cells[row, col++] = "FUNDS";
            oSheet.Cells[row, col++] = "LABOUR";
            oSheet.Cells[row, col++] = "CARTAGE";
            oSheet.Cells[row, col++] = "COMM";
            oSheet.Cells[row, col++] = "OVERRIDE";
            oSheet.Cells[row, col++] = "PROFIT";

            // Each header write advances col past the cell it writes, so col ends at 12 and is
            // stepped back to 11, the last column written.
            col--;

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 11]).EntireColumn.AutoFit();

            if (col == 0)
                col = 1;

            // start++ passes 1 and only increments afterwards, so the coloured header band covers
            // A7 to K7.
            range = oSheet.get_Range(oSheet.Cells[row, start++], oSheet.Cells[row, col]);

            range.Font.Bold = true;
            range.Font.Bold = true;
            range.Interior.Color = RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
            range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;

            return row;
        }

        private int printBody(_Worksheet oSheet, int row, ArrayList list, object card)
        {
            Jobcard cards = (Jobcard)card;
            // The order wrapper is looked up by the job card id; its stock map is then indexed by
            // each job's id.
            OrderWrapper order = (OrderWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Orders[cards.id];

            // Moves from the header row 7 to row 8, where job rows start and where the totals
            // formulas and borders begin.
            row++;

            double tru_total = 0;
            double tru_profit = 0;
            double fu_other = 0;
            double fu = 0;
            double profit = cards.total_fu;
            // Collects each job's actual_override so the extra-approved row can show the part of
            // the card's override not yet covered by jobs.
            double override_amounts = 0;

            foreach (Jobs jobs in list)
            {
                ArrayList orders = (ArrayList)RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + jobs.id.ToString() + " AND is_rubble = 1");

                if (orders.Count > 0)
                {
                    foreach (Order_Stock stocks in orders)
                    {
                        if (stocks.rubble_order - stocks.quantity > 0)
                        {
                            double slf = ((stocks.cartage + stocks.price) / stocks.quantity);
                            double slf_vat = (((stocks.cartage + stocks.price) / stocks.quantity) / 100) * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(cards);

                            slf_vat = (double)(Math.Round((decimal)slf_vat, 2, MidpointRounding.AwayFromZero));
                            slf += slf_vat;

                            tru_total += slf * (stocks.rubble_order - stocks.quantity);
                        }
                    }
                     
                }

                double rands_brick = 0;
                double final_price = 0;
                double final_rands_brick = 0;
                double rands_brick_in_rands = 0;

                // A job with no stock entry in the order gets a brick value of 0.
                stock_as_is stock = (stock_as_is)order.stock[jobs.id];

                if (stock != null)
                {
                    // Brick value counts only for jobs that are neither profit-only nor FU. For
                    // example, rands_brick 12.5 times quantity 400 gives 5000 in column C.
                    if (stock.profit_only == 0 && jobs.fu == 0)
                        rands_brick_in_rands += stock.rands_brick * jobs.quantity;
                }

                // For an FU job, actual_comm is overwritten on the job object with the negative of
                // rands_brick, e.g. 300 becomes -300. The commission check below then picks that
                // value unless rands_brick was 0.
                if (jobs.fu == 1)
                {
                    fu += cards.total_fu;
                    final_rands_brick += cards.total_fu;
                    jobs.actual_comm = ( 0 - jobs.rands_brick);
                    oSheet.Cells[row, 1] = jobs.order.ToString() + " FU";
                }
                else
                {
                    oSheet.Cells[row, 1] = jobs.order;
                }
                oSheet.Cells[row, 1 + 1] = jobs.stock_code;
                oSheet.Cells[row, 1 + 2] = rands_brick_in_rands;
                oSheet.Cells[row, 1 + 3] = jobs.rands_wastage_amount_in_rands;
                oSheet.Cells[row, 1 + 4] = jobs.rands_construction;
                oSheet.Cells[row, 1 + 5] = jobs.rands_funds;
                oSheet.Cells[row, 1 + 6] = jobs.rands_labour;
                oSheet.Cells[row, 1 + 7] = jobs.rands_cartage;

                if (jobs.actual_comm != 0)
                {
                    oSheet.Cells[row, 1 + 8] = jobs.actual_comm;
                    final_rands_brick += jobs.actual_comm;
                }
                else
                {
                    oSheet.Cells[row, 1 + 8] = jobs.rands_commission;
                    final_rands_brick += jobs.rands_commission;
                }
                oSheet.Cells[row, 1 + 9] = jobs.actual_override;
                override_amounts += jobs.actual_override;

                // Column K likewise prefers actual_profit and falls back to rands_profit when it
                // is zero.
                if (jobs.actual_profit != 0)

                {
                    oSheet.Cells[row, 1 + 10] = jobs.actual_profit;
                    final_price += jobs.actual_profit;
                }
                else
                {
                    oSheet.Cells[row, 1 + 10] = jobs.rands_profit;
                    fu_other += (double)jobs.rands_profit;
                    final_price += jobs.rands_profit;
                }

                fu_other += (double)jobs.actual_profit;

                tru_total += rands_brick_in_rands + jobs.rands_wastage_amount_in_rands + jobs.rands_construction + jobs.rands_funds + jobs.rands_labour + jobs.rands_cartage + final_rands_brick + jobs.actual_override + final_price;
               
                row++;
            }

            // The row after the last job is the extra-approved row. With no jobs it is row 8
            // itself.
            var range3 = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 1+ 10]);
            range3.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            range3.Font.Bold = true;

            oSheet.Cells[row, 1 + 1] = "EXTRA APPROVED";
            // balanced_remaining goes into the FUNDS column whether or not the extra was approved.
            oSheet.Cells[row, 1 + 5] = cards.balanced_remaining;
            oSheet.Cells[row, 1 + 8] = (cards.extra_approved == 1 ? cards.approved_extra_amount : 0);
            // Shows only the override not already recorded on jobs. For example, override_amount
            // 1000 with job overrides of 700 gives 300.
            oSheet.Cells[row, 1 + 9] = (cards.extra_approved == 1 ? (cards.override_amount-override_amounts) : 0);
            oSheet.Cells[row, 1 + 10] = (cards.extra_approved == 1 ?cards.approved_extra_amount : 0);
            
            row++;

            // Each total sums from row 8 through the extra-approved row. With three jobs (rows 8
            // to 10) and the extra row at 11, the totals land on row 12 as SUM(C8:C11).
            oSheet.Cells[row, 1 + 2] = ("=SUM(C8:C" + (row - 1) + ")");
            oSheet.Cells[row, 1 + 3] = ("=SUM(D8:D" + (row - 1) + ")");
            oSheet.Cells[row, 1 + 4] = ("=SUM(E8:E" + (row - 1) + ")");
            oSheet.Cells[row, 1 + 5] = ("=SUM(F8:F" + (row - 1) + ")");
            oSheet.Cells[row, 1 + 6] = ("=SUM(G8:G" + (row - 1) + ")");
            oSheet.Cells[row, 1 + 7] = ("=SUM(H8:H" + (row - 1) + ")");
            oSheet.Cells[row, 1 + 8] = ("=SUM(I8:I" + (row - 1) + ")");
            oSheet.Cells[row, 1 + 9] = ("=SUM(J8:J" + (row - 1) + ")");
            oSheet.Cells[row, 1 + 10] = ("=SUM(K8:K" + (row - 1) + ")");

            row++;

            var range2 = oSheet.get_Range(oSheet.Cells[row, 1 + 2], oSheet.Cells[row, 1 + 10]);
            range2.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

            range2.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range2.Interior.Color = RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
            range2.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

            // row2 counts columns here, not rows. Columns A and B stay blank, C is labelled
            // ORDERED and D to K are labelled PAID.
            int row2 = 1;

            oSheet.Cells[row, row2++] = "";
            oSheet.Cells[row, row2++] = "";
            oSheet.Cells[row, row2++] = "ORDERED";
            oSheet.Cells[row, row2++] = "PAID";
            oSheet.Cells[row, row2++] = "PAID";
            oSheet.Cells[row, row2++] = "PAID";
            oSheet.Cells[row, row2++] = "PAID";
            oSheet.Cells[row, row2++] = "PAID";
            oSheet.Cells[row, row2++] = "PAID";
            oSheet.Cells[row, row2++] = "PAID";
            oSheet.Cells[row, row2++] = "PAID";

            row++;

            // Paid amounts come from all non-deleted order stock of this job card, not only from
            // the stock of the listed jobs.
            ArrayList things = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE deleted = 'no' AND order_id = " + cards.id);

            double total_rands_brick = 0;
            double total_construction = 0;
            double total_comm = 0;
            double total_funds = 0;
            double total_labour = 0;
            double total_override = 0;
            double total_cartage = 0;

            foreach (Order_Stock items in things)
            {
                JobsWrapper jobs = (JobsWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Jobs[items.job_id];

                // && binds tighter than ||, so this branch takes non-rubble items that are either
                // ordered or belong to an FU job. The extra price is used only when both the extra
                // price and the extra quantity are positive.
                if (items.is_rubble == 0 && items.ordered == 1 || (jobs.job.fu == 1 && items.is_rubble == 0))
                    total_rands_brick += (items.extra_new_price > 0 && items.extra_new_quantity > 0 ? items.extra_new_price : items.price);
                else if (items.is_rubble == 1)
                    total_rands_brick += (items.price/items.quantity) * items.rubble_order;

                // Cartage is added for every item, whichever branch above applied.
                total_cartage += items.cartage;
            }

            if (cards.override_paid == 1)
            {
                // The two steps reduce to override_paid_amount. For example, amount 1000 with 600
                // paid gives 400, then 1000 minus 400 gives 600.
                if (cards.override_amount != cards.override_paid_amount && cards.override_paid_amount > 0)
                {
                    total_override = cards.override_amount - cards.override_paid_amount;
                    total_override = (double)cards.override_amount - total_override;
                }
                else
                    total_override = (double)cards.override_amount;
            }

            if (cards.construction_paid == 1)
                total_construction = cards.total_construction;

            // Sales rep payments are filtered on an empty deleted value, unlike the 'no' used in
            // the other queries.
            ArrayList sr_payments = RaldeVikCache.getCache().connect.retrieveAll(new Sales_Rep_Payments(), "WHERE deleted = '' AND sr_id = "+cards.salesrepid+" AND jobcard = "+cards.id);

            if (cards.sales_rep_invoiced == 0)
            {
                foreach (Sales_Rep_Payments pay in sr_payments)
                {
                    if (pay.advanced.Length > 0 && pay.amount.Length == 0 && cards.sales_rep_invoiced == 0)
                        total_comm += Convert.ToDouble(pay.advanced);
                }
            }
            else
                total_comm = cards.total_com;

            ArrayList bp = RaldeVikCache.getCache().connect.retrieveAll(new Builder_Payments(), "WHERE deleted = 'no' AND `order` = " + cards.id);

            if (cards.builder_invoiced == 0)
            {
                foreach (Builder_Payments payments in bp)
                {
                    total_labour += payments.payment;
                }
            }
            else
            {
                // Once the builder is invoiced, paid labour is read back from the labour total
                // cell two rows up. The cell holds a SUM formula, so Value gives its computed
                // result, which makes remaining labour come out as zero.
                double sld = (double)(oSheet.Cells[(row - 2), (1 + 6)] as Microsoft.Office.Interop.Excel.Range).Value;

                total_labour += Convert.ToDouble(sld);
            }

            // Column D (wastage) is left empty. Column K points at the totals row's profit, so
            // profit counts as fully paid.
            oSheet.Cells[row, 1 + 1] = "PAID";
            oSheet.Cells[row, 1 + 2] = total_rands_brick;
            oSheet.Cells[row, 1 + 4] = total_construction;
            oSheet.Cells[row, 1 + 5] = (cards.funds_paid == 1 ? cards.total_funds : 0);
            oSheet.Cells[row, 1 + 6] = total_labour;
            oSheet.Cells[row, 1 + 7] = total_cartage;
            oSheet.Cells[row, 1 + 8] = total_comm;
            oSheet.Cells[row, 1 + 9] = (cards.override_paid == 1 ? total_override : 0);
            oSheet.Cells[row, 1 + 10] = "=K" + (row - 2).ToString();

            row++;

            oSheet.Cells[row, 1 + 1] = "REMAINING";
            // row - 3 is the totals row. Wastage is folded into the brick remaining. Paid amounts
            // are written with InvariantCulture so the formula text always uses a period as the
            // decimal separator.
            oSheet.Cells[row, 1 + 2] = ("=C" + (row - 3) + "+D" + (row - 3) + "-" + Convert.ToString(total_rands_brick, CultureInfo.InvariantCulture) + "");
            oSheet.Cells[row, 1 + 4] = ("=E" + (row - 3) + "-" + Convert.ToString(total_construction, CultureInfo.InvariantCulture) + "");
            oSheet.Cells[row, 1 + 5] = (cards.funds_paid == 0)?"=F"+(row - 3):"0";
            oSheet.Cells[row, 1 + 6] = ("=G" + (row - 3) + "-" + Convert.ToString(total_labour, CultureInfo.InvariantCulture) + "");
            oSheet.Cells[row, 1 + 7] = ("=H" + (row - 3) + "-" + Convert.ToString(total_cartage, CultureInfo.InvariantCulture) + "");
            // Over-quote commission is added to the commission owed before the paid commission is
            // subtracted.
            oSheet.Cells[row, 1 + 8] = ("=I" + (row - 3) + "+"+Convert.ToString(cards.over_quote_com, CultureInfo.InvariantCulture)+"-" + Convert.ToString(total_comm, CultureInfo.InvariantCulture) + "");
            // Unpaid override shows the card's full override_amount; profit remaining is fixed at
            // zero.
            oSheet.Cells[row, 1 + 9] = (cards.override_paid == 0)?cards.override_amount:0;
            oSheet.Cells[row, 1 + 10] = "0";

            var range7 = oSheet.get_Range(oSheet.Cells[(row-1), 1 + 1], oSheet.Cells[row, 1 + 1]);
            range7.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            range7.Font.Bold = true;

            // Thin borders cover everything from the first job row 8 to the remaining row.
            var range8 = oSheet.get_Range(oSheet.Cells[(8), 1], oSheet.Cells[row, 1 + 10]);
            range8.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range8.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
    
            row++;
            row++;

            // Two rows below REMAINING, the summary starts. With totals on row 12 and remaining on
            // row 15, the contract goes on 17, costs on 18, paid on 19 and profit on 20.
            oSheet.Cells[row, 1 + 2] = "TOTAL CONTRACT";
            oSheet.Cells[row, 1 + 3] = cards.sale_price;

            row++;

            oSheet.Cells[row, 1 + 2] = "TOTAL COSTS";
            // row - 6 is the totals row, so costs are the rounded sum of C to K there, e.g.
            // C12:K12.
            oSheet.Cells[row, 1 + 3] = "=ROUND(SUM(C"+(row-6)+":K"+(row-6)+"), 2)";

            oSheet.Cells[row-1, 1 + 4] = "DIFFERENCE";
            // DIFFERENCE sits beside the contract row and is contract minus costs, e.g. D17 - D18.
            oSheet.Cells[row-1, 1 + 5] = "=SUM(D" + (row-1) + " - D"+row+")";

            row++;

            oSheet.Cells[row, 1 + 2] = "TOTAL PAID";
            // row - 5 is the paid row, e.g. C14:K14.
            oSheet.Cells[row, 1 + 3] = "=ROUND(SUM(C" + (row - 5) + ":K" + (row - 5) + "), 2)";

            row++;

            oSheet.Cells[row, 1 + 2] = "TOTAL PROFIT";
            // Profit is contract minus total paid, plus the paid row's K cell, which refers to the
            // totals row's profit. In the example this is D17 - D19 + K14.
            oSheet.Cells[row, 1 + 3] = "=ROUND(SUM(D"+(row-3)+" - D"+(row-1)+" + K"+(row-6)+"), 2)";

            // Returns the TOTAL PROFIT row.
            return row;
        }
    }
}
